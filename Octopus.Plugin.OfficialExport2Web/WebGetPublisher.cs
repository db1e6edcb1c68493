/*
 * Publishes each row as a separate GET request and reports every response body to the render.
 */
using System.Collections.Generic;
using System.Data;
using System.Net;

namespace Octopus.Plugin.OfficialExport2Web
{
    /// <summary>
    /// 通过 HttpAgent.Get 发送数据
    /// </summary>
    internal class WebGetPublisher : AbstractWebPublisher
    {
        public override void Publish(DataTable dataSource, List<DataMapping> mappings,Dictionary<string,string> fixInfo, string address,string password, string encode,IResponseRender render)
        {
            // A null or empty table sends nothing and never calls the render.
            if (dataSource != null && dataSource.Rows.Count > 0)
            {
                foreach (DataRow row in dataSource.Rows)
                {
                    Dictionary<string, string> data = this.BuildRequestData(row, mappings);
                    // Fixed values fill only keys the mapping left unset, so a mapped field with
                    // the same name wins.
                    if (fixInfo != null && fixInfo.Count > 0)
                    {
                        foreach (KeyValuePair<string, string> kp in fixInfo)
                        {
                            if (!data.ContainsKey(kp.Key))
                            {
                                data[kp.Key] = kp.Value;
                            }
                        }
                    }

                    // Set last, so pw carries the password even if a mapping or fixed value used
                    // that key.
                    data["pw"] = password;
                    // If this throws, later rows stay unsent while earlier rows were already
                    // published.
                    string response= HttpAgent.Get(data, address,encode);
                    render.Display((int)HttpStatusCode.OK, response);
                }
            }
        }
    }
}
