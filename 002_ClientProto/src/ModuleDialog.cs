/*
 * Stack module that shows the panel named in args[0] with args[1] as data. For its lifetime it
 * switches off any HorizontalDragScript in the scene, and OnDestroy hides the panel.
 */
using UnityEngine;
using Libra.Runtime.MVC;
using TelriLin.UnityComponents;

public class ModuleDialog : LIBStackModule
{
    string _panelName;
    object _data;
    HorizontalDragScript m_HorizontalDragScript;
    /// <summary>
    /// Records whether dragging was on at creation, so OnDestroy re-enables only a component this
    /// module itself disabled.
    /// </summary>
    bool b_LastEnabled;

    public ModuleDialog(){}

    protected override void OnCreate(object[] args)
    {
        _panelName = (string)args[0];
        _data = args[1];
        m_HorizontalDragScript = GameObject.FindObjectOfType<HorizontalDragScript>();
        if(m_HorizontalDragScript != null)
        {
            b_LastEnabled = m_HorizontalDragScript.enabled;
            if(b_LastEnabled)
            {
                m_HorizontalDragScript.enabled = false;
            }
        }
        ModuleManager.Show(_panelName, _data);
    }

    protected override void OnDestroy()
    {
        if(m_HorizontalDragScript != null)
        {
            if(b_LastEnabled)
            {
                m_HorizontalDragScript.enabled = true;
            }
        }
        
        ModuleManager.Hide(_panelName);
    }

    public override bool EnableStack()
    {
        return false;
    }
}
