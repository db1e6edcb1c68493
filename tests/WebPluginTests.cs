/*
 * Tests the web publishing plug-in against an HttpListener that serves exactly two requests, one
 * per row of a two-row table. Receive records each request's method with its name, price, category
 * and pw fields, read from the query for GET and from the body otherwise, and answers ok 0 and ok
 * 1, which Publish expects the publisher to pass to the render in that order. The last test goes
 * through the automatic plug-in, with PagedRuntime supplying the rows.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Web;
using NUnit.Framework;
using Octopus.Plugin.Contract;
using Octopus.Plugin.OfficialExport2Web;

namespace Octopus.Tests
{
    [TestFixture]
    public class WebPluginTests
    {
        /// <summary>
        /// Keeps every message the publisher displays, in order.
        /// </summary>
        private class Render : IResponseRender
        {
            public readonly List<string> Answers = new List<string>();
            public void Display(int code, string message) { Answers.Add(message); }
        }

        private static DataTable Rows()
        {
            var table = new DataTable();
            table.Columns.Add("Title");
            table.Columns.Add("Price");
            table.Rows.Add("kettle", "19.90");
            // The ampersand checks that values are encoded; sent unencoded it would split the
            // field when the request is parsed.
            table.Rows.Add("mug & cup", "4.50");
            return table;
        }

        private static readonly List<DataMapping> Mappings = new List<DataMapping> { new DataMapping { SourceField = "Title", TargetField = "name" }, new DataMapping { SourceField = "Price", TargetField = "price" } };

        /// <summary>Runs send and returns, per request it made, its method and the values it carried.</summary>
        private static List<string> Receive(System.Action send)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:8092/publish/");
            // The listener starts before send runs, so the publisher's first request finds it
            // listening.
            listener.Start();
            var received = new List<string>();
            var server = Task.Run(() =>
            {
                // Exactly two requests are served; send must make two, or server.Wait below
                // blocks.
                for (int i = 0; i < 2; i++)
                {
                    var context = listener.GetContext();
                    // GET values come from the query string without its leading ?, others from the
                    // request body; ParseQueryString decodes both.
                    string values = context.Request.HttpMethod == "GET" ? context.Request.Url.Query.TrimStart('?') : new StreamReader(context.Request.InputStream).ReadToEnd();
                    var form = HttpUtility.ParseQueryString(values);
                    received.Add(context.Request.HttpMethod + " " + form["name"] + " " + form["price"] + " " + form["category"] + " " + form["pw"]);
                    var answer = System.Text.Encoding.UTF8.GetBytes("ok " + i);
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                }
            });
            send();
            // Waits until both requests are answered before the listener stops.
            server.Wait();
            listener.Stop();
            return received;
        }

        private static List<string> Publish(IWebPublisher publisher)
        {
            var render = new Render();
            // An extra field category=7 and the password go with every row.
            var received = Receive(() => publisher.Publish(Rows(), Mappings, new Dictionary<string, string> { { "category", "7" } }, "http://127.0.0.1:8092/publish/", "secret", "utf-8", render));
            CollectionAssert.AreEqual(new[] { "ok 0", "ok 1" }, render.Answers);
            return received;
        }

        [Test]
        public void PostSendsEachRowAsAForm()
        {
            CollectionAssert.AreEqual(new[] { "POST kettle 19.90 7 secret", "POST mug & cup 4.50 7 secret" }, Publish(new WebPostPublisher()));
        }

        [Test]
        public void GetSendsEachRowInTheQuery()
        {
            CollectionAssert.AreEqual(new[] { "GET kettle 19.90 7 secret", "GET mug & cup 4.50 7 secret" }, Publish(new WebGetPublisher()));
        }

        [Test]
        public void AutoPluginPostsTheRowsToTheSavedAddress()
        {
            IAutoExportPlugin registered = new ExportToWebAutoPlugin();
            registered.SetPluginContainer(new PagedRuntime(Rows()));
            // Only the registered instance gets the container, so the clone must carry it over to
            // find the rows.
            var plugin = (IAutoExportPlugin)registered.Clone();
            var settings = new ManualExportSettings { ApiAddress = "http://127.0.0.1:8092/publish/", Password = "secret", CategoryId = "7", Mappings = Mappings };
            plugin.Intialize(new ExportConfig { ExecuteConfig = XmlHelper.XmlSerialize(settings, System.Text.Encoding.UTF8) });
            var received = Receive(plugin.Export);
            // Each row arrives as a POST with its name, price and password fields.
            CollectionAssert.AreEqual(new[] { "POST kettle 19.90  secret", "POST mug & cup 4.50  secret" }, received);
        }
    }
}
