/*
 * Lays out a scrolling list of IconViews on a small, reused pool of ComIcon objects. SetIconData
 * stores the source list and initializes the handlers. Build filters and sorts a copy into the
 * sorted list and reports its size to the scroll rect. BuildList then takes the window starting at
 * the scroll rect's start index, grows the pool as needed, rotates pooled objects by the scroll
 * distance, pairs each visible view with a ComIcon and calls Flush. OnStartIconIndexChange, from
 * the scroll listener interface, rebuilds the window from the existing sorted list, and
 * supplemental icons fill slots up to a minimum count.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TelriLin.UnityComponents
{
    public class ComIconLayoutGroup : LayoutGroupUGUI, IconScrollRect.IIconScrollRectListener
    {
        public interface ISelectHandler
        {
            void UpdateIconView(Dictionary<IconView, ComIcon> dic);
            void Init();
        }

        public interface IFilterHandler
        {
            bool IsFilter(IconView iconView);
            void Init();
        }

        public interface ISortHandler
        {
            List<IconView> Sort(List<IconView> list);
            void UpdateIconView(Dictionary<IconView, ComIcon> dic);
            void Init();
        }

        public interface IUpdateHandler
        {
            void UpdateIconView(Dictionary<IconView, ComIcon> dic);
            void Init();
        }

        public interface ISupplementalIcon
        {
            int GetMinIconCount();
            IconView CreateSupplementalIcon();
        }

        [SerializeField]
        private IconScrollRect m_IconScrollRect;

        /// <summary>
        /// Optional strategies; each is skipped when null, and several update handlers can be
        /// attached at once.
        /// </summary>
        private ISelectHandler m_Select;
        private IFilterHandler m_Filter;
        private ISortHandler m_Sort;
        private ISupplementalIcon m_SupplementalIcon;
        private List<IUpdateHandler> m_UpdateList = new List<IUpdateHandler>();

        private List<IconView> m_IconViewList;
        private List<IconView> m_SortedIconViewList;
        /// <summary>
        /// A value of -1 means there is no previous window, so the next BuildList places objects
        /// without rotating them.
        /// </summary>
        private int m_LastStartIconViewIndex = -1;

        private Dictionary<IconView, ComIcon> m_IconViewDic = new Dictionary<IconView, ComIcon>();

        public IconScrollRect iconScrollRect { get { return m_IconScrollRect; } }

        public List<IconView> sortedIconViewList { get { return m_SortedIconViewList; } }

        /// <summary>
        /// For example, 3 sorted views with a minimum of 8 gives 8, so the scroll area is sized for
        /// 8 slots.
        /// </summary>
        private int m_TotalIconCount
        {
            get
            {
                // 补充图标对布局大小有影响
                return m_SupplementalIcon == null ? m_SortedIconViewList.Count : Mathf.Max(m_SortedIconViewList.Count, m_SupplementalIcon.GetMinIconCount());
            }
        }

        public void SetSelectHandler(ISelectHandler select)
        {
            m_Select = select;
        }

        public void SetFilterHandler(IFilterHandler filter)
        {
            m_Filter = filter;
        }

        public void SetSortHandler(ISortHandler sort)
        {
            m_Sort = sort;
        }

        /// <summary>
        /// Replaces every update handler with this one; passing null leaves none.
        /// </summary>
        public void SetUpdateHandler(IUpdateHandler upd)
        {
            m_UpdateList.Clear();
            if(upd != null)
            {
                m_UpdateList.Add(upd);
            }
        }

        public void ClearUpdateHandler()
        {
            m_UpdateList.Clear();
        }

        public void AddUpdateHandler(IUpdateHandler upd)
        {
            if(upd != null && !m_UpdateList.Contains(upd))
            {
                m_UpdateList.Add(upd);
            }
        }

        public void SetSupplementalIcon(ISupplementalIcon supplementalIcon)
        {
            m_SupplementalIcon = supplementalIcon;
        }

        /// <summary>
        /// Builds nothing itself, so Build must follow. Only handlers already set are initialized,
        /// in the order select, filter, sort, then update handlers.
        /// </summary>
        public void SetIconData(List<IconView> iconViewList)
        {
            m_IconViewList = iconViewList;

            if(m_Select != null)
            {
                m_Select.Init();
            }
            if(m_Filter != null)
            {
                m_Filter.Init();
            }
            if(m_Sort != null)
            {
                m_Sort.Init();
            }
            foreach(IUpdateHandler upd in m_UpdateList)
            {
                upd.Init();
            }
        }

        public void Build(bool resetStartIndex = true, bool resetSubIcon = false)
        {
            if(resetStartIndex && m_IconScrollRect != null)
            {
                m_IconScrollRect.TurnToTop();
            }
            m_LastStartIconViewIndex = -1;
            SortAndFilterList();
            BuildList(resetSubIcon);
        }

        /// <summary>
        /// Pushes each paired view into its ComIcon first, so the sort, select and update handlers
        /// then see icons that already hold their views.
        /// </summary>
        public void Flush()
        {
            foreach(KeyValuePair<IconView, ComIcon> iconPair in m_IconViewDic)
            {
                iconPair.Value.SetupIcon(iconPair.Key);
            }

            if(m_Sort != null)
            {
                m_Sort.UpdateIconView(m_IconViewDic);
            }
            if(m_Select != null)
            {
                m_Select.UpdateIconView(m_IconViewDic);
            }
            foreach(IUpdateHandler upd in m_UpdateList)
            {
                upd.UpdateIconView(m_IconViewDic);
            }
        }

        public void OnStartIconIndexChange()
        {
            BuildList(false);
        }

        /// <summary>
        /// A null source list keeps the previous sorted list. Filtering walks the unchanged source
        /// list, so removing from the copy does not disturb the loop, and Remove drops only the
        /// first equal entry.
        /// </summary>
        private void SortAndFilterList()
        {
            if(m_IconViewList == null)
            {
                return;
            }

            m_SortedIconViewList = new List<IconView>();
            foreach(IconView iconView in m_IconViewList)
            {
                m_SortedIconViewList.Add(iconView);
            }

            foreach(IconView iconView in m_IconViewList)
            {
                if(m_Filter != null && m_Filter.IsFilter(iconView))
                {
                    m_SortedIconViewList.Remove(iconView);
                }
            }

            // 主动排序一次，保证尺寸正确
            if(m_IconScrollRect != null)
            {
                // The total comes from the filtered count, before Sort runs.
                m_IconScrollRect.SetIconTotal(m_TotalIconCount);
            }

            if(m_Sort != null)
            {
                m_SortedIconViewList = m_Sort.Sort(m_SortedIconViewList);
            }
        }

        private void BuildList(bool resetSubIcon)
        {
            if(m_IconViewList == null)
            {
                return;
            }

            List<IconView> willBuildList = new List<IconView>();
            int positionOffset = 0;
            int maxIconOnScreen = 0;
            int startIndex = 0;
            if(m_IconScrollRect == null)
            {
                // 没有滚动组件，随便搞进去看看就完事了
                willBuildList = m_SortedIconViewList;
                maxIconOnScreen = willBuildList.Count;
            }
            else
            {
                startIndex = m_IconScrollRect.startIconIndex;
                maxIconOnScreen = m_IconScrollRect.GetMaxIconInScreen();
                // Example: start 10, 6 per screen and 14 in total gives 4, covering indices 10 to
                // 13. Indices past the sorted list but within a supplemental total are skipped
                // below.
                int buildCount = startIndex + maxIconOnScreen > m_TotalIconCount ? m_TotalIconCount - startIndex : maxIconOnScreen;
                for(int i = startIndex; i < startIndex + buildCount; i++)
                {
                    // 可能会出现负数
                    if(i < m_SortedIconViewList.Count)
                    {
                        willBuildList.Add(m_SortedIconViewList[i]);
                    }
                }
                if(m_LastStartIconViewIndex > -1)
                {
                    // The offset is positive when the window moved toward later items and negative
                    // when it moved back; the first build after Build leaves it at 0.
                    positionOffset = startIndex - m_LastStartIconViewIndex;
                }
                if(Mathf.Abs(positionOffset) > maxIconOnScreen)
                {
                    // 如果滑动的幅度太大，直接判定为重制界面
                    positionOffset = 0;
                }
                m_LastStartIconViewIndex = startIndex;
            }

            // The pool only grows here; surplus objects are hidden further down rather than
            // removed.
            int createBefore = GetCountOfCreatedObjects();
            int totalCount = willBuildList.Count;

            if(totalCount > createBefore)
            {
                int createCount = totalCount - createBefore;
                for(int i = 0; i < createCount; i++)
                {
                    CreateObject();
                }
            }

            m_IconViewDic.Clear();
            List<GameObject> objs = GetAllObjects();

            // Object i always receives willBuildList[i]. With an offset of 2, the first two
            // objects move to the end, so the object that showed the view now at position 0 keeps
            // it, and only the two freed objects get new views.
            if(positionOffset > 0)
            {
                List<GameObject> moveList = new List<GameObject>();
                for(; positionOffset > 0; positionOffset--)
                {
                    moveList.Add(objs[0]);
                    objs.RemoveAt(0);
                }
                foreach(var item in moveList)
                {
                    objs.Add(item);
                    item.transform.SetAsLastSibling();
                }
                moveList.Clear();
            }
            else
            {
                // Moving back by 2 brings the last two objects to the front in their original
                // order, again keeping surviving views on the same objects; an offset of 0 moves
                // nothing.
                List<GameObject> moveList = new List<GameObject>();
                positionOffset = -positionOffset;
                for(; positionOffset > 0; positionOffset--)
                {
                    moveList.Add(objs[objs.Count - positionOffset]);
                    objs.RemoveAt(objs.Count - positionOffset);
                }
                for(int i = moveList.Count - 1; i >= 0; i--)
                {
                    objs.Insert(0, moveList[i]);
                    moveList[i].transform.SetAsFirstSibling();
                }
                moveList.Clear();
            }

            // Counted again because objects created above are now included.
            createBefore = GetCountOfCreatedObjects();
            for(int i = 0; i < createBefore; i++)
            {
                // Inactive children are included, since hidden slots must be found again to be
                // reused.
                ComIcon item = objs[i].GetComponentsInChildren<ComIcon>(true)[0];
                if(resetSubIcon)
                {
                    item.ClearSubView();
                }
                if(i < totalCount)
                {
                    m_IconViewDic.Add(willBuildList[i], item);
                    item.gameObject.SetActive(true);
                }
                else
                {
                    // Slots beyond the visible window lose their views and are hidden.
                    item.ClearIcon();
                    item.gameObject.SetActive(false);
                }
            }

            Flush();

            if(m_SupplementalIcon != null)
            {
                // Example: minimum 8, start index 5 and 6 per screen gives min(6, 3) = 3. With one
                // real view, slots 1 and 2 each get a fresh supplemental icon.
                int supplementalMax = Mathf.Min(maxIconOnScreen, m_SupplementalIcon.GetMinIconCount() - startIndex);
                if(createBefore < supplementalMax)
                {
                    for(int i = createBefore; i < supplementalMax; i++)
                    {
                        CreateObject();
                    }
                }
                if(totalCount < supplementalMax)
                {
                    // Fetched again because CreateObject may have added objects that the earlier
                    // list lacks.
                    objs = GetAllObjects();
                    for(int i = totalCount; i < supplementalMax; i++)
                    {
                        ComIcon item = objs[i].GetComponentsInChildren<ComIcon>(true)[0];
                        item.SetupIcon(m_SupplementalIcon.CreateSupplementalIcon());
                        item.gameObject.SetActive(true);
                    }
                }
            }

            OnRefreshIconFinish();
        }

        /// <summary>
        /// Called at the end of every BuildList, after supplemental icons are placed.
        /// </summary>
        protected virtual void OnRefreshIconFinish() { }

        protected override void Awake()
        {
            base.Awake();
            if(m_IconScrollRect != null)
            {
                // Registers this object as the scroll rect's listener.
                m_IconScrollRect.SetRectListener(this);
            }
        }
    }
}
