using System.Collections.Generic;
using System.Data;

namespace Octopus.Plugin.OfficialExport2Web
{
    /// <summary>
    /// Sends each row of a table to a web address, under the target names of the mappings.
    /// </summary>
    internal interface IWebPublisher
    {
        void Publish(DataTable dataSource, List<DataMapping> mappings, Dictionary<string, string> fixInfo, string address, string password, string encode, IResponseRender render);
    }

    /// <summary>
    /// Shows what the web address answered for each row.
    /// </summary>
    public interface IResponseRender
    {
        void Display(int code, string message);
    }
}
