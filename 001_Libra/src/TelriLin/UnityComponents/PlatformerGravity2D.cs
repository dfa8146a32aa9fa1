/*
 * Base for 2D characters: on each physics step it adds the gravity vector as a force to the
 * Rigidbody2D, and subclasses reuse UpdateGravity and ResetGravity.
 */
using UnityEngine;


namespace TelriLin.UnityComponents
{
    [RequireComponent(typeof(Rigidbody2D))]
    public class PlatformerGravity2D : MonoBehaviour
    {
        Rigidbody2D m_Rigidbody2D;
        [Header("Gravity")]
        public Vector2 gravity = new Vector2(0, -9.8f);
        public bool enableGravity = true;

        protected virtual void Awake()
        {
            m_Rigidbody2D = GetComponent<Rigidbody2D>();
        }

        protected virtual void FixedUpdate()
        {
            UpdateGravity(gravity);
        }

        protected void UpdateGravity(Vector2 g)
        {
            if (enableGravity)
            {
                // This is a force, so the resulting acceleration falls as mass grows. It adds to
                // whatever gravity the body's gravity scale already applies.
                m_Rigidbody2D.AddForce(g);
            }
        }

        protected void ResetGravity()
        {
            // Zeroes all velocity, including horizontal motion.
            m_Rigidbody2D.velocity = Vector2.zero;
        }
    }
}
