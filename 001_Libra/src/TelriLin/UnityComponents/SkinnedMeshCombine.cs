/*
 * Merges the skinned meshes found under this object's direct children into one SkinnedMeshRenderer
 * per shared material, bound to the source renderers' bones. CombineMesh gathers one renderer per
 * child, groups them by material, resizes its list of pooled combined renderers under a
 * CombineRoot child to one per group, then fills each with merged geometry and the group's bones
 * and deactivates the sources. Awake must run first, since it creates the root, the list and the
 * pool. Setting combineMesh runs one combine on the next Update, and onCombineMeshFinish is called
 * when it ends.
 */
using Libra.Collections.Generic;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace TelriLin.UnityComponents
{
	public class SkinnedMeshCombine : MonoBehaviour
	{
		public bool combineMesh;
		public Action onCombineMeshFinish = () => { };
		/// <summary>
		/// When ignoreScanBone is true, direct children whose names appear in ignoreBoneName are
		/// skipped; the CombineRoot child is skipped either way.
		/// </summary>
		public bool ignoreScanBone = true;
		/// <summary>忽略的骨架名</summary>
		public string[] ignoreBoneName = new string[] { "Bip001" };

		private Pool<SkinnedMeshRenderer> m_SmrPool;
		private List<SkinnedMeshRenderer> m_CombineSmrList;
		private Transform m_CombineRootTrans;

		public void CombineMesh()
		{
			List<SkinnedMeshRenderer> smrList = new List<SkinnedMeshRenderer>();
			int childCount = transform.childCount;
			Transform child;
			bool isIgnoreBone = false;
			int ignoreBoneLength = ignoreBoneName.Length;

			#region 取出所有子節點的skin mesh renderer
			for (int i = 0; i < childCount; i++) {
				isIgnoreBone = false;
				child = transform.GetChild(i);
				// The CombineRoot child holds the combined renderers themselves, so scanning it
				// would feed earlier output back in.
				if (child.name.Equals(m_CombineRootTrans.name)) {
					isIgnoreBone = true;
				}
				if (ignoreScanBone) {
					for (int j = 0; j < ignoreBoneLength; j++) {
						if (child.name.Equals(ignoreBoneName[j])) {
							isIgnoreBone = true;
						}
					}
				}
				if (!isIgnoreBone) {
					// Only the first renderer found under each child is taken, inactive ones
					// included; a child holding several contributes just one.
					SkinnedMeshRenderer smr = child.GetComponentInChildren<SkinnedMeshRenderer>(true);

					if (smr != null) {
						smrList.Add(smr);
					}
				}
			}
			#endregion

			#region 整理材質的共用狀況
			ListDictionary<Material, List<SkinnedMeshRenderer>> smrDict = new ListDictionary<Material, List<SkinnedMeshRenderer>>();
			for (int i = 0, length = smrList.Count; i < length; i++) {
				// Renderers with no shared material are left out of every group and keep their
				// current active state.
				if (smrList[i].sharedMaterial != null) {
					if (!smrDict.ContainsKey(smrList[i].sharedMaterial)) {
						smrDict.Add(smrList[i].sharedMaterial, new List<SkinnedMeshRenderer>());
					}
					smrDict[smrList[i].sharedMaterial].Add(smrList[i]);
				}
			}
			var smrGroupList = smrDict.Values;
			#endregion

			#region 調整關聯的skin mesh renderer物件數量
			// Afterwards the combined list holds exactly one renderer per material group, growing
			// from the pool or returning the extras.
			if (m_CombineSmrList.Count < smrDict.Count) {
				for (int i = m_CombineSmrList.Count, length = smrDict.Count; i < length; i++) {
					SkinnedMeshRenderer smrPrefab = m_SmrPool.ConstructForced();
					smrPrefab.gameObject.SetActive(true);
					m_CombineSmrList.Add(smrPrefab);
				}
			} else if (m_CombineSmrList.Count > smrDict.Count) {
				// Extras are returned from the end and cleared of mesh and materials so a reused
				// renderer starts empty; for example 5 combined renderers and 3 groups return
				// indices 4 then 3.
				for (int i = m_CombineSmrList.Count - 1, length = smrDict.Count; i >= length; i--) {
					SkinnedMeshRenderer smrPrefab = m_CombineSmrList[i];
					m_SmrPool.Collect(smrPrefab);
					smrPrefab.gameObject.SetActive(false);
					m_CombineSmrList.Remove(smrPrefab);
					smrPrefab.sharedMesh = null;
					smrPrefab.sharedMaterials = new Material[] { };
				}
			}
			#endregion

			#region 設置骨架參數
			// Group i of smrDict.Values is written into combined renderer i; shadow settings, root
			// bone and material come from the group's first renderer.
			for (int i = 0, length = m_CombineSmrList.Count; i < length; i++) {
				List<SkinnedMeshRenderer> tempSmrGroupList = smrGroupList[i];
				SkinnedMeshRenderer tempCombineSmr = m_CombineSmrList[i];

				tempCombineSmr.shadowCastingMode = tempSmrGroupList[0].shadowCastingMode;
				tempCombineSmr.receiveShadows = tempSmrGroupList[0].receiveShadows;
				tempCombineSmr.rootBone = tempSmrGroupList[0].rootBone;

				// Bones are appended member by member, in the same order as the combine entries.
				List<Transform> boneList = new List<Transform>();
				CombineInstance[] combine = new CombineInstance[tempSmrGroupList.Count];
				for (int j = 0, groupLength = tempSmrGroupList.Count; j < groupLength; j++) {
					// A renderer on this object itself is not merged and stays active; its combine
					// entry keeps default values.
					if (tempSmrGroupList[j].transform == transform) {
						continue;
					}
					boneList.AddRange(tempSmrGroupList[j].bones);
					combine[j].mesh = tempSmrGroupList[j].sharedMesh;
					combine[j].transform = tempSmrGroupList[j].transform.localToWorldMatrix;
					// Each source object is deactivated once its mesh has been taken, so only the
					// combined renderer is shown.
					tempSmrGroupList[j].gameObject.SetActive(false);
				}

				#region 設置mesh
				Mesh mesh = new Mesh();
				// mergeSubMeshes true yields a single submesh for the one shared material;
				// useMatrices false means the per-entry matrices are not applied to the vertices.
				mesh.CombineMeshes(combine, true, false);
				#endregion
				tempCombineSmr.bones = boneList.ToArray();
				tempCombineSmr.sharedMesh = mesh;
				tempCombineSmr.sharedMaterial = tempSmrGroupList[0].sharedMaterial;
			}
			#endregion

			Animator animator = gameObject.GetComponentInParent<Animator>();
			if (animator != null) {
				// The culling mode is switched to AlwaysAnimate and straight back, so the animator
				// ends with its original mode.
				AnimatorCullingMode originalMode = animator.cullingMode;
				animator.cullingMode = AnimatorCullingMode.AlwaysAnimate;
				animator.cullingMode = originalMode;
			}
			onCombineMeshFinish.Invoke();
		}
		private void Awake()
		{
			// Made once per component; CombineMesh skips the child with this name, and the pool
			// parents every new renderer under it.
			m_CombineRootTrans = new GameObject("CombineRoot").transform;
			m_CombineRootTrans.SetParent(this.gameObject.transform, false);
			m_CombineRootTrans.localPosition = Vector3.zero;
			m_CombineRootTrans.localEulerAngles = Vector3.zero;
			m_CombineRootTrans.localScale = Vector3.one;

			m_CombineSmrList = new List<SkinnedMeshRenderer>();
			// The factory builds an inactive CombineSMR object on this object's layer; CombineMesh
			// activates it when taking it from the pool.
			m_SmrPool = new Pool<SkinnedMeshRenderer>(4, () => {
				GameObject smrPrefabGo = new GameObject("CombineSMR");
				smrPrefabGo.transform.SetParent(m_CombineRootTrans, false);
				SkinnedMeshRenderer combineSmr = smrPrefabGo.AddComponent<SkinnedMeshRenderer>();
				smrPrefabGo.layer = gameObject.layer;

				smrPrefabGo.gameObject.SetActive(false);
				return combineSmr;
			});
		}

		void Update()
		{
			if (combineMesh) {
				combineMesh = false;
				CombineMesh();
			}
		}
	}
}
