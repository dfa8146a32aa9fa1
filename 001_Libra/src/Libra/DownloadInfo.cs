/*
 * Value type holding a download's URL, target directory, file name, size and MD5.
 */
namespace Libra
{
    public struct DownloadInfo
    {
        public string url;
        public string dir;
        public string fileName;
        public long fileSize;
        public string fileMD5;
    }
}
