using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

/// <summary>
/// 服务器连接：TCP 连接一个服务器，LoginSocketManager（登录服）和 SocketProtobufManager（游戏服）共用，
/// 只是发送时的打包不同（T 的 GetPackage）。连接和接收在后台线程，收到的包按 CmdUtil 的格式从字节流里切出，
/// 连同 "Connect" / "ConnectFaild" 事件排队，等 Update（MainEntry 每帧调用）在主线程交给监听。
/// </summary>
public abstract class SocketManager<T> where T : SocketManager<T>, new()
{
    /// <summary>
    /// The server's frame: a 3-byte length (command id plus body), a compression flag, then the
    /// length's bytes.
    /// </summary>
    private const int FRAME_HEAD_LENGTH = 4;

    private static readonly T _packer = new T();
    private static readonly EventDispatcher _dispatcher = new EventDispatcher();
    private static readonly Dictionary<int, Func<MemoryStream, object>> _parsers = new Dictionary<int, Func<MemoryStream, object>>();
    private static readonly Dictionary<int, List<Action<object>>> _cmdListeners = new Dictionary<int, List<Action<object>>>();

    /// <summary>
    /// What the background threads hand over, each with the number of the connection it came
    /// from; Update drops what an older connection left.
    /// </summary>
    private static readonly Queue<KeyValuePair<int, Action>> _received = new Queue<KeyValuePair<int, Action>>();
    private static int _connection;
    private static TcpClient _client;

    /// <summary>
    /// 打包一条要发送的消息（CmdUtil 的 GetLoginPackage 或 GetProtoPackage）
    /// </summary>
    protected abstract ByteArray GetPackage(int type, uint serverTime, ByteArray data);

    /// <summary>
    /// address is "ip:port".
    /// </summary>
    public static void Connect(string address)
    {
        string[] parts = address.Split(':');
        Connect(parts[0], int.Parse(parts[1]));
    }

    /// <summary>
    /// Closes the current connection first (its listeners stay). "Connect" or "ConnectFaild"
    /// follows in a later Update.
    /// </summary>
    public static void Connect(string ip, int port)
    {
        Close(false);
        TcpClient client = new TcpClient();
        int connection = _connection;
        _client = client;
        new Thread(() => Receive(client, ip, port, connection)) { IsBackground = true }.Start();
    }

    /// <summary>
    /// A message sent before "Connect" or after the connection is lost is dropped with a warning.
    /// </summary>
    public static void Send<TMsg>(int cmd, TMsg msg)
    {
        if (_client == null || !_client.Connected)
        {
            Debug.LogWarning("not connected, dropped cmd 0x" + cmd.ToString("x4"));
            return;
        }

        MemoryStream ms = new MemoryStream();
        ProtoBuf.Serializer.Serialize(ms, msg);
        ByteArray data = new ByteArray();
        data.WriteBytes(ms.ToArray());
        ByteArray package = _packer.GetPackage(cmd, 0, data);
        byte[] bytes = new byte[package.Length];
        package.ReadBytes(bytes, bytes.Length);
        try
        {
            _client.GetStream().Write(bytes, 0, bytes.Length);
        }
        catch (IOException e)
        {
            Debug.LogWarning("send cmd 0x" + cmd.ToString("x4") + " failed: " + e.Message);
        }
    }

    /// <summary>
    /// Listeners of a command get its message as a TMsg; a package with no body gives a new, empty
    /// one.
    /// </summary>
    public static void AddCmdListener<TMsg>(int cmd, Action<object> listener) where TMsg : new()
    {
        _parsers[cmd] = (body) => body == null ? new TMsg() : ProtoBuf.Serializer.Deserialize<TMsg>(body);
        List<Action<object>> list;
        if (!_cmdListeners.TryGetValue(cmd, out list))
        {
            list = new List<Action<object>>();
            _cmdListeners.Add(cmd, list);
        }
        list.Add(listener);
    }

