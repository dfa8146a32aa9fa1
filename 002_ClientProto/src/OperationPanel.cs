/*
 * Shows one saved picture's base image and current progress, and lets the player continue it or
 * restart it. SetPixelProfile must run after OnInit, because FinalizeUI uses the icon components
 * that OnInit looks up. Each button calls onCancel before it does anything else, so the owner
 * hears of it before play or the result screen opens. Restart also writes the profile back to the
 * Initial state and resets its local pixels before play starts.
 */
using System;
using Libra.Util;
using TelriLin.UnityComponents;
using UnityEngine;
using UnityEngine.UI;

public class OperationPanel : AppModule
{
    /// <summary>
    /// Must be assigned before any button is clicked, because every handler calls it directly as
    /// its first step.
    /// </summary>
    public Action onCancel;

    private Transform _mainUI;

    private RawImage _baseIcon;
    private RawImage _curIcon;
	private Button _continueBtn;
	private Button _restartBtn;
    private Button _cancelBtn;

    private PixelProfile _pixelProfile;

    public void SetPixelProfile(PixelProfile pixelProfile)
    {
        _pixelProfile = pixelProfile;
        FinalizeUI();
    }

	protected override void OnInit()
	{ 
		_mainUI = transform;

        _baseIcon = _mainUI.Find("Picture/Icon").GetComponent<RawImage>();
        _curIcon = _mainUI.Find("Picture/Icon_1").GetComponent<RawImage>();

        _continueBtn = _mainUI.Find("Up/Operation1").GetComponent<Button>();
        _restartBtn = _mainUI.Find("Up/Operation2").GetComponent<Button>();
        _cancelBtn = _mainUI.Find("Down/Operation").GetComponent<Button>();
        _cancelBtn.onClick.AddListener(() => 
        {
            onCancel();
        });
        AddEventListener();
	}

    private void FinalizeUI()
    {
        // 处理_baseIcon
        if (_pixelProfile.state == PixelProfile.State.Finish)
        {
            // A finished picture hides the base image. Any other state shows the base picture for
            // the profile's typeID at its native texture size.
            TransUtils.SetActiveByScale(_baseIcon.transform, false);
        }
        else
        {
            TransUtils.SetActiveByScale(_baseIcon.transform, true);
            _baseIcon.texture = PixelUtil.GetBaseData(_pixelProfile.typeID).pic;
            _baseIcon.SetNativeSize();
        }

        // The scale is applied on top of SetNativeSize, so a 16×16 texture appears 128×128 in
        // local units.
        _curIcon.transform.localScale = Vector3.one * 8;
        _curIcon.texture = PixelUtil.GetLocalData(_pixelProfile.id).pic;
        _curIcon.SetNativeSize();
    }

    private void OnContinueBtnClick()
	{
        onCancel();
        // Finished pictures go to the result screen, passing the current texture and
        // ModuleType.ALBUM_PANEL. Any other state resumes play on the same id.
        if (_pixelProfile.state == PixelProfile.State.Finish)
        {
            GotoGameOver(_pixelProfile.id);
        }
        else
        {
            GotoGamePlay(_pixelProfile.id);
        }	
	}

    private void OnRestartBtnClick()
	{
        onCancel();
        // The state is reset to Initial and saved before the local pixels are cleared and play is
        // entered. Play therefore starts from both a reset profile and reset pixels.
        PixelUtil.ModifyProfile(_pixelProfile.id, _pixelProfile.typeID, PixelProfile.State.Initial);
        PixelUtil.SaveProfile();
        PixelUtil.ResetLocalPixel(_pixelProfile.id);
        GotoGamePlay(_pixelProfile.id);
    }


    private void GotoGamePlay(int id)
    { 
        PixelRoot.GetInstance().ActiveGamePlay(id, null, false);
    }

    private void GotoGameOver(int id)
    {
        PixelRoot.GetInstance().ActiveGameOver(id, PixelUtil.GetLocalData(id).pic, ModuleType.ALBUM_PANEL, null);
    }


    /// <summary>
    /// Only the continue and restart listeners are detached here. The cancel listener was added
    /// directly in OnInit.
    /// </summary>
    protected override void OnDispose()
    {
        RemoveEventListener();
    }
	

    private void AddEventListener()
    {
        _continueBtn.onClick.AddListener(OnContinueBtnClick);
        _restartBtn.onClick.AddListener(OnRestartBtnClick);
    }

    private void RemoveEventListener()
    {
        _continueBtn.onClick.RemoveListener(OnContinueBtnClick);
        _restartBtn.onClick.RemoveListener(OnRestartBtnClick);
    }
}
