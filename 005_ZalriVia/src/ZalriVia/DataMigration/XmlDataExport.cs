/*
 * Writes machines, rovers, licenses and login data from the main menu form's stores into the XML
 * file at a given path. It also copies project and documentation files into Projects and
 * Documentation folders next to that file. ExportSystem calls the single-section exports in a
 * fixed order. Each XML section opens its own XmlWriter on the same path, and XmlWriter.Create on
 * a path creates or truncates the file, so afterwards the file holds what the last XML export
 * wrote. Machine export is handed to KitsXMLExportImport with the same form and path.
 */
using System;
using System.IO;
using System.Xml;

namespace ZalriVia.DataMigration
{
    /// <summary>
    /// Represents a data export to local .NET XML documents.
    /// </summary>
    public class XmlDataExport : IDataExport
    {
        // Rovers
        private const string RoversNode = "Rovers";

        private const string RoverNode = "Rover";

        private const string RoverName = "RoverName";
        private const string RoverType = "RoverType";

        private const string RoverBrand = "RoverBrand";

        private const string RoverAntenna = "RoverAntenna";
        
        //-----
        
        // Licenses
        private const string LicenseNode = "LicenseNode";

        private const string LicenseCode = "LicenseCode";

        //-----
        
        // ZalriViaOfficeLogin
        private const string ZalriViaOfficeNode = "ZalriViaOfficeNode";

        private const string ZalriViaOfficeUsername = "ZalriViaOfficeUsername";

        private const string ZalriViaOfficePassword = "ZalriViaOfficePassword";
        
        //-----
        
        // CorrectionServiceLogin
        private const string CorrectionServicesNode = "CorrectionServicesNode";

        private const string CorrectionServiceSource = "CorrectionServicesNode";

        private const string CorrectionServiceUsername = "CorrectionServiceUsername";

        private const string CorrectionServicePassword = "CorrectionServicePassword";
        
        //-----
        private readonly TorlaLin.Forms.MainMenu.MainMenuForm _mainMenuForm;

        //-----
        
        private readonly string _xmlPath;

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlDataExport"/> class with the
        /// specified main menu form instance and path to the XML document.
        /// </summary>
        /// <param name="mainMenuForm"></param>
        /// <param name="xmlPath"></param>
        public XmlDataExport(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm, string xmlPath)
        {
            // Both arguments are required; a null form or path fails here with an
            // ArgumentNullException that carries no parameter name, rather than later inside an
            // export.
            _mainMenuForm = mainMenuForm ?? throw new ArgumentNullException();
            _xmlPath = xmlPath ?? throw new ArgumentNullException();
        }

        /// <inheritdoc />
        public void ExportSystem()
        {
            // Exporting Machines
            ExportMachines();
            
            // Exporting Sensors
            ExportSensors();
            
            // Exporting Rovers
            ExportRovers();

            // Exporting Projects
            ExportProjects();
            
            // Exporting Documentation
            ExportDocumentation();
            
            // Exporting Licenses
            ExportLicenses();
            
            // Exporting ZalriViaOfficeLogin
            ExportZalriViaOfficeLogin();
            
            // Exporting CorrectionServicesLogin
            ExportCorrectionServiceLogin();
        }

        /// <inheritdoc />
        public void ExportMachines()
        {
            KitsXMLExportImport.WriteMachines(_mainMenuForm, _xmlPath);
        }

        /// <inheritdoc />
        public void ExportSensors()
        {

        }

        /// <inheritdoc />
        public void ExportRovers()
        {
            // Rover names come first so that each one can be looked up in turn; an empty array
            // yields an empty Rovers element.
            string[] availableRovers = _mainMenuForm.ex.GetAllPositionSystemNames();

            using (XmlWriter writer = XmlWriter.Create(_xmlPath))
            {
                writer.WriteStartElement(RoversNode);


                foreach (string rover in availableRovers)
                {
                    // Each rover becomes one Rover element with four text children, RoverName,
                    // RoverType, RoverBrand and RoverAntenna, and the non-string fields are
                    // written through ToString.
                    var positionSystemStruct =
                        _mainMenuForm.ex.ReadPositionSystemStruct(rover, _mainMenuForm);

                    writer.WriteStartElement(RoverNode);
                    writer.WriteElementString(RoverName, positionSystemStruct.Name);
                    writer.WriteElementString(RoverType, positionSystemStruct.typeOfPositionSystem.ToString());
                    writer.WriteElementString(RoverBrand, positionSystemStruct.GNSSBrand.ToString());
                    writer.WriteElementString(RoverAntenna, positionSystemStruct.GnssAntenna.ToString());
                    
                    writer.WriteEndElement();
                }
                
                // Closes Rovers; disposing the writer at the end of the using block flushes the
                // content to the file.
                writer.WriteEndElement();
            }
        }

