/*
 * Plays configured sound effects through a pool of GameAudioSource objects, all kept under one
 * persistent AudioSources object that also holds the AudioListener. PlaySound looks up the sound
 * definition, loads or reuses a cached clip, and takes a source from the idle list, creating one
 * if the list is empty. It records the source in the playing list and in a dictionary keyed by
 * appendKey_soundId. A source goes back to the pool when it is stopped by id or by reference, or
 * when its clip finishes, because StopSound is passed in as its first end callback. Init must run
 * before any other call, since it creates the lists and the starting sources.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Libra.Util;

/// <summary>
/// 描    述：游戏音效管理
/// </summary>
public class GameSoundManager : SingletonBase<GameSoundManager>
{
    /// <summary>
    /// 初始源数量
    /// </summary>
    public const int StartSourceAmount = 5;

    /// <summary>
    /// 源父对象
    /// </summary>
    private Transform _sourceParent;

    /// <summary>
    /// 音频监听组件
    /// </summary>
    private AudioListener _audioListener;

    /// <summary>
    /// 池子里闲置的声源
    /// </summary>
    private List<GameAudioSource> _poolAudioSourceList;

    /// <summary>
    /// 当前正在播放的声源
    /// </summary>
    private List<GameAudioSource> _curAudioSourceList;

    /// <summary>
    /// 当前正在播放的声源以1_sourceid的key形式
    /// </summary>
    private Dictionary<string, GameAudioSource> _curSourceDict;

    /// <summary>
    /// 声源总数量
    /// </summary>
    private int _amount;

    /// <summary>
    /// 缓存剪辑
    /// 
    /// 在内存中保留，不会释放。音效文件不太大。
    /// </summary>
    private Dictionary<string, AudioClip> _audioClipDic;

    public void Init()
    {
        _sourceParent = new GameObject("AudioSources").transform;
        _audioListener = _sourceParent.gameObject.AddComponent<AudioListener>();
        GameObject.DontDestroyOnLoad(_sourceParent.gameObject);

        _poolAudioSourceList = new List<GameAudioSource>();
        _curAudioSourceList = new List<GameAudioSource>();
        _curSourceDict = new Dictionary<string, GameAudioSource>();

        _amount = 0;

        _audioClipDic = new Dictionary<string, AudioClip>();

        CreatePool();
    }

    /// <summary>
    /// 关闭声音检测
    /// </summary>
    public void CloseAudioListener()
    {
        _audioListener.enabled = false;
    }

    /// <summary>
    /// 打开声音检测
    /// </summary>
    public void OpenAudioListener()
    {
        if (_audioListener != null)
        {
            _audioListener.enabled = true;
        }
    }

    /// <summary>
    /// 打开声音
    /// </summary>
    public void OpenSound()
    {
        // Only sources held in the key dictionary are changed; new sounds get the setting when
        // PlaySound passes the mute flag from SettingModel.
        foreach (var s in _curSourceDict.Values)
        {
            s.audioSource.mute = false;
        }
    }

    /// <summary>
    /// 关闭声音
    /// </summary>
    public void CloseSound()
    {
        foreach (var s in _curSourceDict.Values)
        {
            s.audioSource.mute = true;
        }
    }

    public GameAudioSource PlaySound(int soundId, string appendKey = "0", Action<GameAudioSource> stopCallback = null)
    {
        // An id of zero or below means no sound and returns null without logging.
        if (soundId <= 0)
        {
            return null;
        }

        // Example: soundId 12 with the default appendKey gives the key "0_12"; a different
        // appendKey lets the same sound be tracked separately.
        _key = string.Format("{0}_{1}", appendKey, soundId);

        _def = SoundConfig.GetDef(soundId);
        if (_def == null)
        {
            Debug.LogError("Not find def " + soundId);
            return null;
        }

        _clip = GetClip(_def.SoundResID);
        if (_clip == null)
        {
            Debug.LogError("Not find audio " + soundId);
            return null;
        }

        _loop = _def.Loop > 0;

        // A looping sound that is already playing under the same key is not started twice;
        // non-looping sounds can overlap under one key.
        if (_loop && _curSourceDict.ContainsKey(_key))
        {
            //已存在循环音效，则不再播放
            return null;
        }

        GameAudioSource source = GetSource();
        // Passing StopSound as the first callback returns the source to the pool when its clip
        // ends, before the caller's stopCallback runs.
        source.PlaySound(_key, _clip, _loop, !SingletonBase<SettingModel>.Ins.SoundIsOn, _def, StopSound, stopCallback);

        // When a non-looping key is already present, the dictionary keeps the earlier source, so
        // StopSound by id reaches only that one.
        if (!_curSourceDict.ContainsKey(_key))
        {
            _curSourceDict.Add(_key, source);
        }
        return source;
    }

    public GameAudioSource PlaySound(int soundId, Transform target, string appendKey = "0", Action<GameAudioSource> stopCallback = null)
    {
        var source = PlaySound(soundId, appendKey, stopCallback);
        if (source == null)
        {
            return null;
        }

        source.SetTarget(target);
        return source;
    }

    public GameAudioSource PlaySound(int soundId, Vector3 pos, string appendKey = "0", Action<GameAudioSource> stopCallback = null)
    {
        var source = PlaySound(soundId, appendKey, stopCallback);
        if (source == null)
        {
            return null;
        }

        source.SetPosition(pos);
        return source;
    }

    /// <summary>
    /// 播放一个有序列的声音
    /// </summary>
    /// <param name="sounds"></param>
    /// <param name="target"></param>
    /// <param name="appendKey"></param>
    public void PlayQueueSound(int[] sounds, Transform target, string appendKey = "0")
    {
        MainEntry.Instance.StartCoroutine(IPlayQueueSound(sounds, target, appendKey));
    }
    private IEnumerator IPlayQueueSound(int[] sounds, Transform target, string appendKey = "0")
    {
        // An empty list, or a first id of zero or below, plays nothing.
        if (sounds == null || sounds.Length == 0 || sounds[0] <= 0)
        {
            yield break;
        }

        for (int i = 0; i < sounds.Length; i++)
        {
            int soundId = sounds[i];
            GameAudioSource source = PlaySound(soundId, target, appendKey);
            // The queue stops at the first id that fails to play or that loops, since a looping
            // clip has no end to wait for.
            if (source == null || source.audioSource.loop)
            {
                yield break;
            }

            //延时是为了做插空效果
            yield return new WaitForSeconds(source.duration);
        }

    }

    public void StopSound(GameAudioSource source)
    {
        CollectSource(source);
    }

    public void StopSound(int soundId, string appendKey = "0")
    {
        // Builds the key the same way PlaySound does, so appendKey must match the one used when
        // the sound was played.
        _key = string.Format("{0}_{1}", appendKey, soundId);

        GameAudioSource source;
        if (_curSourceDict.TryGetValue(_key, out source))
        {
            CollectSource(source);
        }
    }

    #region 声源管理
    //创建源对象池
    private void CreatePool()
    {
        for (int i = 0; i < StartSourceAmount; i++)
        {
            _poolAudioSourceList.Add(CreateSource());
        }
    }

    // 获取可用源
    private GameAudioSource GetSource()
    {
        GameAudioSource source;
        // The pool grows on demand, and this class never destroys sources, so the total only goes
        // up.
        if (_poolAudioSourceList.Count <= 0)
        {
            source = CreateSource();
        }
        else
        {
            source = _poolAudioSourceList[0];
            _poolAudioSourceList.RemoveAt(0);
        }

        source.OnConstruct();
        _curAudioSourceList.Add(source);
        return source;
    }

    private void CollectSource(GameAudioSource source)
    {
        source.OnCollect();
        _curAudioSourceList.Remove(source);
        _poolAudioSourceList.Add(source);

        if (_curSourceDict.ContainsKey(source.key))
        {
            _curSourceDict.Remove(source.key);
        }
    }

    private GameAudioSource CreateSource()
    {
        // _amount numbers each new object, for example Source_0 through Source_4 for the starting
        // pool.
        string name = string.Format("Source_" + _amount);
        GameObject go = new GameObject(name);
        go.transform.SetParent(_sourceParent, false);
        GameAudioSource source = go.AddComponent<GameAudioSource>();
        _amount++;
        return source;
    }
    #endregion

    /// <summary>
    /// Shared scratch state that each PlaySound call writes; StopSound by id also overwrites _key.
    /// </summary>
    private string _key;
    private SoundDef _def;
    private AudioClip _clip;
    private bool _loop;
    private AudioClip GetClip(string soundName)
    {
        AudioClip clip = null;
        // Clips stay cached by resource name for the manager's lifetime. A failed load is not
        // cached, so it is tried again and logged on every request.
        if (_audioClipDic.ContainsKey(soundName))
        {
            clip = _audioClipDic[soundName];
        }
        else
        {
            string uri = AssetPathUtil.GetSound(soundName);
            clip = ResourcesLoad.LoadRes<AudioClip>(uri);

            if (clip != null)
            {
                _audioClipDic.Add(soundName, clip);
            }
            else
            {
                Debug.Log("找不到音频：" + soundName);
            }
        }
        return clip;
    }
}
