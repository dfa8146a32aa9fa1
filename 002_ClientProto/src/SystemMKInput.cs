/*
 * An ECS system whose cache, traversal and update hooks all do nothing.
 */
using Libra.Runtime.ECS;
using UnityEngine;

public class SystemMKInput : LIBSystem {
    protected override void OnHandleCacheEntity(LIBEntity entity) { }
    protected override void OnTraverseEntity(LIBEntity entity, float deltaTime) { }
    protected override void OnUpdate(float deltaTime) { }
}
