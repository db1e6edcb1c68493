/*
 * Static helpers for local folders and files, network shares and file hashes. Most methods catch
 * their errors, send them to LogHelper, and then return false, null or an empty string, or do
 * nothing. CreateFolder, GetDirectorySize and DirectoryCopy let I/O exceptions through to the
 * caller. SaveFile2ShareFolder chains the share steps: a kernel32 _lopen probe in
 * CheckWritePermission, then ConnectFolder if the folder is not seen or the probe fails, then
 * CopyFile. MD5File and SHA1File both pass through HashFile, HashData and ByteArrayToHexString to
 * give an uppercase hex digest.
 */
namespace Octopus.Plugin.Management.Utils
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography;

    public class FileHelper
    {
        /// <summary>
        /// This field is public and not readonly, so callers can reassign it; HTML_PATH and
        /// TEMP_PATH are computed from its value at type initialization and do not follow later
        /// changes.
        /// </summary>
        public static string BASE_PATH = AppDomain.CurrentDomain.BaseDirectory;

        public static string HTML_PATH = System.IO.Path.Combine(BASE_PATH, "html");

        /// <summary>
        /// Resolves to the same html folder under BASE_PATH as HTML_PATH.
        /// </summary>
        public static string TEMP_PATH = System.IO.Path.Combine(BASE_PATH, "html");

        /// <summary>
        /// Win32 imports used only by CheckWritePermission, to try opening a file and then release
        /// the handle.
        /// </summary>
        [DllImport("kernel32")]
        private static extern IntPtr _lopen(string lpPathName, int iReadWrite);
        [DllImport("kernel32")]
        private static extern bool CloseHandle(IntPtr hObject);
        private const int OF_READWRITE = 2;
        /// <summary>
        /// Combined with OF_READWRITE (2 | 0x40 = 0x42), the probe asks for read-write access
        /// without denying other processes any access.
        /// </summary>
        private const int OF_SHARE_DENY_NONE = 0x40; 
        /// <summary>
        /// _lopen signals failure by returning this value, which is -1.
        /// </summary>
        private static readonly IntPtr HFILE_ERROR = new IntPtr(-1);

        
        /// <summary>
        /// Local application data path.
        /// </summary>
        private static string _localAppDataPath = string.Empty;

        /// <summary>
        /// Gets the local application data path.
        /// </summary>
        /// <value>The local application data path.</value>
        public static string LocalAppDataPath
        {
            get
            {
                // The path is built on first access and cached, so later reads skip the folder
                // lookup.
                if (string.IsNullOrEmpty(_localAppDataPath))
                {
                    _localAppDataPath = Path.Combine(
                                            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                                            "OctopusSoft");
                }

                // This check runs on every read, so a folder deleted after the first call is
                // recreated; a CreateDirectory failure surfaces as an exception from the getter.
                if (!Directory.Exists(_localAppDataPath))
                {
                    Directory.CreateDirectory(_localAppDataPath);
                }
                return _localAppDataPath;
            }
        }

        /// <summary>
        /// Unlike CreateFolder, errors such as an invalid path or denied access are logged and
        /// returned as false rather than thrown.
        /// </summary>
        public static bool TryCreateFolder(string path)
        {
            if (Directory.Exists(path))
                return true;
            try
            {
                Directory.CreateDirectory(path);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
                return false;
            }
        }

        /// <summary>
        /// Gets the guid.
        /// </summary>
        /// <returns>A new guid as string.</returns>
        public static string GetGuid()
        {
            Guid guid = Guid.NewGuid();
            return guid.ToString();
        }

        /// <summary>
        /// Saves the text format file to disk.
        /// Use UTF-16 encoding engine.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="content">The content.</param>
        public static bool SaveTextFile(string path, string content)
        {
            // An existing file is never overwritten; the attempt is logged at debug level and
            // returns false.
            if (File.Exists(path))
            {
                LogHelper.LogDebug(string.Format("Save file failed, target exist at: {0}", path));
                return false;
            }
            try
            {
                // Encoding.Unicode is UTF-16 little-endian, and WriteAllText writes its byte-order
                // mark before the text.
                File.WriteAllText(path, content, System.Text.Encoding.Unicode);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
                return false;
            }
        }

        /// <summary>
        /// Gets the file buffer.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns>byte[].</returns>
        public static byte[] GetFileBuffer(string filePath)
        {
            // If File.Open fails, for example on a missing file, the exception reaches the caller
            // because it is outside the try; only a failure during reading returns null.
            using (FileStream fileStream = File.Open(filePath, FileMode.Open))
            {
                try
                {
                    List<byte> buffer = new List<byte>();
                    // Reads one byte per call until ReadByte returns -1 at end of stream; an empty
                    // file yields a zero-length array.
                    while (true)
                    {
                        int dataByte = fileStream.ReadByte();
                        if (dataByte == -1)
                            break;
                        byte data = (byte)dataByte;
                        buffer.Add(data);
                    }
                    return buffer.ToArray();
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Exceptions from CreateDirectory propagate; TryCreateFolder is the logged, boolean
        /// variant.
        /// </summary>
        public static void CreateFolder(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        /// <summary>
        /// Any exception in the connect or copy step is caught and logged, so the caller gets no
        /// failure signal; the copy runs whatever ConnectFolder returns.
        /// </summary>
        public static void SaveFile2ShareFolder(string filePath, string shareFolder, string username, string password)
        {
            try
            {
                // Credentials are used to map the share only when the folder cannot be seen without
                // them or the probe reports that the path is not writable.
                if (!Directory.Exists(shareFolder) || !CheckWritePermission(shareFolder))
                {
                    ConnectFolder(shareFolder, username, password);
                }
                CopyFile(filePath, shareFolder);
            }
            catch (Exception ex)
            {
                LogHelper.LogDebug(string.Format("Upload file({0}) to share folder({1}) failure", filePath, shareFolder));
                LogHelper.LogError(ex);
            }
        }

        /// <summary>
        /// Returns true when no file exists at path, so a directory path or a file not yet created
        /// counts as writable. Otherwise it opens the file read-write through _lopen and closes the
        /// handle at once. False means the open failed, for example because another process holds
        /// the file.
        /// </summary>
        public static bool CheckWritePermission(string path)
        {            
            if (!File.Exists(path))
                return true;

            // 文件被打开  
            IntPtr vHandle = _lopen(path, OF_READWRITE | OF_SHARE_DENY_NONE);

            if (vHandle == HFILE_ERROR)
                return false;
            CloseHandle(vHandle);

            return true;
        }

        /// <summary>
        /// Connects the specified folder.
        /// </summary>
        /// <param name="folder">The folder.</param>
        /// <param name="username">The username.</param>
        /// <param name="password">The password.</param>
        /// <returns>Boolean.</returns>
        public static bool ConnectFolder(string folder, string username, string password)
        {
            bool status = false;
            Process process = new Process();
            try
            {
                process.StartInfo.FileName = "net.exe";
                // Builds arguments such as: use "\\server\share" /User:"name" "pw"
                // /PERSISTENT:YES, with each value wrapped by QuoteArgument; PERSISTENT:YES asks
                // Windows to restore the mapping at later logons.
                process.StartInfo.Arguments = "use " + QuoteArgument(folder) + " /User:" + QuoteArgument(username) + " " + QuoteArgument(password) + " /PERSISTENT:YES";
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardInput = true;
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;
                process.StartInfo.CreateNoWindow = true;
                process.Start();
                // Polls in one-second steps until net.exe exits, with no overall time limit.
                while (!process.HasExited)
                {
                    process.WaitForExit(1000);
                }
                // Success means net.exe wrote nothing to standard error; the exit code is not
                // checked, and any exception leaves status false.
                string errormsg = process.StandardError.ReadToEnd();
                process.StandardError.Close();

                if (string.IsNullOrEmpty(errormsg))
                {
                    status = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
            }
            finally
            {
                process.Close();
                process.Dispose();
            }
            return status;
        }

        private static string QuoteArgument(string value)
        {
            // Wraps the value in double quotes and backslash-escapes embedded quotes, so ab"c
            // becomes "ab\"c"; null becomes "".
            return "\"" + (value ?? string.Empty).Replace("\"", "\\\"") + "\"";
        }

        /// <summary>
        /// Copies the file to the specified folder.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="folder">The folder.</param>
        public static void CopyFile(string filePath, string folder)
        {
            // A missing source file is skipped without logging.
            if (File.Exists(filePath))
            {
                try
                {
                    FileInfo fi = new FileInfo(filePath);
                    // The target is the folder joined to the source file name with a backslash;
                    // File.Copy with overwrite true replaces an existing file of that name.
                    string fileName = folder + "\\" + fi.Name;
                    File.Copy(filePath, fileName, true);
                }
                catch (Exception ex)
                {
                    LogHelper.LogDebug("Copy file failure,File : " + filePath + "; Target folder :" + folder);
                    LogHelper.LogError(ex);
                }
            }
        }

        public static string MD5File(string fileName)
        {
            return HashFile(fileName, "md5");
        }

        public static string SHA1File(string fileName)
        {
            return HashFile(fileName, "sha1");
        }

        /// <summary>
        /// Returns an empty string instead of throwing when the file does not exist; the stream is
        /// opened read-only and closed after hashing.
        /// </summary>
        private static string HashFile(string fileName, string algName)
        {
            if (!File.Exists(fileName))
            {
                return string.Empty;
            }

            using (System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                return ByteArrayToHexString(HashData(fs, algName));
            }
        }

        private static byte[] HashData(System.IO.Stream stream, string algName)
        {
            if (algName == null)
            {
                throw new ArgumentNullException("algName can not be null");
            }
            HashAlgorithm algorithm;
            // The name is matched case-insensitively, so "SHA1" or "Md5" also work; any other name
            // throws.
            if (String.Compare(algName, "sha1", true) == 0)
            {
                algorithm = SHA1.Create();
            }
            else
            {
                if (String.Compare(algName, "md5", true) != 0)
                {
                    throw new Exception("algName should be sha1 or md5");
                }
                algorithm = MD5.Create();
            }

            return algorithm.ComputeHash(stream);
        }

        private static string ByteArrayToHexString(byte[] buf)
        {
            // BitConverter gives pairs like 0A-FF-10, and removing the dashes leaves 0AFF10: two
            // uppercase hex characters per byte, 32 for MD5 and 40 for SHA1.
            return BitConverter.ToString(buf).Replace("-", "");
        }

        public static void DeleteFile(string filePath)
        {
            try
            {
                // File.Delete does not throw for a missing file, so only errors such as a locked
                // file or denied access reach the log.
                File.Delete(filePath);
            }
            catch (Exception ex)
            {
                LogHelper.LogInfo("Delete file failed, see error for more info");
                LogHelper.LogError(ex);
            }
        }

        public static void OpenFolder(string dirPath)
        {
            try
            {
                // The file manager is started only for an existing folder; a missing folder is skipped
                // without logging.
                if (System.IO.Directory.Exists(dirPath))
                {
                    // The folder itself is opened by the system's file manager: Explorer on Windows,
                    // xdg-open under Mono.
                    System.Diagnostics.Process.Start(dirPath);
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogInfo("Open file failed, see error for more info");
                LogHelper.LogError(ex);
            }
        }

        /// <summary>
        /// Adds the file lengths in dirPath and recurses into each subdirectory; a missing path
        /// counts as 0. Example: files of 100 and 50 bytes plus a subfolder holding a 25-byte file
        /// give 175.
        /// </summary>
        public static long GetDirectorySize(string dirPath)
        {
            if (!Directory.Exists(dirPath)) return 0;
            long size = 0;
            DirectoryInfo di = new DirectoryInfo(dirPath);
            foreach (var fileInfo in di.GetFiles())
            {
                size += fileInfo.Length;
            }
            var subDirs = di.GetDirectories();

            if (subDirs.Length != 0)
            {
                for (int i = 0; i < subDirs.Length; i++)
                {
                    var dir = subDirs[i];
                    size += GetDirectorySize(dir.FullName);
                }
            }
            return size;
        }

        /// <summary>
        /// Copies the files of sourceDirName into destDirName, creating it if needed; with
        /// copySubDirs true it repeats this for each subfolder at the matching path under the
        /// destination.
        /// </summary>
        public static void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            // Get the subdirectories for the specified directory.
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);
            DirectoryInfo[] dirs = dir.GetDirectories();

            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException(
                    "Source directory does not exist or could not be found: "
                    + sourceDirName);
            }

            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            // Get the files in the directory and copy them to the new location.
            FileInfo[] files = dir.GetFiles();
            foreach (FileInfo file in files)
            {
                string temppath = Path.Combine(destDirName, file.Name);
                // Overwrite is false, so a file already at the destination makes CopyTo throw;
                // this stops the copy partway and leaves the files copied so far in place.
                file.CopyTo(temppath, false);
            }

            // If copying subdirectories, copy them and their contents to new location.
            if (copySubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {
                    string temppath = Path.Combine(destDirName, subdir.Name);
                    DirectoryCopy(subdir.FullName, temppath, copySubDirs);
                }
            }
        }
    }
}
