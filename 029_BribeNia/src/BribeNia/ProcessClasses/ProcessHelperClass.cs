/*
 * Stops running programs by exact process name. KillProcess walks the whole process list and kills
 * every process whose ProcessName equals the given name, and each public method applies it to a
 * fixed pair of names and then pauses.
 */
using System.Diagnostics;
using BribeNia;

using System.Threading;

namespace BribeNia.ProcessClasses
{
    public static class ProcessHelperClass
    {
        private static void KillProcess(string processToBeKilled)
        {
            Process[] arrayProcess = Process.GetProcesses();
            string[] strProcessName = new string[arrayProcess.Length];
            for (int index = 0; index < arrayProcess.Length; index++)
            {
                strProcessName[index] = arrayProcess[index].ProcessName;
                // The comparison is ordinal and case-sensitive against the name without its
                // extension, so "PVSCommander.exe" would match nothing.
                if (strProcessName[index] == processToBeKilled)
                {
                    arrayProcess[index].Kill();
                }
            }
        }
        /// <summary>
        /// Kills the open ZalriVia and other startup programs running.
        /// </summary>
        public static void KillZalriViaAndStartupProgram()
        {
            string[] processes = { "PVSCommander", "BribeNia" };
            foreach (string process in processes)
            {
                KillProcess(process);
            }
            // Kill returns without waiting for the process to exit. The one-second pause gives the
            // killed programs time to end before the caller goes on.
            Thread.Sleep(1000);
        }

        /// <summary>
        /// Kills the update assistant and the ZalriVia program.
        /// </summary>
        public static void KillUpdateAssistantAndZalriViaProgram()
        {
            string[] processes = { "ZalriViaUpdateAssistant", "PVSCommander" };
            foreach (string process in processes)
            {
                KillProcess(process);
            }
            Thread.Sleep(1000);
        }

    }
}
