// Stand-in for SimpleJSON (JSONNode / JSONClass), the JSON helper the game's server code uses.
// Parsing and writing are handed on to System.Text.Json. Covers what src/ calls: JSONNode.Parse
// (src/Assets/JSON.cs keeps SimpleJSON.JSON.Parse), string and int indexers, Count, Value,
// AsInt, AsFloat, AsBool, AsObject, ToString (valid JSON), new JSONClass() with values set by
// key, and the implicit conversion from string. As in SimpleJSON, a missing key gives a node
// (never null) whose Value is "" and AsInt 0, and an object's or array's Value is "".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.Json;
using UnityEngine;

namespace SimpleJSON
{
    public class JSONNode
    {
        internal enum Kind { Missing, Null, String, Number, Bool, Array, Object }

        internal readonly Kind kind;
        internal readonly string text;
        internal readonly List<JSONNode> items;

        internal JSONNode(Kind kind, string text = null)
        {
            this.kind = kind;
            this.text = text;
            if (kind == Kind.Array)
                items = new List<JSONNode>();
        }

        internal static JSONNode Missing() => new JSONNode(Kind.Missing);

        public virtual JSONNode this[string aKey]
        {
            get => Missing();
            set => Debug.Log("SimpleJSON: cannot set \"" + aKey + "\" on a " + kind + " node");
        }

        public virtual JSONNode this[int aIndex]
        {
            get => items != null && aIndex >= 0 && aIndex < items.Count ? items[aIndex] : Missing();
        }

        public virtual int Count => items != null ? items.Count : 0;

        // A string's text without quotes, a number's or bool's text; "" for objects, arrays and missing keys.
        public string Value
        {
            get
            {
                switch (kind)
                {
                    case Kind.String:
                    case Kind.Number:
                    case Kind.Bool:
                    case Kind.Null:
                        return text;
                    default:
                        return "";
                }
            }
        }

        public int AsInt
        {
            get
            {
                if (int.TryParse(Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i))
                    return i;
                if (double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out double d))
                    return (int)d;
                return 0;
            }
        }

        public float AsFloat
        {
            get
            {
                float.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out float f);
                return f;
            }
        }

        public bool AsBool
        {
            get
            {
                if (kind == Kind.Null || kind == Kind.Missing)
                    return false;
                if (kind == Kind.Number)
                    return AsFloat != 0f;
                if (bool.TryParse(Value, out bool b))
                    return b;
                return !string.IsNullOrEmpty(Value);
            }
        }

        // The node itself if it is an object; otherwise a new empty JSONClass (never null).
        public JSONClass AsObject => this as JSONClass ?? new JSONClass();

        public static implicit operator JSONNode(string s)
        {
            return s == null ? new JSONNode(Kind.Null, "null") : new JSONNode(Kind.String, s);
        }

        // Parses JSON text. Empty or invalid text gives an empty (missing) node, never null.
        public static JSONNode Parse(string aJSON)
        {
            if (string.IsNullOrWhiteSpace(aJSON))
                return Missing();
            try
            {
                var options = new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip };
                using (JsonDocument doc = JsonDocument.Parse(aJSON, options))
                    return FromElement(doc.RootElement);
            }
            catch (JsonException e)
            {
                Debug.Log("SimpleJSON: not valid JSON: " + e.Message);
                return Missing();
            }
        }

        private static JSONNode FromElement(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    var obj = new JSONClass();
                    foreach (JsonProperty p in e.EnumerateObject())
                        obj[p.Name] = FromElement(p.Value);
                    return obj;
                case JsonValueKind.Array:
                    var arr = new JSONNode(Kind.Array);
                    foreach (JsonElement item in e.EnumerateArray())
                        arr.items.Add(FromElement(item));
                    return arr;
                case JsonValueKind.String:
                    return new JSONNode(Kind.String, e.GetString());
                case JsonValueKind.Number:
                    return new JSONNode(Kind.Number, e.GetRawText());
                case JsonValueKind.True:
                case JsonValueKind.False:
                    return new JSONNode(Kind.Bool, e.GetRawText());
                default:
                    return new JSONNode(Kind.Null, "null");
            }
        }

        // Writes the node as JSON text.
        public override string ToString()
        {
            using (var stream = new MemoryStream())
            {
                using (var writer = new Utf8JsonWriter(stream))
                    Write(writer);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        internal virtual void Write(Utf8JsonWriter writer)
        {
            switch (kind)
            {
                case Kind.String:
                    writer.WriteStringValue(text);
                    break;
                case Kind.Number:
                    writer.WriteRawValue(text);
                    break;
                case Kind.Bool:
                    writer.WriteBooleanValue(text == "true");
                    break;
                case Kind.Array:
                    writer.WriteStartArray();
                    foreach (JSONNode item in items)
                        item.Write(writer);
                    writer.WriteEndArray();
                    break;
                default:
                    writer.WriteNullValue();
                    break;
            }
        }
    }

    // A JSON object: keys in the order they were set.
    public class JSONClass : JSONNode
    {
        private readonly OrderedDictionary<string, JSONNode> dict = new OrderedDictionary<string, JSONNode>();

        public JSONClass() : base(Kind.Object)
        {
        }

        public override JSONNode this[string aKey]
        {
            get => dict.TryGetValue(aKey, out JSONNode node) ? node : Missing();
            set => dict[aKey] = value ?? new JSONNode(Kind.Null, "null");
        }

        public override JSONNode this[int aIndex]
        {
            get => aIndex >= 0 && aIndex < dict.Count ? dict.GetAt(aIndex).Value : Missing();
        }

        public override int Count => dict.Count;

        internal override void Write(Utf8JsonWriter writer)
        {
            writer.WriteStartObject();
            foreach (KeyValuePair<string, JSONNode> pair in dict)
            {
                writer.WritePropertyName(pair.Key);
                pair.Value.Write(writer);
            }
            writer.WriteEndObject();
        }
    }
}
