/*
 * Base for the publishers: Publish sends rows to an address, and BuildRequestData turns one row
 * into the field dictionary that is sent.
 */
using System.Collections.Generic;
using System.Data;
namespace Octopus.Plugin.OfficialExport2Web
{
    internal abstract class AbstractWebPublisher : IWebPublisher
    {
        public abstract void Publish(DataTable dataSource, List<DataMapping> mappings, Dictionary<string, string> fixInfo, string address,string password,string encode,IResponseRender render);

        protected Dictionary<string, string> BuildRequestData(DataRow data, List<DataMapping> mappings)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            foreach (DataMapping mapping in mappings)
            {
                // Keys are target names and values are the source column as text; a repeated
                // TargetField keeps the last mapping's value.
                result[mapping.TargetField] = data[mapping.SourceField].ToString();
            }
            return result;
        }
    }
}
