using System;
using System.Linq;
using System.Data;
using Octopus.DataExporter.Enum;
using Octopus.Common;
using System.IO;


namespace Octopus.DataExporter
{
    /// <summary>
    /// Sends a DataTable to the writer that matches the FileType.
    /// </summary>
    public class ExportWrapper
    {

       /// <summary>
       /// OutOfMemoryException is logged and passed on like any other exception, such as an invalid
       /// path, so the caller learns the file was not written. A FileType with no case writes
       /// nothing.
       /// </summary>
       public static void ExportToFile(DataTable data, string fileName,FileType fileType)
        {
             try
             {
                 switch (fileType)
                 {
                     case FileType.Excel2003:
                         ExcelHelper.SaveToExcel2003(data, fileName);
                         break;
                     case FileType.Excel2007:
                         ExcelHelper.SaveToExcel2007(data, fileName);                       
                         break;
                     case FileType.CSV:
                         TextHelper.ExportToCsv(data, fileName);
                         break;                
                     case FileType.HTML:
                         TextHelper.ExportToHTML(data, fileName);
                         break;
                 }               
             }
             catch (OutOfMemoryException ex)
             {             
                 Log.Default.Error(ex);
                 throw;
             }
        }       
     
        /// <summary>
        /// get new file name directly
        /// </summary>
        public static string NewFileName(string fileName)
        {
            // A counter goes between the name and the extension. For example, "C:\out\data.csv"
            // becomes "C:\out\data(1).csv", then "data(2).csv", and so on, until a name is found
            // that does not exist.
            string strTemp = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName)), extension = Path.GetExtension(fileName);
            int i = 1;
            fileName = strTemp + "(" + i++ + ")" + extension;
            while (System.IO.File.Exists(fileName) && i <= int.MaxValue)
            {
                fileName = strTemp + "(" + i++ + ")" + extension;
            }

           return fileName;
        }


       private static void CopyDataFromTable(DataSet dataSet, DataTable sourceDt)
       {
           if (dataSet == null || sourceDt == null)
           {
               return;
           }
           if (sourceDt.Rows.Count < 1)
           {
               return;
           }
           DataTable copyTable = sourceDt.Copy();
           // The first non-empty table is added as a copy. Later tables are merged by importing
           // their rows into Tables[0], which assumes compatible columns. Empty or null inputs
           // change nothing.
           if (dataSet.Tables.Count == 0)
           {
               dataSet.Tables.Add(copyTable);
           }
           else
           {
               foreach (DataRow dataRow in copyTable.Rows)
               {
                     dataSet.Tables[0].ImportRow(dataRow);
               }
           }
       }
    }
}
