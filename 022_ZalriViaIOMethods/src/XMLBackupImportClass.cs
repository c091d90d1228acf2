/*
 * Reads an XML backup passed in as a byte array and flattens selected parts of it into parallel
 * string arrays or coordinate-control objects. GetMachinesAndSensors parses the bytes and collects
 * name/type pairs for every MACHINE and Sensor element at any depth. It then hands the same parsed
 * document to GetCoordinateControlsFromBackupXmlFile. GetMachineAndBuckets parses the bytes again
 * and, for one machine name, gathers bucket, measurement and calibration name/value pairs from
 * MACHINE and MEASURES elements. Every name list grows in step with its value list, so index i of
 * a names array matches index i of its values array, and each call loads its own XmlDocument.
 */
using ClassDefinitions;
using ZalriViaIOMethods.FileReaders;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using RentaDex.TimeDP;
using ZalriViaLocalisation;

namespace ZalriViaIOMethods
{
    public static class XMLBackupImportClass
    {
        public static void GetMachinesAndSensors(byte[] xmlDocumentAsByteArray, out string[] namesOfMachines, out string[] typesOfMachines, out string[] namesOfSensors, out string[] typesOfSensors, out CoordinateControlClass[] coordinateControls)
        {
            List<string> lNamesOfMachines = new List<string>();
            List<string> lTypesOfMachines = new List<string>();
            List<string> lNamesOfSensors = new List<string>();
            List<string> lTypesOfSensors = new List<string>();

            XmlDocument lXmlDocument = new XmlDocument();

            try
            {
                // Malformed XML raises XmlException here, which the catch below turns into empty
                // arrays for all five outputs.
                lXmlDocument.Load(new MemoryStream(xmlDocumentAsByteArray));

                // The XPath "//" axis finds MACHINE elements at any depth. Element names are
                // matched case-sensitively.
                XmlNodeList lMACHINE = lXmlDocument.SelectNodes("//MACHINE");

                foreach (XmlNode lNode in lMACHINE)
                {
                    XmlNode lNodeOne = lNode.SelectSingleNode("MachineName");
                    XmlNode lNodeTwo = lNode.SelectSingleNode("Type");

                    // A machine missing either child is skipped entirely, which keeps the name and
                    // type lists the same length.
                    if (lNodeOne != null && lNodeTwo != null)
                    {
                        lNamesOfMachines.Add(lNodeOne.InnerText);
                        lTypesOfMachines.Add(lNodeTwo.InnerText);
                    }
                }

                XmlNodeList lSensor = lXmlDocument.SelectNodes("//Sensor");

                foreach (XmlNode lNode in lSensor)
                {
                    XmlNode lNodeOne = lNode.SelectSingleNode("SensorName");
                    XmlNode lNodeTwo = lNode.SelectSingleNode("Type");

                    if (lNodeOne != null && lNodeTwo != null)
                    {
                        lNamesOfSensors.Add(lNodeOne.InnerText);
                        lTypesOfSensors.Add(lNodeTwo.InnerText);
                    }
                }

                // The arrays are assigned before coordinate controls are parsed. If that parsing
                // throws an XmlException, the catch replaces these arrays with empty ones as well.
                namesOfMachines = lNamesOfMachines.ToArray();
                typesOfMachines = lTypesOfMachines.ToArray();
                namesOfSensors = lNamesOfSensors.ToArray();
                typesOfSensors = lTypesOfSensors.ToArray();

                XMLBackupImportClass.GetCoordinateControlsFromBackupXmlFile(out coordinateControls, lXmlDocument);
            }
            catch (XmlException)
            {
                namesOfMachines = new string[0];
                typesOfMachines = new string[0];
                namesOfSensors = new string[0];
                typesOfSensors = new string[0];
                coordinateControls = new CoordinateControlClass[0];
            }
        }

