/*
 * Keeps a local folder in step with a remote one through two lists: a version list, compared as
 * whole text with the saved copy, and a files list of path|md5|size lines. The constructor starts
 * the check at once. If the fetched version list differs from the saved one, or none is saved, it
 * fetches the files list and queues into downloader each entry inside dir whose local file is
 * missing or has another MD5. Every branch that ends the check sets isVersionCheckOk. Close then
 * deletes files dropped from the list and saves both lists.
 */
using System.IO;
using System.Collections.Generic;
using System.Text;
using Libra.Util;
using Libra.Extentsions;
using UnityEngine.Networking;

namespace Libra
{
    /// <summary>
    /// 依赖:files.md5表操作类
    /// </summary>
    public class FilesUpdater : VersionChecker
    {
        public static string VersionMD5 = "version.md5";
        public static string FilesMD5 = "files.md5";

        string m_VersionMD5;
        string m_FilesMD5;
        string m_VersionText;
        string m_FilesText;

        public BatchDownloader downloader { get; private set; }
        public string dir { get; private set; }
        public string url { get; private set; }

        public FilesUpdater(string dir, string url)
        {
            this.dir = FileUtil.FormatPath(dir);
            this.url = FileUtil.FormatPath(url);

            // The last character of dir is cut before taking the folder name, so a dir of
            // "data/res/" gives "resversion.md5" and "resfiles.md5".
            string dirName = Path.GetFileName(this.dir.Substring(0, this.dir.Length - 1));
            m_VersionMD5 = dirName + VersionMD5;
            m_FilesMD5 = dirName + FilesMD5;
            OnStartToCheckVersion();
        }

        /// <summary>
        /// Acts only when both lists were fetched and the files list parsed; otherwise nothing is
        /// deleted or saved. The next check compares against the version list saved here.
        /// </summary>
        public void Close()
        {
            if (!string.IsNullOrEmpty(m_FilesText) && !string.IsNullOrEmpty(m_VersionText))
            {
                if (FileUtil.IsLocalFileExit(dir + m_FilesMD5))
                {
                    // Keeps the old entries that are absent from the new list, e.g. old {a, b} and
                    // new {b, c} leave {a} to delete. Remove drops one occurrence per new entry.
                    List<string> oldFileList = new List<string>(100);
                    byte[] oldBytes = FileUtil.LoadLocalFile(dir + m_FilesMD5);
                    string[] oldFiles = Info.SplitFileList(Encoding.UTF8.GetString(oldBytes, 0, oldBytes.Length));
                    for (int i = 0, count = oldFiles.Length; i < count; i++)
                    {
                        oldFileList.Add(Info.SplitFileContent(oldFiles[i])[0]);
                    }
                    string[] newFiles = Info.SplitFileList(m_FilesText);
                    for (int i = 0, count = newFiles.Length; i < count; i++)
                    {
                        string path = Info.SplitFileContent(newFiles[i])[0];
                        oldFileList.Remove(path);
                    }
                    for (int i = 0, count = oldFileList.Count; i < count; i++)
                    {
                        string oldPath = dir + oldFileList[i];
                        // Old entries that resolve outside dir are skipped and never deleted.
                        if (!IsUnderDir(oldPath))
                        {
                            continue;
                        }
                        FileUtil.DeleteLocalFile(oldPath);
                    }
                }
                // Runs after the deletions, because the old files list must be read before it is
                // overwritten.
                FileUtil.SaveLocalFile(dir, m_FilesMD5, Encoding.UTF8.GetBytes(m_FilesText));
                FileUtil.SaveLocalFile(dir, m_VersionMD5, Encoding.UTF8.GetBytes(m_VersionText));
            }
        }

