/*
 * Decompresses a binary table through ByteArray and fills a static dictionary of postcard
 * definitions keyed by id; GetDef returns null for an unknown id.
 */
using System.Collections.Generic;
using UnityEngine;

public class PostcardConfig : BaseBinaryConfig
{
    private static Dictionary<int, PostcardDef> _defDic = new Dictionary<int,PostcardDef>();

    public PostcardConfig() { }

    public override void Parse()
    {
        ByteArray stream = new ByteArray();
        stream.WriteBytes(_datas, 0);
        stream.UnCompress();

        int count = stream.ReadSignedInt();
        for (int i = 0; i < count; ++i)
        {
            PostcardDef def = new PostcardDef();
            def.Read(stream);

            // The static dictionary is never cleared, so a repeated ID, or parsing the same data
            // twice, throws.
            _defDic.Add(def.ID, def);
        }

        _datas = null;
    }

    public static PostcardDef GetDef(int id)
    {
        PostcardDef def = null;
        _defDic.TryGetValue(id, out def);
        return def;
    }
}
