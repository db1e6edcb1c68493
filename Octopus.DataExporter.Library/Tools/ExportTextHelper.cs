/*
 * Writes a DataTable to a CSV file in UTF-16 (Encoding.Unicode): first a line of column names,
 * then one line per row, with every non-empty field quoted.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.IO;

namespace Octopus.DataExporter.Library.Tools
{
    public class ExportTextHelper
    {
        public static void ExportToCsv(DataTable dt, string filePath)
        {
            StringBuilder sb = new StringBuilder();
            StringBuilder lineBuilder = new StringBuilder();
            int i = 0;

            // FileMode.CreateNew throws if the file already exists, so the caller has to choose an
            // unused name first.
            StreamWriter sw = new StreamWriter(new FileStream(filePath, FileMode.CreateNew), Encoding.Unicode);

            //titles
            for (i = 0; i <= dt.Columns.Count - 1; i++)
            {
                sb.Append(ReplaceCsvChar(dt.Columns[i].ColumnName));
                sb.Append(",");
            }

            // Removes the trailing comma; with zero columns the builder is empty and this Remove
            // throws.
            sb.Remove(sb.Length - 1, 1);
            sw.WriteLine(sb);

            //values
            foreach (DataRow dr in dt.Rows)
            {
                lineBuilder.Remove(0, lineBuilder.Length);

                for (i = 0; i <= dt.Columns.Count - 1; i++)
                {
                    // A DBNull value becomes an empty string, which ReplaceCsvChar writes as an
                    // empty field with no quotes.
                    lineBuilder.Append(ReplaceCsvChar(dr[i] == DBNull.Value ? "" : dr[i].ToString()));
                    lineBuilder.Append(",");
                }

                lineBuilder.Remove(lineBuilder.Length - 1, 1);
                sw.WriteLine(lineBuilder);
            }

            sw.Close();
        }

        private static string ReplaceCsvChar(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }

            string temp = str;

            // Line breaks are removed, not kept inside quotes, so each record stays on one line;
            // quotes are doubled, so a"b is written as "a""b".
            if (temp.IndexOf('\r') >= 0)
                temp = temp.Replace("\r", "");
            if (temp.IndexOf('\n') >= 0)
                temp = temp.Replace("\n", "");
            if (temp.IndexOf('"') >= 0)
                temp = temp.Replace("\"", "\"\"");

            return string.Format("\"{0}\"", temp);
        }
    }
}
