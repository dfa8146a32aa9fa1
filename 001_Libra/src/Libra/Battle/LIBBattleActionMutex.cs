/*
 * Stores pairwise priority relationships between action ids in a dictionary keyed by "id1-id2"
 * strings. AddRelationship writes both orderings, mirroring the directional values, so
 * GetRelationship answers from either side and unknown pairs give None. A separate list of
 * filtered ids is only read by IsFilter and does not change lookups.
 */
using System.Collections.Generic;

namespace Libra.Battle
{
    //行为逻辑互斥优先关系
    public class LIBBattleActionMutex
    {
        //互斥优先关系定义
        public enum Relationship
        {
            /// <summary>
            /// LowerThan/HigherThan, LowerWait/HigherWait and LowEqual/HighEqual are mirror pairs
            /// swapped for the reverse entry; EqualWait and None are stored unchanged both ways.
            /// </summary>
            LowerThan,      //小于
            HigherThan,     //大于
            LowerWait,      //小于并等待
            HigherWait,     //大于并等待
            LowEqual,       //小于或等于
            HighEqual,      //大于或等于
            EqualWait,      //等于并等待
            None,           //无关系
        }

        #region 私有变量

        //关系map
        private Dictionary<string, Relationship> m_RelationshipDic = new Dictionary<string, Relationship>();
        //过滤行为列表
        private List<int> m_FilterActionList = new List<int>();

        #endregion

        public LIBBattleActionMutex() { }

        /// <summary>
        /// 是否已过滤的行为
        /// </summary>
        /// <param name="actionId">行为id</param>
        /// <returns>布尔值</returns>
        public bool IsFilter(int actionId)
        {
            return m_FilterActionList.Contains(actionId);
        }

        /// <summary>
        /// 过滤不用比较的行为
        /// </summary>
        /// <param name="actionId">行为id</param>
        public void FilterAction(int actionId)
        {
            // No duplicate check: the same id can be added more than once, and IsFilter's linear
            // scan still just returns true.
            m_FilterActionList.Add(actionId);
        }

        /// <summary>
        /// 添加互斥关系
        /// </summary>
        /// <param name="actionId1">行为1</param>
        /// <param name="actionId2">行为2</param>
        /// <param name="relationship">互斥关系</param>
        public void AddRelationship(int actionId1, int actionId2, Relationship relationship)
        {
            //生成键
            string key1 = _GetKey(actionId1, actionId2);
            // AddRelationship(3, 7, HigherThan) stores "3-7" as HigherThan and "7-3" as LowerThan.
            string key2 = _GetKey(actionId2, actionId1);

            //添加互斥关系
            if (!m_RelationshipDic.ContainsKey(key1))
            {
                m_RelationshipDic.Add(key1, relationship);
            }
            else
            {
                // Re-adding a pair overwrites it, and the reverse entry below is overwritten too,
                // so the latest call wins for both orderings.
                m_RelationshipDic[key1] = relationship;
            }

            //生成反序的互斥关系
            if (relationship == Relationship.HigherThan)
            {
                relationship = Relationship.LowerThan;
            }
            else if (relationship == Relationship.LowerThan)
            {
                relationship = Relationship.HigherThan;
            }
            // The three swaps run in sequence, but a value swapped by one never matches a later
            // one, so each is mirrored at most once.
            if (relationship == Relationship.HigherWait)
            {
                relationship = Relationship.LowerWait;
            }
            else if (relationship == Relationship.LowerWait)
            {
                relationship = Relationship.HigherWait;
            }
            if (relationship == Relationship.HighEqual)
            {
                relationship = Relationship.LowEqual;
            }
            else if (relationship == Relationship.LowEqual)
            {
                relationship = Relationship.HighEqual;
            }

            //添加反序的互斥关系
            if (!m_RelationshipDic.ContainsKey(key2))
            {
                m_RelationshipDic.Add(key2, relationship);
            }
            else
            {
                m_RelationshipDic[key2] = relationship;
            }
        }

        /// <summary>
        /// 获取行为间的互斥关系
        /// 当需要比较多个行为中的关系时，需要先使用FilterAction过滤行为后再比较
        /// </summary>
        /// <param name="actionId1">行为1</param>
        /// <param name="actionId2">行为2</param>
        /// <returns>互斥关系</returns>
        public Relationship GetRelationship(int actionId1, int actionId2)
        {
            string key = _GetKey(actionId1, actionId2);
            if (m_RelationshipDic.ContainsKey(key))
            {
                return m_RelationshipDic[key];
            }

            // A stored None and a missing pair return the same value.
            return Relationship.None;
        }

        /// <summary>
        /// 生成键
        /// </summary>
        /// <param name="actionId1">行为1</param>
        /// <param name="actionId2">行为2</param>
        /// <returns>键</returns>
        private string _GetKey(int actionId1, int actionId2)
        {
            return actionId1.ToString() + "-" + actionId2.ToString();
        }
    }
}
