/*
 * Base class for stack modules backed by one UI prefab, whose component T is kept once SetPrefab
 * opens it. Losing focus hides the prefab, gaining focus resumes it and destruction closes it,
 * each through UIRootPlayerScript. Each of these steps is skipped while no prefab has been set.
 */
using UnityEngine;

namespace Libra.Runtime.MVC.General
{
    public abstract class LIBUnityUIModule<T> : LIBStackModule where T : MonoBehaviour
    {
        private T m_UIScript;

        protected LIBUnityUIModule()
        {
        }

        /// <summary>
        /// 获取原始UI面板对象
        /// </summary>
        protected T UIScript
        {
            get { return m_UIScript; }
        }

        protected GameObject UIPrefab
        {
            // Needs SetPrefab to have run, because UIScript is null before that.
            get { return UIScript.gameObject; }
        }

        // ---- 业务逻辑

        protected override void OnDestroy()
        {
            base.OnDestroy();

            if (m_UIScript != null)
            {
                UIRootPlayerScript.PlayCloseUI(m_UIScript.gameObject);
            }
        }

        protected override void OnGetFocus()
        {
            base.OnGetFocus();

            if (m_UIScript != null)
            {
                UIRootPlayerScript.PlayResumeUIFromHide(m_UIScript.gameObject);
            }
        }

        protected override void OnLoseFocus()
        {
            base.OnLoseFocus();

            if (m_UIScript != null)
            {
                UIRootPlayerScript.PlayHideUI(m_UIScript.gameObject);
            }
        }

        // ---- virtual

        protected virtual void SetPrefab(string path, string startAnimator = "")
        {
            // If the opened object has no T component, m_UIScript stays null.
            m_UIScript = UIRootPlayerScript.PlayOpenUI(path, startAnimator).GetComponent<T>();
        }
    }
}
