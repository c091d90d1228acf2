/*
 * Builds the path of a ZalriVia folder under the current user's local application data directory,
 * ending in a backslash so a file name can be appended directly.
 */
using System;
using System.Windows.Forms;
using System.IO;


namespace TorlaLin.ReadWriteClasses
{
    public static class HashTableHandler
    {
        // ******************% CREATE FOLDER PATH + FILE PATHS *******************************% %

        #region ZalriVia Folder Path
        public static string ZalriViaFolderPath
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ZalriVia\\");
            }
        }
        #endregion
    }
}
