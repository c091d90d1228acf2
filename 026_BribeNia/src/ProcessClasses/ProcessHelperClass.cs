/*
 * Kills running processes by exact name and then pauses one second, so callers continue only after
 * the targets have had time to exit.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace BribeNia.ProcessClasses
{
    public static class ProcessHelperClass
    {
        /// <summary>
        /// Every process whose name equals processName exactly, including case, is killed. A
        /// process that ended between listing and killing raises InvalidOperationException, which
        /// is skipped; other exceptions propagate.
        /// </summary>
        private static void KillProcess(string processName)
        {
            Process[] processlist = Process.GetProcesses();

            string[] bufferprocessName = new string[processlist.Length];

            for (int i = 0; i < processlist.Length; i++)
            {
                try
                {
                    bufferprocessName[i] = processlist[i].ProcessName;
                    if (bufferprocessName[i] == processName)
                        processlist[i].Kill();
                }
                catch (InvalidOperationException)
                {
                    // The process ended after the list was taken.
                }
            }
        }

        public static void KillZalriViaAndStartupProgram()
        {
            foreach (string name in new string[] { "ZalriVia", "BribeNia" })
                KillProcess(name);

            Thread.Sleep(1000);
        }

        
        public static void KillUpdateAssistantAndZalriViaProgram()
        {
            foreach (string name in new string[] { "ZalriViaProgramUpdateAssistant", "ZalriVia" })
                KillProcess(name);

            Thread.Sleep(1000);
        }
    }
}
