using System.Collections;
using Libra.Runtime.MVC;
using UnityEngine;

/// <summary>
/// 弹出提示：PixelRoot 上的对话框（PopItemView），点任一按钮或显示时间到了就关闭。
/// </summary>
public static class PopManager
{
    /// <summary>
    /// OK_CANCEL shows both buttons, the other types only OK; time is in seconds.
    /// </summary>
    public static void ShowSimpleItem(string content, POP_TYPE type, int time)
    {
        AlertDialogBuilder dialog = PixelRoot.GetInstance().BuildAlertDialog();
        dialog.SetMessage(content)
            .SetPositiveBtn("确定")
            .SetNagetiveBtn(type == POP_TYPE.OK_CANCEL ? "取消" : string.Empty)
            .SetView(new PopItemView())
            .SetClickListener((alertDialog, button, id) => alertDialog.Cancel())
            .Launch();
        MainEntry.Instance.StartCoroutine(ICloseLater(dialog, time));
    }

    private static IEnumerator ICloseLater(AlertDialogBuilder dialog, int time)
    {
        yield return new WaitForSeconds(time);
        dialog.Close();
    }
}
