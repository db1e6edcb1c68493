/*
 * Turns a DataTable into Excel data in three ways: an xlsx stream built cell by cell with EPPlus,
 * an xls stream produced by ReportExporters from the table's default view, and row-by-row inserts
 * into Sheet1 of an existing workbook through OLE DB. The file-path overloads check their
 * arguments, render the whole workbook in memory and then copy it to disk.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.OleDb;
using System.Data;
using System.IO;
using OfficeOpenXml;
using System.Drawing;
using ReportExporters.Common.Adapters;
using ReportExporters.WinForms;

namespace Octopus.DataExporter.Library.Tools
{
    public static class ExcelHelper
    {
        /// <summary>
        /// The {0} placeholder takes the workbook path; AppendToExcel2007 uses this template with
        /// the ACE OLE DB provider.
        /// </summary>
        private static string OLE_2007_CONN = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=Excel 12.0;";

        /// <summary>
        /// The same template for xls workbooks through the Jet provider, used by AppendToExcel2003.
        /// </summary>
        private static string OLE_2003_CONN = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=Excel 8.0;";

        /// <summary>
        /// data table to Excel 2007
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static MemoryStream ConvertToExcel2007(DataTable table)
        {
            MemoryStream ms = new MemoryStream();
            ExcelPackage package = new ExcelPackage();
            ExcelWorksheet worksheet = package.Workbook.Worksheets.Add("Sheet1");
            worksheet.DefaultColWidth = 20;
            // EPPlus cells are 1-based, so the header starts at row 1, column 1.
            int columnIndex = 1;
            int rowIndex = 1;

            // create excel header            
            foreach (DataColumn dataColumn in table.Columns)
            {
                ExcelRange cell = worksheet.Cells[rowIndex, columnIndex];
                cell.Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                cell.Style.Fill.BackgroundColor.SetColor(Color.LightGray);
                cell.Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Double, Color.Gray);

                worksheet.Cells[rowIndex, columnIndex].Value = dataColumn.ColumnName;

                columnIndex++;
            }

            // Data starts on row 2, right under the header.
            rowIndex++;

            // write content
            foreach (DataRow dataRow in table.Rows)
            {
                // The column index restarts for each row while rowIndex keeps counting, so a table
                // with 3 rows fills sheet rows 2 to 4.
                columnIndex = 1;

                foreach (DataColumn dataColumn in table.Columns)
                {
                    // A DBNull cell gets no value and stays empty, but it still gets the font size
                    // below.
                    if (dataRow[dataColumn.ColumnName] != DBNull.Value)
                    {
                        worksheet.Cells[rowIndex, columnIndex].Value = dataRow[dataColumn.ColumnName];
                    }

                    // Only data cells get size 9; header cells keep the default font size.
                    worksheet.Cells[rowIndex, columnIndex].Style.Font.Size = 9;

                    columnIndex++;
                }

                rowIndex++;
            }

            package.SaveAs(ms);
            package.Dispose();
            package = null;

            return ms;
        }

        /// <summary>
        /// data table to excel 2007
        /// </summary>
        /// <param name="table"></param>
        /// <param name="filePath"></param>
        public static void ConvertToExcel2007(DataTable table, string filePath)
        {
            if (table == null)
            {
                throw new ArgumentNullException("table");
            }

            // Only the ending is checked, case-insensitively, so "report.XLSX" passes and
            // "report.xls" fails.
            if (string.IsNullOrEmpty(filePath) || !filePath.ToLower().EndsWith("xlsx"))
            {
                throw new ArgumentException("filePath should be a valid Excel 2007 file path", "filePath");
            }

            // WriteTo copies the whole buffer whatever the stream's Position is.
            using (MemoryStream ms = ConvertToExcel2007(table))
            {
                // FileMode.Create overwrites an existing file.
                using (FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                {
                    ms.WriteTo(fs);
                }
            }
        }

        /// <summary>
        /// data table to excel 2003
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static MemoryStream ConvertToExcel2003(DataTable table)
        {
            IReportDataAdapter dataAdapter = new DataViewReportDataAdapter(table.DefaultView);
            WinFormsReportExporter reportExporter = new WinFormsReportExporter(dataAdapter);
            return reportExporter.ExportToXls();
        }

        /// <summary>
        /// data table to Excel 2003 file
        /// </summary>
        /// <param name="table"></param>
        /// <param name="filePath"></param>
        public static void ConvertToExcel2003(DataTable table, string filePath)
        {
            if (table == null)
            {
                throw new ArgumentNullException("table");
            }

            // A path such as "a.xlsx" ends in "lsx", so it is rejected here.
            if (string.IsNullOrEmpty(filePath) || !filePath.ToLower().EndsWith("xls"))
            {
                throw new ArgumentException("filePath should be a valid Excel 2003 file path", "filePath");
            }

            using (MemoryStream ms = ConvertToExcel2003(table))
            {
                using (FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                {
                    ms.WriteTo(fs);
                }
            }
        }

        public static void AppendToExcel2003(DataTable table, string filePath)
        {
            string connStr = string.Format(OLE_2003_CONN, filePath);
            Append(table, connStr);
        }

        public static void AppendToExcel2007(DataTable table, string filePath)
        {
            string connStr = string.Format(OLE_2007_CONN, filePath);
            Append(table, connStr);
        }

        /// <summary>
        /// Builds one parameterized INSERT and runs it once per row over a single open connection.
        /// </summary>
        private static void Append(DataTable table, string connectionString)
        {
            // A null or empty table returns before any connection opens, so the workbook is never
            // touched.
            if (table == null || table.Rows.Count == 0)
            {
                return;
            }

            string sql = "INSERT INTO [Sheet1$]({0}) VALUES({1})";

            StringBuilder columns = new StringBuilder();
            StringBuilder values = new StringBuilder();

            foreach (DataColumn column in table.Columns)
            {
                columns.Append("[" + column.ColumnName + "],");
                values.Append("?,");
            }

            // Trims the trailing commas; for columns A and B this gives INSERT INTO
            // [Sheet1$]([A],[B]) VALUES(?,?).
            sql = string.Format(sql, columns.Remove(columns.Length - 1, 1), values.Remove(values.Length - 1, 1));

            using (OleDbConnection connection = new OleDbConnection(connectionString))
            {
                connection.Open();

                foreach (DataRow dataRow in table.Rows)
                {
                    using (OleDbCommand command = new OleDbCommand())
                    {
                        command.Connection = connection;
                        command.CommandText = sql;

                        //create parameter
                        foreach (DataColumn column in table.Columns)
                        {
                            // OLE DB binds ? placeholders by position, not by name, so parameters
                            // must be added in the same column order that built the SQL.
                            OleDbParameter parameter = command.CreateParameter();
                            parameter.ParameterName = column.ColumnName;
                            parameter.Value = dataRow[column.ColumnName];
                            command.Parameters.Add(parameter);
                        }

                        // Each row runs as a separate command with no transaction, so if a row
                        // fails, the earlier rows are already inserted.
                        command.ExecuteNonQuery();
                    }
                }
            }
        }
    }
}
