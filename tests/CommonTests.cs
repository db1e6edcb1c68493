/*
 * Unit tests for compressing text with a surrogate pair, for the IPC server's listening thread
 * stopping, and for a JSON round trip of a task mapping.
 */
using System;
using System.Reflection;
using System.Threading;
using Newtonsoft.Json;
using NUnit.Framework;
using Octopus.Common.Compression;
using Octopus.Common.IPC;
using Octopus.Models;

namespace Octopus.Tests
{
    [TestFixture]
    public class CommonTests
    {
        [Test]
        public void TextWithASurrogatePairAtABlockEdgeComesBackWhole()
        {
            // The 1023 single characters put the emoji's two surrogate halves at indexes 1023 and
            // 1024, across a 1024-character boundary, so a split between them would break the
            // text.
            string text = new string('a', 1023) + "\U0001F600" + "b";
            Assert.AreEqual(text, CompressHelper.UnZipText(CompressHelper.ZipText(text)));
        }

        [Test]
        public void AStoppedIpcServerEndsItsListeningThread()
        {
            // in a domain of its own, because Mono keeps a server channel registered under its own name
            var domain = AppDomain.CreateDomain("ipc", null, AppDomain.CurrentDomain.SetupInformation);
            // DoCallBack runs the static method inside the new domain, and the result comes back
            // through the domain's data because the method returns nothing.
            domain.DoCallBack(StartAndStopListening);
            Assert.IsTrue((bool)domain.GetData("ended"), "the listening thread ends on a stop");
            AppDomain.Unload(domain);
        }

        private static void StartAndStopListening()
        {
            var server = new IPCServer();
            server.InitialChannel("test-" + Guid.NewGuid());
            server.StartListeningMessage((s, e) => { });
            // Reads the private listening thread by reflection before the stop, so the test can
            // wait on that exact thread.
            var thread = (Thread)typeof(IPCServer).GetField("_listeningThread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(server);
            server.EndListeningMessage();
            // Join returns false if the thread is still alive after 5 seconds, and that fails the
            // assertion.
            AppDomain.CurrentDomain.SetData("ended", thread.Join(5000));
            server.DisposeChannel();
        }

        [Test]
        public void AMappingWithoutAnswersIsReadBack()
        {
            var mapping = JsonConvert.DeserializeObject<TaskTemplateMapping>(JsonConvert.SerializeObject(new TaskTemplateMapping()));
            // The round trip must leave UserInputParametersModel null rather than creating an
            // object for it.
            Assert.IsNull(mapping.UserInputParametersModel);
        }
    }
}
