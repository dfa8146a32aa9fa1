/*
 * Builds a pop-up from the UI/PopItem prefab when shown, fills in the message and both named
 * buttons, and destroys that instance when the dialog is cancelled.
 */
using Libra.Runtime.MVC;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// 弹出框的视图：在顶层建 UI/PopItem，显示消息和有名字的按钮。
/// </summary>
public class PopItemView : AlertDialogView
{
    private GameObject _item;

    protected override void OnShow()
    {
        // Parented to the top UI layer so it draws over every panel; false keeps the prefab's
        // local layout.
        _item = Object.Instantiate(Resources.Load<GameObject>(AssetPathUtil.GetUI("PopItem")), LayerManager.topUILayer, false);
        _item.transform.Find("Msg").GetComponent<Text>().text = messageStr;
        SetButton("OK", positiveBtnName, HandlePositiveBtn);
        SetButton("Cancel", negativeBtnName, HandleNegativeBtn);
    }

    /// <summary>
    /// A button without a name stays hidden.
    /// </summary>
    private void SetButton(string path, string btnName, UnityAction onClick)
    {
        Transform btn = _item.transform.Find(path);
        btn.gameObject.SetActive(!string.IsNullOrEmpty(btnName));
        btn.Find("Text").GetComponent<Text>().text = btnName;
        btn.GetComponent<Button>().onClick.AddListener(onClick);
    }

    protected override void OnCancel()
    {
        // Destroying the instance also removes the listeners SetButton added to its buttons.
        Object.Destroy(_item);
    }
}
