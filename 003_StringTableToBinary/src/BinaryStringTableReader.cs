/*
 * Reads back the binary string table as a run of records, each a 32-bit key hash followed by a
 * length-prefixed string, from a file or an in-memory byte array. Callers get an instance from one
 * of the two factory methods, which log and return null on bad input. They then call GetEntry
 * until it returns false and dispose the reader to close the stream.
 */
using System;
using System.IO;

namespace StringTableToBinary
{
    public class BinaryStringTableReader : IDisposable
    {
        private BinaryStringTableReader(Stream stream)
        {
            m_Stream = stream;
            m_BinaryReader = new BinaryReader(stream);
        }

        public long Length
        {
            get
            {
                // Reports the byte length of the underlying stream, not a count of entries.
                return m_BinaryReader == null ? 0 : m_BinaryReader.BaseStream.Length;
            }
        }

        public static BinaryStringTableReader CreateFileReader(string filepath)
        {
            if (String.IsNullOrEmpty(filepath))
            {
                StringTableToBinaryGlobal.Log("Must specify a file path.");
                return null;
            }
            if (!File.Exists(filepath))
            {
                StringTableToBinaryGlobal.Log("(" + filepath + ") does not exists in the file system.");
                return null;
            }
            return new BinaryStringTableReader(new FileStream(filepath, FileMode.Open, FileAccess.Read));
        }

        public static BinaryStringTableReader CreateDataReader(byte[] data)
        {
            if (data == null || data.Length == 0)
            {
                StringTableToBinaryGlobal.Log("Can't read a string table from empty data.");
                return null;
            }
            return new BinaryStringTableReader(new MemoryStream(data));
        }

        /// <summary>
        /// At the exact end of the stream this returns false with keyHash -1 and text null.
        /// Otherwise it reads one Int32 and one length-prefixed string, the same layout the
        /// converter writes.
        /// </summary>
        public bool GetEntry(out int keyHash, out string text)
        {
            if (m_BinaryReader.BaseStream.Position == m_BinaryReader.BaseStream.Length)
            {
                keyHash = -1;
                text = null;
                return false;
            }

            keyHash = m_BinaryReader.ReadInt32();
            text = m_BinaryReader.ReadString();
            return true;
        }

        public void Dispose()
        {
            m_BinaryReader.Close();
            m_Stream.Dispose();
        }

        BinaryReader m_BinaryReader;
        Stream m_Stream;
    }
}
