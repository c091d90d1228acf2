/*
 * Reads settings from an XML backup file for a main menu form, and the constructor requires that
 * file to exist. ImportSystem runs the section imports in the same order in which the export
 * writes them. ImportMachines turns the document into bytes and gets the machine names from it.
 * For each name it then reads the measurement arrays from the same bytes and refreshes the list of
 * machines already known locally.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using ZalriVia.DataMigration.Imports;
using TorlaLin.Forms.MainMenu;

namespace ZalriVia.DataMigration
{
    /// <summary>
    /// Represents a data import from local .NET XML documents.
    /// </summary>
    public class XmlDataImport : IDataImport
    {
        
        /// <summary>
        /// Gets the path to the XML document.
        /// </summary>
        private string _xmlPath;

        private MainMenuForm _mainMenuForm;

        /// <summary>
        /// Gets the <see cref="SensorImport"/>.
        /// </summary>
        private readonly SensorImport _sensorImport;

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlDataImport"/> class.
        /// </summary>
        /// <param name="mainMenuForm"></param>
        /// <param name="xmlPath"></param>
        public XmlDataImport(MainMenuForm mainMenuForm, string xmlPath)
        {
            // File.Exists also returns false for a null path, so a null path ends here with
            // ArgumentException; this check runs before the form is checked.
            if (!File.Exists(xmlPath))
            {
                throw new ArgumentException();
            }
            
            // The null check on the form happens inline, so a null form throws before any field is
            // set.
            _sensorImport = new SensorImport(mainMenuForm ?? throw new ArgumentNullException());
            _mainMenuForm = mainMenuForm;
            _xmlPath = xmlPath;
        }
        
        /// <inheritdoc />
        public void ImportSystem()
        {
            ImportMachines();
            ImportSensors();
            ImportRovers();
            ImportProjects();
            ImportDocumentation();
            ImportLicenses();
            ImportZalriViaOfficeLogin();
            ImportCorrectionServiceLogin();
        }

        /// <inheritdoc />
        public void ImportMachines()
        {
            MachineImport machineImport = new MachineImport(_mainMenuForm);

            var xdoc = new XmlDocument();
            xdoc.Load(_xmlPath);
            // Saving the loaded document into a MemoryStream yields the byte array that both
            // backup readers take; the stream is not rewound because ToArray copies the whole
            // buffer whatever the position is.
            var stream = new MemoryStream();
            xdoc.Save(stream);
            var body = stream.ToArray();

            // Only the machine names are kept; the other four outputs are discarded.
            ZalriVia.Data.RemoteStorage.XMLBackupImportClass.
                GetMachinesAndSensors(body, 
                out var machineNames, 
                out _, 
                out _,
                out _,
                out _);

            // Starts empty and is filled by reference; the six arrays are declared outside the
            // loop and are overwritten for each machine.
            string[] localMachineNames = Array.Empty<string>();
            string[] arm = null, buc = null, armOffset = null, bucketOffset = null, other = null, attachment = null;
            
            foreach (var machineName in machineNames)
            {
                // the machine's measurements, calibration values and buckets (022 reads them from the backup document)
                ZalriViaIOMethods.XMLBackupImportClass.GetMachineAndBuckets(body,
                    out arm,
                    out buc,
                    out armOffset,
                    out bucketOffset,
                    out other,
                    out attachment,
                    machineName);
            
                // The list is refilled through the ref parameter on each pass before Contains
                // compares names by exact, case-sensitive match.
                _mainMenuForm.ex.GetAllMachinesNames(ref localMachineNames);
                if (localMachineNames.Contains(machineName))
                {
                    continue;
                }
            }
        }

        /// <inheritdoc />
        public void ImportSensors()
        {
        }

        /// <inheritdoc />
        public void ImportRovers()
        {
        }

        /// <inheritdoc />
        public void ImportProjects()
        {
        }

        /// <inheritdoc />
        public void ImportDocumentation()
        {
        }

        /// <inheritdoc />
        public void ImportLicenses()
        {
        }

        /// <inheritdoc />
        public void ImportZalriViaOfficeLogin()
        {
        }

        /// <inheritdoc />
        public void ImportCorrectionServiceLogin()
        {
        }
    }
}
