/*
 * Stand-in for the remote data export API and its token host, which are not in the first commit.
 * It serves, on one local address, the routes the SDK calls: /token, the task data routes
 * (/api/AllData, /api/NotExportData and marking them exported), /api/account/getAccount, the user
 * config routes and exception reports. Users and tasks come from the data folder: users.json and
 * tasks/<taskId>.json (an array of rows, each an object of field names and values). Saved configs
 * are kept in configs.json beside them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Octopus.ApiServer
{
    public class ApiServer
    {
        private readonly string _dataFolder;
        private readonly Dictionary<string, string> _tokens = new Dictionary<string, string>();
        private readonly HashSet<string> _exportedTasks = new HashSet<string>();
        private readonly object _lock = new object();

        public ApiServer(string dataFolder)
        {
            _dataFolder = dataFolder;
        }

        /// <summary>Usage: Octopus.ApiServer.exe [prefix] [dataFolder]; the prefix defaults to http://127.0.0.1:8085/.</summary>
        public static void Main(string[] args)
        {
            var prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8085/";
            var data = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            new ApiServer(data).Run(prefix);
        }

        public void Run(string prefix)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("API stand-in listening on " + prefix);
            while (true)
            {
                var context = listener.GetContext();
                try
                {
                    Handle(context);
                }
                catch (Exception ex)
                {
                    Reply(context, 500, new { error = "server_error", error_description = ex.Message });
                }
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            var path = request.Url.AbsolutePath.TrimEnd('/').ToLowerInvariant();
            var query = request.QueryString;
            if (path == "/token")
            {
                var form = HttpUtility.ParseQueryString(body);
                var user = JArray.Parse(File.ReadAllText(Path.Combine(_dataFolder, "users.json")))
                    .FirstOrDefault(u => (string)u["UserName"] == form["username"]
                        && ((string)u["Password"] == form["password"] || (string)u["SessionId"] == form["password"]));
                if (user == null)
                {
                    Reply(context, 400, new { error = "invalid_grant", error_description = "The user name or password is incorrect." });
                    return;
                }
                var token = Guid.NewGuid().ToString("N");
                lock (_lock) { _tokens[token] = form["username"]; }
                Reply(context, 200, new { access_token = token, token_type = "bearer", error = "success" });
                return;
            }
            if (path == "/api/exception/report")
            {
                Console.WriteLine("exception reported: " + body);
                Reply(context, 200, new { error = "success" });
                return;
            }
            string userName = null;
            var auth = request.Headers["Authorization"] ?? "";
            lock (_lock) { _tokens.TryGetValue(auth.Split(' ').Last(), out userName); }
            if (userName == null)
            {
                Reply(context, 401, new { error = "invalid_token", error_description = "The token is not valid." });
                return;
            }
            switch (path)
            {
                case "/api/alldata":
                case "/api/notexportdata":
                    ReplyPage(context, query["taskId"], int.Parse(query["pageIndex"]), int.Parse(query["pageSize"]),
                        path == "/api/notexportdata", bool.Parse(query["markAsExported"] ?? "false"));
                    return;
                case "/api/alldata/updateexportedfiles":
                case "/api/notexportdata/updateexportedfiles":
                    lock (_lock) { _exportedTasks.Add(HttpUtility.ParseQueryString(body)["taskId"]); }
                    Reply(context, 200, new { error = "success" });
                    return;
                case "/api/account/getaccount":
                    Reply(context, 200, new { error = "success", data = new { UserId = userName } });
                    return;
                case "/api/userconfig/getconfiglistbytype":
                    Reply(context, 200, new { error = "success", data = Configs().Where(c => (string)c["UserId"] == userName && (int)c["ConfigType"] == int.Parse(query["type"])) });
                    return;
                case "/api/userconfig/saveconfig":
                case "/api/userconfig/removeconfig":
                    var config = JObject.Parse(body);
                    config["UserId"] = userName;
                    lock (_lock)
                    {
                        var configs = Configs();
                        configs.Where(c => (string)c["UserId"] == userName && (int)c["ConfigType"] == (int)config["ConfigType"]
                            && (string)c["ConfigName"] == (string)config["ConfigName"]).ToList().ForEach(c => c.Remove());
                        if (path == "/api/userconfig/saveconfig")
                        {
                            configs.Add(config);
                        }
                        File.WriteAllText(Path.Combine(_dataFolder, "configs.json"), configs.ToString());
                    }
                    Reply(context, 200, new { error = "success" });
                    return;
            }
            Reply(context, 404, new { error = "not_found", error_description = path });
        }

        /// <summary>
        /// One page of a task's rows; pageIndex starts at 1. Once a task is marked exported, it has
        /// no rows left that are not exported.
        /// </summary>
        private void ReplyPage(HttpListenerContext context, string taskId, int pageIndex, int pageSize, bool notExportedOnly, bool markAsExported)
        {
            var file = Path.Combine(_dataFolder, "tasks", Path.GetFileName(taskId) + ".json");
            if (!File.Exists(file))
            {
                Reply(context, 200, new { error = "task_not_found", error_description = taskId });
                return;
            }
            var rows = JArray.Parse(File.ReadAllText(file));
            lock (_lock)
            {
                if (notExportedOnly && _exportedTasks.Contains(taskId))
                {
                    rows = new JArray();
                }
                if (markAsExported)
                {
                    _exportedTasks.Add(taskId);
                }
            }
            var page = rows.Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList();
            Reply(context, 200, new { error = "success", data = new { Total = rows.Count, CurrentTotal = page.Count, DataList = page } });
        }

        private JArray Configs()
        {
            var file = Path.Combine(_dataFolder, "configs.json");
            return File.Exists(file) ? JArray.Parse(File.ReadAllText(file)) : new JArray();
        }

        private static void Reply(HttpListenerContext context, int status, object content)
        {
            var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(content));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
