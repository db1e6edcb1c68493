/*
 * Packs text into a length-prefixed GZip buffer and unpacks it again, and separately reads the
 * first file out of a ZIP archive. ZipText encodes the string as little-endian UTF-16, gzips it
 * and puts a 4-byte length in front. UnZipText skips those 4 bytes, gunzips the rest and decodes
 * UTF-16, so the two only work as a pair. UnZipFirstFile reads standard ZIP archives through
 * SharpZipLib and shares nothing with them.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using ICSharpCode.SharpZipLib.Zip;
using System.Text;
using System;
namespace Octopus.API.SDK
{
    internal class CompressHelper
    {
        /// <summary>
        /// 解压方法
        /// </summary>
        /// <param name="filebuffer">压缩文件Buffer</param>
        /// <returns>解压后的第一个文件字符串，如果没有文件，返回null</returns>
        public static string UnZipFirstFile(byte[] filebuffer)
        {
            // Stays null when the archive holds no entries or only directory entries.
            string resultstr = null;
            using (MemoryStream ms = new MemoryStream(filebuffer))
            {
                ZipInputStream zipis = new ZipInputStream(ms);
                ZipEntry ze = zipis.GetNextEntry();
                while (ze != null)
                {
                    if (!ze.IsDirectory)
                    {
                        // After GetNextEntry the ZIP stream yields only this entry's uncompressed
                        // bytes. StreamReader with no encoding reads UTF-8 unless a byte order
                        // mark says otherwise. The break means later files are never read.
                        resultstr = new StreamReader(zipis).ReadToEnd();
                        break;
                    }
                    ze = zipis.GetNextEntry();
                }
                zipis.Close();
                zipis.Dispose();
            }
            return resultstr;
        }

        /// <summary>
        /// 把string值转化为压缩后的字节数组
        /// </summary>
        /// <param name="text">要压缩的字符串</param>
        /// <returns></returns>
        public static byte[] ZipText(string text)
        {
            // Null or empty text gives an empty array, without the 4-byte prefix.
            if (string.IsNullOrEmpty(text)) { return new byte[0]; }
            byte[] buffers = null;
            try
            {
                char[] _Data = text.ToCharArray();
                List<byte> buffList = new List<byte>(_Data.Length * 4);
                int pos = 0;
                int sizePerTime = 1024;
                // Encodes in 1024-char slices; the strict < leaves the last slice, possibly a full
                // 1024 chars, to the line after the loop. For 2500 chars that means two 1024
                // slices, then 452. A slice that would end inside a surrogate pair is one char
                // shorter, so the pair is encoded whole.
                while (pos + sizePerTime < _Data.Length)
                {
                    int count = char.IsHighSurrogate(_Data[pos + sizePerTime - 1]) ? sizePerTime - 1 : sizePerTime;
                    buffList.AddRange(Encoding.Unicode.GetBytes(_Data, pos, count));
                    pos += count;
                }
                buffList.AddRange(Encoding.Unicode.GetBytes(_Data, pos, _Data.Length - pos));
                // Holds 2 bytes per char, so "ab" gives 4 bytes, and a surrogate pair adds 4.
                byte[] _OrgBuff = buffList.ToArray();
                buffList.Clear(); buffList = null;
                using (MemoryStream resultStream = new MemoryStream())
                {
                    // leaveOpen is true so resultStream outlives the GZipStream. Disposing the
                    // GZipStream at the end of this block writes the final block and the GZip
                    // footer, and that must happen before resultStream is read back.
                    using (GZipStream compressStream = new GZipStream(resultStream, CompressionMode.Compress, true))
                    {
                        compressStream.Write(_OrgBuff, 0, _OrgBuff.Length);
                    }
                    resultStream.Position = 0;
                    byte[] zipBytes = new byte[resultStream.Length];
                    resultStream.Read(zipBytes, 0, zipBytes.Length);
                    // Layout is 4 length bytes, then the GZip data.
                    buffers = new byte[zipBytes.Length + 4];
                    Buffer.BlockCopy(zipBytes, 0, buffers, 4, zipBytes.Length);
                    // The prefix is the UTF-16 byte count, not the char count, in the machine's
                    // byte order from BitConverter; for "ab" it is 4.
                    Buffer.BlockCopy(BitConverter.GetBytes(_OrgBuff.Length), 0, buffers, 0, 4);
                }
                _OrgBuff = null; GC.Collect();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return buffers;
        }

        /// <summary>
        /// 解压数字字符数组
        /// </summary>
        /// <param name="buffer">压缩后的字节数组，前4字节为原始数据长度</param>
        /// <returns></returns>
        public static string UnZipText(byte[] buffer)
        {
            // A null buffer gives an empty string, not null.
            if (buffer == null) { return ""; }
            string unZipString = null;
            try
            {
                using (MemoryStream resultStream = new MemoryStream())
                {
                    int l = BitConverter.ToInt32(buffer, 0);
                    // Copies everything after the 4-byte prefix written by ZipText.
                    resultStream.Write(buffer, 4, buffer.Length - 4);
                    byte[] innBuff = new byte[1024];
                    resultStream.Position = 0;
                    StringBuilder result = new StringBuilder();
                    // The decoder keeps a byte or a surrogate half that a chunk ends with for the
                    // next chunk.
                    Decoder decoder = Encoding.Unicode.GetDecoder();
                    // A 1024-byte read decodes to at most 513 chars, even with a byte carried over
                    // from the last read, so this buffer is never overrun.
                    char[] chars = new char[innBuff.Length];
                    using (GZipStream unStream = new GZipStream(resultStream, CompressionMode.Decompress))
                    {
                        int readSize = 0;
                        while ((readSize = unStream.Read(innBuff, 0, innBuff.Length)) != 0)
                        {
                            result.Append(chars, 0, decoder.GetChars(innBuff, 0, readSize, chars, 0));
                        }
                    }
                    unZipString = result.ToString();
                    // Only trailing NUL chars are removed, so "ab\0\0" comes back as "ab"; NULs
                    // elsewhere stay.
                    if (unZipString.EndsWith("\0"))
                    {
                        unZipString = unZipString.TrimEnd(new char[] { '\0' });
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return unZipString;
        }
    }
}
