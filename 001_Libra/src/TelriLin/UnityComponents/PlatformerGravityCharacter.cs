/*
 * Moves a CharacterController: Move walks at a fixed speed in the given direction, and Update
 * pushes the controller along gravity every frame.
 */
using UnityEngine;
using TelriLin.UnityUtil;

namespace TelriLin.UnityComponents
{
    [RequireComponent(typeof(CharacterController))]
    public class PlatformerGravityCharacter : MonoBehaviour
    {
        protected CharacterController m_CharacterController;
        public Transform cameraCenter;
        public Vector3 gravity = new Vector3(0, -9.8f, 0);
        public bool enableGravity = true;

        public float speed = 1f;

        public bool grounded { get { return m_CharacterController.isGrounded; } }

        public void Move(Vector3 move)
        {
            // The input is normalized, so only its direction matters; a zero vector moves nothing.
            m_CharacterController.Move(move.normalized * speed * Time.deltaTime);
        }

        protected virtual void Awake()
        {
            m_CharacterController = GetComponent<CharacterController>();
        }

        protected virtual void Update()
        {
            if (enableGravity)
            {
                // Gravity acts as a displacement per second rather than an acceleration, so the
                // fall speed stays constant: at 60 fps the default moves 0.163 units a frame.
                // isGrounded reflects the most recent Move call.
                m_CharacterController.Move(gravity * Time.deltaTime);
            }
        }
    }
}
