/*
 * Writes a DataTable to text files in two forms: CSV appended to the file, and a single HTML page
 * that replaces it. The CSV path quotes each value through ReplaceCsvChar and writes a header line
 * only when it creates the file. The HTML path builds the whole page in memory, encoding every
 * name and value, then writes it in one go.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.IO;
using System.Net;

namespace Octopus.DataExporter
{
    public class TextHelper
    {
        /// <summary>
        /// ExportToCSV file
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="filePath"></param>

        public static void ExportToCsv(DataTable dt, string filePath)
        {
            var sb = new StringBuilder();
       
            int cursor = 0;

            // Existence is checked before the stream opens, because FileMode.Append creates a
            // missing file. Since only a new file gets the header, repeated calls add rows under
            // one header.
            bool isFileNotExist = !File.Exists(filePath);
            // The encoding asks for a byte order mark, but StreamWriter writes it only at position
            // zero, so appending to a non-empty file adds none in mid-file.
            using (StreamWriter stream = new StreamWriter(new FileStream(filePath, FileMode.Append), new UTF8Encoding(true)))
            {
                if (isFileNotExist)
                {
                    StringBuilder colsSb = new StringBuilder();
                    cursor = 0;

                    for (; cursor <= dt.Columns.Count - 1; cursor++)
                    {
                        colsSb.Append(ReplaceCsvChar(dt.Columns[cursor].ColumnName));
                        colsSb.Append(",");
                    }
                    colsSb.Remove(colsSb.Length - 1, 1);
                    stream.WriteLine(colsSb);
                }
                foreach (DataRow dr in dt.Rows)
                { 
                    sb.Remove(0, sb.Length);
                    cursor = 0;

                    for (; cursor <= dt.Columns.Count - 1; cursor++)
                    {
                        // Each field is followed by a comma, and the last comma is removed. A
                        // DBNull or empty value yields nothing, not empty quotes, so a row of 1,
                        // DBNull and a"b is written as "1",,"a""b".
                        sb.Append(ReplaceCsvChar(dr[cursor] == DBNull.Value ? "" : dr[cursor].ToString()));
                        sb.Append(",");
                    }
                    sb.Remove(sb.Length - 1, 1);
                    stream.WriteLine(sb);
                }
            }
         
        }

        /// <summary>
        /// replace useless char
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private static string ReplaceCsvChar(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;

            }
            // Carriage returns and line feeds are dropped so each record stays on one line.
            // Embedded quotes are doubled and the result is wrapped in quotes, so He said "hi"
            // plus a line break becomes "He said ""hi""".
            var writeStr = str;
            //替换换行符
            if (writeStr.IndexOf('\r') >= 0)
                writeStr = writeStr.Replace("\r", "");
            //替换换行符
            if (writeStr.IndexOf('\n') >= 0)
                writeStr = writeStr.Replace("\n", "");
            //替换"号
            if (writeStr.IndexOf('"') >= 0)
                writeStr = writeStr.Replace("\"", "\"\"");

            return string.Format("\"{0}\"", writeStr);
        }

        /// <summary>
        /// ExportToHTML
        /// </summary>
        /// <param name="data"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string ExportToHTML(DataTable data, string fileName)
        {
            string savePath = fileName;   //手动控制
      
            // One page holds every row, each in its own div; an empty table gives a page with no
            // rows.
            StringBuilder htmlCode = new StringBuilder();
            htmlCode.Append(@"<!DOCTYPE html>");
            htmlCode.Append(@"<html>");
            htmlCode.Append(@"<head><meta charset='utf-8'> <title>");
            htmlCode.Append(WebUtility.HtmlEncode(savePath)); //head中的标题和body不一样
            htmlCode.Append(@"</title> </head>");
            htmlCode.Append(@"<body>");
            foreach (DataRow row in data.Rows)
            {
                htmlCode.Append("<div>");

                foreach (DataColumn column in data.Columns)
                {
                    // Column names are written as headings only when the table has more than one
                    // column; a one-column table gives just the values.
                    if (data.Columns.Count != 1)
                    {
                        htmlCode.Append("<h3 >");     //循环出字段名，，并且给每个字段名添加样式
                        htmlCode.Append(WebUtility.HtmlEncode(column.ColumnName));
                        htmlCode.Append("</h3>");
                    }
                    htmlCode.Append("<p>");     //循环出字段的值
                    // A DBNull becomes an empty string here, giving an empty paragraph.
                    htmlCode.Append(WebUtility.HtmlEncode(row[column.ColumnName].ToString()));
                    htmlCode.Append("</p>");
                }
               
                htmlCode.Append("</div>");
            }
            htmlCode.Append(@"</body>");
            htmlCode.Append(@"</html>");

            // FileMode.Create overwrites an existing file. The text is UTF-8 without a byte order
            // mark, matching the charset declared in the head.
            FileStream fileStream = new FileStream(savePath, FileMode.Create);//生成html文档
            string content = htmlCode.ToString();
            using (StreamWriter streamWriter = new StreamWriter(fileStream, new UTF8Encoding(false)))
            //此处添加Using语句  避免释放不了的异常
            {
                streamWriter.WriteLine(content);  //把html代码写入文件
            }
            return savePath;
        }
    }
}
