/*
 * Writes stored machines, their buckets or blades, sensor serial numbers and logged coordinate
 * checks into one XML kit, and reads such a kit back to create the excavators and backhoes not yet
 * present. Export starts in WriteMachines, which deletes any file at the path, opens one XmlWriter
 * and hands it to the machine writers, then WriteSensors, then WriteCoordinateControls; each opens
 * and closes its own elements under the ZalriViaInfo root. The machine and bucket writers call
 * StoreCurrentExcavator or StoreCurrentBucket for every entry before reading its values, and
 * afterwards pass back the name captured at the start. Import starts in ReadMachines: it checks
 * the root and the length unit, hands each Machine element to ImportMachine and its buckets to
 * ImportBucket, and collects the outcome in a KitImportResult. Angles are written in degrees
 * (stored value times 57.29578) and divided by the same factor on the way back in.
 */
using ZalriVia.Business.Entities;
using ZalriVia.Geodesy;
using System;
using System.Xml;

using System.Xml.Xsl;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.IO;
using CoordinateControlClass = ClassDefinitions.CoordinateControlClass;



namespace ZalriVia.DataMigration
{
    /// <summary>
    /// Static exporter that writes every stored machine setup, its buckets or blades, the sensor
    /// serial numbers and the logged position checks into one XML file under a ZalriVia root
    /// element. The writers read through mainMenuForm.ex and change its current machine and bucket
    /// as they go, so they must not run while anything else depends on that selection.
    /// </summary>
    public static class KitsXMLExportImport
    {

        // XML tag names for machines
        private const string TiltSensorPlacement = "TiltSensorPlacement";
        private const string Blade = "Blade";
        private const string DoserHeight = "DoserHeight";
        private const string DoserLength = "DoserLength";
        private const string Blades = "Blades";
        private const string Wheelloader = "Wheelloader";
        private const string PitchRollSensorCalibrated = "PitchRollSensorCalibrated";
        private const string PitchOffset = "PitchOffset";
        private const string RollOffset = "RollOffset";
        /// <summary>
        /// Machines wraps one Machine element for every machine of every type; ReadMachines finds
        /// them by the relative path Machines/Machine under the root.
        /// </summary>
        private const string Machines = "Machines";
        private const string Machine = "Machine";
        /// <summary>
        /// Name is reused: under Machine it holds the text GetOnlyMachineNames returned, under
        /// Bucket or Blade the bucket name exactly as GetAllBucketNames gave it.
        /// </summary>
        private const string Name = "Name";
        /// <summary>
        /// Type is reused with three meanings: under Machine it holds one of Excavator, Backhoe,
        /// Doser or Wheelloader; under a bucket's Measurements it holds ReadTypeOfBucket's text;
        /// under Sensor it holds a sensor name or Coordinator.
        /// </summary>
        private const string Type = "Type";
        private const string Excavator = "Excavator";

        // XML tag names for sensors
        private const string Sensors = "Sensors";
        private const string SensorType = "SensorType";
        private const string SerialNumber = "SerialNumber";
        private const string Sensor = "Sensor";
        /// <summary>
        /// Name of the root element; ReadMachines refuses any document whose root has another name,
        /// so changing this value stops older kits from being read.
        /// </summary>
        private const string ZalriViaInfo = "ZalriViaInfo";

        // Measuremensts XML tags
        private const string Coordinator = "Coordinator";
        private const string Measurements = "Measurements";
        private const string BoomLength = "BoomLength";
        private const string ArmLength = "ArmLength";
        private const string ArticArmLength = "ArticArmLength";
        private const string ArticBoomLength = "ArticBoomLength";
        private const string ArticBoom = "ArticBoom";
        private const string ArticArm = "ArticArm";
        private const string BucketSensorPlacement = "BucketSensorPlacement";
        private const string ControlArmLength = "ControlArmLength";
        private const string BucketBoltControlArmBoltLength = "BucketBoltControlArmBoltLength";
        private const string ArmAxisControlArmBoltLength = "ArmAxisControlArmBoltLength";
        private const string LinkLength = "LinkLength";
        private const string RollLength = "RollLength";
        private const string HeightToBoomPin = "HeightToBoomPin";
        private const string PitchLength = "PitchLength";
        private const string MainAntennaPitchLength = "MainAntennaPitchLength";
        private const string MainAntennaRollLength = "MainAntennaRollLength";
        private const string MainAntennaHeight = "MainAntennaHeight";
        private const string AuxAntennaPitchLength = "AuxAntennaPitchLength";
        private const string AuxAntennaRollLength = "AuxAntennaRollLength";
        private const string AuxAntennaHeight = "AuxAntennaHeight";
        /// <summary>
        /// Holds the exporting side's MeasuringUnit.ToString(); ReadMachines compares it as plain
        /// text with its own and refuses the kit on any difference, while an empty or missing value
        /// is let through.
        /// </summary>
        private const string LengthUnit = "LengthUnit";
        /// <summary>
        /// Each sensor has a ...Calibrated flag; the matching ...CalibrationAngle and ...Direction
        /// elements follow only when the flag is True, and ImportSensorCalibration reads them only
        /// in that case.
        /// </summary>
        private const string CalibrationValues = "CalibrationValues";
        private const string BoomSensorCalibrated = "BoomSensorCalibrated";
        private const string BoomSensorCalibrationAngle = "BoomSensorCalibrationAngle";
        private const string BucketSensorCalibrated = "BucketSensorCalibrated";
        private const string BucketSensorCalibrationAngle = "BucketSensorCalibrationAngle";
        private const string ArmSensorCalibrated = "ArmSensorCalibrated";
        private const string ArmSensorCalibrationAngle = "ArmSensorCalibrationAngle";
        private const string ArticArmSensorCalibrated = "ArticArmSensorCalibrated";
        private const string ArticArmSensorCalibrationAngle = "ArticArmSensorCalibrationAngle";
        private const string ArticBoomSensorCalibrated = "ArticBoomSensorCalibrated";
        private const string ArticBoomSensorCalibrationAngle = "ArticBoomSensorCalibrationAngle";

        /// <summary>
        /// Direction values are the text ReadSensorDirection returns; on import the text is handed
        /// back unchanged to StoreStandardAngleSensorValues.
        /// </summary>
        private const string BoomSensorDirection = "BoomSensorDirection";
        private const string BucketSensorDirection = "BucketSensorDirection";
        private const string ArmSensorDirection = "ArmSensorDirection";
        private const string ArticArmSensorDirection = "ArticArmSensorDirection";
        private const string ArticBoomSensorDirection = "ArticBoomSensorDirection";

        // XML tag name for bucket
        private const string Buckets = "Buckets";
        private const string Bucket = "Bucket";
        /// <summary>
        /// Written only by WriteBucketsExcavator; wheel loader buckets and doser blades leave it
        /// out.
        /// </summary>
        private const string WebLength = "WebLength";
        private const string BucketFrontLength = "BucketFrontLength";
        private const string BucketWidth = "BucketWidth";
        private const string BucketTiltToBucketBoltLength = "BucketTiltToBucketBoltLength";
        private const string BucketTiltToBucketTipLength = "BucketTiltToBucketTipLength";
        private const string ArmSensorAngleBucketCalibration = "ArmSensorAngleBucketCalibration";
        private const string BucketSensorAngleBucketCalibration = "BucketSensorAngleBucketCalibration";
        private const string ArmSensorAngleBucketTiltAxisCalibration = "ArmSensorAngleBucketTiltAxisCalibration";
        private const string TiltSensorCalibrated = "TiltSensorCalibrated";
        private const string TiltSensorCalibrationAngle = "TiltSensorCalibrationAngle";
        private const string TiltSensorDirection = "TiltSensorDirection";
        private const string BucketSensorAngleBucketTiltAxisCalibration = "BucketSensorAngleBucketTiltAxisCalibration";
        /// <summary>
        /// When this flag is False the two ...BucketBottomCalibration angles are left out of the
        /// bucket, both on export and on import.
        /// </summary>
        private const string BucketBottomCalibrated = "BucketBottomCalibrated";
        private const string ArmSensorAngleBucketBottomCalibration = "ArmSensorAngleBucketBottomCalibration";
        private const string BucketSensorAngleBucketBottomCalibration = "BucketSensorAngleBucketBottomCalibration";

        private const string AngleUnit = "AngleUnit"; // value in DEGREES

        //XML value
        private const string Degrees = "Degrees";
        private const string Backhoe = "Backhoe";

        private const string Doser = "Doser";


        // XMLTagNames for CoordinateControl
        private const string CoordinateControls = "CoordinateControls";
        private const string CoordinateControl = "CoordinateControl";
        private const string TimeTaken = "TimeTaken";
        /// <summary>
        /// Carries the same instant as TimeTaken as a file time tick count, which unlike
        /// TimeTaken's text does not depend on the culture the export ran in.
        /// </summary>
        private const string TimeTakenFileTime = "TimeTakenFileTime";
        private const string MachineName = "MachineName";
        private const string XDifference = "XDifference";
        private const string YDifference = "YDifference";
        /// <summary>
        /// Not a stored value: the export computes it as the plane distance from XDifference and
        /// YDifference.
        /// </summary>
        private const string HorisontalDifference = "HorisontalDifference";
        private const string HeightDifference = "HeightDifference";
        private const string UserName = "UserName";
        private const string CoordinateComparison = "CoordinateComparison";
        private const string UserID = "UserID";
        /// <summary>
        /// The 1-based position of a comparison within its coordinate check.
        /// </summary>
        private const string Number = "Number";

