// Stand-in for the socket side of the game's login and game servers (stubs/GameServer): TCP on 127.0.0.1, one
// thread a client. Client frames (CmdUtil.GetLoginPackage / GetProtoPackage):
//   [u16 LE size][u16 LE cmd][header rest][protobuf body], size = body + headRest, where headRest counts the cmd
//   and the zero words after it: 4 for the login server, 10 for the game server; the frame is size + 2 bytes.
// Server frames (read by CmdUtil.ParseCmd): [3-byte LE len = body + 2][u8 flag 0][u16 LE cmd][protobuf body].
// Frames are cut from the byte stream as they complete, whatever the reads bring.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ProtoBuf;

namespace GameServer
{
    /// <summary>One connected client.</summary>
    public class Connection
    {
        readonly TcpClient m_Client;

        /// <summary>The user logged in on it (game server), or 0.</summary>
        public uint UserId;

        public Connection(TcpClient client) { m_Client = client; }

        internal NetworkStream Stream { get { return m_Client.GetStream(); } }

        /// <summary>Sends a message as one server frame; false if the client is gone.</summary>
        public bool Send<T>(int cmd, T msg)
        {
            MemoryStream ms = new MemoryStream();
            Serializer.Serialize(ms, msg);
            byte[] body = ms.ToArray();
            ByteArray ba = new ByteArray();
            // The 3-byte length and the flag 0 after it are one little-endian u32 (the length is below 2^24).
            ba.WriteUnsignedInt((uint)(body.Length + CmdUtil.PACKAGE_SIZE_MIN));
            ba.WriteUnsignedShort((uint)cmd);
            ba.WriteBytes(body);
            byte[] frame = new byte[ba.Length];
            ba.ReadBytes(frame, frame.Length);
            try
            {
                lock (this) Stream.Write(frame, 0, frame.Length);
                return true;
            }
            catch (Exception) { return false; }
        }

        public void Close() { m_Client.Close(); }
    }

    public abstract class FrameServer : IDisposable
    {
        readonly TcpListener m_Listener;
        readonly string m_Name;
        readonly int m_HeadRest;
        readonly List<Connection> m_Connections = new List<Connection>();

        /// <summary>The store that handlers use; frames are handled under its lock.</summary>
        protected readonly AccountStore Store;
        public int Port { get; private set; }
        /// <summary>Told what each request was ("login 0x0201 device-1"), on the server's threads.</summary>
        public Action<string> Log;

        /// <summary>Listens on 127.0.0.1:port (0 takes a free one); headRest as in the header above; name starts its log lines.</summary>
        protected FrameServer(AccountStore store, string name, int port, int headRest)
        {
            Store = store;
            m_Name = name;
            m_HeadRest = headRest;
            m_Listener = new TcpListener(IPAddress.Loopback, port);
            m_Listener.Start();
            Port = ((IPEndPoint)m_Listener.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true, Name = name + " " + Port }.Start();
        }

        void Accept()
        {
            while (true)
            {
                TcpClient client;
                try { client = m_Listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                Connection c = new Connection(client);
                lock (m_Connections) m_Connections.Add(c);
                new Thread(() => Serve(c)) { IsBackground = true }.Start();
            }
        }

        void Serve(Connection c)
        {
            byte[] buf = new byte[4096];
            int have = 0;
            try
            {
                while (true)
                {
                    if (have == buf.Length) Array.Resize(ref buf, buf.Length * 2);
                    int n = c.Stream.Read(buf, have, buf.Length - have);
                    if (n <= 0) break;
                    have += n;
                    int start = 0;
                    while (have - start >= 2)
                    {
                        int size = buf[start] | buf[start + 1] << 8;
                        if (size < m_HeadRest) throw new InvalidDataException("frame size " + size);
                        if (have - start < size + 2) break;
                        int cmd = buf[start + 2] | buf[start + 3] << 8;
                        MemoryStream body = new MemoryStream(buf, start + 2 + m_HeadRest, size - m_HeadRest, false);
                        lock (Store) Handle(c, cmd, body);
                        start += size + 2;
                    }
                    Array.Copy(buf, start, buf, 0, have - start);
                    have -= start;
                }
            }
            catch (Exception e)
            {
                if (!(e is IOException || e is ObjectDisposedException)) Tell(e.Message);
            }
            lock (Store) Closed(c);
            lock (m_Connections) m_Connections.Remove(c);
            c.Close();
        }

        /// <summary>Answers one client frame; body is the protobuf message.</summary>
        protected abstract void Handle(Connection c, int cmd, MemoryStream body);

        protected void Tell(string line)
        {
            if (Log != null) Log(m_Name + " " + line);
        }

        /// <summary>Called when a client has gone.</summary>
        protected virtual void Closed(Connection c) { }

        public void Dispose()
        {
            m_Listener.Stop();
            lock (m_Connections) foreach (Connection c in m_Connections.ToArray()) c.Close();
        }
    }
}
