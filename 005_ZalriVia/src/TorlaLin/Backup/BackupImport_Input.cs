/*
 * Carries everything a backup, import or update worker needs in one object, because the worker
 * methods take a single object argument and cast it back. It holds the supervisor to report to,
 * the main form, the helper's TCP port and whether to start replacing the program files. All
 * values are set in the constructor and read-only afterwards.
 */
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Backup_Import;

namespace TorlaLin.Backup
{


    public class BackupImport_Input
    {
        /// <summary>
        /// When this is false, SearchForProgramUpdates starts the helper but skips the TCP
        /// handshake.
        /// </summary>
        public bool GetStartToReplaceZalriViaFiles { get; }

        /// <summary>
        /// BackupImport_Input.
        /// </summary>
        /// <param name="backupImportSupervisorIncoming">The backupImportSupervisorIncoming.</param>
        /// <param name="mainMenuFormIncoming">The mainMenuFormIncoming.</param>
        /// <param name="iTCPPortNumberIncoming">The iTCPPortNumberIncoming.</param>
        /// <param name="bStartToReplaceZalriViaFilesIncoming">The bStartToReplaceZalriViaFilesIncoming.</param>
        public BackupImport_Input(BackupImportSupervisor backupImportSupervisorIncoming,
            MainMenuForm mainMenuFormIncoming,
            int iTCPPortNumberIncoming,
            bool bStartToReplaceZalriViaFilesIncoming)
        {
            backupImportSupervisor = backupImportSupervisorIncoming;

            GetMainMenuForm = mainMenuFormIncoming;
            GetTCPPortNumber = iTCPPortNumberIncoming;
            GetStartToReplaceZalriViaFiles = bStartToReplaceZalriViaFilesIncoming;
        }

        /// <summary>
        /// Receives the error flags, output and exit confirmations that the worker methods send.
        /// </summary>
        public BackupImportSupervisor backupImportSupervisor { get; }

        public MainMenuForm GetMainMenuForm { get; }

        /// <summary>
        /// Gets the TCPPortNumber.
        /// </summary>
        public int GetTCPPortNumber { get; }
    }
}
