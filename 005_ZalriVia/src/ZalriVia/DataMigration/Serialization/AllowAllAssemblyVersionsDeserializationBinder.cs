/*
 * Resolves each type name a binary formatter reads from a settings file to a type this program can
 * build, so files written by other builds still load. BindToType first tries the name as written.
 * If that is not a settings value, it points any assembly outside mscorlib and System at the
 * running assembly and tries again. If that also fails, BindToLegacyTypes maps old names to
 * current ones. IsSettingsValue is the gate at each step and is shared with TalraZoBinder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace ZalriVia.DataMigration.Serialization
{
    public sealed class AllowAllAssemblyVersionsDeserializationBinder : System.Runtime.Serialization.SerializationBinder
    {
        /// <summary>
        /// The formatter calls this for each type name in the stream. The result is never null: the
        /// early return only happens for a type that passed the gate, and the final ?? turns any
        /// other null into object.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type typeToDeserialize = null;

            // The following line of code returns the type.
            typeToDeserialize = Type.GetType(String.Format("{0}, {1}",
                typeName, assemblyName));

            // A name that resolves exactly as written, version included, and passes the gate is
            // used as is.
            if (IsSettingsValue(typeToDeserialize))
            {
                return typeToDeserialize;
            }

            string assemblyFullName = Assembly.GetExecutingAssembly().FullName;

            // To use a type from a different assembly version, change the version number.
            if (!assemblyName.StartsWith("mscorlib") && !assemblyName.StartsWith("System"))
            {
                // Only this program's own types are rebound. A file written by another build may
                // name ZalriVia with a different Version, so the running assembly's full name,
                // with its version, replaces it. Names starting with mscorlib or System keep the
                // assembly the file gave.
                assemblyName = assemblyFullName;
            }

            typeToDeserialize = Type.GetType(String.Format("{0}, {1}", typeName, assemblyName));

            if (!IsSettingsValue(typeToDeserialize))
            {
                // What reaches this point is either no type at all or a type the gate refused. The
                // legacy map decides from here, and its answer is not checked by the gate again.
                typeToDeserialize = BindToLegacyTypes(assemblyName, typeName);
            }

            // (a null would let the formatter find the named type itself)
            return typeToDeserialize ?? typeof(object);
        }

        /// <summary>
        /// True for what settings files hold: numbers, bools, text, dates, enums, points and
        /// vectors, and arrays, lists and tables of them. Any other type named in a file is not
        /// made: it goes the way of a type not known at all, and its value is read as a bare object.
        /// </summary>
        internal static bool IsSettingsValue(Type type)
        {
            if (type == null)
            {
                return false;
            }

            if (type.IsArray)
            {
                // Arrays are judged by their element type, recursively, so int[][] passes and an
                // array of forms fails.
                return IsSettingsValue(type.GetElementType());
            }

            if (type.IsGenericType)
            {
                // The only generic type allowed is List<T> of an allowed T, so
                // Dictionary<string,int> and even int? (Nullable<int>) fail here.
                return type.GetGenericTypeDefinition() == typeof(List<>) && IsSettingsValue(type.GetGenericArguments()[0]);
            }

            // decimal, DateTime and TimeSpan are listed because IsPrimitive is false for them.
            // Hashtable and ArrayList pass without their contents being looked at here.
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                || type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(object)
                || type == typeof(Hashtable) || type == typeof(ArrayList)
                || type == typeof(System.Drawing.Point) || type == typeof(Microsoft.DirectX.Vector3);
        }

        /// <summary>
        /// Names holding typeofbackground, in any letter case, go to
        /// TorlaLin.Structs.TypeOfBackGround. All other names go through the fixed table in
        /// BindToLegacyType. assemblyName here is already rewritten, so targets are looked up in
        /// the running assembly.
        /// </summary>
        private Type BindToLegacyTypes(string assemblyName, string typeName)
        {
            Type type = null;

            try
            {
                if (typeName.ToLower().Contains("typeofbackground"))
                {
                    type = Type.GetType("TorlaLin.Structs.TypeOfBackGround, " + assemblyName);
                }
                else
                {
                    type = BindToLegacyType(assemblyName, typeName);
                }
            }
            catch (Exception)
            {
                // An exception from these lookups, such as one for a malformed name, becomes
                // object instead of failing the whole read.
                type = typeof(object);
            }

            return type;
        }

        /// <summary>
        /// Maps each known old full name to its new name in assemblyName. For example,
        /// ZalriVia.Frequency becomes TorlaLin.Enums.Frequency. A lookup that finds nothing gives
        /// null, which BindToType then turns into object.
        /// </summary>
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
                    // The serial port enums bind to the framework's own types loaded here,
                    // whatever assembly the file named.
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
                case "ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.DirectionsFacing":
                    type = Type.GetType("ZalriVia.Enums.DirectionsFacing, " + assemblyName);
                    break;
                // An unlisted name is read as a plain object, with no warning.
                default:
                    type = typeof(object);
                    break;
            }

            return type;
        }
    }
}
