/*
 * Keeps one Lua environment alive across scene loads, runs Lua code into it at startup and exposes
 * its global Formula table as IFormula. The code comes either from text assets under
 * LocalLuaResourcesPath or from .lua files under LuaPath, each pulled in by a require through a
 * loader registered on the environment. SkipLuaHotfix limits both paths to names containing
 * Formula. Update then ticks the environment at most once per interval.
 */
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using XLua;

/// <summary>
/// 负责保持Lua虚拟机
/// </summary>
public class Lua : MonoBehaviour
{
    /// <summary>
    /// Assigned only at the end of Awake, after every chunk has run.
    /// </summary>
    public static IFormula Formula { get; private set; }

    private string m_PublicKey = "BgIAAACkAABSU0ExAAQAAAEAAQDhJClZueXx+LvOevifzLOVsuEhEqX25jUp5j7xV42Jq8NYSYDZianIX/Um9MS7ELyfEBL6VPQ28uiORlljZkJe0pW4HK9Y+fO87We4h580Ffqd0rd4kYzB2Hcm6mulfmRZUMYHBMFCbI8/zyJ1342865BHGwmF5Ttkf/FSEo9CwA==";

    /// <summary>
    /// Seconds of game time between Tick calls.
    /// </summary>
    private float m_LuaGCInterval = 1;
    private float m_LastLuaGCTime;

    private LuaEnv m_LuaEnv = new LuaEnv();

    private void Awake()
    {
        DontDestroyOnLoad(this.gameObject);
        if (LuaGlobal.UseLocalLua)
        {
            TextAsset[] bundles = Resources.LoadAll<TextAsset>(LuaGlobal.LocalLuaResourcesPath);
            for (int i = 0, imax = bundles.Length; i < imax; ++i)
            {
                if (LuaGlobal.SkipLuaHotfix && !bundles[i].name.Contains("Formula"))
                {
                    continue;
                }
                m_LuaEnv.DoString(bundles[i].text, "chunk");
            }
        }
        else
        {
            string path = LuaGlobal.LuaPath;
            m_LuaEnv.AddLoader(new SignatureLoader(m_PublicKey, LoadLuaFile));
            List<string> luaFiles = new List<string>();
            Libra.Util.FileUtil.RecursiveDirectory2(path, luaFiles, new string[] { ".lua" });
            Libra.Util.FileUtil.SetPathToRelative(path, luaFiles, true);
            StringBuilder sb = new StringBuilder();
            for (int i = 0, imax = luaFiles.Count; i < imax; ++i)
            {
                if (LuaGlobal.SkipLuaHotfix && !luaFiles[i].Contains("Formula"))
                {
                    continue;
                }
                Debug.Log("lua require " + luaFiles[i]);
                // Clears the shared builder so each chunk holds exactly one require statement.
                sb.Remove(0, sb.Length);
                sb.Append("require '");
                sb.Append(luaFiles[i]);
                sb.Append("'");
                m_LuaEnv.DoString(sb.ToString(), "chunk");
            }
        }
        // Read only after all chunks have run, so a Formula table they define is already global.
        Formula = m_LuaEnv.Global.Get<IFormula>("Formula");
        Debug.Log("lua init finish");
    }

    void Update()
    {
        if (Time.time - m_LastLuaGCTime > m_LuaGCInterval)
        {
            m_LuaEnv.Tick();
            m_LastLuaGCTime = Time.time;
        }
    }

    static byte[] LoadLuaFile(ref string filepath)
    {
        // Maps a module name to a path by turning dots into slashes, so a.b becomes LuaPath plus
        // a/b.lua; the caller sees the rewritten path through ref.
        filepath = LuaGlobal.LuaPath + filepath.Replace('.', '/') + ".lua";
        if (File.Exists(filepath))
        {
            return File.ReadAllBytes(filepath);
        }
        else
        {
            return null;
        }
    }
}
