using System.IO;
using System.IO.Compression;

/// <summary>
/// Gzip helper for package bodies and data files.
/// </summary>
public static class GZipFileUtil
{
    /// <summary>
    /// Returns the gunzipped bytes of one gzip file (1f 8b header). Bytes that are not gzip throw
    /// InvalidDataException.
    /// </summary>
    public static byte[] Uncompress(byte[] bytes)
    {
        using (MemoryStream input = new MemoryStream(bytes, false))
        using (GZipStream gzip = new GZipStream(input, CompressionMode.Decompress))
        using (MemoryStream output = new MemoryStream())
        {
            gzip.CopyTo(output);
            return output.ToArray();
        }
    }
}
