using UnityEngine;

/// <summary>
/// Where Lua reads its scripts: the TextAssets of a Resources folder in local mode, else the
/// signed ".lua" files under LuaPath.
/// </summary>
public static class LuaGlobal
{
    /// <summary>
    /// Runs the scripts of LocalLuaResourcesPath instead of the signed files on disk.
    /// </summary>
    public static bool UseLocalLua = true;

    /// <summary>
    /// Runs only the scripts whose name contains "Formula".
    /// </summary>
    public static bool SkipLuaHotfix = false;

    public static string LocalLuaResourcesPath = "Lua";

    /// <summary>
    /// Folder of the signed scripts; ends with '/', since require names are appended to it.
    /// </summary>
    public static string LuaPath
    {
        get { return Application.persistentDataPath + "/Lua/"; }
    }
}
