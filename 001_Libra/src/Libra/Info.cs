/*
 * String helpers for the files list: splitting it into lines and '|' fields, joining fields, and
 * formatting byte counts.
 */
using System;
using System.Collections.Generic;

namespace Libra
{
    /// <summary>
    /// 依赖:files.md5的字符串的处理方式
    /// </summary>
    public static class Info
    {
        /// <summary>
        /// Steps by 1024: 500 gives "500B", 2048 gives "2K", 5242880 gives "5.0M". Sizes of 100M
        /// and above drop the decimal, and 1024M and above are shown in gigabytes with two
        /// decimals.
        /// </summary>
        public static string GetSize(long byteSize)
        {
            if (byteSize < 1024)
            {
                return byteSize.ToString() + "B";
            }

            float fKSize = byteSize / 1024f;
            if (fKSize < 1024)
            {
                return fKSize.ToString("0") + "K";
            }

            float fMSize = fKSize / 1024;
            if (fMSize < 1024)
            {
                if (fMSize < 100)
                {
                    return fMSize.ToString("0.0") + "M";
                }
                else
                {
                    return fMSize.ToString("0") + "M";
                }
            }
            return (fMSize / 1024).ToString("0.00") + "G";
        }

        public static string[] SplitFileList(string fileList)
        {
            // Splits on '\n' and drops empty entries, so blank lines and a trailing newline yield
            // no items.
            var files = fileList.Split('\n');
            var lst = new List<string>();
            for (int i = 0, count = files.Length; i < count; i++)
            {
                if (!string.IsNullOrEmpty(files[i]))
                {
                    lst.Add(files[i]);
                }
            }
            return lst.ToArray();
        }

        public static string[] SplitFileContent(string fileContent)
        {
            return fileContent.Split('|');
        }

        /// <summary>
        /// Inverse of SplitFileContent: ("a", "b", "c") gives "a|b|c", and no arguments give an
        /// empty string.
        /// </summary>
        public static string CombineContent(params string[] contents)
        {
            string result = string.Empty;
            for (int i = 0, count = contents.Length; i < count; i++)
            {
                result += contents[i];
                if (i < (count - 1))
                {
                    result += "|";
                }
            }
            return result;
        }
    }
}
