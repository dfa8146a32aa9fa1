using System.Collections;
using Libra.Runtime.Network;
using UnityEngine;

/// <summary>
/// Ping 工具参数
/// </summary>
public class PingArgs
{
    /// <summary>
    /// 延时
    /// </summary>
    public int time;
}

/// <summary>
/// Ping 工具
/// </summary>
public class PingUtil : SingletonBase<PingUtil>
{
    /// <summary>
    /// Ping 刷新事件
    /// </summary>
    public const string PING_UPDATE = "pingUpdate";

    /// <summary>
    /// Ping 刷新间隔时间
    /// </summary>
    private float _intervalTime = 1f;

    /// <summary>
    /// Ping 刷新间隔时间
    /// </summary>
    private WaitForSeconds _yieldInstruction;

    /// <summary>
    /// 携程句柄
    /// </summary>
    private Coroutine _coroutine;

    /// <summary>
    /// 时间
    /// </summary>
    private float _timer;

    /// <summary>
    /// 超时时间
    /// </summary>
    private float _outTime = 10;

    /// <summary>
    /// ping 消息
    /// </summary>
    private LPing _ping;

    /// <summary>
    /// ping 参数
    /// </summary>
    private PingArgs _pingArgs = new PingArgs();

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="ping">ping消息</param>
    public void Setup(LPing ping)
    {
        this._ping = ping;

        this._yieldInstruction = new WaitForSeconds(_intervalTime);

        DestoyCoroutine();

        if (_ping != null)
        {
            this._coroutine = MainEntry.Instance.StartCoroutine(PingConnect());
        }
    }

    /// <summary>
    /// 释放资源
    /// </summary>
    public void Dispose()
    {
        DestoyCoroutine();
    }

    /// <summary>
    /// ping 连接
    /// </summary>
    private IEnumerator PingConnect()
    {
        double delay = 0;

        while (true)
        {
            yield return this._yieldInstruction;

            if (_ping != null)
            {
                delay = _ping.delay * 0.001f;

                if (delay < _outTime)
                {
                    _pingArgs.time = (int)_ping.time;
                }
                else
                {
                    _pingArgs.time = 999;
                }

                DispatchEvent(PING_UPDATE, _pingArgs);
            }
        }
    }

    /// <summary>
    /// 释放协程
    /// </summary>
    private void DestoyCoroutine()
    {
        if (_coroutine != null)
        {
            MainEntry.Instance.StopCoroutine(_coroutine);

            _coroutine = null;
        }
    }
}
