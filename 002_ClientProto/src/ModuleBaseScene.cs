/*
 * Base class for scene modules that turns a HorizontalDragScript found in the scene on while the
 * module has focus and off when it loses focus.
 */
using UnityEngine;
using Libra.Runtime;
using Libra.Runtime.MVC;
using Libra.Runtime.MVC.General;
using TelriLin.UnityComponents;

public abstract class ModuleBaseScene : LIBUnitySceneModule
{
    private HorizontalDragScript m_HorizontalDragScript;

    public ModuleBaseScene(LIBRoot root) : base(root){ }

    protected override void OnPreloadResource()
    {
        base.OnPreloadResource();
        // Looked up once at preload; if the scene has no such component the field stays null and
        // both focus handlers skip it.
        m_HorizontalDragScript = GameObject.FindObjectOfType<HorizontalDragScript>();
    }

    protected override void OnGetFocus()
    {
        base.OnGetFocus();
        if(m_HorizontalDragScript != null)
        {
            m_HorizontalDragScript.enabled = true;
        }
    }

    protected override void OnLoseFocus()
    {
        base.OnLoseFocus();
        if(m_HorizontalDragScript != null)
        {
            m_HorizontalDragScript.enabled = false;
        }
    }
}
