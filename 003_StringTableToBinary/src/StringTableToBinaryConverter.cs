/*
 * Turns an XML string table file into the binary form that BinaryStringTableReader reads. Each
 * entry's id is hashed with the shared hash function and stored with its text in a dictionary
 * keyed by hash, which is then written out record by record. Convert stops at the first failure,
 * so no output file is created when the input is missing or two ids share a hash. The dictionary
 * is instance state and is cleared at the start of each conversion.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;

using Object = System.Object;

namespace StringTableToBinary
{
    public class StringTableToBinaryConverter
    {
        public bool Convert(string inputFile, string outputFile)
        {
            ParsedXmlStringTable table = ParsedXmlStringTable.LoadFile(inputFile);

            if (table == null)
            {
                // LoadFile returns null only when the file is missing, hence this message.
                StringTableToBinaryGlobal.Log("(" + inputFile + ") does not exists in the file system.");
                return false;
            }

            if (!LoadHashes(table))
            {
                return false;
            }

            WriteHashes(outputFile);

            return true;
        }

        private bool LoadHashes(ParsedXmlStringTable parsedTable)
        {
            m_Hashes.Clear();
            foreach (var parsedEntry in parsedTable.content.entries)
            {
                var hash = StringTableToBinaryGlobal.GetHashCode(parsedEntry.id);
                StringTableEntry entry;
                
                // Both exact duplicate ids and distinct ids with equal hashes land here. For
                // example, "Aa" and "BB" both hash to 2112.
                if (m_Hashes.TryGetValue(hash, out entry))
                {
                    StringTableToBinaryGlobal.Log("Couldn't add key (" + parsedEntry.id + ") because of hash collision with key (" + entry.Key + ").");
                    return false;
                }
                entry = new StringTableEntry(parsedEntry.id, parsedEntry.localized);
                m_Hashes.Add(hash, entry);
            }
            return true;
        }

        private void WriteHashes(string outputFile)
        {
            using (var fileStream = File.Open(outputFile, FileMode.Create, FileAccess.Write))
            using (var binaryWriter = new BinaryWriter(fileStream, Encoding.UTF8))
            {
                // Records are written in dictionary enumeration order, not sorted. Each is a
                // 4-byte hash followed by a length-prefixed UTF-8 string.
                foreach (var hash in m_Hashes)
                {
                    binaryWriter.Write(hash.Key);
                    // Null text is written as an empty string, because BinaryWriter.Write(string)
                    // throws on null.
                    binaryWriter.Write(hash.Value.Text != null ? hash.Value.Text : "");
                }
            }
        }

        private class StringTableEntry
        {
            public string Key;
            public string Text;

            public StringTableEntry(string key, string text)
            {
                Key = key;
                Text = text;
            }
        }

        private Dictionary<int, StringTableEntry> m_Hashes = new Dictionary<int, StringTableEntry>();
    }
}
