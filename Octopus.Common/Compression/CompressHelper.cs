/*
 * Packs files into zip archives and reads the first file of one back as text, using SharpZipLib,
 * and gzips strings into a length-prefixed byte array that UnZipText turns back into a string. The
 * path overload of ZipFiles checks its inputs, then hands off to the byte-array overload and
 * writes that result to disk. Text is compressed as UTF-16 in 1024-char blocks, with the
 * uncompressed byte count stored in the first four bytes. UnZipText logs any failure and rethrows
 * it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json.Bson;
using Octopus.Common;

namespace Octopus.Common.Compression
{
	public class CompressHelper
	{
		/// <summary>
		/// Unzips the first file.
		/// </summary>
		/// <param name="filebuffer">The filebuffer.</param>
		/// <returns></returns>
		public static string UnZipFirstFile(byte[] filebuffer)
		{
			string strResult = null;
			using (MemoryStream fsIn = new MemoryStream(filebuffer))
			{
				ZipInputStream zipStream = new ZipInputStream(fsIn);
				ZipEntry theEntry;
				// Directory entries are skipped, so an archive that holds only folders, or
				// nothing, returns null.
				while ((theEntry = zipStream.GetNextEntry()) != null)
				{
					if (!theEntry.IsDirectory)
					{
						// StreamReader without an explicit encoding reads UTF-8 unless a byte
						// order mark says otherwise.
						strResult = new StreamReader(zipStream).ReadToEnd();
						break;
					}
				}
				zipStream.Close();
				zipStream.Dispose();
			}
			return strResult;
		}

		/// <summary>
		/// Zips the files.
		/// </summary>
		/// <param name="filesToZip">The files to zip.</param>
		/// <param name="path">The path.</param>
		/// <param name="compression">The compression.</param>
		public static void ZipFiles(List<string> filesToZip, string path, int compression)
		{
			if (compression < 0 || compression > 9)
			{
				throw new ArgumentException("Invalid compression rate.");
			}
			// Only the target's parent folder must exist; an existing file at path is overwritten
			// by WriteAllBytes.
			if (!Directory.Exists(new FileInfo(path).Directory.ToString()))
			{
				throw new ArgumentException("The Path does not exist.");
			}
			// Every file is checked before anything is zipped, so one missing file throws and
			// nothing is written.
			foreach (string file in filesToZip)
			{
				if (!File.Exists(file))
				{
					throw new ArgumentException(string.Format("The File{0}does not exist!", file));
				}
			}
			byte[] buffer = ZipFiles(filesToZip, compression);
			File.WriteAllBytes(path, buffer);
		}

		/// <summary>
		/// Zips the files.
		/// </summary>
		/// <param name="filesToZip">The files to zip.</param>
		/// <param name="compression">The compression.</param>
		/// <returns></returns>
		public static byte[] ZipFiles(List<string> filesToZip, int compression)
		{
			if (compression < 0 || compression > 9)
			{
				throw new ArgumentException("Invalid compression rate.");
			}
			foreach (string file in filesToZip)
			{
				if (!File.Exists(file))
				{
					throw new ArgumentException(string.Format("The File{0}does not exist!", file));
				}
			}
			//Go Zip Go
			byte[] bufferReturn = null;
			Crc32 crc = new Crc32();
			using (MemoryStream memorystream = new MemoryStream())
			{
				using (ZipOutputStream zipstream = new ZipOutputStream(memorystream))
				{
					zipstream.SetLevel(compression);
					for (int i = 0; i < filesToZip.Count; i++)
					{
						// Only the file name is kept, so all entries sit at the archive's root.
						ZipEntry entry = new ZipEntry(Path.GetFileName(filesToZip[i]));
						entry.DateTime = DateTime.Now;
						using (FileStream fs = File.OpenRead(filesToZip[i]))
						{
							byte[] buffer = new byte[fs.Length];
							fs.Read(buffer, 0, buffer.Length);
							entry.Size = fs.Length;
							fs.Close();
							// The one Crc32 instance is shared across entries; without Reset each
							// CRC would also cover the earlier files.
							crc.Reset();
							crc.Update(buffer);
							entry.Crc = crc.Value;
							// Size and Crc are set before PutNextEntry, so the entry header
							// carries them.
							zipstream.PutNextEntry(entry);
							zipstream.Write(buffer, 0, buffer.Length);
						}
					}
					// Finish writes the archive's central directory; ToArray still returns the
					// bytes after the MemoryStream is closed.
					zipstream.Finish();
				}
				bufferReturn = memorystream.ToArray();
			}

			return bufferReturn;
		}

		#region  压缩文本内容
		/// <summary>
		/// 压缩文本内容
		/// 这里用的是gzip
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		public static byte[] ZipText(string text)
		{
			if (String.IsNullOrEmpty(text))
			{
				// An empty result has no 4-byte length header.
				return new byte[] { };
			}

			using (MemoryStream ms = new MemoryStream())
			{
				Int32 count = 0;
				// leaveOpen is true, so ms stays usable once disposing the GZipStream has flushed
				// its last block.
				using (var zip = new GZipStream(ms, CompressionMode.Compress, true))
				{
					int defSize = 1024;
					int offSet = 0;

					while (offSet < text.Length)
					{
						// Blocks are at most 1024 chars: 2500 chars go as 1024, 1024 and 452.
						int blockSize = text.Length - offSet < defSize ? text.Length - offSet : defSize;//防止大文件时，不断进行截取，导致性能下降
						// A block that would end inside a surrogate pair is one char shorter.
						if (offSet + blockSize < text.Length && char.IsHighSurrogate(text[offSet + blockSize - 1])) blockSize--;
						char[] buffer = new char[blockSize];
						text.CopyTo(offSet, buffer, 0, blockSize);

						//转换为字节数组
						byte[] rawData = System.Text.Encoding.Unicode.GetBytes(buffer);
						zip.Write(rawData, 0, rawData.Length);
						count += rawData.Length;
						offSet += blockSize;
					}
				}

				//创建新数组用来存放文本长度的byte和真正文本内容
				byte[] prefixedBuffer = new byte[4 + ms.Length];
				System.Buffer.BlockCopy(ms.ToArray(), 0, prefixedBuffer, 4, (Int32)ms.Length);
				System.Buffer.BlockCopy(BitConverter.GetBytes(count), 0, prefixedBuffer, 0, 4);

				return prefixedBuffer;
			}
		}
		#endregion


		#region  解压文本内容
		/// <summary>
		/// 解压文本内容
		/// </summary>
		/// <param name="buffer"></param>
		/// <returns></returns>
		public static string UnZipText(byte[] buffer)
		{

			// Null gives an empty string instead of an error.
			if (buffer == null)
			{
				return "";
			}
			string result = null;
			try
			{
				using (MemoryStream ms = new MemoryStream())
				{
					int msgLength = BitConverter.ToInt32(buffer, 0);
					// The four-byte length header is skipped by copying from offset 4.
					ms.Write(buffer, 4, buffer.Length - 4);

					byte[] writeData = new byte[1024];
					// The stream must be rewound after writing, or the gzip reader would start at
					// its end.
					ms.Position = 0;
					StringBuilder unzippedText = new StringBuilder();
					// The decoder keeps a byte or a surrogate half that a read ends with for the next
					// read.
					System.Text.Decoder decoder = System.Text.Encoding.Unicode.GetDecoder();
					// Two bytes make one char, so an array as long as the byte buffer always has
					// room.
					char[] chars = new char[writeData.Length];
					using (var zip = new GZipStream(ms, CompressionMode.Decompress))
					{
						int decompressionLength;
						while ((decompressionLength = zip.Read(writeData, 0, writeData.Length)) != 0)
						{
							unzippedText.Append(chars, 0, decoder.GetChars(writeData, 0, decompressionLength, chars, 0));
						}

					}
					result = unzippedText.ToString();
					if (result.EndsWith("\0"))
					{
						// TrimEnd drops every trailing NUL, not just one.
						result = result.TrimEnd('\0');
					}

				}
			}
			catch (Exception ex)
			{
				Log.Default.Error(ex);
				// A bare throw keeps the original stack trace for the caller.
				throw;
			}

			return result;
		}
		#endregion

	}

}
