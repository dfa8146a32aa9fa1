using System.Collections.Generic;
using Libra.Runtime.ECS;
using Xunit;

/// <summary>
/// A test-made component set, registered as the game's ECSComponentDefine registers its own: by its
/// static fields, which the test reads before an admin is built.
/// </summary>
public sealed class EcsTestComponents
{
    public static int Position = LIBECSAdmin.RegisterComponent<EcsPosition>();
    public static int Speed = LIBECSAdmin.RegisterComponent<EcsSpeed>();
}
public class EcsPosition : LIBComponent { public float x; }
public class EcsSpeed : LIBComponent { public float v; }

/// <summary>L2: the ECS admin, a system, components and events.</summary>
public class EcsTests
{
    const int Arrived = 7;

    /// <summary>Moves every entity with a speed; one past x 10 is announced and loses its speed.</summary>
    class MoveSystem : LIBSystem
    {
        protected override void OnUpdate(float deltaTime) { TraverseEntity(EcsTestComponents.Speed); }
        protected override void OnTraverseEntity(LIBEntity entity, float deltaTime)
        {
            EcsPosition p = admin.GetComponent<EcsPosition>(entity);
            p.x += admin.GetComponent<EcsSpeed>(entity).v * deltaTime;
            if (p.x > 10) CacheEntity(entity);
        }
        protected override void OnHandleCacheEntity(LIBEntity entity)
        {
            admin.RemoveComponent(entity, EcsTestComponents.Speed);
            BroadcastEvent(Arrived, entity.uid);
        }
    }

    [Fact]
    public void AdminRegistersTheDefinedComponentsAndRunsSystems()
    {
        Assert.True(EcsTestComponents.Speed >= 0);
        LIBECSAdmin admin = new LIBECSAdmin();
        admin.Init(4, 4, new MoveSystem());
        List<object> arrived = new List<object>();
        admin.RegisterEventListener(Arrived, arrived.Add);

        LIBEntity slow = admin.CreateEntity(), fast = admin.CreateEntity();
        foreach (LIBEntity e in new[] { slow, fast }) admin.AddComponent<EcsPosition>(e);
        admin.AddComponent<EcsSpeed>(slow).v = 1;
        admin.AddComponent<EcsSpeed>(fast).v = 6;

        admin.UpdateSystems(1f);
        admin.UpdateSystems(1f);
        Assert.Equal(new object[] { fast.uid }, arrived);
        Assert.Null(admin.GetComponent<EcsSpeed>(fast));
        Assert.Equal(new[] { slow }, admin.GetEntityList<EcsSpeed>());
        Assert.Equal(2f, admin.GetComponent<EcsPosition>(slow).x);

        // A removed entity's components go back to their pools and its slots are emptied.
        admin.RemoveEntity(slow);
        Assert.Empty(admin.GetEntityList<EcsSpeed>());
        Assert.Null(slow[EcsTestComponents.Position]);

        // The admin ran the game's component define: its components have slots too.
        Assert.NotNull(admin.AddComponent<ComponentBrush>(fast));
    }
}