    public static void RemoveCmdListener(int cmd, Action<object> listener)
    {
        List<Action<object>> list;
        if (_cmdListeners.TryGetValue(cmd, out list))
        {
            list.Remove(listener);
        }
    }

    /// <summary>
    /// type: "Connect" or "ConnectFaild".
    /// </summary>
    public static void AddEventListener(string type, Action<BaseEvent> listener)
    {
        _dispatcher.AddEventListener(type, listener);
    }

    public static void RemoveEventListener(string type, Action<BaseEvent> listener)
    {
        _dispatcher.RemoveEventListener(type, listener);
    }

    /// <summary>
    /// What the closed connection still had queued is dropped; clearListeners also drops every
    /// listener, as when the game is done with the server.
    /// </summary>
    public static void Close(bool clearListeners)
    {
        _connection++;
        if (_client != null)
        {
            _client.Close();
            _client = null;
        }
        if (clearListeners)
        {
            _cmdListeners.Clear();
            _dispatcher.RemoveAllEventListender();
        }
    }

    /// <summary>
    /// Hands what arrived to the listeners, in order. If a listener throws, the rest waits for
    /// the next call.
    /// </summary>
    public static void Update()
    {
        while (true)
        {
            KeyValuePair<int, Action> item;
            lock (_received)
            {
                if (_received.Count == 0)
                {
                    return;
                }
                item = _received.Dequeue();
            }
            if (item.Key == _connection)
            {
                item.Value();
            }
        }
    }

    private static void Post(int connection, Action action)
    {
        lock (_received)
        {
            _received.Enqueue(new KeyValuePair<int, Action>(connection, action));
        }
    }

    /// <summary>
    /// Connects, then cuts each frame from the stream once all its bytes are there, however the
    /// reads split or join them.
    /// </summary>
    private static void Receive(TcpClient client, string ip, int port, int connection)
    {
        try
        {
            client.Connect(ip, port);
        }
        catch (Exception e)
        {
            Post(connection, () =>
            {
                Debug.LogWarning("connect " + ip + ":" + port + " failed: " + e.Message);
                _dispatcher.DispatchEvent("ConnectFaild");
            });
            return;
        }
        Post(connection, () => _dispatcher.DispatchEvent("Connect"));

        byte[] buffer = new byte[4096];
        int have = 0;
        try
        {
            NetworkStream stream = client.GetStream();
            int read;
            while ((read = stream.Read(buffer, have, buffer.Length - have)) > 0)
            {
                have += read;
                int start = 0;
                while (have - start >= FRAME_HEAD_LENGTH)
                {
                    int size = FRAME_HEAD_LENGTH + (buffer[start] | buffer[start + 1] << 8 | buffer[start + 2] << 16);
                    if (have - start < size)
                    {
                        break;
                    }
                    byte[] frame = new byte[size];
                    Buffer.BlockCopy(buffer, start, frame, 0, size);
                    ByteArray byteArr = new ByteArray();
                    byteArr.WriteBytes(frame);
                    ReceivePackage package = CmdUtil.ParseCmd(byteArr);
                    Post(connection, () => Dispatch(package));
                    start += size;
                }
                Buffer.BlockCopy(buffer, start, buffer, 0, have - start);
                have -= start;
                if (have == buffer.Length)
                {
                    Array.Resize(ref buffer, buffer.Length * 2);
                }
            }
        }
        catch (Exception e)
        {
            // Close ends the read this way too; that connection is no longer current, so Update
            // drops the message.
            Post(connection, () => Debug.LogWarning("connection to " + ip + ":" + port + " lost: " + e.Message));
        }
    }

    private static void Dispatch(ReceivePackage package)
    {
        List<Action<object>> list;
        if (!_cmdListeners.TryGetValue(package.cmdId, out list) || list.Count == 0)
        {
            Debug.Log("no listener for cmd 0x" + package.cmdId.ToString("x4"));
            return;
        }
        object msg = _parsers[package.cmdId](package.body);
        foreach (Action<object> listener in list.ToArray())
        {
            listener(msg);
        }
    }
}
