namespace Libra.Battle
{
    //战斗效果(同一个Buff可以同时作用)
    public abstract class LIBBattleBuff
    {
        //buff id
        internal int buffId;

        /// <summary>
        /// 激活效果
        /// </summary>
        protected abstract void OnApply();

        /// <summary>
        /// 启动效果
        /// </summary>
        /// <param name="attribute">单位属性</param>
        protected abstract void OnStart(LIBBattleAttribute attribute);

        /// <summary>
        /// 移除效果
        /// </summary>
        protected abstract void OnRemove();

        /// <summary>
        /// 检测是否结束
        /// </summary>
        /// <returns>布尔值</returns>
        protected abstract bool CheckIsEnd();

        /// <summary>
        /// 检测是否需要使用新生成的Buff(相同类型的Buff作用时的判断逻辑)
        /// </summary>
        /// <param name="newBuff">新生成的buff</param>
        /// <returns>布尔值</returns>
        protected abstract bool CheckIsNeedUseNewBuff(LIBBattleBuff newBuff);

        protected LIBBattleBuff() { }

        /// <summary>
        /// 激活效果
        /// </summary>
        public void Apply()
        {
            // Each public method only forwards to its abstract hook. The order of Apply, Start and
            // Remove is left to the caller.
            OnApply();
        }

        /// <summary>
        /// 启动效果
        /// </summary>
        /// <param name="attribute">单位属性</param>
        public void Start(LIBBattleAttribute attribute)
        {
            // The attribute is passed in here, so changes to values belong in OnStart rather than
            // OnApply.
            OnStart(attribute);
        }

        /// <summary>
        /// 移除效果
        /// </summary>
        public void Remove()
        {
            OnRemove();
        }

        /// <summary>
        /// 检测是否结束
        /// </summary>
        public bool IsEnd()
        {
            return CheckIsEnd();
        }

        /// <summary>
        /// 检测是否需要使用新生成的Buff(相同类型的Buff作用时的判断逻辑)
        /// </summary>
        /// <param name="newBuff">新生成的buff</param>
        /// <returns>布尔值</returns>
        public bool IsNeedUseNewBuff(LIBBattleBuff newBuff)
        {
            // This is called on the buff already in place with an incoming buff of the same type.
            // Returning true means the new buff should be used.
            return CheckIsNeedUseNewBuff(newBuff);
        }
    }
}
