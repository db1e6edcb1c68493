/*
 * Writes a DataTable to disk as UTF-8 text without a byte order mark, in one of two forms. The CSV
 * form has a header line and then one line per row. The HTML form is a page that shows each column
 * name as a heading above that row's value. ReplaceCsvChar quotes each non-empty CSV field, so
 * commas and quotes inside a value stay within one field.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Collections.Generic;

namespace Octopus.FileWriter
{
    public class TextHelper
    {
        /// <summary>
        /// 将DataTable中的数据导出到CSV文件中
        /// </summary>
        /// <param name="dt">提供保存数据的DataTable</param>
        /// <param name="filePath">CSV的文件路径</param>
        public static void ExportToCsv(DataTable dt, string filePath)
        {
            // sb holds the header line; temp is cleared and reused for each data row.
            StringBuilder sb = new StringBuilder();
            StringBuilder temp = new StringBuilder();
            int i = 0;
            using (var fs = new FileStream(filePath, FileMode.Create))
            using (var sw = new StreamWriter(fs, new UTF8Encoding(false)))
            {

                for (i = 0; i <= dt.Columns.Count - 1; i++)
                {
                    sb.Append(ReplaceCsvChar(dt.Columns[i].ColumnName));
                    sb.Append(",");
                }
                // A comma follows every field, so the last one is removed before the line is
                // written.
                sb.Remove(sb.Length - 1, 1);
                sw.WriteLine(sb);

                foreach (DataRow myRow in dt.Rows)
                {
                    temp.Remove(0, temp.Length);
                    for (i = 0; i <= dt.Columns.Count - 1; i++)
                    {
                        // DBNull becomes an empty string, which ReplaceCsvChar returns unquoted,
                        // so a null field shows as nothing between two commas.
                        temp.Append(ReplaceCsvChar((myRow[i] == DBNull.Value) ? "" : myRow[i].ToString()));
                        temp.Append(",");
                    }
                    temp.Remove(temp.Length - 1, 1);
                    sw.WriteLine(temp);
                }
            }
        }

        private static string ReplaceCsvChar(string str)
        {
            // Null or empty input gives an empty string with no quotes, unlike every other value.
            if (string.IsNullOrEmpty(str))
                return string.Empty;
            var temp = str;
            // Line breaks are removed rather than kept inside quotes, so each record stays on one
            // line: "a\r\nb" becomes "ab".
            if (temp.IndexOf('\r') >= 0)
            {
                temp = temp.Replace("\r", "");
            }
            if (temp.IndexOf('\n') >= 0)
            {
                temp = temp.Replace("\n", "");
            }
            if (temp.IndexOf('"') >= 0)
            {
                // Inner quotes are doubled and the whole value is wrapped in quotes, so say "hi"
                // becomes "say ""hi""" and x,y becomes "x,y".
                temp = temp.Replace("\"", "\"\"");
            }
            temp = string.Format(@"""{0}""", temp);
            return temp;
        }


        /// <summary>
        /// fileName is used as the output path and also as the text of the page title and main
        /// heading; the same path is returned.
        /// </summary>
        public static string ExportToHTML(DataTable data, string fileName)
        {
            var filepath = fileName;
            // One page holds every row, each in its own div under the heading.
            StringBuilder sbHtml = new StringBuilder();
            sbHtml.Append("<!DOCTYPE html>");
            sbHtml.Append("<html>");
            sbHtml.Append("<head><meta charset='utf-8'> <title>");
            sbHtml.Append(filepath);
            sbHtml.Append("</title> </head>");
            sbHtml.Append("<body>");
            sbHtml.Append("<h1 align='center' >");
            sbHtml.Append(filepath);
            sbHtml.Append("</h1>");
            foreach (DataRow dr in data.Rows)
            {
                sbHtml.Append("<div>");
                foreach (DataColumn col in data.Columns)
                {
                    sbHtml.Append("<h2 >");
                    sbHtml.Append(col.ColumnName);
                    sbHtml.Append("</h2>");
                    sbHtml.Append("<p>");
                    // A DBNull value gives an empty paragraph, because its ToString returns an
                    // empty string.
                    sbHtml.Append(dr[col.ColumnName].ToString());
                    sbHtml.Append("</p>");
                }
                sbHtml.Append("</div>");
            }
            sbHtml.Append("</body>");
            sbHtml.Append("</html>");
            var content = sbHtml.ToString();
            // FileMode.Create replaces whatever file is at the path.
            using (var fs = new FileStream(filepath, FileMode.Create))
            using (var sw = new StreamWriter(fs, new UTF8Encoding(false)))


            {

                sw.WriteLine(content);


            }
            return filepath;
        }


    }

}
