/*
 * Parses a tagged script into dialog lines and can also build such a script. Each [Dialog] block
 * yields its avatar, name and content. The content is split on '|' into one SingleDialog per part,
 * and all parts share the block's avatar and name. The constructor orders the stack so callers can
 * pop lines in script order.
 */
using System.Collections.Generic;

namespace Libra.Runtime.MVC.General
{
    public class DialogData
    {
        private Stack<SingleDialog> m_DialogStack = new Stack<SingleDialog>();

        public static string StartSignDialog = "[Dialog]";
        public static string EndSignDialog = "[/Dialog]";

        public static string StartSignName = "[Name]";
        public static string EndSignName = "[/Name]";

        public static string StartSignAvatar = "[Avatar]";
        public static string EndSignAvatar = "[/Avatar]";

        public static string StartSignContent = "[Content]";
        public static string EndSignContent = "[/Content]";

        public static char SplitSignContent = '|';

        public DialogData(string txt)
        {
            Stack<SingleDialog> dialogStack = new Stack<SingleDialog>();

            // Text with no [Dialog] tag is parsed as one block, because _SplitTexts returns the
            // whole input when it finds no start sign.
            List<string> dialogStrs = _SplitTexts(txt, StartSignDialog, EndSignDialog);
            foreach (string dialogStr in dialogStrs)
            {
                // When a block lacks one of these tags, that field gets the whole block text.
                string avastar = _SplitText(dialogStr, StartSignAvatar, EndSignAvatar);
                string name = _SplitText(dialogStr, StartSignName, EndSignName);
                var content = _SplitText(dialogStr, StartSignContent, EndSignContent);

                //----- 分割内容成多段话
                var contents = content.Split(SplitSignContent);
                foreach (var partContent in contents)
                {
                    var singleDialog = new SingleDialog();
                    singleDialog.avatarId = avastar;
                    singleDialog.name = name;
                    singleDialog.text = partContent;
                    dialogStack.Push(singleDialog);
                }
            }

            // 保证第一条信息是第一句话
            while (dialogStack.Count > 0)
            {
                // Pushing in parse order leaves the last line on top, so the lines are moved to a
                // second stack to reverse them. For example, parts A then B end with A on top.
                m_DialogStack.Push(dialogStack.Pop());
            }
        }

        /// <summary>
        /// Joins the contents with '|' and wraps them in the tags the constructor reads. For
        /// example, avatar a, name n and contents x, y give
        /// [Dialog][Avatar]a[/Avatar][Name]n[/Name][Content]x|y[/Content][/Dialog].
        /// </summary>
        public static string BuildDialogStr(string avatar, string name, params string[] contents)
        {
            string allContent = string.Empty;
            for(int i = 0, count = contents.Length; i < count; ++i)
            {
                if (i > 0)
                {
                    allContent += SplitSignContent;
                }
                allContent += contents[i];
            }
            return
                StartSignDialog +
                    StartSignAvatar + avatar + EndSignAvatar +
                    StartSignName + name + EndSignName +
                    StartSignContent + allContent + EndSignContent +
                EndSignDialog;
        }

        public Stack<SingleDialog> GetDialogs()
        {
            return m_DialogStack;
        }

        private List<string> _SplitTexts(string txt, string startSign, string endSign)
        {
            List<string> texts = new List<string>();
            while (true)
            {
                // Each pass takes the text between the first start sign and the first end sign,
                // then carries on after that end sign. Each start sign needs an end sign after it.
                var index = txt.IndexOf(startSign);
                if (index < 0)
                {
                    break;
                }
                else
                {
                    index += startSign.Length;
                    var len = txt.IndexOf(endSign) - index;
                    texts.Add(txt.Substring(index, len));
                    txt = txt.Substring(index + len + endSign.Length);
                }
            }

            if (texts.Count == 0)
            {
                texts.Add(txt);
            }

            return texts;
        }

        private string _SplitText(string txt, string startSign, string endSign)
        {
            var texts = _SplitTexts(txt, startSign, endSign);
            return texts.Count > 0 ? texts[0] : string.Empty;
        }

        public struct SingleDialog
        {
            public string avatarId;
            public string name;
            public string text;
        }
    }
}
