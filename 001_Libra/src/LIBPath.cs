/*
 * Returns a LibraSettings folder beside the project data folder, with a trailing slash, creating
 * the folder on each read if it is missing.
 */
using System.IO;
using UnityEngine;

public class LIBPath
{
    public static string SettingsPath
    {
        get
        {
            DirectoryInfo direction = Directory.GetParent(Application.dataPath);
            DirectoryInfo info = direction.CreateSubdirectory("LibraSettings");
            return info.FullName + "/";
        }
    }
}
