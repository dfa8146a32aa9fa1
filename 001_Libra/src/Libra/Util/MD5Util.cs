/*
 * Produces lowercase hexadecimal MD5 digests, 32 characters long. Two methods hash a string's
 * UTF-8 bytes in equivalent ways, and one hashes a file's contents read as a stream.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace Libra.Util
{
    public class MD5Util
    {
        public static string HashToMD5Hex(string sourceStr)
        {
            byte[] Bytes = Encoding.UTF8.GetBytes(sourceStr);
            using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
            {
                byte[] result = md5.ComputeHash(Bytes);
                System.Text.StringBuilder builder = new System.Text.StringBuilder();
                for (int i = 0; i < result.Length; i++)
                {
                    builder.Append(result[i].ToString("x2"));
                }
                return builder.ToString();
            }
        }
        public static string MD5(string source)
        {
            MD5CryptoServiceProvider md5CryptoServiceProvider = new MD5CryptoServiceProvider();
            byte[] bytes = Encoding.UTF8.GetBytes(source);
            byte[] hash = md5CryptoServiceProvider.ComputeHash(bytes, 0, bytes.Length);
            md5CryptoServiceProvider.Clear();
            string ret = string.Empty;
            for (int i = 0; i < hash.Length; i++)
            {
                // Convert.ToString(b, 16) drops leading zeros, so PadLeft turns 10 into '0a'; the
                // output then matches the 'x2' format used by HashToMD5Hex.
                ret += Convert.ToString(hash[i], 16).PadLeft(2, '0');
            }
            ret = ret.PadLeft(32, '0');
            return ret;
        }

        public static string MD5file(string file)
        {
            try
            {
                FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read);
                MD5 md5 = new MD5CryptoServiceProvider();
                // The file is hashed straight from the stream, so it is never loaded into memory
                // whole.
                byte[] hash = md5.ComputeHash(fs);
                fs.Close();
                StringBuilder builder = new StringBuilder();
                for (int i = 0; i < hash.Length; i++)
                {
                    builder.Append(hash[i].ToString("x2"));
                }
                return builder.ToString();
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing file, is rethrown as a plain Exception that
                // carries only the original message.
                throw new Exception("md5file() fail, error:" + ex.Message);
            }
        }
    }
}
