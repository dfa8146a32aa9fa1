using Libra.Collections.Generic;

namespace Libra.Battle
{
    /// <summary>
    /// 战斗属性
    /// </summary>
    public class LIBBattleAttribute
    {
        /// <summary>
        /// 默认属性
        /// </summary>
        internal static readonly LIBBattleAttribute Default = new LIBBattleAttribute();
        //基础属性
        private IndexMap<int> m_BaseAttrMap = new IndexMap<int>();
        //临时属性
        private IndexMap<int> m_BuffAttrMap = new IndexMap<int>();
        //偏移属性(預添加属性，不影响原属性。后续可能有批量更改基础属性的需求，所以以偏移方式操作预添加属性)
        private IndexMap<int> m_OffsetAttrMap = new IndexMap<int>();

        public LIBBattleAttribute() { }

        /// <summary>
        /// 获取基础属性
        /// </summary>
        /// <param name="typeId">属性类型</param>
        /// <returns>属性值</returns>
        public int GetBaseValue(byte typeId)
        {
            return m_BaseAttrMap[typeId];
        }

        /// <summary>
        /// 获取偏移属性
        /// </summary>
        /// <param name="typeId">属性类型</param>
        /// <returns>属性值</returns>
        public int GetOffsetValue(byte typeId)
        {
            return m_OffsetAttrMap[typeId];
        }

        /// <summary>
        /// 获取值
        /// 如果存在临时属性则返回临时属性-偏移量，如果不存在则返回基础属性-偏移量
        /// </summary>
        /// <param name="typeId">属性类型</param>
        /// <returns>属性值</returns>
        public int GetValue(byte typeId)
        {
            // The temporary value replaces the base value; it is not added to it. For example,
            // base 100 with offset 20 gives 80, and a temporary value of 150 with the same offset
            // gives 130.
            return (m_BuffAttrMap.HasValue(typeId) ? m_BuffAttrMap[typeId] : m_BaseAttrMap[typeId]) - m_OffsetAttrMap[typeId];
        }

        /// <summary>
        /// 设置基础属性值
        /// </summary>
        /// <param name="typeId">属性类型</param>
        /// <param name="value">属性值</param>
        public void SetBaseValue(byte typeId, int value)
        {
            m_BaseAttrMap[typeId] = value;
            // Setting the base also resets the offset to 0, but any temporary value is kept and
            // still hides the base.
            m_OffsetAttrMap[typeId] = 0;
        }

        /// <summary>
        /// 设置属性值
        /// </summary>
        /// <param name="typeId">属性类型</param>
        /// <param name="value">属性值</param>
        public void SetValue(byte typeId, int value)
        {
            // Once set, this value is used instead of the base until ClearBuffEffect is called.
            m_BuffAttrMap[typeId] = value;
        }

        /// <summary>
        /// 增加属性值
        /// </summary>
        /// <param name="typeId">属性类型</param>
        /// <param name="value">属性值</param>
        public void SetValueInc(byte typeId, int value)
        {
            // This reads the value before the offset and stores the sum as the temporary value.
            // With a zero offset, base 100 plus 10 stores 110.
            SetValue(typeId, GetValue(typeId) + GetOffsetValue(typeId) + value);
        }

        /// <summary>
        /// 设置属性偏移值
        /// </summary>
        /// <param name="typeId">属性类型</param>
        /// <param name="value">属性值</param>
        public void SetOffsetValue(byte typeId, int value)
        {
            m_OffsetAttrMap[typeId] = value;
        }

        /// <summary>
        /// 增加属性偏移值
        /// </summary>
        /// <param name="typeId">属性类型</param>
        /// <param name="value">属性值</param>
        public void SetOffsetValueInc(byte typeId, int value)
        {
            // Offsets add up. For example, 5 followed by 3 gives an offset of 8.
            SetOffsetValue(typeId, GetOffsetValue(typeId) + value);
        }

        /// <summary>
        /// 清除所有临时属性效果
        /// </summary>
        public void ClearBuffEffect()
        {
            // After clearing, GetValue falls back to the base value minus the offset.
            if (!m_BuffAttrMap.isEmpty)
            {
                m_BuffAttrMap.Clear();
            }
        }
    }
}
