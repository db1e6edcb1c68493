/*
 * Request body for CheckSchema that wraps the schema field list.
 */
using System.Collections.Generic;

namespace Octopus.API.SDK
{
    public class DataSchemaList
    {
        public List<DataSchemaEntity> DataSchemas { get; set; }
    }
}
