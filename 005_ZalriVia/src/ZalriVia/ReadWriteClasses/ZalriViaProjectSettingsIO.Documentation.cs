/*
 * Reads and writes project and documentation settings through ReadSingleSetting and
 * StoreSingleSetting, and reads, counts and exports the point record files kept under
 * sDocumentationFolderPath. Two project files are used: one found by GetProjectFileNameAndIDnumber
 * and another found by GetProjectFileNameAndIDnumberXMLMapInfo. The documentation list and the
 * current documentation are copied from the first file to the second once, guarded by flags kept
 * in projectSettingsFileName. GetDocumentationKeyAndIDnumber turns each documentation name into a
 * key, and that key names both its record file and its per-documentation setting keys. Most
 * methods overwrite the shared field operationSuccessful and report failure as false, an empty
 * array, null, zero or sErrorEventTriggered rather than throwing.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Microsoft;
using ZalriVia.Common.Utilities;
using ZalriVia.Geodesy;
using ZalriVia.Business.Entities;
using ZalriVia.Business.Kinematics;

using TorlaLin;
using TorlaLin.Structs;
using File = System.IO.File;
using DocumentationClass = ClassDefinitions.DocumentationClass;

namespace ZalriVia.ReadWriteClasses
{
	public partial class ZalriViaProjectSettingsIO
	{
        /// <summary>
        /// Stores one visibility flag per DXF layer in the file found by
        /// GetProjectFileNameAndIDnumberXMLMapInfo, under dxfLayersVisible followed by the layer
        /// name. For example, layer "Road" is stored under dxfLayersVisible + "Road". The lookup's
        /// result is not checked before the store; it goes into the field operationSuccessful,
        /// which StoreSingleSetting then receives by ref.
        /// </summary>
        public void StoreDXFLayerVisible(string sProjectNameIncoming, string layerName, bool visible)
        {
            string filenameStorage = "";
            operationSuccessful = GetProjectFileNameAndIDnumberXMLMapInfo(sProjectNameIncoming, ref filenameStorage);
            StoreSingleSetting(dxfLayersVisible + layerName, visible, filenameStorage, ref operationSuccessful);
        }
        /// <summary>
        /// Reads the flag written by StoreDXFLayerVisible from the same file under the same
        /// composed key.
        /// </summary>
        public bool ReadDXFLayerVisible(string sProjectNameIncoming, string layerName)
        {
            string filenameStorage = "";
            operationSuccessful = GetProjectFileNameAndIDnumberXMLMapInfo(sProjectNameIncoming, ref filenameStorage);
            object initialValureReadFromFile = new object();
            ReadSingleSetting(dxfLayersVisible + layerName, filenameStorage, ref initialValureReadFromFile, ref operationSuccessful);
            // When the lookup or the read fails, the layer counts as visible, so a layer that was
            // never stored is drawn. When the read succeeds, the stored object must be a boxed
            // bool for the cast below.
            if (!operationSuccessful)
                return true;   // default to visible initially
            return (bool)initialValureReadFromFile;
        }

        /// <summary>
        /// Bundles the thirteen key names of the map info block into one array. The method is
        /// static, so each of these key fields must be static as well.
        /// </summary>
        private static object[] GetXMLmapInfoKeys()
        {
            return (new object[] { 
				sApplicationName, sAuthor, sDateCreated, sManufacturer, sManufacturerURL, sManufacturerVersion, sMeasuringUnit_Angle, sMeasuringUnit_Direction, sMeasuringUnit_Length, sProjectDescription, sProjectName, sTimeCreated, sXMLVersion});
        }
        /// <summary>
        /// Appends a documentation name to the list kept in the file found by
        /// GetProjectFileNameAndIDnumber. It returns true only when both the file lookup and the
        /// store succeed.
        /// </summary>
        bool AddDocumentationFileToArrayOld(string sProjectNameIncoming, string sDocumentationNameIncoming)
        {
            string filenameStorage = "";
            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref filenameStorage);

            if (operationSuccessful == true)
            {
                // This reads the same file again and reassigns operationSuccessful. A failed read
                // yields an empty array, so the stored list would then hold only the new name.
                string[] allDocumentationMaps = ReadAllDocumentationNamesOld(sProjectNameIncoming);

                // The copy is one slot longer so the new name can go last: ["A","B"] plus "C"
                // gives ["A","B","C"].
                string[] newDocumentationMaps = new string[allDocumentationMaps.Length + 1];

                for (int i = 0; i < allDocumentationMaps.Length; i++)
                {
                    newDocumentationMaps[i] = allDocumentationMaps[i];
                }
                newDocumentationMaps[allDocumentationMaps.Length] = sDocumentationNameIncoming;

                // The whole array replaces the stored list; nothing here checks whether the name
                // is already in it.
                StoreSingleSetting(sAllDocumentationNames, newDocumentationMaps, filenameStorage, ref operationSuccessful);
                if (operationSuccessful == true)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Tells whether the documentation list has already been copied from the file of
        /// GetProjectFileNameAndIDnumber into the file of GetProjectFileNameAndIDnumberXMLMapInfo.
        /// The flag lives in projectSettingsFileName and takes no project name, so a single flag
        /// covers every project.
        /// </summary>
        public bool ReadAllDocumentationNamesMoved()
        {
            object initValue = new object();
            // This local hides the field of the same name, so reading the flag leaves the field
            // unchanged.
            bool operationSuccessful = false;
            ReadSingleSetting(sAllDocumentationNamesMoved, projectSettingsFileName, ref initValue, ref operationSuccessful);
            
            // The && short-circuits, so the bool cast runs only after a successful read. A missing
            // flag therefore reads as false, meaning "not yet copied".
            return (operationSuccessful && (bool)initValue);
        }

        /// <summary>
        /// Sets the flag that ReadCurrentDocumentationMoved reads in projectSettingsFileName.
        /// Unlike the readers, it passes the shared field by ref.
        /// </summary>
        public void WriteCurrentDocumentationMoved(bool value)
        {
            StoreSingleSetting(sCurrentDocumentationMoved, value, projectSettingsFileName, ref operationSuccessful);
        }

        /// <summary>
        /// Has the same shape as ReadAllDocumentationNamesMoved, but guards the one-time copy done
        /// in ReadCurrentDocumentation.
        /// </summary>
        public bool ReadCurrentDocumentationMoved()
        {
            object initValue = new object();
            bool operationSuccessful = false;
            ReadSingleSetting(sCurrentDocumentationMoved, projectSettingsFileName, ref initValue, ref operationSuccessful);
            
            return (operationSuccessful && (bool)initValue);
        }

        /// <summary>
        /// Sets the flag that gates the list copy in AddDocumentationFileToArray and
        /// ReadAllDocumentationNames.
        /// </summary>
        public void WriteAllDocumentationNamesMoved(bool value)
        {
            StoreSingleSetting(sAllDocumentationNamesMoved, value, projectSettingsFileName, ref operationSuccessful);
        }

        /// <summary>
        /// Appends a documentation name to the list in the file found by
        /// GetProjectFileNameAndIDnumberXMLMapInfo. On first use it first seeds that list from the
        /// file found by GetProjectFileNameAndIDnumber.
        /// </summary>
        bool AddDocumentationFileToArray(string sProjectNameIncoming, string sDocumentationNameIncoming)
        {
            string filenameStorage = "";
            operationSuccessful = GetProjectFileNameAndIDnumberXMLMapInfo(sProjectNameIncoming, ref filenameStorage);

            // add old documentations to new xml file if they aren't yet there
            if (!ReadAllDocumentationNamesMoved())
            {
                // The flag is written before the copy, so later calls skip the copy whatever its
                // outcome.
                WriteAllDocumentationNamesMoved(true);
                // The entire list from the other file is written as the starting list of this
                // file.
                StoreSingleSetting(sAllDocumentationNames, ReadAllDocumentationNamesOld(sProjectNameIncoming), filenameStorage, ref operationSuccessful);
            }
            
            // The field reflects the last call that set it, so after a first-use copy it is the
            // copy's result rather than the lookup's.
            if (operationSuccessful == true)
            {
                // The old list is merged with the project's list, and a name that stands in both
                // is kept once, where it first stands, so each name is stored once.
                string[] allDocumentationMaps = ReadAllDocumentationNamesOld(sProjectNameIncoming);
                allDocumentationMaps = UsefulArrayMethods.DeleteItemsThatsEqual(UsefulArrayMethods.ExpandArray(allDocumentationMaps, ReadAllDocumentationNames(sProjectNameIncoming)));

                // The merged list gets one more slot for the incoming name. For example, old
                // ["A","B"] and new ["B","C"] merge to ["A","B","C"], and adding "D" stores
                // ["A","B","C","D"]. DoesDocumentationAlreadyExist is the method that checks for
                // an existing name; this one does not.
                string[] newDocumentationMaps = new string[allDocumentationMaps.Length + 1];

                for (int i = 0; i < allDocumentationMaps.Length; i++)
                {
                    newDocumentationMaps[i] = allDocumentationMaps[i];
                }
                newDocumentationMaps[allDocumentationMaps.Length] = sDocumentationNameIncoming;

                // Only the file found by GetProjectFileNameAndIDnumberXMLMapInfo is written; the
                // list in the other file stays as it was.
                StoreSingleSetting(sAllDocumentationNames, newDocumentationMaps, filenameStorage, ref operationSuccessful);
                if (operationSuccessful == true)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        
        /// <summary>
        /// Returns the documentation list stored in the file found by
        /// GetProjectFileNameAndIDnumber. A failed lookup, a failed read or any exception,
        /// including a stored value that is not a string[], gives an empty array, so callers can
        /// always take Length.
        /// </summary>
        public string[] ReadAllDocumentationNamesOld(string sProjectNameIncoming)
        {
            try
            {
                object initialValureReadFromFile = new object();

                string filenameStorage = "";

                operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref filenameStorage);
                if (operationSuccessful == true)
                {
                    ReadSingleSetting(sAllDocumentationNames, filenameStorage, ref initialValureReadFromFile, ref operationSuccessful);
                    if (operationSuccessful == true)
                    {
                        // The cast throws if the stored object is not a string array, and the
                        // catch below turns that into an empty array.
                        return (string[])initialValureReadFromFile;
                    }
                    else
                    {
                        return (new string[0]);
                    }
                }
                else
                {
                    return (new string[0]);
                }
            }
            catch (Exception er)
            {
                er.ToString();
                return (new string[0]);
            }
        }

        /// <summary>
        /// Returns the documentation list from the file found by
        /// GetProjectFileNameAndIDnumberXMLMapInfo. Before its first read it copies the list from
        /// the other file, so this read can also write.
        /// </summary>
        public string[] ReadAllDocumentationNames(string sProjectNameIncoming)
        {
            try
            {
                object initialValureReadFromFile = new object();

                string filenameStorage = "";

                operationSuccessful = GetProjectFileNameAndIDnumberXMLMapInfo(sProjectNameIncoming, ref filenameStorage);

                // add old documentations to new xml file if they aren't yet there
                if (!ReadAllDocumentationNamesMoved())
                {
                    WriteAllDocumentationNamesMoved(true);
                    // The copy goes through ReadAllDocumentationNamesOld, which reassigns
                    // operationSuccessful before StoreSingleSetting receives it by ref.
                    StoreSingleSetting(sAllDocumentationNames, ReadAllDocumentationNamesOld(sProjectNameIncoming), filenameStorage, ref operationSuccessful);
                }

                if (operationSuccessful == true)
                {
                    // A list that was never stored makes the read fail, and the method then
                    // returns an empty array.
                    ReadSingleSetting(sAllDocumentationNames, filenameStorage, ref initialValureReadFromFile, ref operationSuccessful);
                    if (operationSuccessful == true)
                    {
                        return (string[])initialValureReadFromFile;
                    }
                    else
                    {
                        return (new string[0]);
                    }
                }
                else
                {
                    return (new string[0]);
                }
            }
            catch (Exception er)
            {
                er.ToString();
                return (new string[0]);
            }
        }

        /// <summary>
        /// Returns the file system creation time of the project file, found through
        /// topLevelFolderPath plus the name from GetProjectFileNameAndIDnumber.
        /// </summary>
        public DateTime ReadDateTimeProjectCreated(string sProjectNameIncoming)
        {
            string filenameStorage = "";
            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref filenameStorage);
            // When the file is missing the current time is returned, which a caller cannot tell
            // apart from a project created just now.
            if (File.Exists(topLevelFolderPath + filenameStorage) == false)
            {
                return DateTime.Now;
            }
            return File.GetCreationTime(topLevelFolderPath + filenameStorage);
        }

        /// <summary>
        /// Stores the current layer name in the file found by GetProjectFileNameAndIDnumber;
        /// ReadCurrentLayer reads it back from the same file.
        /// </summary>
        public bool StoreCurrentLayer(string sProjectNameIncoming, string sLayerNameIncoming)
        {
            string filenameStorage = "";
            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref filenameStorage);

            if (operationSuccessful == true)
            {
                StoreSingleSetting(sCurrentLayerFileName, sLayerNameIncoming, filenameStorage, ref operationSuccessful);
                if (operationSuccessful == true)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Reads the last layer stored in the project file.
        /// </summary>
        /// <param name="sProjectNameIncoming">Name of the sproject NAME incomming.</param>
        /// <returns></returns>
		public string ReadCurrentLayer(string sProjectNameIncoming)
		{
			object initialValureReadFromFile = new object();

			string filenameStorage = "";

            // The lookup's result is passed into ReadSingleSetting by ref, and the check below
            // tests the value left after the read.
            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref filenameStorage);
			
            ReadSingleSetting(sCurrentLayerFileName, filenameStorage, ref initialValureReadFromFile, ref operationSuccessful);

			// There are three outcomes: the stored value converted to a string;
			// sErrorEventTriggered if the conversion throws; or null when nothing could be read.
			if (operationSuccessful == true)
			{
				if (bDEBUG == true) { System.Console.WriteLine("\nReadCurrentLayer(): ReadSingleSetting() successful."); }
				try
				{
					return ZalriVia_ConvertClass.ToString(initialValureReadFromFile);
				}
				catch (Exception er)
				{
					if (bDEBUG == true) { System.Console.WriteLine("\nReadCurrentLayer(): Error casting value."); System.Console.WriteLine(er.ToString()); }
					er.ToString();
					return sErrorEventTriggered;
				}
			}
			else
			{
				if (bDEBUG == true) { System.Console.WriteLine("\nReadCurrentLayer(): ReadSingleSetting() failed => No Layer exists. Returning 'null'."); }
				return null;
			}
        }
        /// <summary>
        /// Reads the current layer of LAND GNSS.
        /// Used for DXF export, not when using the NavSystems
        /// </summary>
        /// <param name="sProjectNameIncoming"></param>
        /// <param name="mainMenuFormIncoming"></param>
        public int ReadCurrentLayer(string sProjectNameIncoming, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
        {
            try
            {
                // Turns the stored layer name into an index into the layer array that belongs to
                // the project's digging mode. For example, with surfaces ["S1","S2","S3"] and "S2"
                // stored, the method returns 1.
                string sLayerName = ReadCurrentLayer(sProjectNameIncoming);
                ZalriVia.DiggingModes_ZalriViaGPS diggingModes_ZalriViaGPS = ReadDiggingModeZalriViaGPS(sProjectNameIncoming);
                switch (diggingModes_ZalriViaGPS)
                {
                    // The name is matched against surfaceArray entries by their Name.
                    case ZalriVia.DiggingModes_ZalriViaGPS.LandXML_Triangles:
                        {
                            int i = 0;
                            for (i = 0; i < mainMenuFormIncoming.xmlMapInfo.surfaceArray.Length; i++)
                            {
                                if (mainMenuFormIncoming.xmlMapInfo.surfaceArray[i].Name == sLayerName)
                                {
                                    return i;
                                }
                            }
                            // No match returns 0, which is the same value as a match on the first
                            // surface.
                            return 0;
                        }
                    // The name is matched against stringLineLayerArray entries by their sName.
                    case ZalriVia.DiggingModes_ZalriViaGPS.Land_XML_StringLines:
                        {
                            for (int i = 0; i < mainMenuFormIncoming.xmlMapInfo.stringLineLayerArray.Length; i++)
                            {
                                if (mainMenuFormIncoming.xmlMapInfo.stringLineLayerArray[i].sName == sLayerName)
                                {
                                    return i;
                                }
                            }
                            return 0;
                        }
                    // Any other digging mode returns 0, and so does any exception, such as an
                    // array that is not set.
                    default:
                        return 0;
                }
            }
            catch { return 0; }
        }

        /// <summary>
        /// Stores a two-dimensional int array under sTempintFileName in the file found by
        /// GetProjectFileNameAndIDnumber.
        /// </summary>
        public bool StoreTempInt(string sProjectNameIncoming, Int32[,] iIncoming)
        {
            string filenameStorage = "";

            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref filenameStorage);

            if (operationSuccessful == true)
            {
                StoreSingleSetting(sTempintFileName, iIncoming, filenameStorage, ref operationSuccessful);
                if (operationSuccessful == true)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Reads back the array written by StoreTempInt. It returns null both when nothing could be
        /// read and when the stored object is not an int[,].
        /// </summary>
        public Int32[,] ReadTempInt(string sProjectNameIncoming)
        {
            object initialValureReadFromFile = new object();

            string filenameStorage = "";

            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref filenameStorage);

            ReadSingleSetting(sTempintFileName, filenameStorage, ref initialValureReadFromFile, ref operationSuccessful);

            if (operationSuccessful == true)
            {
                if (bDEBUG == true) { System.Console.WriteLine("\nReadCurrentLayer(): ReadSingleSetting() successful."); }
                try
                {
                    // The cast unboxes exactly an int[,]; any other stored type throws and is
                    // caught below.
                    return (int[,])initialValureReadFromFile;
                }
                catch (Exception er)
                {
                    if (bDEBUG == true) { System.Console.WriteLine("\nReadCurrentLayer(): Error casting value."); System.Console.WriteLine(er.ToString()); }
                    er.ToString();
                    return null;
                }
            }
            else
            {
                if (bDEBUG == true) { System.Console.WriteLine("\nReadCurrentLayer(): ReadSingleSetting() failed => No Layer exists. Returning 'null'."); }
                return null;
            }
        }

        /// <summary>
        /// Creates the new documentation.
        /// </summary>
        /// <param name="sProjectNameIncoming">Project name to create new documentation in.</param>
        /// <param name="sDocumentationNameIncoming">Name of the documentation that should be created.</param>
        public bool CreateNewDocumentation(string sProjectNameIncoming, string sDocumentationNameIncoming, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm)
        {
            try
            {
                string filenameStorage = "";

                // The lookup only sets operationSuccessful. Every step below runs whatever that
                // value is.
                operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref filenameStorage);
                // The name is registered in the documentation list first, before any
                // per-documentation setting is written.
                AddDocumentationFileToArray(sProjectNameIncoming, sDocumentationNameIncoming);
                GetDocumentationKeyAndIDnumber(sDocumentationNameIncoming, ref filenameStorage);
                // The calculation code, code and remark start as empty strings, so their readers
                // find a stored value rather than failing.
                WriteDocumentationCalculationCode(sProjectNameIncoming, sDocumentationNameIncoming, "");
                WriteDocumentationCode(sProjectNameIncoming, sDocumentationNameIncoming, "");
                WriteDocumentationRemark(sProjectNameIncoming, sDocumentationNameIncoming, "");
                // Makes the new documentation the current one in the file found by
                // GetProjectFileNameAndIDnumberXMLMapInfo.
                StoreCurrentDocumentation(sProjectNameIncoming, sDocumentationNameIncoming);
                // The return values of the steps above are ignored; only an exception makes this
                // method return false.
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Exports the documenation file to KOF format.
        /// </summary>
        /// <returns>bool</returns>
        public bool ExportDocumenationFileToKof(string sDocumentationNameIncoming,
            string sUSBPath, string sExcavatorName, string sProjectNameIncoming, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, string documentationFileNameToExport)
        {
            try
            {
                string filenameStorage = "";

                // The documentation key is also the record file's name under
                // sDocumentationFolderPath.
                GetDocumentationKeyAndIDnumber(sDocumentationNameIncoming, ref filenameStorage);

                string keyToRead = filenameStorage;

                // The stored remark is set to an empty string before anything is read or exported.
                this.WriteDocumentationRemark(sProjectNameIncoming, sDocumentationNameIncoming, "");

                // The record file is read line by line. A missing record file throws here, and the
                // method returns false.
                using (StreamReader readerKOF = new StreamReader(sDocumentationFolderPath + keyToRead))
                {
                    // The export folder on the target path is created when missing, so
                    // CreateNewFile has a folder to write into.
                    if (!Directory.Exists(sUSBPath + sDocumentationNameToCreateOnUsb))
                    {
                        Directory.CreateDirectory(sUSBPath + sDocumentationNameToCreateOnUsb);
                    }

                    TorlaLin.Documentation.Kof.Kof_Creator.CreateNewFile(documentationFileNameToExport, sUSBPath + sDocumentationNameToCreateOnUsb, 
                        ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.Kof.TypeOfKof.Documentation, sExcavatorName, sProjectNameIncoming, mainMenuFormIncoming);
                    // The writer opens the file that CreateNewFile has just made, so these two
                    // calls must stay in this order.
                    TorlaLin.Documentation.Kof.Kof_Writer writerKOF = new TorlaLin.Documentation.Kof.Kof_Writer(sUSBPath + sDocumentationNameToCreateOnUsb + documentationFileNameToExport, mainMenuFormIncoming);
                    string sLine = "";
                    string[] sArray = new string[0];
                    char cSplitCharacter = ';';
                    // Starts at -10, so the first Line record always opens a new line block,
                    // provided no record key is -10.
                    int iKeyOfLastLine = -10;
                    // Stays true while a line block is open and still has to be closed with
                    // WriteLineEnd.
                    bool bStringLineMovedUpDown=false;
                    while ((sLine = readerKOF.ReadLine()) != null)
                    {
                        int iKeyOfActuelLine = 0;
                        // Each record is split on ';', and the fields are then used by position.
                        sArray = sLine.Split(cSplitCharacter);
                        // Rows with 12 or fewer fields are skipped, and so are rows whose first
                        // field equals the Project_North text in allTextStrings.
                        if (sArray.Length > 12 && sArray[0] != mainMenuFormIncoming.allTextStrings.Project_North)
                        {
                            // Classifies the row and, through the ref argument, returns the key
                            // that groups rows into one line.
                            ClassDefinitions.CodeListClass.TypeOfDocumentation typeOfDocumentationOfList = DocumentationClass.GetTypeOfDocumentation(sLine,ref iKeyOfActuelLine);
                            if (bStringLineMovedUpDown==true)
                            {
                                if (typeOfDocumentationOfList == ClassDefinitions.CodeListClass.TypeOfDocumentation.SingleCoordinate ||
                                    iKeyOfActuelLine != iKeyOfLastLine)
                                {
                                    writerKOF.WriteLineEnd();
                                    bStringLineMovedUpDown = false;
                                }
                            }
                            // A Line row with a new key opens a block. A Line row with the same
                            // key adds its point to the open block.
                            if (typeOfDocumentationOfList == ClassDefinitions.CodeListClass.TypeOfDocumentation.Line &&
                                iKeyOfActuelLine != iKeyOfLastLine)
                            {
                                writerKOF.AddLineStart();
                                bStringLineMovedUpDown = true;
                            }
                            // Columns 0, 1 and 2 are passed first, then columns 6, 5 and 7, in
                            // that order.
                            writerKOF.AddPoint(sArray[0], sArray[1], sArray[2],
                            sArray[6], sArray[5], sArray[7]
                            );
                            if (sArray[12] != null)
                            {
                                // The comment is columns 3 and 4 joined by one space.
                                writerKOF.WriteComment(sArray[3] + " " + sArray[4]);
                            }

                        }
                        // This runs for skipped rows too. Since the key is reset to 0 on each
                        // pass, a skipped row leaves 0 as the last key.
                        iKeyOfLastLine = iKeyOfActuelLine;
                    }
                    // if last line is still unfinished end row and data
                    if (bStringLineMovedUpDown == true)
                    {
                        writerKOF.WriteLineEnd();
                    }
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Exports the document to CSV format.
        /// </summary>
        /// <returns>bool</returns>
        public bool ExportDocumenationFileToCSV(string sDocumentationNameIncoming,
            string sUSBPath, string sExcavatorName, string sProjectNameIncoming, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
        {
            try
            {
                string filenameStorage = "";

                GetDocumentationKeyAndIDnumber(sDocumentationNameIncoming, ref filenameStorage);

                string keyToRead = filenameStorage;

                // As in the KOF export, the stored remark is emptied before the file is read.
                this.WriteDocumentationRemark(sProjectNameIncoming, sDocumentationNameIncoming, "");

                // A missing record file throws here, and the method returns false.
                using (StreamReader readerKOF = new StreamReader(sDocumentationFolderPath + keyToRead))
                {
                    if (Directory.Exists(sUSBPath + sDocumentationNameToCreateOnUsb) == false)
                    {
                        Directory.CreateDirectory(sUSBPath + sDocumentationNameToCreateOnUsb);
                    }

                    // The CSV file is named after the documentation name, unlike the KOF export,
                    // which takes a separate file name.
                    TorlaLin.Documentation.Kof.CSV_Creator.CreateNewFile(sDocumentationNameIncoming, sUSBPath + sDocumentationNameToCreateOnUsb, 
                        mainMenuFormIncoming);

                    string[] sArray=new string[0];
                    string sLine = "";
                    while((sLine=readerKOF.ReadLine())!=null)
                    {
                        // Every line, header included, is collected unchanged; the array grows by
                        // one element per line read.
                        sArray=UsefulArrayMethods.ExpandArray(sArray,sLine);
                    }
                    // The full set of lines is written once, after the whole record file has been
                    // read.
                    TorlaLin.Documentation.Kof.CSV_Writer.WriteToFile(sUSBPath + sDocumentationNameToCreateOnUsb + sDocumentationNameIncoming, sArray);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the creation time of the documentation's record file.
        /// </summary>
        public DateTime ReadDateTimeDocumentationCreated(string sProjectNameIncoming, string sDocumentationNameIncoming)
        {
            string filenameStorage = "";

            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref filenameStorage);

            // The project lookup only sets operationSuccessful, because filenameStorage is
            // overwritten here with the documentation key.
            GetDocumentationKeyAndIDnumber(sDocumentationNameIncoming, ref filenameStorage);

            return File.GetCreationTime(sDocumentationFolderPath + filenameStorage);
        }
        
        /// <summary>
        /// Returns the last write time of the record file, which changes with each point appended
        /// or removed.
        /// </summary>
        public DateTime ReadDateTimeDocumentationChanged(string sDocumentationNameIncoming)
        {
            string filenameStorage = "";

            GetDocumentationKeyAndIDnumber(sDocumentationNameIncoming, ref filenameStorage);

            return File.GetLastWriteTime(sDocumentationFolderPath + filenameStorage);
        }
        
        public string[] ReadAllDocumentationOnZalriVia()
        {
            // Lists every file in the documentation folder, whatever project it belongs to.
            string[] strReturn = Directory.GetFiles(sDocumentationFolderPath);
            for (int i = 0; i < strReturn.Length; i++)
            {
                // The results are bare file names without path or extension, which are the keys
                // rather than necessarily the documentation names.
                strReturn[i] = Path.GetFileNameWithoutExtension(strReturn[i]);
            }
            return strReturn;
        }

        /// <summary>
        /// Counts the points of the record file: its lines after the header row.
        /// </summary>
        public int ReadNumberOfPointsDocumetation(string sProjectNameIncoming, string sDocumentationNameIncoming)
        {

			string filenameStorage = "";
            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref filenameStorage);

            // filenameStorage is overwritten with the documentation key, so only the record file
            // decides the count.
            GetDocumentationKeyAndIDnumber(sDocumentationNameIncoming, ref filenameStorage);
			int iCounter = 0;
            // The record file is made with the first point (WriteDocToFile): a new documentation has none.
            if (!File.Exists(sDocumentationFolderPath + filenameStorage))
            {
                return iCounter;
            }

            using (StreamReader readerDocumentation = new StreamReader(sDocumentationFolderPath + filenameStorage))
            {
                readerDocumentation.ReadLine(); // the header row WriteDocToFile writes first
                // A file with a header row and three records gives 3. A file with only a header,
                // or an empty file, gives 0.
                while (readerDocumentation.ReadLine() != null)
                {
                    iCounter++;
                }
            }
			return iCounter;
        }

        /// <summary>
		/// Writes the point documentation.
		/// </summary>
		/// <param name="sProjectNameIncoming">Project name to write point to.</param>
		/// <param name="doucumentationStructIncoming">The DOUCUMENTATION struct incoming.</param>
		/// <param name="sDocumentationNameIncoming">The s documentation name incoming.</param>
		public void WritePointDocumentation(string sProjectNameIncoming, string sDocumentationNameIncoming,
            DocumentationStruct doucumentationStructIncoming, float fBucketHeight, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm)
        {
            // The sync time is marked before the point is written, even if the write then fails.
            mainMenuForm.syncWithOffice.SetLastTimePointStoredNavSystem();
            string filenameStorage = "";
            // The record file is found by the documentation key alone; the project name does not
            // take part.
            GetDocumentationKeyAndIDnumber(sDocumentationNameIncoming, ref filenameStorage);
            // WriteDocToFile writes the header on first use, and ReadNumberOfPointsDocumetation
            // skips that header when counting.
            UseFulIOMethods.WriteDocToFile(sDocumentationFolderPath, filenameStorage, doucumentationStructIncoming, fBucketHeight, mainMenuForm);
        }
		/// <summary>
		/// Deletes the last log point.
		/// </summary>
		public void DeleteLastLogPoint(string sProjectName, string sDocumentationName)
		{
			string filenameStorage = "";

					
			// As with writing a point, only the documentation key locates the file.
			GetDocumentationKeyAndIDnumber(sDocumentationName, ref filenameStorage);
			// The change goes straight to the record file, so ReadNumberOfPointsDocumetation and
			// ReadDateTimeDocumentationChanged reflect it.
			UseFulIOMethods.DeleteLastLogPoint(sDocumentationFolderPath, filenameStorage);


		}


		/// <summary>
		/// Stores the current documentation.
		/// </summary>
		/// <param name="sProjectNameIncoming">Project name to store current documentation in.</param>
		/// <param name="sDocumentationNameIncoming">Name of the sdocumentation NAME incomming.</param>
        /// <returns></returns>
        public bool StoreCurrentDocumentation(string sProjectNameIncoming, string sDocumentationNameIncoming)
        {
            string filenameStorage = "";
            operationSuccessful = GetProjectFileNameAndIDnumberXMLMapInfo(sProjectNameIncoming, ref filenameStorage);
            // This result overwrites the project lookup's, so only the documentation key lookup
            // decides whether to store. The call also leaves the key in the field
            // sKEY_DocumentationName.
            operationSuccessful = GetDocumentationKeyAndIDnumber(sDocumentationNameIncoming, ref sKEY_DocumentationName);
 
            if (operationSuccessful == true)
            {
                // The stored value is the documentation name, not its key, under
                // sDocumentationFolderName plus sCurrentDocumentationFileName.
                StoreSingleSetting(sDocumentationFolderName + sCurrentDocumentationFileName, sDocumentationNameIncoming, filenameStorage, ref operationSuccessful);
                if (operationSuccessful == true)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
		/// <summary>
		/// Reads the current documentation.
		/// </summary>
		/// <param name="sProjectNameIncoming">Project name to read current documentation from.</param>
        /// <returns>string</returns>
        public string ReadCurrentDocumentation(string sProjectNameIncoming)
        {
			object initialValureReadFromFile = new object();

			string filenameStorage = "";

			// Reads the current documentation from the file found by
			// GetProjectFileNameAndIDnumberXMLMapInfo.
			operationSuccessful = GetProjectFileNameAndIDnumberXMLMapInfo(sProjectNameIncoming, ref filenameStorage);

            // add old documentations to new xml file if they aren't yet there
            if (!ReadCurrentDocumentationMoved())
            {
                // The flag is set before the copy, so the copy is tried only once for all
                // projects.
                WriteCurrentDocumentationMoved(true);
                // The name read from the file of GetProjectFileNameAndIDnumber is stored through
                // StoreCurrentDocumentation, which re-resolves its key.
                StoreCurrentDocumentation(sProjectNameIncoming, ReadCurrentDocumentationOld(sProjectNameIncoming));
            }

			// Same outcomes as ReadCurrentLayer: the converted string, sErrorEventTriggered if the
			// conversion throws, or null when nothing is stored.
			ReadSingleSetting(sDocumentationFolderName+sCurrentDocumentationFileName, filenameStorage, ref initialValureReadFromFile, ref operationSuccessful);
			
			if (operationSuccessful == true)
			{
				if (bDEBUG == true) { System.Console.WriteLine("\nReadCurrentDocumentation(): ReadSingleSetting() successful."); }
				try
				{
					return ZalriVia_ConvertClass.ToString(initialValureReadFromFile);
				}
				catch (Exception er)
				{
					if (bDEBUG == true) { System.Console.WriteLine("\nReadCurrentDocumentation(): Error casting value."); System.Console.WriteLine(er.ToString()); }
					er.ToString();
					return sErrorEventTriggered;
				}
			}
			else
			{
				if (bDEBUG == true) { System.Console.WriteLine("\nReadCurrentDocumentation(): ReadSingleSetting() failed => No Documentation exists. Returning 'null'."); }
				return null;
			}
        }

        // for compatibility reasons
        public string ReadCurrentDocumentationOld(string sProjectNameIncoming)
        {
            object initialValureReadFromFile = new object();

            string filenameStorage = "";

            // Reads the same key as ReadCurrentDocumentation, but from the file found by
            // GetProjectFileNameAndIDnumber; ReadCurrentDocumentation uses it to seed the other
            // file.
            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref filenameStorage);

            ReadSingleSetting(sDocumentationFolderName + sCurrentDocumentationFileName, filenameStorage, ref initialValureReadFromFile, ref operationSuccessful);

            if (operationSuccessful == true)
            {
                if (bDEBUG == true) { System.Console.WriteLine("\nReadCurrentDocumentation(): ReadSingleSetting() successful."); }
                try
                {
                    return ZalriVia_ConvertClass.ToString(initialValureReadFromFile);
                }
                catch (Exception er)
                {
                    if (bDEBUG == true) { System.Console.WriteLine("\nReadCurrentDocumentation(): Error casting value."); System.Console.WriteLine(er.ToString()); }
                    er.ToString();
                    return sErrorEventTriggered;
                }
            }
            else
            {
                if (bDEBUG == true) { System.Console.WriteLine("\nReadCurrentDocumentation(): ReadSingleSetting() failed => No Documentation exists. Returning 'null'."); }
                return null;
            }
        }
        /// <summary>
        /// Gets the number of documentations.
        /// </summary>
        /// <param name="sProjectNameIncoming">Project name to get the number of documentations in.</param>
        /// <returns>int</returns>
		public int NumberOfDocumentations(string sProjectNameIncoming)
		{
            string filenameStorage = "";

            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref filenameStorage);

            // The count comes from ReadAllDocumentationNames, so it can trigger the one-time list
            // copy. A list that cannot be read counts as 0.
            return this.ReadAllDocumentationNames(sProjectNameIncoming).Length;
        }
        /// <summary>
        /// Deletes the documentation.
        /// </summary>
        /// <param name="sProjectNameIncoming">Project Name</param>
        /// <param name="sDocumentationNameIncoming">Documentation name</param>
		public bool DeleteDocumentation(string sProjectNameIncoming, string sDocumentationNameIncoming)
		{
            // if nothing is set, no project is active

            if (sProjectNameIncoming == "")
            {
                // With no project name, only the record file is removed and no list is changed.
                DeleteDocumentationFileFromDisk(sDocumentationNameIncoming);
            }
            else 
            {
                string filenameStorage = "";

                operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref filenameStorage);

                // The list is read from the file found by GetProjectFileNameAndIDnumberXMLMapInfo,
                // which may first copy it from the other file.
                string[] allDocumentationMaps = ReadAllDocumentationNames(sProjectNameIncoming);

                // The new array is one element shorter, so the loop relies on the name standing in
                // the list exactly once.
                string[] storeDocumentationMaps = new string[allDocumentationMaps.Length - 1];

                bool hasIndicateMatch = false;

                // Elements after the match move one slot down. For example, deleting "B" from
                // ["A","B","C"] copies "A" to slot 0 and "C" to slot 1, giving ["A","C"].
                for (int i = 0; i < allDocumentationMaps.Length; i++)
                {
                    if (allDocumentationMaps[i] == sDocumentationNameIncoming)
                        hasIndicateMatch = true;
                    else if (hasIndicateMatch == true)
                        storeDocumentationMaps[i - 1] = allDocumentationMaps[i];
                    else
                        storeDocumentationMaps[i] = allDocumentationMaps[i];
                }

                // filenameStorage is re-resolved here, because the list must be stored back to the
                // file it was read from.
                operationSuccessful = GetProjectFileNameAndIDnumberXMLMapInfo(sProjectNameIncoming, ref filenameStorage);
                if (operationSuccessful == true)
                {
                    StoreSingleSetting(sAllDocumentationNames, storeDocumentationMaps, filenameStorage, ref operationSuccessful);
                }
                // The record file is deleted even when storing the list failed.
                DeleteDocumentationFileFromDisk(sDocumentationNameIncoming);
            }

			// DeleteDocumentationFileFromDisk reassigns the field last, so in both branches the
			// result is that method's key lookup.
			return operationSuccessful;
		}

        private void DeleteDocumentationFileFromDisk(string sDocumentationNameIncoming)
        {
            // The key lands in the field sKEY_DocumentationName, so the key of the deleted
            // documentation stays there after this call.
            operationSuccessful = GetDocumentationKeyAndIDnumber(sDocumentationNameIncoming, ref sKEY_DocumentationName);

            // Deletion is skipped when the file is absent, so deleting a documentation that never
            // had points does not throw here.
            if (File.Exists(sDocumentationFolderPath + sKEY_DocumentationName) == true)
            {
                File.Delete(sDocumentationFolderPath + sKEY_DocumentationName);
            }
        }

		/// <summary>
		/// Changes the name of the documentation.
		/// </summary>
		/// <param name="sProjectNameIncoming">Project name.</param>
		/// <param name="sCurrentDocumentationName">Current name of documentation.</param>
		/// <param name="sNewDocumentationName">New name of documentation.</param>
		public bool ChangeDocumentationName(string sProjectNameIncoming, string sCurrentDocumentationName, string sNewDocumentationName)
		{
            string filenameStorage = "";
			operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref filenameStorage);

			return false;
		}




		/// <summary>
		/// Checks to see if a documentation name like the incoming name already exists in this project.
		/// </summary>
		/// <param name="sProjectNameIncoming">The s project NAME incomming.</param>
		/// <param name="sDocumentationNameIncoming">The s DOCUMENTATION NAME incomming.</param>
		/// <returns>bool</returns>
		public bool DoesDocumentationAlreadyExist(string sProjectNameIncoming, string sDocumentationNameIncoming)
		{
			// Checks the name against the list read by ReadAllDocumentationNames, so this check
			// can trigger the one-time list copy.
			return UsefulBoolMethods.stringEqualLowerCase(this.ReadAllDocumentationNames(sProjectNameIncoming), sDocumentationNameIncoming);
		}

		/// <summary>
		/// Writes the documentation code.
		/// </summary>
		/// <param name="sProjectNameIncoming">Project name</param>
		/// <param name="sDocumentationNameIncoming">Documentation name</param>
		/// <param name="sDocumentationCodeIncoming">The s documentation code.</param>
		public bool WriteDocumentationCode(string sProjectNameIncoming, string sDocumentationNameIncoming,
            string sDocumentationCodeIncoming)
        {
            string filenameStorage = "";

            operationSuccessful = GetProjectFileNameAndIDnumberXMLMapInfo(sProjectNameIncoming, ref filenameStorage);
            // Only this second lookup decides the branch. Its key, kept in sKEY_DocumentationName,
            // is built into the setting key.
            operationSuccessful = GetDocumentationKeyAndIDnumber(sDocumentationNameIncoming, ref sKEY_DocumentationName);

            if (operationSuccessful == true)
            {
                // The setting key is sDocumentationFolderName, then the documentation key, then
                // sDocumentationCodeFileName, so each documentation has its own code value in the
                // project file.
                StoreSingleSetting(sDocumentationFolderName + sKEY_DocumentationName + sDocumentationCodeFileName, sDocumentationCodeIncoming, filenameStorage, ref operationSuccessful);
                if (operationSuccessful == true)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

		/// <summary>
		/// Reads the documentation code.
		/// </summary>
		/// <param name="sProjectNameIncoming">Project name</param>
		/// <param name="sDocumentationNameIncoming">Documentation name</param>
        /// <returns></returns>
        public string ReadDocumentationCode(string sProjectNameIncoming, string sDocumentationNameIncoming)
        {
            // Reads the code written by WriteDocumentationCode from the same file and composed
            // key.
            object initialValureReadFromFile = new object();

            string filenameStorage = "";

            operationSuccessful = GetProjectFileNameAndIDnumberXMLMapInfo(sProjectNameIncoming, ref filenameStorage);
            operationSuccessful = GetDocumentationKeyAndIDnumber(sDocumentationNameIncoming, ref sKEY_DocumentationName);

            if (operationSuccessful == true)
            {
                ReadSingleSetting(sDocumentationFolderName + sKEY_DocumentationName + sDocumentationCodeFileName, filenameStorage, ref initialValureReadFromFile, ref operationSuccessful);
                if (operationSuccessful == true)
                {
                    // A stored object that is not a string, a failed read and a failed lookup all
                    // return sErrorEventTriggered, unlike the calculation code reader, which
                    // returns an empty string.
                    try
                    {
                        return (string)initialValureReadFromFile;
                    }
                    catch (Exception er)
                    {
                        er.ToString();
                        return sErrorEventTriggered;
                    }
                }
                else
                {
                    return sErrorEventTriggered;
                }
            }
            else
            {
                return sErrorEventTriggered;
            }

        }

		/// <summary>
		/// Writes the line number.
		/// </summary>
		/// <param name="sProjectNameIncoming">Project name</param>
		/// <param name="sDocumentationNameIncoming">Documentation name</param>
		/// <param name="sLineNumberIncoming">The s line number incoming.</param>
		public bool WriteLineNumber(string sProjectNameIncoming, string sDocumentationNameIncoming, Int32 sLineNumberIncoming)
		{
			string filenameStorage = "";

			operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref filenameStorage);
			// Only the documentation key lookup decides whether to store; the project lookup's
			// result is overwritten.
			operationSuccessful = GetDocumentationKeyAndIDnumber(sDocumentationNameIncoming, ref sKEY_DocumentationName);

			if (operationSuccessful == true)
			{
				// The value goes to currentProjectFileName, not to the file of the given project,
				// so the project name affects nothing but the field.
				StoreSingleSetting(sDocumentationFolderName + sKEY_DocumentationName + sLineNumberFileName, sLineNumberIncoming, currentProjectFileName, ref operationSuccessful);
				if (operationSuccessful == true)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Reads the line number.
		/// </summary>
		/// <param name="sProjectNameIncoming">Project name.</param>
		/// <param name="sDocumentationNameIncoming">Documentation name.</param>
		/// <returns>Int32</returns>
		public Int32 ReadLineNumberDocumentation(string sProjectNameIncoming, string sDocumentationNameIncoming)
		{
			// Reads the line number from currentProjectFileName under the same composed key that
			// WriteLineNumber uses.
			object initialValureReadFromFile = new object();

			string filenameStorage = "";

			operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref filenameStorage);
			operationSuccessful = GetDocumentationKeyAndIDnumber(sDocumentationNameIncoming, ref sKEY_DocumentationName);

			if (operationSuccessful == true)
			{
                ReadSingleSetting(sDocumentationFolderName + sKEY_DocumentationName + sLineNumberFileName, currentProjectFileName, ref initialValureReadFromFile, ref operationSuccessful);
				if (operationSuccessful == true)
				{
					try
					{
						// The unbox works only if the stored object is exactly an Int32. Anything
						// else, a failed read or a failed lookup gives 0.
						return (Int32)initialValureReadFromFile;
					}
					catch (Exception er)
					{
						er.ToString();
						return 0;
					}
				}
				else
				{
					return 0;
				}
			}
			else
			{
				return 0;
			}

		}

		/// <summary>
		/// Writes the ignore before line number.
		/// </summary>
		/// <param name="sProjectNameIncoming">Project name</param>
		/// <param name="sDocumentationNameIncoming">Documentation name</param>
		/// <param name="sIgnoreBeforeLineNumberIncoming">The s line number incoming.</param>
		public bool WriteIgnoreBeforeLineNumber(string sProjectNameIncoming, string sDocumentationNameIncoming, Int32 sIgnoreBeforeLineNumberIncoming)
		{
			string filenameStorage = "";

			operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref filenameStorage);
			// Only the documentation key lookup decides the branch; the project lookup's result is
			// overwritten.
			operationSuccessful = GetDocumentationKeyAndIDnumber(sDocumentationNameIncoming, ref sKEY_DocumentationName);

			if (operationSuccessful == true)
			{
				// Like WriteLineNumber, this writes to currentProjectFileName under a key ending
				// in sIgnoreBeforeLineNumberFileName.
				StoreSingleSetting(sDocumentationFolderName + sKEY_DocumentationName + sIgnoreBeforeLineNumberFileName, sIgnoreBeforeLineNumberIncoming, currentProjectFileName, ref operationSuccessful);
				if (operationSuccessful == true)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Reads the dointations ignore before line number.
		/// </summary>
		/// <param name="sProjectNameIncoming">Project name.</param>
		/// <param name="sDocumentationNameIncoming">Documentation name.</param>
		/// <returns>Int32</returns>
		public Int32 ReadIgnoreBeforeLineNumberDocumentation(string sProjectNameIncoming, string sDocumentationNameIncoming)
		{
			// Reads from currentProjectFileName and returns 0 on any failure, so an unset value
			// and a stored 0 look the same.
			object initialValureReadFromFile = new object();

			string filenameStorage = "";

			operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref filenameStorage);
			operationSuccessful = GetDocumentationKeyAndIDnumber(sDocumentationNameIncoming, ref sKEY_DocumentationName);

			if (operationSuccessful == true)
			{
                ReadSingleSetting(sDocumentationFolderName + sKEY_DocumentationName + sIgnoreBeforeLineNumberFileName, currentProjectFileName, ref initialValureReadFromFile, ref operationSuccessful);
				if (operationSuccessful == true)
				{
					try
					{
						return (Int32)initialValureReadFromFile;
					}
					catch (Exception er)
					{
						er.ToString();
						return 0;
					}
				}
				else
				{
					return 0;
				}
			}
			else
			{
				return 0;
			}

		}

		/// <summary>
		/// Writes the type of documentation.
		/// </summary>
		/// <param name="sProjectNameIncoming">Project name.</param>
		/// <param name="sDocumentationNameIncoming">Documentation name.</param>
		/// <param name="sTypeOfDocumentationIncoming">Type of documentation.</param>
		public bool WriteTypeOfDocumentation(string sProjectNameIncoming, string sDocumentationNameIncoming, CodeList.TypeOfDocumentation sTypeOfDocumentationIncoming)
		{
			// Stores the documentation type as its integer value in currentProjectFileName.
			string filenameStorage = "";

			operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref filenameStorage);
			operationSuccessful = GetDocumentationKeyAndIDnumber(sDocumentationNameIncoming, ref sKEY_DocumentationName);

			if (operationSuccessful == true)
			{
				// Convert.ToInt32 stores the enum's underlying number, so renaming members keeps
				// stored values valid but renumbering them changes their meaning.
				StoreSingleSetting(sDocumentationFolderName + sKEY_DocumentationName + sTypeOfDocumentationFileName, Convert.ToInt32(sTypeOfDocumentationIncoming), currentProjectFileName, ref operationSuccessful);
				if (operationSuccessful == true)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Reads the type of documentation.
		/// </summary>
		/// <param name="sProjectNameIncoming">Project name.</param>
		/// <param name="sDocumentationNameIncoming">Documentation name.</param>
		/// <returns>CodeList.TypeOfDocumentation</returns>
		public CodeList.TypeOfDocumentation ReadTypeOfDocumentation(string sProjectNameIncoming, string sDocumentationNameIncoming)
		{
			// Reads the type back from currentProjectFileName using the composed key that
			// WriteTypeOfDocumentation writes.
			object initialValureReadFromFile = new object();

			string filenameStorage = "";

			operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref filenameStorage);
			operationSuccessful = GetDocumentationKeyAndIDnumber(sDocumentationNameIncoming, ref sKEY_DocumentationName);

			if (operationSuccessful == true)
			{
                ReadSingleSetting(sDocumentationFolderName + sKEY_DocumentationName + sTypeOfDocumentationFileName, currentProjectFileName, ref initialValureReadFromFile, ref operationSuccessful);
				if (operationSuccessful == true)
				{
					try
					{
						// The stored number is converted with Convert.ToInt32 before the enum
						// cast, so any stored numeric type converts. A number with no enum member
						// is still returned as is.
						return (CodeList.TypeOfDocumentation)Convert.ToInt32(initialValureReadFromFile);
					}
					catch (Exception er)
					{
						er.ToString();
					}
				}
			}
			// Anything missing or unreadable falls back to a single coordinate.
			return CodeList.TypeOfDocumentation.SingleCoordinate;

		}

        /// <summary>
        /// Writes the documentation calculation code.
        /// </summary>
        /// <param name="sProjectNameIncoming">Project name.</param>
        /// <param name="sDocumentationNameIncoming">Documentation name.</param>
        /// <param name="sDocumentationCalculationCodeIncoming">Calculation code.</param>
		public bool WriteDocumentationCalculationCode(string sProjectNameIncoming, string sDocumentationNameIncoming, string sDocumentationCalculationCodeIncoming)
        {
            // Stores the calculation code in the file found by
            // GetProjectFileNameAndIDnumberXMLMapInfo, under a key ending in
            // sDocumentationCalculationCodeFileName.
            string filenameStorage = "";

            operationSuccessful = GetProjectFileNameAndIDnumberXMLMapInfo(sProjectNameIncoming, ref filenameStorage);
            // Only this key lookup decides whether to store; the project lookup's result is
            // overwritten.
            operationSuccessful = GetDocumentationKeyAndIDnumber(sDocumentationNameIncoming, ref sKEY_DocumentationName);

            if (operationSuccessful == true)
            {
                StoreSingleSetting(sDocumentationFolderName + sKEY_DocumentationName + sDocumentationCalculationCodeFileName, sDocumentationCalculationCodeIncoming, filenameStorage, ref operationSuccessful);
                if (operationSuccessful == true)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Reads the documentation calculation code.
        /// </summary>
        /// <param name="sProjectNameIncoming">Project name.</param>
        /// <param name="sDocumentationNameIncoming">Documentation name.</param>
        /// <returns>string</returns>
        public string ReadDocumentationCalculationCode(string sProjectNameIncoming, string sDocumentationNameIncoming)
        {
            // Reads the calculation code from the same file and composed key used by
            // WriteDocumentationCalculationCode.
            object initialValureReadFromFile = new object();

            string filenameStorage = "";

            operationSuccessful = GetProjectFileNameAndIDnumberXMLMapInfo(sProjectNameIncoming, ref filenameStorage);
            operationSuccessful = GetDocumentationKeyAndIDnumber(sDocumentationNameIncoming, ref sKEY_DocumentationName);

            if (operationSuccessful == true)
            {
                ReadSingleSetting(sDocumentationFolderName + sKEY_DocumentationName + sDocumentationCalculationCodeFileName, filenameStorage, ref initialValureReadFromFile, ref operationSuccessful);
                if (operationSuccessful == true)
                {
                    try
                    {
                        // Every failure path returns string.Empty, which matches the value
                        // CreateNewDocumentation stores at the start.
                        return (string)initialValureReadFromFile;
                    }
                    catch (Exception er)
                    {
                        er.ToString();
                        return string.Empty;
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
            else
            {
                return string.Empty;
            }

        }

        /// <summary>
        /// Writes the documentation remark.
        /// </summary>
        /// <param name="sProjectNameIncoming">Project name.</param>
        /// <param name="sDocumentationNameIncoming">Documentation name.</param>
        /// <param name="sDocumentationRemarkIncoming">Documentation remark.</param>
        public bool WriteDocumentationRemark(string sProjectNameIncoming, string sDocumentationNameIncoming, string sDocumentationRemarkIncoming)
        {
            // Stores the remark per documentation in the file found by
            // GetProjectFileNameAndIDnumberXMLMapInfo. Both export methods call it with an empty
            // string before they read the record file.
            string filenameStorage = "";

            operationSuccessful = GetProjectFileNameAndIDnumberXMLMapInfo(sProjectNameIncoming, ref filenameStorage);
            // Only this key lookup decides whether to store, and it leaves the key in
            // sKEY_DocumentationName for the composed key below.
            operationSuccessful = GetDocumentationKeyAndIDnumber(sDocumentationNameIncoming, ref sKEY_DocumentationName);

            if (operationSuccessful == true)
            {
                StoreSingleSetting(sDocumentationFolderName + sKEY_DocumentationName + sDocumentationRemarkFileName, sDocumentationRemarkIncoming, filenameStorage, ref operationSuccessful);
                if (operationSuccessful == true)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
	}
}
