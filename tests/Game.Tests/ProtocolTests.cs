/*
 * Round-trips protobuf messages, builds and parses the length-prefixed frames CmdUtil reads and
 * writes, and checks ByteArray's reads and inflation. RoundTrip and Body serialize with
 * protobuf-net. Frame builds a raw frame by hand, so parsing is checked against bytes laid out
 * independently of CmdUtil. The frame tests pass these bytes through CmdUtil.ParseCmd both
 * directly and wrapped in a ByteArray.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using Xunit;

/// <summary>L8: message classes, CmdUtil frames, ByteArray.</summary>
public class ProtocolTests
{
    static T RoundTrip<T>(T msg)
    {
        MemoryStream ms = new MemoryStream();
        ProtoBuf.Serializer.Serialize(ms, msg);
        // The stream is left at its end after writing, so it must be rewound or the deserializer
        // reads nothing.
        ms.Position = 0;
        return ProtoBuf.Serializer.Deserialize<T>(ms);
    }

    [Fact]
    public void AMessageOfEachFolderRoundTrips()
    {
        commonproto.FriendState fs = RoundTrip(new commonproto.FriendState { user_id = 7, state = 2 });
        Assert.Equal(7u, fs.user_id);
        Assert.Equal(2u, fs.state);

        ClientProto.CSGetTeamInfo_0x2041 team = new ClientProto.CSGetTeamInfo_0x2041();
        team.teamID.AddRange(new uint[] { 3, 5 });
        Assert.Equal(new List<uint> { 3, 5 }, RoundTrip(team).teamID);

        BattleClientProto.SCLogin_0x3000 login = RoundTrip(new BattleClientProto.SCLogin_0x3000 { flag = 1, userID = 42, name = "小明", gold = 30, score = 12 });
        Assert.Equal("小明", login.name);
        Assert.Equal(42u, login.userID);
        Assert.Equal(12u, login.score);

        loginproto.CSSessionLogin_0x0100 session = RoundTrip(new loginproto.CSSessionLogin_0x0100 { account = "acc", session = "s1", the_uid = 9 });
        Assert.Equal("s1", session.session);

        battleloginproto.SCGetTownServerInfo_0x0203 town = RoundTrip(new battleloginproto.SCGetTownServerInfo_0x0203 { server_ip = "127.0.0.1", server_port = 9001 });
        Assert.Equal(9001u, town.server_port);
    }

    /// <summary>
    /// The three-byte little-endian length counts the two command bytes plus the body, not itself
    /// or the flag. For cmd 0x3000 and an empty body, len is 2 and the frame is 02 00 00 00 00 30.
    /// </summary>
    internal static byte[] Frame(int cmd, byte flag, byte[] body)
    {
        int len = body.Length + 2;
        List<byte> b = new List<byte> { (byte)len, (byte)(len >> 8), (byte)(len >> 16), flag, (byte)cmd, (byte)(cmd >> 8) };
        b.AddRange(body);
        return b.ToArray();
    }

    internal static byte[] Body<T>(T msg)
    {
        MemoryStream ms = new MemoryStream();
        ProtoBuf.Serializer.Serialize(ms, msg);
        return ms.ToArray();
    }

    [Fact]
    public void CmdUtilBuildsAndParsesFrames()
    {
        ByteArray body = new ByteArray();
        body.WriteBytes(new byte[] { 1, 2, 3 });
        ByteArray sent = CmdUtil.GetProtoPackage(0x3000, 0, body);
        // The expected leading field, 13, is two less than the 15-byte total.
        Assert.Equal(15, sent.Length);
        Assert.Equal(13u, sent.ReadUnsignedShort());
        Assert.Equal(0x3000u, sent.ReadUnsignedShort());

        byte[] raw = Body(new BattleClientProto.SCLogin_0x3000 { userID = 5, name = "a" });
        BattleClientProto.SCLogin_0x3000 typed = CmdUtil.ParseCmd<BattleClientProto.SCLogin_0x3000>(Frame(0x3000, 0, raw));
        Assert.Equal(5u, typed.userID);

        // A gzipped body (flag 1) is inflated before decoding.
        MemoryStream gz = new MemoryStream();
        // The GZipStream must be disposed before gz.ToArray so that its trailer is flushed;
        // leaveOpen keeps gz readable.
        using (GZipStream z = new GZipStream(gz, CompressionMode.Compress, true)) z.Write(raw, 0, raw.Length);
        ByteArray framed = new ByteArray();
        framed.WriteBytes(Frame(0x3000, 1, gz.ToArray()));
        ReceivePackage pkg = CmdUtil.ParseCmd(framed);
        Assert.Equal(0x3000, pkg.cmdId);
        Assert.Equal("a", ProtoBuf.Serializer.Deserialize<BattleClientProto.SCLogin_0x3000>(pkg.body).name);
    }

    [Fact]
    public void CmdUtilRejectsATooShortLength()
    {
        byte[] frame = Frame(0x3000, 0, new byte[0]);
        // A length of 1 is smaller than the two command bytes every frame counts, so the parser is
        // expected to throw rather than read past the frame.
        frame[0] = 1;
        Assert.Throws<InvalidDataException>(() => CmdUtil.ParseCmd<BattleClientProto.SCLogin_0x3000>(frame));
    }

    [Fact]
    public void ByteArrayReadsWhatWasWrittenAndInflates()
    {
        ByteArray ba = new ByteArray();
        ba.WriteUnsignedShort(0xBEEF);
        ba.WriteUnsignedInt(0x01020304);
        ba.WriteBytes(new byte[] { 0x68, 0x69, 0, 0 });
        Assert.Equal(0xBEEFu, ba.ReadUnsignedShort());
        Assert.Equal(0x01020304, ba.ReadSignedInt());
        // Four bytes are read, but the zero padding is expected to be left out of the string.
        Assert.Equal("hi", ba.ReadUTFByte(4));

        byte[] text = System.Text.Encoding.UTF8.GetBytes("level data");
        MemoryStream z = new MemoryStream();
        using (ZLibStream zs = new ZLibStream(z, CompressionLevel.Optimal, true)) zs.Write(text, 0, text.Length);
        ByteArray packed = new ByteArray();
        packed.WriteBytes(z.ToArray());
        // UnCompress is expected to replace the zlib stream in place, so the length afterwards
        // equals the original text's.
        packed.UnCompress();
        Assert.Equal(text.Length, packed.Length);
        Assert.Equal("level data", packed.ReadUTFByte(text.Length));
    }
}
