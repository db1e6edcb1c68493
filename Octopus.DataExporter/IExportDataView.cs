namespace Octopus.DataExporter
{
    /// <summary>
    /// Contract for the view that shows export progress, reports completion and lets the user
    /// cancel.
    /// </summary>
    public interface IExportDataView
    {
        /// <summary>
        /// Sets the current status
        /// </summary>
        string CurrentStatus { set; }

        /// <summary>
        /// Changes the progress
        /// </summary>
        /// <param name="status">Status string</param>
        /// <param name="currentValue">Current progress value</param>
        /// <param name="totalValue">Total progress value</param>
        void ChangeProgress(string status, int currentValue, int totalValue);

        /// <summary>
        /// Sets or retrives the IsFinished value
        /// </summary>
        bool IsFinished { get; set; }

        /// <summary>
        /// Cancels the export
        /// </summary>
        void CancelExport();
    }

}
