namespace Libra
{
    using UnityEngine;

    /// <summary>
    /// Unity web request process behaviour class.
    /// </summary>
    class UnityWebRequestProcess : MonoBehaviour
    {
        /// <summary>
        /// Keeps this object alive across scene loads, so requests it runs are not stopped by a
        /// scene change.
        /// </summary>
        private void Awake()
        {
            // 防止被清理掉
            DontDestroyOnLoad(this.gameObject);
        }
    }
}
