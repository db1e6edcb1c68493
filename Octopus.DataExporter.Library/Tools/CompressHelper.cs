/*
 * Builds and reads zip archives in memory with SharpZipLib. UnZipFirstFile walks the entries of an
 * archive held in a byte array, skips folder entries and returns the text of the first file it
 * finds. The byte-array ZipFiles overload reads each listed file whole, sets the entry's name,
 * time, size and CRC, and writes it into a zip stream backed by memory. The path overload checks
 * its arguments, calls that overload and writes the resulting bytes to disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;

namespace Octopus.DataExporter.Library.Tools
{
    public class CompressHelper
    {
        /// <summary>
        /// Returns null when the archive has no file entries, for example when it holds only
        /// folders. Only the first file is read, because the loop breaks right after it.
        /// </summary>
        public static string UnZipFirstFile(byte[] filebuffer)
        {
            string fileStr = null;
            using (MemoryStream ms = new MemoryStream(filebuffer))//prepare a memory stream from byte buffer
            {
                ZipInputStream zipInputStream = new ZipInputStream(ms);//unzip the stream
                ZipEntry ze = zipInputStream.GetNextEntry();//get the first entry in the stream
                while (ze != null)
                {
                    // Folder entries carry no content, so the loop moves on to the next entry
                    // instead of reading one.
                    if (ze.IsDirectory)
                    {
                        ze = zipInputStream.GetNextEntry();
                        continue;
                    }

                    // The reader only gets the current entry's data, because the zip stream stops
                    // at the end of that entry. Without an explicit encoding, StreamReader uses
                    // its default detection.
                    StreamReader sr = new StreamReader(zipInputStream);
                    fileStr = sr.ReadToEnd();
                    break;
                }
                zipInputStream.Close();
                zipInputStream.Dispose();
            }
            return fileStr;
        }

        public static void ZipFiles(List<string> filesToZip, string path,int compression)
        {

            if (compression < 0 || compression > 9) throw new ArgumentException("Invalid compression rate.");

            // Only the parent folder of the target has to exist. If a file already exists at the
            // path, WriteAllBytes replaces it.
            if (!Directory.Exists(new FileInfo(path).Directory.ToString())) throw new ArgumentException("The Path does not exist.");

            foreach (var file in filesToZip)
                if (!File.Exists(file)) throw new ArgumentException(String.Format("The File{0}does not exist!", file));

            var zippedStuff = ZipFiles(filesToZip, compression);
            File.WriteAllBytes(path, zippedStuff);
        }

        public static byte[] ZipFiles(List<string> filesToZip, int compression)
        {
            if (compression < 0 || compression > 9)
                throw new ArgumentException("Invalid compression rate.");

            foreach (var file in filesToZip)
                if (!File.Exists(file))
                    throw new ArgumentException(String.Format("The File{0}does not exist!", file));

            byte[] zippedStuff = null;
            var crc = new Crc32();
            using (MemoryStream outputMemStream = new MemoryStream())
            {
                using (ZipOutputStream zipStream = new ZipOutputStream(outputMemStream))
                {
                    zipStream.SetLevel(compression); //0-9, 9 being the highest level of compression

                    for (int i = 0; i < filesToZip.Count; i++)
                    {
                        // The entry is named by file name only, so two inputs with the same name
                        // in different folders give two entries with the same name.
                        var newEntry = new ZipEntry(Path.GetFileName(filesToZip[i]));
                        newEntry.DateTime = DateTime.Now;

                        using (FileStream fileStream = File.OpenRead(filesToZip[i]))
                        {
                            // The whole file is loaded into a single buffer sized to its length.
                            byte[] buffer = new byte[fileStream.Length];
                            fileStream.Read(buffer, 0, buffer.Length);
                            newEntry.Size = fileStream.Length;
                            fileStream.Close();

                            // A single Crc32 instance is reused for every entry. Without Reset,
                            // each checksum would also include the bytes of the files before it.
                            crc.Reset();
                            crc.Update(buffer);
                            newEntry.Crc = crc.Value;

                            zipStream.PutNextEntry(newEntry);
                            zipStream.Write(buffer, 0, buffer.Length);
                        }
                    }
                    // Finish writes the archive's closing directory, so the array taken from the
                    // memory stream below is a complete zip.
                    zipStream.Finish();
                }
                zippedStuff = outputMemStream.ToArray();
            }
            return zippedStuff;
        }
    }
}
