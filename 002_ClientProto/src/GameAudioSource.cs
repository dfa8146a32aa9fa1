/*
 * Wraps one pooled AudioSource. Awake adds the component and remembers the GameObject's base name.
 * PlaySound configures and starts a clip, and a coroutine on MainEntry waits for the clip's length
 * before firing the two end callbacks. OnConstruct and OnCollect activate and deactivate the
 * object as the pool hands it out and takes it back. While a follow target is set, Update copies
 * the target's position every frame.
 */
using UnityEngine;
using System;

/// <summary>
/// 描    述：游戏声源
/// </summary>
public class GameAudioSource : MonoBehaviour
{
    /// <summary>
    /// 声源的transform total
    /// </summary>
    private Transform _trans;

    /// <summary>
    /// 声源名
    /// </summary>
    private string _name;

    /// <summary>
    /// 声源暂存点
    /// </summary>
    private Transform _parent;

    /// <summary>
    /// 音频组件
    /// </summary>
    private AudioSource _audioSource;

    /// <summary>
    /// 播放完回调
    /// </summary>
    private Action<GameAudioSource> _playEndCallback0;

    /// <summary>
    /// 播放完回调
    /// </summary>
    private Action<GameAudioSource> _playEndCallback1;

    /// <summary>
    /// 播放组合key
    /// </summary>
    private string _key;

    /// <summary>
    /// 目标位置
    /// </summary>
    private Transform _target;

    /// <summary>
    /// 音频播放时间
    /// </summary>
    private float _duration;

    /// <summary>
    /// 回收次数
    /// </summary>
    private int _collectCount;

    private void Awake()
    {
        _trans = transform;
        _name = gameObject.name;
        _audioSource = gameObject.AddComponent<AudioSource>();
    }

    private void Update()
    {
        UpdateFollowTarget();
    }

    /// <summary>
    /// 构造
    /// </summary>
    public void OnConstruct()
    {
        gameObject.SetActive(true);
    }

    /// <summary>
    /// 回收
    /// </summary>
    public void OnCollect()
    {
        // Bumping the count lets any IWaitPlayEnd coroutine started before this recycle see a
        // mismatch and drop its callbacks, so a reused source is not stopped by its previous
        // clip's timer.
        _collectCount++;
        _audioSource.Stop();
        _target = null;
        gameObject.name = _name;
        gameObject.SetActive(false);
    }

    /// <summary>
    /// 播放一个音效
    /// </summary>
    /// <param name="key"></param>
    /// <param name="clip"></param>
    /// <param name="loop"></param>
    /// <param name="mute"></param>
    /// <param name="def"></param>
    /// <param name="playEndCallback0"></param>
    /// <param name="playEndCallback1"></param>
    public void PlaySound(string key, AudioClip clip, bool loop, bool mute, SoundDef def, Action<GameAudioSource> playEndCallback0, Action<GameAudioSource> playEndCallback1)
    {
        _key = key;
        gameObject.name = _name + "_" + _key;

        // The clip length becomes the delay before the end callbacks fire, and queued playback
        // also reads it as duration.
        _duration = clip.length;

        _audioSource.playOnAwake = false; //不要在每次初始化设置
        _audioSource.clip = clip;
        _audioSource.loop = loop;
        _audioSource.mute = mute;
        _audioSource.spatialBlend = def.SpatialBlend;
        _audioSource.volume = def.Volume;
        _audioSource.rolloffMode = AudioRolloffMode.Linear;
        _audioSource.maxDistance = def.MaxDistance;

        _audioSource.Play();

        _playEndCallback0 = playEndCallback0;
        _playEndCallback1 = playEndCallback1;
        // Running the wait on MainEntry means that deactivating this GameObject in OnCollect does
        // not stop it; the collect count check covers that case instead.
        MainEntry.Instance.StartCoroutine(IWaitPlayEnd());
    }

    /// <summary>
    /// 等待音频播放完成
    /// </summary>
    /// <returns></returns>
    private System.Collections.IEnumerator IWaitPlayEnd()
    {
        // Looping clips never end on their own, so no callbacks are scheduled; such a source stays
        // in use until it is stopped from outside.
        if (_audioSource.loop)
        {
            yield break;
        }

        // Example: the wait starts with count 3; if the source is collected (count 4) and reused
        // before the wait ends, the check below fails and nothing fires.
        int collectCount = _collectCount;

        yield return new WaitForSeconds(_duration);

        if (collectCount != _collectCount)
        {
            yield break;
        }

        if (_playEndCallback0 != null)
        {
            _playEndCallback0(this);
        }

        if (_playEndCallback1 != null)
        {
            _playEndCallback1(this);
        }
    }

    /// <summary>
    /// 设置跟随目标
    /// </summary>
    /// <param name="target"></param>
    public void SetTarget(Transform target)
    {
        _target = target;

        // A null target turns following off and leaves the position where it was.
        if (_target != null)
        {
            _trans.position = _target.position;
        }
    }

    public void SetPosition(Vector3 pos)
    {
        _trans.position = pos;
    }

    //更新跟随目标位置
    private void UpdateFollowTarget()
    {
        if (_target != null)
        {
            _trans.position = _target.position;
        }
    }

    public string key { get { return _key; } }

    public float duration { get { return _duration; } }

    public AudioSource audioSource { get { return _audioSource; } }
}
