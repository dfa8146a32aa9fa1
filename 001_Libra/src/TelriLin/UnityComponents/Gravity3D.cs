/*
 * Applies its own gravity to a Rigidbody on each physics step, then asks ParabolaSimulater whether
 * this step's travel hits something, and takes the returned position and velocity when it does.
 * Gravity comes from the inspector value or, if useSystemGravtiy is set, from the project physics
 * setting read once in Awake.
 */
using UnityEngine;
using TelriLin.UnityUtil;

namespace TelriLin.UnityComponents
{
    [RequireComponent(typeof(Rigidbody))]
    public class Gravity3D : MonoBehaviour
    {
        Rigidbody m_Rigidbody;

        public Vector3 gravity = new Vector3(0, -9.81f, 0);
        public bool enableGravity = true;
        public bool useSystemGravtiy;

        [Range(0, 1)]
        public float bounciness;
        public LayerMask bounceMask;
        public LayerMask stopMask;

        ParabolaSimulater.ParabolaHit m_ParabolaHit;

        protected virtual void Awake()
        {
            m_Rigidbody = GetComponent<Rigidbody>();
            if (useSystemGravtiy)
            {
                gravity = Physics.gravity;
            }
        }

        protected virtual void FixedUpdate()
        {
            UpdateGravity(gravity);
            // The probe length is this step's travel: at 10 units/s and fixedDeltaTime 0.02 it
            // checks 0.2 units.
            if (ParabolaSimulater.HitCheck(transform.position, m_Rigidbody.velocity, 
                m_Rigidbody.velocity.magnitude * Time.fixedDeltaTime, bounciness, bounceMask, stopMask, out m_ParabolaHit))
            {
                m_Rigidbody.velocity = m_ParabolaHit.nextMove;
                transform.position = m_ParabolaHit.hitPos;
            }
        }

        protected void UpdateGravity(Vector3 g)
        {
            if (enableGravity)
            {
                // Changes velocity directly rather than adding a force, so the result is the same
                // for any mass.
                m_Rigidbody.velocity += g * Time.fixedDeltaTime;
            }
        }

        protected void ResetGravity()
        {
            // Clears all velocity, not only the part added by gravity.
            m_Rigidbody.velocity = Vector3.zero;
        }
    }
}
