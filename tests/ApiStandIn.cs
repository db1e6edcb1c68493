using System.Collections.Generic;
using System.IO;
using System.Threading;
using NUnit.Framework;
using Octopus.Common;
using Octopus.SDK;

namespace Octopus.Tests
{
    /// <summary>Starts the API stand-in once and points the SDK at it, as the programs' config does.</summary>
    [SetUpFixture]
    public class ApiStandIn
    {
        public const string Url = "http://127.0.0.1:8091";

        [OneTimeSetUp]
        public void Start()
        {
            var data = Path.Combine(TestContext.CurrentContext.TestDirectory, "data");
            new Thread(() => new ApiServer.ApiServer(data).Run(Url + "/")) { IsBackground = true }.Start();
            ServerConfig.ServerUrls = new Dictionary<string, string> { { "OctopusApi", Url }, { "OctopusAuth", Url }, { "OctopusReportException", Url } };
            // The listener starts on another thread, so this waits until the SDK can reach it; if
            // the server never answers, the loop never ends.
            while (!TokenManager.IsConnectInternet())
            {
                Thread.Sleep(100);
            }
        }

        public static void LogOn()
        {
            TokenManager.GetToken("demo", "demo-password");
        }
    }
}
