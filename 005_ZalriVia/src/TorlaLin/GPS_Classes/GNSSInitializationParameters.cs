using ZalriVia;
using ZalriVia.Business.Kinematics;
using ZalriVia.Common.ConfigurationManagement;
using ZalriVia.Common.Logging;
using ZalriVia.Enums;
using ZalriVia.GNSS;
using ZalriVia.Geodesy;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.Mathematics;
using TorlaLin.Structs;
using Microsoft.DirectX;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes;

namespace TorlaLin.GPS_Classes
{
    // <summary>
    //     Nedenst&aring;ende klasse skal indeholde alle tilg&aelig;ngelige informationer om global og lokal position
    //     Samt global x-, y- og z-position.
    //     Desuden skal nedenst&aring;ende klasse h&aring;ndtere alle GPS/GLONASS relaterede problemer mod computeren.
    // </summary>
    public partial class GNSSInitializationParameters
    {
        /// ///////////////////////////////////////////////////////////////////////////////////////////////////////////////
        #region Subclasses

        public struct LogForRadiusCheckStruct
        {
            /// <summary>
            /// One sample in logForRadiusCheckList: the final position of one processed message,
            /// paired with the fix quality reported at that moment.
            /// GetArraysWhichHaveFixRadiusCheck uses the pairing to keep only the RTK-fixed
            /// samples.
            /// </summary>
            public dVector3 Position { get; set; }
            public FixQuality FixQuality { get; set; }

            public LogForRadiusCheckStruct(dVector3 positionIncoming, FixQuality fixQuality)
            {
                Position = positionIncoming;
                FixQuality = fixQuality;
            }
        }
        #endregion
        /// ///////////////////////////////////////////////////////////////////////////////////////////////////////////////

        #region Parameters

        private const double dLimitBeforeChangingPrevPint = 0.5;
        /// <summary>
        /// Milliseconds the read loop keeps trying to reopen the port after an I/O or access error.
        /// With a 2000 ms pause before each attempt this allows about thirty tries. After that the
        /// loop rechecks IsOpen and, if the port is still closed, ends.
        /// </summary>
        private const int SerialPortReopenDuration = 60000;

        /// <summary>
        /// Horizontal distance, in the units of the compared positions, below which two consecutive
        /// positions count as a standing machine. SetGPSPosition and SetPropertysTheRightWay then
        /// blend the new position with the old one instead of replacing it. Positions 0.03 apart
        /// are blended; positions 0.06 apart are taken as they come.
        /// </summary>
        private static readonly double dLimitGPSStillRadius = 0.05;

        /// <summary> Angivelse af hvor l&Atilde;&yen;rt'en skal v&Atilde;&iquest;re, for at omdrejningspunktet skal bestemmes som godkendt </summary>
        private double dLimitOffRadiusDifference = 0.25;

        /// <summary>
        /// Weights of the exponential smoothing used for still positions and for the dual-antenna
        /// yaw: 0.8 of the previous value plus 0.2 of the new one, so the two add up to 1. An old
        /// value of 10.00 and a new value of 10.05 give 0.8*10.00 + 0.2*10.05 = 10.01.
        /// </summary>
        private static readonly double dOldValueValGPS = 0.8;
        private static readonly double dNewValueValGPS = 0.2;

        /// <summary>
        /// False only while the connect script runs inside the dial method.
        /// UpdateTransformationAndHeightAdjustedAndValueToSubtract checks it so that it does not
        /// start a second dial on top of one already in progress.
        /// </summary>
        private bool bDialVeltebexFinished = true;

        /// <summary>
        /// The sn mea window
        /// </summary>
        private string[] sNMEAWindow = new string[0];

        /// <summary>
        /// The NMEA window array list
        /// </summary>
        private ArrayList NMEAWindowArrayList;

        /// <summary>
        /// The b reset NMEA window
        /// </summary>
        public bool bResetNMEAWindow = true;

        /// <summary>
        /// The bf finished calculating
        /// </summary>
        private bool bFinishedCalculating = true;

        /// <summary>
        /// The iTo long counter
        /// </summary>
        private int iToLongCounter;

        /// <summary>
        /// Public state of the cellular setup exchange. OnDataReceived reads it and advances it,
        /// for example to ReturnValueInPlace, once the reply text it waits for has arrived.
        /// </summary>
        public CellularConnectionStatus cellStatus = CellularConnectionStatus.ConnectingToCellChip;

        /// <summary>
        /// Added to gpsPosition.Z by WithDrawHeightAdjusted.
        /// UpdateTransformationAndHeightAdjustedAndValueToSubtract sets it to 0 on every call.
        /// </summary>
        public double dBucketHeightAdjusted;

        /// <summary>
        /// Copied from the sensor supervisor on every NewSensorData event.
        /// </summary>
        private double dPitchAngleInRad;

        /// <summary>
        /// Copied from the sensor supervisor on every NewSensorData event, together with the pitch.
        /// </summary>
        private double dRollAngleInRad;

        /// <summary>
        /// The ellipsoidal height before helmert
        /// </summary>
        private double ellipsoidalHeightBeforeHelmert;

        /// <summary>
        /// Heading in radians, set by CalculateDirection for each parsed message. For one antenna
        /// it is the angle from the antenna to the slew centre, or the driving direction while no
        /// centre is found. For two antennas it is the filtered boom yaw.
        /// </summary>
        public float fDirection;

        /// <summary>
        /// Direction of the tilted antenna-1-to-slew-centre vector, from MathLibrary's
        /// direction-angle helper. It turns the boom yaw into the heading towards the slew centre.
        /// </summary>
        private float fAbsAngle_Ant1SlewCenter_wrt_Zaxis;

        /// <summary>
        /// Heading from antenna 1 towards the slew centre; it is raised by 2π whenever the
        /// subtraction that produces it comes out negative.
        /// </summary>
        private float fHeading_Ant1SlewCenter_FILTERED;

        /// <summary>
        /// Extra height added to every topocentric height. It is read from settings only for the
        /// brand checked in UpdateTransformationAndHeightAdjustedAndValueToSubtract and is 0 for
        /// every other brand.
        /// </summary>
        public float fHeightAdjustedDataGrid;
        /// <summary>
        /// One degree in radians (π/180 ≈ 0.01745). This is the largest gap between the filtered
        /// and the new boom yaw that is still smoothed; a bigger jump replaces the filtered value
        /// outright.
        /// </summary>
        private readonly float fMaxVariation_Heading = Convert.ToSingle(Math.PI / 180);

        /// <summary>
        /// Horizontal distance from antenna 1 to the slew centre, taken from the X and Z components
        /// of the tilted body vector. In these vectors Y is the vertical component.
        /// </summary>
        private double fRadiusSlewCenter_HorizontalPlane;

        /// <summary>
        /// Boom yaw in radians from SetYawAngleBoomDualAntennaBEB for the latest message, before
        /// filtering.
        /// </summary>
        private float fYawAngleBoomDualAntenna;

        /// <summary>
        /// Smoothed boom yaw carried over between messages. See
        /// BoomDirectionWithTwoAntennas_and_CircleCenter for how a wrap across 2π is handled.
        /// </summary>
        private float fYawAngleBoomDualAntenna_FILTERED;

        /// <summary> Kommunikation med GPS gennem serialport </summary>
        private int iCounter_DataReceivedCom1;

        private readonly object lockserialPort = new object();

        /// <summary> Tegn og string som benyttes til har at finde frem til indholdet som skal v&Atilde;&It;re en <c>$</c> </summary>
        private readonly IList<string> NMEAIdentifiers =
            new ReadOnlyCollection<string>(new List<string> { "$", "MP", "NP" });

        /// <summary>
        /// Text of the chunk being handled. OnDataReceived fills it from the run-log replay, the
        /// simulator or the ASCII-decoded bytes, and every later step reads this field instead of
        /// taking a parameter.
        /// </summary>
        private string sDataReceivedOnLastEvent = "";
        /// <summary>
        /// Null until logging is first switched on. The StopLogging methods use that to tell
        /// whether any log was ever started.
        /// </summary>
        private string[] sGPSData;

        /// <summary>
        /// Restarted by every serial read and every simulator tick. DataReceivedLastFiveSeconds
        /// compares its elapsed time with 5.
        /// </summary>
        private readonly HighPerformanceTimer noContactWithGPSTimer = new HighPerformanceTimer();

        /// <summary> Skal sl&Atilde;&yen; specifik tegn og String'e fra i /opstrengen som indeholder informationen. </summary>
        private readonly char[] sSplitGPSChar = { '$' };

        /// <summary>
        /// The s multiple sentences NMEA
        /// </summary>
        private string[] sMultipleSentencesNMEA = new string[0];

        /// <summary>
        /// The s received cell setup
        /// </summary>
        private string sReceivedCellSetup = "";

        /// <summary>
        /// Holds recent messages handed to the parser while the log button is shown in the digging
        /// window, with a capacity of 20. LastTwentyNMEAs returns the stored values.
        /// </summary>
        private stringArrayStruct stringArray = new stringArrayStruct(20);

        private bool logForRadiusCheck = false;

        /// <summary>
        /// Text left after the complete sentence or sentences that ValidateNMEAData kept. It is put
        /// in front of the next chunk, so a sentence split over two reads is rebuilt.
        /// </summary>
        private string _residue;

        /// <summary>
        /// Gets the distance between antennas.
        /// </summary>
        /// <value>
        /// The distance between antennas.
        /// </value>
        public float DistanceBetweenAntennas { get; set; }

