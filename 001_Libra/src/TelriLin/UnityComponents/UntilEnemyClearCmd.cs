/*
 * Once started, waits until the enemies chosen by clearType are all gone, checking once per frame
 * in a coroutine, then sets finish.
 */
using System.Collections;

namespace TelriLin.UnityComponents
{
    public class UntilEnemyClearCmd : BaseCmd
    {
        public enum ClearType
        {
            AllEnemys,          ///<所有敌人死亡
            ThisTriggerEnemys,  ///<该触发器的敌人死亡
        }

        public ClearType clearType;

        protected override void OnStartCmd()
        {
            StartCoroutine(StartToWait());
        }

        private bool IsEnemyClear()
        {
            if (clearType == ClearType.AllEnemys)
            {
                return characterController.IsAllEnemysClear();
            }
            else if (clearType == ClearType.ThisTriggerEnemys)
            {
                return characterController.IsAllEnemysFromTheTriggerClear(triggerSystem);
            }
            // Any value outside the two members counts as already clear.
            return true;
        }

        private IEnumerator StartToWait()
        {
            while (!IsEnemyClear())
            {
                // Yielding 0 resumes on the next frame.
                yield return 0;
            }
            finish = true;
        }
    }
}
