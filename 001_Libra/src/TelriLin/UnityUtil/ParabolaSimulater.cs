/*
 * Builds a projectile path as a list of points by stepping velocity and position in fixed
 * increments. Simulate runs the loop and passes each step's segment to HitCheck, which raycasts it
 * and uses the two layer masks to decide whether the path bounces off or ends at the hit. Each
 * step starts from the last point in Result, the only state kept between steps. The Test methods
 * only draw a finished Result.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TelriLin.UnityUtil
{
    /// <summary>
    /// 抛物线模拟器.
    /// </summary>
    public sealed class ParabolaSimulater
    {
        public static Result Simulate(Vector3 startPos, Vector3 dir, float speed, float g, float maxDistance, float deltaDistance, float bounciness, LayerMask bounceMask, LayerMask stopMask)
        {
            var result = new Result();
            // deltaDistance is also the time step for updating both velocity and position, so it
            // must be positive for the loop to end.
            var deltaFrame = deltaDistance;
            dir = dir.normalized;
            Vector3 nextMove = dir * speed;    //下一次移动.
            Vector3 nextPos = startPos;        //下一次位置.
            Vector3 toPos = startPos;
            result.Points.Add(startPos);

            // d counts steps times deltaDistance, not the length of path travelled; with
            // maxDistance 1 and deltaDistance 0.25 the loop runs four times, adding four points
            // after the start.
            for (float d = 0; d < maxDistance; d += deltaDistance)
            {
                toPos = result.Points[result.Points.Count - 1];
                // Gravity is added along world up, so a negative g bends the path downward.
                nextMove = Vector3.up * deltaFrame * g + nextMove;     //下一次移动偏量. 
                nextPos = toPos + nextMove * deltaFrame;
                ParabolaHit parabolaHit;
                // The ray covers exactly the segment this step would move, from the last point to
                // nextPos.
                if (HitCheck(toPos, nextMove, Vector3.Distance(nextPos, toPos), bounciness, bounceMask, stopMask, out parabolaHit))
                {
                    if (parabolaHit.stop)
                    {
                        // Pushing d to the limit ends the loop once the hit point is added as the
                        // final point.
                        d = maxDistance;
                        nextPos = parabolaHit.hitPos;
                    }
                    else
                    {
                        nextMove = parabolaHit.nextMove;
                        // The point after a bounce is placed from the hit along the reflected
                        // velocity and is not checked for collisions itself.
                        nextPos = parabolaHit.hitPos + nextMove * deltaFrame;
                    }
                }
                result.Points.Add(nextPos);
            }
            return result;
        }

        public static bool HitCheck(Vector3 startPos, Vector3 move, float distance, float bounciness, LayerMask bounceMask, LayerMask stopMask, out ParabolaHit parabolaHit)
        {
            parabolaHit = new ParabolaHit();

            RaycastHit hit;
            Vector3 oldMoveDir = move.normalized;
            // Backing the origin up by 0.001 lets a surface touching the start point still be hit.
            if (Physics.Raycast(startPos - oldMoveDir * 0.001f, oldMoveDir, out hit, distance, bounceMask | stopMask))
            {
                parabolaHit.hitPos = hit.point;

                // A layer in both masks bounces, because the bounce mask is tested first.
                if ((1 << hit.transform.gameObject.layer & bounceMask) != 0)
                {
                    // bounciness scales the reflected velocity; 0.5 halves the speed at each
                    // bounce.
                    parabolaHit.nextMove = Vector3.Reflect(move, hit.normal) * bounciness;
                }
                else
                {
                    parabolaHit.stop = true;
                    parabolaHit.nextMove = Vector3.zero;
                }
                return true;
            }
            else
            {
                // On a miss the incoming velocity is handed back unchanged.
                parabolaHit.nextMove = move;
            }
            return false;
        }

        public struct ParabolaHit
        {
            /// <summary>
            /// 下一次移动偏量.
            /// </summary>
            public Vector3 nextMove;
            /// <summary>
            /// 碰撞点.
            /// </summary>
            public Vector3 hitPos;
            /// <summary>
            /// 碰撞物停止.
            /// </summary>
            public bool stop;
        }

        public class Result
        {
            /// <summary>
            /// 模拟路线.
            /// </summary>
            public List<Vector3> Points = new List<Vector3>();
        }

        public static void TestGLResult(Result result)
        {
            GL.Begin(GL.LINES);
            GL.Color(Color.white);
            foreach (var p in result.Points)
            {
                GL.Vertex(p);
            }
            GL.End();
        }

        public static void TestGizmosResult(Result result)
        {
            // Lines join consecutive points, and every point, the first included, gets a small
            // sphere.
            Vector3 oldPoint = Vector3.zero;
            bool first = true;
            foreach (var p in result.Points)
            {
                if (first)
                {
                    first = false;
                    oldPoint = p;
                }
                else
                {
                    Gizmos.color = Color.green;
                    Gizmos.DrawLine(oldPoint, p);
                    oldPoint = p;
                }
                Gizmos.color = Color.blue;
                Gizmos.DrawWireSphere(p, 0.05f);
            }
        }
    }
}