        /// <summary>
        /// Returns the contents of stringArray. Those are filled only while the main form shows the
        /// log button in the digging window.
        /// </summary>
        public string[] LastTwentyNMEAs {
            get { return stringArray.AllValues; }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [log for radius check].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [log for radius check]; otherwise, <c>false</c>.
        /// </value>
        public bool LogForRadiusCheck {
            get { return logForRadiusCheck; }
            set {
                // Switching logging on starts an empty sample list. Switching it off keeps the
                // samples for GetArraysWhichHaveFixRadiusCheck.
                if (value)
                    logForRadiusCheckList.Clear();
                logForRadiusCheck = value;
            }
        }

        /// <summary>
        /// Indicates whether GPS data is logged.</summary>
        private bool bLogGPSData = false;

        #region GPSDataLogging
        /// <summary>
        /// Gets or sets a value indicating whether [log GPS data].
        /// </summary>
        /// <value>
        /// <c>true</c> if [log GPS data]; otherwise, <c>false</c>.
        /// </value>
        public bool LogGPSData {
            get {
                return this.bLogGPSData;
            }
            set {
                // Enabling starts a fresh log and drops what an earlier session collected.
                // Disabling keeps gpsDataArrayList so the StopLogging methods can write it out.
                // sGPSData stays non-null from the first enabling on.
                if (value) {
                    this.sGPSData = new string[0];
                    this.gpsDataArrayList = new ArrayList(sGPSData);
                }
                this.bLogGPSData = value;
            }

        }
        #endregion
        public string sLatestIncomingMessageCom1 = "";

        private string[] sTempFaultyGPS;

        private readonly MainMenuForm mainMenuForm;

        /// <summary>
        /// Bool to indicate if the circle centre was found
        /// </summary>
        private bool bCircleCentreFound;

        /// <summary>
        /// Port the read loop reads from. It is either created from the stored serial settings or
        /// taken from the GNSSController rover's output port.
        /// </summary>
        public SerialPort serialPort1;
        public SerialPort serialPort2;

        /// <summary>
        /// Slew-centre estimator shared by the methods below. Its vPreviousCentreOfSpehere is the
        /// published, smoothed centre that the direction, demo and fallback code read and
        /// overwrite.
        /// </summary>
        public CalculateCentreOfCircle calcCentreOfCircle;

        /// <summary>
        /// IndikERER om der bliver kaldt GPS eller ej.
        /// </summary>
        private bool bInContactWithCOM1;

        /// <summary>
        /// Parser for the configured NMEA format. It is created late in the constructor, after the
        /// read loop may already be running.
        /// </summary>
        public ExtractGPSInformationClass extractGPSInfoCOM1;

        public bool bValuesReceivedCom1;

        private readonly bool bLatestMessageOK;

        private dVector3 gpsPosition;

        /// <summary>
        /// Den sidste GPS position som kom ind.
        /// </summary>
        private dVector3 dIncomingGPSPosCom1;

        /// <summary>
        /// Previous smoothed position, stored before the project offset is subtracted. It is the
        /// reference for the standing-machine check in SetPropertysTheRightWay.
        /// </summary>
        private dVector3 dPreviousWhenNotDirectlyInGPS;

        /// <summary>
        /// Antenna offsets read from the excavator settings (pitch as X, roll length as Y, height
        /// as Z). Demo mode uses them as the fixed position until a centre is found.
        /// </summary>
        private dVector3 dDemoOneAntennaPos;

        /// <summary>
        /// Copies of the position and centre used in the last single-antenna direction calculation.
        /// </summary>
        public dVector3 dDebugCircleCentre;
        public dVector3 dDebugGPSPosition;

        public bool bAutoDialGPS;

        public bool bConnectedToInternet;

        public bool bConnectedToRadioVeltebex;

        /// <summary> Skal v&Atilde;¥re true hvis man vil have et gennemsnit af radius. </summary>
        private bool bEstimRadiusWithAntenna1of2;

        /// <summary>
        /// Indicates whether the GPS simulator timer is hooked.
        /// </summary>
        private bool bHookedToSimulator;

        /// <summary>
        /// The b in NMEA window
        /// </summary>
        public bool bInNMEAWindow = false;

        /// <summary>
        /// <c>true</c> if [b new sendt].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [b new sendt]; otherwise, <c>false</c>.
        /// </value>
        public bool bNewSendt = false;

        /// <summary>
        /// <c>true</c> if [b script finished].
        /// </summary>
        public bool bScriptFinished = false;

        /// <summary>
        /// <c>true</c> if [b script succesful].
        /// </summary>
        public bool bScriptSuccesful = false;

        public bool bSendingScript;

        /// <summary>
        /// The two most recent anchor positions for the driving direction. An anchor is replaced
        /// only after the machine has moved more than 0.5 from the newer one, and the direction is
        /// measured from the older one.
        /// </summary>
        private dVector3 dPreviousBeforeLimit;
        private dVector3 dPreviousPreviousBeforeLimit;

        /// <summary>
        /// DEBUG PROPERTIES
        /// </summary>

        public int iDEBUG_NMEA_InBufferStringLength = 0;
        public int iDEBUG_NMEA_LengthSplittedArrayElement0 = 0;
        public int iDEBUG_NMEA_LengthSplittedArrayElement1 = 0;
        public int iDEBUG_NMEA_LengthSplittedArrayElement2 = 0;
        public int iDEBUG_NMEA_SplittedStringLength = 0;

        /// <summary>
        /// The n mea window array list
        /// </summary>
        public ArrayList gpsDataArrayList = new ArrayList();

        /// <summary>
        /// Content of the mount point list.
        /// </summary>
        public string sMountpointList = "";
        /// <summary>
        /// Last message with its checksum sent by SendGPSMessage while logging was on; bNewSendt is
        /// set along with it.
        /// </summary>
        public string sNewestOut = "";

        /// <summary>
        /// Variabel for at kunne suspende read metoden
        /// </summary>
        public bool suspendRead = false;

        /// <summary>
        /// The type of operation
        /// </summary>
        public TypeOfOperation typeOfOperation = TypeOfOperation.Regular;

        /// <summary>
        /// The v ant1 ANT2
        /// </summary>
        private Vector3 vAnt1Ant2;

        /// <summary>
        /// The v ant1 slew center
        /// </summary>
        private Vector3 vAnt1SlewCenter;

        /// <summary>
        /// The v body ant1 ANT2
        /// </summary>
        private Vector3 vBody_Ant1Ant2;

        /// <summary>
        /// The v body ant1 ANT2 correct
        /// Her er det teoretisk korrekt akse, ikke hvad som kommer i test
        /// </summary>
        private Vector3 vBody_Ant1Ant2Correct;

        /// <summary>
        /// The v body ant1 slew center
        /// </summary>
        private Vector3 vBody_Ant1SlewCenter;

        private dVector3 dFinalCalculationsToReturn;

        /// <summary>
        /// The b do not rehook
        /// </summary>
        private bool bDoNotRehook = false;

        /// <summary>
        /// The parse result NMEA
        /// </summary>
        public ExtractGPSInformationClass.ParseResultNMEA parseResultNMEA;

        /// <summary>
        /// The transformation class
        /// </summary>
        public TransformationClass transClass;

        /// <summary>
        /// The b could not parse
        /// </summary>
        public bool bCouldNotParse;

        /// <summary>
        /// The position added in demo mode
        /// </summary>
        private dVector3 demoModeToAdd;

        /// <summary>
        /// Position system settings from the constructor. In demo and 2D modes the GNSS source in
        /// this field is forced to GPS.
        /// </summary>
        public PositionSystemStruct positionSystemStruct;
        public TypeOfPositionSystem typeOfPositionSystem;
        /// <summary>
        /// Digging mode read from the project settings. It picks the demo offset source and the
        /// demo height lift.
        /// </summary>
        private DiggingModes_ZalriViaGPS digModesZalriViaGPS;
        /// <summary>
        /// Extra demo displacement, added to both the demo position and the demo centre.
        /// </summary>
        public dVector3 demoMoveGps;

        /// <summary>
        /// Horizontal distance from the main antenna to the slew centre: sqrt(roll length² +
        /// pitch²) from the excavator settings, so roll 3 and pitch 4 give 5. It is used to accept
        /// or reject centre estimates and to place the centre while none is found.
        /// </summary>
        public double dKnownRadius;
        /// <summary>
        /// Reused by GPS_Position_Vector3 for each reordered result.
        /// </summary>
        private dVector3 vPosToReturn;

        /// <summary>
        /// Travel direction in radians: atan2 of the displacement from the older anchor to the
        /// current position. See SetDirectionIfNotFoundOneAntenna for the anchor rules.
        /// </summary>
        public double DirectionDrivingDoser { get; private set; }
        #endregion

        #region Parametre

        #region Antenna properties

        public int DEBUG_NPsplittedStringLength => extractGPSInfoCOM1.iDEBUG_NPsplittedStringLength;
        public bool DEBUG_NPchecksumOK => extractGPSInfoCOM1.bDEBUG_NPchecksumOK;
        public int DEBUG_MPsplittedStringLength => extractGPSInfoCOM1.iDEBUG_MPsplittedStringLength;
        public bool DEBUG_MPchecksumOK => extractGPSInfoCOM1.bDEBUG_MPchecksumOK;

        /// <summary>
        /// Nedenst&Atilde;&yen;ende properties indeholder al relevant information som der findes mulighed for at udtr&Atilde;&yen;kke fra de modtagene strings.
        /// I det idet dette aktivere informationen bliver der kaldt p&Atilde;¥ FindInformation i den relevante Extract klasse for at udtr&Atilde;&yen;kker den relevante information.
        /// </summary>
        public string PositionComputationIndicator => extractGPSInfoCOM1.sPositionComputationIndicator;

        /// <summary>
        /// These getters read the parser's latest values directly. They change as soon as the next
        /// message is parsed and throw a NullReferenceException if read before extractGPSInfoCOM1
        /// is assigned.
        /// </summary>
        public string ReferenceGeodeticDatum => extractGPSInfoCOM1.sReferenceGeodeticDatum;
        public string Altitude => extractGPSInfoCOM1.sAltitude;
        public string Longitude => extractGPSInfoCOM1.sLongitude;
        public string Latitude => extractGPSInfoCOM1.sLatitude;
        public double dLatitude => extractGPSInfoCOM1.dLatitude;
        public double dLongitude => extractGPSInfoCOM1.dLongitude;
        public float VerticalPosRMSerror => extractGPSInfoCOM1.fVerticalPosRMSerror;
        public float HorizontalPosRMSerror => extractGPSInfoCOM1.fHorizontalPosRMSerror;
        public float DualGPS_PitchAngleDeg => extractGPSInfoCOM1.fPitchAngle;
        public float DualGPS_RollAngleDeg => extractGPSInfoCOM1.fRollAngle;
        public float PositionQualityAnt1 => extractGPSInfoCOM1.PositionQuality;
        public float GDOPAnt1 => extractGPSInfoCOM1.fGDOPAnt1;
        public float QualityNorthingXAnt1 => extractGPSInfoCOM1.fQualityNorthingAnt1;
        public float QualityEastingYAnt1 => extractGPSInfoCOM1.fQualityEastingAnt1;
        public float QualityHeightZAnt1 => extractGPSInfoCOM1.fQualityHeightAnt1;
        public float QualityNorthingXAnt2 => extractGPSInfoCOM1.fQualityNorthingAnt2;
        public float QualityEastingYAnt2 => extractGPSInfoCOM1.fQualityEastingAnt2;
        public float QualityHeightZAnt2 => extractGPSInfoCOM1.fQualityHeightAnt2;
        public EnumORPsolutionTypeFlag ORPsolutionTypeFlagAnt1 => extractGPSInfoCOM1.ORPsolTypeFlagAnt1();
        public EnumORPsolutionTypeFlag ORPsolutionTypeFlagAnt2 => extractGPSInfoCOM1.ORPsolTypeFlagAnt2();
        public float QualityOfDirection => extractGPSInfoCOM1.fQualityOrientation;
        public float Direction => fDirection;

        /// <summary>
        /// Two-antenna direction from the parser, used here in degrees, minus the grid convergence
        /// converted from radians with 57.29578 (180/π). SetYawAngleBoomDualAntennaBEB subtracts
        /// the same convergence in radians.
        /// </summary>
        public float DirectionAntenna1toAntenna2 =>
            extractGPSInfoCOM1.GetDirectionTwoAntenna(transClass) - 57.29578f * mainMenuForm.gridConvergence;

        #endregion

        /// <summary>
        /// Single antenna reports the estimator's result. Dual antenna reports true unless a radius
        /// estimation is running and no centre has been found yet. Any other position system
        /// reports true.
        /// </summary>
        public bool CircleCentreFound
        {
            get
            {
                switch (typeOfPositionSystem)
                {
                    case TypeOfPositionSystem.Single_GPS:
                        return bCircleCentreFound;
                    case TypeOfPositionSystem.Double_GPS:
                        return !bEstimRadiusWithAntenna1of2 || bCircleCentreFound;
                    default:
                        return true;
                }
            }
        }

        /// <summary>
        /// Gives back the position
        /// </summary>
        /// <value>
        /// The gps position.
        /// </value>
        public dVector3 GPS_Position => dFinalCalculationsToReturn;

        /// <summary>
        /// Gets raw position from the message.
        /// </summary>
        /// <value>
        /// The raw position from message.
        /// </value>
        public dVector3 RawGPS_Positionsd => extractGPSInfoCOM1.dRawGPSPos;

        /// <summary>
        /// Gets the RAW GPS position filtered.
        /// </summary>
        /// <value>
        /// The RAW GPS position filtered.
        /// </value>
        public dVector3 RawGPS_Position_Filtered => extractGPSInfoCOM1.dRawGPSPossFiltered;

        /// <summary>
        /// Gets the raw GPS position ant2.
        /// </summary>
        /// <value>
        /// The raw GPS position ant2.
        /// </value>
        public dVector3 RawGPS_PositionAnt2 => extractGPSInfoCOM1.dRawGPSPosAnt2;

        /// <summary>
        /// Giver GPS Position tilbage, i den koordinez som bruges i overstik programmet.
        /// </summary>
        /// <value>
        /// The gps position vector3.
        /// </value>
        public dVector3 GPS_Position_Vector3
        {
            // Reorders north, east, height into (east, height, north), so north 100, east 200,
            // height 5 becomes (200, 5, 100). The same field is filled on every call.
            get
            {
                vPosToReturn.X = dFinalCalculationsToReturn.Y;
                vPosToReturn.Y = dFinalCalculationsToReturn.Z;
                vPosToReturn.Z = dFinalCalculationsToReturn.X;
                return vPosToReturn;
            }
        }

        /// <summary>
        /// Giver tegn p&Atilde;¥ at den seneste $-string er OK og ikke er en string&Atilde;¥bning/lukning
        /// </summary>
        public bool LatestMessageOK => bLatestMessageOK;

        /// <summary>
        /// Indikerer om serialporten <c>com1</c> er aktiv
        /// </summary>
        public bool GPSStringStatus => bInContactWithCOM1;

        public bool InsufficientAccuracy => extractGPSInfoCOM1.InsufficientAccuracy;

        public FixQuality GetFixQuality => extractGPSInfoCOM1.fixQuality;

        public FixQuality GetFixQuality_Ant1 => extractGPSInfoCOM1.fixQualityAnt1;

        public FixQuality GetFixQuality_Ant2 => extractGPSInfoCOM1.fixQualityAnt2;

        public NMEAFormat GetNmeaFormat => extractGPSInfoCOM1.NmeaFormat;

        /// <summary>
        /// Gets the UT ctime of position.
        /// </summary>
        /// <value>
        /// The UT ctime of position.
        /// </value>
        public string UTCtimeOfPosition => extractGPSInfoCOM1.sUTCtimeOfPosition;

        /// <summary>
        /// Gets the number of satellites.
        /// </summary>
        public int NumberOfSatellites => extractGPSInfoCOM1.iNumberOfSatellites;

        /// <summary>
        /// Gets the number of satellites_ GPS.
        /// </summary>
        /// <value>
        /// The number of satellites_ GPS.
        /// </value>
        public int NumberOfSatellites_GPS => extractGPSInfoCOM1.iNumberOfSatellitesGPS;

        /// <summary>
        /// Gets the number of satellites_ GLONASS.
        /// </summary>
        /// <value>
        /// The number of satellites_ GLONASS.
        /// </value>
        public int NumberOfSatellites_GLONASS => extractGPSInfoCOM1.iNumberOfSatellitesGLONASS;

        /// <summary>
        /// Gets the horizontal dilution.
        /// </summary>
        /// <value>
        /// The horizontal dilution.
        /// </value>
        public string HorizontalDilution => extractGPSInfoCOM1.sHorizontalDilution;

        /// <summary>
        /// Gets the height above WGS84.
        /// </summary>
        /// <value>
        /// The height above WGS84.
        /// </value>
        public float HeightAboveWGS84 => extractGPSInfoCOM1.fHeightAboveVGS84;

        /// <summary>
        /// Gets the time in seconds since last DGPS update.
        /// </summary>
        /// <value>
        /// The time in seconds since last DGPS update.
        /// </value>
        public string TimeInSecondsSinceLastDGPSUpdate => extractGPSInfoCOM1.TimeInSecondsSinceLastDGPSUpdate;

        /// <summary>
        /// Gets the station id number.
        /// </summary>
        /// <value>
        /// The station id number.
        /// </value>
        public string StationIdNumber => extractGPSInfoCOM1.StationIdNumber;


        public double Radius => calcCentreOfCircle.radius;

        /// <summary>
        /// Gets the DOP value.
        /// </summary>
        public string DOPValue => extractGPSInfoCOM1.sPositionQuality;


        /// <summary>
        /// Builds a new vector from the estimator's smoothed centre, in the same north/east/height
        /// order as GPS_Position.
        /// </summary>
        public dVector3 CentreOfSphere
            => new dVector3()
            {
                X = calcCentreOfCircle.vPreviousCentreOfSpehere.X,
                Y = calcCentreOfCircle.vPreviousCentreOfSpehere.Y,
                Z = calcCentreOfCircle.vPreviousCentreOfSpehere.Z
            };

        /// <summary>
        /// Same centre reordered as (east, height, north), matching GPS_Position_Vector3.
        /// </summary>
        public dVector3 vCentreOfSphere
            => new dVector3(
                calcCentreOfCircle.vPreviousCentreOfSpehere.Y,
                calcCentreOfCircle.vPreviousCentreOfSpehere.Z,
                calcCentreOfCircle.vPreviousCentreOfSpehere.X
            );

        public dVector3 DemoModeToAdd
        {
            get { return demoModeToAdd; }
            // Each NaN component is replaced by 0 before storing, so a bad map point cannot turn
            // every demo position into NaN.
            set
            {
                if (double.IsNaN(value.X))
                    value.X = 0;
                if (double.IsNaN(value.Y))
                    value.Y = 0;
                if (double.IsNaN(value.Z))
                    value.Z = 0;
                demoModeToAdd = value;
            }
        }
        #endregion

        /// ///////////////////////////////////////////////////////////////////////////////////////////////////////////////

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="GNSSInitializationParameters"/> class.
        /// </summary>
        /// <param name="mainMenuFormIncoming">The main menu form.</param>
        /// <param name="posStructIncoming">The position system settings.</param>
        public GNSSInitializationParameters(MainMenuForm mainMenuFormIncoming, PositionSystemStruct posStructIncoming)
        {
            // The steps below run in order: settings and offsets first, then the port, then the
            // parser and centre estimator, then the optional dial.
            mainMenuForm = mainMenuFormIncoming;
            positionSystemStruct = posStructIncoming;
            // Demo and 2D modes use the GPS source whatever the stored settings say.
            if (UsefulBoolMethods.DemoOr2DMode(mainMenuForm.SelectedMode))
                positionSystemStruct.gps_Or_Glonass = GNSS_Source.GPS;

            // The main menu reads its position system before it is shown, when its supervisor is made: it is made here then.
            (mainMenuForm.serialPortSupervisor ?? ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.CreateForMainMenu(mainMenuForm)).NewSensorData += serialPortSupervisor_NewSensorData;

            // Computed here for the centre estimator created below.
            // UpdateTransformationAndHeightAdjustedAndValueToSubtract computes the same value
            // again from the same settings.
            dKnownRadius = Math.Sqrt(
                Math.Pow(mainMenuForm.ex.ReadRollLengthMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName), 2) +
                Math.Pow(mainMenuForm.ex.ReadPitchMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName), 2));

            // Reads offsets and creates transClass, which SetGPSPosition needs for every message;
            // in demo mode it also hooks the simulator tick. typeOfPositionSystem is assigned only
            // further down, so its dual-antenna branch acts on the field's value at this point,
            // and the dual-antenna vectors are built again below.
            UpdateTransformationAndHeightAdjustedAndValueToSubtract();

            try
            {
                // Failures are ignored, so a project without this setting leaves the offset the
                // main form already holds.
                mainMenuForm.ValueToSubtractFromEverything =
                    mainMenuForm.zalriViaProjectSettingsIO.ReadValueToSubtractEverything(mainMenuForm
                        .zalriViaProjectSettingsIO.CurrentProject);
            }
            catch
            {}

