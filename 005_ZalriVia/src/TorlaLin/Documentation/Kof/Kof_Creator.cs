using TorlaLin.Forms.MainMenu;
using System.IO;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.Kof;


namespace TorlaLin.Documentation.Kof
{
    /// <summary>
    /// Writes .kof files; only the Header type gets content, and any other type gives an empty
    /// file.
    /// </summary>
    public static class Kof_Creator
    {
        private const string sSpace = " ";

        /// <summary>
        /// Creates a kof file and adds the first row to the file
        /// </summary>
        /// <param name="sFileNameWithOutKofEnding">Name of the file to create without the extension</param>
        /// <param name="sDirectoryPath">The directory to store the file on this machine</param>
        /// <returns>True if the file was created returns false if any problem arises during the creation</returns>
        public static bool CreateNewFile(string sFileNameWithOutKofEnding, string sDirectoryPath, TypeOfKof typeOfKofIncoming, string sExcavatorName, string sProjectName, MainMenuForm mainMenuForm)
        {
            try
            {
                // The directory is created on demand; the path is joined by plain concatenation,
                // so sDirectoryPath must end with a separator.
                if (!Directory.Exists(sDirectoryPath))
                {
                    Directory.CreateDirectory(sDirectoryPath);
                }
                // CreateText overwrites an existing file of the same name.
                using (StreamWriter streamWriter = File.CreateText(sDirectoryPath + sFileNameWithOutKofEnding + ".kof"))
                {
                    switch (typeOfKofIncoming)
                    {
                        case TypeOfKof.Documentation:
                            CreateDocHeader(streamWriter, sExcavatorName, sProjectName, mainMenuForm);
                            break;

                    }
                    streamWriter.Flush();
                }
                return true;
            }

            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Creates a documentation header
        /// </summary>
        /// <param name="streamWriterIncoming">StreamWriter</param>
        /// <param name="sExcavatorName">The excavator name to which the doc will be directed</param>
        /// <param name="sProjectNameIncoming">The project name to wich the doc is connected</param>
        private static void CreateDocHeader(StreamWriter streamWriterIncoming, string sExcavatorName, string sProjectNameIncoming, MainMenuForm mainMenuForm)
        {
            // The header line starts with " 00 " and then the localized documentation text and
            // project name, separated by single spaces.
            streamWriterIncoming.WriteLine(" 00 " + mainMenuForm.allTextStrings.Documentation_Documentation + sSpace + mainMenuForm.allTextStrings.Navigation_To + sSpace + sProjectNameIncoming);
        }

    }
}
