/*
 * Extends the UI root with static open, hide, resume and close calls. Panels with an Animator are
 * routed through a shared UIPlayerManager, and panels without one are toggled directly. Opened
 * panels are recorded in a static list, so HideAllUI and ResumeAllUIFromHide can act on all of
 * them at once. Closing removes the panel from the list right away and hands it to
 * UninstallUIPrefab. That happens at once, or from the manager's callback after the Closed state
 * is reached when an animation must play. All static calls need Awake to have set
 * k_UIPlayerManager.
 */
namespace Libra.Runtime.MVC.General
{
    using UnityEngine;
    using System;
    using System.Collections.Generic;

    public class UIRootPlayerScript : UIRootScript
    {
        /// <summary>
        /// UI 管理器，负责打开 UI 的表现进行分离
        /// 如本类的 OpenUI 函数、CloseUI 函数等
        /// </summary>
        private static UIPlayerManager k_UIPlayerManager;
        /// <summary>
        /// Each PlayOpenUI call adds one entry and each PlayCloseUI removes one; List.Remove drops
        /// only the first match.
        /// </summary>
        private static List<GameObject> k_CurrentPrefabList = new List<GameObject>();

        /// <summary>
        /// 隐藏除指定 UI 以外的所有 UI
        /// </summary>
        public static void HideAllUI(params GameObject[] without)
        {
            foreach (var go in k_CurrentPrefabList)
            {
                var enable = false;
                foreach (var no in without)
                {
                    if (go.Equals(no))
                    {
                        enable = true;
                        break;
                    }
                }
                if (!enable)
                {
                    PlayHideUI(go);
                }
            }
        }

        public static void ResumeAllUIFromHide()
        {
            foreach (var go in k_CurrentPrefabList)
            {
                PlayResumeUIFromHide(go);
            }
        }

        /// <summary>
        /// 隐藏一个 UI，但是并不回收
        /// </summary>
        public static void PlayHideUI(GameObject prefab)
        {
            var anim = prefab.GetComponent<Animator>();
            if (anim == null)
            {
                prefab.gameObject.SetActive(false);
            }
            else
            {
                k_UIPlayerManager.PlayHide(anim);
            }
        }
        public static void PlayResumeUIFromHide(GameObject prefab)
        {
            var anim = prefab.GetComponent<Animator>();
            if (anim == null)
            {
                prefab.gameObject.SetActive(true);
            }
            else
            {
                k_UIPlayerManager.PlayResumeFromHide(anim);
            }
        }

        /// <summary>
        /// 打开一个指定的 UIGo
        /// </summary>
        public static GameObject PlayOpenUI(GameObject prefab, string specifiedAnim = "")
        {
            var anim = prefab.GetComponent<Animator>();
            if (anim == null)
            {
                prefab.gameObject.SetActive(true);
            }
            else
            {
                // An empty or omitted name keeps the Animator's current controller.
                if (!string.IsNullOrEmpty(specifiedAnim))
                {
                    Libra.Util.Animators.SetRuntimeAnimatorController(anim, specifiedAnim);
                }
                k_UIPlayerManager.PlayOpen(anim);
            }
            k_CurrentPrefabList.Add(prefab);
            return prefab;
        }

        /// <summary>
        /// 依据路径打开一个 UIGo
        /// </summary>
        /// <param name="path"></param>
        /// <param name="specifiedAnim"></param>
        /// <returns></returns>
        public static GameObject PlayOpenUI(string path, string specifiedAnim = "")
        {
            var prefab = InstallUIPrefab(path);
            return PlayOpenUI(prefab, specifiedAnim);
        }

        public static void PlayCloseUI(GameObject go)
        {
            var anim = go.GetComponent<Animator>();
            // A panel already in its Hide state is uninstalled at once instead of playing the
            // close animation.
            if (null == anim || k_UIPlayerManager.IsHide(anim))
            {
                UninstallUIPrefab(go);
            }
            else
            {
                // autoDisable is false because _Uninstall takes the object back once the Closed
                // state is reached.
                k_UIPlayerManager.PlayClosed(anim, false, _Uninstall);
            }

            // Removed immediately, so hide and resume calls no longer reach a panel whose close
            // animation is still playing.
            k_CurrentPrefabList.Remove(go);
        }

        public static bool IsUIOpen(Animator anim)
        {
            return k_UIPlayerManager.IsOpen(anim);
        }
        public static bool IsUIOpen(GameObject uiGo)
        {
            var anim = uiGo.GetComponent<Animator>();
            // A panel without an Animator reports false even when its object is active.
            return anim == null ? false : IsUIOpen(anim);
        }

        public static bool IsUIHide(Animator anim)
        {
            return k_UIPlayerManager.IsHide(anim);
        }
        public static bool IsUIHide(GameObject uiGo)
        {
            var anim = uiGo.GetComponent<Animator>();
            return anim == null ? false : IsUIHide(anim);
        }

        public static bool IsUIClosed(Animator anim)
        {
            return k_UIPlayerManager.IsClosed(anim);
        }
        public static bool IsUIClosed(GameObject uiGo)
        {
            var anim = uiGo.GetComponent<Animator>();
            return anim == null ? false : IsUIClosed(anim);
        }

        private static void _Uninstall(Animator anim)
        {
            UninstallUIPrefab(anim.gameObject);
        }

        protected override void Awake()
        {
            // base.Awake runs first so the static parents exist. An existing UIPlayerManager on
            // this object or a child is reused; otherwise one is created under this transform.
            base.Awake();

            k_UIPlayerManager = GetComponentInChildren<UIPlayerManager>();
            if (k_UIPlayerManager == null)
            {
                var go = new GameObject("UIPlayerMananger");
                go.transform.SetParent(transform);
                k_UIPlayerManager = go.AddComponent<UIPlayerManager>();
            }
        }
    }
}
