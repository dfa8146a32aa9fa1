/*
 * Drives a 2D platformer character that stands on platforms and stairs, passes through them when
 * needed and climbs ladders, on top of the gravity force from PlatformerGravity2D. Move or
 * MoveDirectly stores one step and turns the sprite. The next FixedUpdate probes a box at the
 * feet, makes the platform and stair colliders solid or triggers, applies gravity and the
 * horizontal step, then clears the step. Trigger enter and exit set flags for stair entrances and
 * ladders that FixedUpdate reads. A step must be given before each physics step, since it is used
 * once and then zeroed.
 */
using UnityEngine;


namespace TelriLin.UnityComponents
{
    public class PlatformerCharacter2D : PlatformerGravity2D
    {
        [Header("Foot Position")]
        public Transform groundCheck;
        public Vector2 groundCheckRange = new Vector2(0.1f, 0.02f);

        [Header("Platform Check")]
        public bool ignorePlatformCheck;
        public LayerMask whatIsPlatform;
        /// <summary>
        /// Made a trigger so the character passes through platforms, and made solid so it stands on
        /// them; the stair collider works the same way.
        /// </summary>
        public Collider2D platformCollider;

        [Header("Stair Check")]
        public bool ignoreStairCheck;
        public LayerMask whatIsStair;
        public Collider2D stairCollider;
        public LayerMask whatIsStairUpEnterance;
        public LayerMask whatIsStairDownEnterance;

        /// <summary>
        /// The sensitivity thresholds are compared with the y of the normalized step. A push of
        /// (1,1) gives 0.707 and passes 0.5, while (2,1) gives 0.447 and does not.
        /// </summary>
        [Range(0, 1)]
        public float sensitivityToStair = 0.5f;

        [Header("Ladder Check")]
        public LayerMask whatIsLadder;
        [Range(0, 1)]
        public float sensitivityToLadder = 0.5f;

        [Header("Attribute")]
        public float maxSpeed = 5f;				
        private bool b_FacingRight = true;			

        private bool b_FootTouchPlatform;
        private bool b_FootTouchStair;
        private bool b_FootTouchLadder;

        private bool b_ClimbingLadder;

        private bool b_EnableUpStair;
        private bool b_EnableDownStair;
        private bool b_EnableLadder;

        /// <summary>
        /// Position of the ladder being used; climbing snaps x to it. It is set on entering a
        /// ladder trigger and when starting to climb down onto a ladder underfoot, and is not
        /// cleared on exit.
        /// </summary>
        private Vector3 m_PosLadder;

        public bool grounded { get { return onStair || onPlatform; } }
        /// <summary>
        /// Foot contact alone is not enough; the stair collider must also be solid.
        /// </summary>
        public bool onStair { get { return stairCollider == null ? false : b_FootTouchStair && !stairCollider.isTrigger; } }
        public bool onPlatform { get { return platformCollider == null ? false :b_FootTouchPlatform && !platformCollider.isTrigger; } }
        public bool climbingLadder { get { return b_ClimbingLadder; } }

        private Vector3 m_Step = Vector3.zero;

        public void Move(Vector2 move)
        {
            // The step is computed with frame time but applied once in the next FixedUpdate, and a
            // later call before then replaces it.
            move = move.normalized * maxSpeed * Time.deltaTime;
            MoveDirectly(move);
        }

        public void MoveDirectly(Vector2 step)
        {
            float x = step.x;
            float y = step.y;
            m_Step = new Vector3(x, y, 0);

            if (x > 0 && !b_FacingRight)
            {
                Flip();
            }
            else if (x < 0 && b_FacingRight)
            {
                Flip();
            }
        }

