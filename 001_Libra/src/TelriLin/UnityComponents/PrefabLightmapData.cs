/*
 * Stores baked lightmap assignments for the renderers under an object and restores them when the
 * object wakes, so a prefab can carry its lighting into another scene. SaveLightmap records each
 * lightmapped MeshRenderer with its scale/offset and color lightmap. Awake calls LoadLightmap,
 * which adds any missing lightmap to the scene's list, points each renderer at it and
 * static-batches the renderers under the root.
 */
using UnityEngine;
using System.Collections.Generic;

namespace TelriLin.UnityComponents
{
    public class PrefabLightmapData : MonoBehaviour
    {
        [System.Serializable]
        public struct RendererInfo
        {
            public Texture2D lightMap;
            public Renderer renderer;
            public Vector4 lightmapOffsetScale;
        }

        /// <summary>
        /// Filled by SaveLightmap, which replaces any earlier list; being public, it is serialized
        /// with the component.
        /// </summary>
        public List<RendererInfo> m_RendererInfoList;

        public void SaveLightmap()
        {
            m_RendererInfoList = new List<RendererInfo>();
            MeshRenderer[] mrs = GetComponentsInChildren<MeshRenderer>();

            foreach (MeshRenderer mr in mrs)
            {
                // An index of -1 means the renderer has no lightmap, so it is not recorded.
                if (mr.lightmapIndex != -1)
                {
                    RendererInfo info = new RendererInfo();
                    info.renderer = mr;
                    info.lightmapOffsetScale = mr.lightmapScaleOffset;
                    info.lightMap = UnityEngine.LightmapSettings.lightmaps[mr.lightmapIndex].lightmapColor;
                    m_RendererInfoList.Add(info);
                }
            }
        }

        public void LoadLightmap()
        {
            int rendererLen = 0;
            if (m_RendererInfoList == null)
            {
                return;
            }
            rendererLen = m_RendererInfoList.Count;
            if (rendererLen == 0)
            {
                return;
            }
            GameObject[] gos = new GameObject[rendererLen];
            for (int i = 0; i < rendererLen; i++)
            {
                bool lightMapInSene = false;
                int count = LightmapSettings.lightmaps.Length;
                for (int j = 0; j < count; j++)
                {
                    Texture2D lightMap = LightmapSettings.lightmaps[j].lightmapColor;
                    if (lightMap != null)
                    {
                        if (lightMap.Equals(m_RendererInfoList[i].lightMap))
                        {
                            lightMapInSene = true;
                            break;
                        }
                    }
                }
                // For a missing texture, the array is copied one entry longer and the texture
                // appended. With 2 scene lightmaps it lands at index 2, and a later record with
                // the same texture finds it there and appends nothing.
                if (!lightMapInSene)
                {
                    LightmapData[] datas = new LightmapData[count + 1];
                    for (int k = 0; k < count; k++)
                    {
                        datas[k] = LightmapSettings.lightmaps[k];
                    }
                    LightmapData data = new LightmapData();
                    data.lightmapColor = m_RendererInfoList[i].lightMap;
                    datas[count] = data;
                    LightmapSettings.lightmaps = datas;
                }
                count = LightmapSettings.lightmaps.Length;
                // This loop has no break, so if the texture appears twice the renderer gets the
                // last matching index.
                for (int j = 0; j < count; j++)
                {
                    Texture2D lightMap = LightmapSettings.lightmaps[j].lightmapColor;
                    if (lightMap != null)
                    {
                        if (lightMap.Equals(m_RendererInfoList[i].lightMap))
                        {
                            m_RendererInfoList[i].renderer.lightmapIndex = j;
                            m_RendererInfoList[i].renderer.lightmapScaleOffset = m_RendererInfoList[i].lightmapOffsetScale;
                        }
                    }
                }
                gos[i] = m_RendererInfoList[i].renderer.gameObject;
            }

            // Combine runs only when there is at least one record; the earlier returns skip it for
            // a null or empty list.
            StaticBatchingUtility.Combine(gos, transform.root.gameObject);
        }

        void Awake()
        {
            LoadLightmap();
        }
    }
}
