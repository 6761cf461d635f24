// Runtime stand-in (not the real UnityScript runtime, which no registry serves): the dynamic Array
// and the parse built-ins that the converted scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace UnityScript.Lang
{
    /// <summary>UnityScript's growable, untyped array.</summary>
    public class Array : IEnumerable
    {
        readonly List<object> items = new List<object>();

        public Array() { }
        /// <summary>An array of this many empty elements.</summary>
        public Array(int capacity) { for (int i = 0; i < capacity; i++) items.Add(null); }
        public Array(System.Array values) { foreach (object v in values) items.Add(v); }

        public static implicit operator Array(System.Array values) { return new Array(values); }

        public object this[int index] { get { return items[index]; } set { items[index] = value; } }
        public int length { get { return items.Count; } }
        public void Add(object value) { items.Add(value); }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }

        /// <summary>A real array of the element type holding the elements (empty ones as the type's default).</summary>
        public System.Array ToBuiltin(Type type)
        {
            System.Array result = System.Array.CreateInstance(type, items.Count);
            for (int i = 0; i < items.Count; i++)
                if (items[i] != null) result.SetValue(type.IsPrimitive ? Convert.ChangeType(items[i], type, CultureInfo.InvariantCulture) : items[i], i);
            return result;
        }
    }

    public static class UnityBuiltins
    {
        public static float parseFloat(float value) { return value; }
        /// <summary>The leading number of the text, NaN when there is none, as in JavaScript.</summary>
        public static float parseFloat(string value)
        {
            string s = (value ?? "").Trim();
            int end = 0;
            while (end < s.Length && (char.IsDigit(s[end]) || s[end] == '.' || ((s[end] == '-' || s[end] == '+') && end == 0) || ((s[end] == 'e' || s[end] == 'E') && end > 0))) end++;
            for (; end > 0; end--)
            {
                float f;
                if (float.TryParse(s.Substring(0, end), NumberStyles.Float, CultureInfo.InvariantCulture, out f)) return f;
            }
            return float.NaN;
        }
        public static int parseInt(float value) { return (int)value; }
        /// <summary>The leading whole number of the text, 0 when there is none.</summary>
        public static int parseInt(string value)
        {
            string s = (value ?? "").Trim();
            int end = 0;
            while (end < s.Length && (char.IsDigit(s[end]) || ((s[end] == '-' || s[end] == '+') && end == 0))) end++;
            int n;
            return int.TryParse(s.Substring(0, end), NumberStyles.Integer, CultureInfo.InvariantCulture, out n) ? n : 0;
        }
    }
}
