/*
 * Implements IAutoDataExporterRuntime for tests: GetDataPaged returns the given table for page 1
 * and, for any other page, DataTable.Clone, which has the same columns and no rows, always setting
 * total to the full row count. FinishedPages counts the calls to Finished, and the settings and
 * config members keep nothing.
 */
using System.Collections.Generic;
using System.Data;
using Octopus.Plugin.Contract;

namespace Octopus.Tests
{
    /// <summary>Hands an automatic plug-in one page of rows, then an empty one, as the exporters do.</summary>
    public class PagedRuntime : IAutoDataExporterRuntime
    {
        private readonly DataTable _rows;
        public int FinishedPages;

        public PagedRuntime(DataTable rows)
        {
            _rows = rows;
        }

        public DataTable GetDataPaged(int pageNumber, ref int total, bool markAsExported) { total = _rows.Rows.Count; return pageNumber == 1 ? _rows : _rows.Clone(); }
        public List<DataColumn> GetSchema() { return null; }
        public void Finished() { FinishedPages++; }
        public int SaveSettings(ExportSettings settings) { return 0; }
        public List<ExportSettings> GetSettingsList(ExporterType type) { return null; }
        public void RemoveSettings(string configName, ExporterType type) { }
        public void SaveConfig(ExportConfig config) { }
        public void FinishConfig() { }
    }
}
