/*
 * Holds the configuration of a GNSS position system as two value types. PositionSystemStruct
 * carries receiver, quality-limit, projection, mounting and connection settings, and
 * SerialPortSettings describes the serial link it embeds. Each has a constructor taking a bool
 * that fills in defaults, and PositionSystemStruct's constructor calls SerialPortSettings' one, so
 * a single call yields a complete default set. Because both are structs, they are copied on
 * assignment, so a changed copy reaches stored settings only when written back or passed by ref.
 */
using Microsoft.WindowsCE.Forms;
using OpenNETCF.IO.Serial;
using System.Windows.Forms;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS {
    internal struct PositionSystemStruct {
        private ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.DirectionsFacing logoForward;
        private ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.DirectionsFacing connectorForward;
        private string antennaDatabaseName;
        private ZalriVia.GnssPositioning.GnssAntenna gnssAntenna;
        private string horizontalAdjustmentName;
        private string verticalAdjustmentName;
        /// <summary>
        /// Paired with angleDifferenceSet, which tells a stored difference of 0 apart from one
        /// never set. The constructor starts them at 0 and false.
        /// </summary>
        private float angleDifference;
        private bool angleDifferenceSet;
        private bool autoDial;

        /// <summary>
        /// Board mounting orientation, given as the directions the logo and the connector point.
        /// The defaults are forward and down.
        /// </summary>
        internal ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.DirectionsFacing LogoForward {
            get { return logoForward; }
            set { logoForward = value; }
        }

        internal ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.DirectionsFacing ConnectorForward {
            get { return connectorForward; }
            set { connectorForward = value; }
        }

        internal string AntennaDatabaseName {
            get { return antennaDatabaseName; }
            set { antennaDatabaseName = value; }
        }

        internal ZalriVia.GnssPositioning.GnssAntenna GnssAntenna {
            get { return gnssAntenna; }
            set { gnssAntenna = value; }
        }

        internal string HorizontalAdjustmentName {
            get { return horizontalAdjustmentName; }
            set { horizontalAdjustmentName = value; }
        }

        internal string VerticalAdjustmentName {
            get { return verticalAdjustmentName; }
            set { verticalAdjustmentName = value; }
        }

        internal float AngleDifference {
            get { return angleDifference; }
            set { angleDifference = value; }
        }

        internal bool AngleDifferenceSet {
            get { return angleDifferenceSet; }
            set { angleDifferenceSet = value; }
        }

        internal bool AutoDial {
            get { return autoDial; }
            set { autoDial = value; }
        }

        internal int iElevationMask;
        internal TypeOfPositionSystem typeOfPositionSystem;
        internal SerialPortSettings serialPortSettings;

        /// <summary>
        /// Upper limits for accepting a fix. The constructor sets 0.05 for position quality, 5 for
        /// HDOP and 5 for heading quality.
        /// </summary>
        internal float fMaxAcceptable_PositionQuality;
        internal float fMaxAcceptable_HDOP;
        internal float fMaxAcceptable_HeadingQualSec;

        internal string Name;
        internal GPSBrand gpsBrand;
        internal NMEA_Type nmea_Type;
        internal GPS_Or_Glonass gps_Or_Glonass;
        internal CPOS_OR_BASE cposOrBase;

        /// <summary>
        /// Names of the projection, geoid and Helmert sets. The constructor sets these, and the
        /// Belgian X/Y strings, to "sNone" instead of leaving them null.
        /// </summary>
        internal string sProjection;
        internal string sGeoid;
        internal string sHelmert;
        internal CellularSettingsStruct cellSettings;
        internal BaszenlaLorSettingsStruct baseSettings;

        internal string sXYZ;
        internal Frequency frequency;
        internal string sBelgianY;
        internal string sBelgianX;

        internal SIMInfo cellConnection;
        /// <summary>
        /// Plaats de aanwijzingen zodat je het alleen maar hoeft op te vragen met deze code
        /// </summary>
        internal PositionSystemStruct(bool b) {
            logoForward = ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.DirectionsFacing.forward;
            connectorForward = ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.DirectionsFacing.down;
            autoDial = true;

            sProjection = "sNone";
            sGeoid = "sNone";
            sHelmert = "sNone";
            sBelgianX = "sNone";
            sBelgianY = "sNone";
            fMaxAcceptable_PositionQuality = 0.05f;
            fMaxAcceptable_HDOP = 5f;
            fMaxAcceptable_HeadingQualSec = 5f;
            nmea_Type = NMEA_Type.GGA_Local;

            // Uses the serial constructor rather than default(SerialPortSettings), which would
            // leave the baud rate at 0 and the port name null.
            this.serialPortSettings = new SerialPortSettings(b);

            Name = "";
            gps_Or_Glonass = GPS_Or_Glonass.Glonass;
            gpsBrand = GPSBrand.Trimble;
            cposOrBase = CPOS_OR_BASE.CPOS;
            // The remaining defaults are an empty name, a Trimble receiver using Glonass, CPOS
            // corrections, a double-receiver setup and 10 Hz output.
            typeOfPositionSystem = TypeOfPositionSystem.Double_GPS;
            cellSettings = new CellularSettingsStruct();
            sXYZ = "";
            frequency = Frequency.Ten_Hertz;
            baseSettings = new BaszenlaLorSettingsStruct();

            iElevationMask = 10;
            cellConnection = new SIMInfo();

            angleDifference = 0.0f;
            horizontalAdjustmentName = string.Empty;
            verticalAdjustmentName = string.Empty;
            antennaDatabaseName = string.Empty;
            gnssAntenna = ZalriVia.GnssPositioning.GnssAntenna.AGG3;
            angleDifferenceSet = false;

        }

    }
    /// <summary>
    /// Settings voor het serial werken van een GPS
    /// </summary>
    internal struct SerialPortSettings {
        internal int iBaudRate;
        internal int iDataBits;
        internal System.IO.Ports.Parity parity;
        internal System.IO.Ports.StopBits stopBits;
        internal string sComPortName;
        /// <summary>
        /// standaard 115200
        /// </summary>
        internal SerialPortSettings(bool b) {
            iBaudRate = 115200;
            iDataBits = 8;
            parity = System.IO.Ports.Parity.None;
            stopBits = System.IO.Ports.StopBits.One;

            sComPortName = "COM1";
        }

    }

}
