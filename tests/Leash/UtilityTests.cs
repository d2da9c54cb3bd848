/*
 * Unit tests that pin small helpers. The checksum and hash wrappers are checked against the
 * framework's own results. The header store must treat names case-insensitively yet keep every
 * added value. The item wrapper must type its values and add a derived spec hash. The last test
 * pins the order in which throne progress entries sort.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using leash.game.scores;
using Xunit;

namespace Tests.Leash
{
	public class UtilityTests
	{
		[Fact]
		public void Crc32IsTheStandardOne()
		{
			// This is the usual CRC-32 check value for ASCII "123456789". The unchecked cast is
			// needed because the value exceeds int.MaxValue, and the hash is compared as a signed
			// int.
			Assert.Equal(unchecked((int)0xCBF43926), ZCRC32.ComputeHash(Encoding.ASCII.GetBytes("123456789")));
		}

		[Fact]
		public void Sha256HashesWholeBufferOrSlice()
		{
			byte[] b = Encoding.ASCII.GetBytes("abcdef");
			Assert.Equal(SHA256.HashData(b), ZSHA256.ComputeHash(b));
			// The slice overload takes offset 1 and count 3, so its result must equal the hash of
			// "bcd".
			Assert.Equal(SHA256.HashData(b.Skip(1).Take(3).ToArray()), ZSHA256.ComputeHash(b, 1, 3));
		}

		[Fact]
		public void HeadersKeepEveryValueUnderOneName()
		{
			HTTP.Headers h = new HTTP.Headers();
			h.Add("Set-Cookie", "a");
			h.Add("set-cookie", "b");
			h.Set("HOST", "x");
			h.Set("Host", "y");
			Assert.Equal("a", h.Get("SET-COOKIE"));
			MemoryStream s = new MemoryStream();
			h.Write(new BinaryWriter(s));
			// Add keeps both cookie values under the first spelling, "Set-Cookie". Set replaces
			// the value but keeps the name as first set, "HOST". Every line ends in CRLF.
			Assert.Equal("Set-Cookie: a\r\nSet-Cookie: b\r\nHOST: y\r\n", Encoding.UTF8.GetString(s.ToArray()));
		}

		[Fact]
		public void CItemWrapsValuesAndAddsSpecHash()
		{
			CItem item = new CItem();
			item.Add("name", "x");
			item.Add("n", 3);
			Hashtable ht = item.GetHT();
			Assert.Equal("x", ((Hashtable)ht["name"])["S"]);
			Assert.Equal("3", ((Hashtable)ht["n"])["N"]);
			// The spec hash is the hash of keys and values joined in insertion order,
			// "name"+"x"+"n"+"3", written as eight hex digits of its unsigned value.
			Assert.Equal(((uint)"namexn3".GetHashCode()).ToString("x8"), ((Hashtable)ht["specHash"])["S"]);
		}

		[Fact]
		public void ThroneEntriesSortSnowballFirstThenCarrots()
		{
			List<OrangeThroneProgressEntry> e = new List<OrangeThroneProgressEntry>
			{
				new OrangeThroneProgressEntry("a", 50, false),
				new OrangeThroneProgressEntry("b", 5, true),
				new OrangeThroneProgressEntry("c", int.MinValue, false),
				new OrangeThroneProgressEntry("d", 12, true),
			};
			e.Sort(new OrangeThroneProgressEntryComparer());
			// Entries with the flag set come first, by carrots descending (12 then 5). The rest
			// follow by carrots descending, so int.MinValue lands last: d, b, a, c.
			Assert.Equal("dbac", string.Concat(e.Select(x => x.UserID)));
		}
	}
}
