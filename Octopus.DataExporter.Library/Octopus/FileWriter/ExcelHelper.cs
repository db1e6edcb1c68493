/*
 * Writes a DataTable as an Excel workbook in two formats: xlsx, built cell by cell with EPPlus,
 * and xls, produced by the ReportExporters library from the table's default view. Each Convert
 * method builds the whole workbook in a MemoryStream that the caller then owns. Each Save method
 * checks its arguments, calls the matching Convert method and copies that stream into a file,
 * replacing any file already at the path.
 */
using OfficeOpenXml;
using OfficeOpenXml.Style;
using ReportExporters.Common;
using ReportExporters.Common.Adapters;
using ReportExporters.WinForms;
using System;
using System.Data;
using System.Drawing;
using System.IO;

namespace Octopus.FileWriter
{
    public static class ExcelHelper
    {
        /// <summary>
        /// Export a data table to a file which can be opened by Excel 2007
        /// </summary>
        /// <param name="table"></param>
        /// <param name="filePath">Must be a valid Excel 2007 file path that end with xlsx </param>
        public static void SaveToExcel2007(DataTable table, string filePath)
        {
            if (table == null)
            {
                throw new ArgumentNullException("table");
            }

            // The path is lowercased and only its ending is tested, so "Out.XLSX" passes while
            // "out.xls" is rejected.
            if (String.IsNullOrEmpty(filePath) || (!filePath.ToLower().EndsWith("xlsx")))
            {
                throw new ArgumentException("filePath should be a valid Excel 2007 file path", "filePath");
            }

            // MemoryStream.WriteTo copies the whole buffer whatever the stream's position, which
            // after SaveAs sits at the end; FileMode.Create truncates an existing file.
            using (MemoryStream ms = ConvertToExcel2007(table))
            using (FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write))
            {
                ms.WriteTo(fs);
            }

        }

        /// <summary>
        /// Convert a DataTable to a Excel 2007 file , and return the MemoryStream.
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static MemoryStream ConvertToExcel2007(DataTable table)
        {
            MemoryStream mem = new MemoryStream();
            //创建一个新的Excel
            ExcelPackage excelPackage = new ExcelPackage();
            //添加一个工作簿
            ExcelWorksheet worksheet = excelPackage.Workbook.Worksheets.Add("Sheet1");
            //设置列宽
            worksheet.DefaultColWidth = 20;
            //定义列
            int columnIndex = 1;
            // Row 1 holds the header, so data starts at row 2; EPPlus indexes both rows and
            // columns from 1.
            int rowIndex = 1;
            //写字段名
            foreach (DataColumn column in table.Columns)
            {
                //field name
                var cell = worksheet.Cells[1, columnIndex];
                //填充颜色  
                cell.Style.Fill.PatternType = (ExcelFillStyle.Solid);
                // Only header cells get the light gray fill and thin gray border; data cells only
                // get the smaller font below.
                cell.Style.Fill.BackgroundColor.SetColor(Color.LightGray);
                //边框  
                cell.Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.Gray);
                //字段名  
                worksheet.Cells[1, columnIndex].Value = column.ColumnName;
                columnIndex++;
            }
            rowIndex++;
            //写入内容
            foreach (DataRow row in table.Rows)
            {
                columnIndex = 1;
                foreach (DataColumn column in table.Columns)
                {
                    // DBNull values are skipped so the cell stays empty rather than holding the
                    // DBNull object; the font size is still set on every cell.
                    if (row[column.ColumnName] != DBNull.Value)
                    {
                        // The value object is stored as it is, so a number in the table stays a
                        // number in the sheet rather than text.
                        worksheet.Cells[rowIndex, columnIndex].Value = row[column.ColumnName];
                    }
                    worksheet.Cells[rowIndex, columnIndex].Style.Font.Size = 9;
                    columnIndex++;
                }
                rowIndex++;
            }
            // mem is returned without being disposed, so the caller must dispose it, as
            // SaveToExcel2007 does.
            excelPackage.SaveAs(mem);
            excelPackage.Dispose();
            excelPackage = null;
            return mem;


        }

        /// <summary>
        /// Convert a DataTable to a Excel 2003 file , and return the MemoryStream.
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>

        public static MemoryStream ConvertToExcel2003(DataTable table)
        {

            // The exporter reads the table through its DefaultView rather than through the table
            // itself.
            IReportDataAdapter dataAdapter = new DataViewReportDataAdapter(table.DefaultView);
            WinFormsReportExporter exporter = new WinFormsReportExporter(dataAdapter);
            return exporter.ExportToXls();
        }

        public static void SaveToExcel2003(DataTable table, string filePath)
        {
            if (table == null)
            {
                throw new ArgumentNullException("table");
            }

            // Only the ending is checked, so "book.xlsx" is rejected here because its last three
            // letters are "lsx".
            if (String.IsNullOrEmpty(filePath) || (!filePath.ToLower().EndsWith("xls")))
            {
                throw new ArgumentException("filePath should be a valid Excel 2003 file path", "filePath");
            }

            using (MemoryStream ms = ConvertToExcel2003(table))
            using (FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write))
            {
                ms.WriteTo(fs);
            }
        }

    }



}
