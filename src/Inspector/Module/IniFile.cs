/*
 * Reads and writes ini files as ordered lists of sections, each an ordered list of key/value
 * pairs, found by a linear case-insensitive search. Load feeds every line through the two
 * indexers, so a section header that appears twice merges into one section, and a repeated key
 * keeps its first spelling but takes the last value. IniValue holds the raw text and converts it
 * only when asked, giving the caller's default when the text does not parse. Save writes the
 * sections back in the same order and leaves out the empty ones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Inspector.Module
{
    /// <summary>
    /// UTF-8 ini file of [section] and key=value lines. Sections and keys keep file order and
    /// are found case-insensitively; a missing section or key reads as empty.
    /// </summary>
    public class IniFile : IEnumerable<KeyValuePair<string, IniSection>>
    {
        private readonly List<KeyValuePair<string, IniSection>> sections = new List<KeyValuePair<string, IniSection>>();

        /// <summary>
        /// Reading an unknown section adds an empty one, so even a lookup changes the list; Save
        /// leaves such a section out until it holds a value.
        /// </summary>
        public IniSection this[string section]
        {
            get
            {
                foreach (var pair in sections)
                {
                    if (string.Equals(pair.Key, section, StringComparison.OrdinalIgnoreCase))
                        return pair.Value;
                }
                var newSection = new IniSection();
                sections.Add(new KeyValuePair<string, IniSection>(section, newSection));
                return newSection;
            }
        }

        public void Load(string path, bool ordered = false)
        {
            Clear();
            // Key lines ahead of the first [section] header are dropped, because current stays
            // null until a header is read.
            IniSection current = null;
            foreach (string rawLine in File.ReadAllLines(path, Encoding.UTF8))
            {
                string line = rawLine.Trim();
                // A comment sign counts only at the start of the trimmed line; a ';' later in a
                // line stays part of the value.
                if (line.Length == 0 || line.StartsWith(";") || line.StartsWith("#"))
                    continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // The name inside the brackets is trimmed as well, so "[ Camera ]" and
                    // "[camera]" both reach the same section.
                    current = this[line.Substring(1, line.Length - 2).Trim()];
                    continue;
                }
                int equal = line.IndexOf('=');
                // equal > 0 skips lines with no '=' and lines whose key would be empty; the value
                // is everything after the first '=', so "a=b=c" stores key "a" with value "b=c".
                if (current != null && equal > 0)
                    current[line.Substring(0, equal).Trim()] = line.Substring(equal + 1).Trim();
            }
        }

        /// <summary>
        /// The text is UTF-8 without a byte order mark, and each section ends with a blank line.
        /// </summary>
        public void Save(string path, FileMode mode = FileMode.Create)
        {
            using (var stream = new FileStream(path, mode, FileAccess.Write))
            using (var writer = new StreamWriter(stream, new UTF8Encoding(false)))
            {
                foreach (var section in sections)
                {
                    if (section.Value.Count == 0)
                        continue;
                    writer.WriteLine("[" + section.Key + "]");
                    foreach (var value in section.Value)
                        writer.WriteLine(value.Key + "=" + value.Value);
                    writer.WriteLine();
                }
            }
        }

        public void Clear()
        {
            sections.Clear();
        }

        public IEnumerator<KeyValuePair<string, IniSection>> GetEnumerator()
        {
            return sections.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class IniSection : IEnumerable<KeyValuePair<string, IniValue>>
    {
        private readonly List<KeyValuePair<string, IniValue>> values = new List<KeyValuePair<string, IniValue>>();

        public int Count { get { return values.Count; } }

        public IniValue this[string key]
        {
            get
            {
                int index = IndexOf(key);
                return index < 0 ? new IniValue(null) : values[index].Value;
            }
            set
            {
                // Setting an existing key replaces only its value; the stored spelling of the key
                // and its position stay the same.
                int index = IndexOf(key);
                if (index < 0)
                    values.Add(new KeyValuePair<string, IniValue>(key, value));
                else
                    values[index] = new KeyValuePair<string, IniValue>(values[index].Key, value);
            }
        }

        private int IndexOf(string key)
        {
            return values.FindIndex(pair => string.Equals(pair.Key, key, StringComparison.OrdinalIgnoreCase));
        }

        public void Clear()
        {
            values.Clear();
        }

        public IEnumerator<KeyValuePair<string, IniValue>> GetEnumerator()
        {
            return values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// default(IniValue) also holds null, so it converts like a missing key.
    /// </summary>
    public struct IniValue
    {
        private readonly string value;

        public IniValue(string value)
        {
            this.value = value;
        }

        public static implicit operator IniValue(string value)
        {
            return new IniValue(value);
        }

        public int ToInt(int valueIfInvalid = 0)
        {
            int result;
            // "12" gives 12; "1.5", "" and null give valueIfInvalid.
            return int.TryParse(value, out result) ? result : valueIfInvalid;
        }

        public double ToDouble(double valueIfInvalid)
        {
            double result;
            // The invariant culture makes "0.5" read as 0.5 whatever the PC's locale; "0,5" does
            // not parse and gives valueIfInvalid.
            return double.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out result) ? result : valueIfInvalid;
        }

        public override string ToString()
        {
            return value;
        }
    }
}
