/*
 * Binds the type names in a legacy settings file to this program's types while the file is
 * converted. BindToType takes the same steps as AllowAllAssemblyVersionsDeserializationBinder and
 * uses its IsSettingsValue gate. The legacy map here is larger, and through MappedOrLegacy each
 * new target falls back to the old ZalriVia name. Names the map cannot place are passed to
 * ReportUnknownType, which by default shows a warning box, and are then read as plain objects.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace ZalriVia.DataMigration.Serialization
{
    // Legacy serialization types mapped to their current values
    internal class TalraZoBinder : System.Runtime.Serialization.SerializationBinder
    {
        /// <summary>
        /// This never returns null. A name that passes the gate is returned, and everything else
        /// goes through BindToLegacyType, which ends with object. Nothing here catches exceptions,
        /// so an exception from a Type.GetType call goes on to the formatter's caller.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type typeToDeserialize = null;

            // The following line of code returns the type.
            typeToDeserialize = Type.GetType(String.Format("{0}, {1}",
                typeName, assemblyName));

            // A name that resolves as written and is a settings value needs no mapping.
            if (AllowAllAssemblyVersionsDeserializationBinder.IsSettingsValue(typeToDeserialize))
            {
                return typeToDeserialize;
            }

            string assemblyFullName = Assembly.GetExecutingAssembly().FullName;

            // To use a type from a different assembly version, change the version number.
            if (!assemblyName.StartsWith("mscorlib") && !assemblyName.StartsWith("System"))
            {
                // Names outside mscorlib and System are pointed at the running assembly, whatever
                // version the file recorded.
                assemblyName = assemblyFullName;
            }

            typeToDeserialize = Type.GetType(String.Format("{0}, {1}", typeName, assemblyName));

            // Only here do the map and the warning come in. A type that is found by name but
            // refused by the gate, such as a form class, is still looked up in the map and
            // reported if it is not there.
            if (!AllowAllAssemblyVersionsDeserializationBinder.IsSettingsValue(typeToDeserialize))
            {
                // The rewritten assemblyName is passed on, so map targets are looked up in the
                // running assembly.
                typeToDeserialize = BindToLegacyType(assemblyName, typeName);
            }

            // This is either a gate-approved type from the two lookups or the map's answer, which
            // may be a type the gate refuses.
            return typeToDeserialize;
        }

        /// <summary>
        /// Told of each type of a legacy file that neither this program nor the legacy map knows, or
        /// that settings do not hold (its setting is then dropped and must be set again); shows a
        /// warning unless replaced.
        /// </summary>
        internal static Action<string> ReportUnknownType = typeName =>
            MessageBox.Show("We were unable to identify the following type in the legacy file: " + typeName +
                            ". This setting will need to be set manually on the next run. Please inform your dealer about this type, so that we can add it for future conversions.",
                "Invalid type", MessageBoxButtons.OK, MessageBoxIcon.Warning);

        /// <summary>
        /// The type a legacy name maps to. One copy of each type is built: where the map's target
        /// (a TorlaLin name) is not built, the type keeps its legacy (ZalriVia) name in this program.
        /// </summary>
        private static Type MappedOrLegacy(string target, string typeName, string assemblyName)
        {
            // Example: for ZalriVia.Frequency, TorlaLin.Enums.Frequency is tried first in
            // assemblyName, then ZalriVia.Frequency in the same assembly. The result is null if
            // neither resolves.
            return Type.GetType(target + ", " + assemblyName) ?? Type.GetType(typeName + ", " + assemblyName);
        }

        // Maps legacy types
        private Type BindToLegacyType(string assemblyName, string typeName)
        {
            Type type = null;

            // Keys are the full old names as the formatter passes them, and matching is exact and
            // case-sensitive. This map has no typeofbackground case and no catch, unlike
            // BindToLegacyTypes in the other binder.
            switch (typeName)
            {
                case "ZalriVia.MainMenu.Settings.Hardware.GPS.CPOS_OR_BASE":
                    type = MappedOrLegacy("ZalriVia.Enums.CorrectionSignalSource", typeName, assemblyName);
                    break;
                case "ZalriVia.CorrectionSignal":
                    type = MappedOrLegacy("TorlaLin.Enums.CorrectionSignal", typeName, assemblyName);
                    break;
                case "ZalriVia.RadioProtocol":
                    type = MappedOrLegacy("TorlaLin.Enums.RadioProtocol", typeName, assemblyName);
                    break;
                case "System.IO.Ports.Parity":
                    // Parity and StopBits bind to the framework enums loaded here and ignore both
                    // the target map and assemblyName.
                    type = Type.GetType(typeof(System.IO.Ports.Parity).AssemblyQualifiedName);
                    break;
                case "ZalriVia.Frequency":
                    type = MappedOrLegacy("TorlaLin.Enums.Frequency", typeName, assemblyName);
                    break;
                case "ZalriVia.MainMenu.Settings.Hardware.GPS.GPSBrand":
                    type = MappedOrLegacy("TorlaLin.Forms.Settings.Hardware.GPS.GNSSBrand", typeName, assemblyName);
                    break;
                case "ZalriVia.ChannelSpacing":
                    type = MappedOrLegacy("TorlaLin.Enums.ChannelSpacing", typeName, assemblyName);
                    break;
                case "ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Or_Glonass":
                    type = MappedOrLegacy("ZalriVia.Enums.GNSS_Source", typeName, assemblyName);
                    break;
                case "System.IO.Ports.StopBits":
                    type = Type.GetType(typeof(System.IO.Ports.StopBits).AssemblyQualifiedName);
                    break;
                case "ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests.RodOrExcavator":
                    type = MappedOrLegacy("TorlaLin.Forms.Verification.GPSCoordinateCheck.RodOrExcavator", typeName, assemblyName);
                    break;
                case "ZalriVia.MeasuringUnit":
                    type = MappedOrLegacy("TorlaLin.Enums.MeasuringUnit", typeName, assemblyName);
                    break;
                case "ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor":
                    type = MappedOrLegacy("TorlaLin.Sensor.enumTypeOfSensor", typeName, assemblyName);
                    break;
                case "ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem":
                    type = MappedOrLegacy("TorlaLin.Forms.Settings.Hardware.GPS.TypeOfPositionSystem", typeName, assemblyName);
                    break;
                case "ZalriVia.MainMenu.Settings.Hardware.GPS.NMEA_Type":
                    type = MappedOrLegacy("ZalriVia.Enums.NMEAFormat", typeName, assemblyName);
                    break;
                case "ZalriVia.PlacementTiltSensor":
                    type = MappedOrLegacy("TorlaLin.Enums.PlacementTiltSensor", typeName, assemblyName);
                    break;
                case "ZalriVia.TypeOfBucketEnum":
                    type = MappedOrLegacy("TorlaLin.Enums.TypeOfBucketEnum", typeName, assemblyName);
                    break;
                case "ZalriVia.GPS_Or_RegularMode":
                    type = MappedOrLegacy("TorlaLin.Enums.GNSSMode", typeName, assemblyName);
                    break;
                case "ZalriVia.Sensor.SerialPortIO.RegularAngleSensorFilter":
                    type = MappedOrLegacy("TorlaLin.Sensor.RegularAngleSensorFilter", typeName, assemblyName);
                    break;
                case "ZalriVia.SoundSetting":
                    type = MappedOrLegacy("TorlaLin.Enums.SoundSetting", typeName, assemblyName);
                    break;
                case "ZalriVia.PartOfBucketTipToUse":
                    type = MappedOrLegacy("TorlaLin.Enums.PartOfBucketTipToUse", typeName, assemblyName);
                    break;
                case "ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber":
                    type = MappedOrLegacy("TorlaLin.Sensor.enumRadioChannelNumber", typeName, assemblyName);
                    break;
                case "ZalriVia.PitchRollFilter":
                    type = MappedOrLegacy("TorlaLin.Enums.PitchRollFilter", typeName, assemblyName);
                    break;
                case "ZalriVia.MainMenu.Settings.Hardware.GPS.ComPortsUsed":
                    type = MappedOrLegacy("TorlaLin.Forms.Settings.Hardware.GPS.ComPortsUsed", typeName, assemblyName);
                    break;
                case "ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid":
                    type = MappedOrLegacy("TorlaLin.Mathematics.Ellipsoid", typeName, assemblyName);
                    break;
                case "ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.TypeOfHelmert":
                    type = MappedOrLegacy("TorlaLin.Mathematics.LocalTransformations.TypeOfHelmert", typeName, assemblyName);
                    break;
                case "ZalriVia.TYpeOfProjection":
                    type = MappedOrLegacy("TorlaLin.Enums.TYpeOfProjection", typeName, assemblyName);
                    break;
                default:
                    // This is null rather than object, so the check below both reports the name
                    // and substitutes object.
                    type = null;
                    break;
            }

            if (type == null)
            {
                // If ReportUnknownType is set to null, no report is made, but the value is still
                // read as a plain object and its setting is lost. Both unlisted names and listed
                // names whose types are not built come through here.
                ReportUnknownType?.Invoke(typeName);
                type = typeof(object); // no type found
            }

            return type;
        }
    }
}
