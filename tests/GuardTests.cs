/*
 * Tests the Guard program under mono on Linux, using /bin/sleep processes whose distinct arguments
 * mark which process is which in /proc. Guard is given a process id and a command; the tests check
 * that it kills a watched process that shows no window, starts the command in its place, refuses a
 * second Guard for the same process, and exits with code 1 when given no arguments.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using NUnit.Framework;

namespace Octopus.Tests
{
    [TestFixture]
    public class GuardTests
    {
        private static Process StartMono(string exe, string args)
        {
            // The program path is quoted so a path with spaces stays one argument.
            return Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + args) { UseShellExecute = false });
        }

        private static int[] SleepsWith(string marker)
        {
            // Scans the numeric /proc entries, whose cmdline holds the arguments separated by NUL
            // characters; a process that ends during the scan throws and is skipped.
            return Directory.GetDirectories("/proc").Select(Path.GetFileName).Where(d => d.All(char.IsDigit))
                .Where(d => { try { return File.ReadAllText("/proc/" + d + "/cmdline").Replace('\0', ' ').Trim() == "/bin/sleep " + marker; } catch { return false; } })
                .Select(int.Parse).ToArray();
        }

        [Test]
        public void GuardRestartsAWatchedProcessThatDidNotShowAWindowAndRefusesASecondGuard()
        {
            string guard = Path.Combine(TestContext.CurrentContext.TestDirectory, "Octopus.Guard.exe");
            var watched = Process.Start("/bin/sleep", "301");
            // Sleep 301 is the watched process, and the first Guard is told to run sleep 302 in
            // its place.
            var first = StartMono(guard, watched.Id + " /bin/sleep 302");
            try
            {
                // Gives the first Guard three seconds to start watching before the second is
                // launched.
                Thread.Sleep(3000);
                var second = StartMono(guard, watched.Id + " /bin/sleep 303");
                Assert.IsTrue(second.WaitForExit(20000));
                Assert.AreEqual(1, second.ExitCode, "a second Guard is refused");
                Assert.IsTrue(watched.WaitForExit(30000), "the watched process is killed");
                Thread.Sleep(2000);
                // Two seconds later exactly one sleep 302 runs, started by the first Guard.
                Assert.AreEqual(1, SleepsWith("302").Length, "and started again");
            }
            finally
            {
                // Cleanup kills every sleep 302, then the first Guard and the watched process if
                // they are still running.
                foreach (var id in SleepsWith("302")) Process.GetProcessById(id).Kill();
                if (!first.HasExited) first.Kill();
                if (!watched.HasExited) watched.Kill();
            }
        }

        [Test]
        public void GuardWithoutArgumentsEndsWithExitCodeOne()
        {
            var guard = StartMono(Path.Combine(TestContext.CurrentContext.TestDirectory, "Octopus.Guard.exe"), "");
            Assert.IsTrue(guard.WaitForExit(20000));
            Assert.AreEqual(1, guard.ExitCode);
        }
    }
}
