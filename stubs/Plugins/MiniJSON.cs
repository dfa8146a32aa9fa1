// Stand-in for MiniJSON, the small JSON reader/writer that ships with ShareSDK's Unity plugin. Global
// namespace: LoginModel calls it without any using. Objects decode to Hashtable, arrays to ArrayList,
// numbers to double, and true/false/null to bool/null; text that is not JSON decodes to null.
using System;
using System.Collections;
using System.Globalization;
using System.Text;

public static class MiniJSON
{
    /// <summary>Parses JSON text; null if it is not valid JSON.</summary>
    public static object jsonDecode(string json)
    {
        if (json == null) return null;
        Parser p = new Parser(json);
        object value;
        if (!p.TryValue(out value)) return null;
        p.SkipSpace();
        return p.AtEnd ? value : null;
    }

    /// <summary>Writes a value as JSON: dictionaries as objects, lists as arrays, numbers, strings,
    /// bools and null as themselves, anything else as its text.</summary>
    public static string jsonEncode(object json)
    {
        StringBuilder sb = new StringBuilder();
        Write(json, sb);
        return sb.ToString();
    }

    static void Write(object v, StringBuilder sb)
    {
        if (v == null) { sb.Append("null"); return; }
        if (v is string) { WriteString((string)v, sb); return; }
        if (v is bool) { sb.Append((bool)v ? "true" : "false"); return; }
        if (v is char) { WriteString(v.ToString(), sb); return; }
        if (v is Enum) { sb.Append(Convert.ToInt64(v).ToString(CultureInfo.InvariantCulture)); return; }
        if (v is IDictionary)
        {
            IDictionary d = (IDictionary)v;
            sb.Append('{');
            bool first = true;
            foreach (DictionaryEntry e in d)
            {
                if (!first) sb.Append(',');
                first = false;
                WriteString(e.Key.ToString(), sb);
                sb.Append(':');
                Write(e.Value, sb);
            }
            sb.Append('}');
            return;
        }
        if (v is IList)
        {
            sb.Append('[');
            bool first = true;
            foreach (object o in (IList)v)
            {
                if (!first) sb.Append(',');
                first = false;
                Write(o, sb);
            }
            sb.Append(']');
            return;
        }
        if (v is double || v is float || v is decimal)
        {
            double d = Convert.ToDouble(v, CultureInfo.InvariantCulture);
            sb.Append(double.IsNaN(d) || double.IsInfinity(d) ? "null" : d.ToString("R", CultureInfo.InvariantCulture));
            return;
        }
        if (v is IConvertible && v.GetType().IsPrimitive) { sb.Append(Convert.ToString(v, CultureInfo.InvariantCulture)); return; }
        WriteString(v.ToString(), sb);
    }

    static void WriteString(string s, StringBuilder sb)
    {
        sb.Append('"');
        foreach (char c in s)
        {
            switch (c)
            {
                case '"': sb.Append("\\\""); break;
                case '\\': sb.Append("\\\\"); break;
                case '\b': sb.Append("\\b"); break;
                case '\f': sb.Append("\\f"); break;
                case '\n': sb.Append("\\n"); break;
                case '\r': sb.Append("\\r"); break;
                case '\t': sb.Append("\\t"); break;
                default:
                    if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4"));
                    else sb.Append(c);
                    break;
            }
        }
        sb.Append('"');
    }

    sealed class Parser
    {
        readonly string m_S;
        int m_I;
        public Parser(string s) { m_S = s; }
        public bool AtEnd { get { return m_I >= m_S.Length; } }

        public void SkipSpace() { while (m_I < m_S.Length && char.IsWhiteSpace(m_S[m_I])) m_I++; }

        public bool TryValue(out object v)
        {
            v = null;
            SkipSpace();
            if (AtEnd) return false;
            char c = m_S[m_I];
            if (c == '{') return TryObject(out v);
            if (c == '[') return TryArray(out v);
            if (c == '"') { string s; bool ok = TryString(out s); v = s; return ok; }
            if (c == '-' || char.IsDigit(c)) return TryNumber(out v);
            if (Word("true")) { v = true; return true; }
            if (Word("false")) { v = false; return true; }
            if (Word("null")) { v = null; return true; }
            return false;
        }

        bool Word(string w)
        {
            if (string.CompareOrdinal(m_S, m_I, w, 0, w.Length) != 0) return false;
            m_I += w.Length;
            return true;
        }

        bool TryObject(out object v)
        {
            Hashtable h = new Hashtable();
            v = h;
            m_I++;
            SkipSpace();
            if (!AtEnd && m_S[m_I] == '}') { m_I++; return true; }
            while (true)
            {
                SkipSpace();
                string key;
                if (AtEnd || m_S[m_I] != '"' || !TryString(out key)) return false;
                SkipSpace();
                if (AtEnd || m_S[m_I] != ':') return false;
                m_I++;
                object value;
                if (!TryValue(out value)) return false;
                h[key] = value;
                SkipSpace();
                if (AtEnd) return false;
                if (m_S[m_I] == ',') { m_I++; continue; }
                if (m_S[m_I] == '}') { m_I++; return true; }
                return false;
            }
        }

        bool TryArray(out object v)
        {
            ArrayList a = new ArrayList();
            v = a;
            m_I++;
            SkipSpace();
            if (!AtEnd && m_S[m_I] == ']') { m_I++; return true; }
            while (true)
            {
                object value;
                if (!TryValue(out value)) return false;
                a.Add(value);
                SkipSpace();
                if (AtEnd) return false;
                if (m_S[m_I] == ',') { m_I++; continue; }
                if (m_S[m_I] == ']') { m_I++; return true; }
                return false;
            }
        }

        bool TryString(out string s)
        {
            s = null;
            StringBuilder sb = new StringBuilder();
            m_I++;
            while (m_I < m_S.Length)
            {
                char c = m_S[m_I++];
                if (c == '"') { s = sb.ToString(); return true; }
                if (c != '\\') { sb.Append(c); continue; }
                if (AtEnd) return false;
                char e = m_S[m_I++];
                switch (e)
                {
                    case '"': case '\\': case '/': sb.Append(e); break;
                    case 'b': sb.Append('\b'); break;
                    case 'f': sb.Append('\f'); break;
                    case 'n': sb.Append('\n'); break;
                    case 'r': sb.Append('\r'); break;
                    case 't': sb.Append('\t'); break;
                    case 'u':
                        int code;
                        if (m_I + 4 > m_S.Length || !int.TryParse(m_S.Substring(m_I, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out code)) return false;
                        sb.Append((char)code);
                        m_I += 4;
                        break;
                    default: return false;
                }
            }
            return false;
        }

        bool TryNumber(out object v)
        {
            v = null;
            int start = m_I;
            while (m_I < m_S.Length && "+-.eE0123456789".IndexOf(m_S[m_I]) >= 0) m_I++;
            double d;
            if (!double.TryParse(m_S.Substring(start, m_I - start), NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return false;
            v = d;
            return true;
        }
    }
}
