/*
 * Value type pairing an integer version with a file name, MD5 and size.
 */
namespace Libra
{
    public struct VersionInfo
    {
        public int version;
        public string fileName;
        public string fileMD5;
        public long fileSize;
    }
}
