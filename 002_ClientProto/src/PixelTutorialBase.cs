/*
 * Runs the shared steps of the pixel tutorials. OnGotoCommand picks a case from the command's byte
 * id, unpacks its object[] arguments and acts on the scene or the UI. Some cases call NextStep at
 * once. Others advance only later, from a message-panel close handler, a click callback or a
 * coroutine started on MainEntry.Instance. Custom commands fall through this switch without
 * advancing, so subclasses must handle them.
 */
using Libra;
using UnityEngine;
using System.Collections;
using Libra.Runtime.Tutorial;
using Libra.Util;
using TelriLin.UnityComponents;
using UnityEngine.UI;
using Libra.Runtime.MVC.General;

public abstract class PixelTutorialBase : BaseTutorial
{
	public PixelTutorialBase(BaseTutorial.IHandler handler, PixelTutorialType tutorialType, bool skipPrevFinish = false)
		: base((byte)tutorialType, skipPrevFinish)
	{
        this.SetHandler(handler);
	}

    protected override void OnGotoCommand(BaseTutorialCommand command)
    {
        // Every case reads args by position and unboxes them, so a wrong order or type in the
        // command's constructor throws InvalidCastException here; an int passed where a float is
        // expected is one example.
        PixelTutorialCommand.CommmandType ct = (PixelTutorialCommand.CommmandType)command.commandId;
        switch (ct)
        {
            // Args are enableLeft and enableRight, applied to the first HorizontalDragScript
            // found; the step advances at once.
            case PixelTutorialCommand.CommmandType.SetScreenSlide:
                {
                    bool enableLeft = (bool)(((object[])command.args)[0]);
                    bool enableRight = (bool)(((object[])command.args)[1]);
                    HorizontalDragScript dragScript = GameObject.FindObjectOfType<HorizontalDragScript>();
                    dragScript.enableLeft = enableLeft;
                    dragScript.enableRight = enableRight;
                    NextStep();
                }
                break;
            case PixelTutorialCommand.CommmandType.WaitForScreenSlide:
                {
                    float x = (float)(((object[])command.args)[0]);
                    bool greater = (bool)(((object[])command.args)[1]);
                    MainEntry.Instance.StartCoroutine(_StartToWaitForScreenSlide(x, greater));
                }
                break;
            // Advances only when the panel's CloseHandler fires; _OnMsgPanelClose unsubscribes
            // itself, so a later close does not advance a second time.
            case PixelTutorialCommand.CommmandType.PopTips:
                {
                    string message = (string)(((object[])command.args)[0]);
                    MessageBgType messageType = (MessageBgType)(((object[])command.args)[1]);
                    MessagePanel.Show(messageType, message);
                    MessagePanel.CloseHandler += _OnMsgPanelClose;
                }
                break;
            case PixelTutorialCommand.CommmandType.LoadUI:
                {
                    string uiPath = (string)(((object[])command.args)[0]);
                    _LoadTutorialUI(uiPath);
                    NextStep();
                }
                break;
            // Tries the plain name, then the name with the "(Clone)" suffix that Unity's
            // Instantiate gives copies. If neither is found, nothing is collected but the step
            // still advances.
            case PixelTutorialCommand.CommmandType.DestroyUI:
                {
                    string uiName = (string)(((object[])command.args)[0]);
                    Transform tTrans = LayerManager.uiLayer.Find(uiName);
                    if (tTrans == null)
                    {
                        tTrans = LayerManager.uiLayer.Find(uiName + "(Clone)");
                        if (tTrans != null)
                        {
                            ResourcesLoad.CollectObj(tTrans.gameObject);
                        }
                    }
                    else
                    {
                        ResourcesLoad.CollectObj(tTrans.gameObject);
                    }
                    NextStep();
                }
                break;
            // Args are screenPos, touchRight and a delegate that returns the target. The delegate
            // runs when this step starts, so the target only has to exist then. The step ends when
            // ForceEnableClickEvent reports a click on the target, which collects the finger and
            // advances.
            case PixelTutorialCommand.CommmandType.Click:
                {
                    bool screenPos = (bool)(((object[])command.args)[0]);
                    bool touchRight = (bool)(((object[])command.args)[1]);
                    PixelTutorialCommand.GetWidgetObject targetClickObjHandler = (PixelTutorialCommand.GetWidgetObject)(((object[])command.args)[2]);

                    GameObject targetClickObj = targetClickObjHandler();

                    GameObject fingerObj = _LoadTutorialUI(AssetPathUtil.GetTutorialPath(touchRight ? "TutorialRightClick" : "TutorialLeftClick"));
                    // Shifts the finger 60 units to the chosen side of the target and 40 units
                    // down.
                    Vector3 offset = touchRight ? new Vector3(60.0f, -40.0f, 0.0f) : new Vector3(-60.0f, -40.0f, 0.0f);
                    ForceEnableClickEvent fec = fingerObj.AddComponent<ForceEnableClickEvent>();
                    fec.targetClickObj = targetClickObj;
                    fec.onClickTarget = delegate ()
                    {
                        ResourcesLoad.CollectObj(fingerObj);
                        NextStep();
                    };
                    if (screenPos)
                    {
                        // Projects the target through the main camera and rescales it to the
                        // canvas reference resolution: with Screen.width 1080 and a reference
                        // width of 720, a screen x of 540 becomes 540 * 720 / 1080 = 360.
                        Vector3 uiTargetPos = Camera.main.WorldToScreenPoint(targetClickObj.transform.position);
                        CanvasScaler cs = fingerObj.transform.GetComponentInParent<CanvasScaler>();
                        uiTargetPos.x = uiTargetPos.x * cs.referenceResolution.x / Screen.width;
                        uiTargetPos.y = uiTargetPos.y * cs.referenceResolution.y / Screen.height;
                        (fingerObj.transform.Find("Offset/Img_Finger") as RectTransform).anchoredPosition = uiTargetPos + offset;
                    }
                    else
                    {
                        fingerObj.transform.Find("Offset/Img_Finger").position = targetClickObj.transform.position + offset;
                    }
                }
                break;
            case PixelTutorialCommand.CommmandType.WaitForScreenFadeOut:
                {
                    MainEntry.Instance.StartCoroutine(_StartToWaitingForSceenFadeout());
                }
                break;
            case PixelTutorialCommand.CommmandType.WaitForUI:
                {
                    string uiName = (string)(((object[])command.args)[0]);
                    MainEntry.Instance.StartCoroutine(_StartToWaitingForUI(uiName));
                }
                break;
            case PixelTutorialCommand.CommmandType.Sleep:
                {
                    float time = (float)(((object[])command.args)[0]);
                    MainEntry.Instance.StartCoroutine(_StartToSleep(time));
                }
                break;
        }
    }

