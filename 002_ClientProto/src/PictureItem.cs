/*
 * Renders one picture cell in the album grids from a PixelProfile. The constructor stores the
 * profile in obj so tap callbacks can cast it back. OnView activates the cell, caches its child
 * images on first use and then picks what to show by state. Finished pictures show a completion
 * mark, others show the base picture, and both show the player's current local picture.
 */
using TelriLin.UnityComponents;
using UnityEngine;
using UnityEngine.UI;

public class PictureItem : BaseIconView
{

    private RawImage _baseIcon;
    private RawImage _curIcon;
    private Transform _completeIcon;

    private PixelProfile _itemData;

    public PictureItem(PixelProfile data)
    {
        _itemData = data;
        this.obj = _itemData;
    }

    public override void OnView()
    {
        base.OnView();
        comIcon.gameObject.SetActive(true);
        ComponentsInit();
        FinalizeUI();
    }

    private void ComponentsInit()
    {
        if (_baseIcon == null)
            _baseIcon = comIcon.transform.Find("Picture/Icon").GetComponent<RawImage>();

        if (_curIcon == null)
            _curIcon = comIcon.transform.Find("Picture/Icon_1").GetComponent<RawImage>();

        if (_completeIcon == null)
            _completeIcon = comIcon.transform.Find("CompleteIcon");

        // Applied on every view; with SetNativeSize below, a 16x16 texture gets a 16x16 rect drawn
        // at 128x128.
        _curIcon.transform.localScale = Vector3.one * 8f;

        AddEventListener();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        RemoveEventListener();
    }

    private void FinalizeUI()
    {
        // A profile matching PixelProfile.invalid hides the cell and skips all texture loading.
        if (_itemData == PixelProfile.invalid)
        {
            comIcon.gameObject.SetActive(false);
            return;
        }

        comIcon.gameObject.SetActive(true);

        if (_itemData.state == PixelProfile.State.Finish)
        {
            TransUtils.SetActiveByScale(_baseIcon.transform, false, 1f);
            TransUtils.SetActiveByScale(_completeIcon, true, 1f);
        }
        else
        {
            TransUtils.SetActiveByScale(_baseIcon.transform, true, 1f);
            _baseIcon.texture = PixelUtil.GetBaseData(_itemData.typeID).pic;
            _baseIcon.SetNativeSize();
            TransUtils.SetActiveByScale(_completeIcon, false, 1f);
        }

        _curIcon.texture = PixelUtil.GetLocalData(_itemData.id).pic;
        _curIcon.SetNativeSize();
    }

    private void AddEventListener()
    {
    }

    private void RemoveEventListener()
    {
    }
}
