using System.Collections.Generic;
using UnityEngine.Events;

namespace TelriLin.UnityComponents
{
    /// <summary>
    /// 对话
    /// </summary>
    public interface IDialogController
    {
        ///<summary>
        /// 弹出对话
        /// 需要玩家点击一下才会消失
        ///</summary>
        void PopDialog(int dialogType, string text);

        ///<summary>
        /// 弹出询问
        /// 需要玩家做选择之后才会消失
        ///</summary>
        void PopQuery(int queryType, string text, List<string> answerList, UnityAction<int> answerCallback);

        /// <summary>
        /// Reports whether the popped dialog or query has been dismissed; a query's choice is
        /// reported through answerCallback.
        /// </summary>
        bool IsDialogFinish();
    }
}
