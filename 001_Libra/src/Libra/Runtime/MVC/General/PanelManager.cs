/*
 * Keeps a stack of panel animators, with the top at the list's end, and opens, toggles and closes
 * panels through the base class's animations. Opening moves a panel to the top, plays its open
 * animation, can close the previous top, and selects the panel's first active, interactable
 * control. Closing the top reopens the panel beneath it, or simply closes it when it is alone.
 * Calls made while isAnimationPlaying is true are ignored.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Libra.Runtime.MVC.General
{
    /// <summary>
    /// UI系统的置入容器
    /// </summary>
    public class PanelManager : UIPlayerManager
    {
        public Animator initiallyOpen;

        public bool autoDisableWhenClosed = true;

        ///与UIRootPlayerScript不同的是，此处使用Stack处理，支持容器中面板自动化的隐藏和跳出功能
        private List<Animator> m_AnimatorList = new List<Animator>();

        public void OpenPanel(Animator anim, bool hideLast)
        {
            if (isAnimationPlaying)
            {
                return;
            }

            if (anim != null)
            {
                // Removing the animator first keeps each one in the list only once, so reopening a
                // buried panel lifts it to the top.
                m_AnimatorList.Remove(anim);

                // Activate the new Panel
                anim.gameObject.SetActive(true);
                PlayOpen(anim);

                // The previous top is still last here, because anim has been removed and not yet
                // added back.
                if (m_AnimatorList.Count > 0 && hideLast)
                {
                    PlayClosed(m_AnimatorList[m_AnimatorList.Count - 1], autoDisableWhenClosed);
                }

                // Mark as current
                _SetSelected(_FindFirstEnabledSelectable(anim.gameObject));

                m_AnimatorList.Add(anim);
            }
        }

        public void OpenPanel(Animator anim)
        {
            // Reopening the current top does nothing.
            if (m_AnimatorList.Count > 0 && m_AnimatorList[m_AnimatorList.Count - 1] == anim)
                return;

            OpenPanel(anim, true);
        }

        public void TogglePanel(Animator anim)
        {
            if (m_AnimatorList.Count > 0)
            {
                if (m_AnimatorList[m_AnimatorList.Count - 1] == anim)
                {
                    CloseCurrent();
                }
                else
                {
                    OpenPanel(anim);
                }
            }
            else
            {
                OpenPanel(anim);
            }
        }

        public void CloseCurrent()
        {
            if (isAnimationPlaying)
            {
                return;
            }

            if (m_AnimatorList.Count > 1)
            {
                Animator topElement = m_AnimatorList[m_AnimatorList.Count - 1];
                // OpenPanel hides the current top and pushes the second-to-last panel, and then
                // topElement is removed. For example, [A, B, C] becomes [A, B] with B open and C
                // closed.
                OpenPanel(m_AnimatorList[m_AnimatorList.Count - 2]);

                // 当前面板退回到下一个，上一个退场动画结束后自动禁用
                m_AnimatorList.Remove(topElement);
            }
            else if (m_AnimatorList.Count > 0)
            {
                Animator topElement = m_AnimatorList[m_AnimatorList.Count - 1];
                PlayClosed(topElement, autoDisableWhenClosed);

                m_AnimatorList.Remove(topElement);
            }
        }

        /// <summary>
        /// Unlike CloseCurrent, the panel beneath is not reopened and stays as it was.
        /// </summary>
        public void CloseCurrentWithoutOpeningLast()
        {
            if (isAnimationPlaying)
            {
                return;
            }

            if (m_AnimatorList.Count > 0)
            {
                Animator topElement = m_AnimatorList[m_AnimatorList.Count - 1];
                PlayClosed(topElement, autoDisableWhenClosed);

                m_AnimatorList.Remove(topElement);
            }
        }

        // ---- 业务逻辑

        protected virtual void Start()
        {
            if (initiallyOpen != null)
            {
                OpenPanel(initiallyOpen);
            }
        }

        protected virtual void OnEnable()
        {
            // Restore disabled panels
            if (m_AnimatorList.Count > 0)
            {
                Animator topElement = m_AnimatorList[m_AnimatorList.Count - 1];
                OpenPanel(topElement);
            }
        }

        private GameObject _FindFirstEnabledSelectable(GameObject gameObject)
        {
            GameObject go = null;
            // Includes inactive children, then keeps the first selectable that is active and
            // interactable; returns null if there is none.
            var selectables = gameObject.GetComponentsInChildren<Selectable>(true);
            foreach (var selectable in selectables)
            {
                if (selectable.IsActive() && selectable.IsInteractable())
                {
                    go = selectable.gameObject;
                    break;
                }
            }
            return go;
        }

        private void _SetSelected(GameObject go)
        {
            if (EventSystem.current != null)
            {
                EventSystem.current.SetSelectedGameObject(go);

                // After selecting, the selection is cleared again unless the current input module
                // is a StandaloneInputModule in Buttons mode. Only in that case does the first
                // control stay highlighted.
                bool standaloneInputModuleCheck = true;
                {
                    var standaloneInputModule = EventSystem.current.currentInputModule as StandaloneInputModule;
                    if (standaloneInputModule != null && standaloneInputModule.inputMode == StandaloneInputModule.InputMode.Buttons)
                    {
                        standaloneInputModuleCheck = false;
                    }
                }
                if (standaloneInputModuleCheck)
                {
                    EventSystem.current.SetSelectedGameObject(null);
                }
            }
        }
    }
}
