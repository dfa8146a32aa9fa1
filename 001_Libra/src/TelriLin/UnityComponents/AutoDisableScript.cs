using UnityEngine;
using System.Collections;

namespace TelriLin.UnityComponents
{
    /// <summary>
    /// Deactivates its object lifeTime seconds after each time it is enabled.
    /// </summary>
    public class AutoDisableScript : MonoBehaviour
    {
        public float lifeTime = 1f;

        void OnEnable()
        {
            // The wait starts over on every enable; the coroutine stops with the object.
            StartCoroutine(_DisableDelayed());
        }

        private IEnumerator _DisableDelayed()
        {
            yield return new WaitForSeconds(lifeTime);
            gameObject.SetActive(false);
        }
    }
}