        protected override void OnStartToCheckVersion()
        {
            UnityWebRequest wwwVersions = UnityWebRequest.Get(url + m_VersionMD5);
            wwwVersions.AddListener(() =>
            {
                // hasUpdate is cleared only when a saved version list exists and matches the
                // fetched text exactly; a missing local list counts as an update.
                hasUpdate = true;
                m_VersionText = wwwVersions.downloadHandler.text;
                wwwVersions.Dispose();
                if (FileUtil.IsLocalFileExit(dir + m_VersionMD5))
                {
                    byte[] bytes = FileUtil.LoadLocalFile(dir + m_VersionMD5);
                    string versionText = Encoding.UTF8.GetString(bytes, 0, bytes.Length);
                    if (versionText.Equals(m_VersionText))
                    {
                        hasUpdate = false;
                    }
                }

                if (hasUpdate)
                {
                    UnityWebRequest wwwFiles = UnityWebRequest.Get(url + m_FilesMD5);
                    wwwFiles.AddListener(() =>
                    {
                        downloader = new BatchDownloader();
                        m_FilesText = wwwFiles.downloadHandler.text;
                        string[] fileList = Info.SplitFileList(m_FilesText);
                        try
                        {
                            for (int i = 0, count = fileList.Length; i < count; i++)
                            {
                                if (string.IsNullOrEmpty(fileList[i]))
                                {
                                    continue;
                                }
                                // Each line is "relative path|md5|size"; fewer fields or a bad size
                                // throws, which ends the check with error set and no update.
                                string[] args = Info.SplitFileContent(fileList[i]);
                                string relPath = args[0];
                                string md5 = args[1];
                                long fileSize = long.Parse(args[2]);

                                string path = dir + relPath;
                                if (!IsUnderDir(path))
                                {
                                    continue;
                                }
                                // A local file whose MD5 matches the listed one is kept; any other
                                // entry is queued, including files absent locally.
                                if (FileUtil.IsLocalFileExit(path))
                                {
                                    var localMD5 = MD5Util.MD5file(path);
                                    if (localMD5.Equals(md5))
                                    {
                                        continue;
                                    }
                                }

                                string downloadDir = Path.GetDirectoryName(path);
                                string downloadName = Path.GetFileName(path);
                                // The file's sub-folder joins the base URL, e.g. "docs/" for "docs/notes.txt".
                                string downloadUrl = url + relPath.Substring(0, relPath.Length - downloadName.Length);
                                // The local target folder is the directory part of the full path,
                                // e.g. dir + "docs" for "docs/notes.txt", queued with the listed
                                // size and MD5.
                                downloader.AddFile(downloadDir, downloadUrl, downloadName, fileSize, md5);
                            }
                        }
                        catch (System.Exception e)
                        {
                            // As when the list cannot be fetched, Close then keeps the local files and lists.
                            m_FilesText = null;
                            hasUpdate = false;
                            error = e.Message;
                        }
                        isVersionCheckOk = true;
                        wwwFiles.Dispose();
                    },
                    (errorMsg) =>
                    {
                        // m_FilesText stays null here, so Close neither deletes nor saves.
                        isVersionCheckOk = true;
                        hasUpdate = false;
                        error = errorMsg;
                        wwwFiles.Dispose();
                    });
                }
                else
                {
                    isVersionCheckOk = true;
                }
            },
            (errorMsg) =>
            {
                // The files list is never requested in this case, so m_VersionText stays null and
                // Close does nothing.
                isVersionCheckOk = true;
                error = errorMsg;
                wwwVersions.Dispose();
            });
        }

        /// <summary>
        /// Resolves both paths and requires path to begin with dir plus a separator. So "../x", or
        /// a resolved ".../res2/a" against a root of ".../res/", is rejected. A path GetFullPath
        /// throws on counts as outside.
        /// </summary>
        private bool IsUnderDir(string path)
        {
            try
            {
                string root = Path.GetFullPath(dir).TrimEnd('/', '\\') + Path.DirectorySeparatorChar;
                string full = Path.GetFullPath(path);
                return full.StartsWith(root, System.StringComparison.Ordinal);
            }
            catch (System.Exception)
            {
                return false;
            }
        }
    }
}
