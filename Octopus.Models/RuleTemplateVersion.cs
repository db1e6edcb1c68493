/*
 * Holds a template version. The JSON strings DefinedParameters, FieldDataSource and SampleData are
 * write-only, and assigning one deserializes it at once into the matching Model property;
 * SampleData becomes a DataTable. Because these three have no getters, serializing this type
 * writes only the Model properties and the raw Fields string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;

namespace Octopus.Models
{
    public class RuleTemplateVersion
    {
        public int Id { get; set; }

        public int TemplateId { get; set; }

        public string Remark { get; set; }

        public int Version { get; set; }

        public RuleTemplateVersionStatus Status { get; set; }

        public string TutorialUrl { get; set; }

        public DateTime LastUpdate { get; set; }

        public string DefinedParameters { set { this.DefinedParametersModel = JsonConvert.DeserializeObject<IEnumerable<ControlParameters>>(value); } }

        public string FieldDataSource { set { this.FieldDataSourceModel = JsonConvert.DeserializeObject<IDictionary<string, string>>(value); } }

        public string SampleData { set { this.SampleDataModel = JsonConvert.DeserializeObject<DataTable>(value); } }

        public IEnumerable<ControlParameters> DefinedParametersModel { get; set; }

        public IDictionary<string, string> FieldDataSourceModel { get; set; }

        public DataTable SampleDataModel { get; set; }

        public string Fields { get; set; }
    }
}
