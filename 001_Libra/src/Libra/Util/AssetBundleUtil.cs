using UnityEngine;
using UnityEngine.Networking;
using System.Collections;
using System.Collections.Generic;
using Object = UnityEngine.Object;


namespace Libra.Util
{
    /// <summary>
    /// Asset bundles in two places: StreamingAssets, shipped with the build, and PersistentData,
    /// where updates are written. Each place holds the folder "AssetBundles" with the version file
    /// "ABVer" (one integer), the manifest bundle "AssetBundles" and the bundles it lists.
    /// </summary>
    public class AssetBundleUtil
    {
        public enum PathType
        {
            StreamingAssets,
            PersistentData,
        }

        //资源包目录，也是清单包的名字
        public const string ABFolder = "AssetBundles";

        //版本文件
        public const string ABVerFile = "ABVer";

        public static int StreamingAssetsABVer { get; private set; }

        public static int PersistentDataABVer { get; private set; }

        private static string k_ABPath;
        private static AssetBundleManifest k_Manifest;
        private static Dictionary<string, AssetBundle> k_BundleDic = new Dictionary<string, AssetBundle>();

        public static string GetABPath(PathType pathType)
        {
            string root = pathType == PathType.StreamingAssets ? Application.streamingAssetsPath : Application.persistentDataPath;
            return root + "/" + ABFolder + "/";
        }

        /// <summary>
        /// Yield on it, then read the place's version. It is read through UnityWebRequest, since
        /// StreamingAssets may lie inside the package; a missing or unreadable file counts as 0.
        /// </summary>
        public static IEnumerator LoadABVer(PathType pathType)
        {
            int ver = 0;
            using (UnityWebRequest request = UnityWebRequest.Get("file://" + GetABPath(pathType) + ABVerFile))
            {
                yield return request.SendWebRequest();
                if (string.IsNullOrEmpty(request.error))
                {
                    int.TryParse(request.downloadHandler.text.Trim(), out ver);
                }
            }
            if (pathType == PathType.StreamingAssets)
            {
                StreamingAssetsABVer = ver;
            }
            else
            {
                PersistentDataABVer = ver;
            }
        }

        /// <summary>
        /// Unloads the bundles loaded before, then reads the manifest of the place; LoadAsset
        /// looks in the bundles it lists.
        /// </summary>
        public static void LoadManifest(PathType pathType)
        {
            foreach (AssetBundle bundle in k_BundleDic.Values)
            {
                bundle.Unload(false);
            }
            k_BundleDic.Clear();

            k_ABPath = GetABPath(pathType);
            AssetBundle manifestBundle = AssetBundle.LoadFromFile(k_ABPath + ABFolder);
            k_Manifest = manifestBundle.LoadAsset<AssetBundleManifest>("AssetBundleManifest");
            manifestBundle.Unload(false);
        }

        /// <summary>
        /// The asset from the first listed bundle that holds it, loading that bundle and the ones
        /// it depends on at first use; null when none holds it.
        /// </summary>
        public static Object LoadAsset(string name)
        {
            foreach (string bundleName in k_Manifest.GetAllAssetBundles())
            {
                AssetBundle bundle = LoadBundle(bundleName);
                if (bundle.Contains(name))
                {
                    foreach (string dependency in k_Manifest.GetAllDependencies(bundleName))
                    {
                        LoadBundle(dependency);
                    }
                    return bundle.LoadAsset(name);
                }
            }
            return null;
        }

        private static AssetBundle LoadBundle(string bundleName)
        {
            AssetBundle bundle;
            if (!k_BundleDic.TryGetValue(bundleName, out bundle))
            {
                bundle = AssetBundle.LoadFromFile(k_ABPath + bundleName);
                k_BundleDic.Add(bundleName, bundle);
            }
            return bundle;
        }
    }
}
