namespace Libra.Battle
{
    /// <summary>
    /// 战斗行为
    /// </summary>
    public abstract class LIBBattleAction
    {
        //战斗单位
        private LIBBattleUnit m_Unit;
        //当前行为是否运行中
        private bool b_ActionRunning;
        //当前行为是否cd完成
        private bool b_CdFinish = true;

        protected LIBBattleAction() { }

        /// <summary>
        /// 设置战斗单位
        /// </summary>
        /// <param name="unit">战斗单位</param>
        internal void SetUnit(LIBBattleUnit unit)
        {
            m_Unit = unit;
        }

        /// <summary>
        /// 更新行为逻辑
        /// </summary>
        internal void BattleUpdate()
        {
            // Running and cooldown are tracked by separate flags, so one update can call both
            // hooks. The run hook always comes first.
            if (b_ActionRunning)
            {
                OnActionRun();
            }

            if (!b_CdFinish)
            {
                OnActionCd();
            }
        }

        /// <summary>
        /// 当前行为是否可用
        /// </summary>
        public bool IsCanUse()
        {
            // Only the cooldown decides this. An action that is still running can report that it
            // is usable.
            return b_CdFinish;
        }

        /// <summary>
        /// 当前行为是否正在运行
        /// </summary>
        public bool running { get { return b_ActionRunning; } }

        /// <summary>
        /// 触发行为
        /// 参数，参数会传入OnActionStart()
        /// </summary>
        public void Trigger(object[] args)
        {
            // The running flag is set before the start hook so that a subclass can call FinishRun
            // from inside OnActionStart.
            b_ActionRunning = true;
            OnActionStart(args);
        }

        /// <summary>
        /// 行为中断
        /// </summary>
        /// <param name="bySelf">是否该行为主动中断</param>
        public void Interupt(bool bySelf)
        {
            // This is ignored when the action is not running. An override that returns false keeps
            // the action running.
            if (b_ActionRunning)
            {
                if (OnActionInterrupted(bySelf))
                {
                    FinishRun();
                }
            }
        }

        /// <summary>
        /// 行为CD开始
        /// </summary>
        protected void StartCd()
        {
            // The cooldown starts only when a subclass calls this. OnActionCd then runs on every
            // update until FinishCd is called.
            b_CdFinish = false;
        }

        /// <summary>
        /// 行为CD完成
        /// </summary>
        protected void FinishCd()
        {
            b_CdFinish = true;
        }

        /// <summary>
        /// 行为完成(中断也属于完成)
        /// </summary>
        protected void FinishRun()
        {
            // The flag is cleared before the finish hook, so that hook sees running as false.
            b_ActionRunning = false;
            OnActionFinish();
        }

        /// <summary>
        /// 发布事件
        /// </summary>
        /// <param name="eventId">事件id</param>
        /// <param name="args">参数</param>
        protected void NotifyEvent(int eventId, params object[] args)
        {
            // SetUnit must have been called first.
            m_Unit.NotifyEvent(eventId, args);
        }

        /// <summary>
        /// 当行为开始时调用
        /// </summary>
        /// <param name="args">触发该行为的参数</param>
        protected virtual void OnActionStart(object[] args) { }

        /// <summary>
        /// 当行为运行时调用
        /// </summary>
        protected virtual void OnActionRun() { }

        /// <summary>
        /// 当行为完成时调用
        /// </summary>
        protected virtual void OnActionFinish() { }

        /// <summary>
        /// 当行为cd时调用
        /// </summary>
        protected virtual void OnActionCd() { }

        /// <summary>
        /// 行为打断时回调
        /// </summary>
        /// <param name="bySelf">是否该行为主动中断</param>
        /// <return>能否结束行为</return>
        protected virtual bool OnActionInterrupted(bool bySelf) { return true; }
    }
}
