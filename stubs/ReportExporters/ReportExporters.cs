/*
 * Stand-in for the ReportExporters library (not served by any package registry). It holds only the
 * members that ExcelHelper calls: a DataView adapter and an exporter that writes the view as an
 * Excel 2003 workbook in the XML Spreadsheet 2003 format, one header row and one row per record.
 */
using System.Data;
using System.IO;
using System.Text;
using System.Xml;

namespace ReportExporters.Common.Adapters
{
    public interface IReportDataAdapter
    {
        DataView View { get; }
    }

    public class DataViewReportDataAdapter : IReportDataAdapter
    {
        public DataViewReportDataAdapter(DataView view)
        {
            View = view;
        }

        public DataView View { get; private set; }
    }
}

namespace ReportExporters.Common
{
}

namespace ReportExporters.WinForms
{
    using ReportExporters.Common.Adapters;

    public class WinFormsReportExporter
    {
        private const string Ns = "urn:schemas-microsoft-com:office:spreadsheet";
        private readonly IReportDataAdapter adapter;

        public WinFormsReportExporter(IReportDataAdapter adapter)
        {
            this.adapter = adapter;
        }

        public MemoryStream ExportToXls()
        {
            var stream = new MemoryStream();
            var writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true });
            writer.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
            writer.WriteStartElement("Workbook", Ns);
            writer.WriteAttributeString("xmlns", "ss", null, Ns);
            writer.WriteStartElement("Worksheet", Ns);
            writer.WriteAttributeString("ss", "Name", Ns, "Sheet1");
            writer.WriteStartElement("Table", Ns);
            DataView view = adapter.View;
            WriteRow(writer, view.Table.Columns, null);
            foreach (DataRowView row in view)
            {
                WriteRow(writer, view.Table.Columns, row);
            }
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.Flush();
            stream.Position = 0;
            return stream;
        }

        private static void WriteRow(XmlWriter writer, DataColumnCollection columns, DataRowView row)
        {
            writer.WriteStartElement("Row", Ns);
            foreach (DataColumn column in columns)
            {
                object value = row == null ? column.ColumnName : row[column.ColumnName];
                System.TypeCode code = System.Type.GetTypeCode(value.GetType());
                bool number = row != null && code >= System.TypeCode.SByte && code <= System.TypeCode.Decimal;
                writer.WriteStartElement("Cell", Ns);
                writer.WriteStartElement("Data", Ns);
                writer.WriteAttributeString("ss", "Type", Ns, number ? "Number" : "String");
                writer.WriteString(System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
    }
}
