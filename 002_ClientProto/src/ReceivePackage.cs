using System.IO;

/// <summary>
/// One package parsed by CmdUtil.ParseCmd: its command id and its protobuf body, rewound to the
/// start. body is null when the package carries only the command id.
/// </summary>
public class ReceivePackage
{
    private readonly int _cmdId;
    private readonly MemoryStream _body;

    public ReceivePackage(int cmdId, MemoryStream body)
    {
        _cmdId = cmdId;
        _body = body;
    }

    public int cmdId
    {
        get { return _cmdId; }
    }

    public MemoryStream body
    {
        get { return _body; }
    }
}
