/*
 * Describes one input control that a template defines: its control and data types, parameter name,
 * whether it is required, a remark and options. ControlOptions names a data source with a filter
 * and parent and child fields, and for a check box the strings stored for checked and unchecked.
 */
using System.Collections.Generic;

namespace Octopus.Models
{
    public class ControlParameters
    {
        public string Id { get; set; }
        public string DisplayText { get; set; }
        public ControlType ControlType { get; set; }
        public DataType DataType { get; set; }
        public string ParamName { get; set; }
        public bool IsRequired { get; set; }
        public string Remark { get; set; }

        public ControlOptions ControlOptions { get; set; }
        public Dictionary<string, object> DataTypeOptions { get; set; }
    }
    public class ControlOptions
    {
        public string DataSource { get; set; }

        public string DataSourceFilter { get; set; }

        public string ParentField { get; set; }

        public string ChildField { get; set; }

        // CheckBox
        public string TrueValue { get; set; }

        public string FalseValue { get; set; }
    }
}
