using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using Xunit;

namespace Reflector.Tests
{
	public class ZipEntryEnumeratorTests
	{
		[Fact]
		public void EntriesComeBackOneByOneWithTheirNamesAndBytes()
		{
			// Deflate sends the big entry in dynamic and stored blocks, the tiny one in a fixed block.
			string[] names = { "big.bin", "small.txt", "tiny.txt" };
			byte[][] data = { BigData(), Encoding.ASCII.GetBytes(new string('s', 9000)), Encoding.ASCII.GetBytes("tiny tiny tiny") };
			byte[] deflated = Zip(new string[] { names[0], names[2] }, new byte[][] { data[0], data[2] }, CompressionLevel.Optimal, CompressionLevel.Optimal);

			// ZipArchive on Mono deflates even at NoCompression, so the stored entry (method 0,
			// over two 4 KB reads) is a local header written here, put between the other two.
			MemoryStream zip = new MemoryStream();
			int second = 30 + BitConverter.ToUInt16(deflated, 26) + BitConverter.ToUInt16(deflated, 28) + BitConverter.ToInt32(deflated, 18);
			zip.Write(deflated, 0, second);
			BinaryWriter writer = new BinaryWriter(zip);
			writer.Write(0x04034b50);
			// Version, flags, method 0, time, date and a CRC that the reader does not check.
			writer.Write(new byte[14]);
			writer.Write(data[1].Length);
			writer.Write(data[1].Length);
			writer.Write((short)names[1].Length);
			writer.Write((short)0);
			writer.Write(Encoding.ASCII.GetBytes(names[1]));
			writer.Write(data[1]);
			writer.Flush();
			zip.Write(deflated, second, deflated.Length - second);
			zip.Position = 0;

			using (ZipEntryEnumerator entries = new ZipEntryEnumerator(zip))
			{
				for (int i = 0; i < names.Length; i++)
				{
					Assert.True(entries.MoveNext());
					ZipEntry entry = (ZipEntry)entries.Current;
					Assert.Equal(names[i], entry.Name);
					Assert.Equal(data[i], entry.Data);
				}

				Assert.False(entries.MoveNext());
			}
		}

		[Fact]
		public void EncryptedEntryThrowsNotSupported()
		{
			byte[] zip = Zip(new string[] { "a.txt" }, new byte[][] { new byte[] { 1, 2, 3 } }, CompressionLevel.Optimal);
			// Bit 0 of the general-purpose flags, which start at byte 6 of the local header.
			zip[6] |= 1;

			using (ZipEntryEnumerator entries = new ZipEntryEnumerator(new MemoryStream(zip)))
			{
				Assert.Throws<NotSupportedException>(() => entries.MoveNext());
			}
		}

		/// <summary>
		/// About 100 KB: repeated lines, letters of a small alphabet that need their own
		/// Huffman codes, a random kilobyte that comes back over 24 KB later (the farthest
		/// distance codes), and random bytes at the end that do not compress.
		/// </summary>
		private static byte[] BigData()
		{
			Random random = new Random(1);
			byte[] chunk = new byte[1024];
			random.NextBytes(chunk);
			MemoryStream data = new MemoryStream();
			for (int i = 0; i < 300; i++)
			{
				byte[] line = Encoding.ASCII.GetBytes("line " + (i % 7) + " comes again; ");
				data.Write(line, 0, line.Length);
				for (int j = 0; j < 200; j++)
					data.WriteByte((byte)('a' + random.Next(8)));

				if (i % 120 == 0)
					data.Write(chunk, 0, chunk.Length);
			}

			byte[] noise = new byte[40000];
			random.NextBytes(noise);
			data.Write(noise, 0, noise.Length);
			return data.ToArray();
		}

		/// <summary>
		/// Written to a MemoryStream, which can seek, so the sizes go into the local headers.
		/// </summary>
		private static byte[] Zip(string[] names, byte[][] data, params CompressionLevel[] levels)
		{
			MemoryStream stream = new MemoryStream();
			using (ZipArchive archive = new ZipArchive(stream, ZipArchiveMode.Create, true))
			{
				for (int i = 0; i < names.Length; i++)
				{
					using (Stream entry = archive.CreateEntry(names[i], levels[i]).Open())
						entry.Write(data[i], 0, data[i].Length);
				}
			}

			return stream.ToArray();
		}
	}
}