        protected override void FixedUpdate()
        {
            Vector2 gravity = this.gravity;
            // Only the direction is kept, for the threshold tests below.
            Vector2 movement = (Vector2)m_Step.normalized;

            b_FootTouchPlatform = false;
            b_FootTouchStair = false;
            b_FootTouchLadder = false;
            Vector3 footLadderPos = m_PosLadder;

            if (groundCheck != null)
            {
                // One axis-aligned box query at the foot point covers all three layer groups; the
                // character's own GameObject is skipped.
                Collider2D[] cols = Physics2D.OverlapBoxAll(groundCheck.position, groundCheckRange, 0, whatIsPlatform | whatIsStair | whatIsLadder);
                for (int i = 0, imax = cols.Length; i < imax; i++)
                {
                    if (cols[i].gameObject != gameObject)
                    {
                        int layerMask = GetLayerMask(cols[i]);
                        // A hit counts only if its single-layer bit equals the whole mask, so each
                        // mask must hold exactly one layer. A collider on layer 8 gives 256, which
                        // does not match a mask of layers 8 and 9 (768).
                        if (layerMask == whatIsPlatform.value)
                        {
                            b_FootTouchPlatform = true;
                        }
                        else if (layerMask == whatIsStair.value)
                        {
                            b_FootTouchStair = true;
                        }
                        else if(layerMask == whatIsLadder.value)
                        {
                            b_FootTouchLadder = true;
                            footLadderPos = cols[i].transform.position;
                        }
                    }
                }
            }

            // While climbing, both colliders are made triggers, so both must be assigned. Gravity
            // is not applied, velocity is cleared and x is locked to the ladder.
            if (b_ClimbingLadder)
            {
                platformCollider.isTrigger = true;
                stairCollider.isTrigger = true;
                transform.position = new Vector3(m_PosLadder.x, transform.position.y, transform.position.z);
                ResetGravity();
                // Climbing ends when the foot has left the ladder while not pushing up, or when
                // the character is out of the ladder trigger while not pushing down. Otherwise the
                // character moves by the step's raw y.
                if (!b_FootTouchLadder && movement.y <= 0)
                {
                    b_ClimbingLadder = false;
                }
                else if (!b_EnableLadder && movement.y >= 0)
                {
                    b_ClimbingLadder = false;
                }
                else
                {
                    Transfer(new Vector3(0, m_Step.y, 0));
                }
            }
            else
            {
                if (platformCollider != null)
                {
                    if (ignorePlatformCheck)
                    {
                        platformCollider.isTrigger = true;
                    }
                    else if (!b_FootTouchPlatform && b_FootTouchStair)
                    {
                        // When standing on stairs only, the platform is made passable and gravity
                        // is multiplied by 15 to pull the character down onto the stair.
                        gravity *= 15;
                        platformCollider.isTrigger = true;
                    }
                    else if (b_EnableDownStair)
                    {
                        // In a down-stair entrance, pushing down harder than the sensitivity drops
                        // the character through the platform with the same stronger gravity.
                        if (movement.y < -sensitivityToStair)
                        {
                            platformCollider.isTrigger = true;
                            gravity *= 15;
                        }
                        else
                        {
                            platformCollider.isTrigger = false;
                        }
                    }
                    else if (b_EnableLadder || b_FootTouchLadder)
                    {
                        // Climbing up needs the ladder trigger; climbing down needs a ladder under
                        // the foot and takes that ladder's position. The platform stays passable
                        // once a climb starts.
                        if (b_EnableLadder && movement.y > sensitivityToLadder)
                        {
                            b_ClimbingLadder = true;
                        }
                        if (b_FootTouchLadder && movement.y < -sensitivityToLadder)
                        {
                            b_ClimbingLadder = true;
                            m_PosLadder = footLadderPos;
                        }
                        if (!b_ClimbingLadder)
                        {
                            platformCollider.isTrigger = false;
                        }
                    }
                    else
                    {
                        platformCollider.isTrigger = false;
                    }
                }

                // Runs after the platform step and reads the trigger state it just set: when the
                // platform is passable, the stairs are solid, so a drop lands on them.
                if (stairCollider != null && platformCollider != null)
                {
                    if (ignoreStairCheck)
                    {
                        stairCollider.isTrigger = true;
                    }
                    else if (b_FootTouchStair && !b_FootTouchPlatform)
                    {
                        stairCollider.isTrigger = false;
                    }
                    else if (platformCollider.isTrigger)
                    {
                        stairCollider.isTrigger = false;
                    }
                    else if (b_EnableUpStair)
                    {
                        // At an up-stair entrance the stairs become solid only while pushing up
                        // past the sensitivity; otherwise they stay passable.
                        if (movement.y > sensitivityToStair)
                        {
                            stairCollider.isTrigger = false;
                        }
                        else
                        {
                            stairCollider.isTrigger = true;
                        }
                    }
                    else
                    {
                        stairCollider.isTrigger = true;
                    }
                }

                // This gravity may be the 15x value. Horizontal motion moves the transform
                // directly, while vertical motion comes from the force.
                UpdateGravity(gravity);
                Transfer(new Vector3(m_Step.x, 0));
            }

            // Cleared so the step is not applied again without a new Move call.
            m_Step = Vector3.zero;
        }

        private void Transfer(Vector3 move)
        {
            transform.position += move;
        }

        void OnTriggerEnter2D(Collider2D other)
        {
            int layerMask = GetLayerMask(other);
            // The mask is converted to int for the comparison, so the same one-layer rule as the
            // foot probe applies.
            if (layerMask == whatIsStairUpEnterance)
            {
                b_EnableUpStair = true;
            }
            else if(layerMask == whatIsStairDownEnterance)
            {
                b_EnableDownStair = true;
            }
            else if(layerMask == whatIsLadder)
            {
                b_EnableLadder = true;
                m_PosLadder = other.transform.position;
            }
        }

        void OnTriggerExit2D(Collider2D other)
        {
            int layerMask = GetLayerMask(other);
            if (layerMask == whatIsStairUpEnterance)
            {
                b_EnableUpStair = false;
            }
            else if (layerMask == whatIsStairDownEnterance)
            {
                b_EnableDownStair = false;
            }
            else if(layerMask == whatIsLadder)
            {
                // Leaving clears only the flag; m_PosLadder keeps the last ladder's position.
                b_EnableLadder = false;
            }
        }

        private int GetLayerMask(Collider2D collider)
        {
            return 1 << collider.gameObject.layer;
        }

        private void Flip()
        {
            b_FacingRight = !b_FacingRight;

            Vector3 theScale = transform.localScale;
            // Mirrors the sprite by negating the x scale, which also mirrors every child
            // transform.
            theScale.x *= -1;
            transform.localScale = theScale;
        }
    }
}