        /// <summary>
        /// Writes a whole kit to xmlPath, replacing any file there: LengthUnit and AngleUnit first,
        /// then Machines, Sensors and CoordinateControls as siblings under the root, in that order.
        /// </summary>
        public static void WriteMachines(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm, string xmlPath)
        {
            var coordinatorId = mainMenuForm.CoordinatorId;


            string filePath = xmlPath;

            // File.Delete does nothing when no file exists at the path, so a first export passes
            // here; a missing directory or a locked file throws before any writing starts.
            System.IO.File.Delete(filePath);

            // Captured before the machine writers begin passing each machine in turn to
            // StoreCurrentExcavator; the same name and mode are passed back after the writer is
            // closed.
            string exCurrentName = mainMenuForm.ex.GetCurrentExcavatorName;
            TorlaLin.Enums.GNSSMode exGnssMode = mainMenuForm.SelectedMode;

            // XmlWriter.Create with no settings writes UTF-8 without indentation; disposing the
            // writer at the end of the using block flushes and closes the file.
            using (XmlWriter writer = XmlWriter.Create(filePath))
            {
                writer.WriteStartDocument();

                writer.WriteStartElement(ZalriViaInfo);

                // ReadMachines compares this text with its own MeasuringUnit, so a kit only
                // imports on a computer set to the same length unit.
                writer.WriteElementString(LengthUnit, mainMenuForm.ex.MeasuringUnit.ToString());
                // AngleUnit is a fixed label; the conversion it names is done by each writer
                // multiplying by 57.29578.
                writer.WriteElementString(AngleUnit, Degrees);

                // ReadMachines finds Machines and Sensors by path, so it does not depend on the
                // order of these three calls, only the layout of the file does.
                WriteMachines(mainMenuForm, writer);
                WriteSensors(mainMenuForm, writer);
                // This call catches its own exceptions, so a failure inside it still lets the root
                // and document be closed below.
                WriteCoordinateControls(mainMenuForm, writer);

                writer.WriteEndElement();

                writer.WriteEndDocument();
            }
            // Each machine loop leaves the last machine it visited passed to
            // StoreCurrentExcavator; this call hands over the name and mode captured before the
            // export began.
            mainMenuForm.ex.StoreCurrentExcavator(exCurrentName, exGnssMode);
        }

        /// <summary>
        /// Writes one CoordinateControl per logged check from GetAllCoordinateChecks, each with its
        /// machine name, time, user and one CoordinateComparison per measured point. Any exception
        /// inside is printed to the console and not rethrown, so WriteMachines goes on to finish
        /// the document.
        /// </summary>
        private static void WriteCoordinateControls(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm, XmlWriter writer)
        {
            try
            {
                writer.WriteStartElement(CoordinateControls);

                // An empty array gives an empty CoordinateControls element.
                CoordinateControlClass[] coordinateChecks = mainMenuForm.ex.GetAllCoordinateChecks();

                for (int i = 0; i < coordinateChecks.Length; i++)
                {
                    writer.WriteStartElement(CoordinateControl);

                    writer.WriteElementString(MachineName, coordinateChecks[i].MachineName);
                    // LocalDateTime converts the stored time to this computer's zone, and ToString
                    // then formats it in the current culture, so the same check reads differently
                    // on different computers.
                    writer.WriteElementString(TimeTaken, coordinateChecks[i].TimeTaken.LocalDateTime.ToString());
                    // ToFileTime turns the local time into a 64-bit count of 100-nanosecond
                    // intervals in UTC, which DateTime.FromFileTime can read back exactly.
                    writer.WriteElementString(TimeTakenFileTime, coordinateChecks[i].TimeTaken.LocalDateTime.ToFileTime().ToString());
                    writer.WriteElementString(UserName, coordinateChecks[i].User.Username);
                    writer.WriteElementString(UserID, coordinateChecks[i].User.ID.ToString());
                    // The number of comparisons comes from XDifference alone; YDifference and
                    // ZDifference are indexed with the same j, so each must be at least as long.
                    for (int j = 0; j < coordinateChecks[i].XDifference.Length; j++)
                    {
                        writer.WriteStartElement(CoordinateComparison);
                        {
                            // j + 1 makes the numbering start at 1: three points are written as 1,
                            // 2 and 3.
                            writer.WriteElementString(Number, (j + 1).ToString());
                            // Math.Round to 3 places and then F3 fix the text at exactly three
                            // decimals: 0.12345 becomes 0.123 and 2 becomes 2.000, with the
                            // current culture's decimal separator.
                            writer.WriteElementString(XDifference, Math.Round(coordinateChecks[i].XDifference[j], 3).ToString("F3"));
                            writer.WriteElementString(YDifference, Math.Round(coordinateChecks[i].YDifference[j], 3).ToString("F3"));
                            // The distance is taken from the unrounded X and Y values and rounded
                            // only at the end: X 0.003 and Y 0.004 give sqrt(0.000009 + 0.000016)
                            // = 0.005, written as 0.005.
                            writer.WriteElementString(HorisontalDifference, Math.Round(Math.Sqrt(coordinateChecks[i].YDifference[j] * coordinateChecks[i].YDifference[j] + coordinateChecks[i].XDifference[j] * coordinateChecks[i].XDifference[j]), 3).ToString("F3"));
                            // ZDifference is written under the HeightDifference tag with the same
                            // three-decimal formatting.
                            writer.WriteElementString(HeightDifference, Math.Round(coordinateChecks[i].ZDifference[j], 3).ToString("F3"));
                        }
                        writer.WriteEndElement();
                    }

                    writer.WriteEndElement();

                }


                writer.WriteEndElement();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Puts every machine type under one Machines element: excavators, then backhoes, dosers
        /// and wheel loaders. Each writer fetches its own name list, so a type with no stored
        /// machines adds nothing.
        /// </summary>
        private static void WriteMachines(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm, XmlWriter writer)
        {
            writer.WriteStartElement(Machines);  // <Machines>

            WriteExcavators(mainMenuForm, writer);
            WriteBackHoes(mainMenuForm, writer);
            WriteDosers(mainMenuForm, writer);
            WriteWheelLoaders(mainMenuForm, writer);

            writer.WriteEndElement();  // </Machines>
        }


        /// <summary>
        /// Writes one Machine per name from GetAllDoserNames, with Type Doser, the blade height,
        /// both antennas' offsets and then the blades. No CalibrationValues element is written for
        /// a doser.
        /// </summary>
        private static void WriteDosers(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm, XmlWriter writer)
        {
            // Starts as an empty array, so when GetAllDoserNames leaves the ref argument as it is
            // the loop runs zero times.
            string[] excavatorNames = new string[0];

            // First try and get all doser stored names
            mainMenuForm.ex.GetAllDoserNames(ref excavatorNames);


            for (int i = 0; i < excavatorNames.Length; i++)
            {
                // Each doser is passed to StoreCurrentExcavator, with the mode Read_Mode gives for
                // that same name, before any of its values are read.
                mainMenuForm.ex.StoreCurrentExcavator(excavatorNames[i], mainMenuForm.ex.Read_Mode(excavatorNames[i]));

                writer.WriteStartElement(Machine);
                {
                    // ImportMachine rebuilds the stored name from this text, prefixing
                    // sBackHoeString only for backhoes.
                    writer.WriteElementString(Name, UsefulStringMethods.GetOnlyMachineNames(excavatorNames[i]));
                    writer.WriteElementString(Type, Doser);

                    // <Measurements>
                    writer.WriteStartElement(Measurements);
                    {
                        // DoserHeight is ReadBoomOff_YLength's value written with plain ToString,
                        // without the three-decimal handling the antenna values get, so it keeps
                        // every digit the float prints.
                        writer.WriteElementString(DoserHeight, mainMenuForm.ex.ReadBoomOff_YLength(excavatorNames[i]).ToString());

                        // Antenna offsets follow in the order roll, height, pitch for the main and
                        // then the aux antenna; these six tags appear for every machine type.
                        writer.WriteElementString(MainAntennaRollLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadRollLengthMainAntenna(excavatorNames[i]).ToString(), 3));
                        writer.WriteElementString(MainAntennaHeight, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadHeightMainAntenna(excavatorNames[i]).ToString(), 3));
                        writer.WriteElementString(MainAntennaPitchLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadPitchMainAntenna(excavatorNames[i]).ToString(), 3));

                        writer.WriteElementString(AuxAntennaRollLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadRollAuxAntenna(excavatorNames[i]).ToString(), 3));
                        writer.WriteElementString(AuxAntennaHeight, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadHeightAuxAntenna(excavatorNames[i]).ToString(), 3));
                        writer.WriteElementString(AuxAntennaPitchLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadPitchAuxAntenna(excavatorNames[i]).ToString(), 3));
                    }
                    writer.WriteEndElement();
                    // </Measurements>

