/*
 * Collects the value types and constants that many parts of the program share. These are enums for
 * project, GPS, sensor, radio and wizard choices, plain structs that carry project setup and
 * calculation results, fixed strings for KOF and LandXML handling, and layouts matching Win32
 * time, time-zone and token-privilege structures. No member holds behaviour, so the names, field
 * order and enum ordering are what other code relies on. In every enum but DirectionsFacing the
 * first member is zero, so a zero-filled struct field reads as that first member.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using ClassDefinitions;
using ZalriVia.MainMenu;

namespace ZalriVia
{
/// <summary>
/// Values run in declaration order from PlaneDigging = 0 to TrenchWithOffset = 8, so a stored or
/// cast integer maps by position, and inserting a member mid-list shifts every later value.
/// </summary>
[global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public     enum Possible_Projects_OneDTwoD { PlaneDigging, SingleGradeDigging, DualGradeDigging, TrenchDigging, ProfileDigging, CanalDigging, WallDigging, Bucketdefined, TrenchWithOffset }
    /// <summary>
    /// Identifies one joystick by name and id, plus a bLeft flag; the fields are internal, so only
    /// this assembly can set them although the struct is public.
    /// </summary>
    public struct JoystickStruct
    {
        internal string sName;
        internal string sId;
        internal bool bLeft;
    }
/// <summary>
/// Protocols are numbered 0 to 7 in listed order, Simplex being 0 and PdlFst 7.
/// </summary>
[global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]

    public     enum RadioProtocol { Simplex, Trimtalk, PDLGmsk, Satel3AS, PDL4FSK, SatelEasy, TrimtalkP, PdlFst };

    /// <summary>
    /// SoundBothBelowAndOn is 3, numerically SoundWhenOnTarget (1) OR SoundWhenBelowTarget (2), but
    /// with no Flags attribute that is only a coincidence of ordering and the members are plain
    /// values.
    /// </summary>
    [global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    enum SoundSetting { NoSound, SoundWhenOnTarget, SoundWhenBelowTarget, SoundBothBelowAndOn };

    /// <summary>
    /// Result of relating a point to a profile line: the point and its normal coordinate, profile
    /// number, distance, inside flag and direction, plus nearest and second point indices in both
    /// the Vector3 array and the clothoid line.
    /// </summary>
    public struct ProfileNumberDistanceAndCoordinate
    {
        internal Microsoft.WindowsMobile.DirectX.Vector3 Coordinate;
        internal Microsoft.WindowsMobile.DirectX.Vector3 vNormalCoordinate;
        internal double dProfileNumber;
        internal double dDistanceFromVector;
        internal bool bInsideProfile;
        internal float fDirection;
        /// <summary>
        /// The int index fields are 0 in a fresh struct, which is also a valid array index, so a
        /// zeroed record looks the same as one whose nearest point is element 0.
        /// </summary>
        internal int iNearestPointVector3Array;
        internal int iSecondPointVector3Array;
        internal int iSecondPointClothoidLine;
        internal int iNearestPointClothoidLine;
        internal Microsoft.WindowsMobile.DirectX.Vector3 vCenterLineDirectionVector;
        internal Microsoft.WindowsMobile.DirectX.Vector3 vStartPointCenterLineDirectionVector;
    }
/// <summary>
/// TwoPoints is 0 and Point_Direction_AndGrade is 1, so a zeroed setup struct starts in TwoPoints
/// mode.
/// </summary>
[global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    //Internal enums

    public     enum TypeOfVectorSetup { TwoPoints, Point_Direction_AndGrade };
/// <summary>
/// Projections are numbered 0 to 10 in listed order, with TransverseMercator as 0 and the default.
/// </summary>
[global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public     enum TYpeOfProjection { TransverseMercator, UniversalTransverseMercator, doubleStereographic, Dutch, Belgium, LambertConical, HotineObliqueMercatorSwitzerland, LambertConicalOneCenterLine, LambertConicalOneCenterLineWestOrientated, HotineObliqueMercatorVariantA, HotineObliqueMercatorVariantB };
/// <summary>
/// OK is 0, so a zero-initialised status reads as OK rather than NotOK.
/// </summary>
[global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]

    public     enum StatusLineCondition { OK, NotOK, Questionable };

    /// <summary>
    /// Shares its first seven fields, in the same order, with SingleGradeStruct and TrenchStruct,
    /// and adds wall grade, height to bottom and an end extension; it holds both forms named by
    /// TypeOfVectorSetup, a second coordinate as well as a grade with a direction.
    /// </summary>
    public struct ProfileStruct
    {
        internal WayToChoosePoint wayToChooseFirstPoint;
        internal WayToChoosePoint wayTooChooseSecondPoint;
        internal TypeOfVectorSetup typeOfVectorSetup;
        internal ZalriVia.Business.Kinematics.dVector3 FirstPoint;
        internal ZalriVia.Business.Kinematics.dVector3 SecondCoordinate;
        internal float Grade;
        internal float Direction;
        internal float WallGrade;
        internal float HeightToBottom;
        internal float fMetersToAddEachEnd;
    }

    /// <summary>
    /// Same leading fields as ProfileStruct without the wall, height and end-extension values.
    /// </summary>
    public struct SingleGradeStruct
    {
        internal WayToChoosePoint wayToChooseFirstPoint;
        internal WayToChoosePoint wayTooChooseSecondPoint;
        internal TypeOfVectorSetup typeOfVectorSetup;
        internal ZalriVia.Business.Kinematics.dVector3 FirstPoint;
        internal ZalriVia.Business.Kinematics.dVector3 SecondCoordinate;
        internal float Grade;
        internal float Direction;
    }

    /// <summary>
    /// Only one point and how it was chosen; since WayToChoosePoint.File is 0, a zeroed struct
    /// reports File.
    /// </summary>
    public struct PlaneStruct
    {
        internal ZalriVia.Business.Kinematics.dVector3 FirstCoordinate;
        internal WayToChoosePoint wayToChooseFirstPoint;
    }

    /// <summary>
    /// Holds every ProfileStruct field plus BottomWidth, which sits between Direction and
    /// WallGrade.
    /// </summary>
    public struct TrenchStruct
    {
        internal WayToChoosePoint wayToChooseFirstPoint;
        internal WayToChoosePoint wayTooChooseSecondPoint;
        internal TypeOfVectorSetup typeOfVectorSetup;
        internal ZalriVia.Business.Kinematics.dVector3 FirstPoint;
        internal ZalriVia.Business.Kinematics.dVector3 SecondCoordinate;
        internal float Grade;
        internal float Direction;
        internal float BottomWidth;
        internal float WallGrade;
        internal float HeightToBottom;
        internal float fMetersToAddEachEnd;
    }

    /// <summary>
    /// Result of relating a point to a string line: inside-range flag, delta to the line, distance,
    /// the two point numbers, angle and whether it runs the same way as the vector.
    /// </summary>
    public struct StringLineCalcStruct
    {
        internal bool bInsideProfileNumber;
        internal Microsoft.WindowsMobile.DirectX.Vector3 deltaValueCoordinate;
        internal float fDistance;
        internal int iNumberFirstPoint;
        internal int iNumberSecondPoint;
        internal float fAngle;
        internal bool bSameDirectionAsVector;
    }

    /// <summary>
    /// Fields follow the Win32 SYSTEMTIME order, year through milliseconds, and C# lays structs out
    /// sequentially by default, so its memory layout matches that native structure.
    /// </summary>
    public struct SYSTEMTIME
    {
        internal short year;
        internal short month;
        internal short dayOfWeek;
        internal short day;
        internal short hour;
        internal short minute;
        internal short second;
        internal short milliseconds;
    }

    /// <summary>
    /// Angle conversions and fixed values; the double and float pairs hold the same quantity at two
    /// precisions, so float arithmetic needs no cast.
    /// </summary>
    internal static class UseFul_Constants
    {
        /// <summary>
        /// deg2rad is π/180: 90 × 0.0174533 = 1.5708, which equals dPiHalf.
        /// </summary>
        internal const double deg2rad = 0.017453292519943295;
        /// <summary>
        /// rad2deg is 180/π, the inverse, so x × deg2rad × rad2deg gives back x up to rounding.
        /// </summary>
        internal const double rad2deg = 57.29577951308232;
        internal const float fRad2deg = 57.295776f;
        internal const float fdeg2rad = 0.017453292f;
        /// <summary>
        /// gon2rad is π/200, since a full turn is 400 gon: 100 gon × 0.0157080 = 1.5708, a right
        /// angle.
        /// </summary>
        internal const double gon2rad = 0.015707963267948967;
        /// <summary>
        /// Starts and ends with a backslash, so it fits directly between a root path and a file
        /// name by concatenation; as the second argument to Path.Combine it counts as rooted and
        /// replaces the first path.
        /// </summary>
        internal const string sZalriViaBackupFolderName = "\\ZalriVia_Backup\\";
        /// <summary>
        /// π/2 in double and float; fPi is π rounded to float.
        /// </summary>
        internal const double dPiHalf = 1.5707963267948966;
        internal const float fPiHalf = 1.5707964f;
        internal const float fPi = 3.1415927f;
        internal const double DistanceToAllowProjectSetup = 10000d;
    }
/// <summary>
/// File is 0, so an unset WayToChoosePoint field in the setup structs reads as File.
/// </summary>
[global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]

    public     enum WayToChoosePoint { File, Bucket, Type };
/// <summary>
/// Bucket types numbered 0 to 3; Regular is the default.
/// </summary>
[global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]

    public     enum TypeOfBucketEnum { Regular, tilt, rotortilt, drill };
/// <summary>
/// Origin of a project file, numbered 0 to 3 in listed order.
/// </summary>
[global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]

    public     enum SourceOfProjectFile { MadeInZalriVia, USBPen, ZalriViaOffice, Cyrerex };
[global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]

    public     enum enumReferenceMode { RefLaser, RefBucket };

}

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects
{
/// <summary>
/// ProjectsForm is 0 and the default; DiggingWindow is 1.
/// </summary>
[global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public     enum ToGoToWhenBackPushed { ProjectsForm, DiggingWindow };
}

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.BackGroundMap
{
/// <summary>
/// The three members are 0, 1 and 2 in listed order.
/// </summary>
[global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public     enum TypeOfCallBackGroundMap { NewBackGroundMap, AddCoordinateExisting, ChangeCoordinateExisting };
}

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.Export
{
    /// <summary>
    /// Settings for one documentation export: selection rule, day count, file type, file name for a
    /// single export, USB path, project name, destination and site.
    /// </summary>
    public struct ExportDocSettings
    {
        internal WayToChooseExportDoc wayToChooseExportDoc;
        internal int iNumberOfDays;
        internal TypesOfDocToExport typesOfDocToExport;
        internal string sFileNameWhenSingle;
        internal string sUSBPath;
        internal string sProjectName;
        internal WhereToTransfer whereToTransfer;
        internal ClassDefinitions.SiteClass Site;
    }

    [global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    enum TypesOfDocToExport { Kof, csv };

    /// <summary>
    /// NumberOfDays is 0, so a zeroed ExportDocSettings selects the day-count rule with
    /// iNumberOfDays also at 0.
    /// </summary>
    [global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    enum WayToChooseExportDoc { NumberOfDays, LastDay, LastWeek, Single };

    /// <summary>
    /// USBStick is 0, the destination of a zeroed settings struct.
    /// </summary>
    [global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    enum WhereToTransfer { USBStick, ZalriViaWebDatabase };
}

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.Kof
{
    /// <summary>
    /// Record prefixes for KOF text; each includes its leading space as part of the stored string.
    /// </summary>
    internal static class Kof_Codes
    {
        /// <summary>
        /// Header and Coordinate are three characters each, a space then two digits.
        /// </summary>
        internal const string Header = " 00";
        internal const string Coordinate = " 05";
        /// <summary>
        /// Line start and end codes bracket the coordinate lines that form one polyline; the SelvaTro
        /// pair is an alternative pair of codes.
        /// </summary>
        internal const string LineEnd = " 09 99";
        internal const string LineStart = " 09 91";
        internal const string LineStartSelvaTro = " 09 93";
        internal const string LineEndsSelvaTro = " 09 96";
    }
/// <summary>
/// Documentation is the only member and has value 0.
/// </summary>
[global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]

    public     enum TypeOfKof { Documentation };
}

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.HelpClasses
{
/// <summary>
/// Radians is the only member, value 0.
/// </summary>
[global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public     enum AngleRepresantion { Radians };

    /// <summary>
    /// One horizontal alignment element: start X and Y, profile number, radius, bearing, clothoid
    /// parameter, end radius, length, and lineType naming which of the three element kinds it is.
    /// </summary>
    public struct ClothoidParams
    {
        internal double X;
        internal double Y;
        internal double dProfileNumber;
        internal double dRadius;
        internal double dBearing;
        internal double dClothoidParam;
        internal double dEndRadius;
        internal double dLength;
        internal LineType lineType;
    }
/// <summary>
/// StraightLine is 0, so a zeroed ClothoidParams describes a straight line.
/// </summary>
[global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]

    public     enum LineType { StraightLine, CircleCurve, Clothoid };

    /// <summary>
    /// Vertical alignment entry with profile number, height, a bRadius flag, length and radius.
    /// </summary>
    public struct TempProfileAllignment
    {
        internal double dProfileNumber;
        internal double dHeight;
        internal bool bRadius;
        internal double dLenght;
        internal double dRadius;
    }

    /// <summary>
    /// Vertical element at a profile number with elevation, slope, radius and distance, all double.
    /// </summary>
    public struct VerticalParams
    {
        internal double dProfileNumber;
        internal double dElevation;
        internal double dSlope;
        internal double dRadius;
        internal double dDistance;
    }

    /// <summary>
    /// Element, attribute and value names for LandXML handling, kept in one place so each spelling
    /// is written once.
    /// </summary>
    internal static class XML_Strings
    {
        internal const string Imperial = "Imperial";
        internal const string DocFileRef = "DocFileRef";
        internal const string StringCodes = "StringCodes";
        /// <summary>
        /// foot and Meter are values for the attribute named by LinearUnit.
        /// </summary>
        internal const string foot = "foot";
        internal const string StringCode = "StringCode";
        internal const string CgPoints = "CgPoints";
        internal const string CgPoint = "CgPoint";
        /// <summary>
        /// desc and Description hold the same text, as do Version and Manufacturerversion, so
        /// either name yields an identical string.
        /// </summary>
        internal const string desc = "desc";
        internal const string LinearUnit = "linearUnit";
        internal const string path = "path";
        internal const string Meter = "meter";
        internal const string Boundary = "Boundary";
        internal const string Contour = "Contour";
        internal const string elev = "elev";
        internal const string brkType = "brkType";
        internal const string Application = "Application";
        internal const string CreatedBy = "createdBy";
        internal const string Date = "date";
        internal const string Time = "time";
        internal const string Version = "version";
        internal const string Units = "Units";
        internal const string AngularUnit = "angularUnit";
        internal const string directionUnit = "directionUnit";
        /// <summary>
        /// ApplicationName and Line_length contain a space, which XML names cannot, so these can
        /// only appear as attribute or text values.
        /// </summary>
        internal const string ApplicationName = "Application name";
        internal const string Manufactuerer = "manufacturer";
        internal const string ManufactuererURL = "manufacturerURL";
        internal const string Manufacturerversion = "version";
        internal const string Author = "Author";
        internal const string ProjectName = "Project";
        internal const string name = "name";
        internal const string hidden = "hidden";
        internal const string LandXML = "LandXML";
        internal const string Description = "desc";
        internal const string Pnts = "Pnts";
        internal const string Faces = "Faces";
        internal const string Surfaces = "Surfaces";
        internal const string Surface = "Surface";
        internal const string SourceData = "SourceData";
        internal const string DataPoints = "DataPoints";
        internal const string Breakline = "Breakline";
        internal const string Breaklines = "Breaklines";
        internal const string PntList3D = "PntList3D";
        internal const string Line = "Line";
        internal const string staStart = "staStart";
        internal const string Line_length = "Line length";
        internal const string length = "length";
        internal const string Alignments = "Alignments";
        internal const string PlanFeature = "PlanFeature";
        internal const string Alignment = "Alignment";
        internal const string Curve = "Curve";
        internal const string rot = "rot";
        internal const string radius = "radius";
        internal const string chord = "chord";
        internal const string Start = "Start";
        internal const string Center = "Center";
        internal const string End = "End";
        internal const string ProfAlign = "ProfAlign";
        internal const string PVI = "PVI";
        internal const string CircCurve = "CircCurve";
        internal const string CoordGeom = "CoordGeom";
        internal const string Profile = "Profile";
        internal const string IrregularLine = "IrregularLine";
        internal const string PntList2D = "PntList2D";
        internal const string Feature = "Feature";
        internal const string code = "code";
        internal const string Property = "Property";
        internal const string value = "value";
        /// <summary>
        /// centerline and centreline cover both spellings so either form can be matched.
        /// </summary>
        internal const string centerline = "centerline";
        internal const string centreline = "centreline";
        internal const string label = "label";
        internal const string id = "id";
        internal const string P = "P";
        internal const string crvType = "crvType";
        internal const string arc = "arc";
        internal const string Spiral = "Spiral";
        internal const string spiType = "spiType";
        internal const string radiusStart = "radiusStart";
        internal const string radiusEnd = "radiusEnd";
        internal const string clothoid = "clothoid";
        /// <summary>
        /// INF is the LandXML text for an infinite radius, as at a spiral's straight end.
        /// </summary>
        internal const string INF = "INF";
        internal const string PI = "PI";
    }
}

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations
{
/// <summary>
/// Ellipsoids numbered 0 to 9 in listed order, GRS1980 being 0 and the default.
/// </summary>
[global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public     enum Ellipsoid { GRS1980, WGS84, Mod_Bessel, Bessel, Krassowsky, International_1924, Airy1830, Everest1830, TemporarySiteAustralia, Clarke1866 };
/// <summary>
/// TwoD is 0 and SevenParameters 1.
/// </summary>
[global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]

    public     enum TypeOfHelmert { TwoD, SevenParameters };
}

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    [global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    enum CPOS_OR_BASE { Base, CPOS };

    /// <summary>
    /// Both_COM1_And_COm2 is 2, a member of its own, not COM1 | COM2 (0 | 1 = 1, which is COM2).
    /// </summary>
    [global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    enum ComPortsUsed { COM1, COM2, Both_COM1_And_COm2 };

    /// <summary>
    /// Brands numbered 0 to 8; Veltebex and Veltebex_v1 are separate values 6 and 7.
    /// </summary>
    [global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    enum GPSBrand { Alrinor, Septentrio, SelvaTro, Trimble, Other, DataGrid, Veltebex, Veltebex_v1, ZalriVia_GNSS };

    /// <summary>
    /// Glonass_and_GPS is 2, its own member, not a bit combination of GPS (0) and Glonass (1).
    /// </summary>
    [global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    enum GPS_Or_Glonass { GPS, Glonass, Glonass_and_GPS };

    /// <summary>
    /// Eleven sentence setups numbered 0 to 10; a combined entry such as HDT_and_GGA is one value,
    /// not a bit mix.
    /// </summary>
    [global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    enum NMEA_Type { LLQ, PJK, PJK_and_HDT, GGA_Local, ORP, HRP_and_GGA, HRP_and_LLQ, NP_and_MP, GGA, HDT_and_GGA, PTPSR_And_GGA };
/// <summary>
/// Single_GPS is 0, Double_GPS 1.
/// </summary>
[global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]

    public     enum TypeOfPositionSystem { Single_GPS, Double_GPS };
}

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes
{
/// <summary>
/// Member values are positions 0 to 7, not the numbers in the names: PredDiffCodePos_253 is 4 and
/// UNKNOWN is 7, so casting a raw 253 to this enum does not give PredDiffCodePos_253.
/// </summary>
[global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public     enum EnumORPsolutionTypeFlag { ComputedPosNotAvailable_0, DiffCodePos_1, DiffPhasePos_2, NondiffPos_3, PredDiffCodePos_253, PredDiffPhasePos_254, PredNondiffPos_255, UNKNOWN };
/// <summary>
/// Values are set explicitly and match the NMEA GGA fix-quality field: 0 invalid, 1 standalone, 2
/// DGPS, 4 RTK fixed, 5 float RTK; 3 has no member, so casting 3 yields an unnamed value.
/// </summary>
[global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]

    public     enum FixQuality { Invalid = 0, Standalone = 1, RealTimeKineMatic = 4, Float_RTK = 5, DGPS = 2 };
}

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem
{
    /// <summary>
    /// Backed by a byte starting at 1, so default(DirectionsFacing) is 0, which names no direction;
    /// forward is 1 through down at 6.
    /// </summary>
    public enum DirectionsFacing : byte { forward = 1, backward = 2, right = 3, left = 4, up = 5, down = 6 };
}

namespace ZalriVia.MainMenu.Settings.Hardware.ProgramSettings.Regional.SystemTime
{
    /// <summary>
    /// Win32 LUID, a 64-bit locally unique identifier split into low and high 32-bit halves, low
    /// half first.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct LUID
    {
        internal uint LowPart;
        internal uint HighPart;
    }

    /// <summary>
    /// A LUID followed by its attribute flags, the entry type of a token privilege list.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct LUID_AND_ATTRIBUTES
    {
        internal LUID Luid;
        internal uint Attributes;
    }

    /// <summary>
    /// Same field order as SYSTEMTIME, laid out sequentially by default; each short is marshalled
    /// as an unsigned 16-bit value so the native fields keep their width inside
    /// TimeZoneInformation.
    /// </summary>
    internal struct SystemTime
    {
        [MarshalAs(UnmanagedType.U2)]
        internal short Year;
        [MarshalAs(UnmanagedType.U2)]
        internal short Month;
        [MarshalAs(UnmanagedType.U2)]
        internal short DayOfWeek;
        [MarshalAs(UnmanagedType.U2)]
        internal short Day;
        [MarshalAs(UnmanagedType.U2)]
        internal short Hour;
        [MarshalAs(UnmanagedType.U2)]
        internal short Minute;
        [MarshalAs(UnmanagedType.U2)]
        internal short Second;
        [MarshalAs(UnmanagedType.U2)]
        internal short Milliseconds;
    }

    /// <summary>
    /// Holds exactly one LUID_AND_ATTRIBUTES inline, so it describes a single privilege, matching a
    /// PrivilegeCount of 1.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct TOKEN_PRIVILEGE
    {
        internal uint PrivilegeCount;
        internal LUID_AND_ATTRIBUTES Privilege;
    }

    /// <summary>
    /// Matches the Win32 TIME_ZONE_INFORMATION layout: the names are fixed inline Unicode buffers
    /// and the two dates use the marshalled SystemTime above.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct TimeZoneInformation
    {
        /// <summary>
        /// Bias is in minutes with UTC = local time + Bias, so a zone one hour ahead of UTC has
        /// Bias -60.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        internal int Bias;
        /// <summary>
        /// ByValTStr with SizeConst 32 reserves 32 characters including the terminator, so a longer
        /// name is cut when marshalled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        internal string StandardName;
        internal SystemTime StandardDate;
        [MarshalAs(UnmanagedType.I4)]
        internal int StandardBias;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        internal string DaylightName;
        internal SystemTime DaylightDate;
        [MarshalAs(UnmanagedType.I4)]
        internal int DaylightBias;
    }
}

namespace ZalriVia.MainMenu.Settings.Mode
{
    /// <summary>
    /// Address and port are both kept as strings, so the port is text until parsed into a number.
    /// </summary>
    public struct sZaltetroSettingsStruct
    {
        internal string sIpAdress;
        internal string sPort;
    }
}

namespace ZalriVia.MainMenu.Settings.ProgramSettings
{
/// <summary>
/// Values 0 to 4 in listed order.
/// </summary>
[global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public     enum enumInsertUSBStickFormCreatedBy { NewZalriViaVersionFoundForm, OlderZalriViaVersionFoundForm, PrepareProgramUpdateForm, PrepareSystemBackupForm, AreYouSureImportForm };
}

namespace ZalriVia.MainMenu.Settings.SensorSettings
{
/// <summary>
/// FilterConstantCalibration is 0, the value of a zeroed field.
/// </summary>
[global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public     enum PointInSequence { FilterConstantCalibration, KickInValueCalibration, KickInValueCalibrationWithMovement };
/// <summary>
/// NONE_DO_NOT_PLOT is 2, so a zeroed value selects Compass_XY_Raw, not no plot.
/// </summary>
[global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]

    public     enum enumTypeOfPlot { Compass_XY_Raw, Compass_XY_Calibrated, NONE_DO_NOT_PLOT };
}

namespace ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor
{
    /// <summary>
    /// Seven direction targets numbered 0 to 6; PitchRollCompassDirection is 0.
    /// </summary>
    [global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    enum CurrentSensorDirection { PitchRollCompassDirection, BoomDirection, ArticBoomDirection, ArticArmDirection, ArmDirection, BucketDirection, TiltBucketDirection };

    /// <summary>
    /// Same sensor order as CurrentSensorDirection, but pitch and roll are split, so from Boom
    /// onward an offset's value is its direction's value plus one (BoomDirection 1, BoomOffset 2).
    /// </summary>
    [global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    enum CurrentSensorOffset { PitchOffset, RollOffset, BoomOffset, ArticBoomOffset, ArticArmOffset, ArmOffset, BucketOffset, TiltBucketOffset };
}

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows
{
/// <summary>
/// Eight earlier forms numbered 0 to 7; MainMenuFormWizard is 0.
/// </summary>
[global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public     enum PreviousForm { MainMenuFormWizard, DiggingSettingsWizard, DiggingSettings, WizardDiggingSettingsSummary, MainMenuWizardSummary, newDiggingsSettingsWizard, newDiggingsSettingsWizardSummary, ZalriViaGPSWizard };

    /// <summary>
    /// DiggingForm is 0 and the default.
    /// </summary>
    [global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    enum enumCurrentDiggingMode { DiggingForm, TrenchDiggingForm, GradeDiggingForm };
}

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests
{
/// <summary>
/// Rod 0, Excavator 1, Type 2.
/// </summary>
[global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public     enum RodOrExcavator { Rod, Excavator, Type };
}

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows
{
/// <summary>
/// YesNoForm is 0, Menu 1.
/// </summary>
[global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public     enum FromYesNoForm_Or_Menu { YesNoForm, Menu };
/// <summary>
/// Nine wizard steps: the six place-and-move steps take 0 to 5 and the three MeasureAfter steps
/// take 6 to 8.
/// </summary>
[global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]

    public     enum PointInSequenceVerifyWizard { PlaceBucketOnGroundAndMark, LiftBucketTwoMeters, ExtendBucketFully, MoveExtendedBucketTilTwoMeters, TakeBucketFullyIn, MoveInTakenBucketTilTwoMeters, MeasureAfter_LiftingTwoMeters, MeasureAfter_ExtendingBucket, MeasureAfter_TakingBucketIn };
}

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot
{
/// <summary>
/// FirstPart 0 through ThirdPart 2.
/// </summary>
[global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public     enum PointInSequenceTroubleShootWizard { FirstPart, SecondPart, ThirdPart };
}

namespace ZalriVia.Zaltetro_Calveza
{
    /// <summary>
    /// Regular is 0, refline 1, point 2.
    /// </summary>
    [global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    enum ZaltetroDiggingMode { Regular, refline, point };

    /// <summary>
    /// turn is 0, so a zeroed status reads as turn rather than noContact (3).
    /// </summary>
    [global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    enum ZaltetroStatus { turn, centerfound, error, noContact };
}

namespace ZalriVia.Sensor.SerialPortIO
{
/// <summary>
/// Normal is 0 and WestermanWithImpact 2.
/// </summary>
[global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public     enum RegularAngleSensorFilter { Normal, Westerman, WestermanWithImpact };
/// <summary>
/// None is 0 and One to Six take the values 1 to 6, so each number word equals its integer;
/// EXIT_LOOP is 7, the value after the last address.
/// </summary>
[global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]

    public     enum enumAddressOfLastSensorInChain { None, One, Two, Three, Four, Five, Six, EXIT_LOOP };
/// <summary>
/// TryAgain 0, Abort 1, NONE_EXIT 2.
/// </summary>
[global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]

    public     enum enumRF_Switch_Failed_UserDecidedTo { TryAgain, Abort, NONE_EXIT };
/// <summary>
/// Values are positions, not the hex in the names: ERROR_RF_Mismatch_Btw_Sensors is 0, CH1_0x1A is
/// 1 up to CH16_0x0B at 16, and NONE_EXIT 17, so the channel number in each name equals its enum
/// value.
/// </summary>
[global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]

    public     enum enumRadioChannelNumber { ERROR_RF_Mismatch_Btw_Sensors, CH1_0x1A, CH2_0x19, CH3_0x18, CH4_0x17, CH5_0x16, CH6_0x15, CH7_0x14, CH8_0x13, CH9_0x12, CH10_0x11, CH11_0x10, CH12_0x0F, CH13_0x0E, CH14_0x0D, CH15_0x0C, CH16_0x0B, NONE_EXIT };
}
