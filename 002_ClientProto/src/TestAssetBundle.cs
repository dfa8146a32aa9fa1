/*
 * Picks the newer asset bundle set and spawns a Cube from it, reading the version stored in
 * streaming assets and in persistent data.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Libra.Util;

public class TestAssetBundle : MonoBehaviour {

	// Use this for initialization
	IEnumerator Start () {
		yield return AssetBundleUtil.LoadABVer(AssetBundleUtil.PathType.StreamingAssets);
		int sVer = AssetBundleUtil.StreamingAssetsABVer;
		yield return AssetBundleUtil.LoadABVer(AssetBundleUtil.PathType.PersistentData);
		int pVer = AssetBundleUtil.PersistentDataABVer;
		Debug.Log("sVer " + sVer + " pVer " + pVer);
		// Only a strictly higher persistent version wins; with 3 and 3, streaming assets are used.
		if (pVer > sVer)
		{
			AssetBundleUtil.LoadManifest(AssetBundleUtil.PathType.PersistentData);
		}
		else
		{
			AssetBundleUtil.LoadManifest(AssetBundleUtil.PathType.StreamingAssets);
		}
		Object asset = AssetBundleUtil.LoadAsset("Cube");

		var cube = GameObject.Instantiate(asset);
	}
}
