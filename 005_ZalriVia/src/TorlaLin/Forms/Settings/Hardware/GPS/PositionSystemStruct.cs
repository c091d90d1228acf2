/*
 * Holds one position-system configuration: receiver orientation, the serial and cellular
 * connections, the antenna, transformation and adjustment names, the correction source, base
 * settings, elevation mask and quality limits. The bool constructor fills in defaults and passes
 * its argument only to SerialPortSettings; a parameterless construction leaves the strings null
 * and the numbers zero instead.
 */
using ZalriVia.Enums;
using ZalriVia.GnssPositioning;
using TorlaLin.Structs;
using ZalriVia;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;

namespace TorlaLin.Forms.Settings.Hardware.GPS
{
    public struct PositionSystemStruct
    {
        public string Name;
        public DirectionsFacing LogoForward { get; set; }
        public DirectionsFacing ConnectorForward { get; set; }
        public GNSS_Source gps_Or_Glonass;
        public SerialPortSettings serialPortSettings;
        public bool AutoDial { get; set; }
        public CellularSettingsStruct cellSettings;
        public string AntennaDatabaseName { get; set; }
        public GnssAntenna GnssAntenna { get; set; }
        public float AngleDifference { get; set; }
        public bool AngleDifferenceSet { get; set; }
        public string HorizontalAdjustmentName { get; set; }
        public string VerticalAdjustmentName { get; set; }
        public GNSSBrand GNSSBrand;
        public NMEAFormat NmeaFormat;
        public string sProjection;
        public string sGeoid;
        public string sHelmert;
        public CorrectionSignalSource CorrectionSignalSource;
        public string sXYZ;
        public ZalriVia.Frequency frequency;
        public BaszenlaLorSettingsStruct baseSettings;
        public int iElevationMask;
        public TypeOfPositionSystem typeOfPositionSystem;
        public string sBelgianY;
        public string sBelgianX;
        public SIMInfo cellConnection;
        public float fMaxAcceptable_PositionQuality;
        public float fMaxAcceptable_HDOP;
        public float fMaxAcceptable_HeadingQualSec;


        /// <summary>
        /// Here the value of b is only forwarded to SerialPortSettings, so any value yields the
        /// same defaults for the fields set here.
        /// </summary>
        public PositionSystemStruct(bool b)
        {
            LogoForward = DirectionsFacing.forward;
            ConnectorForward = DirectionsFacing.down;
            AutoDial = true;

            // The transformation names default to the text "sNone", while the adjustment and
            // antenna database names below default to string.Empty, so code that checks for an
            // unset name must match the field's own default.
            sProjection = "sNone";
            sGeoid = "sNone";
            sHelmert = "sNone";
            sBelgianX = "sNone";
            sBelgianY = "sNone";

            // Defaults are a position quality limit of 0.05, an HDOP limit of 5 and a heading
            // quality limit of 5.
            fMaxAcceptable_PositionQuality = 0.05f;
            fMaxAcceptable_HDOP = 5f;
            fMaxAcceptable_HeadingQualSec = 5f;

            NmeaFormat = NMEAFormat.GGA_Local;

            serialPortSettings = new SerialPortSettings(b);

            Name = "";

            gps_Or_Glonass = GNSS_Source.Glonass;

            GNSSBrand = GNSSBrand.Trimble;

            CorrectionSignalSource = CorrectionSignalSource.CPOS;

            typeOfPositionSystem = TypeOfPositionSystem.Double_GPS;

            cellSettings = new CellularSettingsStruct();
            sXYZ = "";
            frequency = ZalriVia.Frequency.Ten_Hertz;

            baseSettings = new BaszenlaLorSettingsStruct();

            // Defaults to an elevation mask of 10, stored as an int.
            iElevationMask = 10;

            cellConnection = new SIMInfo();

            AngleDifference = 0f;

            HorizontalAdjustmentName = string.Empty;

            VerticalAdjustmentName = string.Empty;

            AntennaDatabaseName = string.Empty;

            GnssAntenna = GnssAntenna.Unknown;

            AngleDifferenceSet = false;
        }




    }
}
