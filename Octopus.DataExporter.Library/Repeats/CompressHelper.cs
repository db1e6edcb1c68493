/*
 * Returns the text of the first file entry in a zip held in a byte array, read with SharpZipLib's
 * streaming reader over a memory stream.
 */
using ICSharpCode.SharpZipLib.Zip;
using System.IO;

namespace Octopus.DataExporter.Library.Tools
{
    /// <summary>
    /// 压缩帮助类
    /// </summary>
    public class CompressHelper
    {
        /// <summary>
        /// 解压zip字节数据并读取第一个文件内容
        /// </summary>
        /// <param name="filebuffer">压缩文件字节流</param>
        /// <returns></returns>
        public static string UnZipFirstFile(byte[] filebuffer)
        {
            string filecontent = null;
            //解压zip文件
            using (MemoryStream ms = new MemoryStream(filebuffer))
            {
                ZipInputStream s = new ZipInputStream(ms);

                ZipEntry theEntry;
                // Directory entries are skipped, and the loop breaks at the first file, so later
                // entries are never read.
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    if (!theEntry.IsDirectory)
                    {
                        //读取文件内容
                        StreamReader sr = new StreamReader(s);

                        filecontent = sr.ReadToEnd();

                        break;
                    }
                }

                s.Close();
                s.Dispose();
            }
            // Stays null when the archive holds no file entry.
            return filecontent;
        }
    }
}
