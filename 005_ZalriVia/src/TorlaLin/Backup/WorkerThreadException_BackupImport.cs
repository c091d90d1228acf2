/*
 * Event data naming which failure a backup, import or update worker hit, with one boolean per
 * kind; an instance with every flag false is sent at the start of each job to clear the state.
 */
using System;

namespace TorlaLin.Backup
{
    public class WorkerThreadException_BackupImport : EventArgs
    {
        public bool BackupException { get; }

        public bool ImportException { get; }

        public bool ImportFilesNotValidException { get; }

        public bool NoAttachedUSBException { get; }

        public bool OlderZalriViaExeFileFound { get; }

        /// <summary>
        /// Arguments map in order to the backup, import, files-not-valid, no-USB and older-exe
        /// flags, and IllegalProgramConfigurationException stays false; (false, false, false, true,
        /// false) reports a missing drive.
        /// </summary>
        public WorkerThreadException_BackupImport(bool bBackupExceptionIncoming,
            bool bImportExceptionIncoming,
            bool bImportFilesNotValidExceptionIncoming,
            bool bNoAttachedUSBExceptionIncoming,
            bool bOlderZalriViaExeFileFoundIncoming)
        {
            BackupException = bBackupExceptionIncoming;
            ImportException = bImportExceptionIncoming;
            ImportFilesNotValidException = bImportFilesNotValidExceptionIncoming;
            NoAttachedUSBException = bNoAttachedUSBExceptionIncoming;
            OlderZalriViaExeFileFound = bOlderZalriViaExeFileFoundIncoming;
        }

        // SearchForProgramUpdates
        public WorkerThreadException_BackupImport(bool bIllegalProgramConfigurationExceptionIncoming)
        {
            // Sets only the illegal-configuration flag from its argument and clears the other
            // five.
            BackupException = false;
            ImportException = false;
            ImportFilesNotValidException = false;
            NoAttachedUSBException = false;
            OlderZalriViaExeFileFound = false ;
            IllegalProgramConfigurationException = bIllegalProgramConfigurationExceptionIncoming;
        }

        public bool IllegalProgramConfigurationException { get; }
    }
}
