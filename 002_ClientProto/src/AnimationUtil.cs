/*
 * Starts a clip on a legacy Animation and uses a coroutine on MainEntry.Instance to invoke a
 * callback once the clip's length has elapsed. Both play methods share the same waiting coroutine.
 * The callback fires after that time even if the clip was interrupted in the meantime.
 */
using UnityEngine;
using System.Collections;

public static class AnimationUtil
{
    // 动画帧率
    public const int CLIP_FRAME_RATE = 30;
    
    // 动画跳转
    //crossFade参数设置经验:
    //case 1：当两个动画是同一个人物的典型动画（比如跑和走）可以选择0.1f-0.3f之间当做第一份试用值。
    //case 2：当两个动画是不同模型，比如（进入攻击和站立攻击）站立攻击动画的速度可能会比较慢，可以选择较长的middleDuration，通常在0.3f左右.
    public static void CrossFade(this Animation animation, string clipName, float fadeLength, System.Action callback)
    {
        animation.CrossFade(clipName, fadeLength);
        MainEntry.Instance.StartCoroutine(IWaitForStop(animation, clipName, callback));
    }

    public static void Play(this Animation animation, string clipName, System.Action callback)
    {
        animation.Play(clipName);
        MainEntry.Instance.StartCoroutine(IWaitForStop(animation, clipName, callback));
    }

    static IEnumerator IWaitForStop(Animation animation, string clipName, System.Action callback)
    {
        // An unknown clip name ends the coroutine without ever calling the callback.
        var clip = animation.GetClip(clipName);
        if (clip == null)
        {
            yield break;
        }

        yield return new WaitForSeconds(clip.length);
        if (callback != null)
        {
            callback();
        }
    }
}
