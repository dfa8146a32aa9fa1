/*
 * Reads, writes, deletes and lists local files for a Unity app. The persistent variants take a
 * plain file name, put a Documents folder under Application.persistentDataPath in front of it, and
 * pass the result to the path-based methods; that folder is created on demand. The byte-array
 * loads and saves do the file I/O. The BinaryReader/BinaryWriter overloads wrap them with a
 * MemoryStream, so a callback parses or builds the whole content in memory, and their errors are
 * logged rather than thrown. RecursiveDirectory and RecursiveDirectory2 fill a caller-owned list
 * with '/'-separated paths, and SetPathToRelative can then rewrite that list in place.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;
using System;
using System.IO;
using Libra.Collections.Generic;
using Object = UnityEngine.Object;
using Action = System.Action;

namespace Libra.Util
{
    public class FileUtil
    {
        /// <summary>
        /// Appends a trailing '/' when one is missing, so 'Assets/Res' becomes 'Assets/Res/' and
        /// 'Assets/Res/' comes back unchanged; the path + fileName overloads below rely on that
        /// trailing separator.
        /// </summary>
        public static string FormatPath(string path)
        {
            return path.EndsWith("/") ? path : path + "/";
        }

        /// <summary>
        /// 获取读写目录
        /// </summary>
        public static string GetLocalPersistentDataPath()
        {
            string path = Application.persistentDataPath + "/Documents/";
            // This runs on every persistent call. If creating the folder fails, the error is
            // swallowed and the path is still returned, so the problem shows up later in the file
            // operation itself.
            try
            {
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
            }
            catch (Exception)
            {
            }
            return path;
        }

        public static bool IsPersistentFileExit(string name)
        {
            // The name is appended directly to a path that already ends in '/', so it should be
            // relative, e.g. 'save/slot1.bin'.
            return IsLocalFileExit(GetLocalPersistentDataPath() + name);
        }

        public static bool IsLocalFileExit(string path)
        {
            return File.Exists(path);
        }

        public static void DeleteLocalFile(string path)
        {
            // File.Delete does nothing when the file is absent, but it still throws when the
            // folder is missing or the file is locked.
            File.Delete(path);
        }

        public static void DeletePersistentFile(string name)
        {
            File.Delete(GetLocalPersistentDataPath() + name);
        }

        /// <summary>
        /// 从本地读取
        /// </summary>
        public static byte[] LoadPersistentFile(string fileName)
        {
            return LoadLocalFile(GetLocalPersistentDataPath() + fileName);
        }

        /// <summary>
        /// 从指定目录读取
        /// </summary>
        /// <returns>读取失败时返回null</returns>
        public static byte[] LoadLocalFile(string path)
        {
            // A missing file gives null instead of an exception; errors from opening a file that
            // does exist are not caught and reach the caller.
            if (IsLocalFileExit(path))
            {
                //文件流
                Stream stream = File.Open(path, FileMode.Open, FileAccess.Read);
                //文件字节
                byte[] bytes = new byte[stream.Length];
                //读取文件
                stream.Read(bytes, 0, (int)stream.Length);

                stream.Close();
                return bytes;
            }
            return null;
        }

        /// <summary>
        /// 从指定目录读取
        /// </summary>
        /// <returns>读取结果: true成功 flase失败</returns>
        public static bool LoadLocalFile(string path, UnityAction<BinaryReader> onRead)
        {
            // Returns false when the file is missing or onRead throws; a null onRead still counts
            // as success when the file exists.
            bool result = false;
            byte[] bytes = LoadLocalFile(path);

            if (bytes != null)
            {
                MemoryStream ms = null;
                BinaryReader reader = null;
                try
                {
                    ms = new MemoryStream(bytes);
                    reader = new BinaryReader(ms);
                    if (onRead != null)
                    {
                        onRead(reader);
                    }
                    result = true;
                }
                catch (Exception e)
                {
                    // Only the message is logged, so a parse error inside onRead shows no stack
                    // trace and the method returns false.
                    Debug.LogError(e.Message);
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (ms != null)
                    {
                        ms.Close();
                        ms = null;
                    }
                }
            }
            return result;
        }

        public static bool LoadPersistentFile(string fileName, UnityAction<BinaryReader> onRead)
        {
            return LoadLocalFile(GetLocalPersistentDataPath() + fileName, onRead);
        }

        /// <summary>
        /// 本地保存(完整路径名)
        /// </summary>
        public static void SaveLocalFile(string fullPath, byte[] content)
        {
            // The folder part of fullPath is created first, so 'x/y/z.bin' works even when x/y
            // does not exist yet.
            string dir = Path.GetDirectoryName(fullPath);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            //文件流
            Stream stream = null;
            //如果路径和文件不存在会自动创建
            stream = File.Open(fullPath, FileMode.Create);
            //写入文件
            stream.Write(content, 0, content.Length);
            // FileMode.Create above replaces any existing file rather than appending to it, so the
            // old content is gone after this write.
            stream.Flush();
            //关闭流
            stream.Close();
        }

        /// <summary>
        /// 本地保存
        /// </summary>
        public static void SaveLocalFile(string path, string fileName, byte[] content)
        {
            // path and fileName are joined without a separator, so path must end with '/' (see
            // FormatPath); 'dir' + 'a.bin' gives 'dira.bin'.
            SaveLocalFile(path + fileName, content);
        }

        /// <summary>
        /// 本地保存(完整路径名)
        /// </summary>
        public static void SaveLocalFile(string fullPath, UnityAction<BinaryWriter> onWrite)
        {
            // The content is built in memory first, and the file is written only after onWrite
            // returns. A throwing callback therefore leaves any existing file untouched, while a
            // null onWrite writes an empty file.
            MemoryStream ms = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(ms);
            byte[] bytes = null;
            try
            {
                if (onWrite != null)
                {
                    onWrite(writer);
                }
                bytes = ms.ToArray();
                SaveLocalFile(fullPath, bytes);
            }
            catch (Exception e)
            {
                // Errors from onWrite and from the file write are both logged and swallowed here,
                // so none of them reaches the caller.
                Debug.LogError(e.Message);
            }
            finally
            {
                writer.Close();
                ms.Close();
                writer = null;
                ms = null;
            }
        }

        /// <summary>
        /// 本地保存
        /// </summary>
        public static void SaveLocalFile(string path, string fileName, UnityAction<BinaryWriter> onWrite)
        {
            SaveLocalFile(path + fileName, onWrite);
        }

        /// <summary>
        /// 保存到本地
        /// </summary>
        public static void SavePersistentFile(string fileName, byte[] content)
        {
            // fileName may contain subfolders; SaveLocalFile creates them under the persistent
            // folder.
            SaveLocalFile(GetLocalPersistentDataPath(), fileName, content);
        }

        public static void SavePersistentFile(string fileName, UnityAction<BinaryWriter> onWrite)
        {
            SaveLocalFile(GetLocalPersistentDataPath(), fileName, onWrite);
        }

        #region 遍历文件 将路径转相对路径

        /// <summary>
        /// 递归遍历文件夹的全部文件路径
        /// </summary>
        /// <param name="allfiles">不能传入null, 避免GC</param>
        /// <param name="ignoreExtensions">每项以.开头</param>
        public static void RecursiveDirectory(string path, List<string> allfiles, params string[] ignoreExtensions)
        {
            // The files of this folder are added before any subfolder is visited, which gives a
            // depth-first order. Results are appended to allfiles, which is never cleared here.
            string[] files = Directory.GetFiles(path);
            string[] dirs = Directory.GetDirectories(path);
            for (int i = 0, imax = files.Length; i < imax; i++)
            {
                string filename = files[i].Replace('\\', '/');
                // Path.GetExtension keeps the dot and only the last suffix, so 'a.tar.gz' gives
                // '.gz'. A file without a suffix gives an empty string, which no non-empty entry
                // matches.
                string extension = Path.GetExtension(filename);
                bool ignore = false;
                // Matching uses EndsWith, so 'png' and '.png' both exclude '.png' files, and an
                // empty entry excludes every file.
                for (int j = 0, jmax = ignoreExtensions.Length; j < jmax; j++)
                {
                    // FileInfo suffix Check
                    if (extension.EndsWith(ignoreExtensions[j]))
                    {
                        ignore = true;
                        break;
                    }
                }
                if (ignore)
                {
                    continue;
                }
                allfiles.Add(filename);
            }
            for (int i = 0, imax = dirs.Length; i < imax; i++)
            {
                RecursiveDirectory(dirs[i].Replace('\\', '/'), allfiles, ignoreExtensions);
            }
        }

        /// <summary>
        /// 递归遍历文件夹的全部文件路径
        /// </summary>
        /// <param name="allfiles">不能传入null, 避免GC</param>
        /// <param name="keepExtensions">每项以.开头</param>
        public static void RecursiveDirectory2(string path, List<string> allfiles, params string[] keepExtensions)
        {
            // Works like RecursiveDirectory but inverted: only files whose extension ends with one
            // of keepExtensions are added. An empty keepExtensions therefore adds nothing, though
            // every subfolder is still walked.
            string[] files = Directory.GetFiles(path);
            string[] dirs = Directory.GetDirectories(path);
            for (int i = 0, imax = files.Length; i < imax; i++)
            {
                string filename = files[i].Replace('\\', '/');
                string extension = Path.GetExtension(filename);
                bool keep = false;
                for (int j = 0, jmax = keepExtensions.Length; j < jmax; j++)
                {
                    // FileInfo suffix Check
                    if (extension.EndsWith(keepExtensions[j]))
                    {
                        keep = true;
                        break;
                    }
                }
                if (keep)
                {
                    allfiles.Add(filename);
                }
            }
            for (int i = 0, imax = dirs.Length; i < imax; i++)
            {
                RecursiveDirectory2(dirs[i].Replace('\\', '/'), allfiles, keepExtensions);
            }

        }

        /// <summary>
        /// 仅保留尾部的文件名
        /// </summary>
        public static void SetPathToRelative(string fullPath, List<string> allfiles, bool ignoreExtension)
        {
            // One builder is reused and cleared for each entry. Every occurrence of fullPath is
            // removed, not only a leading one, so fullPath should use '/' like the listed paths
            // do.
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            // The count is taken before the loop because results are appended to the same list;
            // entries from index length onward are the new ones.
            int length = allfiles.Count;
            for (int i = 0; i < length; i++)
            {
                stringBuilder.Remove(0, stringBuilder.Length);
                stringBuilder.Append(allfiles[i]);
                stringBuilder.Replace(fullPath, string.Empty);

                if (ignoreExtension)
                {
                    string extension = Path.GetExtension(allfiles[i]);
                    if (!string.IsNullOrEmpty(extension))
                    {
                        // With fullPath 'Assets/Res/' and ignoreExtension true,
                        // 'Assets/Res/ui/bg.png' becomes 'ui/bg'; every occurrence of the
                        // extension text is removed.
                        stringBuilder.Replace(extension, string.Empty);
                    }
                }
                allfiles.Add(stringBuilder.ToString());
            }
            // Dropping the first length entries leaves only the rewritten paths, in their original
            // order.
            allfiles.RemoveRange(0, length);
        }
        #endregion
    }
}
