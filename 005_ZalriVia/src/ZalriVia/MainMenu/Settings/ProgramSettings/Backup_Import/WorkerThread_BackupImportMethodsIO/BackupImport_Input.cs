/*
 * Holds the fixed inputs for a backup or import run: the supervisor used for synchronising, the
 * main menu form, the TCP port this side listens on, and a flag for whether to start replacing the
 * app's files. All four values are set once in the constructor and are exposed only through
 * read-only properties, so the object does not change after it is built.
 */
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Backup_Import;
namespace ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.WorkerThread_BackupImportMethodsIO
{
    class BackupImport_Input
    {
        // For Synchronizing
        private BackupImportSupervisor _backupImportSupervisor;

        // For getting hold of some stuff from the mainMenuForm
        private MainMenuForm _mainMenuForm;

        // This is the port on which WE listen
        private int iTCPPortNumber;

        private bool bStartToReplaceZalriViaFiles;


        internal BackupImportSupervisor backupImportSupervisor
        {
            get { return _backupImportSupervisor; }
        }

        internal MainMenuForm GetMainMenuForm
        {
            get { return _mainMenuForm; }
        }

        internal int GetTCPPortNumber
        {
            get { return iTCPPortNumber; }
        }

        internal bool GetStartToReplaceZalriViaFiles
        {
            get { return bStartToReplaceZalriViaFiles; }
        }

        internal BackupImport_Input(BackupImportSupervisor backupImportSupervisorIncoming,
                                    MainMenuForm mainMenuFormIncoming,
                                    int iTCPPortNumberIncoming,
                                    bool bStartToReplaceZalriViaFilesIncoming)
        {
            _backupImportSupervisor = backupImportSupervisorIncoming;
            _mainMenuForm = mainMenuFormIncoming;
            iTCPPortNumber = iTCPPortNumberIncoming;
            // No value is checked here; a null supervisor or form, or any port number, is stored
            // exactly as given.
            bStartToReplaceZalriViaFiles = bStartToReplaceZalriViaFilesIncoming;
        }
    }
}
