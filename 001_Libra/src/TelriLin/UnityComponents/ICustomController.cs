namespace TelriLin.UnityComponents
{
    /// <summary>
    /// 当需要自定义扩充triggersystem的时候
    /// </summary>
    public interface ICustomController
    {
        ///<summary>
        /// 每帧检测用本来的函数结果
        /// 如果为true，则代表扩充的任务结束，继续运行triggersystem
        /// 否则，仍然阻塞，直到执行结束
        ///</summary>
        CustomResult OnCheckCustomResult(CustomArgs args);

        //注意：每次调用custom的时候会先执行ProcessCustomArgs，然后再执行CheckCustomResult
        /// <summary>
        /// 根据传进来的args，判断是否值得处理
        /// </summary>
        void OnProcessCustomArgs(CustomArgs args);
    }
}
