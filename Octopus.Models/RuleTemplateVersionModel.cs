/*
 * Holds the same version data in a fully typed form. Sample data is kept column by column: each
 * SampleDataRow pairs a column name with that column's values. Fields is a string-to-string
 * dictionary rather than a raw string.
 */
using System;
using System.Collections.Generic;

namespace Octopus.Models
{
    public class RuleTemplateVersionModel
    {
        public int Id { get; set; }

        public int TemplateId { get; set; }

        public string Remark { get; set; }

        public int Version { get; set; }

        public RuleTemplateVersionStatus Status { get; set; }

        public string TutorialUrl { get; set; }

        public DateTime LastUpdate { get; set; }

        public IEnumerable<ControlParameters> DefinedParametersModel { get; set; }

        public IDictionary<string, string> FieldDataSourceModel { get; set; }

        public List<SampleDataRow> SampleDataModel { get; set; }

        public Dictionary<string, string> Fields { get; set; }
    }
    public class SampleDataRow
    {
        public string ColumnName { get; set; }

        public List<string> Content { get; set; }
    }
}
