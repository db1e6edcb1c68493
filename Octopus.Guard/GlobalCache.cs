/*
 * Keeps the guard's shared state and helpers: the IPC channel name and server, and a dictionary of
 * processes under watch, keyed by process id as text. Entries come from command-line arguments or
 * IPC messages through PushWatchingProcess, each with a watch window that ends ten seconds after
 * it is added. RefreshWatchingTime can reset that window, and PopWatchingProcess and PopDictionary
 * remove entries. KillProcess, RestartApplication and GetMainWindowHandle let the timer in Program
 * check an expired entry and relaunch it from its stored path and arguments, while Log appends
 * every event to a daily file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Octopus.Guard.Common;
using System.Collections.Generic;
using System.Linq;

namespace Octopus.Guard
{
    public class GlobalCache
    {
        /// <summary>
        /// Used both to detect a guard that is already running and as the channel this guard
        /// listens on.
        /// </summary>
        internal static readonly string IPCListeningChannelName = "OctopusGuard";
        internal static IPCServerWrapper IPCServer = new IPCServerWrapper();
        /// <summary>
        /// The dictionary instance is also the lock object for every read or change here and in the
        /// timer callback, since IPC handlers and the timer use it from different threads.
        /// </summary>
        internal static Dictionary<string, WatchingProcess> WatchingProcesses = new Dictionary<string, WatchingProcess>();

        /// <summary>
        /// User32 window enumeration that GetMainWindowHandle uses to find a visible, unowned
        /// top-level window of a given process.
        /// </summary>
        private static class NativeMethods
        {
            internal delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

            [DllImport("User32.dll", CharSet = CharSet.Auto)]
            internal static extern bool EnumWindows(EnumWindowsProc lpEnumFunc, IntPtr lParam);

            [DllImport("User32.dll", CharSet = CharSet.Auto)]
            internal static extern int GetWindowThreadProcessId(IntPtr hWnd, out IntPtr lpdwProcessId);

            [DllImport("User32.dll", CharSet = CharSet.Auto)]
            internal static extern IntPtr GetWindow(IntPtr hWnd, uint uCmd);

            [DllImport("User32.dll", CharSet = CharSet.Auto)]
            internal static extern bool IsWindowVisible(IntPtr hWnd);

            internal const uint GW_OWNER = 4;
        }

        internal static void Log(Exception ex)
        {
            Log(string.Empty, ex);
        }

        internal static void Log(string message, Exception ex)
        {
            // Joins the caller's text, the exception message and its stack trace, separated by
            // line breaks.
            Log(string.Format("{0} \r\n {1} \r\n {2}", message, ex.Message, ex.StackTrace));
        }

        /// <summary>
        /// Appends one entry to Log\Guard.&lt;date&gt;.log under the application's startup folder,
        /// so each day gets its own file. Each entry starts on a new line with the time of day and
        /// is encoded as UTF-8. Any exception while building or writing the entry is caught and
        /// discarded, so a failed write is silently lost.
        /// </summary>
        internal static void Log(string message)
        {
            FileStream fs = null;
            try
            {
                string path = string.Format("{0}\\Log", Application.StartupPath);
                string fileName = string.Format("{0}\\Guard.{1}.log", path, DateTime.Now.ToString("yyyy-MM-dd"));
                FileMode fileMode = File.Exists(fileName)
                       ? FileMode.Append
                       : FileMode.Create;
                Encoding encoding = Encoding.UTF8;
                string s = string.Format("\r\n [{0}]: ", DateTime.Now.ToString("HH:mm:ss"))
                        + message;
                byte[] bytes = encoding.GetBytes(s);

                // The folder has to exist before the stream is opened, or the FileStream
                // constructor throws.
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);

                fs = new FileStream(fileName, fileMode, FileAccess.Write);
                fs.Position = fs.Length;
                fs.Write(bytes, 0, bytes.Length);
            }
            catch { }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
        }

        /// <summary>
        /// Parses an IPC message body of comma-separated fields: the first is the executable path
        /// and the rest are its arguments, so "app.exe,-a,b" gives path app.exe and arguments [-a,
        /// b]. Empty content adds nothing, and a comma inside a field splits it into two fields.
        /// </summary>
        internal static void PushWatchingProcess(string processId, string content)
        {
            try
            {
                if (string.IsNullOrEmpty(content))
                    return;

                string[] args = content.Split(',');
                if (args == null || args.Length == 0)
                    return;

                string executePath = args.FirstOrDefault();
                IEnumerable<string> commandArgs = args.Skip(1);

                PushWatchingProcess(processId, executePath, commandArgs);
            }
            catch (Exception ex)
            {
                Log("Add watching process error. ", ex);
            }
        }

        /// <summary>
        /// Builds the entry with a watch window ending ten seconds from now, so an entry added at
        /// 10:00:00 expires at 10:00:10. It then hands the entry to PushDictionary, and failures
        /// are logged rather than thrown.
        /// </summary>
        internal static void PushWatchingProcess(string processId, string executePath, IEnumerable<string> args)
        {
            try
            {
                Log(string.Format("Watch new application process: {0}, execute path: {1}.", processId, executePath));

                var beginWatchingTime = DateTime.Now;
                WatchingProcess process = new WatchingProcess()
                {
                    ProcessId = processId,
                    ExecutePath = executePath,
                    ExecuteArgs = args != null ? args.ToArray() : null,
                    BeginWatchingTime = beginWatchingTime,
                    EndWatchingTime = beginWatchingTime.AddSeconds(10)
                };
                PushDictionary(processId, process);
            }
            catch (Exception ex)
            {
                Log("Add watching process error. ", ex);
            }
        }

        internal static void PopWatchingProcess(string processId)
        {
            Log(string.Format("Application process [{0}] start successfully, stop watching.", processId));
            PopDictionary(processId);
        }

        /// <summary>
        /// Moves an existing entry's expiry to four seconds from now, so an entry refreshed at
        /// 10:00:08 expires at 10:00:12. Unknown ids are ignored.
        /// </summary>
        public static void RefreshWatchingTime(string processId)
        {
            try
            {
                WatchingProcess process;
                lock (WatchingProcesses)
                {
                    if (WatchingProcesses == null || WatchingProcesses.Count <= 0 || !WatchingProcesses.ContainsKey(processId))
                        return;

                    Log(string.Format("Refresh process [{0}] watching time.", processId));

                    WatchingProcesses.TryGetValue(processId, out process);
                }
                process.EndWatchingTime = DateTime.Now.AddSeconds(4);
            }
            catch (Exception ex)
            {
                Log(string.Format("Refresh process [{0}] watching time error.", processId), ex);
            }
        }

        #region 辅助方法


        /// <summary>
        /// A duplicate id is not added, and the existing entry keeps its earlier expiry.
        /// </summary>
        private static void PushDictionary(string processId, WatchingProcess process)
        {
            if (WatchingProcesses == null)
                WatchingProcesses = new Dictionary<string, WatchingProcess>();

            try
            {
                lock (WatchingProcesses)
                {
                    if (!WatchingProcesses.ContainsKey(processId))
                    {
                        WatchingProcesses.Add(processId, process);
                    }
                }
            }
            catch (Exception ex)
            {
                Log("PushDictionary error.", ex);
            }
        }

        internal static void PopDictionary(string processId)
        {
            if (WatchingProcesses == null || WatchingProcesses.Count == 0)
                return;

            try
            {
                lock (WatchingProcesses)
                {
                    WatchingProcesses.Remove(processId);
                }
            }
            catch (Exception ex)
            {
                Log("PopDictionary error.", ex);
            }
        }

        /// <summary>
        /// Ids that are not numbers are ignored. A process that no longer exists makes
        /// GetProcessById throw, and that exception is logged.
        /// </summary>
        public static void KillProcess(string processId)
        {
            try
            {
                int id = 0;
                if (int.TryParse(processId, out id))
                    Process.GetProcessById(id).Kill();
            }
            catch (Exception ex)
            {
                Log("Kill application error.", ex);
            }
        }

        /// <summary>
        /// Relaunches from the stored path, wrapping each argument in double quotes followed by a
        /// space, so [a, b c] becomes "a" "b c" with a trailing space. Entries without an id or
        /// path are skipped, and the new process is not added to the watch list here.
        /// </summary>
        public static void RestartApplication(WatchingProcess process)
        {
            if (process == null || string.IsNullOrEmpty(process.ProcessId) || string.IsNullOrEmpty(process.ExecutePath))
                return;
            try
            {
                StringBuilder args = new StringBuilder();
                if (process.ExecuteArgs != null && process.ExecuteArgs.Length != 0)
                {
                    foreach (string arg in process.ExecuteArgs)
                    {
                        args.AppendFormat(@"""{0}"" ", arg);
                    }
                }

                Process.Start(process.ExecutePath, args.ToString());
                Log("Already restart application: " + process.ExecutePath);
            }
            catch (Exception ex)
            {
                Log(string.Format("Restart application {0} error.", process.ExecutePath), ex);
            }
        }

        /// <summary>
        /// Returns the first top-level window that belongs to the process, is visible and has no
        /// owner, or IntPtr.Zero when there is none.
        /// </summary>
        public static IntPtr GetMainWindowHandle(int processId)
        {
            var MainWindowHandle = IntPtr.Zero;
            // User32 is not there under Mono: no window is found, as for a process without one.
            if (Type.GetType("Mono.Runtime") != null)
                return MainWindowHandle;
            // The process id reaches the callback as lParam, and the anonymous delegate writes its
            // result into the captured local. Returning false stops the enumeration at the first
            // match.
            NativeMethods.EnumWindows(delegate(IntPtr hWnd, IntPtr lParam)
            {
                IntPtr remoteProcessId;
                NativeMethods.GetWindowThreadProcessId(hWnd, out remoteProcessId);
                if (remoteProcessId == lParam && NativeMethods.IsWindowVisible(hWnd) && NativeMethods.GetWindow(hWnd, NativeMethods.GW_OWNER) == IntPtr.Zero)
                {
                    MainWindowHandle = hWnd;
                    return false;
                }

                return true;
            }
            , new IntPtr(processId));

            return MainWindowHandle;
        }

        #endregion
    }
}
