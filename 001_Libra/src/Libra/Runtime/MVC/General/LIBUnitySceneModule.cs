/*
 * A stack module that loads a Unity scene in a coroutine started on the root object. The steps
 * are: fade in, unload the active scene, show loading tips, unload unused assets, load the new
 * scene asynchronously, wait for subclass preloading, then fade out and hide the tips. Progress is
 * split by SCENE_SIZE, with the scene load filling 0 to SCENE_SIZE and preloading filling the
 * rest. Subclasses override OnPreloadResource and set isPreloadResource and preloadPercent; the
 * default version finishes at once.
 */
using System.Collections;
using Libra.Util;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Libra.Runtime.MVC.General
{
    /// <summary>
    /// 场景模块：继承此类，实现自定义的模块
    /// <para>负责的工作：播放入场景中效果、场景资源加载、播放出场景效果</para>
    /// </summary>
    public class LIBUnitySceneModule : LIBStackModule
    {
        public static float SCENE_SIZE = 0.5f;

        private IFade m_FadeEffect;

        private ILoadingTips m_LoadingTips;

        private LIBRoot m_Root;

        protected bool isLevelLoadFinish;// 加载完成标志位

        protected bool isPreloadResource;// 预加载完成标志位

        protected float preloadPercent;// 预加载进度

        public LIBUnitySceneModule(LIBRoot root)
        {
            this.m_Root = root;
        }

        protected override void OnCreate(object[] args)
        {
            base.OnCreate(args);

            // Both are read at creation and either may be null, in which case the load skips that
            // step.
            m_FadeEffect = UIRootScript.GetCurrentFadeEffect();
            m_LoadingTips = UIRootScript.GetCurrentLoadingTips();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        protected void LoadLevel(string levelName)
        {
            m_Root.StartCoroutine(_StartToLoadLevel(levelName));
        }

        // ---- virtual 回调

        protected virtual void OnPreloadResource()
        {
            isPreloadResource = true;
            preloadPercent = 1f;
        }

        /// <summary>
        /// 新场景退场成功回调
        /// </summary>
        protected virtual void OnFadeInFinish()
        {
        }

        /// <summary>
        /// 新场景加载完成回调
        /// </summary>
        protected virtual void OnLevelLoadFinish()
        {
        }

        private IEnumerator _StartToLoadLevel(string levelName)
        {
            isLevelLoadFinish = false;
            isPreloadResource = false;
            preloadPercent = 0f;

            // 播放新场景的入场效果
            if (m_FadeEffect != null)
            {
                m_FadeEffect.PlayFadeIn();
                while (!m_FadeEffect.IsFadeInFinish())
                {
                    yield return 0;
                }
            }

            // Unload当前场景
            ResourcesLoad.UnloadScene(SceneManager.GetActiveScene().name);
            OnFadeInFinish();
            yield return 0;

            if (m_LoadingTips != null)
            {
                m_LoadingTips.EnableTips();
            }
            yield return 0;

            // 清除资源池所有资源
            Resources.UnloadUnusedAssets();
            yield return 0;

            // 异步加载
            AsyncOperation async = ResourcesLoad.LoadSceneAsync(levelName);
            while (!async.isDone)
            {
                if (m_LoadingTips != null)
                {
                    // For example, with SCENE_SIZE 0.5 and async progress 0.6 the tips show 0.3.
                    m_LoadingTips.UpdateProgress(async.progress * SCENE_SIZE);
                }
                yield return 0;
            }

            // 预加载资源
            OnPreloadResource();
            // OnPreloadResource runs once, and this loop polls the flag every frame, so a subclass
            // can finish later from other code. With preloadPercent 0.4 the tips show 0.5 + 0.4 ×
            // 0.5 = 0.7.
            while (!isPreloadResource)
            {
                if (m_LoadingTips != null)
                {
                    m_LoadingTips.UpdateProgress(SCENE_SIZE + preloadPercent * (1 - SCENE_SIZE));
                }
                yield return 0;
            }

            OnLevelLoadFinish();
            yield return 0;

            // 播放新场景的出场效果
            if (m_FadeEffect != null)
            {
                // The fade-out is started but not waited for before the load is flagged as
                // finished.
                m_FadeEffect.PlayFadeOut();
            }
            if (m_LoadingTips != null)
            {
                m_LoadingTips.DisableTips();
            }

            // 通知监听者场景加载完成
            isLevelLoadFinish = true;
        }
    }
}
