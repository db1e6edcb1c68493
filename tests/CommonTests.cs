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
            string text = new string('a', 1023) + "\U0001F600" + "b";
            Assert.AreEqual(text, CompressHelper.UnZipText(CompressHelper.ZipText(text)));
        }

        [Test]
        public void AStoppedIpcServerEndsItsListeningThread()
        {
            var server = new IPCServer();
            server.InitialChannel("test-" + Guid.NewGuid());
            server.StartListeningMessage((s, e) => { });
            var thread = (Thread)typeof(IPCServer).GetField("_listeningThread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(server);
            server.EndListeningMessage();
            Assert.IsTrue(thread.Join(5000), "the listening thread ends on a stop");
            server.DisposeChannel();
        }

        [Test]
        public void AMappingWithoutAnswersIsReadBack()
        {
            var mapping = JsonConvert.DeserializeObject<TaskTemplateMapping>(JsonConvert.SerializeObject(new TaskTemplateMapping()));
            Assert.IsNull(mapping.UserInputParametersModel);
        }
    }
}