    /// <summary>
    /// Parents the instance under the UI layer with local values kept, then centres it and resets
    /// its scale; the caller must collect the returned object.
    /// </summary>
    GameObject _LoadTutorialUI(string path)
    {
        GameObject uiObj = ResourcesLoad.ConstructObj(path);
        uiObj.transform.SetParent(LayerManager.uiLayer, false);
        (uiObj.transform as RectTransform).anchoredPosition = Vector2.zero;
        uiObj.transform.localScale = Vector3.one;
        return uiObj;
    }

    void _OnMsgPanelClose()
    {
        MessagePanel.CloseHandler -= _OnMsgPanelClose;
        NextStep();
    }

    /// <summary>
    /// The drag object is looked up once. With greater set, the wait ends when x reaches the target
    /// or passes it: for a target of 0, a position of -3 keeps waiting, while 0 or 2 ends it.
    /// Without greater, it ends when x is at or below the target.
    /// </summary>
    IEnumerator _StartToWaitForScreenSlide(float x, bool greater)
    {
        HorizontalDragScript dragScript = GameObject.FindObjectOfType<HorizontalDragScript>();
        if (greater)
        {
            while (dragScript.transform.position.x < x)
            {
                yield return 0;
            }
        }
        else
        {
            while (dragScript.transform.position.x > x)
            {
                yield return 0;
            }
        }
        NextStep();
    }


    IEnumerator _StartToWaitingForSceenFadeout()
    {
        // The mask stays loaded until the fade effect reports that its fade-out has finished,
        // checked once per frame.
        GameObject obj = _LoadTutorialUI(AssetPathUtil.GetTutorialPath("TutorialMask"));
        while (!UIRootScript.GetCurrentFadeEffect().IsFadeOutFinish())
        {
            yield return 0;
        }
        ResourcesLoad.CollectObj(obj);
        NextStep();
    }

    IEnumerator _StartToWaitingForUI(string uiName)
    {
        GameObject obj = _LoadTutorialUI(AssetPathUtil.GetTutorialPath("TutorialMask"));
        // Checks both names, because a panel instantiated from a prefab carries the "(Clone)"
        // suffix.
        while (LayerManager.uiLayer.Find(uiName) == null && LayerManager.uiLayer.Find(uiName + "(Clone)") == null)
        {
            yield return 0;
        }
        ResourcesLoad.CollectObj(obj);
        NextStep();
    }

    IEnumerator _StartToSleep(float time)
    {
        GameObject obj = _LoadTutorialUI(AssetPathUtil.GetTutorialPath("TutorialMask"));
        yield return new WaitForSeconds(time);
        ResourcesLoad.CollectObj(obj);
        NextStep();
    }
}
