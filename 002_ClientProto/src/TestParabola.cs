/*
 * Re-runs ParabolaSimulater every frame, in edit mode as well, from this transform's position and
 * forward direction with the inspector settings, and keeps the latest result. That result is drawn
 * with GL in OnRenderObject and as editor gizmos. Start launches shootTarget with the same
 * starting velocity, forward times speed.
 */
using TelriLin.UnityUtil;
using UnityEngine;

[ExecuteInEditMode]
public class TestParabola : MonoBehaviour {

    [Range(0.02f, 0.5f)]
    public float deltaDistance = 0.02f;

    [Range(0.01f, float.PositiveInfinity)]
    public float speed = 0.1f;

    public float gravity = -0.098f;

    [Range(0.01f, float.PositiveInfinity)]
    public float maxDistance = 5;

    public LayerMask bounceMask;

    public LayerMask stopMask;

    [Range(0.0f, 1.0f)]
    public float bounciness;

    public Rigidbody shootTarget;

    ParabolaSimulater.Result m_Result;

    void Start()
    {
        shootTarget.velocity = transform.forward * speed;
    }

    void Update()
    {
        m_Result = ParabolaSimulater.Simulate(transform.position
            , transform.forward
            , speed
            , gravity
            , maxDistance
            , deltaDistance
            , bounciness
            , bounceMask
            , stopMask
        );
    }

    void OnRenderObject()
    {
        // m_Result stays null until the first Update, so both draw callbacks check it first.
        if (m_Result != null)
        {
            ParabolaSimulater.TestGLResult(m_Result);
        }
    }

    public void OnDrawGizmos()
    {
        if (m_Result != null)
        {
            ParabolaSimulater.TestGizmosResult(m_Result);
        }
    }
}
