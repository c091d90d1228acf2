/*
 * Carries the outcome of a backup or import worker as event data. It holds a set of flags, one per
 * failure or finding, set once at construction and exposed read-only through internal getters. One
 * constructor covers the backup and import cases, and the other covers only the illegal program
 * configuration case.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.WorkerThread_BackupImportMethodsIO
{
    public class WorkerThreadException_BackupImport : EventArgs
    {
        private Boolean bBackupException;
        private Boolean bImportException;
        private Boolean bImportFilesNotValidException;
        private Boolean bNoAttachedUSBException;
        private Boolean bOlderZalriViaExeFileFound;
        private Boolean bIllegalProgramConfigurationException;

        internal Boolean BackupException { get { return bBackupException; } }
        internal Boolean ImportException { get { return bImportException; } }
        internal Boolean ImportFilesNotValidException { get { return bImportFilesNotValidException; } }
        internal Boolean NoAttachedUSBException { get { return bNoAttachedUSBException; } }
        internal Boolean OlderZalriViaExeFileFound { get { return bOlderZalriViaExeFileFound; } }
        internal Boolean IllegalProgramConfigurationException { get { return bIllegalProgramConfigurationException; } }

        /// <summary>
        /// Sets the five backup and import flags. The illegal-configuration flag is not assigned
        /// here and keeps the Boolean default of false.
        /// </summary>
        internal WorkerThreadException_BackupImport(Boolean bBackupExceptionIncoming, Boolean bImportExceptionIncoming, Boolean bImportFilesNotValidExceptionIncoming, Boolean bNoAttachedUSBExceptionIncoming, Boolean bOlderZalriViaExeFileFoundIncoming)
        {
            this.bBackupException = bBackupExceptionIncoming;
            this.bImportException = bImportExceptionIncoming;
            this.bImportFilesNotValidException = bImportFilesNotValidExceptionIncoming;
            this.bNoAttachedUSBException = bNoAttachedUSBExceptionIncoming;
            this.bOlderZalriViaExeFileFound = bOlderZalriViaExeFileFoundIncoming;
        }

        /// <summary>
        /// Every other flag is set to false explicitly, so an instance made here has at most this
        /// one flag true.
        /// </summary>
        internal WorkerThreadException_BackupImport(Boolean bIllegalProgramConfigurationExceptionIncoming)
        {
            this.bBackupException = false;
            this.bImportException = false;
            this.bImportFilesNotValidException = false;
            this.bNoAttachedUSBException = false;
            this.bOlderZalriViaExeFileFound = false;

            this.bIllegalProgramConfigurationException = bIllegalProgramConfigurationExceptionIncoming; 
        }

    }
}
