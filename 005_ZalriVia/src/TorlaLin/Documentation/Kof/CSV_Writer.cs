/*
 * Appends each string as its own line to the given path with ".csv" added. It returns true after
 * writing, or false if the file does not exist or any exception occurs, and some lines may already
 * be written by then.
 */
using System.IO;

namespace TorlaLin.Documentation.Kof
{
    public static class CSV_Writer{
        public static bool WriteToFile(string sCSVFileAddress, string[] CoordinatesToStore){
            sCSVFileAddress = sCSVFileAddress + ".csv";
            if (File.Exists(sCSVFileAddress)) {
                try {
                    using (StreamWriter sw = File.AppendText(sCSVFileAddress)) {
                        for (int i = 0; i < CoordinatesToStore.Length; i++){
                            sw.WriteLine(CoordinatesToStore[i]);
                        }
                        sw.Flush();
                    }
                    return true;
                }
                catch {
                }
            }
            return false;
        }
    }
}
