using System;
using System.Reflection;
using System.Windows.Forms;

namespace ZalriVia.DataMigration.Serialization
{
    // Legacy serialization types mapped to their current values
    internal class TalraZoBinder : System.Runtime.Serialization.SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type typeToDeserialize = null;

            // The following line of code returns the type.
            typeToDeserialize = Type.GetType(String.Format("{0}, {1}",
                typeName, assemblyName));

            if (typeToDeserialize != null)
            {
                return typeToDeserialize;
            }

            string assemblyFullName = Assembly.GetExecutingAssembly().FullName;

            // To use a type from a different assembly version, change the version number.
            if (!assemblyName.StartsWith("mscorlib") && !assemblyName.StartsWith("System"))
            {
                assemblyName = assemblyFullName;
            }

            typeToDeserialize = Type.GetType(String.Format("{0}, {1}", typeName, assemblyName));

            if (typeToDeserialize == null)
            {
                typeToDeserialize = BindToLegacyType(assemblyName, typeName);
            }

            return typeToDeserialize;
        }

        // Maps legacy types
        private Type BindToLegacyType(string assemblyName, string typeName)
        {
            Type type = null;

            switch (typeName)
            {
                case "ZalriVia.MainMenu.Settings.Hardware.GPS.CPOS_OR_BASE":
                    type = Type.GetType("ZalriVia.Enums.CorrectionSignalSource, " + assemblyName);
                    break;
                case "ZalriVia.CorrectionSignal":
                    type = Type.GetType("TorlaLin.Enums.CorrectionSignal, " + assemblyName);
                    break;
                case "ZalriVia.RadioProtocol":
                    type = Type.GetType("TorlaLin.Enums.RadioProtocol, " + assemblyName);
                    break;
                case "System.IO.Ports.Parity":
                    type = Type.GetType(typeof(System.IO.Ports.Parity).AssemblyQualifiedName);
                    break;
                case "ZalriVia.Frequency":
                    type = Type.GetType("TorlaLin.Enums.Frequency, " + assemblyName);
                    break;
                case "ZalriVia.MainMenu.Settings.Hardware.GPS.GPSBrand":
                    type = Type.GetType("TorlaLin.Forms.Settings.Hardware.GPS.GNSSBrand, " + assemblyName);
                    break;
                case "ZalriVia.ChannelSpacing":
                    type = Type.GetType("TorlaLin.Enums.ChannelSpacing, " + assemblyName);
                    break;
                case "ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Or_Glonass":
                    type = Type.GetType("ZalriVia.Enums.GNSS_Source, " + assemblyName);
                    break;
                case "System.IO.Ports.StopBits":
                    type = Type.GetType(typeof(System.IO.Ports.StopBits).AssemblyQualifiedName);
                    break;
                case "ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests.RodOrExcavator":
                    type = Type.GetType("TorlaLin.Forms.Verification.GPSCoordinateCheck.RodOrExcavator, " +
                                        assemblyName);
                    break;
                case "ZalriVia.MeasuringUnit":
                    type = Type.GetType("TorlaLin.Enums.MeasuringUnit, " + assemblyName);
                    break;
                case "ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor":
                    type = Type.GetType("TorlaLin.Sensor.enumTypeOfSensor, " + assemblyName);
                    break;
                case "ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem":
                    type = Type.GetType("TorlaLin.Forms.Settings.Hardware.GPS.TypeOfPositionSystem, " +
                                        assemblyName);
                    break;
                case "ZalriVia.MainMenu.Settings.Hardware.GPS.NMEA_Type":
                    type = Type.GetType("ZalriVia.Enums.NMEAFormat, " + assemblyName);
                    break;
                case "ZalriVia.PlacementTiltSensor":
                    type = Type.GetType("TorlaLin.Enums.PlacementTiltSensor, " + assemblyName);
                    break;
                case "ZalriVia.TypeOfBucketEnum":
                    type = Type.GetType("TorlaLin.Enums.TypeOfBucketEnum, " + assemblyName);
                    break;
                case "ZalriVia.GPS_Or_RegularMode":
                    type = Type.GetType("TorlaLin.Enums.GNSSMode, " + assemblyName);
                    break;
                case "ZalriVia.Sensor.SerialPortIO.RegularAngleSensorFilter":
                    type = Type.GetType("TorlaLin.Sensor.RegularAngleSensorFilter, " + assemblyName);
                    break;
                case "ZalriVia.SoundSetting":
                    type = Type.GetType("TorlaLin.Enums.SoundSetting, " + assemblyName);
                    break;
                case "ZalriVia.PartOfBucketTipToUse":
                    type = Type.GetType("TorlaLin.Enums.PartOfBucketTipToUse, " + assemblyName);
                    break;
                case "ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber":
                    type = Type.GetType("TorlaLin.Sensor.enumRadioChannelNumber, " + assemblyName);
                    break;
                case "ZalriVia.PitchRollFilter":
                    type = Type.GetType("TorlaLin.Enums.PitchRollFilter, " + assemblyName);
                    break;
                case "ZalriVia.MainMenu.Settings.Hardware.GPS.ComPortsUsed":
                    type = Type.GetType("TorlaLin.Forms.Settings.Hardware.GPS.ComPortsUsed, " + assemblyName);
                    break;
                case "ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid":
                    type = Type.GetType("TorlaLin.Mathematics.Ellipsoid, " + assemblyName);
                    break;
                case "ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.TypeOfHelmert":
                    type = Type.GetType("TorlaLin.Mathematics.LocalTransformations.TypeOfHelmert, " +
                                        assemblyName);
                    break;
                case "ZalriVia.TYpeOfProjection":
                    type = Type.GetType("TorlaLin.Enums.TYpeOfProjection, " + assemblyName);
                    break;
                default:
                    MessageBox.Show("We were unable to identify the following type in the legacy file: " + typeName +
                                    ". This setting will need to be set manually on the next run. Please inform your dealer about this type, so that we can add it for future conversions.",
                        "Invalid type", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    type = typeof(object); // no type found
                    break;
            }

            return type;
        }
    }
}
