// Stand-in for the SimpleJSON library: a small JSON reader/writer with the members the game calls.
// Values keep their text (AsInt on "5" and on 5 both give 5); a missing key or index gives a
// node that compares equal to null; text that is not JSON parses to a plain value holding it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace SimpleJSON
{
    public static class JSON
    {
        public static JSONNode Parse(string aJSON)
        {
            return JSONNode.Parse(aJSON);
        }
    }

    public class JSONNode
    {
        /// <summary>
        /// The indexers here have no setters, and nodes are filled only by Parse through the
        /// internal Add and Set. SimpleJSON lets code assign through both indexers to build or
        /// change a tree.
        /// </summary>
        public virtual JSONNode this[string aKey] { get { return new JSONLazy(); } }
        public virtual JSONNode this[int aIndex] { get { return new JSONLazy(); } }
        public virtual string Value { get { return string.Empty; } }
        public virtual int Count { get { return 0; } }

        /// <summary>
        /// AsInt truncates the parsed double, so "5.7" gives 5 and "1e3" gives 1000. SimpleJSON
        /// reads the text with int.TryParse instead, which gives 0 for both.
        /// </summary>
        public virtual int AsInt
        {
            get
            {
                double v = AsDouble;
                return (int)v;
            }
        }

        public virtual double AsDouble
        {
            get
            {
                double v;
                return double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : 0.0;
            }
        }

        public virtual float AsFloat { get { return (float)AsDouble; } }

        /// <summary>
        /// Text other than true or false counts as true only when it parses to a non-zero number,
        /// so "0" and "yes" both give false. SimpleJSON gives true for any text that is not empty.
        /// </summary>
        public virtual bool AsBool
        {
            get
            {
                bool v;
                if (bool.TryParse(Value, out v)) return v;
                return AsDouble != 0.0;
            }
        }

        public virtual JSONArray AsArray { get { return this as JSONArray; } }
        public virtual JSONClass AsObject { get { return this as JSONClass; } }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            Write(sb);
            return sb.ToString();
        }

        internal virtual void Write(StringBuilder sb)
        {
            sb.Append("null");
        }

        public static implicit operator string(JSONNode d)
        {
            return ReferenceEquals(d, null) ? null : d.Value;
        }

        public static bool operator ==(JSONNode a, object b)
        {
            if (b == null && (a is JSONLazy || ReferenceEquals(a, null))) return true;
            if (b is JSONLazy && ReferenceEquals(a, null)) return true;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(JSONNode a, object b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return this == obj;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        internal static void WriteString(StringBuilder sb, string s)
        {
            sb.Append('"');
            foreach (char c in s)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    case '\b': sb.Append("\\b"); break;
                    case '\f': sb.Append("\\f"); break;
                    default:
                        if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4"));
                        else sb.Append(c);
                        break;
                }
            }
            sb.Append('"');
        }

        public static JSONNode Parse(string aJSON)
        {
            if (aJSON == null) return null;
            try
            {
                int pos = 0;
                JSONNode node = ParseValue(aJSON, ref pos);
                SkipSpace(aJSON, ref pos);
                if (pos == aJSON.Length) return node;
            }
            catch (FormatException)
            {
            }
            return new JSONData(aJSON, true);
        }

        static void SkipSpace(string s, ref int pos)
        {
            while (pos < s.Length && char.IsWhiteSpace(s[pos])) pos++;
        }

        static JSONNode ParseValue(string s, ref int pos)
        {
            SkipSpace(s, ref pos);
            if (pos >= s.Length) throw new FormatException("JSON: unexpected end");
            char c = s[pos];
            if (c == '{')
            {
                JSONClass obj = new JSONClass();
                pos++;
                SkipSpace(s, ref pos);
                if (pos < s.Length && s[pos] == '}') { pos++; return obj; }
                while (true)
                {
                    SkipSpace(s, ref pos);
                    string key = pos < s.Length && s[pos] == '"' ? ReadString(s, ref pos) : ReadToken(s, ref pos);
                    SkipSpace(s, ref pos);
                    if (pos >= s.Length || s[pos] != ':') throw new FormatException("JSON: ':' expected");
                    pos++;
                    obj.Set(key, ParseValue(s, ref pos));
                    SkipSpace(s, ref pos);
                    if (pos >= s.Length) throw new FormatException("JSON: unexpected end");
                    if (s[pos] == ',') { pos++; continue; }
                    if (s[pos] == '}') { pos++; return obj; }
                    throw new FormatException("JSON: ',' or '}' expected");
                }
            }
            if (c == '[')
            {
                JSONArray arr = new JSONArray();
                pos++;
                SkipSpace(s, ref pos);
                if (pos < s.Length && s[pos] == ']') { pos++; return arr; }
                while (true)
                {
                    arr.Add(ParseValue(s, ref pos));
                    SkipSpace(s, ref pos);
                    if (pos >= s.Length) throw new FormatException("JSON: unexpected end");
                    if (s[pos] == ',') { pos++; continue; }
                    if (s[pos] == ']') { pos++; return arr; }
                    throw new FormatException("JSON: ',' or ']' expected");
                }
            }
            if (c == '"') return new JSONData(ReadString(s, ref pos), true);
            return new JSONData(ReadToken(s, ref pos), false);
        }

        static string ReadToken(string s, ref int pos)
        {
            int start = pos;
            while (pos < s.Length && ",:]}[{\"".IndexOf(s[pos]) < 0 && !char.IsWhiteSpace(s[pos])) pos++;
            if (pos == start) throw new FormatException("JSON: value expected");
            return s.Substring(start, pos - start);
        }

        static string ReadString(string s, ref int pos)
        {
            StringBuilder sb = new StringBuilder();
            pos++;
            while (pos < s.Length)
            {
                char c = s[pos++];
                if (c == '"') return sb.ToString();
                if (c != '\\') { sb.Append(c); continue; }
                if (pos >= s.Length) break;
                char e = s[pos++];
                switch (e)
                {
                    case 'n': sb.Append('\n'); break;
                    case 'r': sb.Append('\r'); break;
                    case 't': sb.Append('\t'); break;
                    case 'b': sb.Append('\b'); break;
                    case 'f': sb.Append('\f'); break;
                    case 'u':
                        if (pos + 4 > s.Length) throw new FormatException("JSON: bad \\u escape");
                        sb.Append((char)int.Parse(s.Substring(pos, 4), NumberStyles.HexNumber));
                        pos += 4;
                        break;
                    default: sb.Append(e); break;
                }
            }
            throw new FormatException("JSON: unterminated string");
        }
    }

    // A key or index that is not there: reads as empty and compares equal to null.
    internal class JSONLazy : JSONNode
    {
        public override JSONArray AsArray { get { return new JSONArray(); } }
        public override JSONClass AsObject { get { return new JSONClass(); } }
    }

    // A string, number, true/false or null, kept as its text.
    public class JSONData : JSONNode
    {
        readonly string m_Data;
        readonly bool m_Quoted;

        internal JSONData(string aData, bool aQuoted)
        {
            m_Data = aData;
            m_Quoted = aQuoted;
        }

        public override string Value { get { return m_Data; } }

        internal override void Write(StringBuilder sb)
        {
            if (m_Quoted) WriteString(sb, m_Data);
            else sb.Append(m_Data);
        }
    }

    public class JSONArray : JSONNode
    {
        readonly List<JSONNode> m_List = new List<JSONNode>();

        public override JSONNode this[int aIndex]
        {
            get { return aIndex >= 0 && aIndex < m_List.Count ? m_List[aIndex] : new JSONLazy(); }
        }

        public override int Count { get { return m_List.Count; } }

        internal void Add(JSONNode aItem)
        {
            m_List.Add(aItem);
        }

        internal override void Write(StringBuilder sb)
        {
            sb.Append('[');
            for (int i = 0; i < m_List.Count; i++)
            {
                if (i > 0) sb.Append(',');
                m_List[i].Write(sb);
            }
            sb.Append(']');
        }
    }

    public class JSONClass : JSONNode
    {
        readonly Dictionary<string, JSONNode> m_Dict = new Dictionary<string, JSONNode>();
        readonly List<string> m_Keys = new List<string>();

        public override JSONNode this[string aKey]
        {
            get
            {
                JSONNode node;
                return aKey != null && m_Dict.TryGetValue(aKey, out node) ? node : new JSONLazy();
            }
        }

        public override int Count { get { return m_Keys.Count; } }

        internal void Set(string aKey, JSONNode aItem)
        {
            if (!m_Dict.ContainsKey(aKey)) m_Keys.Add(aKey);
            m_Dict[aKey] = aItem;
        }

        internal override void Write(StringBuilder sb)
        {
            sb.Append('{');
            for (int i = 0; i < m_Keys.Count; i++)
            {
                if (i > 0) sb.Append(',');
                WriteString(sb, m_Keys[i]);
                sb.Append(':');
                m_Dict[m_Keys[i]].Write(sb);
            }
            sb.Append('}');
        }
    }
}
