// Stand-in for the SimpleJSON library (JSONNode, JSONArray, JSONClass): a small JSON tree and parser.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SimpleJSON
{
    public class JSONNode
    {
        /// <summary>
        /// Indexing a node with no children, such as a leaf, gives a missing-node placeholder here,
        /// so leaf["a"].AsInt is 0. SimpleJSON's base node returns null instead, which makes such
        /// chained reads throw.
        /// </summary>
        public virtual JSONNode this[int aIndex] { get { return new JSONLazy(this, null); } set { } }
        public virtual JSONNode this[string aKey] { get { return new JSONLazy(this, aKey); } set { } }
        public virtual string Value { get { return ""; } set { } }
        public virtual int Count { get { return 0; } }
        public virtual IEnumerable<string> keys { get { return Enumerable.Empty<string>(); } }
        public virtual IEnumerable<JSONNode> Children { get { return Enumerable.Empty<JSONNode>(); } }
        public virtual void Add(string aKey, JSONNode aItem) { }
        public void Add(JSONNode aItem) { Add(null, aItem); }

        public virtual int AsInt { get { int v; return int.TryParse(Value, NumberStyles.Any, CultureInfo.InvariantCulture, out v) ? v : 0; } set { Value = value.ToString(CultureInfo.InvariantCulture); } }
        public virtual float AsFloat { get { return (float)AsDouble; } set { Value = value.ToString(CultureInfo.InvariantCulture); } }
        public virtual double AsDouble { get { double v; return double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : 0; } set { Value = value.ToString(CultureInfo.InvariantCulture); } }
        /// <summary>
        /// Here a string other than "true" or "false" counts as true when it is non-empty, except
        /// "0", which is false. SimpleJSON treats "0" as true.
        /// </summary>
        public virtual bool AsBool { get { bool v; return bool.TryParse(Value, out v) ? v : !string.IsNullOrEmpty(Value) && Value != "0"; } set { Value = value ? "true" : "false"; } }
        public JSONArray AsArray { get { return this as JSONArray; } }
        public JSONClass AsObject { get { return this as JSONClass; } }

        public override string ToString() { return ToString(0); }
        public string ToString(int indent) { var sb = new StringBuilder(); Write(sb, indent, 0); return sb.ToString(); }
        internal virtual void Write(StringBuilder sb, int indent, int level) { sb.Append("null"); }

        public static implicit operator JSONNode(string s) { return s == null ? null : new JSONData(s); }
        public static implicit operator string(JSONNode d) { return d == null || d is JSONLazy ? null : d.Value; }
        public static bool operator ==(JSONNode a, object b)
        {
            if (b == null) return ReferenceEquals(a, null) || a is JSONLazy || (a is JSONData && a.Value == null);
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(JSONNode a, object b) { return !(a == b); }
        public override bool Equals(object obj) { return this == obj; }
        public override int GetHashCode() { return base.GetHashCode(); }

        internal static string Escape(string s)
        {
            var sb = new StringBuilder();
            foreach (char c in s)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    default: if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4")); else sb.Append(c); break;
                }
            }
            return sb.ToString();
        }

        internal static void NewLine(StringBuilder sb, int indent, int level)
        {
            if (indent > 0) sb.Append('\n').Append(' ', indent * level);
        }

        public static JSONNode Parse(string aJSON)
        {
            int pos = 0;
            JSONNode n = ParseValue(aJSON, ref pos);
            SkipWs(aJSON, ref pos);
            if (pos < aJSON.Length) throw new FormatException("JSON: unexpected text at " + pos);
            return n;
        }

        static void SkipWs(string s, ref int p) { while (p < s.Length && char.IsWhiteSpace(s[p])) p++; }

        static JSONNode ParseValue(string s, ref int p)
        {
            SkipWs(s, ref p);
            if (p >= s.Length) throw new FormatException("JSON: unexpected end");
            char c = s[p];
            if (c == '{')
            {
                var obj = new JSONClass();
                p++; SkipWs(s, ref p);
                if (p < s.Length && s[p] == '}') { p++; return obj; }
                while (true)
                {
                    SkipWs(s, ref p);
                    string key = ParseString(s, ref p);
                    SkipWs(s, ref p);
                    Expect(s, ref p, ':');
                    obj.Add(key, ParseValue(s, ref p));
                    SkipWs(s, ref p);
                    if (p < s.Length && s[p] == ',') { p++; continue; }
                    Expect(s, ref p, '}');
                    return obj;
                }
            }
            if (c == '[')
            {
                var arr = new JSONArray();
                p++; SkipWs(s, ref p);
                if (p < s.Length && s[p] == ']') { p++; return arr; }
                while (true)
                {
                    arr.Add(ParseValue(s, ref p));
                    SkipWs(s, ref p);
                    if (p < s.Length && s[p] == ',') { p++; continue; }
                    Expect(s, ref p, ']');
                    return arr;
                }
            }
            if (c == '"') return new JSONData(ParseString(s, ref p));
            int start = p;
            while (p < s.Length && ",}] \t\r\n".IndexOf(s[p]) < 0) p++;
            string tok = s.Substring(start, p - start);
            if (tok == "null") return new JSONData(null);
            if (tok == "true" || tok == "false" || double.TryParse(tok, NumberStyles.Float, CultureInfo.InvariantCulture, out _))
                return new JSONData(tok, true);
            throw new FormatException("JSON: bad token '" + tok + "' at " + start);
        }

        static void Expect(string s, ref int p, char c)
        {
            if (p >= s.Length || s[p] != c) throw new FormatException("JSON: expected '" + c + "' at " + p);
            p++;
        }

        static string ParseString(string s, ref int p)
        {
            Expect(s, ref p, '"');
            var sb = new StringBuilder();
            while (p < s.Length && s[p] != '"')
            {
                char c = s[p++];
                if (c != '\\') { sb.Append(c); continue; }
                char e = s[p++];
                switch (e)
                {
                    case 'n': sb.Append('\n'); break;
                    case 'r': sb.Append('\r'); break;
                    case 't': sb.Append('\t'); break;
                    case 'b': sb.Append('\b'); break;
                    case 'f': sb.Append('\f'); break;
                    case 'u': sb.Append((char)int.Parse(s.Substring(p, 4), NumberStyles.HexNumber)); p += 4; break;
                    default: sb.Append(e); break;
                }
            }
            Expect(s, ref p, '"');
            return sb.ToString();
        }
    }

    /// A string, number, bool or null leaf.
    public class JSONData : JSONNode
    {
        string value;
        bool bare;
        public JSONData(string aValue, bool aBare = false) { value = aValue; bare = aBare; }
        public override string Value { get { return value; } set { this.value = value; bare = false; } }
        /// <summary>
        /// Numbers, true and false parsed from text are written back unquoted here, while
        /// SimpleJSON writes every leaf value in quotes.
        /// </summary>
        internal override void Write(StringBuilder sb, int indent, int level)
        {
            if (value == null) sb.Append("null");
            else if (bare) sb.Append(value);
            else sb.Append('"').Append(Escape(value)).Append('"');
        }
    }

    /// A missing key or index: equals null; assigning into it adds it to its parent.
    class JSONLazy : JSONNode
    {
        JSONNode parent;
        string key;
        public JSONLazy(JSONNode aParent, string aKey) { parent = aParent; key = aKey; }
        void Set(JSONNode n)
        {
            if (parent is JSONLazy lazy) { var obj = new JSONClass(); lazy.Set(obj); parent = obj; }
            if (parent is JSONArray || parent is JSONClass) parent.Add(key, n);
            parent = null;
        }
        public override string Value { get { return ""; } set { Set(new JSONData(value)); } }
        public override JSONNode this[string aKey]
        {
            get { return new JSONLazy(this, aKey); }
            set { var obj = new JSONClass(); obj.Add(aKey, value); Set(obj); }
        }
    }

    public class JSONArray : JSONNode
    {
        List<JSONNode> list = new List<JSONNode>();
        public override JSONNode this[int aIndex]
        {
            get { return aIndex >= 0 && aIndex < list.Count ? list[aIndex] : new JSONLazy(this, null); }
            set { if (aIndex >= 0 && aIndex < list.Count) list[aIndex] = value; else list.Add(value); }
        }
        public override JSONNode this[string aKey] { get { return new JSONLazy(this, null); } set { list.Add(value); } }
        public override int Count { get { return list.Count; } }
        public override IEnumerable<string> keys { get { return Enumerable.Range(0, list.Count).Select(i => i.ToString()); } }
        public override IEnumerable<JSONNode> Children { get { return list; } }
        public override void Add(string aKey, JSONNode aItem) { list.Add(aItem); }
        public IEnumerator<JSONNode> GetEnumerator() { return list.GetEnumerator(); }
        internal override void Write(StringBuilder sb, int indent, int level)
        {
            sb.Append('[');
            for (int i = 0; i < list.Count; i++)
            {
                if (i > 0) sb.Append(',');
                NewLine(sb, indent, level + 1);
                Leaf(list[i]).Write(sb, indent, level + 1);
            }
            if (list.Count > 0) NewLine(sb, indent, level);
            sb.Append(']');
        }
        internal static JSONNode Leaf(JSONNode n) { return ReferenceEquals(n, null) ? new JSONData(null) : n; }
    }

    public class JSONClass : JSONNode
    {
        List<KeyValuePair<string, JSONNode>> items = new List<KeyValuePair<string, JSONNode>>();
        int Find(string aKey) { return items.FindIndex(kv => kv.Key == aKey); }
        public override JSONNode this[string aKey]
        {
            get { int i = Find(aKey); return i >= 0 ? items[i].Value : new JSONLazy(this, aKey); }
            set { Add(aKey, value); }
        }
        public override JSONNode this[int aIndex]
        {
            get { return aIndex >= 0 && aIndex < items.Count ? items[aIndex].Value : new JSONLazy(this, null); }
            set { if (aIndex >= 0 && aIndex < items.Count) items[aIndex] = new KeyValuePair<string, JSONNode>(items[aIndex].Key, value); }
        }
        public override int Count { get { return items.Count; } }
        public override IEnumerable<string> keys { get { return items.Select(kv => kv.Key); } }
        public override IEnumerable<JSONNode> Children { get { return items.Select(kv => kv.Value); } }
        public override void Add(string aKey, JSONNode aItem)
        {
            if (aKey == null) aKey = Guid.NewGuid().ToString();
            int i = Find(aKey);
            var kv = new KeyValuePair<string, JSONNode>(aKey, aItem);
            if (i >= 0) items[i] = kv; else items.Add(kv);
        }
        public IEnumerator<KeyValuePair<string, JSONNode>> GetEnumerator() { return items.GetEnumerator(); }
        internal override void Write(StringBuilder sb, int indent, int level)
        {
            sb.Append('{');
            for (int i = 0; i < items.Count; i++)
            {
                if (i > 0) sb.Append(',');
                NewLine(sb, indent, level + 1);
                sb.Append('"').Append(Escape(items[i].Key)).Append("\":");
                if (indent > 0) sb.Append(' ');
                JSONArray.Leaf(items[i].Value).Write(sb, indent, level + 1);
            }
            if (items.Count > 0) NewLine(sb, indent, level);
            sb.Append('}');
        }
    }
}

namespace com.adjust.sdk
{
    // Stand-in for the attribution SDK's JSON helper: hands on to the SimpleJSON stand-in.
    public static class JSON
    {
        public static SimpleJSON.JSONNode Parse(string aJSON) { return SimpleJSON.JSONNode.Parse(aJSON); }
    }
}