        /// <summary>
        /// Builds one CoordinateControlClass per CoordinateControl element, dispatching on each
        /// direct child's name. Any child not named MachineName, TimeTaken, User or Id is treated
        /// as a container whose X, Y and Z children are appended to the difference arrays. For
        /// example, two such containers each holding X, Y and Z yield three arrays of length 2. A
        /// container lacking Y leaves the Y array shorter than the others.
        /// </summary>
        private static void GetCoordinateControlsFromBackupXmlFile(out CoordinateControlClass[] coordinateControls, XmlDocument xmlDocument)
        {
            List<CoordinateControlClass> lCoordinateControlClass = new List<CoordinateControlClass>();

            XmlNodeList lNodes = xmlDocument.SelectNodes("//CoordinateControl");

            foreach (XmlNode lNode in lNodes)
            {
                CoordinateControlClass lCoordinateControl = new CoordinateControlClass();
                // User is created before the child loop so the User and Id children can fill it in
                // whichever order they appear.
                lCoordinateControl.User = new UserClass();

                List<double> lXDiff = new List<double>();
                List<double> lYDiff = new List<double>();
                List<double> lZDiff = new List<double>();

                foreach (XmlNode lChildNode in lNode.ChildNodes)
                {
                    switch (lChildNode.Name)
                    {
                        case "MachineName":
                            // If MachineName appears more than once, the last occurrence wins, as
                            // with the other scalar cases.
                            lCoordinateControl.MachineName = lChildNode.InnerText;
                            break;

                        case "TimeTaken":
                            // The text is read as a Windows file time (100-nanosecond intervals
                            // since 1601 UTC). DateTime.FromFileTime converts it to local time
                            // before it is wrapped in DateTimeDP.
                            lCoordinateControl.TimeTaken = new DateTimeDP(DateTime.FromFileTime(Convert.ToInt64(lChildNode.InnerText)));
                            break;

                        case "User":
                            lCoordinateControl.User.Username = lChildNode.InnerText;
                            break;

                        case "Id":
                            lCoordinateControl.User.ID = Convert.ToInt64(lChildNode.InnerText);
                            break;

                        // Grandchildren with names other than X, Y or Z are ignored, so a child
                        // with no such elements contributes nothing.
                        default:
                            foreach (XmlNode lChildChildNode in lChildNode.ChildNodes)
                            {
                                switch (lChildChildNode.Name)
                                {
                                    case "X":
                                        lXDiff.Add(ConversionsWhileReadingFromFile.ToDouble(lChildChildNode.InnerText));
                                        break;

                                    case "Y":
                                        lYDiff.Add(ConversionsWhileReadingFromFile.ToDouble(lChildChildNode.InnerText));
                                        break;

                                    case "Z":
                                        lZDiff.Add(ConversionsWhileReadingFromFile.ToDouble(lChildChildNode.InnerText));
                                        break;
                                }
                            }
                            break;

                    }
                }

                lCoordinateControl.XDifference = lXDiff.ToArray();
                lCoordinateControl.YDifference = lYDiff.ToArray();
                lCoordinateControl.ZDifference = lZDiff.ToArray();

                lCoordinateControlClass.Add(lCoordinateControl);
            }

            // With no CoordinateControl elements, the result is an empty array rather than null.
            coordinateControls = lCoordinateControlClass.ToArray();
        }

