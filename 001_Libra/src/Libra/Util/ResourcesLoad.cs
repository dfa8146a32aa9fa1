/*
 * A static front end over a swappable ILoader, which defaults to Unity's Resources API, plus
 * per-path GameObject pools. AddObjToPool registers a pool for a prefab path. ConstructObj and
 * ConstructObjAsync then take instances from that pool and record each one against its path, while
 * paths without a pool get a fresh instance that is not recorded. CollectObj uses the record to
 * send pooled instances back, inactive under a shared Preload object, and destroys everything
 * else. ClearPool and CleanMen drop all pools and records at once.
 */
using System.Collections.Generic;
using Libra.Collections.Generic;
using System;
using Object = UnityEngine.Object;
using UnityEngine;
using UnityEngine.SceneManagement;
using Action = System.Action;

namespace Libra.Util
{
    public class ResourcesLoad
    {
        //创建默认的Resource加载器
        public static readonly ILoader DefaultLoader = new DefaultResourceLoader();

        //对象池
        private static Dictionary<string, Pool<GameObject>> k_ObjPoolDic = new Dictionary<string, Pool<GameObject>>();
        //路径  预加载使用
        private static Dictionary<GameObject, string> k_ObjPathDic = new Dictionary<GameObject, string>();

        /// <summary>
        /// Never null after the static constructor runs, because SetLoader ignores null.
        /// </summary>
        private static ILoader k_Loader;

        //预加载池的根节点 未使用对象挂在这里
        static Transform k_PreloadRoot;

        static ResourcesLoad()
        {
            // The Preload object is created the first time the class is used, so that first use
            // has to happen where Unity allows GameObjects to be created.
            k_PreloadRoot = new GameObject("Preload").transform;

            SetLoader(DefaultLoader);
        }

        //设置加载器
        public static void SetLoader(ILoader loader)
        {
            if (loader != null)
            {
                k_Loader = loader;
            }
        }

        //new 预加载
        //NOTE 如果已经存在，不做任何操作，不强制更新
        public static void AddObjToPool(string objPath, short preloadCount)
        {
            // A path that already has a pool keeps it, along with its original preload count;
            // empty paths are ignored.
            if (string.IsNullOrEmpty(objPath) == false && k_ObjPoolDic.ContainsKey(objPath) == false)
            {
                k_ObjPoolDic.Add(objPath, _CreatePool(objPath, preloadCount));
            }
        }

        // 清空池
        public static void ClearPool()
        {
            foreach (var v in k_ObjPoolDic)
            {
                foreach (var ve in v.Value)
                {
                    GameObject.Destroy(ve);
                }
                v.Value.Clear();
            }

            k_ObjPoolDic.Clear();
            // Records of instances still handed out are dropped as well, so a later CollectObj on
            // such an instance destroys it instead of pooling it.
            k_ObjPathDic.Clear();
        }

        // 清理内存资源
        public static void CleanMen()
        {
            ClearPool();
            k_Loader.CleanMen();
        }

        // 异步加载场景 主要用在 战斗场景（分层+分段加载） 需要迭代器配合
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            return k_Loader.LoadSceneAsync(sceneName);
        }

        //卸载场景
        public static void UnloadScene(string sceneName)
        {
            k_Loader.UnloadScene(sceneName);
        }

        // 获取资源，可以重得其他类型 如AudioClip Texture GameObject 这样的UnityEngine自带类型
        // 对其他资源类，需要获取其中的组件，用LoadResComponent()
        // path 已经包括 Resources文件名 不需要添加
        public static T LoadRes<T>(string path) where T : Object
        {
            T res = k_Loader.LoadRes<T>(path);

            // There is one retry on null, so a truly missing asset costs two loads and still
            // returns null.
            if (res == null)
            {
                // 如果加载失败，重新加载一次（有些设备可能第一次出现错误，不知道是啥原因）
                res = k_Loader.LoadRes<T>(path);
            }
            return res;
        }

        // 加载自定义组件
        // 直接获取游戏对象的组件    
        public static T LoadResComponent<T>(string path) where T : Object
        {
            //自身是不是组件
            T res = k_Loader.LoadRes<T>(path);

            // Falls back to loading the path as a GameObject and taking its component, e.g. a
            // prefab that carries a SpriteRenderer. Unlike LoadRes there is no retry, and null is
            // returned when neither attempt works.
            if (res == null)
            {
                GameObject gobj = k_Loader.LoadRes<GameObject>(path);

                if (gobj != null)
                {
                    res = gobj.GetComponent<T>();
                }
            }
            return res;
        }

        public static void LoadResAsync(string path, Action<Object> callback)
        {
            k_Loader.LoadResAsync(path, callback);
        }

        // 释放GameObject，播放动画等使用的时GameObject对象，需要释放
        public static void UnloadRes(GameObject res)
        {
            if (res != null)
            {
                k_Loader.UnloadRes(res);
            }
        }

