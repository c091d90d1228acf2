/*
 * Appends text lines to a log file at a fixed path and writes a "Logg" header line when the file
 * is first created. DeleteAllText overwrites that file so it holds only the header again. Each
 * call opens, writes, flushes and closes the file, so no writer stays open between calls.
 */
using System.IO;
using ZalriViaIOMethodsCE;

namespace ZalriVia.MainMenu
{
    internal static class Feilsok
    {
        internal static void WriteLine(string sIncoming)
        {
            if (!File.Exists("C:\\Working_Projects\\Newest_Release_2005\\Console.txt"))
            {
                using (StreamWriter sw = File.CreateText("C:\\Working_Projects\\Newest_Release_2005\\Console.txt"))
                {
                    sw.WriteLine("Logg");
                    sw.Flush();
                }
            }
            // This runs after any header write, so on the first call the message goes on the line
            // after "Logg".
            using (StreamWriter sw = File.AppendText("C:\\Working_Projects\\Newest_Release_2005\\Console.txt"))
            {
                sw.WriteLine(sIncoming);
                sw.Flush();
            }
        }

        internal static void DeleteAllText()
        {
            using (StreamWriter sw = File.CreateText("C:\\Working_Projects\\Newest_Release_2005\\Console.txt"))
            {
                sw.WriteLine("Logg");
                sw.Flush();
            }
        }
    }
}
