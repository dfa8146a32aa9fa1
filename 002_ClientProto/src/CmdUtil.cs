/*
 * Frames outgoing packets as a length field, a type header and the body in a ByteArray, and parses
 * incoming ones whose header is a 3-byte little-endian length, a compression flag byte and a
 * 2-byte command id. Flag 1 marks a gzip body, which is unpacked before protobuf decoding, either
 * straight into the caller's type or into a rewound stream kept with the command id.
 */
using System.IO;

/**
 * 协议工具类
 */
public static class CmdUtil
{
    /** 数据包头长度 */
    public const byte PACKAGE_HEAD_LENGTH = 8;

    /** 最小数据包体长度 */
    public const byte PACKAGE_SIZE_MIN = 2;

    /** protobuf数据包头长度 */
    public const byte PROTO_PACKAGE_HEAD_LENGTH = 6; // PACKAGE_SIZE + TYPE + TIME

    /** 最小protobuf数据包体长度 */
    public const byte PROTO_PACKAGE_SIZE_MIN = 4; // TYPE + TIME

    /** 最小protobuf发送数据包体长度 */
    public const byte PROTO_SEND_PACKAGE_SIZE = 10; // PACKAGE_SIZE + TYPE + TIME + TRACE_ID

    /// <summary>
    /// Login header is a 2-byte length, a 2-byte type and a zero word; the length counts only the
    /// last two plus the body.
    /// </summary>
    public const byte LOGIN_PACKAGE_HEAD_LENGTH = 6;
    public const byte LOGIN_PACKAGE_SIZE_MIN = 4;

    /** 获取一个基础数据包 */
    public static ByteArray GetPackage(int type, uint serverTime, ByteArray data)
    {
        ByteArray ba = new ByteArray();
        if (type > 0)
        {
            // The length counts the 4-byte type word plus the body, e.g. type 3 with a 10-byte
            // body writes 14, then 3<<25 = 0x06000000 puts the type in the top bits; a type of 0
            // or less writes just the body length and body.
            ba.WriteUnsignedShort((uint)(data.Length + 4));
            uint temp = 0;
            temp += (uint)(type << 25);
            ba.WriteUnsignedInt(temp);
        }
        else
        {
            ba.WriteUnsignedShort((uint)data.Length);
        }

        ba.WriteBytes(data);
        return ba;
    }

    /** 获取一个ProtoBuf数据包 */
    public static ByteArray GetProtoPackage(int type, uint serverTime, ByteArray data)
    {
        ByteArray ba = new ByteArray();
        // A 20-byte body writes 30 here; the time and trace-id words after the type are always
        // sent as zero.
        ba.WriteUnsignedShort((uint)(data.Length + PROTO_SEND_PACKAGE_SIZE));
        ba.WriteUnsignedShort((uint)type); //注：type永远是协议号，传过来注意桥换一下
        ba.WriteUnsignedInt(0); //serverTime
        ba.WriteUnsignedInt(0); //trace-id
        ba.WriteBytes(data);

        return ba;
    }

    public static ByteArray GetLoginPackage(int type, uint serverTime, ByteArray data)
    {
        ByteArray ba = new ByteArray();

        ba.WriteUnsignedShort((uint)(data.Length + LOGIN_PACKAGE_SIZE_MIN));
        ba.WriteUnsignedShort((uint)type);
        ba.WriteUnsignedShort(0);

        ba.WriteBytes(data);

        return ba;
    }

    public static T ParseCmd<T>(byte[] bytes)
    {
        ByteArray byteArr = new ByteArray();
        byteArr.WriteBytes(bytes);

        //头部
        uint a = byteArr.ReadUnsignedByte();
        uint b = byteArr.ReadUnsignedByte();
        uint c = byteArr.ReadUnsignedByte();
        // Three bytes give the length low byte first, e.g. 0x0A,0x00,0x00 is 10; it includes the
        // 2-byte command id, so the body is len - 2 bytes.
        uint len = (uint) (a | b << 8 | c << 16);
        uint flag = byteArr.ReadUnsignedByte();
        uint cmdid = byteArr.ReadUnsignedShort();

        if (len < CmdUtil.PACKAGE_SIZE_MIN || len > byteArr.Length)
        {
            throw new InvalidDataException("Invalid package length: " + len);
        }

        //protobuf数据包,前2位是协议号
        byte[] pack = new byte[len - CmdUtil.PACKAGE_SIZE_MIN];
        byteArr.ReadBytes(pack, pack.Length);

        //如果压缩标记为1则解压
        if (flag == 1)
        {
            pack = GZipFileUtil.Uncompress(pack);
        }

        MemoryStream ms = new MemoryStream();
        ms.Write(pack, 0, pack.Length);
        ms.Position = 0L;

        return ProtoBuf.Serializer.Deserialize<T>(ms);
    }

    public static ReceivePackage ParseCmd(ByteArray byteArr)
    {
        //头部
        uint a = byteArr.ReadUnsignedByte();
        uint b = byteArr.ReadUnsignedByte();
        uint c = byteArr.ReadUnsignedByte();
        uint len = (uint) (a | b << 8 | c << 16);
        uint flag = byteArr.ReadUnsignedByte();
        uint cmdid = byteArr.ReadUnsignedShort();

        // A length of exactly 2 holds only the command id, so the stream is null and callers must
        // check it before decoding.
        if (len == CmdUtil.PACKAGE_SIZE_MIN) //上行没用数据
        {
            return new ReceivePackage((int) cmdid, null);
        }

        if (len < CmdUtil.PACKAGE_SIZE_MIN || len > byteArr.Length)
        {
            throw new InvalidDataException("Invalid package length: " + len);
        }

        byte[] pack = new byte[len - CmdUtil.PACKAGE_SIZE_MIN];
        byteArr.ReadBytes(pack, pack.Length);

        //如果压缩标记为1则进行解压缩
        if (flag == 1)
        {
            pack = GZipFileUtil.Uncompress(pack);
        }

        MemoryStream ms = new MemoryStream();
        ms.Write(pack, 0, pack.Length);
        ms.Position = 0L;

        return new ReceivePackage((int) cmdid, ms);
    }
}
