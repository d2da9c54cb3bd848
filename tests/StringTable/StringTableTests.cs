/*
 * Tests the string-table tooling: XML-to-binary conversion, the binary reader over a file or a
 * byte array, and editing and saving parsed XML tables. Each test instance gets its own temporary
 * directory and routes the tool's log into a list that tests inspect.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using StringTableToBinary;
using Xunit;

namespace Tests.StringTable
{
	public class StringTableTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for every test, so each test gets its own directory, which
		/// Dispose deletes.
		/// </summary>
		readonly string m_Dir = Directory.CreateTempSubdirectory().FullName;
		readonly List<string> m_Log = new List<string>();

		public StringTableTests() { StringTableToBinaryGlobal.LoggingDelegate = m_Log.Add; }

		public void Dispose()
		{
			// These are static, so they are cleared to keep a test's logger or validator from
			// leaking into the next one.
			StringTableToBinaryGlobal.LoggingDelegate = null;
			StringTableToBinaryGlobal.StringTest = null;
			Directory.Delete(m_Dir, true);
		}

		/// <summary>
		/// Writes the given text elements inside a table with lang "FR" and name "T", always at the
		/// same path in the test directory.
		/// </summary>
		string Table(string texts)
		{
			string path = Path.Combine(m_Dir, "t.xml");
			File.WriteAllText(path, "<contents><content lang=\"FR\" name=\"T\">" + texts + "</content></contents>");
			return path;
		}

		[Fact]
		public void ConvertWritesHashAndTextPairs()
		{
			string bin = Path.Combine(m_Dir, "t.bin");
			Assert.True(new StringTableToBinaryConverter().Convert(Table("<text id=\"ab\" maxLength=\"9\">Hi</text><text id=\"a\">Ä</text><text id=\"e\"/>"), bin));
			// "ab" hashes to 97*31+98 = 0x0C21; "Ä" is two UTF-8 bytes; an empty element is written as "".
			Assert.Equal("210C0000024869" + "6100000002C384" + "6500000000", Convert.ToHexString(File.ReadAllBytes(bin)));
		}

		[Fact]
		public void ConvertAbortsBeforeOpeningTheOutput()
		{
			string bin = Path.Combine(m_Dir, "t.bin");
			// Prior content lets the test prove both failed conversions leave the output
			// untouched.
			File.WriteAllText(bin, "old");
			// "Aa" and "BB" share a Java hash; a repeated id takes the same path.
			Assert.False(new StringTableToBinaryConverter().Convert(Table("<text id=\"Aa\">1</text><text id=\"BB\">2</text>"), bin));
			Assert.False(new StringTableToBinaryConverter().Convert(Path.Combine(m_Dir, "none.xml"), bin));
			Assert.Equal("old", File.ReadAllText(bin));
			// The collision message is logged first, then the missing-file message.
			Assert.Contains("(BB) because of hash collision with key (Aa)", m_Log[0]);
			Assert.Contains("does not exists", m_Log[1]);
		}

		[Fact]
		public void ReaderReadsPairsFromFileAndBytes()
		{
			MemoryStream s = new MemoryStream();
			BinaryWriter w = new BinaryWriter(s);
			// BinaryWriter writes the same int-then-length-prefixed-string layout that the reader
			// expects.
			w.Write(-5); w.Write("x"); w.Write(7); w.Write("yz");
			string bin = Path.Combine(m_Dir, "t.bin");
			File.WriteAllBytes(bin, s.ToArray());
			foreach (BinaryStringTableReader r in new[] { BinaryStringTableReader.CreateFileReader(bin), BinaryStringTableReader.CreateDataReader(s.ToArray()) })
				using (r)
				{
					int hash; string text;
					Assert.True(r.GetEntry(out hash, out text));
					Assert.Equal((-5, "x"), (hash, text));
					Assert.True(r.GetEntry(out hash, out text));
					Assert.Equal((7, "yz"), (hash, text));
					// GetEntry returns false once the data runs out.
					Assert.False(r.GetEntry(out hash, out text));
				}
		}

		[Fact]
		public void ReaderFailures()
		{
			// A hash of 1 and a length prefix of 5 followed by only one byte makes the string read
			// run past the end.
			using (BinaryStringTableReader r = BinaryStringTableReader.CreateDataReader(new byte[] { 1, 0, 0, 0, 5, 65 }))
				Assert.Throws<EndOfStreamException>(() => r.GetEntry(out _, out _));
			Assert.Null(BinaryStringTableReader.CreateFileReader(Path.Combine(m_Dir, "none.bin")));
			Assert.Null(BinaryStringTableReader.CreateFileReader(""));
			Assert.Null(BinaryStringTableReader.CreateDataReader(new byte[0]));
			// These failures log three messages in total.
			Assert.Equal(3, m_Log.Count);
		}

		[Fact]
		public void EditAddsAndSavesSorted()
		{
			ParsedXmlStringTable t = ParsedXmlStringTable.LoadFile(Table("<text id=\"b\" maxLength=\"9\">B</text><text id=\"a\">A</text>"));
			t.AddNewString("c", "C", "4");
			Assert.Equal("C", t.GetEntry("c").localized);
			string path = Path.Combine(m_Dir, "out.xml");
			Assert.True(t.Save(path));

			ParsedXmlStringTable back = ParsedXmlStringTable.LoadData(File.ReadAllText(path));
			Assert.Equal("FR", back.content.lang);
			// Saved entries come back sorted by id, and an entry without maxLength reads back as
			// empty.
			Assert.Equal(new[] { "a:A:", "b:B:9", "c:C:4" }, back.content.entries.Select(e => e.id + ":" + e.localized + ":" + e.maxLength));
		}

		[Fact]
		public void EditRules()
		{
			Assert.Null(ParsedXmlStringTable.LoadFile(Path.Combine(m_Dir, "none.xml")));

			ParsedXmlStringTable empty = new ParsedXmlStringTable();
			empty.Initialize();
			Assert.Equal(("ENG_US", "StringTable", 0), (empty.content.lang, empty.content.name, empty.content.entries.Length));

			ParsedXmlStringTable t = ParsedXmlStringTable.LoadData("<contents><content name=\"T\"><text id=\"b\">B</text><text id=\"a\">A</text></content></contents>");
			t.AddNewString("a", "new", null);
			// A content element without a lang attribute takes the default "ENG_US".
			Assert.Equal(("ENG_US", "T"), (t.content.lang, t.content.name));
			Assert.Equal("new", t.GetEntry("a").localized);

			// The validator rejects only key "b", so the save must fail, write no file and log
			// exactly its message.
			StringTableToBinaryGlobal.StringTest = (string key, string text, out string message) => { message = "bad " + key; return key != "b"; };
			string path = Path.Combine(m_Dir, "out.xml");
			Assert.False(t.Save(path));
			Assert.False(File.Exists(path));
			Assert.Equal("bad b", m_Log.Single());
			// Even after the failed save the entries are sorted by id, and the re-added "a" counts
			// as its own entry, making three.
			Assert.Equal("b", t.content.entries.Last().id);
			Assert.Equal(3, t.content.entries.Length);
		}
	}
}
