using System;
using System.Threading;
using Cyrerex.MyClasses;

namespace Cyrerex
{
    internal static class Utils
    {
        /// <summary>
        /// Ends a pass of the loop: sends the reports made so far, which carry this pass's error
        /// code, then waits five minutes.
        /// </summary>
        internal static void sleep5Mins(string machineId)
        {
            ReportUtils.SendReports(machineId);
            Console2.WriteLine("Waiting 5 minutes.");
            Thread.Sleep(TimeSpan.FromMinutes(5));
        }
    }
}