            // Only dual-antenna systems get the body vectors and the antenna spacing here.
            typeOfPositionSystem = posStructIncoming.typeOfPositionSystem;
            if (typeOfPositionSystem == TypeOfPositionSystem.Double_GPS)
            {
                SetBodyAntennaOneToTwo();
                vBody_Ant1SlewCenter = new Vector3()
                {
                    X = -mainMenuForm.ex.ReadRollLengthMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName),
                    Y = 0,
                    Z = mainMenuForm.ex.ReadPitchMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName)
                };
                // The length of the antenna-1-to-antenna-2 vector, which does not depend on the X
                // sign chosen in SetBodyAntennaOneToTwo.
                DistanceBetweenAntennas = vBody_Ant1Ant2.Length();
            }

            // For the brand driven by GNSSController, one controller lives on the main form across
            // instances. The first instance creates it. Later instances attach themselves to it
            // and take over its rover's output port, but only once its initialization has
            // succeeded; otherwise no port is set up here.
            if (positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS)
            {
                if (!mainMenuForm.bZalriViaGNNSInitialiesed)
                {
                    mainMenuForm.bZalriViaGNNSInitialiesed = true;
                    mainMenuForm.GnssController = new GNSSController(this, mainMenuForm);
                }
                else
                {
                    // The existing controller is pointed at this new instance before its port is
                    // used.
                    mainMenuForm.GnssController.GnssInitializationParameters = this;
                    if (mainMenuForm.GnssController.InitializationCompletedSuccessfully)
                        SetupSerialPort(mainMenuForm.GnssController.rover.GnssDataOutputPort);
                }
            }
            else
            {
                // For every other brand the rover-initialized event is signalled so anything
                // waiting on it is released. Any controller left from an earlier configuration is
                // disposed and its flag cleared.
                mainMenuForm.gnssRoverInitializedEvent.Set();
                if (mainMenuForm.bZalriViaGNNSInitialiesed)
                {
                    mainMenuForm.GnssController.Dispose();
                    mainMenuForm.bZalriViaGNNSInitialiesed = false;
                }
                // The port is opened from the stored serial settings, which also starts the read
                // loop outside demo and 2D modes.
                SetupSerialPort(posStructIncoming.serialPortSettings.iBaudRate,
                    posStructIncoming.serialPortSettings.iDataBits,
                    posStructIncoming.serialPortSettings.parity,
                    posStructIncoming.serialPortSettings.sComPortName,
                    posStructIncoming.serialPortSettings.stopBits);
            }

            extractGPSInfoCOM1 = new ExtractGPSInformationClass(posStructIncoming.NmeaFormat, this, mainMenuForm);
            // The estimator starts with the known radius computed above.
            calcCentreOfCircle = new CalculateCentreOfCircle(dKnownRadius, mainMenuForm);
            bAutoDialGPS = mainMenuForm.ex.Read_bAutoDialGPS();

            // Automatic dialing at start-up only for the two brands checked here and only when
            // auto-dial is set in the excavator settings.
            if (positionSystemStruct.GNSSBrand == GNSSBrand.Veltebex ||
                positionSystemStruct.GNSSBrand == GNSSBrand.Veltebex_v1)
                if (bAutoDialGPS)
                    DialVeltebex();
        }
        #endregion

        #region Methodes
        /// <summary>
        /// Setups the serial port.
        /// </summary>
        /// <param name="serportIncoming">The serport incoming.</param>
        public void SetupSerialPort(SerialPort serportIncoming)
        {
            // In demo or 2D mode the port is only stored.
            this.serialPort1 = serportIncoming;
            // A port that is already open is also only stored: the read loop and the handler are
            // started only for a port this method opens itself.
            if (!UsefulBoolMethods.DemoOr2DMode(mainMenuForm.SelectedMode) && !serialPort1.IsOpen)
            {
                serialPort1.Open();
                // The loop runs until serialPort1 is no longer open; its task is neither stored
                // nor awaited.
                Task.Factory.StartNew(SerialPortReadLoopAsync,
                        CancellationToken.None,
                        TaskCreationOptions.LongRunning, TaskScheduler.Default);
                // OnSerialDataReceived raises SerialDataReceived, so this subscription is what
                // routes the bytes into OnDataReceived.
                SerialDataReceived += GPS_InformationClass_SerialDataReceived;
            }
        }
        
        /// <summary>
        /// Datas the received last five seconds.
        /// </summary>
        /// <returns></returns>
        public bool DataReceivedLastFiveSeconds()
        {
            // True while the contact timer, restarted by every serial read and every simulator
            // tick, shows less than 5 elapsed.
            lock (noContactWithGPSTimer)
                return noContactWithGPSTimer.TimeElapsed() < 5;
        }

        private async Task SerialPortReadLoopAsync()
        {
            // serialPort1 is re-read on each pass, so closing or replacing the port, or setting it
            // to null, ends this loop.
            while (serialPort1?.IsOpen ?? false)
            {
                try
                {
                    // suspendRead lets other code pause reading; the flag is polled every 100 ms
                    // before each read.
                    while (suspendRead) { await Task.Delay(100); }// dvs. waiting for write or sleeping thread to finish

                    serialPort1.BaseStream.ReadTimeout = 0;
                    
                    const int BufferSize = 1024;
                    byte[] receiveBuffer = new byte[BufferSize];
                    int lastByteCount = await serialPort1.BaseStream.ReadAsync(receiveBuffer, 0, BufferSize);
                    byte[] receivedBytes = new byte[lastByteCount];
                    Array.Copy(receiveBuffer, receivedBytes, lastByteCount);

                    // Restarts the contact timer and raises SerialDataReceived for this chunk.
                    OnSerialDataReceived(receivedBytes);
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {

                    // The error is logged first. Then the port is reopened after a 2 s pause,
                    // repeatedly, until it opens or SerialPortReopenDuration has passed; each
                    // failed Open is written to the console and tried again.
                    HandleSerialPortError(ex);
                    Stopwatch retryOpenSerialPortStopwatch = new Stopwatch();
                    retryOpenSerialPortStopwatch.Start();
                    var reconnected = false;
                    // If the time runs out without success, the outer loop finds the port closed
                    // and ends, and no further data is read from this port.
                    while (retryOpenSerialPortStopwatch.ElapsedMilliseconds < SerialPortReopenDuration && !reconnected)
                    {
                        try
                        {
                            while (!serialPort1.IsOpen)
                            {
                                await Task.Delay(2000);
                                serialPort1.Open();
                            }
                            reconnected = true;
                        }
                        catch (Exception exception)
                        {
                            Console.WriteLine(exception);
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Any other exception is logged, shown to the user and rethrown, which ends
                    // the loop and faults its task.
                    HandleSerialPortError(exception);
                    MessageBox.Show("Error in SerialPortReadLoop: " + exception.ToString());
                    throw;
                }
            }
        }

        private void HandleSerialPortError(Exception exc)
        {
            // Sends the exception to ExceptionLogger together with the executing assembly's file
            // version and the main form's coordinator id.
            var appVersion = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
            ExceptionLogger.LogExceptionToZalriViaOffice(exc, appVersion, mainMenuForm.CoordinatorId);
        }

        public void ReleaseSerialPorts()
        {
            // Set first, so the simulator tick and OnDataReceived, which each detach and reattach
            // their handler, do not reattach it after this method has removed it.
            bDoNotRehook = true;
            // In demo or 2D mode the simulator tick is detached and marked unhooked, so a later
            // UpdateTransformationAndHeightAdjustedAndValueToSubtract can hook it again.
            if (UsefulBoolMethods.DemoOr2DMode(mainMenuForm.SelectedMode))
            {
                if (mainMenuForm != null)
                    if (mainMenuForm.gps_simulator != null)
                    {
                        bHookedToSimulator = false;
                        mainMenuForm.gps_simulator.windowsFormsTimer.Tick -=
                            windowsFormsTimer_Tick;
                    }
            }
            if (serialPort1 != null)
            {
                // Stops serial chunks from reaching OnDataReceived before the port is disposed.
                SerialDataReceived -= GPS_InformationClass_SerialDataReceived;
                // The ZalriVia brand's port belongs to the GNSS controller, so it is not disposed
                // here.
                if (positionSystemStruct.GNSSBrand != GNSSBrand.ZalriVia_GNSS)
                    serialPort1.Dispose();
            }
            if (mainMenuForm != null)
            {
              // Undoes the supervisor subscription made in the constructor.
              mainMenuForm.serialPortSupervisor.NewSensorData -= serialPortSupervisor_NewSensorData;
            }
        }

        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            // Stores the latest pitch and roll from the sensor supervisor.
            dPitchAngleInRad = mainMenuForm.serialPortSupervisor.fPitchAngle_UpdatedFromGetPitchAngle;
            dRollAngleInRad = mainMenuForm.serialPortSupervisor.fRollAngle_UpdatedFromGetRollAngle;
        }

        /// <summary>
        /// Unhook events for debug.
        /// </summary>
        public void UnHookEventsForDebug()
        {
            // Detaches the data handler and, in demo mode, the simulator tick. bDoNotRehook keeps
            // both from reattaching themselves until HookEventsAfterDebug is called.
            bDoNotRehook = true;
            SerialDataReceived -= GPS_InformationClass_SerialDataReceived;
            if (UsefulBoolMethods.DemoOr2DMode(mainMenuForm.SelectedMode))
                if (mainMenuForm != null)
                    if (mainMenuForm.gps_simulator != null)
                    {
                        mainMenuForm.gps_simulator.windowsFormsTimer.Tick -=
                            windowsFormsTimer_Tick;
                        bHookedToSimulator = false;
                    }
        }

        /// <summary>
        /// Hook events after debug.
        /// </summary>
        public void HookEventsAfterDebug()
        {
                // Reverses UnHookEventsForDebug: real modes reattach the serial handler, demo
                // modes create the simulator if needed and reattach its tick. Calling it twice
                // without an unhook in between adds the handler twice.
                bDoNotRehook = false;
            if (!UsefulBoolMethods.DemoOr2DMode(mainMenuForm.SelectedMode))
                SerialDataReceived += GPS_InformationClass_SerialDataReceived;
            else
            {
                // The simulator is created with the configured NMEA format when the main form has
                // none.
                if (mainMenuForm.gps_simulator == null) {
                    mainMenuForm.gps_simulator =
                        new GPS_simulatorClass(mainMenuForm, positionSystemStruct.NmeaFormat);
                }
                mainMenuForm.gps_simulator.windowsFormsTimer.Tick += windowsFormsTimer_Tick;
                bHookedToSimulator = true;
            }
        }

        /// <summary>
        /// Empty s the in buffer.
        /// </summary>
        public void EmptyInBuffer()
        {
            try
            {
                // Discards bytes waiting in the port's input buffer. Exceptions from
                // DiscardInBuffer, which for example throws while the port is closed, are ignored.
                if (serialPort1 != null)
                    serialPort1.DiscardInBuffer();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Gets the arrays which have fix quality for radius check.
        /// </summary>
        public void GetArraysWhichHaveFixRadiusCheck(ref double[] xArray, ref double[] yArray, ref double[] zArray, List<LogForRadiusCheckStruct> logForRadiusCheckStruct, out int numberWithOutRTKFix)
        {
            // Splits the samples into coordinate arrays that hold only RTK-fixed positions and
            // counts the rest. The ref arrays are replaced, not filled. Five samples with three
            // RTK fixes give three-element arrays and numberWithOutRTKFix 2; an empty list gives
            // empty arrays and 0.
            LogForRadiusCheckStruct[] arrayOfStructs = logForRadiusCheckStruct.ToArray();
            numberWithOutRTKFix = 0;
            ArrayList arrayListOfX = new ArrayList();
            ArrayList arrayListOfY = new ArrayList();
            ArrayList arrayListOfZ = new ArrayList();
            for (int i = 0; i < arrayOfStructs.Length; i++)
            {
                if (arrayOfStructs[i].FixQuality == FixQuality.RealTimeKineMatic)
                {
                    arrayListOfX.Add(arrayOfStructs[i].Position.X);
                    arrayListOfY.Add(arrayOfStructs[i].Position.Y);
                    arrayListOfZ.Add(arrayOfStructs[i].Position.Z);
                }
                else numberWithOutRTKFix = numberWithOutRTKFix +1;
            }
            xArray = (double[])arrayListOfX.ToArray(typeof(double));
            yArray = (double[])arrayListOfY.ToArray(typeof(double));
            zArray = (double[])arrayListOfZ.ToArray(typeof(double));
        }
        



        /// <summary>
        /// Gets the NMEA string.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        private string GetNMEAString(string input)
        {
            // Cuts from the first '$' up to, but not including, the first newline. Returns null
            // when either is missing or the newline comes first. "ab$GGA,1\r\n" gives "$GGA,1\r"
            // with the carriage return kept, and "x\n$A\n" gives null.
            var indexOfNMEA = input.IndexOf("$", StringComparison.Ordinal);
            var indexOfNewLine = input.IndexOf("\n", StringComparison.Ordinal);
            if (indexOfNMEA != -1 && indexOfNewLine != -1 && indexOfNewLine > indexOfNMEA)
            {
                return input.Substring(indexOfNMEA, indexOfNewLine - indexOfNMEA);
            }
            return null;
        }

        /// <summary>
        /// Gets the nma mp string.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        private string GetNmeaMPString(string input)
        {
            // Same cut as GetNMEAString but starting at the first "MP". The search is a plain
            // substring match, so "MP" inside other text matches too.
            var indexOfMP = input.IndexOf("MP", StringComparison.Ordinal);
            var indexOfNewLine = input.IndexOf("\n", StringComparison.Ordinal);
            if (indexOfMP != -1 && indexOfNewLine != -1 && indexOfNewLine > indexOfMP)
            {
                return input.Substring(indexOfMP, indexOfNewLine - indexOfMP);
            }
            return null;
        }

        /// <summary>
        /// Gets the nma np string.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        private string GetNmeaNPString(string input)
        {
            // Same cut as GetNMEAString but starting at the first "NP", again by plain substring
            // match.
            var indexOfNP = input.IndexOf("NP", StringComparison.Ordinal);
            var indexOfNewLine = input.IndexOf("\n", StringComparison.Ordinal);
            if (indexOfNP != -1 && indexOfNewLine != -1 && indexOfNewLine > indexOfNP)
            {
                return input.Substring(indexOfNP, indexOfNewLine - indexOfNP);
            }
            return null;
        }

        /// <summary>
        /// Validates the NMEA data.
        /// </summary>
        /// <param name="NMEA">The nma.</param>
        /// <returns></returns>
        private string ValidateNMEAData(ref string NMEA)
        {
            //If NMEA has more than one sentence, return the latest complete one
            var NMEAsToCheck = 2;

            // Single-antenna systems need one complete sentence, all others two. Dual-antenna
            // systems using the two formats checked here get null back without NMEA being touched,
            // so no residue is kept for them.
            if (positionSystemStruct.typeOfPositionSystem == TypeOfPositionSystem.Single_GPS)
                NMEAsToCheck = 1;
            else if (positionSystemStruct.NmeaFormat == NMEAFormat.ORP | positionSystemStruct.NmeaFormat == NMEAFormat.NP_and_MP)
                return null;

            if (NMEA.Count(x => x == '$') < NMEAsToCheck)
                return null;
            if (NMEA.Count(x => x == '\n') < NMEAsToCheck)
                return null;

            var temp = 0;

            //Find string
            var startIndex = 0;
            // Bytes before the first '$' are dropped, so a chunk that starts in the middle of a
            // sentence loses that fragment.
            temp = NMEA.IndexOf('$', startIndex);
            if (temp > 0)
                NMEA = NMEA.Remove(startIndex, temp);
            // startIndex is 0, so this finds the first newline after the first character, and the
            // next line finds the newline after that.
            var newLineFirstSentence = NMEA.IndexOf('\n', startIndex + 1);
            var newLineSecondSentence = NMEA.IndexOf('\n', newLineFirstSentence + 1);

            string residue;

            // Worked example with two sentences needed: "xx$A\n$B\n$C" becomes "$A\n$B\n$C" once
            // the two leading bytes are removed. The newlines then sit at 2 and 5, NMEA keeps
            // indices 0 to 5 ("$A\n$B\n"), and "$C" is returned.
            if (NMEAsToCheck == 1)
            {
                residue = NMEA.Substring(newLineFirstSentence + 1);
                NMEA = NMEA.Substring(startIndex, newLineFirstSentence + 1);
            }
            else
            {
                residue = NMEA.Substring(newLineSecondSentence + 1);
                NMEA = NMEA.Substring(startIndex, newLineSecondSentence + 1);
            }

            // Returns the text after the kept sentences, possibly empty; the caller stores it in
            // _residue.
            return residue;
        }

        /// <summary>
        /// Checks if the sting is as it is supposed to. Depending on GNSS brand.
        /// Ends with '\n' AND
        /// Starts with '$"' | 'MP' | 'NP' AND
        /// if NMEA contains '$', number of times is more than one.
        /// </summary>
        /// <param name="sNMEAIncoming">The s nma incoming.</param>
        /// <returns></returns>
        private bool NMEAOK(string sNMEAIncoming)
        {
            // Accepts text that starts with "$", "MP" or "NP" and ends with a newline.
            // Single-antenna systems and the two formats checked here need nothing more.
            if (sNMEAIncoming.StartsWith("$") || sNMEAIncoming.StartsWith("MP") || sNMEAIncoming.StartsWith("NP"))
            {
                if (sNMEAIncoming.EndsWith("\n"))
                {
                    if (positionSystemStruct.typeOfPositionSystem == TypeOfPositionSystem.Single_GPS ||
                        positionSystemStruct.NmeaFormat == NMEAFormat.ORP ||
                        positionSystemStruct.NmeaFormat == NMEAFormat.NP_and_MP)
                        return true;

                    // All other dual-antenna formats also need the count returned by
                    // NumberOfTimesContainedMaxTwo for "$" to be above one.
                    if (UsefulStringMethods.NumberOfTimesContainedMaxTwo(sNMEAIncoming, "$") > 1)
                        return true;
                    else
                        return false;
                }
            }
            // Anything else, including text without a final newline, is rejected, so the caller
            // tries to reassemble it.
            return false;
        }

        /// <summary>
        /// Calculates the direction.
        /// </summary>
        private void CalculateDirection()
        {
            // Only the two antenna systems listed here set fDirection; for any other type it keeps
            // its last value.
            switch (typeOfPositionSystem)
            {
                case TypeOfPositionSystem.Single_GPS:
                    fDirection = GetDirectionOneAntenna();

                    // Without a found centre, the travel direction between successive anchor
                    // positions replaces the angle to the centre.
                    if (!CircleCentreFound)
                        fDirection = (float)DirectionDrivingDoser;
                    break;

                case TypeOfPositionSystem.Double_GPS:
                    fDirection = BoomDirectionWithTwoAntennas_and_CircleCenter();
                    break;
            }
        }

        /// <summary>
        /// Sets the yaw angle boom dual antenna b eb.
        /// </summary>
        /// <param name="pitchAngle">The pitch angle.</param>
        /// <param name="rollAngle">The roll angle.</param>
        /// <returns></returns>
        private float SetYawAngleBoomDualAntennaBEB(float pitchAngle, float rollAngle)
        {
            // Tilts the antenna-1-to-antenna-2 body vector by the negative pitch and roll, without
            // yaw, and takes its direction with MathLibrary's helper. That angle and the grid
            // convergence are then subtracted from the receiver's two-antenna direction.
            Matrix dirMatrix;
            Vector3 vResult;
            float fYaw;
            vResult = vBody_Ant1Ant2Correct;
            dirMatrix = Matrix.RotationYawPitchRoll(0, -pitchAngle, -rollAngle);
            vResult.TransformCoordinate(dirMatrix);
            fYaw = MathLibrary.DirectionAngleBjorn(vResult);

            // The receiver direction is converted from degrees to radians before the subtraction.
            // For example 90° is about 1.5708 rad; with a body angle of 0.2 and a convergence of
            // 0.01, 1.3608 is passed to GetAngleInRadToBetweenZeroAndTreeSixty.
            return MathLibrary
                .GetAngleInRadToBetweenZeroAndTreeSixty(
                    extractGPSInfoCOM1.GetDirectionTwoAntenna(transClass) *
                    (float)(Math.PI / 180) - fYaw - mainMenuForm.gridConvergence);
        }

        /// <summary>
        /// Gets the direction one antenna.
        /// </summary>
        /// <returns></returns>
        private float GetDirectionOneAntenna()
        {
            // Returns atan2 of the vector from the antenna to the smoothed centre. A centre
            // straight along +X from the antenna gives 0 and one along +Y gives π/2.
            // DoEverythingIfStringSeemsOK places an unfound centre with the inverse of this
            // formula.
            dDebugGPSPosition = gpsPosition;
            dDebugCircleCentre = calcCentreOfCircle.vPreviousCentreOfSpehere;
            return (float)Math.Atan2(calcCentreOfCircle.vPreviousCentreOfSpehere.Y - gpsPosition.Y,
                     calcCentreOfCircle.vPreviousCentreOfSpehere.X - gpsPosition.X);
        }

        /// <summary>
        /// Circlecentres the calc.
        /// Retrieves the centre of circle, if middle of the machine is fairly constant to the centre of cirle of the upper arm. by a maximal difference of x in cm
        /// </summary>
        private void CirclecentreCalc()
        {
            DoCircleCentreCalculations(gpsPosition);
        }

        public List<LogForRadiusCheckStruct> LogForRadiusCheckList {
            get { return logForRadiusCheckList; }
        }
        public List<LogForRadiusCheckStruct> logForRadiusCheckList = new List<LogForRadiusCheckStruct>();
        /// <summary>
        /// Does the circle centre calculations.
        /// </summary>
        private void DoCircleCentreCalculations(dVector3 dNewestGPSPositionIncoming)
        {
            // The newest position goes to the estimator before the checks below, so they see the
            // updated samples.
            calcCentreOfCircle.SetArraysToCalculateCentreWithNewestGPSPosition(dNewestGPSPositionIncoming);

            // A reset here also clears bReasonToCalculate, so the calculation block below is
            // skipped for this message.
            if (calcCentreOfCircle.bCircleCentreFound)
                IfMacineHasMoved_ResetValues(dNewestGPSPositionIncoming, false);
            // If centre has been found, check if machine has moved. If yes, reset calculations

            if (bFinishedCalculating)
            {
                // Guards against starting the calculation again while one is in progress; it is
                // cleared here and set again at the end.
                bFinishedCalculating = false;

                if (calcCentreOfCircle.bReasonToCalculate)
                {
                    // A fresh estimate is checked against the known radius. With radius 5 and
                    // tolerance 0.25, a position 5.2 from the estimate is accepted and one 5.3
                    // away is rejected; during a radius estimation the tolerance is 50.
                    calcCentreOfCircle.CalculateCircleCentre();
                    
                    if (Math.Abs(
                            dVector3.Subtract(dNewestGPSPositionIncoming, calcCentreOfCircle.vCentreOfSpehere)
                                .Length() - dKnownRadius) >
                        dLimitOffRadiusDifference)
                    {
                        // A rejected estimate resets the estimator only if a centre was held;
                        // otherwise nothing is stored.
                        if (calcCentreOfCircle.bCircleCentreFound)
                        {
                            calcCentreOfCircle.ResetVectorsToCalculate();
                            calcCentreOfCircle.bCircleCentreFound = false;
                        }
                    }
                    else
                    {
                        if (calcCentreOfCircle.bCircleCentreFound)
                        {
                            // While bExpand is set, each accepted estimate replaces the published
                            // centre. Otherwise the published centre moves 5% of the way towards
                            // the estimate: published X 100 and estimate X 102 give 0.05*102 +
                            // 0.95*100 = 100.1.
                            if (mainMenuForm.bExpand)
                            {
                                calcCentreOfCircle.vPreviousCentreOfSpehere.X =
                                    calcCentreOfCircle.vCentreOfSpehere.X;
                                calcCentreOfCircle.vPreviousCentreOfSpehere.Y =
                                    calcCentreOfCircle.vCentreOfSpehere.Y;
                                calcCentreOfCircle.vPreviousCentreOfSpehere.Z =
                                    calcCentreOfCircle.vCentreOfSpehere.Z;
                            }
                            else
                            {
                                //Filtering
                                calcCentreOfCircle.vPreviousCentreOfSpehere.X = 0.05*calcCentreOfCircle.vCentreOfSpehere.X +
                                                                                0.95*
                                                                                calcCentreOfCircle.
                                                                                    vPreviousCentreOfSpehere.X;
                                calcCentreOfCircle.vPreviousCentreOfSpehere.Y = 0.05*calcCentreOfCircle.vCentreOfSpehere.Y +
                                                                                0.95*
                                                                                calcCentreOfCircle.
                                                                                    vPreviousCentreOfSpehere.Y;
                                calcCentreOfCircle.vPreviousCentreOfSpehere.Z = 0.05*calcCentreOfCircle.vCentreOfSpehere.Z +
                                                                                0.95*
                                                                                calcCentreOfCircle.
                                                                                    vPreviousCentreOfSpehere.Z;
                            }
                        }
                        else
                        {
                            // The first accepted estimate is taken as it is and marks the centre
                            // as found.
                            calcCentreOfCircle.bCircleCentreFound = true;
                            calcCentreOfCircle.vPreviousCentreOfSpehere.X = calcCentreOfCircle.vCentreOfSpehere.X;
                            calcCentreOfCircle.vPreviousCentreOfSpehere.Y = calcCentreOfCircle.vCentreOfSpehere.Y;
                            calcCentreOfCircle.vPreviousCentreOfSpehere.Z = calcCentreOfCircle.vCentreOfSpehere.Z;
                        }
                    }
                }

                // sets flag if circle centre is fount
                bCircleCentreFound = calcCentreOfCircle.bCircleCentreFound;

                bFinishedCalculating = true;
            }
        }

        /// <summary>
        /// Ifs the macine has moved_ reset values.
        /// </summary>
        /// <param name="dNewestGPSValue">The d newest GPS value.</param>
        /// <param name="bForceReset">if set to <c>true</c> [b force reset].</param>
        private void IfMacineHasMoved_ResetValues(dVector3 dNewestGPSValue, bool bForceReset)
        {
            // Resets the estimator when the position lies more than the tolerance off the known
            // radius, or unconditionally when bForceReset is set. Passing a zero vector with
            // bForceReset true is how the estimation start and stop methods clear the estimator.
            if ((Math.Abs(dVector3.Subtract(dNewestGPSValue, calcCentreOfCircle.vCentreOfSpehere).Length() -
                          dKnownRadius) > dLimitOffRadiusDifference) | bForceReset)
            {
                calcCentreOfCircle.ResetVectorsToCalculate();
                calcCentreOfCircle.bCircleCentreFound = false;
                calcCentreOfCircle.bReasonToCalculate = false;
            }
        }

        /// <summary>
        /// Withdraw height adjusts calculations of center of cirlce and the gps position
        /// </summary>
        private void WithDrawHeightAdjusted()
        {
            gpsPosition.Z += dBucketHeightAdjusted;
        }

        /// <summary>
        /// Withdraw valu to subtract from calculations of center of circle and the gps position
        /// </summary>
        private void WithDrawValueToSubtract()
        {
            WithDrawValueToSubtractCom1();
        }

        /// <summary>
        /// Withdraw value to xy from calculations of center of circle and the gps position
        /// </summary>
        private void WithDrawValueToSubtractCom1()
        {
            // Subtracts the main form's ValueToSubtractFromEverything on each axis, which turns
            // large coordinates into small ones: north 6100000 minus an offset of 6099000 leaves
            // 1000.
            gpsPosition.X -= mainMenuForm.ValueToSubtractFromEverything.X;
            gpsPosition.Y -= mainMenuForm.ValueToSubtractFromEverything.Y;
            gpsPosition.Z -= mainMenuForm.ValueToSubtractFromEverything.Z;
        }

        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum TypeOfNMEAMessageToSend
        {
            CallCPOSAlrinor
        }

        /// <summary>
        /// Sends the GPS message.
        /// </summary>
        /// <param name="typeToSend">The type to send.</param>
        public void SendGPSMessage(TypeOfNMEAMessageToSend typeToSend)
        {
            // The message text from GPSMessages is followed by its checksum from
            // ExtractGPSInformationClass.getChecksum. When logging, the same text is recorded with
            // an "Out:" prefix and kept in sNewestOut, with bNewSendt set.
            if (LogGPSData)
            {
                sNewestOut = GPSMessages.GetMessage(typeToSend) +
                    ExtractGPSInformationClass.getChecksum(GPSMessages.GetMessage(typeToSend));
                bNewSendt = true;
                this.gpsDataArrayList.Add(
                        "Out:" + GPSMessages.GetMessage(typeToSend)
                        + ExtractGPSInformationClass.getChecksum(GPSMessages.GetMessage(typeToSend))
                        + "\r\n");
            }
            // The write happens whether or not logging is on. WriteLine adds the port's NewLine
            // after the explicit "\r\n", and it throws if serialPort1 is null or closed.
            serialPort1.WriteLine(GPSMessages.GetMessage(typeToSend)
                                  + ExtractGPSInformationClass.getChecksum(
                                      GPSMessages.GetMessage(typeToSend))
                                  + "\r\n");
        }
        /// <summary>
        /// Writes the specified s incoming.
        /// </summary>
        /// <param name="sIncoming">The s incoming.</param>
        /// <param name="iMilliSecondsToWait">The i milli seconds to wait.</param>
        public void Write(string sIncoming, int iMilliSecondsToWait)
        {
            // The outgoing text goes into gpsDataArrayList between "*U*" and "**" even when
            // logging is off. After the write, the calling thread blocks for iMilliSecondsToWait
            // milliseconds.
            gpsDataArrayList.Add("*U*" + sIncoming + "**");
            serialPort1.Write(sIncoming);
            Thread.Sleep(iMilliSecondsToWait);
        }

        /// <summary>
        /// </summary>
        /// <remarks>
        ///     Opsaetter variablerne til initialisering af estimering af bross&aelig;nkes omdrejningspunkt.<br />
        ///     Der geldt efter at man skal b&eacute;vge i den horizontale plan, bagud mod kabinen og til venstre for at
        ///     igangs&aelig;tte estimeringen.<br />
        ///     Ligeledes skal man igang med en halvcirkulaer bev&aelig;gelse sv&aelig;gten af broen.<br />
        ///     Ligeledes kan dette bruges til at estimere boomens l&aelig;ngde i begge retnigner som skalafaktoren henviser til.
        /// </remarks>
        public void StartEstimSlewCenterRadius()
        {
            // Only dual-antenna systems switch on estimation through the centre estimator;
            // single-antenna systems feed it on every message anyway (see
            // SetPropertysTheRightWay).
            switch (typeOfPositionSystem)
            {
                case TypeOfPositionSystem.Single_GPS:
                    bEstimRadiusWithAntenna1of2 = false;
                    break;
                case TypeOfPositionSystem.Double_GPS:
                    bEstimRadiusWithAntenna1of2 = true;
                    break;
            }

            // The tolerance widens from 0.25 to 50, so nearly any estimate is accepted while the
            // radius is unknown. bExpand makes each accepted estimate replace the centre instead
            // of being blended.
            dLimitOffRadiusDifference = 50;
            calcCentreOfCircle.bRadiusKnown = false;
            mainMenuForm.bExpand = true;

            // Force-resets the estimator; the zero vector does not matter because bForceReset is
            // true.
            IfMacineHasMoved_ResetValues(new dVector3(), true);
            calcCentreOfCircle.iCounterResetWhenMiddleFound = 0;
            calcCentreOfCircle.iVectorToSwap = 0;
        }

        /// <summary>
        /// </summary>
        /// <remarks>
        ///     Stopper estimeringen af omdrejningspunktet for maskinen med et kendt radius.
        /// </remarks>
        public void StopEstimSlewCenterRadius()
        {
            // Restores the normal 0.25 tolerance and a known radius, then clears the estimator and
            // its counters the same way StartEstimSlewCenterRadius does.
            bEstimRadiusWithAntenna1of2 = false;

            dLimitOffRadiusDifference = 0.25;
            calcCentreOfCircle.bRadiusKnown = true;
            IfMacineHasMoved_ResetValues(new dVector3(), true);
            calcCentreOfCircle.iCounterResetWhenMiddleFound = 0;
            calcCentreOfCircle.iVectorToSwap = 0;
        }

        /// <summary>
        /// Turns logging off. If logging was ever switched on in this instance (sGPSData is then
        /// non-null), it writes everything collected to the current excavator's GPS log and returns
        /// true. The list is kept, so a second call writes it again.
        /// </summary>
        public bool StopLoggingAndStoreGPSData()
        {
            LogGPSData = false;
            if (sGPSData != null)
            {
                mainMenuForm.ex.WriteGPSLog(mainMenuForm.ex.GetCurrentExcavatorName,
                    (string[])gpsDataArrayList.ToArray(typeof(string)));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same as StopLoggingAndStoreGPSData, but the collected list goes to a text file.
        /// </summary>
        public bool StopLoggingAndStoreGPSDataToTextFile()
        {
            LogGPSData = false;
            if (sGPSData != null)
            {
                mainMenuForm.ex.WriteGPSLog_ToTxtFile((string[])gpsDataArrayList.ToArray(typeof(string)));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same as StopLoggingAndStoreGPSData, but the collected list goes to the other text log
        /// the excavator settings provide.
        /// </summary>
        public bool StopLoggingAndStoreVeltebexDataToTextFile()
        {
            LogGPSData = false;
            if (sGPSData != null)
            {
                mainMenuForm.ex.WriteVeltebexLog_ToTxtFile((string[])gpsDataArrayList.ToArray(typeof(string)));
                return true;
            }
            return false;
        }

        public void GetLatLongFromXY(double north, double east, out double latitude, out double longitude)
        {
            // Converts back from local north/east with transClass, which
            // UpdateTransformationAndHeightAdjustedAndValueToSubtract replaces on each call.
            transClass.GetLatLongFromNorthEast(north, east, out latitude, out longitude);
        }

        /// <summary>
        /// Opdatere tilstandsparametre til brug for nuv&aelig;rende udm&aelig;ling, heriblandt offsets for GPS,
        /// H&oslash;jdejustering og sk&aelig;rehovede.
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void UpdateTransformationAndHeightAdjustedAndValueToSubtract()
        {
            // Dual-antenna systems rebuild their body vectors from the current excavator settings.
            if (typeOfPositionSystem == TypeOfPositionSystem.Double_GPS)
            {
                mainMenuForm.ex.ReadRollLengthMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
                mainMenuForm.ex.ReadHeightMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
                mainMenuForm.ex.ReadPitchMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName);

                mainMenuForm.ex.ReadRollAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
                mainMenuForm.ex.ReadHeightAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
                mainMenuForm.ex.ReadPitchAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
                SetBodyAntennaOneToTwo();

                vBody_Ant1SlewCenter = new Vector3()
                {
                    X = -mainMenuForm.ex.ReadRollLengthMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName),
                    Y = 0,
                    Z = mainMenuForm.ex.ReadPitchMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName)
                };
            }

            try
            {
                dBucketHeightAdjusted = 0;
            }
            catch
            {}

            // Same known radius as in the constructor, refreshed in case the antenna settings
            // changed.
            dKnownRadius = Math.Sqrt(
                Math.Pow(mainMenuForm.ex.ReadRollLengthMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName), 2) +
                Math.Pow(mainMenuForm.ex.ReadPitchMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName), 2));
            // The demo antenna position uses pitch as X, roll length as Y and height as Z.
            dDemoOneAntennaPos.X =
                mainMenuForm.ex.ReadPitchMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
            dDemoOneAntennaPos.Y =
                mainMenuForm.ex.ReadRollLengthMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
            dDemoOneAntennaPos.Z = mainMenuForm.ex.ReadHeightMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName);

            try
            {
                mainMenuForm.ValueToSubtractFromEverything =
                    mainMenuForm.zalriViaProjectSettingsIO.ReadValueToSubtractEverything(mainMenuForm
                        .zalriViaProjectSettingsIO.CurrentProject);
            }
            catch
            {}

            try
            {
                // A failed read keeps the digging mode from the previous call.
                digModesZalriViaGPS = mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(mainMenuForm
                    .zalriViaProjectSettingsIO.CurrentProject);
            }
            catch
            {}

            // In demo or 2D mode, with a loaded map and without the debug switch for regular
            // coordinates, the demo position is moved onto the middle of the design. With
            // triangles that is the middle triangle's barycentre; 7 triangles pick index
            // floor(7/2.0) = 3.
            if (UsefulBoolMethods.DemoOr2DMode(mainMenuForm.SelectedMode))
                if (mainMenuForm.xmlMapInfo != null)
                    if (!mainMenuForm.SETTINGS_DEBUG_UseRegularCoordinates)
                        try
                        {
                            if (digModesZalriViaGPS == DiggingModes_ZalriViaGPS.LandXML_Triangles)
                            {
                                if ((mainMenuForm.xmlMapInfo.surfaceArray.Length != 0) &&
                                    (mainMenuForm.xmlMapInfo.surfaceArray[0].UnsortedZalriViaTriangels
                                        .Length > 1))
                                    DemoModeToAdd = MathLibrary.ConvertFromVector3TodVector3(
                                        mainMenuForm
                                            .xmlMapInfo
                                            .surfaceArray[0].UnsortedZalriViaTriangels
                                        [
                                            (int)
                                            Math.Floor(
                                                mainMenuForm.xmlMapInfo.surfaceArray[0]
                                                    .UnsortedZalriViaTriangels.Length / 2.0)]
                                            .vBarryCenter);
                            }
                            else if (digModesZalriViaGPS == DiggingModes_ZalriViaGPS.Land_XML_StringLines)
                            {
                                // For string lines, each level takes the element at
                                // floor(count/2.0), so 4 layers pick index 2. An empty inner array
                                // throws, which the surrounding catch swallows, leaving
                                // DemoModeToAdd unchanged.
                                if ((mainMenuForm.xmlMapInfo.stringLineLayerArray.Length != 0))
                                    DemoModeToAdd = MathLibrary.ConvertFromVector3TodVector3(
                                        mainMenuForm
                                            .xmlMapInfo
                                            .stringLineLayerArray[
                                                (int)
                                                Math.Floor(mainMenuForm.xmlMapInfo.stringLineLayerArray.Length / 2.0)]
                                            .stringLinesInLayer[
                                                (int)
                                                Math.Floor(
                                                    mainMenuForm.xmlMapInfo.stringLineLayerArray[
                                                            (int)
                                                            Math.Floor(
                                                                mainMenuForm.xmlMapInfo
                                                                    .stringLineLayerArray.Length / 2.0)]
                                                        .stringLinesInLayer.Length / 2.0)]
                                            .vVectorWithProfileNumber[
                                                (int)
                                                Math.Floor(
                                                    mainMenuForm.xmlMapInfo
                                                        .stringLineLayerArray[
                                                            (int)
                                                            Math.Floor(
                                                                mainMenuForm.xmlMapInfo
                                                                    .stringLineLayerArray.Length / 2.0)]
                                                        .stringLinesInLayer[
                                                            (int)
                                                            Math.Floor(
                                                                mainMenuForm.xmlMapInfo
                                                                    .stringLineLayerArray[
                                                                        (int)
                                                                        Math.Floor(
                                                                            mainMenuForm.xmlMapInfo
                                                                                .stringLineLayerArray
                                                                                .Length / 2.0)]
                                                                    .stringLinesInLayer.Length / 2.0)]
                                                        .vVectorWithProfileNumber.Length / 2.0)].dCoordinate);
                            }
                        }
                        catch
                        {}

            // The extra height is read only for the brand checked here and is 0 for all others;
            // SetPropertysTheRightWay adds it to every height.
            if (positionSystemStruct.GNSSBrand == GNSSBrand.DataGrid)
                fHeightAdjustedDataGrid = mainMenuForm.ex.ReadHeightDataGrid();
            else
                fHeightAdjustedDataGrid = 0;

            // A new TransformationClass is built on every call from the position system stored in
            // the settings.
            transClass =
                new TransformationClass(mainMenuForm,
                    mainMenuForm.ex.ReadPositionSystemStruct(mainMenuForm.ex.CurrentPositionSystem, mainMenuForm));

            // bHookedToSimulator keeps repeated calls from hooking the simulator tick more than
            // once.
            if (UsefulBoolMethods.DemoOr2DMode(mainMenuForm.SelectedMode))
                if (bHookedToSimulator != true)
                    if (mainMenuForm != null)
                    {
                        bHookedToSimulator = true;
                        // As in HookEventsAfterDebug, the demo's simulator is made when it is missing.
                        if (mainMenuForm.gps_simulator == null)
                            mainMenuForm.gps_simulator = new GPS_simulatorClass(mainMenuForm, positionSystemStruct.NmeaFormat);
                        mainMenuForm.gps_simulator.windowsFormsTimer.Tick += windowsFormsTimer_Tick;
                    }

            // Auto-dial for the two brands checked here runs only when no dial is in progress and
            // no data has arrived yet; OnDataReceived sets bInContactWithCOM1 on the first handled
            // chunk.
            if (positionSystemStruct.GNSSBrand == GNSSBrand.Veltebex ||
                positionSystemStruct.GNSSBrand == GNSSBrand.Veltebex_v1)
                if (bAutoDialGPS)
                    if (bDialVeltebexFinished)
                        if (!bInContactWithCOM1)
                        {
                            DialVeltebex();
                        }
        }

        private void SetBodyAntennaOneToTwo()
        {
            // Builds the antenna-1-to-antenna-2 vector in body axes from the six stored offsets: X
            // is the roll-length difference, Y the height difference, and Z the pitch difference
            // with the opposite sign.
            var Ant1Rollength = mainMenuForm.ex.ReadRollLengthMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
            var Ant1Height = mainMenuForm.ex.ReadHeightMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
            var Ant1Pitch = mainMenuForm.ex.ReadPitchMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName);

            var Ant2Rollength = mainMenuForm.ex.ReadRollAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
            var Ant2Height = mainMenuForm.ex.ReadHeightAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
            var Ant2Pitch = mainMenuForm.ex.ReadPitchAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
            // vBody_Ant1Ant2Correct always uses antenna 2 minus antenna 1 on X;
            // SetYawAngleBoomDualAntennaBEB rotates this vector.
            vBody_Ant1Ant2Correct = new Vector3()
            {
                X = Ant2Rollength - Ant1Rollength,
                Y = Ant2Height - Ant1Height,
                Z = Ant1Pitch - Ant2Pitch
            };

            // vBody_Ant1Ant2 differs only on X. With antenna 1 at roll -0.5 and antenna 2 at 0.7,
            // the correct X is 1.2 but this one is -1.2. With 0.5 and -0.7 both are -1.2. In every
            // other case it equals the correct vector.
            if (Ant1Rollength > 0 && Ant2Rollength < 0)
            {
                vBody_Ant1Ant2 = new Vector3()
                {
                    X = Ant2Rollength - Ant1Rollength,
                    Y = Ant2Height - Ant1Height,
                    Z = Ant1Pitch - Ant2Pitch
                };
            }
            else if (Ant2Rollength > 0 && Ant1Rollength < 0)
            {
                vBody_Ant1Ant2 = new Vector3()
                {
                    X = Ant1Rollength - Ant2Rollength,
                    Y = Ant2Height - Ant1Height,
                    Z = Ant1Pitch - Ant2Pitch
                };
            }
            else
            {
                vBody_Ant1Ant2 = new Vector3()
                {
                    X = Ant2Rollength - Ant1Rollength,
                    Y = Ant2Height - Ant1Height,
                    Z = Ant1Pitch - Ant2Pitch
                };
            }
        }

        /// <summary>
        /// Dials the veltebex.
        /// </summary>
        private void DialVeltebex()
        {
            // Dials only for the machine modes listed; for any other mode nothing happens and the
            // dial-finished flag stays true.
            if (
            mainMenuForm.SelectedMode == GNSSMode.Excavator3D || mainMenuForm.SelectedMode == GNSSMode.WheelLoader
            || mainMenuForm.SelectedMode == GNSSMode.Dredger
            || mainMenuForm.SelectedMode == GNSSMode.Doser
            || mainMenuForm.SelectedMode == GNSSMode.DoserWithAntennasOnBackToolDemo
            || mainMenuForm.SelectedMode == GNSSMode.DoserWithAntennasOnRoof
            || mainMenuForm.SelectedMode == GNSSMode.DoserWithAntennasOnRoofDemo
            || mainMenuForm.SelectedMode == GNSSMode.DoserWithAntennasOnRoofWithBackTool
            || mainMenuForm.SelectedMode == GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo)
            {
                bDialVeltebexFinished = false;
                // The connect script runs on the calling thread with the cellular settings of the
                // current navigation setup; the flag is false only during this call.
                GPSScripts.ConnectNtripVeltebex(this, mainMenuForm.ex.ReadCelluarSettings(mainMenuForm.ex.ReadCurrentNavigationSetup()), mainMenuForm);
                bDialVeltebexFinished = true;
            }
        }


        /// <summary>
        /// Simpel opsaetning af porten som anvendes til at modtage i dataene fra GPS'en som bruges til at beregne menuPoses samt heading
        /// </summary>
        /// <param name="iBaudrateIncoming">The i baudrate incoming.</param>
        /// <param name="iDataBitsIncoming">The i data bits incoming.</param>
        /// <param name="parityIncoming">The parity incoming.</param>
        /// <param name="sComNameIncoming">The s com name incoming.</param>
        /// <param name="StopBitsIncoming">The stop bits incoming.</param>
        public void SetupSerialPort(int iBaudrateIncoming, int iDataBitsIncoming, Parity parityIncoming, string sComNameIncoming, StopBits StopBitsIncoming)
        {
            // A new port is created on every call and replaces serialPort1.
            serialPort1 = new SerialPort { BaudRate = iBaudrateIncoming, DataBits = iDataBitsIncoming, Parity = parityIncoming };

            if (positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS)
            {
                // The ZalriVia brand always uses COM2, whatever name is configured.
                serialPort1.PortName = "COM2";
            }
            else
            {
                serialPort1.PortName = sComNameIncoming;
            }
            
            serialPort1.StopBits = StopBitsIncoming;
            // An open failure is ignored. The read loop started below then finds the port closed
            // and ends at once, so no data is read until the port is set up again.
            try
            {
                if (!serialPort1.IsOpen)
                    serialPort1.Open();
            }
            catch
            {}
            // Unlike the other overload, the loop and handler are started whether or not this call
            // opened the port; only demo and 2D modes skip them.
            if (!UsefulBoolMethods.DemoOr2DMode(mainMenuForm.SelectedMode))
            {
                Task.Factory.StartNew(SerialPortReadLoopAsync, CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default);
                SerialDataReceived += GPS_InformationClass_SerialDataReceived;
            }

            // RTS and DTR are raised after the open attempt.
            serialPort1.RtsEnable = true;
            serialPort1.DtrEnable = true;
        }

        /// <summary>
        /// Handles the SerialDataReceived event of the GPS_InformationClass control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="receivedBytes">The received bytes.</param>
        private void GPS_InformationClass_SerialDataReceived(object sender, byte[] receivedBytes)
        {
            OnDataReceived(receivedBytes);
        }

        /// <summary>
        /// Handles the Tick event of the windowsFormsTimer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void windowsFormsTimer_Tick(object sender, EventArgs e)
        {
            // A simulator tick counts as contact for DataReceivedLastFiveSeconds.
            ResetNoContactWithGpsTimer();
            // The handler detaches itself for the duration of the tick and reattaches at the end
            // unless bDoNotRehook is set. That is how ReleaseSerialPorts and UnHookEventsForDebug
            // stop it.
            mainMenuForm.gps_simulator.windowsFormsTimer.Tick -= windowsFormsTimer_Tick;
            if (mainMenuForm != null)
                if (UsefulBoolMethods.DemoOr2DMode(mainMenuForm.SelectedMode))
                {
                    // When the simulator's NMEA format differs from the configured one, this tick
                    // only switches the simulator over; data is processed from the next tick on.
                    if (mainMenuForm.gps_simulator.NmeaFormat != positionSystemStruct.NmeaFormat)
                        mainMenuForm.gps_simulator.ChangeNMEA(positionSystemStruct.NmeaFormat);
                    else
                    {
                        // Otherwise the simulator's latest text goes to the NMEA window or through
                        // OnDataReceived. The byte array is not read in demo mode, because
                        // OnDataReceived takes the simulator's sSendtNMEA instead.
                        if (bInNMEAWindow)
                        {
                            ToDoWhenInNMEAWindow();
                        }
                        else
                            OnDataReceived(new byte[1]);
                    }
                }
            if (!bDoNotRehook)
                mainMenuForm.gps_simulator.windowsFormsTimer.Tick += windowsFormsTimer_Tick;
        }

        public event SerialDataReceivedEventHandler SerialDataReceived;

        /// <summary>
        /// Restarts the contact timer before raising the event, so contact is recorded even while
        /// no handler is attached.
        /// </summary>
        void OnSerialDataReceived(byte[] receivedBytes)
        {
            ResetNoContactWithGpsTimer();
            SerialDataReceived?.Invoke(this, receivedBytes);
        }

        public delegate void SerialDataReceivedEventHandler(object sender, byte[] receivedBytes);
        private void ResetNoContactWithGpsTimer()
        {
            noContactWithGPSTimer.ResetStartTime();
        }

        /// <summary>
        /// Gets or sets a value indicating whether [veltebex type answer received].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [veltebex type answer received]; otherwise, <c>false</c>.
        /// </value>
        public bool VeltebexTypeAnswerReceived { get; set; } = false;

        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum TypeOfOperation
        {
            /// <summary>
            /// Current phase of the cellular setup exchange. OnDataReceived treats Regular as
            /// position data, the two waiting phases as list downloads, and every other phase as
            /// cellular replies.
            /// </summary>
            Regular,
            ConnectingCellular,
            GettingMountPoints,
            WaitingForMpuntPointsList,
            GettingBaszenlaLorList,
            WaitingBaszenlaLorList,
            SavingBaszenlaLorSettings,
            ConnectingBase,
            DisConnectingCellular
        }

        /// <summary>
        /// Handles <c>com1.DataReceived</c> hvor NMEA eller DEMO data modtages på porten com1.
        /// </summary>
        private void OnDataReceived(byte[] receivedBytes)
        {
            // The text comes from the run-log replay when RunLog is set, else from the simulator
            // in demo or 2D mode, else from the received bytes decoded as ASCII; in the first two
            // cases receivedBytes is not read.
            if (mainMenuForm.RunLog)
                    sDataReceivedOnLastEvent = mainMenuForm.LogRunningClass.GetNMEA();
            else if (ZalriVia.UsefulBoolMethods.DemoOr2DMode(mainMenuForm.SelectedMode))
                    sDataReceivedOnLastEvent = mainMenuForm.gps_simulator.sSendtNMEA;
            else
                sDataReceivedOnLastEvent = Encoding.ASCII.GetString(receivedBytes);

            // While the NMEA window is shown, every chunk goes only to the window buffer and is
            // not processed.
            if (bInNMEAWindow)
                ToDoWhenInNMEAWindow();
            else
            {
                // The two waiting phases only collect text until a complete list arrives; every
                // other phase processes the chunk right away.
                if (typeOfOperation != TypeOfOperation.WaitingForMpuntPointsList &&
                    typeOfOperation != TypeOfOperation.WaitingBaszenlaLorList)
                {
                    // The serial handler is detached while this chunk is processed and reattached
                    // at the end, unless bDoNotRehook is set or the mode is demo. Chunks the read
                    // loop raises in between reach no handler and are dropped.
                    if (serialPort1 != null)
                        SerialDataReceived -= GPS_InformationClass_SerialDataReceived;
                    // Any handled chunk marks the port as in contact, which also stops further
                    // automatic dialing in
                    // UpdateTransformationAndHeightAdjustedAndValueToSubtract.
                    bInContactWithCOM1 = true;
                    switch (typeOfOperation)
                    {
                        case TypeOfOperation.ConnectingCellular:
                        case TypeOfOperation.GettingMountPoints:
                        case TypeOfOperation.GettingBaszenlaLorList:
                        case TypeOfOperation.SavingBaszenlaLorSettings:
                        case TypeOfOperation.ConnectingBase:
                        case TypeOfOperation.DisConnectingCellular:
                            // Replies are accumulated across chunks. The buffer is cleared once it
                            // ends in "\r\n", so the matching below sees text gathered since the
                            // last complete line.
                            sReceivedCellSetup += sDataReceivedOnLastEvent;

                            if (
                                positionSystemStruct.GNSSBrand == GNSSBrand.Veltebex ||
                                positionSystemStruct.GNSSBrand == GNSSBrand.Veltebex_v1)
                            {
                                // For the two brands checked here, the status being waited for
                                // decides which reply text completes the step, and a match sets
                                // ReturnValueInPlace. The cell-chip and GPS-board states accept
                                // nothing here.
                                switch (cellStatus)
                                {
                                    case CellularConnectionStatus.ConnectingToCellChip:
                                        break;

                                    case CellularConnectionStatus.ConnectingToGPSBoard:
                                        break;

                                    // The APN step completes on a reply starting "\r\n+", on
                                    // "OK\r\n" when newModem is already true, or on a model
                                    // answer. The model answer also sets newModem: "MODEL=G24"
                                    // sets it false and "MODEL=H24" sets it true.
                                    case CellularConnectionStatus.ConnectingAPN:
                                        if (sReceivedCellSetup.StartsWith("\r\n+"))
                                            cellStatus = CellularConnectionStatus.ReturnValueInPlace;
                                        if ((newModem) && UsefulStringMethods.Contains(sReceivedCellSetup, "OK\r\n"))
                                            cellStatus = CellularConnectionStatus.ReturnValueInPlace;

                                        if (UsefulStringMethods.Contains(sReceivedCellSetup, "MODEL=G24"))
                                        {
                                            VeltebexTypeAnswerReceived = true;
                                            newModem = false;
                                            cellStatus = CellularConnectionStatus.ReturnValueInPlace;
                                        }
                                        else if (UsefulStringMethods.Contains(sReceivedCellSetup, "MODEL=H24"))
                                        {
                                            VeltebexTypeAnswerReceived = true;
                                            newModem = true;
                                            cellStatus = CellularConnectionStatus.ReturnValueInPlace;
                                        }
                                        break;

                                    // The mount-point step completes once both "ICY" and "OK" have
                                    // appeared in the accumulated text.
                                    case CellularConnectionStatus.ConnectingMountPoint:
                                        if (UsefulStringMethods.Contains(sReceivedCellSetup, "ICY") &&
                                            UsefulStringMethods.Contains(sReceivedCellSetup, "OK"))
                                            cellStatus = CellularConnectionStatus.ReturnValueInPlace;
                                        break;

                                    // When newModem is true, any reply completes the IP step;
                                    // otherwise the reply must start with "\r\n+" or contain
                                    // "CONNECT".
                                    case CellularConnectionStatus.ConnectingIP:
                                        if (newModem)
                                        {
                                            cellStatus = CellularConnectionStatus.ReturnValueInPlace;
                                        }
                                        else
                                        {
                                            if (sReceivedCellSetup.StartsWith("\r\n+") || UsefulStringMethods.Contains(sReceivedCellSetup, "CONNECT"))
                                                cellStatus = CellularConnectionStatus.ReturnValueInPlace;
                                        }
                                        break;

                                    // Saving the radio settings completes on a reply starting with
                                    // "@00".
                                    case CellularConnectionStatus.SavingBaszenlaLor:
                                        if (sReceivedCellSetup.StartsWith("@00"))
                                            cellStatus = CellularConnectionStatus.ReturnValueInPlace;
                                        break;

                                    // After a failed contact, the status is set according to the
                                    // current operation: rover settings for the cellular connect,
                                    // the cell chip for mount points, the radio for the three
                                    // base-related operations, and disconnection for the hang-up.
                                    case CellularConnectionStatus.FailedNoContact:
                                        switch (typeOfOperation)
                                        {
                                            case TypeOfOperation.ConnectingCellular:
                                                cellStatus = CellularConnectionStatus.RoverSettings;
                                                break;

                                            case TypeOfOperation.GettingMountPoints:
                                                cellStatus = CellularConnectionStatus.ConnectingToCellChip;
                                                break;

                                            case TypeOfOperation.GettingBaszenlaLorList:
                                            case TypeOfOperation.SavingBaszenlaLorSettings:
                                            case TypeOfOperation.ConnectingBase:
                                                cellStatus = CellularConnectionStatus.ConnectingToRadio;
                                                break;

                                            case TypeOfOperation.DisConnectingCellular:
                                                cellStatus = CellularConnectionStatus.Disconnection;
                                                break;
                                        }
                                        break;

                                    // Same model detection as in the APN step, used when only the
                                    // radio version is being asked for.
                                    case CellularConnectionStatus.FindingVersionForRadio:
                                        if (UsefulStringMethods.Contains(sReceivedCellSetup, "MODEL=G24"))
                                        {
                                            VeltebexTypeAnswerReceived = true;
                                            newModem = false;
                                            cellStatus = CellularConnectionStatus.ReturnValueInPlace;
                                        }
                                        else if (UsefulStringMethods.Contains(sReceivedCellSetup, "MODEL=H24"))
                                        {
                                            newModem = true;
                                            VeltebexTypeAnswerReceived = true;
                                            cellStatus = CellularConnectionStatus.ReturnValueInPlace;
                                        }
                                        break;
                                }
                            }

                            // Clearing only on a complete line lets a reply split over several
                            // chunks be matched as a whole.
                            if (sReceivedCellSetup.EndsWith("\r\n"))
                                sReceivedCellSetup = "";
                            break;

                        // Regular operation sends the chunk through validation, parsing and the
                        // position pipeline.
                        case TypeOfOperation.Regular:
                            ToDoWhenDataReceivedCom1(false, "");
                            break;
                    }
                    // Reattaches the handler detached above, only outside demo mode and only while
                    // reattaching is allowed.
                    if (!bDoNotRehook)
                        if (!UsefulBoolMethods.DemoOr2DMode(mainMenuForm.SelectedMode))
                            SerialDataReceived += GPS_InformationClass_SerialDataReceived;
                }
                else
                {
                    // While waiting for a list, chunks are appended until an end marker appears.
                    // "ENDSOURCETAB" completes a mount-point list and "@00" a radio-channel list;
                    // in both cases the whole buffer is stored in sMountpointList and the phase
                    // moves on.
                    sReceivedCellSetup += sDataReceivedOnLastEvent;
                    if (UsefulStringMethods.Contains(sReceivedCellSetup, "ENDSOURCETAB"))
                    {
                        sMountpointList = sReceivedCellSetup;
                        cellStatus = CellularConnectionStatus.ListOfMountPointsOK;
                        typeOfOperation = TypeOfOperation.GettingMountPoints;
                    }
                    else if (UsefulStringMethods.Contains(sReceivedCellSetup, "@00"))
                    {
                        sMountpointList = sReceivedCellSetup;
                        cellStatus = CellularConnectionStatus.ListOfRadioChannelsOK;
                        typeOfOperation = TypeOfOperation.GettingBaszenlaLorList;
                    }
                }
            }
        }

        /// <summary>
        /// Set from the model answer; it changes which replies complete the APN and IP steps.
        /// </summary>
        public bool newModem = false;

        public delegate void GetRawInputSerialport(ArrayList s);

        /// <summary>
        /// Event which is raised when data is received while the NMEA window is shown
        /// </summary>
        public event GetRawInputSerialport RawInputEvent;

        /// <summary>
        /// Handles the data received while the NMEA window is shown
        /// </summary>
        private void ToDoWhenInNMEAWindow()
        {
            // bResetNMEAWindow starts a new buffer on the first chunk after it is set. Each chunk
            // is appended as it arrived, and also added to the GPS log while logging.
            if (bResetNMEAWindow)
            {
                sNMEAWindow = new string[0];
                NMEAWindowArrayList = new ArrayList(sNMEAWindow);
                bResetNMEAWindow = false;

            }

            if (UsefulBoolMethods.DemoOr2DMode(mainMenuForm.SelectedMode))
            {
                NMEAWindowArrayList.Add(sDataReceivedOnLastEvent);
            }
            else
            {
                NMEAWindowArrayList.Add(sDataReceivedOnLastEvent);
            }

            if (LogGPSData)
                gpsDataArrayList.Add(sDataReceivedOnLastEvent);

            // Subscribers receive the live list, not a copy, so it keeps growing between events.
            if (RawInputEvent != null)
                RawInputEvent(NMEAWindowArrayList);
        }

        /// <summary>
        /// Handles eventhandler for newly received GPS information.
        /// Outputs position, direction and statistical information
        /// </summary>
        /// <param name="bForDebuging">if set to <c>true</c> [b for debuging].</param>
        /// <param name="sIncoming">The s incoming.</param>
        public void ToDoWhenDataReceivedCom1(bool bForDebuging, string sIncoming)
        {
            // In debug use the text comes from sIncoming instead of the last received chunk.
            if (bForDebuging)
                sDataReceivedOnLastEvent = sIncoming;

            // Nothing is validated or parsed until the parser exists, but the final position is
            // still copied from gpsPosition below.
            if (extractGPSInfoCOM1 != null)
            {

                // In demo or 2D mode each processed message counts as contact.
                if (UsefulBoolMethods.DemoOr2DMode(mainMenuForm.SelectedMode))
                    bInContactWithCOM1 = true;

                //Simples way is to assume that whole string is the GPS string
                bool validMessage = false;
                #region Validate string

                //Assume incoming string is valid
                if (NMEAOK(sDataReceivedOnLastEvent) || bSendingScript)
                {
                    // A chunk that is already a complete message, or any chunk while a script is
                    // being sent, replaces the message being built.
                    sLatestIncomingMessageCom1 = sDataReceivedOnLastEvent;
                    validMessage = true;
                }
                else //incoming string was not OK. Cleanup!
                {
                    //If first part of message was nulled, but containted an incomplete message
                    if (_residue != null)
                    {
                        // Otherwise the chunk is joined to the residue of the last split, or to
                        // the unfinished message, and ValidateNMEAData keeps the complete sentence
                        // or pair at the front. For example a residue "$A,1" and a chunk
                        // ",2\n$B\n" join to "$A,1,2\n$B\n", which a dual system keeps whole with
                        // an empty residue.
                        sLatestIncomingMessageCom1 = _residue + sDataReceivedOnLastEvent;
                    }
                    else //No reside exiting
                    {
                        sLatestIncomingMessageCom1 += sDataReceivedOnLastEvent;
                    }
                    _residue = ValidateNMEAData(ref sLatestIncomingMessageCom1);
                    if (NMEAOK(sLatestIncomingMessageCom1))
                    {
                        validMessage = true;
                    }
                }

                #endregion

                // Invalid text returns before dFinalCalculationsToReturn is updated. GPS_Position
                // keeps the previous result, and the partial text stays in
                // sLatestIncomingMessageCom1 for the next chunk.
                if (!validMessage)
                {
                    return;
                }

                // While a script is being sent, the message is accepted but not parsed.
                if (!bSendingScript)
                {

                    #region Check NMEA format non multipleNMEA

                    // The brand decides how a valid message is trimmed before parsing.
                    switch (positionSystemStruct.GNSSBrand)
                    {
                        case GNSSBrand.Alrinor:
                            // For Alrinor with auto-dial, the correction call is resent only when
                            // more than 100 messages have passed without an RTK fix. The counter
                            // resets even if the fix is RTK.
                            iCounter_DataReceivedCom1++;
                            if (bAutoDialGPS && iCounter_DataReceivedCom1 > 100)
                            {
                                if(GetFixQuality != FixQuality.RealTimeKineMatic)
                                    SendGPSMessage(TypeOfNMEAMessageToSend.CallCPOSAlrinor);
                                iCounter_DataReceivedCom1 = 0;
                            }
                            // For the LLQ format the text is split at every '$' and each piece
                            // gets "$" back in front. The first piece whose prefix matches the
                            // configured source ("$GNLLQ", "$GLLLQ" or "$GPLLQ" as paired below)
                            // is parsed, and the loop stops. With GPS, "$GPGGA..$GPLLQ.." yields
                            // "$", "$GPGGA.." and "$GPLLQ..", and only the last is parsed.
                            if (extractGPSInfoCOM1.NmeaFormat == NMEAFormat.LLQ)
                            {
                                sTempFaultyGPS = sLatestIncomingMessageCom1.Split(sSplitGPSChar);

                                var latestMessageFromGGAorLLQ = false;
                                for (var i = 0; i < sTempFaultyGPS.Length; i++)
                                {
                                    sLatestIncomingMessageCom1 = "$" + sTempFaultyGPS[i];

                                    switch (positionSystemStruct.gps_Or_Glonass)
                                    {
                                        case GNSS_Source.Glonass_and_GPS:
                                            if (sLatestIncomingMessageCom1.StartsWith("$GNLLQ"))
                                            {
                                                latestMessageFromGGAorLLQ = true;
                                                DoEverythingIfStringSeemsOK();
                                            }
                                            break;
                                        case GNSS_Source.Glonass:
                                            if (sLatestIncomingMessageCom1.StartsWith("$GLLLQ"))
                                            {
                                                latestMessageFromGGAorLLQ = true;
                                                DoEverythingIfStringSeemsOK();
                                            }
                                            break;
                                        case GNSS_Source.GPS:
                                            if (sLatestIncomingMessageCom1.StartsWith("$GPLLQ"))
                                            {
                                                latestMessageFromGGAorLLQ = true;
                                                DoEverythingIfStringSeemsOK();
                                            }
                                            break;
                                    }
                                    if (latestMessageFromGGAorLLQ)
                                        break;
                                }
                            }
                            else
                            {
                                // Any other format from this brand is parsed as it stands.
                                DoEverythingIfStringSeemsOK();
                                
                            }
                            break;

                        case GNSSBrand.Septentrio:
                        case GNSSBrand.Veltebex:
                        case GNSSBrand.Veltebex_v1:
                            // For the two paired formats the message is cut at newlines and only
                            // the last two sentences are kept; the debug lengths are recorded
                            // first.
                            if (extractGPSInfoCOM1.NmeaFormat == NMEAFormat.HRP_and_GGA | extractGPSInfoCOM1.NmeaFormat == NMEAFormat.HRP_and_LLQ)
                            {
                                iDEBUG_NMEA_InBufferStringLength = sLatestIncomingMessageCom1.Length;
                                sMultipleSentencesNMEA = sLatestIncomingMessageCom1.Split(new[] { '\n' });
                                iDEBUG_NMEA_SplittedStringLength = sMultipleSentencesNMEA.GetLength(0);
                                if (sMultipleSentencesNMEA.GetLength(0) >= 3)
                                {
                                    iDEBUG_NMEA_LengthSplittedArrayElement0 = sMultipleSentencesNMEA[0].Length;
                                    iDEBUG_NMEA_LengthSplittedArrayElement1 = sMultipleSentencesNMEA[1].Length;
                                    iDEBUG_NMEA_LengthSplittedArrayElement2 = sMultipleSentencesNMEA[2].Length;
                                }
                                else if (sMultipleSentencesNMEA.GetLength(0) >= 2)
                                {
                                    iDEBUG_NMEA_LengthSplittedArrayElement0 = sMultipleSentencesNMEA[0].Length;
                                    iDEBUG_NMEA_LengthSplittedArrayElement1 = sMultipleSentencesNMEA[1].Length;
                                    iDEBUG_NMEA_LengthSplittedArrayElement2 = 0;
                                }
                                else
                                {
                                    iDEBUG_NMEA_LengthSplittedArrayElement0 = 0;
                                    iDEBUG_NMEA_LengthSplittedArrayElement1 = 0;
                                    iDEBUG_NMEA_LengthSplittedArrayElement2 = 0;
                                }

                                // Because a message ends in '\n', the last piece is empty.
                                // "$A\n$B\n$C\n" splits into four pieces and becomes "$B\n$C",
                                // joined with one '\n' and without the trailing newline. With
                                // exactly two pieces both are kept.
                                if (sMultipleSentencesNMEA.GetLength(0) >= 3)
                                {
                                    sLatestIncomingMessageCom1 =
                                        sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 3] + "\n" +
                                        sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 2];
                                }
                                else if (sMultipleSentencesNMEA.GetLength(0) >= 2)
                                {
                                    sLatestIncomingMessageCom1 =
                                        sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 2] + "\n" +
                                        sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 1];
                                }
                            }

                            DoEverythingIfStringSeemsOK();
                            break;

                        case GNSSBrand.SelvaTro:
                            // Same last-two-sentence trimming as above, for this brand's paired
                            // format.
                            if (extractGPSInfoCOM1.NmeaFormat == NMEAFormat.NP_and_MP)
                            {
                                iDEBUG_NMEA_InBufferStringLength = sLatestIncomingMessageCom1.Length;
                                sMultipleSentencesNMEA = sLatestIncomingMessageCom1.Split(new[] { '\n' });
                                iDEBUG_NMEA_SplittedStringLength = sMultipleSentencesNMEA.GetLength(0);
                                if (sMultipleSentencesNMEA.GetLength(0) >= 3)
                                {
                                    iDEBUG_NMEA_LengthSplittedArrayElement0 = sMultipleSentencesNMEA[0].Length;
                                    iDEBUG_NMEA_LengthSplittedArrayElement1 = sMultipleSentencesNMEA[1].Length;
                                    iDEBUG_NMEA_LengthSplittedArrayElement2 = sMultipleSentencesNMEA[2].Length;
                                }
                                else if (sMultipleSentencesNMEA.GetLength(0) >= 2)
                                {
                                    iDEBUG_NMEA_LengthSplittedArrayElement0 = sMultipleSentencesNMEA[0].Length;
                                    iDEBUG_NMEA_LengthSplittedArrayElement1 = sMultipleSentencesNMEA[1].Length;
                                    iDEBUG_NMEA_LengthSplittedArrayElement2 = 0;
                                }
                                else
                                {
                                    iDEBUG_NMEA_LengthSplittedArrayElement0 = 0;
                                    iDEBUG_NMEA_LengthSplittedArrayElement1 = 0;
                                    iDEBUG_NMEA_LengthSplittedArrayElement2 = 0;
                                }

                                if (sMultipleSentencesNMEA.GetLength(0) >= 3)
                                {
                                    sLatestIncomingMessageCom1 =
                                        sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 3] + "\n" +
                                        sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 2];
                                }
                                else if (sMultipleSentencesNMEA.GetLength(0) >= 2)
                                {
                                    sLatestIncomingMessageCom1 =
                                        sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 2] + "\n" +
                                        sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 1];
                                }
                            }
                            DoEverythingIfStringSeemsOK();
                            break;

                        case GNSSBrand.Trimble:
                            // Same last-two-sentence trimming as above, for this brand's paired
                            // format.
                            if (extractGPSInfoCOM1.NmeaFormat == NMEAFormat.PJK_and_HDT)
                            {
                                iDEBUG_NMEA_InBufferStringLength = sLatestIncomingMessageCom1.Length;
                                sMultipleSentencesNMEA = sLatestIncomingMessageCom1.Split(new[] { '\n' });
                                iDEBUG_NMEA_SplittedStringLength = sMultipleSentencesNMEA.GetLength(0);
                                if (sMultipleSentencesNMEA.GetLength(0) >= 3)
                                {
                                    iDEBUG_NMEA_LengthSplittedArrayElement0 = sMultipleSentencesNMEA[0].Length;
                                    iDEBUG_NMEA_LengthSplittedArrayElement1 = sMultipleSentencesNMEA[1].Length;
                                    iDEBUG_NMEA_LengthSplittedArrayElement2 = sMultipleSentencesNMEA[2].Length;
                                }
                                else if (sMultipleSentencesNMEA.GetLength(0) >= 2)
                                {
                                    iDEBUG_NMEA_LengthSplittedArrayElement0 = sMultipleSentencesNMEA[0].Length;
                                    iDEBUG_NMEA_LengthSplittedArrayElement1 = sMultipleSentencesNMEA[1].Length;
                                    iDEBUG_NMEA_LengthSplittedArrayElement2 = 0;
                                }
                                else
                                {
                                    iDEBUG_NMEA_LengthSplittedArrayElement0 = 0;
                                    iDEBUG_NMEA_LengthSplittedArrayElement1 = 0;
                                    iDEBUG_NMEA_LengthSplittedArrayElement2 = 0;
                                }

                                if (sMultipleSentencesNMEA.GetLength(0) >= 3)
                                {
                                    sLatestIncomingMessageCom1 =
                                        sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 3] + "\n" +
                                        sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 2];
                                }
                                else if (sMultipleSentencesNMEA.GetLength(0) >= 2)
                                {
                                    sLatestIncomingMessageCom1 =
                                        sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 2] + "\n" +
                                        sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 1];
                                }
                            }
                            DoEverythingIfStringSeemsOK();
                            break;

                        // Brands without their own case trim the three paired formats below the
                        // same way and parse any other format as it stands.
                        default:
                            #region Check NMEA format multipleNMEA
                            // First of the three paired formats handled here.
                            if (extractGPSInfoCOM1.NmeaFormat == NMEAFormat.HDT_and_GGA)
                            {
                                iDEBUG_NMEA_InBufferStringLength = sLatestIncomingMessageCom1.Length;
                                sMultipleSentencesNMEA = sLatestIncomingMessageCom1.Split(new[] { '\n' });
                                iDEBUG_NMEA_SplittedStringLength = sMultipleSentencesNMEA.GetLength(0);
                                if (sMultipleSentencesNMEA.GetLength(0) >= 3)
                                {
                                    iDEBUG_NMEA_LengthSplittedArrayElement0 = sMultipleSentencesNMEA[0].Length;
                                    iDEBUG_NMEA_LengthSplittedArrayElement1 = sMultipleSentencesNMEA[1].Length;
                                    iDEBUG_NMEA_LengthSplittedArrayElement2 = sMultipleSentencesNMEA[2].Length;
                                }
                                else if (sMultipleSentencesNMEA.GetLength(0) >= 2)
                                {
                                    iDEBUG_NMEA_LengthSplittedArrayElement0 = sMultipleSentencesNMEA[0].Length;
                                    iDEBUG_NMEA_LengthSplittedArrayElement1 = sMultipleSentencesNMEA[1].Length;
                                    iDEBUG_NMEA_LengthSplittedArrayElement2 = 0;
                                }
                                else
                                {
                                    iDEBUG_NMEA_LengthSplittedArrayElement0 = 0;
                                    iDEBUG_NMEA_LengthSplittedArrayElement1 = 0;
                                    iDEBUG_NMEA_LengthSplittedArrayElement2 = 0;
                                }

                                if (sMultipleSentencesNMEA.GetLength(0) >= 3)
                                {
                                    sLatestIncomingMessageCom1 =
                                        sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 3] + "\n" +
                                        sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 2];
                                }
                                else if (sMultipleSentencesNMEA.GetLength(0) >= 2)
                                {
                                    sLatestIncomingMessageCom1 =
                                        sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 2] + "\n" +
                                        sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 1];
                                }
                            }
                            else if (extractGPSInfoCOM1.NmeaFormat == NMEAFormat.HRP_and_GGA | extractGPSInfoCOM1.NmeaFormat == NMEAFormat.HRP_and_LLQ)
                            {
                                // Same trimming for the two formats checked in the brand case
                                // above.
                                iDEBUG_NMEA_InBufferStringLength = sLatestIncomingMessageCom1.Length;
                                sMultipleSentencesNMEA = sLatestIncomingMessageCom1.Split(new[] { '\n' });
                                iDEBUG_NMEA_SplittedStringLength = sMultipleSentencesNMEA.GetLength(0);
                                if (sMultipleSentencesNMEA.GetLength(0) >= 3)
                                {
                                    iDEBUG_NMEA_LengthSplittedArrayElement0 = sMultipleSentencesNMEA[0].Length;
                                    iDEBUG_NMEA_LengthSplittedArrayElement1 = sMultipleSentencesNMEA[1].Length;
                                    iDEBUG_NMEA_LengthSplittedArrayElement2 = sMultipleSentencesNMEA[2].Length;
                                }
                                else if (sMultipleSentencesNMEA.GetLength(0) >= 2)
                                {
                                    iDEBUG_NMEA_LengthSplittedArrayElement0 = sMultipleSentencesNMEA[0].Length;
                                    iDEBUG_NMEA_LengthSplittedArrayElement1 = sMultipleSentencesNMEA[1].Length;
                                    iDEBUG_NMEA_LengthSplittedArrayElement2 = 0;
                                }
                                else
                                {
                                    iDEBUG_NMEA_LengthSplittedArrayElement0 = 0;
                                    iDEBUG_NMEA_LengthSplittedArrayElement1 = 0;
                                    iDEBUG_NMEA_LengthSplittedArrayElement2 = 0;
                                }

                                if (sMultipleSentencesNMEA.GetLength(0) >= 3)
                                {
                                    sLatestIncomingMessageCom1 =
                                        sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 3] + "\n" +
                                        sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 2];
                                }
                                else if (sMultipleSentencesNMEA.GetLength(0) >= 2)
                                {
                                    sLatestIncomingMessageCom1 =
                                        sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 2] + "\n" +
                                        sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 1];
                                }
                            }
                            else if (extractGPSInfoCOM1.NmeaFormat == NMEAFormat.PTPSR_And_GGA)
                            {
                                // Same trimming for the third paired format.
                                iDEBUG_NMEA_InBufferStringLength = sLatestIncomingMessageCom1.Length;
                                sMultipleSentencesNMEA = sLatestIncomingMessageCom1.Split(new[] { '\n' });
                                iDEBUG_NMEA_SplittedStringLength = sMultipleSentencesNMEA.GetLength(0);
                                if (sMultipleSentencesNMEA.GetLength(0) >= 3)
                                {
                                    iDEBUG_NMEA_LengthSplittedArrayElement0 = sMultipleSentencesNMEA[0].Length;
                                    iDEBUG_NMEA_LengthSplittedArrayElement1 = sMultipleSentencesNMEA[1].Length;
                                    iDEBUG_NMEA_LengthSplittedArrayElement2 = sMultipleSentencesNMEA[2].Length;
                                }
                                else if (sMultipleSentencesNMEA.GetLength(0) >= 2)
                                {
                                    iDEBUG_NMEA_LengthSplittedArrayElement0 = sMultipleSentencesNMEA[0].Length;
                                    iDEBUG_NMEA_LengthSplittedArrayElement1 = sMultipleSentencesNMEA[1].Length;
                                    iDEBUG_NMEA_LengthSplittedArrayElement2 = 0;
                                }
                                else
                                {
                                    iDEBUG_NMEA_LengthSplittedArrayElement0 = 0;
                                    iDEBUG_NMEA_LengthSplittedArrayElement1 = 0;
                                    iDEBUG_NMEA_LengthSplittedArrayElement2 = 0;
                                }

                                if (sMultipleSentencesNMEA.GetLength(0) >= 3)
                                {
                                    sLatestIncomingMessageCom1 =
                                        sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 3] + "\n" +
                                        sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 2];
                                }
                                else if (sMultipleSentencesNMEA.GetLength(0) >= 2)
                                {
                                    sLatestIncomingMessageCom1 =
                                        sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 2] + "\n" +
                                        sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 1];
                                }
                            }
                            // Parses the trimmed or untouched message for every format of the
                            // brands without their own case.
                            DoEverythingIfStringSeemsOK();
                            #endregion
                            break;
                    }

                    #endregion
                }
            }

            // Cleared after every message that passed validation, so the next chunk starts a new
            // one.
            sLatestIncomingMessageCom1 = "";

            // Publishes the working position. GPS_Position changes only here.
            dFinalCalculationsToReturn.X = gpsPosition.X;
            dFinalCalculationsToReturn.Y = gpsPosition.Y;
            dFinalCalculationsToReturn.Z = gpsPosition.Z;

            // While radius-check logging is on, each published position is stored with the current
            // fix quality.
            if(LogForRadiusCheck)
                logForRadiusCheckList.Add(new LogForRadiusCheckStruct(dFinalCalculationsToReturn, this.GetFixQuality));
        }

        /// <summary>
        /// Does the everything if string seems ok.
        /// </summary>
        private void DoEverythingIfStringSeemsOK()
        {
            // Keeps the message for LastTwentyNMEAs only while the digging window shows its log
            // button.
            if (mainMenuForm.ShowLogButtonInDiggingWindow)
                stringArray.Add(sLatestIncomingMessageCom1);

            // The parse result decides below whether the position pipeline runs or a failure is
            // counted.
            parseResultNMEA = extractGPSInfoCOM1.GetInfo(sLatestIncomingMessageCom1);

            // A parsed message is used only while the main form is not in its GPS info view.
            // Success clears the failure counter and flag before the position pipeline runs.
            if ((parseResultNMEA == ExtractGPSInformationClass.ParseResultNMEA.OK |
                    parseResultNMEA == ExtractGPSInformationClass.ParseResultNMEA.OK_ButSomeEmptyElements)
                    & !mainMenuForm.bInGPSInfo)
            {
                iToLongCounter = 0;
                bCouldNotParse = false;
                SetPropertysTheRightWay();

                // In demo or 2D mode the simulated position is shifted onto the design. Once a
                // centre is found the position is taken relative to it; otherwise the fixed demo
                // antenna position is used.
                if (UsefulBoolMethods.DemoOr2DMode(mainMenuForm.SelectedMode) &&
                    !mainMenuForm.SETTINGS_DEBUG_UseRegularCoordinates)
                {
                    if (bCircleCentreFound)
                        gpsPosition = dVector3.Subtract(gpsPosition,
                            calcCentreOfCircle.vPreviousCentreOfSpehere);
                    // no point in offsetting the position of the tool of the machine, if the method reads the coordiantes of the boom tip

                    else
                    {
                        // The centre height becomes the demo height twice over, so a demo height
                        // of 2 gives a centre Z of 4.
                        gpsPosition.X = dDemoOneAntennaPos.X;
                        gpsPosition.Y = dDemoOneAntennaPos.Y;
                        gpsPosition.Z = dDemoOneAntennaPos.Z;
                        calcCentreOfCircle.vPreviousCentreOfSpehere.Z = gpsPosition.Z +
                                                                        dDemoOneAntennaPos
                                                                            .Z;
                    }
                    //XYZ to XZY formatting
                    if (digModesZalriViaGPS == DiggingModes_ZalriViaGPS.LandXML_Triangles ||
                        digModesZalriViaGPS == DiggingModes_ZalriViaGPS.Land_XML_StringLines ||
                        digModesZalriViaGPS == DiggingModes_ZalriViaGPS.LandXML_LineAndPoints ||
                        digModesZalriViaGPS == DiggingModes_ZalriViaGPS.TypedInLineAndPoints)
                    {
                        // The map offset is applied with swapped axes: X from DemoModeToAdd.Z, Y
                        // from X, Z from Y. The height is raised by 4 in these four modes and by 1
                        // otherwise.
                        gpsPosition.X = gpsPosition.X + DemoModeToAdd.Z;
                        gpsPosition.Z = gpsPosition.Z + DemoModeToAdd.Y + 4; // gravetilbud
                        gpsPosition.Y = gpsPosition.Y + DemoModeToAdd.X;
                    }
                    else
                    {
                        gpsPosition.X = gpsPosition.X + DemoModeToAdd.Z;
                        gpsPosition.Z = gpsPosition.Z + DemoModeToAdd.Y + 1;
                        gpsPosition.Y = gpsPosition.Y + DemoModeToAdd.X;
                    }

                    // demoMoveGps shifts the position and, two steps below, the centre by the same
                    // amount.
                    gpsPosition = dVector3.Add(gpsPosition, demoMoveGps);

                    // The published centre is then set to the map offset itself, with the same
                    // axis swap, overwriting what the estimator held.
                    calcCentreOfCircle.vPreviousCentreOfSpehere.X =
                        DemoModeToAdd.Z;
                    calcCentreOfCircle.vPreviousCentreOfSpehere.Z =
                        DemoModeToAdd.Y;
                    calcCentreOfCircle.vPreviousCentreOfSpehere.Y =
                        DemoModeToAdd.X;

                    calcCentreOfCircle.vPreviousCentreOfSpehere = dVector3.Add(
                        calcCentreOfCircle.vPreviousCentreOfSpehere, demoMoveGps);
                }

                // Without a found centre, the centre is placed dKnownRadius from the position
                // along Direction: X + R·cos(Direction), Y + R·sin(Direction), since sin(π/2 − d)
                // = cos d. With R 5 and Direction 0 the centre lies 5 further along X, which
                // GetDirectionOneAntenna turns back into 0.
                if (!CircleCentreFound)
                {
                    calcCentreOfCircle.vPreviousCentreOfSpehere.X = gpsPosition.X +
                                                                    dKnownRadius *
                                                                    (float)
                                                                    Math.Sin(Math.PI / 2 -
                                                                             Direction);
                    calcCentreOfCircle.vPreviousCentreOfSpehere.Y = gpsPosition.Y +
                                                                    dKnownRadius *
                                                                    (float)
                                                                    Math.Cos(Math.PI / 2 -
                                                                             Direction);
                }
            }
            else if (parseResultNMEA == ExtractGPSInformationClass.ParseResultNMEA.UnhandeledException |
                     parseResultNMEA == ExtractGPSInformationClass.ParseResultNMEA.wrongstringLength)
            {
                // A wrong length adds one to the counter; an unhandled exception sets it straight
                // to 11. More than 10 in a row sets bCouldNotParse, so the 11th consecutive wrong
                // length raises the flag. A successful parse resets both, and any other result
                // leaves them as they are.
                try
                {
                    if (parseResultNMEA == ExtractGPSInformationClass.ParseResultNMEA.wrongstringLength)
                        iToLongCounter++;
                    else
                        iToLongCounter = 11;

                    if (iToLongCounter > 10)
                    {
                        iToLongCounter = 11;
                        bCouldNotParse = true;
                    }
                }
                catch (Exception moo)
                {
                    moo.ToString();
                }
            }
        }

        private TopocentricPoint ConvertLengthUnit(TopocentricPoint point)
        {
            #region Conversion to custom unit
            // Converts all three components from metres to the configured unit, keeping epoch,
            // axes and abbreviations.
            var (easting, northing, height) = point;

            double e = easting,
                n = northing,
                u = height;

            // Metres stay the unit for any setting other than the two kinds of feet.
            var unit = LengthUnit.Meter;
            switch (mainMenuForm.ex.MeasuringUnit)
            {
                case ZalriVia.MeasuringUnit.Decimalfeet:
                    unit = LengthUnit.Foot;
                    break;
                case ZalriVia.MeasuringUnit.USSurveyFeet:
                    unit = LengthUnit.USSurveyFoot;
                    break;
            }

            e = Length.FromMeter(e, unit);
            n = Length.FromMeter(n, unit);
            u = Length.FromMeter(u, unit);

            return new TopocentricPoint(e, n, u, point.Epoch, new TopocentricSystemParameters(unit, point.Axes, point.Abbreviations));
            #endregion
        }

        /// <summary>
        /// Setspropertys the rigth way.
        /// </summary>
        private void SetPropertysTheRightWay()
        {
            // The smoothed receiver position comes first; its Z becomes the height of the
            // geographic point built from the parser's latitude and longitude.
            SetGPSPosition();


            var geographicPoint = new GeographicPoint(
                                    (Angle)extractGPSInfoCOM1.dLatitude,
                                    (Angle)extractGPSInfoCOM1.dLongitude,
                                    (Length)this.gpsPosition.Z);

            // The main form receives the geographic fix before any local conversion.
            mainMenuForm.gnssPosition = geographicPoint;

            var localization = this.mainMenuForm.localization;

            // Without a localization the point falls back to TopocentricPoint.Origin, so every
            // position becomes the origin.
            TopocentricPoint topocentricPoint = localization?.ConvertForward(geographicPoint) ?? TopocentricPoint.Origin;

            // Converted only when the measuring unit is not metres.
            if (mainMenuForm.ex.MeasuringUnit != ZalriVia.MeasuringUnit.Meters)
            {
                topocentricPoint = ConvertLengthUnit(topocentricPoint);
            }
            // Each NaN component is replaced by 0 separately, so one bad axis does not discard the
            // other two.
            if (double.IsNaN(topocentricPoint.Easting))
                topocentricPoint = new TopocentricPoint(0, topocentricPoint.Northing, topocentricPoint.Height,
                    topocentricPoint.Epoch,
                    new TopocentricSystemParameters(topocentricPoint.Unit, topocentricPoint.Axes,
                        topocentricPoint.Abbreviations));
            if (double.IsNaN(topocentricPoint.Northing))
                topocentricPoint = new TopocentricPoint(topocentricPoint.Easting, 0, topocentricPoint.Height,
                    topocentricPoint.Epoch,
                    new TopocentricSystemParameters(topocentricPoint.Unit, topocentricPoint.Axes,
                        topocentricPoint.Abbreviations));
            if (double.IsNaN(topocentricPoint.Height))
                topocentricPoint = new TopocentricPoint(topocentricPoint.Easting, topocentricPoint.Northing, 0,
                    topocentricPoint.Epoch,
                    new TopocentricSystemParameters(topocentricPoint.Unit, topocentricPoint.Axes,
                        topocentricPoint.Abbreviations));

            // The unsmoothed local position is stored as the raw position, with north as X and
            // east as Y.
            extractGPSInfoCOM1.dRawGPSPos.X = topocentricPoint.Northing;
            extractGPSInfoCOM1.dRawGPSPos.Y = topocentricPoint.Easting;
            extractGPSInfoCOM1.dRawGPSPos.Z = topocentricPoint.Height;

            WithDrawHeightAdjusted();

            // The working position is rebuilt from the topocentric point, replacing the value
            // SetGPSPosition set.
            gpsPosition.X = topocentricPoint.Northing;
            gpsPosition.Y = topocentricPoint.Easting;
            gpsPosition.Z = topocentricPoint.Height;
            // Extra height for the brand read in
            // UpdateTransformationAndHeightAdjustedAndValueToSubtract, 0 otherwise.
            gpsPosition.Z += fHeightAdjustedDataGrid;

            //Is the machine still
            if (dVector3.Subtract(gpsPosition, dPreviousWhenNotDirectlyInGPS).LengthXY() <
                dLimitGPSStillRadius)
            {
                // While the machine moves less than 0.05 horizontally, the position is blended
                // 80/20 with the previous one: north 1000.00 followed by 1000.04 gives 1000.008.
                gpsPosition.X = dOldValueValGPS * dPreviousWhenNotDirectlyInGPS.X + dNewValueValGPS * gpsPosition.X;
                gpsPosition.Y = dOldValueValGPS * dPreviousWhenNotDirectlyInGPS.Y + dNewValueValGPS * gpsPosition.Y;
                gpsPosition.Z = dOldValueValGPS * dPreviousWhenNotDirectlyInGPS.Z + dNewValueValGPS * gpsPosition.Z;
            }

            // The filtered raw position and the stored reference are both taken before the project
            // offset, so the next standing check compares positions in the same frame.
            SetRawPositionFiltered();

            dPreviousWhenNotDirectlyInGPS.X = gpsPosition.X;
            dPreviousWhenNotDirectlyInGPS.Y = gpsPosition.Y;
            dPreviousWhenNotDirectlyInGPS.Z = gpsPosition.Z;

            // The project offset is removed only after the reference above has been stored.
            WithDrawValueToSubtract();

            // Single antennas feed the centre estimator on every message. Dual antennas feed it
            // only during a radius estimation; otherwise their centre comes from the antenna
            // geometry in BoomDirectionWithTwoAntennas_and_CircleCenter.
            switch (typeOfPositionSystem)
            {
                case TypeOfPositionSystem.Single_GPS:
                    CirclecentreCalc();
                    break;
                case TypeOfPositionSystem.Double_GPS:
                    if (bEstimRadiusWithAntenna1of2)
                        CirclecentreCalc();
                    break;
            }

            // Direction is computed after the centre update, so the single-antenna angle uses the
            // newest centre.
            CalculateDirection();
            // Updates the driving direction for single-antenna systems.
            SetDirectionIfNotFoundOneAntenna();

            // Doser modes with antennas on the blade or back tool update the driving direction by
            // the same anchor rule as SetDirectionIfNotFoundOneAntenna.
            if (UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.SelectedMode)
                || UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.SelectedMode)
                )
            {

                // Example: with newer anchor (0,0) and older anchor (−0.6,0), a position (0.4,0.3)
                // is exactly 0.5 away, so the anchors stay and the direction is atan2(0.3, 1.0) ≈
                // 0.29. A position (0.6,0) is 0.6 away, so the anchors shift to (0,0) and (0.6,0)
                // and the direction becomes 0.
                if (dVector3.Subtract(dPreviousBeforeLimit, gpsPosition).Length() > dLimitBeforeChangingPrevPint)
                {
                    dPreviousPreviousBeforeLimit.X = dPreviousBeforeLimit.X;
                    dPreviousPreviousBeforeLimit.Y = dPreviousBeforeLimit.Y;
                    dPreviousPreviousBeforeLimit.Z = dPreviousBeforeLimit.Z;

                    dPreviousBeforeLimit.X = gpsPosition.X;
                    dPreviousBeforeLimit.Y = gpsPosition.Y;
                    dPreviousBeforeLimit.Z = gpsPosition.Z;

                    DirectionDrivingDoser = Math.Atan2(gpsPosition.Y - dPreviousPreviousBeforeLimit.Y,
                            gpsPosition.X - dPreviousPreviousBeforeLimit.X);
                }
                else
                {
                    DirectionDrivingDoser = Math.Atan2(gpsPosition.Y - dPreviousPreviousBeforeLimit.Y,
                            gpsPosition.X - dPreviousPreviousBeforeLimit.X);
                }
            }
        }

        private void SetDirectionIfNotFoundOneAntenna()
        {
            // Single-antenna systems take a new anchor only after more than 0.5 of movement in
            // three dimensions. The direction is always measured from the older anchor, so small
            // jitter does not swing it.
            if (typeOfPositionSystem == TypeOfPositionSystem.Single_GPS)

                if (dVector3.Subtract(dPreviousBeforeLimit, gpsPosition).Length() > dLimitBeforeChangingPrevPint)
                {
                    dPreviousPreviousBeforeLimit.X = dPreviousBeforeLimit.X;
                    dPreviousPreviousBeforeLimit.Y = dPreviousBeforeLimit.Y;
                    dPreviousPreviousBeforeLimit.Z = dPreviousBeforeLimit.Z;

                    dPreviousBeforeLimit.X = gpsPosition.X;
                    dPreviousBeforeLimit.Y = gpsPosition.Y;
                    dPreviousBeforeLimit.Z = gpsPosition.Z;

                    DirectionDrivingDoser = Math.Atan2(gpsPosition.Y - dPreviousPreviousBeforeLimit.Y,
                            gpsPosition.X - dPreviousPreviousBeforeLimit.X);
                }
                else
                {
                    DirectionDrivingDoser = Math.Atan2(gpsPosition.Y - dPreviousPreviousBeforeLimit.Y,
                            gpsPosition.X - dPreviousPreviousBeforeLimit.X);
                }
        }

        /// <summary>
        /// Sets the GPS position, filtered while the machine stands still and no transformation is active.
        /// </summary>
        private void SetGPSPosition()
        {
            // Blends only when the parser's position is within 0.05 horizontally of the last value
            // and no transformation (geoid, local, projection or XYZ shift) is active. Otherwise
            // the new position is taken directly.
            if (dVector3.Subtract(dIncomingGPSPosCom1, extractGPSInfoCOM1.vGPS_Position).LengthXY() <
                    dLimitGPSStillRadius &&
                    transClass.bDoGeoid == false &&
                    transClass.bDoLocalTrans == false &&
                    transClass.bDoProjection == false &&
                    transClass.bDoXYZShift == false)
            {
                dIncomingGPSPosCom1.X = dOldValueValGPS * dIncomingGPSPosCom1.X +
                                            dNewValueValGPS * extractGPSInfoCOM1.vGPS_Position.X;
                dIncomingGPSPosCom1.Y = dOldValueValGPS * dIncomingGPSPosCom1.Y +
                                            dNewValueValGPS * extractGPSInfoCOM1.vGPS_Position.Y;
                dIncomingGPSPosCom1.Z = dOldValueValGPS * dIncomingGPSPosCom1.Z +
                                            dNewValueValGPS * extractGPSInfoCOM1.vGPS_Position.Z;
            }
            else
            {
                dIncomingGPSPosCom1.X = extractGPSInfoCOM1.vGPS_Position.X;
                dIncomingGPSPosCom1.Y = extractGPSInfoCOM1.vGPS_Position.Y;
                dIncomingGPSPosCom1.Z = extractGPSInfoCOM1.vGPS_Position.Z;
            }

            gpsPosition.X = dIncomingGPSPosCom1.X;
            gpsPosition.Y = dIncomingGPSPosCom1.Y;
            gpsPosition.Z = dIncomingGPSPosCom1.Z;

            // The receiver position is published as the filtered raw position only when no
            // transformation is active.
            if (transClass.bDoGeoid == false &&
                transClass.bDoLocalTrans == false &&
                transClass.bDoProjection == false &&
                transClass.bDoXYZShift == false)
                SetRawPositionFiltered();
        }

        /// <summary>
        /// Sets the raw position filtered.
        /// </summary>
        private void SetRawPositionFiltered()
        {
            extractGPSInfoCOM1.dRawGPSPossFiltered.X = gpsPosition.X;
            extractGPSInfoCOM1.dRawGPSPossFiltered.Y = gpsPosition.Y;
            extractGPSInfoCOM1.dRawGPSPossFiltered.Z = gpsPosition.Z;
        }

        /// <summary>
        /// Boomdirections the with two antennas_ and_ circle center.
        /// </summary>
        /// <returns></returns>
        private float BoomDirectionWithTwoAntennas_and_CircleCenter()
        {
            // The body-frame antenna vector is used as it is; only the slew-centre vector is
            // tilted.
            vAnt1Ant2 = vBody_Ant1Ant2;

            vAnt1SlewCenter = vBody_Ant1SlewCenter;
            // Tilts the antenna-1-to-slew-centre body vector by the negative pitch and roll from
            // the sensor supervisor, without yaw, giving its offset on the tilted machine.
            vAnt1SlewCenter.TransformCoordinate(
                Matrix.RotationYawPitchRoll(0, -mainMenuForm.serialPortSupervisor.fPitchAngle_UpdatedFromGetPitchAngle,
                    -mainMenuForm.serialPortSupervisor.fRollAngle_UpdatedFromGetRollAngle));

            extractGPSInfoCOM1.DirectionTwoAntenna_Is(); // directions with "new offset"
            // Angle of the tilted centre vector, used below to turn the yaw into the heading
            // towards the centre.
            fAbsAngle_Ant1SlewCenter_wrt_Zaxis = MathLibrary.DirectionAngleBjorn(vAnt1SlewCenter);
            fYawAngleBoomDualAntenna =
                SetYawAngleBoomDualAntennaBEB(mainMenuForm.serialPortSupervisor.fPitchAngle_UpdatedFromGetPitchAngle,
                    mainMenuForm.serialPortSupervisor.fRollAngle_UpdatedFromGetRollAngle);

            // A yaw within one degree of the filtered value is blended 80/20. If it is within one
            // degree only after shifting the filtered value by +2π or −2π, the shift is applied
            // first; any bigger change replaces the filtered value. Filtered 6.28 and new 0.005:
            // only the −2π test passes, filtered becomes −0.0032, and the blend gives
            // 0.8·(−0.0032) + 0.2·0.005 ≈ −0.0015.
            if (Math.Abs(fYawAngleBoomDualAntenna_FILTERED - fYawAngleBoomDualAntenna) < fMaxVariation_Heading)
            {
                fYawAngleBoomDualAntenna_FILTERED = Convert.ToSingle(dOldValueValGPS) *
                                                        fYawAngleBoomDualAntenna_FILTERED +
                                                        Convert.ToSingle(dNewValueValGPS) * fYawAngleBoomDualAntenna;
            }
                // Hvis forskellen er mindre end den maksimalt tilladte udskiftning af vinkel giv da den nuvaerende filter multipliceret med forholdet plus ny vinkel multipliceret med forholdet
            else if (Math.Abs(fYawAngleBoomDualAntenna_FILTERED + 2 * Math.PI - fYawAngleBoomDualAntenna) <
                     fMaxVariation_Heading)
            {
                fYawAngleBoomDualAntenna_FILTERED = fYawAngleBoomDualAntenna_FILTERED + Convert.ToSingle(2 * Math.PI);
                fYawAngleBoomDualAntenna_FILTERED = Convert.ToSingle(dOldValueValGPS) *
                                                        fYawAngleBoomDualAntenna_FILTERED +
                                                        Convert.ToSingle(dNewValueValGPS) * fYawAngleBoomDualAntenna;
            }
                // hvis filtret + 2 pi minus den nye vinkel er mindre end maks udskiftning af vinkel s&Atilde;¥ l&Atilde;&yen;g 2 pi i den nuv. filter v&Atilde;¥rdi/beregn derefter nye vinkle som ovenfor
            else if (Math.Abs(fYawAngleBoomDualAntenna_FILTERED - 2 * Math.PI - fYawAngleBoomDualAntenna) <
                     fMaxVariation_Heading)
            {
                fYawAngleBoomDualAntenna_FILTERED = fYawAngleBoomDualAntenna_FILTERED - Convert.ToSingle(2 * Math.PI);
                fYawAngleBoomDualAntenna_FILTERED = Convert.ToSingle(dOldValueValGPS) *
                                                        fYawAngleBoomDualAntenna_FILTERED +
                                                        Convert.ToSingle(dNewValueValGPS) * fYawAngleBoomDualAntenna;
            }
            else
            {
                fYawAngleBoomDualAntenna_FILTERED = fYawAngleBoomDualAntenna;
            }

            /* f&Atilde;&yen;lgende.
             * Drejningspunktets orientering i forh&Atilde;&yen;ld til antennernes directionsretning -
             * minus (2 x pi - den absolutte art+zaxis v&Atilde;¥rdi) giver den absrt+zaxis
             */
            fHeading_Ant1SlewCenter_FILTERED = fYawAngleBoomDualAntenna_FILTERED -
                                               (Convert.ToSingle(2 * Math.PI) - fAbsAngle_Ant1SlewCenter_wrt_Zaxis);

            // Yaw 1.0 with a centre-vector angle of 6.0 gives 1.0 − (2π − 6.0) ≈ 0.717. Yaw 0.1
            // with the same angle gives −0.183, which becomes about 6.100 after adding 2π.
            if (fHeading_Ant1SlewCenter_FILTERED < 0)
                fHeading_Ant1SlewCenter_FILTERED = Convert.ToSingle(2 * Math.PI) +
                                                   fHeading_Ant1SlewCenter_FILTERED;

            /* Fra x og z komponenten i vAnt1SlewCenter (som bruges til antennernes orientering)
                     * beregnes radius for det indre omdrejningspunkt drejningspunktet.
                     * Ant1 til N med sidste element z+0
                     * venstre mod h&Atilde;&yen;jre, h&Atilde;&yen;jre mod venstre
                     * inderste mod yderste, yderste mod inderste
                     */
            fRadiusSlewCenter_HorizontalPlane = (float)Math.Sqrt(Math.Pow(vAnt1SlewCenter.X, 2) + Math.Pow(vAnt1SlewCenter.Z, 2));

            // The centre is placed that horizontal distance from antenna 1 along the heading, with
            // cos on X and sin on Y by way of sin(π/2 − h) and cos(π/2 − h).
            calcCentreOfCircle.vPreviousCentreOfSpehere.X = gpsPosition.X +
                                                            fRadiusSlewCenter_HorizontalPlane *
                                                            (float)
                                                            Math.Sin(Math.PI / 2 -
                                                                     fHeading_Ant1SlewCenter_FILTERED);
            calcCentreOfCircle.vPreviousCentreOfSpehere.Y = gpsPosition.Y +
                                                            fRadiusSlewCenter_HorizontalPlane *
                                                            (float)
                                                            Math.Cos(Math.PI / 2 -
                                                                     fHeading_Ant1SlewCenter_FILTERED);

            // The centre height is antenna 1's height plus the tilted vector's vertical Y
            // component. The method returns the filtered boom yaw, which CalculateDirection stores
            // as fDirection, not the heading to the centre.
            calcCentreOfCircle.vPreviousCentreOfSpehere.Z = gpsPosition.Z + vAnt1SlewCenter.Y;

            /* GPS position fra Antennerne er i forstevenen.
                    * De n&Atilde;&yen;dvendige beregninger foretages derfor m&Atilde;¥ling omkring drejningspunktet.
                    */
            return fYawAngleBoomDualAntenna_FILTERED;
        }
        #endregion
    }
}
