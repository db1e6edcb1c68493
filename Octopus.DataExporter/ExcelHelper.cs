/*
 * Turns a DataTable into an Excel workbook, either in memory or on disk, in two formats. The 2007
 * path uses EPPlus to build a one-sheet .xlsx: a styled header row of column names, then one row
 * per data row. The 2003 path hands the table's default view to the ReportExporters library. Each
 * Save method checks its arguments, calls its Convert method and copies the returned bytes into a
 * file it creates or overwrites.
 */
using System;
using System.IO;
using System.Data;
using OfficeOpenXml;
using System.Drawing;
using OfficeOpenXml.Style;


namespace Octopus.DataExporter
{
    public static class ExcelHelper
    {
        /// <summary>
        /// save to excel file
        /// </summary>
        /// <param name="table">DataTable</param>
        /// <param name="filePath">file path</param>
        public static void SaveToExcel2007(DataTable table, string filePath)
        {
            if (table == null)
            {
                throw new ArgumentNullException("table");
            }
            // Only the ending is tested, ignoring case, so "Report.XLSX" passes while "report.xls"
            // or an empty path is rejected before any work is done.
            if (string.IsNullOrEmpty(filePath) || !filePath.ToLower().EndsWith("xlsx"))
            {
                throw new ArgumentException("filePath should be a valid Excel 2007 file path", "filePath");
            }

            // The using block disposes the stream the conversion returns, which the caller owns.
            // WriteTo copies the whole buffer whatever the stream's position, so no rewind is
            // needed.
            using (MemoryStream memoryStream = ConvertToExcel2007(table))
            {
                using (FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                {
                    memoryStream.WriteTo(fs);
                }
            }
        }

        /// <summary>
        /// convert to excel stream
        /// </summary>
        /// <param name="table">DataTable</param>
        /// <returns></returns>
        public static MemoryStream ConvertToExcel2007(DataTable table)
        {
            MemoryStream stream = new MemoryStream();
            ExcelPackage excelPackage = new ExcelPackage();
            int sheetRow = 0;
            int sheetCol = 0;
            ExcelWorksheet sheet = excelPackage.Workbook.Worksheets.Add("Sheet1");
            sheet.DefaultColWidth = 20.00;

            // EPPlus cells are 1-based. Headers go in row 1 and data starts in row 2, so a table
            // with 3 columns and 2 rows fills A1:C1 with names and A2:C3 with values.
            sheetCol = 1;
            sheetRow = 1;
            foreach (DataColumn col in table.Columns)
            {
                ExcelRange cell = sheet.Cells[1, sheetCol];
                cell.Style.Fill.PatternType = ExcelFillStyle.Solid;
                cell.Style.Fill.BackgroundColor.SetColor(Color.LightGray);
                cell.Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.Gray);

                sheet.Cells[1, sheetCol].Value = col.ColumnName;
                sheetCol = sheetCol + 1;
            }
            sheetRow++;
            foreach (DataRow row in table.Rows)
            {
                sheetCol = 1;
                foreach (DataColumn col in table.Columns)
                {
                    // A DBNull leaves the cell empty, but the 9-point font is still set, so every
                    // data cell gets the same style.
                    if (row[col.ColumnName] != DBNull.Value)
                    {
                        sheet.Cells[sheetRow, sheetCol].Value = row[col.ColumnName];
                    }
                    sheet.Cells[sheetRow, sheetCol].Style.Font.Size = 9;
                    sheetCol = sheetCol + 1;
                }
                sheetRow = sheetRow + 1;
            }

            // The package is saved into the stream and then disposed. The stream stays open for
            // the caller to dispose.
            excelPackage.SaveAs(stream);
            excelPackage.Dispose();
            excelPackage = null;
            return stream;
        }

        /// <summary>
        /// transfer to excel 2003
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>

        public static MemoryStream ConvertToExcel2003(DataTable table)
        {
            // The adapter is given table.DefaultView, not the table itself, so the table must be
            // non-null. SaveToExcel2003 checks this first.
            var adapter = new ReportExporters.Common.Adapters.DataViewReportDataAdapter(table.DefaultView);
            var exporter = new ReportExporters.WinForms.WinFormsReportExporter(adapter);
            return exporter.ExportToXls();
        }

        /// <summary>
        /// export to excel2003
        /// </summary>
        /// <param name="table">DataTable</param>
        /// <param name="filePath">file path</param>
        public static void SaveToExcel2003(DataTable table, string filePath)
        {
            if (table == null)
            {
                throw new ArgumentNullException("table");
            }
            // ".xlsx" paths end in "lsx", so this ending check rejects them.
            if (string.IsNullOrEmpty(filePath) || !filePath.ToLower().EndsWith("xls"))
            {
                throw new ArgumentException("filePath should be a valid Excel 2003 file path", "filePath");
            }
            using (MemoryStream memoryStream = ConvertToExcel2003(table))
            {
                using (FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                {
                    memoryStream.WriteTo(fs);
                }
            }
        }

    }
}
