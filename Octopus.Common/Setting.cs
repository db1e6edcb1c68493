/*
 * Reads and writes an INI file through the Win32 private-profile functions. The constructor
 * creates an empty file when none exists. Writes and deletes go straight through
 * WritePrivateProfileString, and reads copy into a byte buffer decoded with the system's default
 * code page. Typed reads fall back to the given default when parsing fails, and list reads split
 * the NUL-separated buffer that the API fills.
 */
using System;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using System.Text;

namespace Octopus.Common
{
    public class Setting : ISetting, IDisposable
    {
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern bool WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string section, string key, string def, byte[] retVal, int size, string filePath);

        /// <summary>
        /// Give a full path, because the profile functions look for a bare file name in the Windows
        /// directory. A null or empty name leaves the file name unset.
        /// </summary>
        public Setting(string fileName)
        {
            if (!string.IsNullOrEmpty(fileName))
            {
                if (!System.IO.File.Exists(fileName))
                {
                    System.IO.File.CreateText(fileName).Close();
                }
                this._fileName = fileName;
            }
        }

        public void WriteString(string section, string key, string value)
        {
            if (!WritePrivateProfileString(section, key, value, this._fileName))
            {
                throw (new System.UnauthorizedAccessException("写Ini文件出错"));
            }
        }

        public string ReadString(string section, string key, string defValue)
        {
            byte[] buffer = new byte[65535];
            // The size passed is 65534, the buffer's upper bound. The call returns the count
            // copied, not counting the ending NUL, and a missing key yields defValue.
            int bufLen = GetPrivateProfileString(section, key, defValue, buffer, buffer.GetUpperBound(0), this._fileName);
            string s = System.Text.Encoding.GetEncoding(0).GetString(buffer);
            s = s.Substring(0, bufLen);

            // new char[1] holds a single NUL character, so trailing NULs are trimmed after the
            // whitespace.
            return s.Trim().Trim(new char[1]);
        }

        public void DeleteKey(string section, string ident)
        {
            // A null value deletes the key; the result is not checked, so deleting a missing key
            // raises nothing.
            WritePrivateProfileString(section, ident, null, this._fileName);
        }

        public void DeleteSection(string section)
        {
            if (!WritePrivateProfileString(section, null, null, this._fileName))
            {
                throw (new System.UnauthorizedAccessException("无法清除Ini文件中的Section"));
            }
        }

        public bool ReadBool(string section, string key, bool defValue)
        {
            try
            {
                // Convert.ToBoolean accepts True or False in any case; a value such as 1 or yes
                // throws, and defValue is returned.
                return System.Convert.ToBoolean(ReadString(section, key, System.Convert.ToString(defValue)));
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                return defValue;
            }
        }

        public int ReadInteger(string section, string key, int defValue)
        {
            string intStr = ReadString(section, key, System.Convert.ToString(defValue));
            try
            {
                // For example, 42 parses to 42, while abc or an empty value returns defValue.
                return System.Convert.ToInt32(intStr);
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                return defValue;
            }
        }

        public StringCollection ReadSection(string section)
        {
            StringCollection sectionList = new StringCollection();
            byte[] buffer = new byte[32768];
            // With a null key, the call fills the buffer with the section's key names, each one
            // ending in a NUL.
            int bufLen = GetPrivateProfileString(section, null, null, buffer, buffer.GetUpperBound(0), this._fileName);
            GetStringsFromBuffer(buffer, bufLen, sectionList);

            return sectionList;
        }

        public StringCollection ReadSections()
        {
            StringCollection sectionList = new StringCollection();
            byte[] buffer = new byte[65535];
            int bufLen = 0;
            // With both section and key null, the buffer receives every section name instead.
            bufLen = GetPrivateProfileString(null, null, null, buffer, buffer.GetUpperBound(0), _fileName);
            GetStringsFromBuffer(buffer, bufLen, sectionList);

            return sectionList;
        }

        public NameValueCollection ReadSectionValues(String section)
        {
            NameValueCollection values = new NameValueCollection();
            foreach (string s in ReadSection(section))
            {
                values.Add(s, ReadString(section, s, ""));
            }
            return values;
        }

        /// <summary>
        /// 更新ini文件
        /// </summary>
        public void UpdateFile()
        {
            // All-null arguments ask Windows to flush its cached copy of the file to disk.
            WritePrivateProfileString(null, null, null, this._fileName);
        }

        /// <summary>
        /// 检查指定的键是否存在于指定的节中
        /// </summary>
        public bool ValueExists(string section, string key)
        {
            StringCollection keyList = new StringCollection();
            keyList = ReadSection(section);
            // StringCollection matching is case-sensitive, so Key and key count as different keys.
            return keyList.IndexOf(key) > -1;
        }

        public void WriteBool(string section, string key, bool value)
        {
            WriteString(section, key, System.Convert.ToString(value));
        }

        public void WriteInteger(string section, string key, int value)
        {
            this.WriteString(section, key, value.ToString());
        }

        private void GetStringsFromBuffer(byte[] buffer, int bufLen, StringCollection strings)
        {
            strings.Clear();

            // A string is added only when its NUL falls inside the first bufLen bytes, and empty
            // pieces are skipped: a\0bc\0 with bufLen 5 gives a and bc.
            if (bufLen == 0)
                return;
            int start = 0;
            for (int i = 0; i < bufLen; i++)
            {
                if ((buffer[i] == 0) && ((i - start) > 0))
                {
                    string s = System.Text.Encoding.GetEncoding(0).GetString(buffer, start, i - start);
                    strings.Add(s);
                    start = i + 1;
                }
            }
        }

        public void Dispose()
        {
            UpdateFile();
        }

        private string _fileName;
    }
}
