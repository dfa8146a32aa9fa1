/*
 * Downloads queued files one at a time over HTTP GET, writes each under a local directory and
 * tracks combined progress. AddFile enqueues entries and adds their declared size to contentSize.
 * The caller then repeats MoveNext, which exposes the next entry's name, size and MD5, and yields
 * the instruction LoadCurrent returns. That shared instruction keeps waiting until the success
 * callback has written the file and counted its size, or the error callback has stored a message.
 */
using System.Collections.Generic;
using System.Collections;
using System.IO;
using UnityEngine;
using UnityEngine.Networking;
using Libra.Extentsions;
using Libra.Util;


namespace Libra
{
    //批量下载
    public class BatchDownloader
    {
        //下载队列
        private Queue<DownloadInfo> m_InfoQueue;
        //当前下载信息
        private DownloadInfo m_CurrentDownloadInfo;
        //当前下载文件的网络对象
        private UnityWebRequest m_UnityWebRequest;
        //已下载文件的总大小
        private long m_DownloadedContentSize;
        //读取指令
        private InternalYieldInstruction m_LoadYieldInstruction;

        public BatchDownloader()
        {
            // One instruction is reused for every file; its waiting flag marks a request as in
            // flight for the progress properties and for LoadCurrent's guard.
            m_LoadYieldInstruction = new InternalYieldInstruction();
            m_InfoQueue = new Queue<DownloadInfo>(100);
            contentSize = 0;
        }

        /// <summary>
        /// 内容总大小
        /// </summary>
        public long contentSize { get; private set; }

        /// <summary>
        /// 已下载的数据总大小
        /// </summary>
        public long downloadedContentSize
        {
            get
            {
                // Outside a pending request only finished files count. With 300 bytes finished and
                // a 200-byte file at progress 0.5, this returns 400.
                if (m_UnityWebRequest == null || m_LoadYieldInstruction.keepWaiting == false)
                {
                    return m_DownloadedContentSize;
                }
                else
                {
                    return m_DownloadedContentSize + currentDownloadedContentSize;
                }
            }
        }

        /// <summary>
        /// 内容下载总进度
        /// </summary>
        public float contentProgress
        {
            // With nothing added both sizes are 0, and float division of 0 by 0 yields NaN rather
            // than 0.
            get { return (float)downloadedContentSize / (float)contentSize; }
        }


        /// <summary>
        /// 当前文件名字
        /// </summary>
        public string currentContentName { get; private set; }

        /// <summary>
        /// 当前文件长度
        /// </summary>
        public long currentContentSize { get; private set; }

        /// <summary>
        /// 当前资源MD5码
        /// </summary>
        public string currentContentMD5 { get; private set; }

        /// <summary>
        /// 当前内容下载进度
        /// </summary>
        public float currentContentProgress { get { return m_UnityWebRequest.downloadProgress; } }

        /// <summary>
        /// 当前循环已下载的数据大小
        /// </summary>
        public long currentDownloadedContentSize { get { return (long)(currentContentProgress * currentContentSize); } }

        /// <summary>
        /// 当前文件加载是否成功
        /// </summary>
        public bool isCurrentLoadOk { get { return !m_LoadYieldInstruction.keepWaiting && string.IsNullOrEmpty(error); } }

        /// <summary>
        /// 错误信息
        /// </summary>
        public string error { get; private set; }

        /// <summary>
        /// 添加文件
        /// </summary>
        /// <param name="dir"></param>
        /// <param name="url"></param>
        /// <param name="fileName"></param>
        /// <param name="size"></param>
        /// <param name="md5"></param>
        public void AddFile(string dir, string url, string fileName, long size, string md5)
        {
            var downloadInfo = new DownloadInfo();
            downloadInfo.dir = Libra.Util.FileUtil.FormatPath(dir);
            // Directory and URL are later joined to fileName by plain string concatenation, so no
            // separator is inserted between them.
            downloadInfo.url = Libra.Util.FileUtil.FormatPath(url);
            downloadInfo.fileName = fileName;
            downloadInfo.fileSize = size;
            downloadInfo.fileMD5 = md5;
            m_InfoQueue.Enqueue(downloadInfo);
            // Totals use the declared sizes passed here, not the byte count actually received.
            contentSize += size;
        }

        /// <summary>
        /// 转到下一个文件
        /// </summary>
        /// <returns></returns>
        public bool MoveNext()
        {
            if (m_InfoQueue.Count > 0)
            {
                m_CurrentDownloadInfo = m_InfoQueue.Dequeue();
                // Only the last path segment is exposed as the name; the full relative fileName
                // still forms the URL and local path.
                currentContentName = Path.GetFileName(m_CurrentDownloadInfo.fileName);
                currentContentSize = m_CurrentDownloadInfo.fileSize;
                currentContentMD5 = m_CurrentDownloadInfo.fileMD5;
                return true;
            }

            return false;
        }

        /// <summary>
        /// 加载当前资源
        /// </summary>
        /// <returns></returns>
        public CustomYieldInstruction LoadCurrent()
        {
            // Calling again while a request is pending returns the same instruction without
            // starting a second download.
            if (m_LoadYieldInstruction.keepWaiting == false)
            {
                error = string.Empty;
                // A rejected name leaves the instruction not waiting and error set, so a yield on
                // it ends at once and isCurrentLoadOk is false.
                if (!_IsRelativeFileName(m_CurrentDownloadInfo.fileName))
                {
                    error = "Invalid file name: " + m_CurrentDownloadInfo.fileName;
                    return m_LoadYieldInstruction;
                }
                // Set before the request so downloadedContentSize starts adding this file's
                // in-flight progress.
                m_LoadYieldInstruction.InternalSetWaiting(true);
                m_UnityWebRequest = UnityWebRequest.Get(m_CurrentDownloadInfo.url + m_CurrentDownloadInfo.fileName);
                m_UnityWebRequest.AddListener(
                    () =>
                    {
                        string path = m_CurrentDownloadInfo.dir + m_CurrentDownloadInfo.fileName;
                        string fileDir = Path.GetDirectoryName(path);
                        // fileName may hold subfolders, so missing directories are created first.
                        if (Directory.Exists(fileDir) == false)
                        {
                            Directory.CreateDirectory(fileDir);
                        }
                        File.WriteAllBytes(path, m_UnityWebRequest.downloadHandler.data);
                        m_DownloadedContentSize += currentContentSize;
                        m_LoadYieldInstruction.InternalSetWaiting(false);
                        m_UnityWebRequest.Dispose();
                    },
                    (errorMsg) =>
                    {
                        // The finished total is left unchanged, so a failed file never counts
                        // toward downloadedContentSize.
                        error = errorMsg;
                        m_LoadYieldInstruction.InternalSetWaiting(false);
                        m_UnityWebRequest.Dispose();
                    });
            }

            return m_LoadYieldInstruction;
        }

        /// <summary>
        /// 文件名是否为不超出下载目录的相对路径
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private static bool _IsRelativeFileName(string fileName)
        {
            // Null, empty and rooted names are rejected so the local path cannot leave dir.
            if (string.IsNullOrEmpty(fileName) || Path.IsPathRooted(fileName))
            {
                return false;
            }
            // Splitting on both separators catches a segment of exactly "..": "a/../b" is
            // rejected, while "a..b" passes.
            foreach (string part in fileName.Split('/', '\\'))
            {
                if (part == "..")
                {
                    return false;
                }
            }
            return true;
        }
    }
}
