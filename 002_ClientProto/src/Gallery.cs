/*
 * Lists every picture profile in the gallery grid and routes taps on them. Each update copies
 * PixelUtil.PixelProfileList unfiltered and installs a fresh GalleryLayoutSelect. Its tap callback
 * opens play for unstarted pictures and the operation view otherwise. The update then wraps each
 * profile in a PictureItem and rebuilds the layout. Init must run first to find the layout group.
 */
using System.Collections.Generic;
using TelriLin.UnityComponents;
using UnityEngine;

public class Gallery : MonoBehaviour
{
    private Transform _mainUI;
    private ComIconLayoutGroup _layoutGroup;

    public Gallery()
    {
    }

    public void Init()
    {
        _mainUI = transform;
        _layoutGroup = _mainUI.Find("Gallery").GetComponent<ComIconLayoutGroup>();
    }

    public void UpdateGallery()
    {
        List<PixelProfile> _list = new List<PixelProfile>();

        foreach (PixelProfile pp in PixelUtil.PixelProfileList)
        {
            _list.Add(pp);
        }

        var select = new GalleryLayoutSelect();
        _layoutGroup.SetSelectHandler(select);
        // The button listeners read onTapIcon when tapped, so assigning it after SetSelectHandler
        // still takes effect.
        select.onTapIcon = delegate (IconView iconView)
        {
            // The obj check relies on PictureItem storing its profile in obj.
            if (iconView is PictureItem && iconView.obj != null)
            {
                PixelProfile pp = (PixelProfile)iconView.obj;
                // Unstarted pictures open straight into play; started or finished ones open the
                // operation view instead.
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
        
        RefreshGallery(_list);
    }

    private void RefreshGallery(List<PixelProfile> list)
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
        PixelRoot.GetInstance().ActiveGamePlay(id, null, false);
    }
}
