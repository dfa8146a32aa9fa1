/*
 * Decompresses a binary table through ByteArray into a static dictionary of sound definitions
 * keyed by id. Lookups return null for an unknown id, and an enumerator walks all entries.
 */
using UnityEngine;
using System.Collections.Generic;

public class SoundConfig : BaseBinaryConfig
{
    private static readonly Dictionary<int, SoundDef> _defDic = new Dictionary<int, SoundDef>();

    public SoundConfig() { }

    public override void Parse()
    {
        ByteArray stream = new ByteArray();
        stream.WriteBytes(_datas, 0);
        stream.UnCompress();

        int count = stream.ReadSignedInt();
        for(int i=0;i<count;++i)
        {
            SoundDef def = new SoundDef();
            def.Read(stream);

			_defDic.Add(def.ID, def);
        }

        _datas = null;
    }

	public static SoundDef GetDef(int id)
	{
		SoundDef def = null;
		_defDic.TryGetValue(id, out def);
		return def;
	}

	/// <summary>
	/// Returns a struct enumerator over the live table; adding entries while enumerating
	/// invalidates it.
	/// </summary>
	public static Dictionary<int, SoundDef>.Enumerator GetEnumerator()
	{
		return _defDic.GetEnumerator();
	}
}
