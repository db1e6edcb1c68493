/*
 * Hands a DataTable to a separate writer process over .NET Remoting IPC and blocks until that
 * process reports back. StartIpcServer registers the channel and the SharedObject service first.
 * ExportToFile then picks a free file name and puts the name, file type and table into
 * SharedObject's static properties. It starts the writer executable with the channel URI and waits
 * on a shared signal. The writer calls SharedObject to read that state, and calls Notify to set
 * the status and release the waiting thread.
 */
using Octopus.DataExporter.Library.Enum;
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Threading;

namespace Octopus.DataExporter.Library.Tools
{
    /// <summary>
    /// The type is registered as SingleCall, so every remote call gets a new instance. This is why
    /// the target, type, data and status live in static members that all instances share.
    /// </summary>
    public class SharedObject : MarshalByRefObject
    {
        /// <summary>
        /// The writer process reports one of these values through Notify. ExportToFile treats any
        /// value other than Success as a failure.
        /// </summary>
        public enum FileWritterStatus
        {
            Success = 0,
            FailedToGetChannel = 1,
            OutOfMemory = 2,
            DataEmpty = 3,
            UnknownError = 4
        }

        public static string Target { get; set; }
        public static FileType FileType { get; set; }
        public static DataTable Data { get; set; }
        public static FileWritterStatus Status { get; set; }
        public string GetTarget()
        {
            return Target;
        }

        public FileType GetFileType()
        {
            return FileType;
        }

        public DataTable GetData()
        {
            return Data;
        }

        /// <summary>
        /// Clone copies the table's columns and constraints but no rows, so the caller gets the
        /// structure without the data.
        /// </summary>
        public DataTable GetSchema()
        {
            return Data.Clone();
        }

        /// <summary>
        /// An AutoResetEvent resets itself after it releases one waiter, so each Notify lets
        /// through a single WaitOne.
        /// </summary>
        private static AutoResetEvent signal = new AutoResetEvent(false);

        public static void WaitOne()
        {
            // 1000 × 60 × 30 = 1,800,000 ms. After that time the wait returns even if Notify never
            // came. The result of the wait is not checked.
            var timeout = (1000 * 60) * 30; //Timeout : 30 minutes.
            signal.WaitOne(timeout);
        }

        /// <summary>
        /// Status and Message are set before the signal, so the thread released from WaitOne
        /// already sees the values.
        /// </summary>
        public void Notify(FileWritterStatus status, string message = null)
        {
            Status = status;
            Message = message;
            signal.Set();
        }

        public string Message { get; set; }
    }

    public class IPCFileExporter : IDisposable
    {
        /// <summary>
        /// Each process run gets a new GUID, so two instances of the tool get different channel
        /// names. The name plus "/SharedObject" is used as the channel's port name.
        /// </summary>
        private static string channelName = Guid.NewGuid().ToString();
        private static string serviceUri = channelName + "/SharedObject";

        /// <summary>
        /// Created when the type is first used and again at a start after a stop, and shared by
        /// every caller in the process.
        /// </summary>
        static IpcServerChannel serverChannel = new IpcServerChannel(channelName, serviceUri);

        /// <summary>
        /// Keeps the channel from being registered or unregistered twice.
        /// </summary>
        private static bool _ipcRegistered = false;

        public static void StopIpcServer()
        {
            if (_ipcRegistered)
            {
                ChannelServices.UnregisterChannel(serverChannel);
                // Unregistering stopped the channel, so a later start makes a new one.
                serverChannel = null;
                _ipcRegistered = false;
            }
        }

        /// <summary>
        /// Registers SharedObject under the object URI "SharedObject" and returns the channel's
        /// URI. Calling it again returns the same URI without registering anything again.
        /// </summary>
        public static string StartIpcServer()
        {
            if (!_ipcRegistered)
            {
                serverChannel = serverChannel ?? new IpcServerChannel(channelName, serviceUri);
                ChannelServices.RegisterChannel(serverChannel, false);
                RemotingConfiguration.RegisterWellKnownServiceType(
                                                                        typeof(SharedObject),
                                                                        "SharedObject",
                                                                        WellKnownObjectMode.SingleCall
                );
                _ipcRegistered = true;
            }
            return serverChannel.GetChannelUri();
        }

        public static void ExportToFile(DataTable data, string fileName, FileType fileType, string serviceUri)
        {
            try
            {
                // Picks a name that no file is using yet, so an earlier export is never
                // overwritten.
                fileName = NewFileName(fileName);

                // These static values must be set before the writer starts, because the writer
                // reads them through SharedObject as soon as it connects.
                SharedObject.Target = fileName;
                SharedObject.FileType = fileType;
                SharedObject.Data = data;
                // A writer that ends or times out without Notify leaves this failure status.
                SharedObject.Status = SharedObject.FileWritterStatus.UnknownError;

                // The executable is found by its relative name. The URI is quoted so that one
                // containing spaces still arrives as a single argument.
                ProcessStartInfo fileWriterStartInfo = new ProcessStartInfo("Octopus.FileWriter.exe", string.Format("\"{0}\"", serviceUri));
                Process fileWriterProcess = new Process();
                fileWriterProcess.StartInfo = fileWriterStartInfo;

                fileWriterProcess.Start();
                SharedObject.WaitOne();
                // A failure status becomes an exception whose message ends with the status name,
                // for example "OutOfMemory".
                if (SharedObject.Status != SharedObject.FileWritterStatus.Success)
                {
                    throw new Exception("Octopus.DataExporter.Library.Tools.FileWriterWrapper: FileWritter: " + SharedObject.Status);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the name unchanged if no such file exists. Otherwise it tries numbered names
        /// until one is free. For example, if C:\out\data.csv exists, it tries C:\out\data(1).csv,
        /// then C:\out\data(2).csv, and so on.
        /// </summary>
        static string NewFileName(string fileName)
        {
            string head = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName)), tail = Path.GetExtension(fileName);
            int i = 1;

            if (File.Exists(fileName))
            {
                fileName = head + "(" + i++ + ")" + tail;
                while (File.Exists(fileName) && i <= Int32.MaxValue)
                {
                    fileName = head + "(" + i++ + ")" + tail;
                }
            }
            else
            {
                return fileName;
            }

            return fileName;
        }

        /// <summary>
        /// The channel is static, so disposing any instance stops the IPC server for every user of
        /// this class in the process.
        /// </summary>
        public void Dispose()
        {
            IPCFileExporter.StopIpcServer();
        }
    }
}
