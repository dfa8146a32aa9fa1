/*
 * Holds pixel-painting state in static tables. Profiles link a picture id to a typeID and progress
 * state. Base data per typeID is loaded from resources as a palette and a grid of colour indices.
 * Per-id local progress is an index grid plus a texture. Profiles persist to one file under
 * persistentDataPath/Pixel/, and each id's progress to an <id>.datas file with an <id>.png beside
 * it. LoadBasePixel must run for a typeID before anything builds from it, and an id needs a
 * profile before its local data is reset, saved or loaded.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.Events;
using Libra.Collections.Generic;
using Libra.Util;

public struct PixelProfile
{
    public enum State
    {
        Initial,
        Doing,
        Finish,
    }

    public int id;
    public int typeID;
    public State state;

    /// <summary>
    /// Marker profile with id and typeID -1 and Initial state.
    /// </summary>
    public static PixelProfile invalid {
        get {
            PixelProfile profile;
            profile.id = -1;
            profile.typeID = -1;
            profile.state = State.Initial;
            return profile;
        }
    }
    public static bool operator ==(PixelProfile a, PixelProfile b)
    {
        return a.id == b.id && a.typeID == b.typeID && a.state == b.state;
    }
    public static bool operator !=(PixelProfile a, PixelProfile b)
    {
        return a.id != b.id || a.typeID != b.typeID || a.state != b.state;
    }
    /// <summary>
    /// Only a boxed PixelProfile can compare equal; any other type gives false.
    /// </summary>
    public override bool Equals(object obj)
    {
        if (obj.GetType() == typeof(PixelProfile))
        {
            var profile = (PixelProfile)obj;
            return profile == this;
        }
        return false;
    }
    public override int GetHashCode()
    {
        // Finished profiles shift id by 17 bits instead of 16, so id 1 with typeID 2 hashes to
        // 131074 when finished and 65538 otherwise.
        if (state == State.Finish)
            return id << 17 | typeID;
        return id << 16 | typeID;
    }
}

public class PixelBaseData
{
    public Texture2D pic;
    public IList<Color> colorList;
    /// <summary>
    /// Colour index per cell, indexed [x, y]: 0 is empty, and n &gt; 0 means colorList[n - 1].
    /// </summary>
    public byte[,] datas;

    public int width { get { return datas.GetLength(0); } }
    public int height { get { return datas.GetLength(1); } }
}

public class PixelLocalData
{
    public Texture2D pic;
    /// <summary>
    /// Progress grid in the same [x, y] layout; for finished pictures it is the base data's own
    /// array.
    /// </summary>
    public byte[,] datas;

    public int width { get { return datas.GetLength(0); } }
    public int height { get { return datas.GetLength(1); } }
}

public class PixelUtil
{
    public static readonly string PixelProfileName = "pixel";
    /// <summary>
    /// Appended to the numeric id, giving names such as 12.datas and 12.png.
    /// </summary>
    public static readonly string PixelDataFileName = ".datas";
    public static readonly string PixelPNGFileName = ".png";
    public static readonly string PixelPath = Application.persistentDataPath + "/Pixel/";
    public static readonly int NumPixelSize = 25;
    /// <summary>
    /// Integer division, giving 12.
    /// </summary>
    public static readonly int HalfNumPixelSize = NumPixelSize / 2;

    /// <summary>
    /// Profiles keyed by picture id; this is the table SaveProfile writes to disk.
    /// </summary>
    private static ListDictionary<int, PixelProfile> k_CurrPicProfileDic = new ListDictionary<int, PixelProfile>();
    private static Dictionary<int, PixelLocalData> k_CurrPicDataDic = new Dictionary<int, PixelLocalData>();
    private static Dictionary<int, PixelBaseData> k_BasePicDataDic = new Dictionary<int, PixelBaseData>();

    public static IList<PixelProfile> PixelProfileList { get { return k_CurrPicProfileDic.Values; } }

    public static PixelLocalData GetLocalData(int id)
    {
        // Returns null for an id whose local data has not been loaded or reset.
        if (k_CurrPicDataDic.ContainsKey(id))
        {
            return k_CurrPicDataDic[id];
        }
        return null;
    }

    public static PixelBaseData GetBaseData(int typeID)
    {
        // The dictionary indexer throws KeyNotFoundException if LoadBasePixel has not run for this
        // typeID.
        return k_BasePicDataDic[typeID];
    }

    public static string GetPNGFilePath(int id)
    {
        return PixelPath + id + PixelPNGFileName;
    }

    public static bool ExistProfile(int id)
    {
        return k_CurrPicProfileDic.ContainsKey(id);
    }
    public static PixelProfile GetProfile(int id)
    {
        return k_CurrPicProfileDic[id];
    }
    public static void DeleteProfile(int id)
    {
        if (k_CurrPicProfileDic.ContainsKey(id))
        {
            k_CurrPicProfileDic.Remove(id);
        }
    }
    public static void ModifyProfile(int id, int typeID, PixelProfile.State state)
    {
        if(k_CurrPicProfileDic.ContainsKey(id))
        {
            // PixelProfile is a struct, so the edited copy must be stored back for the change to
            // stick.
            var profile = k_CurrPicProfileDic[id];
            profile.typeID = typeID;
            profile.state = state;
            k_CurrPicProfileDic[id] = profile;
        }
        else
        {
            PixelProfile profile;
            profile = new PixelProfile();
            profile.id = id;
            profile.typeID = typeID;
            profile.state = state;
            k_CurrPicProfileDic.Add(id, profile);
        }
    }

    public static void SaveProfile()
    {
        if (!Directory.Exists(PixelPath))
        {
            Directory.CreateDirectory(PixelPath);
        }
            
        // Layout is the count, then each profile's id, typeID and state as one byte; LoadProfile
        // reads in the same order.
        FileUtil.SaveLocalFile(PixelPath + PixelProfileName, (bw) =>
        {
            int count = k_CurrPicProfileDic.Count;
            bw.Write(count);
            foreach (var profile in k_CurrPicProfileDic.Values)
            {
                bw.Write(profile.id);
                bw.Write(profile.typeID);
                bw.Write((byte)profile.state);
            }
        });
    }
    public static void LoadProfile()
    {
        if (File.Exists(PixelPath + PixelProfileName))
        {
            FileUtil.LoadLocalFile(PixelPath + PixelProfileName, (br) =>
            {
                // Profiles are replaced only when the file exists; without it, the in-memory table
                // is left as it is.
                k_CurrPicProfileDic.Clear();
                int count = br.ReadInt32();
                for (int i = 0; i < count; ++i)
                {
                    PixelProfile profile;
                    profile.id = br.ReadInt32();
                    profile.typeID = br.ReadInt32();
                    profile.state = (PixelProfile.State)br.ReadByte();
                    k_CurrPicProfileDic.Add(profile.id, profile);
                }
            });
        }
    }

    public static void LoadBasePixel(int typeID)
    {
        PixelBaseData data = new PixelBaseData();
        data.pic = ResourcesLoad.LoadResComponent<TextureInfo>(AssetPathUtil.GetPixelPic(typeID)).texture;
        data.colorList = new List<Color>();
        // Resource layout is a colour count, then three 0-255 ints per colour, then width, height
        // and one byte per cell, row by row from y = 0.
        var bytes = ResourcesLoad.LoadRes<TextAsset>("PixelData/" + typeID + "d").bytes;
        MemoryStream ms = new MemoryStream(bytes);
        BinaryReader br = new BinaryReader(ms);
        int colorCount = br.ReadInt32();
        for (int i = 0; i < colorCount; ++i)
        {
            // Example: 255, 128, 0 becomes (1, 0.502, 0, 1); alpha is always 1.
            float r = br.ReadInt32() / 255f;
            float g = br.ReadInt32() / 255f;
            float b = br.ReadInt32() / 255f;
            data.colorList.Add(new Color(r, g, b, 1));
        }
        int datasWidth = br.ReadInt32();
        int datasHeight = br.ReadInt32();
        data.datas = new byte[datasWidth, datasHeight];
        for (int y = 0; y < datasHeight; y++)
        {
            for (int x = 0; x < datasWidth; x++)
            {
                data.datas[x, y] = br.ReadByte();
            }
        }
        br.Close();
        ms.Close();
        // Dictionary.Add throws for a typeID already loaded, so each type is loaded once.
        k_BasePicDataDic.Add(typeID, data);
    }

    public static void ResetLocalPixel(int id)
    {
        if (!Directory.Exists(PixelPath))
        {
            Directory.CreateDirectory(PixelPath);
        }

        var profile = k_CurrPicProfileDic[id];
        var data = GetEmptyLocalData(profile.typeID);
        // Replaces any loaded data and overwrites both files with an all-zero grid and a fully
        // transparent picture.
        k_CurrPicDataDic[profile.id] = data;
        FileUtil.SaveLocalFile(PixelPath + profile.id + PixelDataFileName, (bw) =>
        {
            int datasWidth = data.width;
            int datasHeight = data.height;
            bw.Write(datasWidth);
            bw.Write(datasHeight);
            for (int y = 0; y < datasHeight; y++)
            {
                for (int x = 0; x < datasWidth; x++)
                {
                    // Rows are written with y outer and x inner, matching what LoadLocalPixel
                    // reads back.
                    bw.Write(data.datas[x, y]);
                }
            }
        });
        File.WriteAllBytes(GetPNGFilePath(profile.id), data.pic.EncodeToPNG());
    }

    public static void SaveLocalPixel(int id)
    {
        if (!Directory.Exists(PixelPath))
        {
            Directory.CreateDirectory(PixelPath);
        }

        var profile = k_CurrPicProfileDic[id];
        // Requires this id's local data to have been loaded or reset first.
        var data = k_CurrPicDataDic[profile.id];
        FileUtil.SaveLocalFile(PixelPath + profile.id + PixelDataFileName, (bw) =>
        {
            int datasWidth = data.width;
            int datasHeight = data.height;
            bw.Write(datasWidth);
            bw.Write(datasHeight);
            for (int y = 0; y < datasHeight; y++)
            {
                for (int x = 0; x < datasWidth; x++)
                {
                    bw.Write(data.datas[x, y]);
                }
            }
        });
        File.WriteAllBytes(GetPNGFilePath(profile.id), data.pic.EncodeToPNG());
    }

    public static void LoadLocalPixel(int id) {
        var profile = k_CurrPicProfileDic[id];
        var dataPath = PixelPath + profile.id + PixelDataFileName;
        var pngPath = PixelPath + profile.id + PixelPNGFileName;
        var data = new PixelLocalData();
        // Finished pictures skip the .datas file and reuse the base grid. The picture comes from
        // the saved PNG when present and is otherwise rebuilt from the palette.
        if (k_CurrPicProfileDic[id].state == PixelProfile.State.Finish)
        {
            data.datas = k_BasePicDataDic[profile.typeID].datas;
            if (File.Exists(pngPath))
            {
                data.pic = _LoadPic(pngPath, data.width, data.height);
            }
            else
                data.pic = BuildCompletedPic(profile.typeID);
        }
        else if (File.Exists(dataPath))
        {
            FileUtil.LoadLocalFile(dataPath, (br) =>
            {
                int datasWidth = br.ReadInt32();
                int datasHeight = br.ReadInt32();
                data.datas = new byte[datasWidth, datasHeight];
                for (int y = 0; y < datasHeight; y++)
                {
                    for (int x = 0; x < datasWidth; x++)
                    {
                        data.datas[x, y] = br.ReadByte();
                    }
                }
            });
            // The PNG is expected beside the .datas file; File.ReadAllBytes throws if it is
            // missing.
            data.pic = _LoadPic(pngPath, data.width, data.height);
        }
        else
        {
            // With no saved progress, start from an empty grid the size of the base picture.
            data = GetEmptyLocalData(profile.typeID);
        }
        // Add throws if this id is already loaded, so each id is loaded once.
        k_CurrPicDataDic.Add(profile.id, data);
    }

    public static Texture2D GetNumPic(int typeID)
    {
        return ResourcesLoad.LoadResComponent<TextureInfo>(AssetPathUtil.GetPixelNumPic(typeID)).texture;
    }

    public static PixelLocalData GetEmptyLocalData(int typeID)
    {
        var baseData = k_BasePicDataDic[typeID];
        var data = new PixelLocalData();
        var width = baseData.width;
        var height = baseData.height;
        // A new byte array is all zeros, so every cell starts empty.
        data.datas = new byte[width, height];
        data.pic = _BuildEmptyPic(width, height);
        return data;
    }

    public static Texture2D BuildCompletedPic(int typeID)
    {
        var baseData = k_BasePicDataDic[typeID];
        var width = baseData.width;
        var height = baseData.height;
        var pic = new Texture2D(width, height, TextureFormat.RGBA32, false);
        pic.filterMode = FilterMode.Point;
        var clearColor = new Color(1, 1, 1, 0);
        for (int y = 0; y < height; y++)
        {
            for (int x = 0; x < width; x++)
            {
                var data = baseData.datas[x, y];
                // Example: index 3 takes colorList[2], while index 0 stays transparent white.
                pic.SetPixel(x, y, data > 0 ? baseData.colorList[data-1] : clearColor);
            }
        }
        pic.Apply(false);
        return pic;
    }

    private static Texture2D _LoadPic(string path, int width, int height)
    {
        byte[] bytes = File.ReadAllBytes(path);
        Texture2D pic = new Texture2D(width, width, TextureFormat.RGBA32, false);
        pic.filterMode = FilterMode.Point;
        // LoadImage resizes the texture to the PNG's own dimensions, so the size given at
        // construction does not limit the result.
        pic.LoadImage(bytes);
        pic.Apply(false);
        return pic;
    }
    private static Texture2D _BuildEmptyPic(int width, int height)
    {
        var pic = new Texture2D(width, height, TextureFormat.RGBA32, false);
        pic.filterMode = FilterMode.Point;
        // Transparent white matches the clear colour BuildCompletedPic uses for empty cells.
        var clearColor = new Color(1, 1, 1, 0);
        for (int x = 0; x < width; x++)
        {
            for (int y = 0; y < height; y++)
            {
                pic.SetPixel(x, y, clearColor);
            }
        }
        pic.Apply(false);
        return pic;
    }
}
