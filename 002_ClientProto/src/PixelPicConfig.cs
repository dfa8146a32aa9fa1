/*
 * Parses a binary table of pixel picture definitions into a static ListDictionary keyed by id, and
 * serves lookups and the list of ids.
 */
using System.Collections.Generic;
using Libra.Collections.Generic;

public class PixelPicConfig : BaseBinaryConfig
{
    private static ListDictionary<int, PixelPicDef> _picDic;

    /// <summary>
    /// Creating an instance replaces the static table, so any earlier entries are gone.
    /// </summary>
    public PixelPicConfig() 
    {
        _picDic = new ListDictionary<int, PixelPicDef>();
    }

    /// <summary>
    /// The bytes are read without a decompression step, and _datas is kept afterwards.
    /// </summary>
    public override void Parse()
    {
        int readIndex = 0;
        int count = ByteUtil.ReadSignedInt(_datas, ref readIndex);

        for (int i = 0; i < count; i++)
        {
            PixelPicDef def = new PixelPicDef();
            def.Parse(_datas, ref readIndex);

            _picDic.Add(def.Id, def);
        }
    }

    public static IList<int> GetIDList()
    {
        return _picDic.Keys;
    }

    /// <summary>
    /// Returns null for an id not in the table.
    /// </summary>
    public static PixelPicDef GetDef(int id)
    {
        PixelPicDef def = null;
        _picDic.TryGetValue(id, out def);
        return def;
    }
}
