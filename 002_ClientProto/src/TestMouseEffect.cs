/*
 * Pools the child particle effects for click feedback. Awake collects the child ParticleSystems,
 * gives each an AutoDisableScript with lifeTime 0.2 and hides it; OnMouseDown then shows the first
 * hidden one at the click position. If every effect is still active, the click shows nothing.
 */
using Libra.Runtime.MVC;
using Libra.Runtime.MVC.General;
using TelriLin.UnityComponents;
using UnityEngine;

public class TestMouseEffect : MonoBehaviour, IMouseEffect
{
    private ParticleSystem[] m_EffectList;

    public void OnMouseDown(Vector2 pos)
    {
        RectTransform effect = GetDisableEffect();
        if(effect != null)
        {
            effect.gameObject.SetActive(true);
            // anchoredPosition is relative to the effect's anchors, so pos must be in this panel's
            // anchored space.
            effect.anchoredPosition = pos;
        }
    }

    public void OnMouseMove(Vector2 pos)
    {
    }

    public void OnMouseUp(Vector2 pos)
    {
    }

    public RectTransform GetRectTransform()
    {
        return transform as RectTransform;
    }

    /// <summary>
    /// Returns the first inactive effect in child order, or null when all are in use.
    /// </summary>
    private RectTransform GetDisableEffect()
    {
        foreach (ParticleSystem item in m_EffectList)
        {
            RectTransform effect = item.transform as RectTransform;
            if(!effect.gameObject.activeSelf)
            {
                return effect;
            }
        }

        return null;
    }

    private void Awake()
    {
        // Without includeInactive, GetComponentsInChildren skips children already inactive, so
        // those never join the pool.
        m_EffectList = GetComponentsInChildren<ParticleSystem>();
        foreach (ParticleSystem item in m_EffectList)
        {
            RectTransform rectransform = item.transform as RectTransform;
            AutoDisableScript eds = rectransform.gameObject.GetComponent<AutoDisableScript>();
            if(eds == null)
            {
                eds = rectransform.gameObject.AddComponent<AutoDisableScript>();
            }
            // Overwrites any lifeTime the component already had, so every pooled effect gets the
            // same 0.2.
            eds.lifeTime = 0.2f;
            // Hiding each effect here puts it in the pool that GetDisableEffect searches.
            rectransform.gameObject.SetActive(false);
        }
    }
}
