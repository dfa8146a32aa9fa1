/*
 * Decompresses a binary table of unit definitions into a static dictionary keyed by id. For each
 * unit it also builds a list of four animation entries, each a name with an x and y position taken
 * from the Ani1 to Ani4 fields. Lookups by id return null for an unknown id. A repeated id throws
 * during parsing.
 */
using System.Collections.Generic;
using UnityEngine;

public class UnitConfig : BaseBinaryConfig
{
    private static readonly Dictionary<int, UnitDef> _defDic = new Dictionary<int, UnitDef>();
    private static readonly Dictionary<int, List<UnitAniData>> _aniDataDic = new Dictionary<int, List<UnitAniData>>();

    public UnitConfig() { }

    public override void Parse()
    {
        ByteArray stream = new ByteArray();
        stream.WriteBytes(_datas, 0);
        stream.UnCompress();

        int count = stream.ReadSignedInt();
        for (int i = 0; i < count; ++i)
        {
            UnitDef def = new UnitDef();
            def.Read(stream);

            _defDic.Add(def.ID, def);

            // The list always has four entries in the order 1 to 4, so index 0 holds Ani1.
            List<UnitAniData> aniList = new List<UnitAniData>();
            aniList.Add(new UnitAniData(def.Ani1_Name, def.Ani1_PosX, def.Ani1_PosY));
            aniList.Add(new UnitAniData(def.Ani2_Name, def.Ani2_PosX, def.Ani2_PosY));
            aniList.Add(new UnitAniData(def.Ani3_Name, def.Ani3_PosX, def.Ani3_PosY));
            aniList.Add(new UnitAniData(def.Ani4_Name, def.Ani4_PosX, def.Ani4_PosY));
            _aniDataDic.Add(def.ID, aniList);
        }

        _datas = null;
    }

    public static UnitDef GetDef(int id)
    {
        UnitDef def = null;
        _defDic.TryGetValue(id, out def);
        return def;
    }

    /// <summary>
    /// Returns the stored list itself, not a copy, so changes made by a caller persist.
    /// </summary>
    public static List<UnitAniData> GetAniData(int id)
    {
        List<UnitAniData> list = null;
        _aniDataDic.TryGetValue(id, out list);
        return list;
    }

    public static Dictionary<int, UnitDef>.Enumerator GetEnumerator()
    {
        return _defDic.GetEnumerator();
    }

}

/// <summary>
/// Plain holder for one animation name and its position.
/// </summary>
public class UnitAniData
{
    public UnitAniData(string aniName, int posX, int posY)
    {
        this.aniName = aniName;
        this.posX = posX;
        this.posY = posY;
    }

    public string aniName;
    public int posX;
    public int posY;
}