        public static GameObject ConstructObj(string path)
        {
            // Pooled instances are activated and recorded so CollectObj can return them. Unpooled
            // paths give a new, unrecorded instance, or null with a logged error when the prefab
            // is missing.
            if (k_ObjPoolDic.ContainsKey(path))
            {
                GameObject obj = k_ObjPoolDic[path].ConstructForced();
                obj.SetActive(true);
                k_ObjPathDic.Add(obj, path);
                return obj;
            }
            return _LoadGameObject(path);
        }

        public static T ConstructObj<T>(string path) where T : Object
        {
            GameObject prefab = ConstructObj(path);
            // The component comes from the constructed instance, not from the prefab, so that
            // instance should be handed back with CollectObj.
            return prefab.GetComponent<T>();
        }

        public static void ConstructObjAsync(string path, Action<GameObject> callback)
        {
            if (k_ObjPoolDic.ContainsKey(path))
            {
                GameObject obj = k_ObjPoolDic[path].ConstructForced();
                obj.SetActive(true);
                k_ObjPathDic.Add(obj, path);
                callback(obj);
            }
            else
            {
                // Instances loaded here are not recorded, so CollectObj destroys them. For a
                // missing path only an error is logged and callback is never called.
                k_Loader.LoadResAsync(path, (res) =>
                {
                    if (res == null)
                    {
                        Debug.LogError("不存在的Prefab路径 " + path);
                    }
                    else
                    {
                        GameObject obj = GameObject.Instantiate(res) as GameObject;
                        callback(obj);
                    }
                });
            }
        }

        public static void CollectObj(GameObject obj)
        {
            if (k_ObjPathDic.ContainsKey(obj))
            {
                k_ObjPoolDic[k_ObjPathDic[obj]].Collect(obj);
                k_ObjPathDic.Remove(obj);
                // Returned instances are reparented under Preload and stay inactive until
                // ConstructObj hands them out again.
                obj.transform.SetParent(k_PreloadRoot);
                obj.SetActive(false);
            }
            else
            {
                GameObject.Destroy(obj);
            }
        }

        //克隆 克隆体GObj必须destroy
        public static GameObject CloneObject(GameObject asset)
        {
            GameObject go = Object.Instantiate<GameObject>(asset);
            // Instantiate gives the clone no parent, so copying the asset's world position and
            // rotation puts it at the same pose; localScale is copied as it stands.
            go.transform.position = asset.transform.position;
            go.transform.rotation = asset.transform.rotation;
            go.transform.localScale = asset.transform.localScale;
            return go;
        }

        private static GameObject _LoadGameObject(string path)
        {
            GameObject prefabRes = k_Loader.LoadRes<GameObject>(path);
            if (prefabRes == null)
            {
                Debug.LogError("不存在的Prefab路径 " + path);
                return null;
            }

            GameObject obj = GameObject.Instantiate<GameObject>(prefabRes);
            return obj;
        }

        //创建预加载对象池
        private static Pool<GameObject> _CreatePool(string objPath, short preCount)
        {
            // Instances the pool creates start inactive under Preload, the same state CollectObj
            // leaves them in.
            Pool<GameObject> pool = new Pool<GameObject>(preCount, () =>
            {
                GameObject obj = _LoadGameObject(objPath);
                obj.SetActive(false);
                obj.transform.SetParent(k_PreloadRoot);
                return obj;
            });
            return pool;
        }

        //默认Resource加载器
        private class DefaultResourceLoader : ILoader
        {
            public AsyncOperation LoadSceneAsync(string levelName)
            {
                // Uses LoadSceneAsync with its default mode, so the new scene replaces the scenes
                // already loaded.
                return SceneManager.LoadSceneAsync(levelName);
            }

            public void UnloadScene(string sceneName)
            {
            }

            public T LoadRes<T>(string path) where T : Object
            {
                return Resources.Load<T>(path);
            }

            public void LoadResAsync(string path, Action<Object> callback)
            {
                // Loads synchronously and calls back at once, so callers of LoadResAsync get the
                // result before the call returns.
                callback(Resources.Load(path));
            }

            /// <summary>
            /// Resources assets need no per-object release here; CleanMen unloads unused assets
            /// instead.
            /// </summary>
            public void UnloadRes(GameObject obj)
            {
            }

            public void CleanMen()
            {
                Resources.UnloadUnusedAssets();
            }
        }

        //资源加载器
        public interface ILoader
        {
            //异步加载场景
            AsyncOperation LoadSceneAsync(string sceneName);

            //卸载场景
            void UnloadScene(string sceneName);

            /// <summary>
            /// Callers here treat null as not found: LoadRes retries, and LoadResComponent falls
            /// back to loading a GameObject.
            /// </summary>
            T LoadRes<T>(string path) where T : UnityEngine.Object;

            void LoadResAsync(string path, Action<Object> callback);

            void UnloadRes(GameObject obj);

            void CleanMen();
        }
    }
}
