/*
 * Lists the pictures the player has started or finished and routes taps on them. Each update keeps
 * only Doing and Finish profiles from PixelUtil.PixelProfileList and installs a new
 * MyWorksLayoutSelect whose callback opens the operation view for the tapped picture. It then
 * wraps each profile in a PictureItem and rebuilds the grid. Init must run first to find the
 * layout group.
 */
using System.Collections.Generic;
using TelriLin.UnityComponents;
using UnityEngine;

public class MyWorks : MonoBehaviour
{
    private Transform _mainUI;
    private ComIconLayoutGroup _layoutGroup;

    public void Init()
    {
        _mainUI = transform;
        _layoutGroup = _mainUI.Find("MyWorks").GetComponent<ComIconLayoutGroup>();
    }

    public void UpdateMyWorks()
    {
        List<PixelProfile> _list = new List<PixelProfile>();

        foreach (PixelProfile pp in PixelUtil.PixelProfileList)
        {
            // Initial profiles are left out; an empty result still goes through SetIconData and
            // Build.
            if (pp.state == PixelProfile.State.Doing || pp.state == PixelProfile.State.Finish)
            {
                _list.Add(pp);
            }
        }

        var select = new MyWorksLayoutSelect();
        _layoutGroup.SetSelectHandler(select);
        // Assigned after SetSelectHandler, which works because button listeners read this field at
        // tap time.
        select.onTapIcon = delegate (IconView iconView)
        {
            if (iconView is PictureItem && iconView.obj != null)
            {
                PixelProfile pp = (PixelProfile)iconView.obj;
                // The filter above admits only Doing and Finish, so this Initial branch is not
                // reached from this list.
                if (pp.state == PixelProfile.State.Initial)
                {
                    GotoGamePlay(pp.id);
                }
                else
                {
                    PixelRoot.GetInstance().ActiveOperation(pp);
                }
            }
        };

        RefreshMyWorks(_list);
    }

    private void RefreshMyWorks(List<PixelProfile> list)
    {
        List<IconView> views = new List<IconView>();

        foreach (PixelProfile data in list)
        {
            views.Add(new PictureItem(data));
        }

        _layoutGroup.SetIconData(views);
        _layoutGroup.Build();
    }

    private void GotoGamePlay(int id)
    {
        PixelRoot.GetInstance().ActiveGamePlay(id);
    }
}
