/*
 * Downloads a version list from a server, parses it into version entries and queues every entry
 * newer than the current version on a BatchDownloader. The fetch starts in the constructor, and
 * its callback fills versionInfos, rebuilds the download list and finally sets isVersionCheckOk.
 * RefreshVersion reruns only the selection step against the list already loaded. hasUpdate and
 * downloader are replaced on each selection pass.
 */
using UnityEngine.Networking;
using UnityEngine;
using Libra.Extentsions;
using Libra.Util;


namespace Libra
{
    public class VersionUpgrader : VersionChecker
    {
        /// <summary>
        /// Appended to url to form the address of the version list; it is static, so every instance
        /// shares it.
        /// </summary>
        public static string VersionFileName = "UpgradeVer";
        public BatchDownloader downloader { get; private set; }
        public string dir { get; private set; }
        public string url { get; private set; }
        public VersionInfo[] versionInfos { get; private set; }

        /// <summary>
        /// A composite format string whose {0} takes the version number: "patch_{0}.zip" with
        /// version 7 gives "patch_7.zip".
        /// </summary>
        private string m_FileNameFormat;
        private int m_CurrentVersion;
        public VersionUpgrader(string dir, string url, string fileNameFormat, int currentVersion)
        {
            this.dir = FileUtil.FormatPath(dir);
            this.url = FileUtil.FormatPath(url);

            m_CurrentVersion = currentVersion;
            m_FileNameFormat = fileNameFormat;

            // The request starts here, after dir, url and the format are set; moving it earlier
            // would build the address from a null url.
            OnStartToCheckVersion();
        }
        /// <summary>
        /// Precondition: the version list must already have loaded. It rebuilds the downloader for
        /// the new current version without fetching again.
        /// </summary>
        public void RefreshVersion(int currentVersion)
        {
            m_CurrentVersion = currentVersion;
            _RefreshDownloadContent();
        }
        protected override void OnStartToCheckVersion()
        {
            // The address is plain concatenation, so url needs its trailing separator for the file
            // name to form its own path segment.
            UnityWebRequest request = UnityWebRequest.Get(url + VersionFileName);

            request.AddListener(delegate()
            {
                string[] verFileContents = Info.SplitFileList(request.downloadHandler.text);

                versionInfos = new VersionInfo[verFileContents.Length];

                try
                {
                    // Each line holds the version, MD5 and size in that order. A bad number
                    // throws, and the message lands in error while the entries parsed so far
                    // remain.
                    for (int i = 0, imax = versionInfos.Length; i < imax; i++)
                    {
                        string[] infoStrs = Info.SplitFileContent(verFileContents[i]);

                        versionInfos[i].version = int.Parse(infoStrs[0]);
                        versionInfos[i].fileName = string.Format(m_FileNameFormat, versionInfos[i].version);
                        versionInfos[i].fileMD5 = infoStrs[1];
                        versionInfos[i].fileSize = long.Parse(infoStrs[2]);
                    }

                    _RefreshDownloadContent();
                }
                catch (System.Exception e)
                {
                    error = e.Message;
                }
                // Set on success, on a parse failure and on a request failure alike, so callers
                // must also read error to tell these apart.
                isVersionCheckOk = true;
                request.Dispose();
            }, delegate(string errorMsg)
            {
                error = errorMsg;
                isVersionCheckOk = true;
                request.Dispose();
            });
        }

        private void _RefreshDownloadContent()
        {
            hasUpdate = false;
            // Only the last entry is compared, so the list must be in ascending version order. For
            // example, versions 3, 4 and 5 with current 3 queue 4 and 5. An empty list leaves
            // hasUpdate false and keeps any earlier downloader.
            if (versionInfos.Length > 0 && versionInfos[versionInfos.Length - 1].version > m_CurrentVersion)
            {
                downloader = new BatchDownloader();
                for (int i = 0, imax = versionInfos.Length; i < imax; i++)
                {
                    if (versionInfos[i].version > m_CurrentVersion)
                    {
                        downloader.AddFile(dir, url, versionInfos[i].fileName, versionInfos[i].fileSize, versionInfos[i].fileMD5);
                    }
                }

                hasUpdate = true;
            }
        }
    }
}
