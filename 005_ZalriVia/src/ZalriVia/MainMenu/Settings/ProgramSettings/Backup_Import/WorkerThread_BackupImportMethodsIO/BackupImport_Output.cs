/*
 * Holds two strings, a configuration and a version, that start as empty strings and can be
 * replaced through internal properties. It also holds one flag that is fixed at construction and
 * exposed read-only.
 */
namespace ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.WorkerThread_BackupImportMethodsIO
{
    public class BackupImport_Output
    {
        private string sNewProgramConfiguration = "";

        internal string NewProgramConfiguration
        {
            get { return sNewProgramConfiguration; }
            // A null assignment is stored as is, so a reader can get null despite the empty-string
            // start.
            set { sNewProgramConfiguration = value; }
        }

        private string sNewProgramVersion = "";

        internal string NewProgramVersion
        {
            get { return sNewProgramVersion; }
            set { sNewProgramVersion = value; }
        }

        /// <summary>
        /// Read only through GetReplaceZalriViaFilesCommandAcknowledged; set only by the
        /// constructor.
        /// </summary>
        private bool bReplaceZalriViaFilesCommandAcknowledged;

        internal bool GetReplaceZalriViaFilesCommandAcknowledged
        {
            get { return bReplaceZalriViaFilesCommandAcknowledged; }
        }

        internal BackupImport_Output(bool bReplaceZalriViaFilesCommandAcknowledgedIncoming)
        {
            bReplaceZalriViaFilesCommandAcknowledged = bReplaceZalriViaFilesCommandAcknowledgedIncoming;
        }
    }
}
