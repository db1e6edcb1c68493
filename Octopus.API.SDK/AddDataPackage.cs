/*
 * Request body for DataDuoDuo.AddDataPackage, pairing one package with its schema fields.
 */
using System.Collections.Generic;

namespace Octopus.API.SDK
{
    public class AddDataPackage
    {
        public DataPackageEntity DataPackage { get; set; }
        public List<DataSchemaEntity> DataSchemas { get; set; }
    }
}