                    WriteBladesDoser(mainMenuForm, writer, excavatorNames[i]);
                }
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes one Machine per name from GetAllWheelLoaderNames with Type Wheelloader. Unlike an
        /// excavator it writes no arm, artic, control-arm, link, roll or pitch length, its
        /// CalibrationValues hold only the boom sensor and pitch/roll, and its buckets come from
        /// WriteBucketsWheelLoader.
        /// </summary>
        private static void WriteWheelLoaders(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm, XmlWriter writer)
        {
            string[] wheelloaderNames = new string[0];

            // First try and get all wheel loader stored names
            mainMenuForm.ex.GetAllWheelLoaderNames(ref wheelloaderNames);

            for (int i = 0; i < wheelloaderNames.Length; i++)
            {
                // The wheel loader is passed to StoreCurrentExcavator in its own stored mode
                // before its values and buckets are read.
                mainMenuForm.ex.StoreCurrentExcavator(wheelloaderNames[i], mainMenuForm.ex.Read_Mode(wheelloaderNames[i]));

                writer.WriteStartElement(Machine);
                {
                    writer.WriteElementString(Name, UsefulStringMethods.GetOnlyMachineNames(wheelloaderNames[i]));
                    writer.WriteElementString(Type, Wheelloader);

                    // <Measurements>
                    writer.WriteStartElement(Measurements);
                    {
                        // Written as returned, with no decimal handling, unlike the lengths that
                        // follow.
                        writer.WriteElementString(BucketSensorPlacement, mainMenuForm.ex.ReadBucketSensorPlacement(wheelloaderNames[i], true));

                        writer.WriteElementString(BoomLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadBoomLength(wheelloaderNames[i], true, mainMenuForm).ToString(), 3));

                        writer.WriteElementString(HeightToBoomPin, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadBoomOff_YLength(wheelloaderNames[i]).ToString(), 3));

                        writer.WriteElementString(MainAntennaRollLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadRollLengthMainAntenna(wheelloaderNames[i]).ToString(), 3));
                        writer.WriteElementString(MainAntennaHeight, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadHeightMainAntenna(wheelloaderNames[i]).ToString(), 3));
                        writer.WriteElementString(MainAntennaPitchLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadPitchMainAntenna(wheelloaderNames[i]).ToString(), 3));

                        writer.WriteElementString(AuxAntennaRollLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadRollAuxAntenna(wheelloaderNames[i]).ToString(), 3));
                        writer.WriteElementString(AuxAntennaHeight, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadHeightAuxAntenna(wheelloaderNames[i]).ToString(), 3));
                        writer.WriteElementString(AuxAntennaPitchLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadPitchAuxAntenna(wheelloaderNames[i]).ToString(), 3));
                    }
                    writer.WriteEndElement();
                    // </Measurements>

                    // <CalibrationValues>
                    writer.WriteStartElement(CalibrationValues);
                    {
                        float angleDeg = 0;
                        bool cal = false;
                        string dir = "";

                        cal = mainMenuForm.ex.ReadStandardAngleSensorCalibrated(wheelloaderNames[i], mainMenuForm.ex.BoomSensorString);
                        // Offsets are held in radians and multiplied by 57.29578 for the file: an
                        // offset of 0.5 gives 28.64789, which is then handed to
                        // ReturnStringWithRightAmountOfDesimals with 2.
                        angleDeg = 57.29578f * mainMenuForm.ex.ReadStandardAngleSensorOffset(wheelloaderNames[i], mainMenuForm.ex.BoomSensorString);
                        // Angle and direction are read even when the sensor is not calibrated, but
                        // they reach the file only inside the if below.
                        dir = mainMenuForm.ex.ReadSensorDirection(wheelloaderNames[i], mainMenuForm.ex.BoomSensorString);

                        writer.WriteElementString(BoomSensorCalibrated, cal.ToString());
                        if (cal)
                        {
                            writer.WriteElementString(BoomSensorCalibrationAngle, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                angleDeg.ToString(), 2));
                            writer.WriteElementString(BoomSensorDirection, dir);
                        }

                        // Pitch and roll share one flag, ReadBoolPitchOffsetSet; when it is false
                        // neither PitchOffset nor RollOffset is written.
                        cal = mainMenuForm.ex.ReadBoolPitchOffsetSet(wheelloaderNames[i]);

                        writer.WriteElementString(PitchRollSensorCalibrated, cal.ToString());
                        if (cal)
                        {
                            // Both offsets use the same radians-to-degrees factor as the sensor
                            // angles.
                            writer.WriteElementString(PitchOffset, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                (57.29578f * mainMenuForm.ex.ReadPitchOffset(wheelloaderNames[i])).ToString(), 2));
                            writer.WriteElementString(RollOffset, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                (57.29578f * mainMenuForm.ex.ReadRollOffset(wheelloaderNames[i])).ToString(), 2));
                        }
                    }
                    writer.WriteEndElement();
                    // </CalibrationValues>

                    WriteBucketsWheelLoader(mainMenuForm, writer, wheelloaderNames[i]);

                }
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes one Machine per name from GetAllExcavatorNames with Type Excavator: all boom,
        /// arm, artic and control-arm lengths and both antennas, then the calibration of five angle
        /// sensors and of pitch/roll, then the buckets. Apart from the Type value its output
        /// matches WriteBackHoes element for element, which lets ImportMachine read both with one
        /// routine.
        /// </summary>
        private static void WriteExcavators(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm, XmlWriter writer)
        {
            string[] excavatorNames = new string[0];

            // First try and get all excavator stored names
            mainMenuForm.ex.GetAllExcavatorNames(ref excavatorNames);


            for (int i = 0; i < excavatorNames.Length; i++)
            {
                // Each excavator is passed to StoreCurrentExcavator with its own stored mode
                // before anything of it, buckets included, is read.
                mainMenuForm.ex.StoreCurrentExcavator(excavatorNames[i], mainMenuForm.ex.Read_Mode(excavatorNames[i]));

                writer.WriteStartElement(Machine); // <Machine>
                {
                    // The kit holds the name as GetOnlyMachineNames returns it, and ImportMachine
                    // uses it unchanged for excavators.
                    writer.WriteElementString(Name, UsefulStringMethods.GetOnlyMachineNames(excavatorNames[i]));
                    writer.WriteElementString(Type, Excavator);

                    // <Measurements>
                    writer.WriteStartElement(Measurements);
                    {
                        writer.WriteElementString(BucketSensorPlacement, mainMenuForm.ex.ReadBucketSensorPlacement(excavatorNames[i], true));

                        writer.WriteElementString(BoomLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadBoomLength(excavatorNames[i], true, mainMenuForm).ToString(), 3));
                        // ArticBoom and ArticArm are written as bool text, True or False, which
                        // ElementBool parses on import; their lengths are written whether or not
                        // the flag is set.
                        writer.WriteElementString(ArticBoom, mainMenuForm.ex.ReadArticBoomBool(excavatorNames[i], mainMenuForm).ToString());
                        writer.WriteElementString(ArticBoomLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadArticBoomLength(excavatorNames[i], mainMenuForm).ToString(), 3));
                        writer.WriteElementString(ArmLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadArmLength(excavatorNames[i], true).ToString(), 3));
                        writer.WriteElementString(ArticArm, mainMenuForm.ex.ReadArticArmBool(excavatorNames[i]).ToString());
                        writer.WriteElementString(ArticArmLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadArticArmLength(excavatorNames[i]).ToString(), 3));
                        // Tags pair with readers as follows: ControlArmLength from ReadCtrlLength,
                        // BucketBoltControlArmBoltLength from ReadLowerArmBoltToCtrlArm_Length,
                        // ArmAxisControlArmBoltLength from ReadControl_X.
                        writer.WriteElementString(ControlArmLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadCtrlLength(excavatorNames[i]).ToString(), 3));
                        writer.WriteElementString(BucketBoltControlArmBoltLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadLowerArmBoltToCtrlArm_Length(excavatorNames[i]).ToString(), 3));
                        writer.WriteElementString(ArmAxisControlArmBoltLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadControl_X(excavatorNames[i]).ToString(), 3));
                        writer.WriteElementString(LinkLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadLinkLength(excavatorNames[i]).ToString(), 3));
                        // RollLength, HeightToBoomPin and PitchLength come from the X, Y and Z
                        // boom offsets; ImportMachine passes them to CreateNewExcavator in that
                        // same order, after LinkLength.
                        writer.WriteElementString(RollLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadBoomOff_XLength(excavatorNames[i]).ToString(), 3));
                        writer.WriteElementString(HeightToBoomPin, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadBoomOff_YLength(excavatorNames[i]).ToString(), 3));
                        writer.WriteElementString(PitchLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadBoomOff_ZLength(excavatorNames[i]).ToString(), 3));
                        writer.WriteElementString(MainAntennaRollLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadRollLengthMainAntenna(excavatorNames[i]).ToString(), 3));
                        writer.WriteElementString(MainAntennaHeight, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadHeightMainAntenna(excavatorNames[i]).ToString(), 3));
                        writer.WriteElementString(MainAntennaPitchLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadPitchMainAntenna(excavatorNames[i]).ToString(), 3));

                        writer.WriteElementString(AuxAntennaRollLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadRollAuxAntenna(excavatorNames[i]).ToString(), 3));
                        writer.WriteElementString(AuxAntennaHeight, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadHeightAuxAntenna(excavatorNames[i]).ToString(), 3));
                        writer.WriteElementString(AuxAntennaPitchLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadPitchAuxAntenna(excavatorNames[i]).ToString(), 3));
                    }
                    writer.WriteEndElement();
                    // </Measurements>

                    // <CalibrationValues>
                    writer.WriteStartElement(CalibrationValues);
                    {
                        // angleDeg, cal and dir are reused for all five sensors; each block
                        // reassigns all three before writing, so nothing carries over from the
                        // previous sensor.
                        float angleDeg = 0;
                        bool cal = false;
                        string dir = "";

                        cal = mainMenuForm.ex.ReadStandardAngleSensorCalibrated(excavatorNames[i], mainMenuForm.ex.BoomSensorString);
                        angleDeg = 57.29578f * mainMenuForm.ex.ReadStandardAngleSensorOffset(excavatorNames[i], mainMenuForm.ex.BoomSensorString);
                        dir = mainMenuForm.ex.ReadSensorDirection(excavatorNames[i], mainMenuForm.ex.BoomSensorString);
                        writer.WriteElementString(BoomSensorCalibrated, cal.ToString());
                        if (cal)
                        {
                            writer.WriteElementString(BoomSensorCalibrationAngle, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                angleDeg.ToString(), 2));
                            writer.WriteElementString(BoomSensorDirection, dir);
                        }

                        cal = mainMenuForm.ex.ReadStandardAngleSensorCalibrated(excavatorNames[i], mainMenuForm.ex.ArticBoomSensorString);
                        angleDeg = 57.29578f * mainMenuForm.ex.ReadStandardAngleSensorOffset(excavatorNames[i], mainMenuForm.ex.ArticBoomSensorString);
                        dir = mainMenuForm.ex.ReadSensorDirection(excavatorNames[i], mainMenuForm.ex.ArticBoomSensorString);
                        writer.WriteElementString(ArticBoomSensorCalibrated, cal.ToString());
                        if (cal)
                        {
                            writer.WriteElementString(ArticBoomSensorCalibrationAngle, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                angleDeg.ToString(), 2));
                            writer.WriteElementString(ArticBoomSensorDirection, dir);
                        }

                        // The arm's calibration is read under ArmLaserSensorString, and
                        // ImportMachine writes it back under that same sensor name.
                        cal = mainMenuForm.ex.ReadStandardAngleSensorCalibrated(excavatorNames[i], mainMenuForm.ex.ArmLaserSensorString);
                        angleDeg = 57.29578f * mainMenuForm.ex.ReadStandardAngleSensorOffset(excavatorNames[i], mainMenuForm.ex.ArmLaserSensorString);
                        dir = mainMenuForm.ex.ReadSensorDirection(excavatorNames[i], mainMenuForm.ex.ArmLaserSensorString);
                        writer.WriteElementString(ArmSensorCalibrated, cal.ToString());
                        if (cal)
                        {
                            writer.WriteElementString(ArmSensorCalibrationAngle, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                angleDeg.ToString(), 2));
                            writer.WriteElementString(ArmSensorDirection, dir);
                        }

                        cal = mainMenuForm.ex.ReadStandardAngleSensorCalibrated(excavatorNames[i], mainMenuForm.ex.ArticArmSensorString);
                        angleDeg = 57.29578f * mainMenuForm.ex.ReadStandardAngleSensorOffset(excavatorNames[i], mainMenuForm.ex.ArticArmSensorString);
                        dir = mainMenuForm.ex.ReadSensorDirection(excavatorNames[i], mainMenuForm.ex.ArticArmSensorString);
                        writer.WriteElementString(ArticArmSensorCalibrated, cal.ToString());
                        if (cal)
                        {
                            writer.WriteElementString(ArticArmSensorCalibrationAngle, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                angleDeg.ToString(), 2));
                            writer.WriteElementString(ArticArmSensorDirection, dir);
                        }

                        // This is the machine's bucket sensor calibration; the per-bucket
                        // calibration angles are written separately under each Bucket.
                        cal = mainMenuForm.ex.ReadStandardAngleSensorCalibrated(excavatorNames[i], mainMenuForm.ex.BucketSensorString);
                        angleDeg = 57.29578f * mainMenuForm.ex.ReadStandardAngleSensorOffset(excavatorNames[i], mainMenuForm.ex.BucketSensorString);
                        dir = mainMenuForm.ex.ReadSensorDirection(excavatorNames[i], mainMenuForm.ex.BucketSensorString);
                        writer.WriteElementString(BucketSensorCalibrated, cal.ToString());
                        if (cal)
                        {
                            writer.WriteElementString(BucketSensorCalibrationAngle, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                angleDeg.ToString(), 2));
                            writer.WriteElementString(BucketSensorDirection, dir);
                        }

                        // cal is reused for the pitch/roll flag after the five sensor blocks.
                        cal = mainMenuForm.ex.ReadBoolPitchOffsetSet(excavatorNames[i]);

                        writer.WriteElementString(PitchRollSensorCalibrated, cal.ToString());
                        if (cal)
                        {
                            writer.WriteElementString(PitchOffset, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                (57.29578f * mainMenuForm.ex.ReadPitchOffset(excavatorNames[i])).ToString(), 2));
                            writer.WriteElementString(RollOffset, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                (57.29578f * mainMenuForm.ex.ReadRollOffset(excavatorNames[i])).ToString(), 2));
                        }
                    }
                    writer.WriteEndElement();
                    // </CalibrationValues>

                    WriteBucketsExcavator(mainMenuForm, writer, excavatorNames[i]);
                }
                writer.WriteEndElement();
                // </Machine>
            }

        }

        /// <summary>
        /// Same output as WriteExcavators except that the names come from GetAllBackhoeNames and
        /// Type is Backhoe; ImportMachine uses that Type to prefix sBackHoeString and to pick
        /// BackHoe2D.
        /// </summary>
        private static void WriteBackHoes(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm, XmlWriter writer)
        {
            string[] excavatorNames = new string[0];

            // First try and get all backhoe stored names
            mainMenuForm.ex.GetAllBackhoeNames(ref excavatorNames);


            for (int i = 0; i < excavatorNames.Length; i++)
            {
                // As with excavators, each backhoe is passed to StoreCurrentExcavator in its own
                // stored mode before its values are read.
                mainMenuForm.ex.StoreCurrentExcavator(excavatorNames[i], mainMenuForm.ex.Read_Mode(excavatorNames[i]));

                writer.WriteStartElement(Machine);
                {
                    // The kit holds the name GetOnlyMachineNames returned; ImportMachine puts
                    // sBackHoeString in front of it to build the stored name.
                    writer.WriteElementString(Name, UsefulStringMethods.GetOnlyMachineNames(excavatorNames[i]));
                    writer.WriteElementString(Type, Backhoe);

                    // <Measurements>
                    writer.WriteStartElement(Measurements);
                    {
                        writer.WriteElementString(BucketSensorPlacement, mainMenuForm.ex.ReadBucketSensorPlacement(excavatorNames[i], true));

                        writer.WriteElementString(BoomLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadBoomLength(excavatorNames[i], true, mainMenuForm).ToString(), 3));
                        writer.WriteElementString(ArticBoom, mainMenuForm.ex.ReadArticBoomBool(excavatorNames[i], mainMenuForm).ToString());
                        writer.WriteElementString(ArticBoomLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadArticBoomLength(excavatorNames[i], mainMenuForm).ToString(), 3));
                        writer.WriteElementString(ArmLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadArmLength(excavatorNames[i], true).ToString(), 3));
                        writer.WriteElementString(ArticArm, mainMenuForm.ex.ReadArticArmBool(excavatorNames[i]).ToString());
                        writer.WriteElementString(ArticArmLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadArticArmLength(excavatorNames[i]).ToString(), 3));
                        writer.WriteElementString(ControlArmLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadCtrlLength(excavatorNames[i]).ToString(), 3));
                        writer.WriteElementString(BucketBoltControlArmBoltLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadLowerArmBoltToCtrlArm_Length(excavatorNames[i]).ToString(), 3));
                        writer.WriteElementString(ArmAxisControlArmBoltLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadControl_X(excavatorNames[i]).ToString(), 3));
                        writer.WriteElementString(LinkLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadLinkLength(excavatorNames[i]).ToString(), 3));
                        writer.WriteElementString(RollLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadBoomOff_XLength(excavatorNames[i]).ToString(), 3));
                        writer.WriteElementString(HeightToBoomPin, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadBoomOff_YLength(excavatorNames[i]).ToString(), 3));
                        writer.WriteElementString(PitchLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadBoomOff_ZLength(excavatorNames[i]).ToString(), 3));
                        writer.WriteElementString(MainAntennaRollLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadRollLengthMainAntenna(excavatorNames[i]).ToString(), 3));
                        writer.WriteElementString(MainAntennaHeight, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadHeightMainAntenna(excavatorNames[i]).ToString(), 3));
                        writer.WriteElementString(MainAntennaPitchLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadPitchMainAntenna(excavatorNames[i]).ToString(), 3));

                        writer.WriteElementString(AuxAntennaRollLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadRollAuxAntenna(excavatorNames[i]).ToString(), 3));
                        writer.WriteElementString(AuxAntennaHeight, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadHeightAuxAntenna(excavatorNames[i]).ToString(), 3));
                        writer.WriteElementString(AuxAntennaPitchLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            mainMenuForm.ex.ReadPitchAuxAntenna(excavatorNames[i]).ToString(), 3));
                    }
                    writer.WriteEndElement();
                    // </Measurements>

                    // <CalibrationValues>
                    writer.WriteStartElement(CalibrationValues);
                    {
                        float angleDeg = 0;
                        bool cal = false;
                        string dir = "";

                        cal = mainMenuForm.ex.ReadStandardAngleSensorCalibrated(excavatorNames[i], mainMenuForm.ex.BoomSensorString);
                        angleDeg = 57.29578f * mainMenuForm.ex.ReadStandardAngleSensorOffset(excavatorNames[i], mainMenuForm.ex.BoomSensorString);
                        dir = mainMenuForm.ex.ReadSensorDirection(excavatorNames[i], mainMenuForm.ex.BoomSensorString);
                        writer.WriteElementString(BoomSensorCalibrated, cal.ToString());
                        if (cal)
                        {
                            writer.WriteElementString(BoomSensorCalibrationAngle, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                angleDeg.ToString(), 2));
                            writer.WriteElementString(BoomSensorDirection, dir);
                        }

                        cal = mainMenuForm.ex.ReadStandardAngleSensorCalibrated(excavatorNames[i], mainMenuForm.ex.ArticBoomSensorString);
                        angleDeg = 57.29578f * mainMenuForm.ex.ReadStandardAngleSensorOffset(excavatorNames[i], mainMenuForm.ex.ArticBoomSensorString);
                        dir = mainMenuForm.ex.ReadSensorDirection(excavatorNames[i], mainMenuForm.ex.ArticBoomSensorString);
                        writer.WriteElementString(ArticBoomSensorCalibrated, cal.ToString());
                        if (cal)
                        {
                            writer.WriteElementString(ArticBoomSensorCalibrationAngle, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                angleDeg.ToString(), 2));
                            writer.WriteElementString(ArticBoomSensorDirection, dir);
                        }

                        cal = mainMenuForm.ex.ReadStandardAngleSensorCalibrated(excavatorNames[i], mainMenuForm.ex.ArmLaserSensorString);
                        angleDeg = 57.29578f * mainMenuForm.ex.ReadStandardAngleSensorOffset(excavatorNames[i], mainMenuForm.ex.ArmLaserSensorString);
                        dir = mainMenuForm.ex.ReadSensorDirection(excavatorNames[i], mainMenuForm.ex.ArmLaserSensorString);
                        writer.WriteElementString(ArmSensorCalibrated, cal.ToString());
                        if (cal)
                        {
                            writer.WriteElementString(ArmSensorCalibrationAngle, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                angleDeg.ToString(), 2));
                            writer.WriteElementString(ArmSensorDirection, dir);
                        }

                        cal = mainMenuForm.ex.ReadStandardAngleSensorCalibrated(excavatorNames[i], mainMenuForm.ex.ArticArmSensorString);
                        angleDeg = 57.29578f * mainMenuForm.ex.ReadStandardAngleSensorOffset(excavatorNames[i], mainMenuForm.ex.ArticArmSensorString);
                        dir = mainMenuForm.ex.ReadSensorDirection(excavatorNames[i], mainMenuForm.ex.ArticArmSensorString);
                        writer.WriteElementString(ArticArmSensorCalibrated, cal.ToString());
                        if (cal)
                        {
                            writer.WriteElementString(ArticArmSensorCalibrationAngle, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                angleDeg.ToString(), 2));
                            writer.WriteElementString(ArticArmSensorDirection, dir);
                        }

                        cal = mainMenuForm.ex.ReadStandardAngleSensorCalibrated(excavatorNames[i], mainMenuForm.ex.BucketSensorString);
                        angleDeg = 57.29578f * mainMenuForm.ex.ReadStandardAngleSensorOffset(excavatorNames[i], mainMenuForm.ex.BucketSensorString);
                        dir = mainMenuForm.ex.ReadSensorDirection(excavatorNames[i], mainMenuForm.ex.BucketSensorString);
                        writer.WriteElementString(BucketSensorCalibrated, cal.ToString());
                        if (cal)
                        {
                            writer.WriteElementString(BucketSensorCalibrationAngle, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                angleDeg.ToString(), 2));
                            writer.WriteElementString(BucketSensorDirection, dir);
                        }

                        cal = mainMenuForm.ex.ReadBoolPitchOffsetSet(excavatorNames[i]);

                        writer.WriteElementString(PitchRollSensorCalibrated, cal.ToString());
                        if (cal)
                        {
                            writer.WriteElementString(PitchOffset, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                (57.29578f * mainMenuForm.ex.ReadPitchOffset(excavatorNames[i])).ToString(), 2));
                            writer.WriteElementString(RollOffset, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                (57.29578f * mainMenuForm.ex.ReadRollOffset(excavatorNames[i])).ToString(), 2));
                        }
                    }
                    writer.WriteEndElement();
                    // </CalibrationValues>

                    WriteBucketsExcavator(mainMenuForm, writer, excavatorNames[i]);
                }
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes one Bucket per name from GetAllBucketNames, passing each to StoreCurrentBucket
        /// before reading it and passing the name ReadCurrentBucket gave back afterwards. The list
        /// is not filtered by sExcavatorName; that name is used only for the tilt sensor
        /// calibration.
        /// </summary>
        private static void WriteBucketsExcavator(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm, XmlWriter writer, string sExcavatorName)
        {
            // <Buckets>
            writer.WriteStartElement(Buckets);
            {
                string[] buckets = new string[0];
                mainMenuForm.ex.GetAllBucketNames(ref buckets);
                // Read before the loop changes the selection, so the bucket current when this
                // machine's buckets began is the one stored again after the loop.
                string currentName = mainMenuForm.ex.ReadCurrentBucket();

                for (int j = 0; j < buckets.Length; j++)
                {
                    // Every bucket is passed to StoreCurrentBucket before its values are read, in
                    // list order.
                    mainMenuForm.ex.StoreCurrentBucket(buckets[j]);

                    // <Bucket>
                    writer.WriteStartElement(Bucket);
                    {
                        writer.WriteElementString(Name, buckets[j]);
                        // <Measurements>
                        writer.WriteStartElement(Measurements);
                        {
                            // ImportBucket parses this text back into TypeOfBucketEnum with
                            // Enum.TryParse.
                            writer.WriteElementString(Type, mainMenuForm.ex.ReadTypeOfBucket(buckets[j]).ToString());
                            writer.WriteElementString(WebLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                mainMenuForm.ex.ReadWebLength(buckets[j]).ToString(), 3));
                            writer.WriteElementString(BucketFrontLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                mainMenuForm.ex.ReadBuFrontLength(buckets[j]).ToString(), 3));
                            writer.WriteElementString(BucketWidth, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                mainMenuForm.ex.ReadBuWidthLength(buckets[j]).ToString(), 3));
                            writer.WriteElementString(BucketTiltToBucketBoltLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                mainMenuForm.ex.ReadLengthBucketTiltToBucketBolt(buckets[j]).ToString(), 3));
                            writer.WriteElementString(BucketTiltToBucketTipLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                mainMenuForm.ex.ReadLengthBucketTiltToBucketTip(buckets[j]).ToString(), 3));
                        }
                        writer.WriteEndElement();
                        // </Measurements>

                        // <CalibrationValues>
                        writer.WriteStartElement(CalibrationValues);
                        {
                            // These four angles are written with no flag: a bucket that was never
                            // calibrated still writes whatever is stored, converted to degrees.
                            writer.WriteElementString(ArmSensorAngleBucketCalibration, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                (57.29578f * mainMenuForm.ex.ReadBucketCalibration_ArmAngle(buckets[j])).ToString(), 2));
                            writer.WriteElementString(BucketSensorAngleBucketCalibration, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                (57.29578f * mainMenuForm.ex.ReadBucketCalibration_BucketAngle(buckets[j])).ToString(), 2));

                            writer.WriteElementString(ArmSensorAngleBucketTiltAxisCalibration, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                (57.29578f * mainMenuForm.ex.ReadArmSensorAngleBucketTilt(buckets[j])).ToString(), 2));
                            writer.WriteElementString(BucketSensorAngleBucketTiltAxisCalibration, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                (57.29578f * mainMenuForm.ex.ReadBucketSensorAngleBucketTilt(buckets[j])).ToString(), 2));

                            // Keyed by sExcavatorName and TiltBucketSensorString rather than by
                            // buckets[j]; TiltSensorPlacement, just below, is the bucket's own
                            // value.
                            bool cal = mainMenuForm.ex.ReadStandardAngleSensorCalibrated(sExcavatorName, mainMenuForm.ex.TiltBucketSensorString);
                            float angleDeg = 57.29578f * mainMenuForm.ex.ReadStandardAngleSensorOffset(sExcavatorName, mainMenuForm.ex.TiltBucketSensorString);
                            string dir = mainMenuForm.ex.ReadSensorDirection(sExcavatorName, mainMenuForm.ex.TiltBucketSensorString);

                            // Written as the returned value's ToString; ImportBucket parses it
                            // back into PlacementTiltSensor.
                            writer.WriteElementString(TiltSensorPlacement, mainMenuForm.ex.ReadPlacementTiltSensor(buckets[j]).ToString());

                            writer.WriteElementString(TiltSensorCalibrated, cal.ToString());

                            if (cal)
                            {
                                writer.WriteElementString(TiltSensorCalibrationAngle, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                    angleDeg.ToString(), 2));
                                writer.WriteElementString(TiltSensorDirection, dir);
                            }

                            // Bucket bottom
                            writer.WriteElementString(BucketBottomCalibrated, mainMenuForm.ex.ReadBoolBucketBottomCalibrated(buckets[j]).ToString());

                            // ReadBoolBucketBottomCalibrated is asked a second time for the same
                            // bucket; when it is false only the flag above is in the file.
                            if (mainMenuForm.ex.ReadBoolBucketBottomCalibrated(buckets[j]))
                            {
                                writer.WriteElementString(ArmSensorAngleBucketBottomCalibration, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                    (57.29578f * mainMenuForm.ex.ReadBucketBottomCalibration_ArmAngle(buckets[j])).ToString(), 2));
                                writer.WriteElementString(BucketSensorAngleBucketBottomCalibration, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                    (57.29578f * mainMenuForm.ex.ReadBucketBottomCalibration_BucketAngle(buckets[j])).ToString(), 2));
                            }
                        }
                        writer.WriteEndElement();
                        // </CalibrationValues>
                    }
                    writer.WriteEndElement();
                    // </Bucket>
                }

                // Set the current "stored" bucket back to what it was
                mainMenuForm.ex.StoreCurrentBucket(currentName);
            }
            writer.WriteEndElement();  // </Buckets>
        }

        /// <summary>
        /// Writes the same Bucket layout as WriteBucketsExcavator except that Measurements has no
        /// WebLength. The bucket selection through ReadCurrentBucket and StoreCurrentBucket and the
        /// tilt sensor reads keyed by sWheelLoaderName work the same way.
        /// </summary>
        private static void WriteBucketsWheelLoader(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm, XmlWriter writer, string sWheelLoaderName)
        {
            // <Buckets>
            writer.WriteStartElement(Buckets);
            {
                string[] buckets = new string[0];
                mainMenuForm.ex.GetAllBucketNames(ref buckets);
                // Captured before the loop so the same name can be passed to StoreCurrentBucket
                // once every bucket is written.
                string currentName = mainMenuForm.ex.ReadCurrentBucket();

                for (int j = 0; j < buckets.Length; j++)
                {
                    mainMenuForm.ex.StoreCurrentBucket(buckets[j]);

                    // <Bucket>
                    writer.WriteStartElement(Bucket);
                    {
                        writer.WriteElementString(Name, buckets[j]);
                        // <Measurements>
                        writer.WriteStartElement(Measurements);
                        {
                            writer.WriteElementString(Type, mainMenuForm.ex.ReadTypeOfBucket(buckets[j]).ToString());
                            writer.WriteElementString(BucketFrontLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                mainMenuForm.ex.ReadBuFrontLength(buckets[j]).ToString(), 3));
                            writer.WriteElementString(BucketWidth, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                mainMenuForm.ex.ReadBuWidthLength(buckets[j]).ToString(), 3));
                            writer.WriteElementString(BucketTiltToBucketBoltLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                mainMenuForm.ex.ReadLengthBucketTiltToBucketBolt(buckets[j]).ToString(), 3));
                            writer.WriteElementString(BucketTiltToBucketTipLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                mainMenuForm.ex.ReadLengthBucketTiltToBucketTip(buckets[j]).ToString(), 3));
                        }
                        writer.WriteEndElement();
                        // </Measurements>

                        // <CalibrationValues>
                        writer.WriteStartElement(CalibrationValues);
                        {
                            writer.WriteElementString(ArmSensorAngleBucketCalibration, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                (57.29578f * mainMenuForm.ex.ReadBucketCalibration_ArmAngle(buckets[j])).ToString(), 2));
                            writer.WriteElementString(BucketSensorAngleBucketCalibration, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                (57.29578f * mainMenuForm.ex.ReadBucketCalibration_BucketAngle(buckets[j])).ToString(), 2));

                            writer.WriteElementString(ArmSensorAngleBucketTiltAxisCalibration, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                (57.29578f * mainMenuForm.ex.ReadArmSensorAngleBucketTilt(buckets[j])).ToString(), 2));
                            writer.WriteElementString(BucketSensorAngleBucketTiltAxisCalibration, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                (57.29578f * mainMenuForm.ex.ReadBucketSensorAngleBucketTilt(buckets[j])).ToString(), 2));

                            // The tilt calibration is read for the wheel loader by name, so each
                            // of its buckets repeats the same three values.
                            bool cal = mainMenuForm.ex.ReadStandardAngleSensorCalibrated(sWheelLoaderName, mainMenuForm.ex.TiltBucketSensorString);
                            float angleDeg = 57.29578f * mainMenuForm.ex.ReadStandardAngleSensorOffset(sWheelLoaderName, mainMenuForm.ex.TiltBucketSensorString);
                            string dir = mainMenuForm.ex.ReadSensorDirection(sWheelLoaderName, mainMenuForm.ex.TiltBucketSensorString);

                            writer.WriteElementString(TiltSensorPlacement, mainMenuForm.ex.ReadPlacementTiltSensor(buckets[j]).ToString());

                            writer.WriteElementString(TiltSensorCalibrated, cal.ToString());

                            if (cal)
                            {
                                writer.WriteElementString(TiltSensorCalibrationAngle, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                    angleDeg.ToString(), 2));
                                writer.WriteElementString(TiltSensorDirection, dir);
                            }

                            // Bucket bottom
                            writer.WriteElementString(BucketBottomCalibrated, mainMenuForm.ex.ReadBoolBucketBottomCalibrated(buckets[j]).ToString());

                            if (mainMenuForm.ex.ReadBoolBucketBottomCalibrated(buckets[j]))
                            {
                                writer.WriteElementString(ArmSensorAngleBucketBottomCalibration, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                    (57.29578f * mainMenuForm.ex.ReadBucketBottomCalibration_ArmAngle(buckets[j])).ToString(), 2));
                                writer.WriteElementString(BucketSensorAngleBucketBottomCalibration, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                    (57.29578f * mainMenuForm.ex.ReadBucketBottomCalibration_BucketAngle(buckets[j])).ToString(), 2));
                            }
                        }
                        writer.WriteEndElement();
                        // </CalibrationValues>
                    }
                    writer.WriteEndElement();
                    // </Bucket>
                }

                // Set the current "stored" bucket back to what it was
                mainMenuForm.ex.StoreCurrentBucket(currentName);
            }
            writer.WriteEndElement();  // </Buckets>
        }

        /// <summary>
        /// Writes the doser's blades as Blades/Blade with the same inner layout as a wheel loader
        /// bucket; names, types and values all come from the bucket calls (GetAllBucketNames,
        /// ReadTypeOfBucket and the rest), so blades and buckets are read from one list.
        /// </summary>
        private static void WriteBladesDoser(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm, XmlWriter writer, string sDoserName)
        {
            // <Blades>
            writer.WriteStartElement(Blades);
            {
                string[] blades = new string[0];
                mainMenuForm.ex.GetAllBucketNames(ref blades);
                // Captured before the loop so it can be passed to StoreCurrentBucket again when
                // all blades are written.
                string currentName = mainMenuForm.ex.ReadCurrentBucket();

                for (int j = 0; j < blades.Length; j++)
                {
                    // Each blade is passed to StoreCurrentBucket before its values are read,
                    // exactly as buckets are.
                    mainMenuForm.ex.StoreCurrentBucket(blades[j]);

                    // <Blade>
                    writer.WriteStartElement(Blade);
                    {
                        writer.WriteElementString(Name, blades[j]);
                        // <Measurements>
                        writer.WriteStartElement(Measurements);
                        {
                            // A blade's Type is ReadTypeOfBucket's text, the same call used for
                            // buckets.
                            writer.WriteElementString(Type, mainMenuForm.ex.ReadTypeOfBucket(blades[j]).ToString());
                            writer.WriteElementString(BucketFrontLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                mainMenuForm.ex.ReadBuFrontLength(blades[j]).ToString(), 3));
                            writer.WriteElementString(BucketWidth, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                mainMenuForm.ex.ReadBuWidthLength(blades[j]).ToString(), 3));
                            writer.WriteElementString(BucketTiltToBucketBoltLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                mainMenuForm.ex.ReadLengthBucketTiltToBucketBolt(blades[j]).ToString(), 3));
                            writer.WriteElementString(BucketTiltToBucketTipLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                mainMenuForm.ex.ReadLengthBucketTiltToBucketTip(blades[j]).ToString(), 3));
                        }
                        writer.WriteEndElement();
                        // </Measurements>

                        // <Doser CalibrationValues>
                        writer.WriteStartElement(CalibrationValues);
                        {
                            writer.WriteElementString(ArmSensorAngleBucketCalibration, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                (57.29578f * mainMenuForm.ex.ReadBucketCalibration_ArmAngle(blades[j])).ToString(), 2));
                            writer.WriteElementString(BucketSensorAngleBucketCalibration, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                (57.29578f * mainMenuForm.ex.ReadBucketCalibration_BucketAngle(blades[j])).ToString(), 2));

                            writer.WriteElementString(ArmSensorAngleBucketTiltAxisCalibration, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                (57.29578f * mainMenuForm.ex.ReadArmSensorAngleBucketTilt(blades[j])).ToString(), 2));
                            writer.WriteElementString(BucketSensorAngleBucketTiltAxisCalibration, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                (57.29578f * mainMenuForm.ex.ReadBucketSensorAngleBucketTilt(blades[j])).ToString(), 2));

                            // The tilt sensor calibration is read for sDoserName, the name
                            // WriteDosers passed to StoreCurrentExcavator just before.
                            bool cal = mainMenuForm.ex.ReadStandardAngleSensorCalibrated(sDoserName, mainMenuForm.ex.TiltBucketSensorString);
                            float angleDeg = 57.29578f * mainMenuForm.ex.ReadStandardAngleSensorOffset(sDoserName, mainMenuForm.ex.TiltBucketSensorString);
                            string dir = mainMenuForm.ex.ReadSensorDirection(sDoserName, mainMenuForm.ex.TiltBucketSensorString);

                            writer.WriteElementString(TiltSensorPlacement, mainMenuForm.ex.ReadPlacementTiltSensor(blades[j]).ToString());

                            writer.WriteElementString(TiltSensorCalibrated, cal.ToString());

                            if (cal)
                            {
                                writer.WriteElementString(TiltSensorCalibrationAngle, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                    angleDeg.ToString(), 2));
                                writer.WriteElementString(TiltSensorDirection, dir);
                            }

                            // Bucket bottom
                            writer.WriteElementString(BucketBottomCalibrated, mainMenuForm.ex.ReadBoolBucketBottomCalibrated(blades[j]).ToString());

                            if (mainMenuForm.ex.ReadBoolBucketBottomCalibrated(blades[j]))
                            {
                                writer.WriteElementString(ArmSensorAngleBucketBottomCalibration, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                    (57.29578f * mainMenuForm.ex.ReadBucketBottomCalibration_ArmAngle(blades[j])).ToString(), 2));
                                writer.WriteElementString(BucketSensorAngleBucketBottomCalibration, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                                    (57.29578f * mainMenuForm.ex.ReadBucketBottomCalibration_BucketAngle(blades[j])).ToString(), 2));
                            }
                        }
                        writer.WriteEndElement();
                        // </Doser CalibrationValues>
                    }
                    writer.WriteEndElement();
                    // </Blade>
                }

                // Set the current "stored" bucket back to what it was
                mainMenuForm.ex.StoreCurrentBucket(currentName);
            }
            writer.WriteEndElement();  // </Blades>
        }

        /// <summary>
        /// Writes the coordinator serial first, then one Sensor element per name from
        /// GetAllSensorNamesSystem, with that name as its Type and the serial from
        /// ReadSensorSerialNumber. ReadMachines reads them back by Type and skips the coordinator
        /// entry.
        /// </summary>
        private static void WriteSensors(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm, XmlWriter writer)
        {
            writer.WriteStartElement(Sensors);
            {
                writer.WriteStartElement(Sensor);
                {
                    writer.WriteElementString(Type, Coordinator);
                    // CoordinatorId is written as it stands; an empty value still produces the
                    // element.
                    writer.WriteElementString(SerialNumber, mainMenuForm.CoordinatorId);
                }
                writer.WriteEndElement();
                string[] sensorNames = mainMenuForm.ex.GetAllSensorNamesSystem();

                for (int i = 0; i < sensorNames.Length; i++)
                {
                    writer.WriteStartElement(Sensor);
                    {
                        // The sensor name is written as the Type; ReadMachines passes the same
                        // text to ReadSensorSerialNumber and StoreSensorSerialNumber.
                        writer.WriteElementString(Type, sensorNames[i]);
                        writer.WriteElementString(SerialNumber, mainMenuForm.ex.ReadSensorSerialNumber(sensorNames[i]));
                    }
                    writer.WriteEndElement();
                }
            }
            writer.WriteEndElement();
        }
    
        // ------------------------------------------------------------------
        // Import: the machines of a kit written by WriteMachines
        // ------------------------------------------------------------------

        /// <summary>What ReadMachines took from a kit.</summary>
        public sealed class KitImportResult
        {
            /// <summary>Machines made from the kit (their names without the type marker).</summary>
            public readonly System.Collections.Generic.List<string> Imported = new System.Collections.Generic.List<string>();

            /// <summary>Machines of the kit this computer has already (left as they are).</summary>
            public readonly System.Collections.Generic.List<string> AlreadyInstalled = new System.Collections.Generic.List<string>();

            /// <summary>Machines not taken: a type the import does not make, no name, or the store refused it.</summary>
            public readonly System.Collections.Generic.List<string> NotImported = new System.Collections.Generic.List<string>();

            /// <summary>Buckets made for the imported machines.</summary>
            public int BucketsImported;

            /// <summary>Sensor serial numbers stored (those this computer had none of).</summary>
            public int SensorSerialNumbersStored;
        }

        /// <summary>
        /// Reads a kit written by WriteMachines and makes its excavators and backhoes that this
        /// computer has not got: measurements (in the length unit the kit names, which must be the
        /// one in use), antenna offsets, the calibrations of boom, artic boom, arm, artic arm and
        /// bucket sensors and of pitch and roll, and their buckets; it stores the serial numbers of
        /// the kit's sensors this computer has none of. A machine already installed is left as it
        /// is (importing a kit twice changes nothing). Dosers and wheel loaders are listed as not
        /// imported. The current machine is the same after as before. A file that is not a kit
        /// throws InvalidDataException (XmlException when it is no XML).
        /// </summary>
        public static KitImportResult ReadMachines(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm, string xmlPath)
        {
            // One result object collects every outcome and is returned even when no machine is
            // imported.
            var result = new KitImportResult();
            var document = new XmlDocument();
            // XmlDocument.Load throws XmlException for text that is not well-formed XML and an IO
            // exception for a missing file; nothing has been changed at that point.
            document.Load(xmlPath);
            XmlElement root = document.DocumentElement;
            // A document without a root or with a root of another name is rejected before any
            // machine is touched.
            if (root == null || root.Name != ZalriViaInfo)
            {
                throw new InvalidDataException(xmlPath + " is not a kit (no " + ZalriViaInfo + " element).");
            }
            // ElementText gives empty text for a missing LengthUnit, which the test below lets
            // through; any other text must equal this computer's MeasuringUnit.ToString() exactly.
            string kitUnit = ElementText(root, LengthUnit);
            if (kitUnit.Length != 0 && kitUnit != mainMenuForm.ex.MeasuringUnit.ToString())
            {
                throw new InvalidDataException("The kit's lengths are in " + kitUnit + ", this computer's in " + mainMenuForm.ex.MeasuringUnit + ".");
            }

            // Captured before ImportMachine starts passing each new machine to
            // StoreCurrentExcavator, and handed back in the finally block even when an import step
            // throws.
            string currentName = mainMenuForm.ex.GetCurrentExcavatorName;
            TorlaLin.Enums.GNSSMode currentMode = mainMenuForm.SelectedMode;
            try
            {
                // The relative path finds Machine elements under any Machines child of the root,
                // in document order; a kit with none gives an empty list and leaves the result
                // lists empty.
                XmlNodeList machines = root.SelectNodes(Machines + "/" + Machine);
                foreach (XmlElement machine in machines)
                {
                    ImportMachine(mainMenuForm, machine, result);
                }
                // Sensors are handled after all machines, inside the same try so that the finally
                // block also covers them.
                XmlNodeList sensors = root.SelectNodes(Sensors + "/" + Sensor);
                foreach (XmlElement sensor in sensors)
                {
                    string sensorType = ElementText(sensor, Type);
                    string serialNumber = ElementText(sensor, SerialNumber);
                    // Entries without a type or a serial, and the coordinator entry, are skipped
                    // before any store call.
                    if (sensorType.Length == 0 || sensorType == Coordinator || serialNumber.Length == 0)
                    {
                        continue;
                    }
                    // The && stops at the first test: a sensor that already has a serial here is
                    // not passed to StoreSensorSerialNumber, so an existing number is never
                    // overwritten, and the count grows only when the store returns true.
                    if (string.IsNullOrEmpty(mainMenuForm.ex.ReadSensorSerialNumber(sensorType))
                        && mainMenuForm.ex.StoreSensorSerialNumber(sensorType, serialNumber))
                    {
                        result.SensorSerialNumbersStored++;
                    }
                }
            }
            finally
            {
                // Runs on success and on any exception from the steps above, so
                // StoreCurrentExcavator gets the name and mode of the start; an exception still
                // reaches the caller after this.
                mainMenuForm.ex.StoreCurrentExcavator(currentName, currentMode);
            }
            return result;
        }

        /// <summary>
        /// Makes one excavator or backhoe from a Machine element and records it in one of the three
        /// lists of result, unless a store call throws. Steps run in this order: check name and
        /// type, check for an existing machine, create it with its lengths, set and select its
        /// mode, then write sensor placement, antenna offsets, calibrations and buckets.
        /// </summary>
        private static void ImportMachine(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm, XmlElement machine, KitImportResult result)
        {
            string name = ElementText(machine, Name);
            string type = ElementText(machine, Type);
            // A missing Type gives empty text and fails this test as well: a Doser entry named D1
            // is listed as "D1 (Doser)", a nameless excavator as " (Excavator)".
            if (name.Length == 0 || (type != Excavator && type != Backhoe))
            {
                result.NotImported.Add(name + " (" + type + ")");
                return;
            }
            bool backhoe = type == Backhoe;
            // Backhoes are stored under sBackHoeString followed by the kit name, excavators under
            // the kit name alone; the existence check and every write below use this stored name.
            string storedName = backhoe ? ZalriVia.ReadWriteClasses.FileInputOutputConstants.sBackHoeString + name : name;
            // A machine already present is not touched at all, neither lengths nor buckets, which
            // is why a second import of the same kit adds nothing.
            if (mainMenuForm.ex.DoesExcavatorAlreadyExist(storedName))
            {
                result.AlreadyInstalled.Add(name);
                return;
            }

            // machine[Measurements] is the first child element of that name or null; ElementText
            // treats a null parent as empty, so a machine without Measurements still reaches
            // CreateNewExcavator with every length as empty text.
            XmlElement measurements = machine[Measurements];
            // length returns the text as the export wrote it, the exporting culture's decimal
            // separator included; these values go on as strings and are not passed through
            // KitNumber.
            Func<string, string> length = tag => ElementText(measurements, tag);
            // When CreateNewExcavator returns false nothing else is written and the machine is
            // listed as not imported.
            if (!mainMenuForm.ex.CreateNewExcavator(storedName, length(BoomLength), ElementBool(measurements, ArticBoom),
                    length(ArticBoomLength), length(ArmLength), ElementBool(measurements, ArticArm), length(ArticArmLength),
                    length(ControlArmLength), length(BucketBoltControlArmBoltLength), length(ArmAxisControlArmBoltLength),
                    length(LinkLength), length(RollLength), length(HeightToBoomPin), length(PitchLength)))
            {
                result.NotImported.Add(name + " (" + type + ")");
                return;
            }

            // The kit carries no mode, so it is picked from the type alone: Backhoe gives
            // BackHoe2D, Excavator gives Excavator3D.
            TorlaLin.Enums.GNSSMode mode = backhoe ? TorlaLin.Enums.GNSSMode.BackHoe2D : TorlaLin.Enums.GNSSMode.Excavator3D;
            mainMenuForm.ex.WriteMode(storedName, mode);
            // The new machine is passed to StoreCurrentExcavator before the writes below, as the
            // export does for each machine before reading it.
            mainMenuForm.ex.StoreCurrentExcavator(storedName, mode);

            // Written only when the kit has text for it; an empty or missing element leaves the
            // placement unwritten.
            if (length(BucketSensorPlacement).Length != 0)
            {
                mainMenuForm.ex.WriteBucketSensorPlacement(storedName, length(BucketSensorPlacement));
            }
            // the antenna offsets as MachineImport pairs them with the values the export reads
            WriteIfGiven(length(MainAntennaRollLength), v => mainMenuForm.ex.WriteBoomOff_XLength_Antenna1(storedName, v));
            // Each offset is written only when its element has text, so a kit without the aux
            // antenna tags skips those writes.
            WriteIfGiven(length(MainAntennaHeight), v => mainMenuForm.ex.WriteBoomOff_YLength_Antenna1(storedName, v));
            WriteIfGiven(length(MainAntennaPitchLength), v => mainMenuForm.ex.WriteBoomOff_ZLength_Antenna1(storedName, v));
            WriteIfGiven(length(AuxAntennaRollLength), v => mainMenuForm.ex.WriteBoomOff_XLength_Antenna2(storedName, v));
            WriteIfGiven(length(AuxAntennaHeight), v => mainMenuForm.ex.WriteBoomOff_YLength_Antenna2(storedName, v));
            WriteIfGiven(length(AuxAntennaPitchLength), v => mainMenuForm.ex.WritePitchLengthAuxAntenna(storedName, v));

            // Without a CalibrationValues element the machine is imported with no sensor or
            // pitch/roll calibration written.
            XmlElement calibrations = machine[CalibrationValues];
            if (calibrations != null)
            {
                // (the arm's calibration is exported from the arm laser sensor's values)
                ImportSensorCalibration(mainMenuForm, storedName, calibrations, mainMenuForm.ex.BoomSensorString, BoomSensorCalibrated, BoomSensorCalibrationAngle, BoomSensorDirection);
                ImportSensorCalibration(mainMenuForm, storedName, calibrations, mainMenuForm.ex.ArticBoomSensorString, ArticBoomSensorCalibrated, ArticBoomSensorCalibrationAngle, ArticBoomSensorDirection);
                ImportSensorCalibration(mainMenuForm, storedName, calibrations, mainMenuForm.ex.ArmLaserSensorString, ArmSensorCalibrated, ArmSensorCalibrationAngle, ArmSensorDirection);
                ImportSensorCalibration(mainMenuForm, storedName, calibrations, mainMenuForm.ex.ArticArmSensorString, ArticArmSensorCalibrated, ArticArmSensorCalibrationAngle, ArticArmSensorDirection);
                ImportSensorCalibration(mainMenuForm, storedName, calibrations, mainMenuForm.ex.BucketSensorString, BucketSensorCalibrated, BucketSensorCalibrationAngle, BucketSensorDirection);
                // Pitch and roll come in together under their shared flag; a missing PitchOffset
                // or RollOffset becomes Radians of empty text, which is 0.
                if (ElementBool(calibrations, PitchRollSensorCalibrated))
                {
                    // PitchOffset 1,50 or 1.50 becomes 1.5 degrees and is written as 1.5 /
                    // 57.29578, about 0.02618 radians.
                    mainMenuForm.ex.WritePitchOffset(storedName, Radians(ElementText(calibrations, PitchOffset)));
                    mainMenuForm.ex.WriteRollOffset(storedName, Radians(ElementText(calibrations, RollOffset)));
                }
            }

            // Buckets/Bucket is the path the export uses for excavators and backhoes; a Blades
            // element is not read.
            XmlNodeList buckets = machine.SelectNodes(Buckets + "/" + Bucket);
            foreach (XmlElement bucket in buckets)
            {
                // Only buckets ImportBucket actually creates are counted; skipped buckets appear
                // in no list.
                if (ImportBucket(mainMenuForm, storedName, bucket))
                {
                    result.BucketsImported++;
                }
            }
            // Added last, so a machine appears in Imported only after all its writes returned; if
            // one throws, the name is in no list and ReadMachines' finally block still runs.
            result.Imported.Add(name);
        }

        /// <summary>
        /// Writes one angle sensor's calibration for storedName when the kit marks it calibrated,
        /// and nothing otherwise. The angle goes from degrees to radians, the direction text is
        /// passed on with a flag telling whether the kit had any, and
        /// WriteStandardAngleSensorCalibrated follows StoreStandardAngleSensorValues.
        /// </summary>
        private static void ImportSensorCalibration(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm, string storedName, XmlElement calibrations,
            string sensorName, string calibratedTag, string angleTag, string directionTag)
        {
            // A missing flag, or text bool.TryParse does not read as true, counts as not
            // calibrated.
            if (!ElementBool(calibrations, calibratedTag))
            {
                return;
            }
            string direction = ElementText(calibrations, directionTag);
            // A calibrated sensor with no angle element still gets an angle: Radians of empty text
            // is 0.
            mainMenuForm.ex.StoreStandardAngleSensorValues(storedName, sensorName, true, Radians(ElementText(calibrations, angleTag)),
                direction.Length != 0, direction);
            mainMenuForm.ex.WriteStandardAngleSensorCalibrated(storedName, sensorName, true);
        }

        /// <summary>
        /// Creates one bucket and its calibrations from a Bucket element and returns true, or
        /// returns false with nothing written when the name is empty, the bucket exists already or
        /// CreateNewBucket refuses it. It also writes the machine's tilt sensor calibration for
        /// storedName from this bucket's values.
        /// </summary>
        private static bool ImportBucket(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm, string storedName, XmlElement bucket)
        {
            string bucketName = ElementText(bucket, Name);
            // Bucket names are checked on their own, not per machine: a bucket an earlier machine
            // of the same kit already created is skipped here and not counted.
            if (bucketName.Length == 0 || mainMenuForm.ex.DoesBucketAlreadyExist(bucketName))
            {
                return false;
            }
            XmlElement measurements = bucket[Measurements];
            XmlElement calibrations = bucket[CalibrationValues];
            // Read before creation; a missing CalibrationValues element counts as not bottom
            // calibrated.
            bool bottomCalibrated = calibrations != null && ElementBool(calibrations, BucketBottomCalibrated);
            // The three lengths go in as the exported text; the remaining arguments are the fixed
            // values false, 0f and 0f.
            if (!mainMenuForm.ex.CreateNewBucket(bucketName, ElementText(measurements, WebLength), ElementText(measurements, BucketFrontLength),
                    ElementText(measurements, BucketWidth), false, 0f, 0f))
            {
                return false;
            }
            ZalriVia.TypeOfBucketEnum bucketType;
            // Enum.TryParse is case-sensitive and also accepts numeric text; text that does not
            // parse leaves the bucket type unwritten.
            if (Enum.TryParse(ElementText(measurements, Type), out bucketType))
            {
                mainMenuForm.ex.WriteTypeOfBucket(bucketName, bucketType);
            }
            // These two lengths, unlike those passed to CreateNewBucket, go through KitNumber and
            // are written as floats.
            WriteIfGiven(ElementText(measurements, BucketTiltToBucketBoltLength), v => mainMenuForm.ex.WriteLengthBucketTiltToBucketBolt(bucketName, KitNumber(v)));
            WriteIfGiven(ElementText(measurements, BucketTiltToBucketTipLength), v => mainMenuForm.ex.WriteLengthBucketTiltToBucketTip(bucketName, KitNumber(v)));
            if (calibrations != null)
            {
                // Bucket calibration angles are degrees in the kit and written here as radians;
                // each is skipped when its element is missing or empty.
                WriteIfGiven(ElementText(calibrations, ArmSensorAngleBucketCalibration), v => mainMenuForm.ex.WriteBucketCalibration_ArmAngle(bucketName, Radians(v)));
                WriteIfGiven(ElementText(calibrations, BucketSensorAngleBucketCalibration), v => mainMenuForm.ex.WriteBucketCalibration_BucketAngle(bucketName, Radians(v)));
                WriteIfGiven(ElementText(calibrations, ArmSensorAngleBucketTiltAxisCalibration), v => mainMenuForm.ex.WriteArmSensorAngleBucketTilt(bucketName, Radians(v)));
                WriteIfGiven(ElementText(calibrations, BucketSensorAngleBucketTiltAxisCalibration), v => mainMenuForm.ex.WriteBucketSensorAngleBucketTilt(bucketName, Radians(v)));
                ZalriVia.PlacementTiltSensor placement;
                // Parsed into PlacementTiltSensor the same way as the bucket type; text that does
                // not parse writes nothing.
                if (Enum.TryParse(ElementText(calibrations, TiltSensorPlacement), out placement))
                {
                    mainMenuForm.ex.WritePlacementTiltSensor(bucketName, placement);
                }
                // The flag is written only when it is True, so a bucket marked not bottom
                // calibrated gets no bottom-calibration writes at all.
                if (bottomCalibrated)
                {
                    mainMenuForm.ex.WriteBoolBucketBottomCalibrated(bucketName, true);
                    WriteIfGiven(ElementText(calibrations, ArmSensorAngleBucketBottomCalibration), v => mainMenuForm.ex.WriteBucketBottomCalibration_ArmAngle(bucketName, Radians(v)));
                    WriteIfGiven(ElementText(calibrations, BucketSensorAngleBucketBottomCalibration), v => mainMenuForm.ex.WriteBucketBottomCalibration_BucketAngle(bucketName, Radians(v)));
                }
                // the tilt sensor's calibration is the machine's (repeated under each bucket)
                ImportSensorCalibration(mainMenuForm, storedName, calibrations, mainMenuForm.ex.TiltBucketSensorString, TiltSensorCalibrated, TiltSensorCalibrationAngle, TiltSensorDirection);
            }
            return true;
        }

        /// <summary>
        /// Returns the trimmed inner text of parent's first child element named tag, or empty text
        /// when parent is null or has no such child; it never returns null, so callers test Length
        /// rather than null.
        /// </summary>
        private static string ElementText(XmlElement parent, string tag)
        {
            XmlElement element = parent?[tag];
            return element == null ? string.Empty : element.InnerText.Trim();
        }

        /// <summary>
        /// True only for text bool.TryParse reads as true, such as True or true; missing elements,
        /// False and any other text give false.
        /// </summary>
        private static bool ElementBool(XmlElement parent, string tag)
        {
            bool value;
            return bool.TryParse(ElementText(parent, tag), out value) && value;
        }

        /// <summary>
        /// Calls write only for non-empty text; whitespace-only elements were already made empty by
        /// ElementText. The bool that write returns is not used.
        /// </summary>
        private static void WriteIfGiven(string value, Func<string, bool> write)
        {
            if (!string.IsNullOrEmpty(value))
            {
                write(value);
            }
        }

        /// <summary>A number as the export writes it (the decimal comma or point of the culture it ran in).</summary>
        private static float KitNumber(string text)
        {
            float value;
            // Commas become points so that text from either culture parses under InvariantCulture:
            // 1,250 and 1.250 both give 1.25. Null becomes empty text first.
            text = (text ?? string.Empty).Trim().Replace(',', '.');
            // NumberStyles.Float allows surrounding whitespace, a sign, a decimal point and an
            // exponent but no group separators; text that still fails to parse gives 0.
            return float.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value) ? value : 0f;
        }

        /// <summary>The export writes angles in degrees (AngleUnit); the settings hold radians.</summary>
        private static float Radians(string degrees)
        {
            // Divides by the factor the export multiplies by: 28,65 gives 28.65 / 57.29578, about
            // 0.50004 radians, and empty text gives 0.
            return KitNumber(degrees) / 57.29578f;
        }
}
}
