/*
 * Turns each two-character escape, a backslash followed by n, into a real newline and copies every
 * other character unchanged.
 */
using System.Security.Cryptography;
using System.Text;

public class LanguageManager
{
    //------------------------------文本相关------------------------------
    public static string ProgressNewLine(string text)
    {
        StringBuilder sb = new StringBuilder();
        for (int i = 0, imax = text.Length; i < imax; ++i)
        {
            char result = text[i];
            if (text[i] == '\\')
            {
                // A lone trailing backslash, or one followed by anything but n, is kept; for
                // example a\nb becomes a, newline, b.
                if (i < imax - 1 && text[i + 1] == 'n')
                {
                    result = '\n';
                    // Skips the n so it is not appended a second time.
                    i++;
                }
            }
            sb.Append(result);
        }
        return sb.ToString();
    }
}
