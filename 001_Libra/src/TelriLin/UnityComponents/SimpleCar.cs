using UnityEngine;


namespace TelriLin.UnityComponents
{
    /// <summary>
    /// Drives its Rigidbody on the ground plane: accel pushes it forward, brake slows it and, once
    /// it stands, backs it up; steer turns it in proportion to its speed. Call SimpleMove each
    /// FixedUpdate.
    /// </summary>
    [RequireComponent(typeof(Rigidbody))]
    public class SimpleCar : MonoBehaviour
    {
        public float maxSpeed = 10f;
        public float maxReverseSpeed = 3f;
        public float acceleration = 5f;
        public float brakeDeceleration = 10f;
        // Degrees per second at full steer and full speed.
        public float maxTurnSpeed = 90f;

        private Rigidbody m_Rigidbody;

        void Awake()
        {
            m_Rigidbody = GetComponent<Rigidbody>();
        }

        /// <summary>
        /// steer in -1..1, accel and brake in 0..1; values outside are clamped, so a negative
        /// accel or brake counts as none.
        /// </summary>
        public void SimpleMove(float steer, float accel, float brake)
        {
            steer = Mathf.Clamp(steer, -1, 1);
            accel = Mathf.Clamp01(accel);
            brake = Mathf.Clamp01(brake);
            float dt = Time.fixedDeltaTime;

            float speed = Vector3.Dot(m_Rigidbody.velocity, transform.forward);
            speed += accel * acceleration * dt;
            if (brake > 0)
            {
                speed = speed > 0 ? Mathf.Max(0, speed - brake * brakeDeceleration * dt) : speed - brake * acceleration * dt;
            }
            speed = Mathf.Clamp(speed, -maxReverseSpeed, maxSpeed);

            // A standing car does not turn, and backing up turns the other way, as wheels do.
            transform.Rotate(0, steer * maxTurnSpeed * (speed / maxSpeed) * dt, 0);
            m_Rigidbody.velocity = transform.forward * speed + Vector3.up * m_Rigidbody.velocity.y;
        }
    }
}
