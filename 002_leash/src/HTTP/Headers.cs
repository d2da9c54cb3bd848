/*
 * Stores HTTP header names, each with a list of values, matching names without regard to case, and
 * writes them out as "name: value" lines. GetAll is the shared lookup behind Add, Get, Contains
 * and Set. When no key matches, GetAll inserts an empty list under the given name. A key keeps the
 * spelling of the call that first created it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace HTTP
{
    public class Headers
    {
        private Dictionary<string, List<string>> headers = new Dictionary<string, List<string>>();

        public Headers()
        {
        }

        /// <summary>
        /// Terminator written after each header line in Write.
        /// </summary>
        private static byte[] EOL = new byte[] { 13, 10 };

        public void Add(string name, string value)
        {
            GetAll(name).Add(value);
        }

        /// <summary>
        /// Returns only the first value. A missing name yields string.Empty, and the lookup leaves
        /// an empty entry behind.
        /// </summary>
        public string Get(string name)
        {
            List<string> values = GetAll(name);
            if (values.Count == 0)
            {
                return string.Empty;
            }
            return values[0];
        }

        /// <summary>
        /// For a missing name, this also inserts an empty entry, so Keys lists that name afterwards
        /// even though Contains returned false.
        /// </summary>
        public bool Contains(string name)
        {
            List<string> values = GetAll(name);
            return values.Count != 0;
        }

        /// <summary>
        /// Linear scan over lower-cased names, so "Content-Type" and "content-type" share one list.
        /// The stored list itself is returned, so changes to it change the headers.
        /// </summary>
        public List<string> GetAll(string name)
        {
            foreach (string key in headers.Keys)
            {
                if (name.ToLower() == key.ToLower())
                {
                    return headers[key];
                }
            }

            List<string> values = new List<string>();
            headers.Add(name, values);
            return values;
        }

        /// <summary>
        /// Replaces every existing value with this single one.
        /// </summary>
        public void Set(string name, string value)
        {
            List<string> values = GetAll(name);
            values.Clear();
            values.Add(value);
        }

        public void Pop(string name)
        {
            // Matches any key case, like GetAll.
            string key = headers.Keys.FirstOrDefault(k => k.ToLower() == name.ToLower());
            if (key != null)
            {
                headers.Remove(key);
            }
        }

        /// <summary>
        /// Writes one line per value, so a name with two values gives two lines and a name with an
        /// empty list gives none. No blank line is written after the block.
        /// </summary>
        public void Write(BinaryWriter stream)
        {
            foreach (string key in headers.Keys)
            {
                foreach (string value in headers[key])
                {
                    stream.Write(Encoding.UTF8.GetBytes(key + ": " + value));
                    stream.Write(EOL);
                }
            }
        }

        public List<string> Keys
        {
            // Returns a copy, which lets ToString call GetAll inside its loop without iterating
            // the live dictionary.
            get { return headers.Keys.ToList(); }
        }

        public void Clear()
        {
            headers.Clear();
        }

        public override string ToString()
        {
            // For Host with values a and b, this produces "[Headers Host:a, b]".
            string result = "[Headers";
            foreach (string key in Keys)
            {
                result += " " + key + ":" + string.Join(", ", GetAll(key).ToArray());
            }
            result += "]";
            return result;
        }
    }
}
