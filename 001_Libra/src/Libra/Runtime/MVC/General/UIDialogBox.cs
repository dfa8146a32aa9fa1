/*
 * Shows a sequence of dialog lines one at a time. Refresh takes the stack from a DialogData and
 * shows its top entry. Each click on the next button either finishes the current typing animation
 * or pops the next entry. Each entry sets the speaker name and an optional avatar, and starts a
 * coroutine that reveals the text step by step. The m_DialogAnim flag is shared between that
 * coroutine and the click handler, and onDialogOver fires when a click finds the stack empty.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using Libra.Util;

namespace Libra.Runtime.MVC.General
{

    public class UIDialogBox : MonoBehaviour
    {

        [SerializeField]
        private Button          m_BntNextDialog;
        [SerializeField]
        private Text            m_TxtName;
        [SerializeField]
        private Text            m_TxtDialog;
        [SerializeField]
        private Image           m_ImgAvatar;

        /// <summary>
        /// 对话的先后顺序存储于这个栈中
        /// </summary>
        private Stack<DialogData.SingleDialog> m_DialogStack;
        /// <summary>
        /// True while the reveal coroutine runs. When the click handler clears it, the loop exits
        /// at its next resume and prints the whole text.
        /// </summary>
        private bool m_DialogAnim = false;
        private Coroutine m_DialogCoroutine;

        public UnityAction onDialogOver = delegate { };

        [SerializeField][Range(0, 10)]
        private float m_DialogDelay = 0.1f;


        /// <summary>
        /// Must run before the first click, since m_DialogStack stays null until then.
        /// </summary>
        public void Refresh(DialogData dialogData)
        {
            
            m_DialogStack = dialogData.GetDialogs();
            _GotoNextDialog();
        }

        /// <summary>
        /// 获得下一个对话框中的数据并显示
        /// </summary>
        /// <returns></returns>
        private bool _GotoNextDialog()
        {
            if (m_DialogStack.Count > 0)
            {
                var singleDialog = m_DialogStack.Pop();

                // A reveal still running from an earlier entry is stopped, so only the new entry's
                // coroutine writes m_TxtDialog.
                if (m_DialogCoroutine != null)
                {
                    StopCoroutine(m_DialogCoroutine);
                }
                m_DialogCoroutine = StartCoroutine(_StartToShowDialog(singleDialog.text));

                m_TxtName.text = (singleDialog.name);

                // no or set avatar
                if (string.IsNullOrEmpty(singleDialog.avatarId))
                {
                    m_ImgAvatar.gameObject.SetActive(false);
                }
                else
                {
                    m_ImgAvatar.gameObject.SetActive(true);
                    PNGs.SetImage(m_ImgAvatar, singleDialog.avatarId, false);
                    m_ImgAvatar.SetNativeSize();
                }

                return true;
            }
            return false;
        }

        private IEnumerator _StartToShowDialog(string dialogStr)
        {
            Debug.Log("dialogStr " + dialogStr);
            m_DialogAnim = true;

            // create dialog's animation
            int currentLen = 0;
            int len = dialogStr.Length;

            string colorStart = "<color=#";
            string colorEnd = "</color>";
            bool colorOn = false;

            while (currentLen < len && m_DialogAnim)
            {
                // On a color opening tag the cursor jumps past the tag's closing '>', so the tag
                // is never shown half-typed. For "ab<color=#f00>cd</color>" the cursor goes from 2
                // to 14.
                if (currentLen + colorStart.Length <= len && dialogStr.Substring(currentLen, colorStart.Length).Equals(colorStart)) {
                    colorOn = true;
                    currentLen += dialogStr.Substring(currentLen).IndexOf('>') + 1;
                } else if (currentLen + colorEnd.Length <= len && dialogStr.Substring(currentLen, colorEnd.Length).Equals(colorEnd)) {
                    colorOn = false;
                    currentLen += colorEnd.Length;
                }

                // Inside a color span a closing tag is appended, so the partial string stays
                // balanced rich text, such as "ab<color=#f00>c</color>".
                if (colorOn)
                {
                    m_TxtDialog.text = dialogStr.Substring(0, currentLen) + colorEnd;
                } else
                {
                    m_TxtDialog.text = dialogStr.Substring(0, currentLen);
                }
                currentLen ++;

                yield return new WaitForSeconds(m_DialogDelay);
            }
            m_TxtDialog.text = dialogStr;
            m_DialogAnim = false;
        }

        private void Awake()
        {
            m_BntNextDialog.onClick.AddListener(() =>
            {
                // 动态的时候按下先让其静止
                if (m_DialogAnim)
                {
                    m_DialogAnim = false;
                }
                // 如果还有下个对话就显示下个对话
                // 否则调用回调切换到下个消息队列阶段
                else if (!_GotoNextDialog())
                {
                    onDialogOver();
                }
            });
        }

    }

}
