/*
 * Maps the XML string table onto plain classes through XmlSerializer and writes it back. The XML
 * has a contents root holding one content element with lang and name attributes and a list of text
 * elements. Strings added at run time go to a newEntries list that is never serialized. Save
 * merges that list into the entries array, sorts by id and runs the global string test before it
 * writes anything. GetEntry searches the pending list before the saved array.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace StringTableToBinary
{
    [XmlRoot("contents")]
    public class ParsedXmlStringTable
    {
        [XmlElement("content")]
        public ParsedXmlStringContent content;

        public static ParsedXmlStringTable LoadFile(string path)
        {
            if (!File.Exists(path))
            {
                // A missing file gives null instead of an exception, and callers treat null as not
                // found.
                return null;
            }

            XmlSerializer deserializer = new XmlSerializer(typeof(ParsedXmlStringTable));
            using (var fileStream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                return deserializer.Deserialize(fileStream) as ParsedXmlStringTable;
            }
        }

        public static ParsedXmlStringTable LoadData(string data)
        {
            XmlSerializer deserializer = new XmlSerializer(typeof(ParsedXmlStringTable));
            var stringReader = new StringReader(data);

            using (var textReader = new XmlTextReader(stringReader))
            {
                // With no resolver, the reader does not fetch external DTDs or entities referenced
                // by the data.
                textReader.XmlResolver = null;
                return deserializer.Deserialize(textReader) as ParsedXmlStringTable;
            }
        }

        public bool Save(string path)
        {
            if (content.newEntries != null && content.newEntries.Count > 0)
            {
                // Example: 3 saved and 2 new entries give a 5-slot array, with the saved ones in
                // slots 0–2 and the new ones in 3–4. Clearing the list afterwards stops a second
                // Save from appending them again.
                var newEntriesArray = new ParsedXmlStringEntry[content.entries.Length + content.newEntries.Count];
                content.entries.CopyTo(newEntriesArray, 0);
                content.newEntries.CopyTo(newEntriesArray, content.entries.Length);
                content.entries = newEntriesArray;
                content.newEntries.Clear();
            }

            // Entries are ordered by culture-sensitive comparison of their ids, so the saved file
            // stays sorted by key.
            System.Array.Sort(content.entries, CompareTo);

            // If the test fails, the merged and sorted entries stay in memory but no file is
            // written.
            if (!StringTableToBinaryGlobal.TestStrings(content.entries))
            {
                return false;
            }

            XmlSerializer serializer = new XmlSerializer(typeof(ParsedXmlStringTable));
            // FileMode.Create truncates any existing file at the path.
            using (var fileStream = new FileStream(path, FileMode.Create))
            using (var writer = new StreamWriter(fileStream, System.Text.Encoding.UTF8))
            {
                serializer.Serialize(writer, this);
            }

            return true;
        }

        /// <summary>
        /// Any pair involving a null entry or a null id compares as equal, so such entries do not
        /// make the sort throw.
        /// </summary>
        private int CompareTo(ParsedXmlStringEntry a, ParsedXmlStringEntry b)
        {
            if (a == null || b == null || a.id == null || b.id == null)
            {
                return 0;
            }
            return a.id.CompareTo(b.id);
        }

        /// <summary>
        /// The entry only becomes part of the saved array on the next Save. No check is made for a
        /// key that already exists.
        /// </summary>
        public void AddNewString(string key, string text, string maxLength)
        {
            Initialize();

            var newEntry = new ParsedXmlStringEntry();
            newEntry.id = key;
            newEntry.localized = text;
            newEntry.maxLength = maxLength;
            content.newEntries.Add(newEntry);
        }

        /// <summary>
        /// Only missing parts are filled, so a loaded table keeps its values. This call is needed
        /// before adding, because deserialization never sets newEntries.
        /// </summary>
        public void Initialize()
        {
            if (content == null)
            {
                content = new ParsedXmlStringContent();
            }
            if (content.lang == null)
            {
                content.lang = StringTableToBinaryGlobal.DefaultLanguage;
            }
            if (content.name == null)
            {
                content.name = StringTableToBinaryGlobal.DefaultTableName;
            }
            if (content.entries == null)
            {
                content.entries = new ParsedXmlStringEntry[0];
            }
            if (content.newEntries == null)
            {
                content.newEntries = new List<ParsedXmlStringEntry>();
            }
        }

        /// <summary>
        /// A pending entry hides a saved one with the same id. The == test is an exact ordinal
        /// string match, and the first match wins.
        /// </summary>
        public ParsedXmlStringEntry GetEntry(string key)
        {
            if (content == null)
            {
                return null;
            }
            if (content.newEntries != null)
            {
                for (int i = 0; i < content.newEntries.Count; ++i)
                {
                    if (content.newEntries[i].id == key)
                    {
                        return content.newEntries[i];
                    }
                }
            }
            if (content.entries != null)
            {
                for (int i = 0; i < content.entries.Length; ++i)
                {
                    if (content.entries[i].id == key)
                    {
                        return content.entries[i];
                    }
                }
            }
            return null;
        }
    }

    public class ParsedXmlStringContent
    {
        [XmlAttribute("lang")]
        public string lang;

        [XmlAttribute("name")]
        public string name;

        [XmlElement("text")]
        public ParsedXmlStringEntry[] entries;

        /// <summary>
        /// Excluded from the XML, so pending strings reach the file only after Save moves them into
        /// entries.
        /// </summary>
        [XmlIgnore]
        public List<ParsedXmlStringEntry> newEntries;
    }

    public class ParsedXmlStringEntry
    {
        [XmlAttribute("id")]
        public string id;

        [XmlAttribute("maxLength")]
        public string maxLength;

        /// <summary>
        /// The element's inner text becomes the localized string.
        /// </summary>
        [XmlText]
        public string localized;
    }
}
