using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// An invisible Graphic that still takes UI raycasts. Dirty calls are ignored and the mesh stays
/// empty.
/// </summary>
public class NoDrawingRayCast : Graphic
{


    public override void SetMaterialDirty()
    {
        return;
    }
    public override void SetVerticesDirty()
    {
        return;
    }

    /// Probably the most important bit. If this was a vertex mesh then this is where you would create your mesh. With a graphic that has no vertex information, you can leave this blank.
    protected override void OnPopulateMesh(VertexHelper vh)
    {
        // no drawing
        vh.Clear();
    }



}
