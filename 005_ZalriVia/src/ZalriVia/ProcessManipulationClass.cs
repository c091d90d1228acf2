#region Using Declarations
using System.Diagnostics;
using System.Threading;
#endregion

namespace ZalriVia
{
    internal static class ProcessManipulationClass
    {

        #region KillStartup

        /// <summary>
        /// Kills any process with the name specified.
        /// </summary>
        /// <param name="processName">Name of the process to kill.</param>
        private static void KillProcess(string processName)
        {
            //Creating a process array 
            //(with the length as all the processes on the device)
            Process[] process = Process.GetProcesses();

            //Creating an array as long time as there are processes on the device
            //That will contain the process name of every process on the device.
            string[] processNameImporation = new string[process.Length];

            //For each process on my name.
            for (int i = 0; i < process.Length; i++)
            {
                //giving the array the right stuff to look upon
                processNameImporation[i] = process[i].ProcessName;

                //If I find the right process, that is specified when 
                //calling the method,
                //pull the switch
                if (processNameImporation[i] == processName)
                {
                    //Kill the process
                    process[i].Kill();
                }
            }
        }

        #region KillStartupProgram
        /// <summary>
        /// As the name says
        /// </summary>
        internal static void KillStartupProgram()
        {
            //Create an array with the name(s) everyone where we want to end
            string[] ProcessNames = new string[] { "BribeNia.exe" };

            //For each name in this numberline. 
            foreach (string tempProcessname in ProcessNames)
            {
                //kill it
                KillProcess(tempProcessname);
            }
            //Waite.
            Thread.Sleep(1000);
        }


        #endregion

        #endregion

    }
}
