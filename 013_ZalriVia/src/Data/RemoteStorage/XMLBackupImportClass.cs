using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using ZalriVia.Business.Entities;
using ZalriVia.Data.Components;

namespace ZalriVia.Data.RemoteStorage
{
    /// <summary>
    /// Reads what a machine backup (the XML file of a kit) holds: its machines, its sensors and
    /// the coordinate controls measured with them.
    /// </summary>
    public static class XMLBackupImportClass
    {
        /// <summary>
        /// Lists every MACHINE and Sensor element anywhere in the backup; each names/types pair of
        /// arrays is parallel by index, and an element missing one of the two children is skipped.
        /// Malformed XML gives empty arrays.
        /// </summary>
        public static void GetMachinesAndSensors(byte[] xmlDocumentAsByteArray, out string[] namesOfMachines, out string[] typesOfMachines, out string[] namesOfSensors, out string[] typesOfSensors, out CoordinateControlClass[] coordinateControls)
        {
            List<string> machineNames = new List<string>();
            List<string> machineTypes = new List<string>();
            List<string> sensorNames = new List<string>();
            List<string> sensorTypes = new List<string>();

            XmlDocument xmlDocument = new XmlDocument();
            try
            {
                xmlDocument.Load(new MemoryStream(xmlDocumentAsByteArray));

                foreach (XmlNode machine in xmlDocument.SelectNodes("//MACHINE"))
                {
                    XmlNode name = machine.SelectSingleNode("MachineName");
                    XmlNode type = machine.SelectSingleNode("Type");
                    if (name != null && type != null)
                    {
                        machineNames.Add(name.InnerText);
                        machineTypes.Add(type.InnerText);
                    }
                }

                foreach (XmlNode sensor in xmlDocument.SelectNodes("//Sensor"))
                {
                    XmlNode name = sensor.SelectSingleNode("SensorName");
                    XmlNode type = sensor.SelectSingleNode("Type");
                    if (name != null && type != null)
                    {
                        sensorNames.Add(name.InnerText);
                        sensorTypes.Add(type.InnerText);
                    }
                }

                namesOfMachines = machineNames.ToArray();
                typesOfMachines = machineTypes.ToArray();
                namesOfSensors = sensorNames.ToArray();
                typesOfSensors = sensorTypes.ToArray();
                coordinateControls = GetCoordinateControls(xmlDocument);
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
        /// One entry per CoordinateControl element, in document order. TimeTaken is a Windows file
        /// time; every child other than the named ones holds X, Y and Z differences of one point.
        /// </summary>
        private static CoordinateControlClass[] GetCoordinateControls(XmlDocument xmlDocument)
        {
            List<CoordinateControlClass> controls = new List<CoordinateControlClass>();
            foreach (XmlNode controlNode in xmlDocument.SelectNodes("//CoordinateControl"))
            {
                CoordinateControlClass control = new CoordinateControlClass { User = new UserClass() };
                List<double> xDifference = new List<double>();
                List<double> yDifference = new List<double>();
                List<double> zDifference = new List<double>();

                foreach (XmlNode child in controlNode.ChildNodes)
                {
                    switch (child.Name)
                    {
                        case "MachineName":
                            control.MachineName = child.InnerText;
                            break;
                        case "TimeTaken":
                            control.TimeTaken = DateTime.FromFileTime(Convert.ToInt64(child.InnerText));
                            break;
                        case "User":
                            control.User.Username = child.InnerText;
                            break;
                        case "Id":
                            control.User.ID = Convert.ToInt64(child.InnerText);
                            break;
                        default:
                            foreach (XmlNode axis in child.ChildNodes)
                            {
                                switch (axis.Name)
                                {
                                    case "X":
                                        xDifference.Add(UnitConverter.GetDouble(axis.InnerText));
                                        break;
                                    case "Y":
                                        yDifference.Add(UnitConverter.GetDouble(axis.InnerText));
                                        break;
                                    case "Z":
                                        zDifference.Add(UnitConverter.GetDouble(axis.InnerText));
                                        break;
                                }
                            }
                            break;
                    }
                }

                control.XDifference = xDifference.ToArray();
                control.YDifference = yDifference.ToArray();
                control.ZDifference = zDifference.ToArray();
                controls.Add(control);
            }
            return controls.ToArray();
        }
    }
}
