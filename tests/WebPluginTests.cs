using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Web;
using NUnit.Framework;
using Octopus.Plugin.OfficialExport2Web;

namespace Octopus.Tests
{
    [TestFixture]
    public class WebPluginTests
    {
        private class Render : IResponseRender
        {
            public readonly List<string> Answers = new List<string>();
            public void Display(int code, string message) { Answers.Add(message); }
        }

        /// <summary>Publishes two rows and returns, per request, its method and the values it carried.</summary>
        private static List<string> Publish(IWebPublisher publisher)
        {
            var table = new DataTable();
            table.Columns.Add("Title");
            table.Columns.Add("Price");
            table.Rows.Add("kettle", "19.90");
            table.Rows.Add("mug & cup", "4.50");
            var mappings = new List<DataMapping> { new DataMapping { SourceField = "Title", TargetField = "name" }, new DataMapping { SourceField = "Price", TargetField = "price" } };
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:8092/publish/");
            listener.Start();
            var received = new List<string>();
            var server = Task.Run(() =>
            {
                for (int i = 0; i < 2; i++)
                {
                    var context = listener.GetContext();
                    string values = context.Request.HttpMethod == "GET" ? context.Request.Url.Query.TrimStart('?') : new StreamReader(context.Request.InputStream).ReadToEnd();
                    var form = HttpUtility.ParseQueryString(values);
                    received.Add(context.Request.HttpMethod + " " + form["name"] + " " + form["price"] + " " + form["category"] + " " + form["pw"]);
                    var answer = System.Text.Encoding.UTF8.GetBytes("ok " + i);
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                }
            });
            var render = new Render();
            publisher.Publish(table, mappings, new Dictionary<string, string> { { "category", "7" } }, "http://127.0.0.1:8092/publish/", "secret", "utf-8", render);
            server.Wait();
            listener.Stop();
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
    }
}
