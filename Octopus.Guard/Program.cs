/*
 * Runs the guard. It refuses to start when the IPC channel already exists or when fewer than two
 * arguments are given. Otherwise it listens for IPC messages, puts the process named by its
 * arguments on the watch list and starts a five-second timer. Each tick checks the watched entries
 * whose window has expired: a process still running without a visible main window is killed and
 * relaunched, and any other expired entry is dropped. The guard ends its own process once the list
 * is empty or two minutes have passed since it started.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Timers;
using Octopus.Guard.Common;
using System.Collections.Generic;
using System.Threading;

namespace Octopus.Guard
{
    static class Program
    {
        /// <summary>
        /// Stopped at the start of each tick and restarted at its end, so the next interval counts
        /// from the end of the previous tick's work.
        /// </summary>
        private static System.Timers.Timer GuardTimer;
        /// <summary>
        /// Set once after setup, and the two-minute lifetime limit in the timer callback is
        /// measured from it.
        /// </summary>
        private static DateTime GuardStartedTime;

        [STAThread]
        static void Main(params string[] args)
        {
            try
            {
                // A channel with this name means another guard is already listening, so this one
                // exits with code 1.
                if (GlobalCache.IPCServer.ChannelExist(GlobalCache.IPCListeningChannelName))
                {
                    GlobalCache.Log("Guard already existed.");
                    Thread.Sleep(500);
                    Environment.Exit(1);
                }

                // Both the id and the path must be non-empty; any further arguments are passed on
                // when the program is relaunched.
                if (args == null || args.Length < 2 || string.IsNullOrEmpty(args[0]) || string.IsNullOrEmpty(args[1]))
                {
                    GlobalCache.Log("Guard init argument invalid, start failed.");
                    Thread.Sleep(500);
                    Environment.Exit(1);
                }

                GlobalCache.Log("Guard started");

                try
                {
                    // Handlers are registered before listening starts, so unhandled exceptions
                    // from that point on are written to the log.
                    Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
                    Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                    AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

                    GlobalCache.IPCServer.StartListeningMessage(GlobalCache.IPCListeningChannelName, IPCEventHandler.Handler);
                    GlobalCache.Log("Guard listening");

                    //add the first watching application.
                    //Guard args: arg0 = processId,arg1 = executePath
                    string processId = args[0];
                    string executePath = args[1];
                    // Holds everything after the first two arguments, so [1234, app.exe, -x]
                    // yields [-x] and exactly two arguments yield an empty segment.
                    IEnumerable<string> commandArgs = new ArraySegment<string>(args, 2, args.Length - 2);
                    GlobalCache.PushWatchingProcess(processId, executePath, commandArgs);
                    GlobalCache.Log("Process pushed");

                    GuardStartedTime = DateTime.Now;

                    GuardTimer = new System.Timers.Timer();
                    // With a 5000 ms interval, an entry's ten-second window has not yet expired at
                    // the first tick, so the first real check comes on a later tick.
                    GuardTimer.Interval = 5000;
                    GuardTimer.Enabled = true;
                    GuardTimer.Elapsed += new ElapsedEventHandler(GuardTimerCallback);
                    GuardTimer.Start();

                    GlobalCache.Log("Guard timing");
                }
                catch (Exception ex)
                {
                    GlobalCache.Log("Guard init error", ex);
                }
            }
            catch (Exception ex)
            {
                GlobalCache.Log(ex);
            }
        }

        /// <summary>
        /// Stops the timer and copies the watch list under its lock. It then sorts every expired
        /// entry into one of two sets. The failed set holds processes that are alive but have no
        /// visible unowned window. The drop set holds null entries, non-numeric keys, processes
        /// that exited or have a window, and entries whose check threw. Failed entries are removed,
        /// killed and relaunched, dropped entries are only removed, and unexpired entries are left
        /// as they are.
        /// </summary>
        static void GuardTimerCallback(object sender, EventArgs e)
        {
            try
            {
                GuardTimer.Stop();

                Dictionary<string, WatchingProcess> failedWatchingProcesses = new Dictionary<string, WatchingProcess>();//查看失败（没有启动或者程序异常退出）的进程
                Dictionary<string, WatchingProcess> successWatchingProcesses = new Dictionary<string, WatchingProcess>();//查看成功（这次查询时候以及退出）的进程
                DateTime nowTime = DateTime.Now;
                // A copy taken under the lock, because IPC messages push and pop on another thread.
                List<KeyValuePair<string, WatchingProcess>> watchingProcesses;
                lock (GlobalCache.WatchingProcesses) { watchingProcesses = new List<KeyValuePair<string, WatchingProcess>>(GlobalCache.WatchingProcesses); }
                foreach (KeyValuePair<string, WatchingProcess> kvp in watchingProcesses)
                {
                    if (kvp.Value == null)//子进程监听为空，停止监听
                    {
                        successWatchingProcesses.Add(kvp.Key, kvp.Value);
                        continue;
                    }
                    try
                    {
                        // An entry whose expiry is still ahead keeps waiting; with expiry
                        // 10:00:10, a check at 10:00:06 skips it until a later tick.
                        if (kvp.Value.EndWatchingTime >= nowTime)//子进程监听时间没有结束，继续监听
                        {
                            continue;
                        }

                        int processId = 0;
                        if (!int.TryParse(kvp.Key, out processId))//不是进程ID，停止监听
                        {
                            successWatchingProcesses.Add(kvp.Key, kvp.Value);
                            continue;
                        }

                        // Throws when no process has this id, which lands in the catch below and
                        // drops the entry.
                        Process process = Process.GetProcessById(processId);

                        IntPtr processWindow = GlobalCache.GetMainWindowHandle(processId);
                        if (process != null && !process.HasExited && processWindow == IntPtr.Zero)
                        {
                            failedWatchingProcesses.Add(kvp.Key, kvp.Value);
                            GlobalCache.Log(string.Format("Application start failed, ProcessId: {0}, WindowHandler: {1} (should be null).", kvp.Key, processWindow));
                            continue;
                        }
                        else
                        {
                            successWatchingProcesses.Add(kvp.Key, kvp.Value);
                            GlobalCache.Log(string.Format("Stop watching invalid application process , ProcessId: {0}, HasExited: {1}, WindowHandler: {2}", kvp.Key, process.HasExited, processWindow));
                            continue;
                        }
                    }
                    catch (Exception)
                    {
                        successWatchingProcesses.Add(kvp.Key, kvp.Value);
                    }
                }

                foreach (KeyValuePair<string, WatchingProcess> failedProcess in failedWatchingProcesses)
                {
                    try
                    {
                        // Removed first, then killed, then started again from the stored path and
                        // arguments after a 500 ms pause. The relaunched process gets a new id and
                        // is not watched unless it is pushed again.
                        GlobalCache.PopWatchingProcess(failedProcess.Key);
                        GlobalCache.KillProcess(failedProcess.Key);
                        Thread.Sleep(500);
                        GlobalCache.RestartApplication(failedProcess.Value);
                    }
                    catch (Exception ex)
                    {
                        GlobalCache.Log("Try restart application error.", ex);
                    }
                }

                foreach (KeyValuePair<string, WatchingProcess> successProcess in successWatchingProcesses)
                {
                    try
                    {
                        GlobalCache.PopDictionary(successProcess.Key);
                    }
                    catch (Exception ex)
                    {
                        GlobalCache.Log("Pop watching process error.", ex);
                    }
                }

                return;
            }
            catch (Exception ex)
            {
                GlobalCache.Log("GuardTimerCallback error.", ex);
                return;
            }
            finally
            {
                // Runs after every tick, including the returns above. Once two minutes have passed
                // since start, the guard closes. Otherwise, after a one-second pause, it closes
                // when the list is empty or restarts the timer.
                try
                {
                    if (GuardStartedTime.AddMinutes(2) < DateTime.Now)
                    {
                        GlobalCache.Log("Guard has watched 2 minutes, should be closed.");
                        CloseGuard();
                    }

                    Thread.Sleep(1000);
                    if (GlobalCache.WatchingProcesses.Count <= 0)
                    {
                        CloseGuard();
                    }
                    else
                    {
                        GuardTimer.Start();
                    }
                }
                catch (Exception ex)
                {
                    GlobalCache.Log("GuardTimerCallback error.", ex);
                }
            }
        }

        /// <summary>
        /// Disposes the timer and kills the guard's own process, so nothing after the call runs.
        /// </summary>
        private static void CloseGuard()
        {
            if (GuardTimer != null)
            {
                GuardTimer.Dispose();
                GuardTimer = null;
            }
            Process.GetCurrentProcess().Kill();
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {

            GlobalCache.Log(e.Exception);
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is not always an Exception, and objects of any other type are not
            // logged.
            Exception ex = e.ExceptionObject as Exception;
            if (ex != null)
            {
                GlobalCache.Log(ex);
            }
        }
    }
}
