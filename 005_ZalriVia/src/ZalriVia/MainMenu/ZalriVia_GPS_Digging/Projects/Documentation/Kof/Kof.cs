/*
 * Creates new output files on disk, making the target directory first when it is missing. The .kof
 * creator writes a one-line header only for the Documentation type. Both creators report success
 * as a bool instead of throwing.
 */
using System.IO;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.Kof
{
    static class Kof_Creator
    {
        private const string sSpace = " ";


        internal static bool CreateNewFile(string sFileNameWithOutKofEnding, string sDirectoryPath, TypeOfKof typeOfKofIncoming,
            string sExcavatorName, string sProjectName, MainMenuForm mainMenuForm)
        {
            try
            {
                if (!Directory.Exists(sDirectoryPath))
                {
                    Directory.CreateDirectory(sDirectoryPath);
                }
                // The path is plain concatenation, so sDirectoryPath must end with a separator:
                // "logs" and "run1" give "logsrun1.kof". File.CreateText replaces any existing
                // file of that name.
                using (StreamWriter sw = File.CreateText(sDirectoryPath + sFileNameWithOutKofEnding + ".kof"))
                {
                    switch (typeOfKofIncoming)
                    {
                        case TypeOfKof.Documentation:
                            CreateDocHeader(sw, sExcavatorName, sProjectName, mainMenuForm);
                            break;
                        default:
                            break;
                    }

                    sw.Flush();
                }
                return true;
            }
            catch
            {
                // Any failure, from creating the directory to writing the header, is swallowed
                // here and reported only as false.
                return false;
            }
        }

        private static void CreateDocHeader(StreamWriter streamWriterIncoming, string sExcavatorName, string sProjectNameIncoming, MainMenuForm mainMenuForm)
        {
            // The header line is " 00 " followed by the localized documentation text, the
            // localized "to" text and the project name, separated by single spaces.
            streamWriterIncoming.WriteLine(" 00 " + mainMenuForm.allTextStrings.Documentation_Documentation + " " + mainMenuForm.allTextStrings.Navigation_To + " " + sProjectNameIncoming);
        }
    }

    static class CSV_Creator
    {
        internal static bool CreateNewFile(string sFileNameWithOutCSVEnding, string sDirectoryPath, MainMenuForm mainMenuForm)
        {
            try
            {
                if (!Directory.Exists(sDirectoryPath))
                {
                    Directory.CreateDirectory(sDirectoryPath);
                }
                // Nothing is written inside the using block, so the result is a zero-length .csv,
                // and an existing one is truncated.
                using (StreamWriter sw = File.CreateText(sDirectoryPath + sFileNameWithOutCSVEnding + ".csv"))
                {
                   }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }

}