        /// <summary>
        /// Unlike GetMachinesAndSensors, this method has no catch, so malformed XML raises
        /// XmlException to the caller and no output is assigned. The machineName match is an exact
        /// string comparison. If nothing matches, all six arrays come back empty.
        /// </summary>
        public static void GetMachineAndBuckets(byte[] xmlDocumentAsByteArray, out string[] machineMeasurementNames, out string[] machineMeasurements, out string[] machineCalibrationValueNames, out string[] machineCalibrationValues, out string[] bucketNames, out string[] bucketMeasurement, string machineName)
        {
            List<string> lBucketNames = new List<string>();
            List<string> lBucketMeasurement = new List<string>();
            List<string> lMachineMeasurementNames = new List<string>();
            List<string> lMachineMeasurements = new List<string>();
            List<string> lMachineCalibrationValueNames = new List<string>();
            List<string> lMachineCalibrationValues = new List<string>();

            XmlDocument lXmlDocument = new XmlDocument();
            lXmlDocument.Load(new MemoryStream(xmlDocumentAsByteArray));

            XmlNodeList lMACHINE = lXmlDocument.SelectNodes("//MACHINE");

            foreach (XmlNode lNode in lMACHINE)
            {
                XmlNode lNodeOne = lNode.SelectSingleNode("MachineName");
                XmlNode lNodeTwo = lNode.SelectSingleNode("Type");

                // Each matching MACHINE element first contributes its own name and type as the
                // opening pair of the machine measurement arrays. Several matching elements each
                // add their entries in document order.
                if (lNodeOne != null && lNodeTwo != null && lNodeOne.InnerText == machineName)
                {
                    lMachineMeasurementNames.Add(lNodeOne.InnerText);
                    lMachineMeasurements.Add(lNodeTwo.InnerText);

                    foreach (XmlNode lChildNode in lNode.ChildNodes)
                    {
                        // Within CALIBRATIONS or PARAMETERS, only BALANCE and BOOM_MACHINE
                        // sections are read. Other sections are passed over.
                        if (lChildNode.Name == "CALIBRATIONS" || lChildNode.Name == "PARAMETERS")
                        {
                            foreach (XmlNode lChildChildNode in lChildNode.ChildNodes)
                            {
                                if (lChildChildNode.Name == "BALANCE" || lChildChildNode.Name == "BOOM_MACHINE")
                                {
                                    // The section name is stored with an empty value as a header
                                    // row, so later rows can be grouped under it. For example, a
                                    // BALANCE section whose BUCKETDIMENSIONS holds Width "1.2" and
                                    // Depth "NOT..." yields bucketNames [BALANCE, Width, Depth]
                                    // and bucketMeasurement ["", "1.2", "FALSE"].
                                    lBucketNames.Add(lChildChildNode.Name);
                                    lBucketMeasurement.Add(string.Empty);

                                    foreach (XmlNode lChildChildChildNode in lChildChildNode.ChildNodes)
                                    {
                                        if (lChildChildChildNode.Name == "BUCKETDIMENSIONS" || lChildChildChildNode.Name == "BUCKET_HEIGHTS")
                                        {
                                            foreach (XmlNode lChildChildChildChildNode in lChildChildChildNode.ChildNodes)
                                            {
                                                lBucketNames.Add(lChildChildChildChildNode.Name);

                                                // Any value whose text begins with "NOT" is
                                                // normalised to "FALSE". InnerText joins the text of
                                                // all descendants, so nested elements are read as
                                                // one string.
                                                if (lChildChildChildChildNode.InnerText.StartsWith("NOT"))
                                                {
                                                    lBucketMeasurement.Add("FALSE");
                                                }
                                                else
                                                {
                                                    lBucketMeasurement.Add(lChildChildChildChildNode.InnerText);
                                                }
                                            }
                                        }
                                        else if (lChildChildChildNode.Name == "MachineName")
                                        {
                                            // A MachineName inside the section is recorded as an
                                            // ordinary bucket row with its text as the value.
                                            lBucketNames.Add(lChildChildChildNode.Name);
                                            lBucketMeasurement.Add(lChildChildChildNode.InnerText);
                                        }
                                    }
                                }
                            }
                        }
                        else if (lChildNode.Name == "BUCKETDIMENSIONS")
                        {
                            foreach (XmlNode lChildChildNode in lChildNode.ChildNodes)
                            {
                                lMachineMeasurementNames.Add(lChildChildNode.Name);

                                if (lChildChildNode.InnerText.StartsWith("NOT"))
                                {
                                    lMachineMeasurements.Add("FALSE");
                                }
                                else
                                {
                                    lMachineMeasurements.Add(lChildChildNode.InnerText);
                                }
                            }
                        }
                        else if (lChildNode.Name == "BUCKET_HEIGHTS")
                        {
                            foreach (XmlNode lChildChildNode in lChildNode.ChildNodes)
                            {
                                lMachineCalibrationValueNames.Add(lChildChildNode.Name);

                                if (lChildChildNode.InnerText.StartsWith("NOT"))
                                {
                                    lMachineCalibrationValues.Add("FALSE");
                                }
                                else
                                {
                                    lMachineCalibrationValues.Add(lChildChildNode.InnerText);
                                }
                            }
                        }
                    }
                }
            }


            // MEASURES elements are matched by their first direct MachineName child. Their rows
            // are appended after all MACHINE-derived rows.
            XmlNodeList lMEASURES = lXmlDocument.SelectNodes("//MEASURES");

            foreach (XmlNode lNode in lMEASURES)
            {
                XmlNode lNodeMachineName = lNode.SelectSingleNode("MachineName");

                if (lNodeMachineName != null)
                {
                    // Every child is copied, including the MachineName element itself, so the
                    // machine's name appears again as a measurement row.
                    foreach (XmlNode lChildNode in lNode.ChildNodes)
                    {
                        if (lNodeMachineName.InnerText == machineName)
                        {
                            lMachineMeasurementNames.Add(lChildNode.Name);

                            if (lChildNode.InnerText.StartsWith("NOT"))
                            {
                                lMachineMeasurements.Add("FALSE");
                            }
                            else
                            {
                                lMachineMeasurements.Add(lChildNode.InnerText);
                            }
                        }
                    }
                }
            }

            // All outputs are assigned only here, after both passes have finished.
            bucketNames = lBucketNames.ToArray();
            bucketMeasurement = lBucketMeasurement.ToArray();
            machineMeasurementNames = lMachineMeasurementNames.ToArray();
            machineMeasurements = lMachineMeasurements.ToArray();
            machineCalibrationValueNames = lMachineCalibrationValueNames.ToArray();
            machineCalibrationValues = lMachineCalibrationValues.ToArray();
        }
    }
}
