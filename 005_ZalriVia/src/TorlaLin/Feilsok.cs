using System;
using System.IO;

namespace TorlaLin
{
	public static class Feilsok
	{
		/// <summary>
		/// Appends one line to a fixed log file. When the file does not exist yet, it is first
		/// created with a "Logg" header line.
		/// </summary>
		public static void WriteLine(string sIncoming)
		{
			// Check if file already exists. If not this is the first time
			// and we have to create it. Otherwise we just write to it.
            if (File.Exists(@"C:\Working_Projects\Newest_Release_2005\Console.txt") == false)
            {
                // Create a file to write to. 
                using (StreamWriter sw = File.CreateText(@"C:\Working_Projects\Newest_Release_2005\Console.txt"))
                {
                    sw.WriteLine("Logg");
                    sw.Flush();
                }
            }

			using (StreamWriter sw = File.AppendText(@"C:\Working_Projects\Newest_Release_2005\Console.txt"))
			{
				sw.WriteLine(sIncoming);
				sw.Flush();
			}
		}
		/// <summary>
		/// File.CreateText truncates an existing file, so this empties the log and leaves only the
		/// header line.
		/// </summary>
		public static void DeleteAllText()
		{
            // Create a file to write to. 
            using (StreamWriter sw = File.CreateText(@"C:\Working_Projects\Newest_Release_2005\Console.txt"))
            {
                sw.WriteLine("Logg");
                sw.Flush();
            }
		}
	}
}
