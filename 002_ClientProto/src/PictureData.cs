/// <summary>
/// Client-side record of one picture. It is built from a server picture entry, from an add-picture
/// message, or from a type id alone. Each constructor looks up the postcard definition and base
/// pixel data by type id. The two message constructors also take the unique id and state, and load
/// local pixel data by that unique id. The id-only constructor leaves logicID and state at 0 and
/// local pixel data null.
/// </summary>
public class PictureData
{
    private int _logicID;
    private int _id;
    private uint _state;
    private PostcardDef _def;
    //use for encyclopedia
    private PixelBaseData _pixelBaseData;
    //use for display
    private PixelLocalData _pixelLocalData;

    public PictureData(BattleClientProto.pictureinfo info)
    {
        // The unique id and type arrive as message fields and are cast to int.
        _logicID = (int)info.uniqueid;
        _id = (int)info.type;
        _state = info.state;

        _def = PostcardConfig.GetDef(_id);

        _pixelBaseData = PixelUtil.GetBaseData(_id);
        _pixelLocalData = PixelUtil.GetLocalData(_logicID);
    }

    public PictureData(BattleClientProto.SCAddPictuer_0x3136 msg)
    {
        _logicID = (int)msg.uniqueid;
        _id = (int)msg.type;
        _state = msg.state;

        _def = PostcardConfig.GetDef(_id);

        _pixelBaseData = PixelUtil.GetBaseData(_id);
        _pixelLocalData = PixelUtil.GetLocalData(_logicID);
    }

    public PictureData(int id)
    {
        _id = id;
        _def = PostcardConfig.GetDef(_id);
        _pixelBaseData = PixelUtil.GetBaseData(_id);
    }

    #region Properties
    public int logicID
    {
        get { return _logicID; }
    }

    public int id
    {
        get { return _id; }
    }

    public uint state
    {
        get { return _state; }
    }

    public PostcardDef def
    {
        get { return _def; }
    }

    public PixelBaseData pixelBaseData
    {
        get { return _pixelBaseData; }
    }

    public PixelLocalData pixelLocalData
    {
        get { return _pixelLocalData; }
    }
    #endregion
}
