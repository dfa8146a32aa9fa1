/*
 * An entity is a uid plus a fixed array of component slots, indexed by component ID and sized at
 * construction. The indexer reads and writes the slots directly, and null means the component is
 * absent.
 */
namespace Libra.Runtime.ECS
{
    /// <summary>
    /// ECS架构的实体对象
    /// </summary>
    public class LIBEntity
    {
        private LIBComponent[] m_Components;

        /// <summary>
        /// 该实体的ID
        /// </summary>
        public int uid { get; internal set; }

        internal LIBEntity(int componentSize)
        {
            m_Components = new LIBComponent[componentSize];
        }

        /// <summary>
        /// 获取或者设置组件实例
        /// </summary>
        public LIBComponent this[int index]
        {
            get
            {
                return m_Components[index];
            }
            set
            {
                m_Components[index] = value;
            }
        }
    }
}
