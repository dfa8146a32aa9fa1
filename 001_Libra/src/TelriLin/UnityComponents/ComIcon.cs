/*
 * Hosts one main IconView and any number of keyed sub-views on an invisible Graphic, and forwards
 * Update to each of them. Views handed over before the component is built are only stored. The
 * component then joins a static queue, from SetupIcon when active or from Start otherwise.
 * BuildIcon drains that queue, applies the stored views and marks each component built. After
 * that, SetupIcon and AddSubView apply views at once through SetIcon and SetSubIcon, which reuse
 * or replace the current view depending on whether its runtime type matches.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Libra.Collections.Generic;

namespace TelriLin.UnityComponents
{
    /// <summary>
    /// Com同构图标，一类同构图标(比如同一类技能)在排序显示时复用的统一组件
    /// </summary>
    public class ComIcon : Graphic
    {
        /// <summary>
        /// True only while BuildIcon is draining the queue; a component queued during that time is
        /// picked up by the running loop instead of starting a second one.
        /// </summary>
        private static bool k_IsBuildIconStart = false;
        private static List<ComIcon> k_BuildIconList = new List<ComIcon>();

        public static bool IsBuildIconFinish { get { return k_IsBuildIconStart == false; } }

        private bool m_IsIconBuildFinsh = false;
        private IconView m_CurrentIconView = null;
        private IconView m_TmpViewForBuild = null;
        private ListDictionary<string, IconView> m_SubViewDic = new ListDictionary<string, IconView>();
        private Dictionary<string, IconView> m_TmpSubViewDicForBuild = new Dictionary<string, IconView>();

        /// <summary>
        /// Before the build, a duplicate key is ignored, so the first view stored for a key wins;
        /// after the build, the key is replaced through SetSubIcon.
        /// </summary>
        public void AddSubView(string key, IconView subView)
        {
            if (m_IsIconBuildFinsh)
            {
                SetSubIcon(key, subView);
            }
            else
            {
                if (!m_TmpSubViewDicForBuild.ContainsKey(key))
                {
                    m_TmpSubViewDicForBuild.Add(key, subView);
                }
            }
        }

        public void RemoveSubView(string key)
        {
            if (m_IsIconBuildFinsh)
            {
                if (m_SubViewDic.ContainsKey(key))
                {
                    m_SubViewDic[key].OnDestroy();
                    m_SubViewDic.Remove(key);
                }
            }
            else
            {
                if (m_TmpSubViewDicForBuild.ContainsKey(key))
                {
                    m_TmpSubViewDicForBuild.Remove(key);
                }
            }
        }

        public void ClearSubView()
        {
            IList<IconView> subViewList = m_SubViewDic.Values;
            for (int i = 0, size = subViewList.Count; i < size; i++)
            {
                subViewList[i].OnDestroy();
            }
            m_SubViewDic.Clear();
            m_TmpSubViewDicForBuild.Clear();
        }

        public void SetupIcon(IconView iconView)
        {
            if (m_IsIconBuildFinsh)
            {
                SetIcon(iconView);
            }
            else
            {
                m_TmpViewForBuild = iconView;
                // An inactive component only keeps the view; its Start later queues it and
                // triggers the build.
                if (gameObject.activeInHierarchy)
                {
                    k_BuildIconList.Add(this);
                    if (k_IsBuildIconStart == false)
                    {
                        BuildIcon();
                    }
                }
            }
        }

        public void ClearIcon()
        {
            if (m_CurrentIconView != null)
            {
                m_CurrentIconView.OnDestroy();
            }
            m_CurrentIconView = null;
            ClearSubView();
        }

        protected override void Awake()
        {
            base.Awake();
            CanvasRenderer cRenderer = GetComponent<CanvasRenderer>();
            if (cRenderer == null)
            {
                gameObject.AddComponent<CanvasRenderer>();
            }
            // Setting alpha to zero keeps this host Graphic itself from being drawn, while its
            // child graphics still render.
            color = new Color(color.r, color.g, color.b, 0f);
        }

        protected override void Start()
        {
            base.Start();
            if (m_IsIconBuildFinsh == false)
            {
                if (k_BuildIconList.Contains(this) == false)
                {
                    k_BuildIconList.Add(this);
                }
                if (k_IsBuildIconStart == false && k_BuildIconList.Count > 0)
                {
                    BuildIcon();
                }
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Removing the last queued component also clears the running flag, so a later
            // SetupIcon or Start can start a new build.
            if (k_BuildIconList.Contains(this))
            {
                k_BuildIconList.Remove(this);
                if (k_BuildIconList.Count == 0)
                {
                    k_IsBuildIconStart = false;
                }
            }
        }

        protected virtual void Update()
        {
            if (m_CurrentIconView != null)
            {
                m_CurrentIconView.OnUpdate();
            }
            IList<IconView> subViewList = m_SubViewDic.Values;
            for (int i = 0, size = subViewList.Count; i < size; i++)
            {
                subViewList[i].OnUpdate();
            }
        }

        /// <summary>
        /// A null view is ignored. A view of another type clears the current one and every sub-view
        /// through ClearIcon. A view of the same type replaces it without calling OnDestroy on the
        /// old one.
        /// </summary>
        private void SetIcon(IconView iconView)
        {
            if (iconView != null)
            {
                if (m_CurrentIconView != null)
                {
                    if (m_CurrentIconView == null || iconView == null || m_CurrentIconView.GetType().Equals(iconView.GetType()) == false)
                    {
                        ClearIcon();
                    }
                }
                m_CurrentIconView = iconView;
                m_CurrentIconView.SetupComIcon(this);
            }
        }

        private void SetSubIcon(string key, IconView iconView)
        {
            if (m_SubViewDic.ContainsKey(key))
            {
                // Follows the same rule as SetIcon, per key: the old view is destroyed only when
                // the type differs, and the new one is always bound to this component.
                if (m_SubViewDic[key].GetType().Equals(iconView.GetType()) == false)
                {
                    m_SubViewDic[key].OnDestroy();
                }
                m_SubViewDic[key] = iconView;
            }
            else
            {
                m_SubViewDic.Add(key, iconView);
            }
            m_SubViewDic[key].SetupComIcon(this);
        }

        /// <summary>
        /// Works front to back from index 0, so components appended while a view is being bound are
        /// handled in the same pass before the flag is cleared.
        /// </summary>
        private void BuildIcon()
        {
            k_IsBuildIconStart = true;
            while (k_BuildIconList.Count > 0)
            {
                ComIcon tmp = k_BuildIconList[0];
                tmp.SetIcon(tmp.m_TmpViewForBuild);
                foreach (KeyValuePair<string, IconView> kv in tmp.m_TmpSubViewDicForBuild)
                {
                    tmp.SetSubIcon(kv.Key, kv.Value);
                }
                tmp.m_IsIconBuildFinsh = true;
                k_BuildIconList.RemoveAt(0);
            }
            k_IsBuildIconStart = false;
        }
    }
}
