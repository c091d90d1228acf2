using TorlaLin.Forms.MainMenu;
using System.IO;
namespace TorlaLin.Documentation.Kof
{
    /// <summary>
    /// Creates an empty .csv file, overwriting any existing one.
    /// </summary>
    public static class CSV_Creator
    {
        /// <summary>
        /// Creates a csv file and adds the first row to the file
        /// </summary>
        /// <param name="sFileNameWithOutCSVEnding">Name of the file to create</param>
        /// <param name="sDirectoryPath">The directory to store the file on this machine</param>
        /// <returns>True if the file was created returns false if any problem arises during the creation</returns>
        public static bool CreateNewFile(string sFileNameWithOutCSVEnding, string sDirectoryPath, MainMenuForm mainMenuForm)
        {
            try
            {
                // The path is joined without a separator, so sDirectoryPath must end with one.
                if (!Directory.Exists(sDirectoryPath))
                {
                    Directory.CreateDirectory(sDirectoryPath);
                }
                using (StreamWriter streamWriter = File.CreateText(sDirectoryPath + sFileNameWithOutCSVEnding + ".csv"))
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