        /// <inheritdoc />
        public void ExportProjects()
        {
            // CreateDirectory returns the existing folder if Projects already exists beside the
            // XML file, so repeated exports reuse it.
            var directoryInfo =
                Directory.CreateDirectory(Path.Combine(Path.GetDirectoryName(_xmlPath),
                    "Projects"));

            foreach (var project in _mainMenuForm.zalriViaProjectSettingsIO.GetAllProjectNames())
            {
                // Each name from GetAllProjectNames is used as a full source path; overwrite is
                // true, so a later export replaces a file of the same name.
                File.Copy(project, Path.Combine(directoryInfo.FullName, Path.GetFileName(project)), true);
            }
        }

        /// <inheritdoc />
        public void ExportDocumentation()
        {
            // Documentation sits beside the XML file, like Projects, and is reused if it already
            // exists.
            var directoryInfo =
                Directory.CreateDirectory(Path.Combine(Path.GetDirectoryName(_xmlPath),
                    "Documentation"));

            foreach (var documentation in
                _mainMenuForm.zalriViaProjectSettingsIO.ReadAllDocumentationOnZalriVia())
            {
                // Only the file name is kept for the target, so when two sources in different
                // folders share a name, the one copied later stays.
                File.Copy(documentation, Path.Combine(directoryInfo.FullName, Path.GetFileName(documentation)), true);
            }
        }

        /// <inheritdoc />
        public void ExportLicenses()
        {
            using (XmlWriter writer = XmlWriter.Create(_xmlPath))
            {
                writer.WriteStartElement(LicenseNode);

                // Each license code becomes its own LicenseCode element inside LicenseNode; with
                // no codes, LicenseNode stays empty.
                foreach (var licenseCode in
                    _mainMenuForm.ex.ReadLicenseCode())
                {
                    writer.WriteElementString(LicenseCode, licenseCode);
                }

                writer.WriteEndElement();
            }
        }

        /// <inheritdoc />
        public void ExportZalriViaOfficeLogin()
        {
            using (XmlWriter writer = XmlWriter.Create(_xmlPath))
            {
                writer.WriteStartElement(ZalriViaOfficeNode);
                
                    // Both values go in as element text, and WriteElementString escapes characters
                    // such as < and & itself.
                    writer.WriteElementString(ZalriViaOfficeUsername, _mainMenuForm.ex.ReadDPOfficeUsername());
                    writer.WriteElementString(ZalriViaOfficePassword, _mainMenuForm.ex.ReadDPOfficePassword());

                    writer.WriteEndElement();
                }
        }

        /// <inheritdoc />
        public void ExportCorrectionServiceLogin()
        {
            // Correction-service logins are read per rover, so the rover names drive one
            // CorrectionServicesNode element per rover with its signal source, mountpoint user
            // name and password.
            string[] availableRovers = _mainMenuForm.ex.GetAllPositionSystemNames();
            
            using (XmlWriter writer = XmlWriter.Create(_xmlPath))
            {
                foreach (var rover in availableRovers)
                {
                    var positionSystemStruct =
                        _mainMenuForm.ex.ReadPositionSystemStruct(rover, _mainMenuForm);

                    writer.WriteStartElement(CorrectionServicesNode);
                    writer.WriteElementString(CorrectionServicesNode, positionSystemStruct.CorrectionSignalSource.ToString());
                    writer.WriteElementString(CorrectionServiceUsername, positionSystemStruct.cellSettings.Mountpoint_UserName);
                    writer.WriteElementString(CorrectionServicePassword, positionSystemStruct.cellSettings.Mountpoint_Password);
                    writer.WriteEndElement();

                }
            }
        }
    }
}
