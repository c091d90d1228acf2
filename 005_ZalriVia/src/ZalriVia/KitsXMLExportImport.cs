/*
 * Exports the machines returned by four name lists, each with its buckets or blades, plus the
 * system sensors and the coordinate checks, into one XML file under a given folder path. The
 * public WriteMachines entry deletes any old file, opens an XmlWriter and passes it down through
 * helpers; each helper opens and closes only its own elements, so the XML nesting mirrors the call
 * tree. The helpers share state held in mainMenuForm.ex: StoreCurrentExcavator makes each machine
 * current and StoreCurrentBucket makes each bucket current before its values are read. The entry
 * saves the current machine and mode first and restores them at the end, and each bucket helper
 * saves and restores the current bucket around its own loop. Angle readings are multiplied by
 * 180/π before writing, consistent with the AngleUnit element written as Degrees.
 */
using System;
using ClassDefinitions;
using System.Xml;
using System.IO;

namespace ZalriVia
{
    /// <summary>
    /// Has only constant fields and static methods, so every piece of state it reads or changes
    /// lives in the MainMenuForm passed in, mostly in its ex object.
    /// </summary>
    static class KitsXMLExportImport
    {
        /// <summary>
        /// Element names for the output file. Each value is the exact tag text a reader matches, so
        /// changing a string here changes the file format, while renaming only the constant does
        /// not.
        /// </summary>
        private const string TiltSensorPlacement = "TiltSensorPlacement";
        /// <summary>
        /// Blade and Blades name the doser's tool list; their inner layout matches that of a wheel
        /// loader's Bucket.
        /// </summary>
        private const string Blade = "Blade";
        /// <summary>
        /// DoserHeight is filled from ReadBoomOff_YLength, the same source that the other machine
        /// kinds write under HeightToBoomPin.
        /// </summary>
        private const string DoserHeight = "DoserHeight";
        private const string DoserLength = "DoserLength";
        private const string Blades = "Blades";
        private const string Wheelloader = "Wheelloader";
        private const string PitchRollSensorCalibrated = "PitchRollSensorCalibrated";
        private const string PitchOffset = "PitchOffset";
        private const string RollOffset = "RollOffset";
        private const string Machines = "Machines";
        private const string Machine = "Machine";
        /// <summary>
        /// Name holds machine names after GetOnlyMachineNames has processed them, but bucket and
        /// blade names are written as stored.
        /// </summary>
        private const string Name = "Name";
        /// <summary>
        /// Type has three roles: machine kind directly under Machine, bucket type inside a bucket's
        /// Measurements, and sensor name inside Sensor.
        /// </summary>
        private const string Type = "Type";
        private const string Excavator = "Excavator";
        private const string Sensors = "Sensors";
        private const string SensorType = "SensorType";
        private const string SerialNumber = "SerialNumber";
        private const string Sensor = "Sensor";
        /// <summary>
        /// Root element of the document; XmlWriter's default document conformance allows only one
        /// root.
        /// </summary>
        private const string ZalriViaInfo = "ZalriViaInfo";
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
        /// <summary>
        /// Written from ReadLowerArmBoltToCtrlArm_Length, so the tag and the reader method use
        /// different wording for the same value.
        /// </summary>
        private const string BucketBoltControlArmBoltLength = "BucketBoltControlArmBoltLength";
        /// <summary>
        /// Written from ReadControl_X.
        /// </summary>
        private const string ArmAxisControlArmBoltLength = "ArmAxisControlArmBoltLength";
        private const string LinkLength = "LinkLength";
        /// <summary>
        /// RollLength, HeightToBoomPin and PitchLength are filled from the boom offset X, Y and Z
        /// readers respectively.
        /// </summary>
        private const string RollLength = "RollLength";
        private const string HeightToBoomPin = "HeightToBoomPin";
        private const string PitchLength = "PitchLength";
        private const string MainAntennaPitchLength = "MainAntennaPitchLength";
        private const string MainAntennaRollLength = "MainAntennaRollLength";
        private const string MainAntennaHeight = "MainAntennaHeight";
        private const string AuxAntennaPitchLength = "AuxAntennaPitchLength";
        private const string AuxAntennaRollLength = "AuxAntennaRollLength";
        private const string AuxAntennaHeight = "AuxAntennaHeight";
        private const string LengthUnit = "LengthUnit";
        /// <summary>
        /// CalibrationValues is used twice per machine: once under Machine for the machine's
        /// sensors and again under each Bucket or Blade.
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
        private const string BoomSensorDirection = "BoomSensorDirection";
        private const string BucketSensorDirection = "BucketSensorDirection";
        private const string ArmSensorDirection = "ArmSensorDirection";
        private const string ArticArmSensorDirection = "ArticArmSensorDirection";
        private const string ArticBoomSensorDirection = "ArticBoomSensorDirection";
        private const string Buckets = "Buckets";
        private const string Bucket = "Bucket";
        /// <summary>
        /// WebLength appears only in buckets written by WriteBucketsExcavator, which serves both
        /// excavators and backhoes.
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
        private const string BucketBottomCalibrated = "BucketBottomCalibrated";
        private const string ArmSensorAngleBucketBottomCalibration = "ArmSensorAngleBucketBottomCalibration"; 
        private const string BucketSensorAngleBucketBottomCalibration = "BucketSensorAngleBucketBottomCalibration";
        private const string AngleUnit = "AngleUnit";
        /// <summary>
        /// Literal text written as AngleUnit; it is not read from any setting.
        /// </summary>
        private const string Degrees = "Degrees";
        private const string Backhoe = "Backhoe";
        private const string Doser = "Doser";
        private const string CoordinateControls = "CoordinateControls";
        private const string CoordinateControl = "CoordinateControl";
        private const string TimeTaken = "TimeTaken";
        /// <summary>
        /// Carries the same instant as TimeTaken but as an integer, which does not depend on the
        /// culture that formats dates.
        /// </summary>
        private const string TimeTakenFileTime = "TimeTakenFileTime";
        private const string MachineName = "MachineName";
        private const string XDifference = "XDifference";
        private const string YDifference = "YDifference";
        private const string HorisontalDifference = "HorisontalDifference";
        private const string HeightDifference = "HeightDifference";
        private const string UserName = "UserName";
        /// <summary>
        /// One CoordinateComparison is written per index of a check's difference arrays.
        /// </summary>
        private const string CoordinateComparison = "CoordinateComparison";
        private const string UserID = "UserID";
        /// <summary>
        /// Number holds a 1-based position within a coordinate check.
        /// </summary>
        private const string Number = "Number";


        /// <summary>
        /// Builds the file name from the folder path and CoordinatorId, replaces any earlier file
        /// and writes the whole export in one pass. Example: sUSBPath "E:" with CoordinatorId "C7"
        /// gives "E:\ZalriVia_Machines_C7.xml". The restore of the saved machine and mode comes
        /// after the using block, so it only runs when writing ends without an exception.
        /// </summary>
        internal static void WriteMachines(MainMenuForm mainMenuForm, string sUSBPath)
        {
            // The coordinator id becomes part of the file name, so exports from different
            // coordinators into the same folder land in separate files.
            string sFolderName = mainMenuForm.CoordinatorId;
            string sPath = sUSBPath + @"\ZalriVia_Machines_" + sFolderName + ".xml";

            // File.Delete returns without error when the file does not exist. If the folder itself
            // is missing, it throws before anything is written.
            File.Delete(sPath);


            // Saved before any helper runs: each machine writer calls StoreCurrentExcavator for
            // every machine in turn, so the last such call would otherwise leave the last exported
            // machine as current.
            string s_Toremember_ExcavatorUnChanged = mainMenuForm.ex.GetCurrentExcavatorName;

            // The mode is kept with the name because StoreCurrentExcavator takes both; the helpers
            // pass each machine's own mode from Read_Mode.
            GPS_Or_RegularMode gps_Or_RegularModeEnum_Toremember = mainMenuForm.gpsOrRegularModeEnum;

            // Created with default settings, so the output is UTF-8 without indentation. The using
            // block disposes the writer and closes the file even when a helper throws, which can
            // leave a partial file behind.
            using (XmlWriter writer = XmlWriter.Create(sPath))
            {
                // Writes the XML declaration; WriteEndDocument below closes any elements still
                // open.
                writer.WriteStartDocument();

                // The structure is a single ZalriViaInfo root holding, in order: LengthUnit,
                // AngleUnit, Machines, Sensors and CoordinateControls. An importer reading the
                // file sequentially depends on this order.
                writer.WriteStartElement(ZalriViaInfo);                
                // A global setting

                writer.WriteElementString(LengthUnit, mainMenuForm.ex.GetMeasuringUnit.ToString());
                // Every angle written below goes through the 180/π factor so that it agrees with
                // this Degrees label. LengthUnit above reports the measuring unit, but no length
                // conversion happens in this file.
                writer.WriteElementString(AngleUnit, Degrees);

                // Machines
                WriteMachines(mainMenuForm, writer);

                //Sensors
                WriteSensors(mainMenuForm, writer);


                // Coordinate Control
                WriteCoordinateControls(mainMenuForm, writer);

                // This closes ZalriViaInfo. The start and end calls must stay balanced across
                // every helper, because each helper closes exactly the elements it opens.
                writer.WriteEndElement();
                // Ends the document after the root has been closed; the writer is then disposed at
                // the end of the using block.
                writer.WriteEndDocument();
            }

            // Passes back the machine name and mode saved before the export, undoing the
            // StoreCurrentExcavator calls that the helpers made. This happens once, while each
            // bucket helper restores the current bucket after every machine.
            mainMenuForm.ex.StoreCurrentExcavator(s_Toremember_ExcavatorUnChanged, gps_Or_RegularModeEnum_Toremember);
        }

        /// <summary>
        /// Writes one CoordinateControl per entry from GetAllCoordinateChecks, each with its
        /// metadata followed by one CoordinateComparison per measured point. An empty array still
        /// produces an empty CoordinateControls element. Unlike the machine writers, it never
        /// changes the current machine or bucket.
        /// </summary>
        private static void WriteCoordinateControls(MainMenuForm mainMenuForm, XmlWriter writer)
        {
            writer.WriteStartElement(CoordinateControls);

            CoordinateControlClass[] coorCon = mainMenuForm.ex.GetAllCoordinateChecks();

            for (int i = 0; i < coorCon.Length; i++)
            {

                writer.WriteStartElement(CoordinateControl);

                writer.WriteElementString(MachineName, coorCon[i].MachineName);
                // TimeTaken is converted to UTC and printed with DateTime.ToString(), whose format
                // follows the current culture, so the same instant can read differently on another
                // computer.
                writer.WriteElementString(TimeTaken, coorCon[i].TimeTaken.UtcDateTime.ToString());
                // ToFileTime turns the UTC instant into a long count of 100-nanosecond intervals
                // on the Windows file-time scale. It throws for instants earlier than that scale's
                // start.
                writer.WriteElementString(TimeTakenFileTime, coorCon[i].TimeTaken.UtcDateTime.ToFileTime().ToString());
                // User is dereferenced for both Username and ID, so each check needs a non-null
                // User.
                writer.WriteElementString(UserName, coorCon[i].User.Username);
                writer.WriteElementString(UserID, coorCon[i].User.ID.ToString());

                int j;
                // The loop bound is XDifference's length, but YDifference and ZDifference are
                // indexed with the same j. Both need at least that many entries, or an
                // IndexOutOfRangeException stops the export partway through the file.
                for (j = 0; j < coorCon[i].XDifference.Length; j++)
                {
                    writer.WriteStartElement(CoordinateComparison);

                    // Converts the zero-based index to the 1-based Number, so j = 0 is written as
                    // 1.
                    writer.WriteElementString(Number, (j + 1).ToString());
                    // Rounded to three decimals, then formatted with F3, which always shows three
                    // decimal digits: 1.23456 becomes "1.235" and 2 becomes "2.000". Math.Round
                    // rounds midpoints to even by default, and F3 uses the current culture's
                    // decimal separator.
                    writer.WriteElementString(XDifference, Math.Round(coorCon[i].XDifference[j], 3).ToString("F3"));
                    writer.WriteElementString(YDifference, Math.Round(coorCon[i].YDifference[j], 3).ToString("F3"));
                    // Horizontal distance is sqrt(x² + y²), computed from the unrounded
                    // differences. For example, x = 0.03 and y = 0.04 give 0.05, written "0.050".
                    // Only the final result is rounded.
                    writer.WriteElementString(HorisontalDifference, Math.Round(Math.Sqrt(coorCon[i].YDifference[j] * coorCon[i].YDifference[j] + coorCon[i].XDifference[j] * coorCon[i].XDifference[j]), 3).ToString("F3"));
                    // The Z difference is written under the HeightDifference tag; the file has no
                    // Z tag.
                    writer.WriteElementString(HeightDifference, Math.Round(coorCon[i].ZDifference[j], 3).ToString("F3"));

                    writer.WriteEndElement();
                }

                // Closes CoordinateControl after its comparisons, so each comparison stays inside
                // the check it belongs to.
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Overload of WriteMachines, selected by its XmlWriter parameter. It writes the four
        /// machine kinds in a fixed order: excavators, backhoes, dosers, then wheel loaders. All
        /// kinds share the Machine tag and differ only in their Type child, so a reader should
        /// check Type rather than position.
        /// </summary>
        private static void WriteMachines(MainMenuForm mainMenuForm, XmlWriter writer)
        {
            writer.WriteStartElement(Machines);

            // Excavators
            WriteExcavators(mainMenuForm, writer);

            // Backhoes
            WriteBackHoes(mainMenuForm, writer);

            // Dosers
            WriteDosers(mainMenuForm, writer);

            // Wheelloaders
            WriteWheelLoaders(mainMenuForm, writer);

            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes each doser with Type Doser, a short Measurements block of the height and six
        /// antenna offsets, and then its Blades. Doser machines get no machine-level
        /// CalibrationValues element.
        /// </summary>
        private static void WriteDosers(MainMenuForm mainMenuForm, XmlWriter writer)
        {
            // Starts from an empty array that GetAllDoserNames replaces through ref; if no names
            // come back, the loop writes nothing.
            string[] sMachines = new string[0];
            mainMenuForm.ex.GetAllDoserNames(ref sMachines);

            for (int i = 0; i < sMachines.Length; i++)
            {
                // Makes this doser current before any read, using its own stored mode. This
                // changes shared state in ex, which the entry method restores once the export
                // finishes.
                mainMenuForm.ex.StoreCurrentExcavator(sMachines[i], mainMenuForm.ex.Read_Mode(sMachines[i]));

                writer.WriteStartElement(Machine);
                // Only the written name goes through GetOnlyMachineNames; StoreCurrentExcavator
                // and every read below use the unprocessed sMachines[i].
                writer.WriteElementString(Name, UsefulStringMethods.GetOnlyMachineNames(sMachines[i]));
                writer.WriteElementString(Type, Doser);
                writer.WriteStartElement(Measurements);
                // Unlike the other lengths, DoserHeight is written with the value's plain
                // ToString() and not passed through ReturnStringWithRightAmountOfDesimals, so its
                // number of decimals is whatever that default gives.
                writer.WriteElementString(DoserHeight, mainMenuForm.ex.ReadBoomOff_YLength(sMachines[i]).ToString());
                // Each antenna offset is first turned to text with the current culture's
                // ToString() and then passed to ReturnStringWithRightAmountOfDesimals with 3, the
                // count used for lengths throughout this file.
                writer.WriteElementString(MainAntennaRollLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadRollLengthMainAntenna(sMachines[i]).ToString(), 3));
                writer.WriteElementString(MainAntennaHeight, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadHeightMainAntenna(sMachines[i]).ToString(), 3));
                writer.WriteElementString(MainAntennaPitchLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadPitchMainAntenna(sMachines[i]).ToString(), 3));
                writer.WriteElementString(AuxAntennaRollLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadRollAuxAntenna(sMachines[i]).ToString(), 3));
                writer.WriteElementString(AuxAntennaHeight, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadHeightAuxAntenna(sMachines[i]).ToString(), 3));
                writer.WriteElementString(AuxAntennaPitchLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadPitchAuxAntenna(sMachines[i]).ToString(), 3));
                writer.WriteEndElement();

                // Write all its blades
                WriteBladesDoser(mainMenuForm, writer, sMachines[i]);

                // Closes Machine after Blades, so the blades are nested inside their doser.
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes all the wheelloaders
        /// </summary>
        /// <param name="writer"></param>
        private static void WriteWheelLoaders(MainMenuForm mainMenuForm, XmlWriter writer)
        {
            // Wheel loaders get bucket sensor placement, boom length, height to boom pin and the
            // antenna offsets, followed by CalibrationValues holding only the boom sensor and the
            // pitch/roll pair, then their buckets. GetAllWheelLoaderNames replaces the empty
            // starting array through ref.
            string[] sMachines = new string[0];
            mainMenuForm.ex.GetAllWheelLoaderNames(ref sMachines);

            for (int i = 0; i < sMachines.Length; i++)
            {
                // The wheel loader becomes current with its own mode, as in the other machine
                // writers, before its values are read.
                mainMenuForm.ex.StoreCurrentExcavator(sMachines[i], mainMenuForm.ex.Read_Mode(sMachines[i]));

                writer.WriteStartElement(Machine);
                writer.WriteElementString(Name, UsefulStringMethods.GetOnlyMachineNames(sMachines[i]));
                writer.WriteElementString(Type, Wheelloader);
                // Measurements
                writer.WriteStartElement(Measurements);
                // The placement comes back as a string and is written as-is. All three machine
                // writers that read it pass true.
                writer.WriteElementString(BucketSensorPlacement, mainMenuForm.ex.ReadBucketSensorPlacement(sMachines[i], true));
                writer.WriteElementString(BoomLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadBoomLength(sMachines[i], true, mainMenuForm).ToString(), 3));
                // Same source as DoserHeight in the doser writer, written here with three
                // decimals.
                writer.WriteElementString(HeightToBoomPin, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadBoomOff_YLength(sMachines[i]).ToString(), 3));
                writer.WriteElementString(MainAntennaRollLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadRollLengthMainAntenna(sMachines[i]).ToString(), 3));
                writer.WriteElementString(MainAntennaHeight, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadHeightMainAntenna(sMachines[i]).ToString(), 3));
                writer.WriteElementString(MainAntennaPitchLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadPitchMainAntenna(sMachines[i]).ToString(), 3));
                writer.WriteElementString(AuxAntennaRollLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadRollAuxAntenna(sMachines[i]).ToString(), 3));
                writer.WriteElementString(AuxAntennaHeight, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadHeightAuxAntenna(sMachines[i]).ToString(), 3));
                writer.WriteElementString(AuxAntennaPitchLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadPitchAuxAntenna(sMachines[i]).ToString(), 3));
                writer.WriteEndElement();

                // Calibration vallues
                writer.WriteStartElement(CalibrationValues);

                // These locals are reused for each sensor, and all three are reassigned before
                // each use, so no value carries over from one sensor to the next.
                float offset = 0;
                bool isCalibrated = false;
                string direction = "";
                // Flag, offset and direction for the sensor named by BoomSensorString are all read
                // even when the sensor is uncalibrated; in that case only the flag is written.
                isCalibrated = mainMenuForm.ex.ReadStandardAngleSensorCalibrated(sMachines[i], mainMenuForm.ex.BoomSensorString);
                // Converts the offset from radians to degrees: 180/π ≈ 57.2958, so 0.1 rad becomes
                // about 5.73. The factor is computed in float, so the result has single precision.
                offset = 180.0f / (float)Math.PI * mainMenuForm.ex.ReadStandardAngleSensorOffset(sMachines[i], mainMenuForm.ex.BoomSensorString);
                direction = mainMenuForm.ex.ReadSensorDirection(sMachines[i], mainMenuForm.ex.BoomSensorString);

                // bool.ToString gives "True" or "False" with a capital first letter; a reader must
                // match that text.
                writer.WriteElementString(BoomSensorCalibrated, isCalibrated.ToString());
                // The angle and direction elements appear only for a calibrated sensor, so a
                // reader has to treat them as optional and find them by tag rather than by
                // position.
                if (isCalibrated)
                {
                    writer.WriteElementString(BoomSensorCalibrationAngle, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(offset.ToString(), 2));
                    writer.WriteElementString(BoomSensorDirection, direction);
                }

                // Pitch/roll uses its own flag from ReadBoolPitchOffsetSet, not
                // ReadStandardAngleSensorCalibrated.
                isCalibrated = mainMenuForm.ex.ReadBoolPitchOffsetSet(sMachines[i]);
                writer.WriteElementString(PitchRollSensorCalibrated, isCalibrated.ToString());
                if (isCalibrated)
                {
                    // Pitch and roll offsets are converted to degrees and asked for two decimals,
                    // one fewer than the lengths use.
                    writer.WriteElementString(PitchOffset, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals((180.0f / (float)Math.PI * mainMenuForm.ex.ReadPitchOffset(sMachines[i])).ToString(), 2));
                    writer.WriteElementString(RollOffset, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals((180.0f / (float)Math.PI * mainMenuForm.ex.ReadRollOffset(sMachines[i])).ToString(), 2));
                }
                // Closes CalibrationValues; the buckets follow as a sibling element inside
                // Machine.
                writer.WriteEndElement();

                // Write all its buckets
                WriteBucketsWheelLoader(mainMenuForm, writer, sMachines[i]);

                // Closes Machine after its Buckets element.
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes all the excavators
        /// </summary>
        /// <param name="writer"></param>
        private static void WriteExcavators(MainMenuForm mainMenuForm, XmlWriter writer)
        {
            // Excavators get the fullest Measurements block: boom, articulated boom, arm,
            // articulated arm, control arm, link, the three boom offsets and the antenna offsets.
            // Five angle sensors and the pitch/roll pair follow, then the buckets. The name array
            // starts empty and GetAllExcavatorNames fills it through ref.
            string[] sMachines = new string[0];
            mainMenuForm.ex.GetAllExcavatorNames(ref sMachines);

            for (int i = 0; i < sMachines.Length; i++)
            {
                // Makes each excavator current with its own mode before reading; the entry method
                // undoes this after the export.
                mainMenuForm.ex.StoreCurrentExcavator(sMachines[i], mainMenuForm.ex.Read_Mode(sMachines[i]));

                writer.WriteStartElement(Machine);
                writer.WriteElementString(Name, UsefulStringMethods.GetOnlyMachineNames(sMachines[i]));
                writer.WriteElementString(Type, Excavator);
                // Measurements
                writer.WriteStartElement(Measurements);
                writer.WriteElementString(BucketSensorPlacement, mainMenuForm.ex.ReadBucketSensorPlacement(sMachines[i], true));
                writer.WriteElementString(BoomLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadBoomLength(sMachines[i], true, mainMenuForm).ToString(), 3));
                // ArticBoom is written as True or False, and ArticBoomLength follows whether the
                // flag is true or not, so a length is present even without the articulated part.
                writer.WriteElementString(ArticBoom, mainMenuForm.ex.ReadArticBoomBool(sMachines[i], mainMenuForm).ToString());
                writer.WriteElementString(ArticBoomLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadArticBoomLength(sMachines[i], mainMenuForm).ToString(), 3));
                writer.WriteElementString(ArmLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadArmLength(sMachines[i], true).ToString(), 3));
                // The articulated arm follows the same pattern: a True/False flag, then a length
                // written in either case.
                writer.WriteElementString(ArticArm, mainMenuForm.ex.ReadArticArmBool(sMachines[i]).ToString());
                writer.WriteElementString(ArticArmLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadArticArmLength(sMachines[i]).ToString(), 3));
                writer.WriteElementString(ControlArmLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadCtrlLength(sMachines[i]).ToString(), 3));
                writer.WriteElementString(BucketBoltControlArmBoltLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadLowerArmBoltToCtrlArm_Length(sMachines[i]).ToString(), 3));
                // The arm-axis-to-control-arm-bolt length is written from ReadControl_X.
                writer.WriteElementString(ArmAxisControlArmBoltLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadControl_X(sMachines[i]).ToString(), 3));
                writer.WriteElementString(LinkLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadLinkLength(sMachines[i]).ToString(), 3));
                // The three boom offsets are written in X, Y, Z order as RollLength,
                // HeightToBoomPin and PitchLength.
                writer.WriteElementString(RollLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadBoomOff_XLength(sMachines[i]).ToString(), 3));
                writer.WriteElementString(HeightToBoomPin, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadBoomOff_YLength(sMachines[i]).ToString(), 3));
                writer.WriteElementString(PitchLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadBoomOff_ZLength(sMachines[i]).ToString(), 3));
                writer.WriteElementString(MainAntennaRollLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadRollLengthMainAntenna(sMachines[i]).ToString(), 3));
                writer.WriteElementString(MainAntennaHeight, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadHeightMainAntenna(sMachines[i]).ToString(), 3));
                writer.WriteElementString(MainAntennaPitchLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadPitchMainAntenna(sMachines[i]).ToString(), 3));
                writer.WriteElementString(AuxAntennaRollLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadRollAuxAntenna(sMachines[i]).ToString(), 3));
                writer.WriteElementString(AuxAntennaHeight, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadHeightAuxAntenna(sMachines[i]).ToString(), 3));
                writer.WriteElementString(AuxAntennaPitchLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadPitchAuxAntenna(sMachines[i]).ToString(), 3));
                writer.WriteEndElement();

                // Calibration vallues
                writer.WriteStartElement(CalibrationValues);

                float offset = 0;
                bool isCalibrated = false;
                string direction = "";
                // Sensor blocks follow in a fixed order: boom, articulated boom, arm, articulated
                // arm, bucket, then pitch/roll. Each block repeats the read-then-write pattern
                // with a different sensor string from ex.
                isCalibrated = mainMenuForm.ex.ReadStandardAngleSensorCalibrated(sMachines[i], mainMenuForm.ex.BoomSensorString);
                offset = 180.0f / (float)Math.PI * mainMenuForm.ex.ReadStandardAngleSensorOffset(sMachines[i], mainMenuForm.ex.BoomSensorString);
                direction = mainMenuForm.ex.ReadSensorDirection(sMachines[i], mainMenuForm.ex.BoomSensorString);

                writer.WriteElementString(BoomSensorCalibrated, isCalibrated.ToString());
                if (isCalibrated)
                {
                    writer.WriteElementString(BoomSensorCalibrationAngle, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(offset.ToString(), 2));
                    writer.WriteElementString(BoomSensorDirection, direction);
                }

                // The articulated boom sensor is exported with its flag even on machines whose
                // ArticBoom flag above is False.
                isCalibrated = mainMenuForm.ex.ReadStandardAngleSensorCalibrated(sMachines[i], mainMenuForm.ex.ArticBoomSensorString);
                offset = 180.0f / (float)Math.PI * mainMenuForm.ex.ReadStandardAngleSensorOffset(sMachines[i], mainMenuForm.ex.ArticBoomSensorString);
                direction = mainMenuForm.ex.ReadSensorDirection(sMachines[i], mainMenuForm.ex.ArticBoomSensorString);


                writer.WriteElementString(ArticBoomSensorCalibrated, isCalibrated.ToString());
                if (isCalibrated)
                {
                    writer.WriteElementString(ArticBoomSensorCalibrationAngle, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(offset.ToString(), 2));
                    writer.WriteElementString(ArticBoomSensorDirection, direction);
                }

                // Reads the sensor named by ArmLaserSensorString but writes it under the ArmSensor
                // tags.
                isCalibrated = mainMenuForm.ex.ReadStandardAngleSensorCalibrated(sMachines[i], mainMenuForm.ex.ArmLaserSensorString);
                offset = 180.0f / (float)Math.PI * mainMenuForm.ex.ReadStandardAngleSensorOffset(sMachines[i], mainMenuForm.ex.ArmLaserSensorString);
                direction = mainMenuForm.ex.ReadSensorDirection(sMachines[i], mainMenuForm.ex.ArmLaserSensorString);

                writer.WriteElementString(ArmSensorCalibrated, isCalibrated.ToString());
                if (isCalibrated)
                {
                    writer.WriteElementString(ArmSensorCalibrationAngle, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(offset.ToString(), 2));
                    writer.WriteElementString(ArmSensorDirection, direction);
                }

                isCalibrated = mainMenuForm.ex.ReadStandardAngleSensorCalibrated(sMachines[i], mainMenuForm.ex.ArticArmSensorString);
                offset = 180.0f / (float)Math.PI * mainMenuForm.ex.ReadStandardAngleSensorOffset(sMachines[i], mainMenuForm.ex.ArticArmSensorString);
                direction = mainMenuForm.ex.ReadSensorDirection(sMachines[i], mainMenuForm.ex.ArticArmSensorString);

                writer.WriteElementString(ArticArmSensorCalibrated, isCalibrated.ToString());
                if (isCalibrated)
                {
                    writer.WriteElementString(ArticArmSensorCalibrationAngle, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(offset.ToString(), 2));
                    writer.WriteElementString(ArticArmSensorDirection, direction);
                }



                // The bucket angle sensor is calibrated per machine and written here, while the
                // tilt sensor calibration is repeated inside every bucket below.
                isCalibrated = mainMenuForm.ex.ReadStandardAngleSensorCalibrated(sMachines[i], mainMenuForm.ex.BucketSensorString);
                offset = 180.0f / (float)Math.PI * mainMenuForm.ex.ReadStandardAngleSensorOffset(sMachines[i], mainMenuForm.ex.BucketSensorString);
                direction = mainMenuForm.ex.ReadSensorDirection(sMachines[i], mainMenuForm.ex.BucketSensorString);

                writer.WriteElementString(BucketSensorCalibrated, isCalibrated.ToString());
                if (isCalibrated)
                {
                    writer.WriteElementString(BucketSensorCalibrationAngle, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(offset.ToString(), 2));
                    writer.WriteElementString(BucketSensorDirection, direction);
                }

                // Same pitch/roll block as the wheel loader writer: a flag, then both offsets in
                // degrees only when it is set.
                isCalibrated = mainMenuForm.ex.ReadBoolPitchOffsetSet(sMachines[i]);
                writer.WriteElementString(PitchRollSensorCalibrated, isCalibrated.ToString());
                if (isCalibrated)
                {
                    writer.WriteElementString(PitchOffset, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals((180.0f / (float)Math.PI * mainMenuForm.ex.ReadPitchOffset(sMachines[i])).ToString(), 2));
                    writer.WriteElementString(RollOffset, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals((180.0f / (float)Math.PI * mainMenuForm.ex.ReadRollOffset(sMachines[i])).ToString(), 2));
                }
                // Closes the machine-level CalibrationValues before the bucket list is written.
                writer.WriteEndElement();

                // Write all its buckets
                WriteBucketsExcavator(mainMenuForm, writer, sMachines[i]);

                // Closes Machine, so this excavator's buckets stay inside it.
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes all the backhoes
        /// </summary>
        /// <param name="writer"></param>
        private static void WriteBackHoes(MainMenuForm mainMenuForm, XmlWriter writer)
        {
            // Same element layout and value sources as WriteExcavators; only Type differs
            // (Backhoe). Backhoe buckets are also written by WriteBucketsExcavator, so they
            // include WebLength. GetAllBackhoeNames fills the empty array through ref.
            string[] sMachines = new string[0];
            mainMenuForm.ex.GetAllBackhoeNames(ref sMachines);

            for (int i = 0; i < sMachines.Length; i++)
            {
                // Each backhoe becomes current with its own stored mode before any of its values
                // are read.
                mainMenuForm.ex.StoreCurrentExcavator(sMachines[i], mainMenuForm.ex.Read_Mode(sMachines[i]));

                writer.WriteStartElement(Machine);
                writer.WriteElementString(Name, UsefulStringMethods.GetOnlyMachineNames(sMachines[i]));
                writer.WriteElementString(Type, Backhoe);


                // Measurements
                writer.WriteStartElement(Measurements);
                writer.WriteElementString(BucketSensorPlacement, mainMenuForm.ex.ReadBucketSensorPlacement(sMachines[i], true));
                writer.WriteElementString(BoomLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadBoomLength(sMachines[i], true, mainMenuForm).ToString(), 3));
                writer.WriteElementString(ArticBoom, mainMenuForm.ex.ReadArticBoomBool(sMachines[i], mainMenuForm).ToString());
                writer.WriteElementString(ArticBoomLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadArticBoomLength(sMachines[i], mainMenuForm).ToString(), 3));
                writer.WriteElementString(ArmLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadArmLength(sMachines[i], true).ToString(), 3));
                writer.WriteElementString(ArticArm, mainMenuForm.ex.ReadArticArmBool(sMachines[i]).ToString());
                writer.WriteElementString(ArticArmLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadArticArmLength(sMachines[i]).ToString(), 3));
                writer.WriteElementString(ControlArmLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadCtrlLength(sMachines[i]).ToString(), 3));
                writer.WriteElementString(BucketBoltControlArmBoltLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadLowerArmBoltToCtrlArm_Length(sMachines[i]).ToString(), 3));
                writer.WriteElementString(ArmAxisControlArmBoltLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadControl_X(sMachines[i]).ToString(), 3));
                writer.WriteElementString(LinkLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadLinkLength(sMachines[i]).ToString(), 3));
                writer.WriteElementString(RollLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadBoomOff_XLength(sMachines[i]).ToString(), 3));
                writer.WriteElementString(HeightToBoomPin, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadBoomOff_YLength(sMachines[i]).ToString(), 3));
                writer.WriteElementString(PitchLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadBoomOff_ZLength(sMachines[i]).ToString(), 3));
                writer.WriteElementString(MainAntennaRollLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadRollLengthMainAntenna(sMachines[i]).ToString(), 3));
                writer.WriteElementString(MainAntennaHeight, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadHeightMainAntenna(sMachines[i]).ToString(), 3));
                writer.WriteElementString(MainAntennaPitchLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadPitchMainAntenna(sMachines[i]).ToString(), 3));
                writer.WriteElementString(AuxAntennaRollLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadRollAuxAntenna(sMachines[i]).ToString(), 3));
                writer.WriteElementString(AuxAntennaHeight, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadHeightAuxAntenna(sMachines[i]).ToString(), 3));
                writer.WriteElementString(AuxAntennaPitchLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadPitchAuxAntenna(sMachines[i]).ToString(), 3));
                writer.WriteEndElement();

                // Calibration vallues
                writer.WriteStartElement(CalibrationValues);

                float offset = 0;
                bool isCalibrated = false;
                string direction = "";

                // The five sensor blocks below run in the same order and use the same sensor
                // strings as in WriteExcavators.
                isCalibrated = mainMenuForm.ex.ReadStandardAngleSensorCalibrated(sMachines[i], mainMenuForm.ex.BoomSensorString);
                offset = 180.0f / (float)Math.PI * mainMenuForm.ex.ReadStandardAngleSensorOffset(sMachines[i], mainMenuForm.ex.BoomSensorString);
                direction = mainMenuForm.ex.ReadSensorDirection(sMachines[i], mainMenuForm.ex.BoomSensorString);

                writer.WriteElementString(BoomSensorCalibrated, isCalibrated.ToString());
                if (isCalibrated)
                {
                    writer.WriteElementString(BoomSensorCalibrationAngle, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(offset.ToString(), 2));
                    writer.WriteElementString(BoomSensorDirection, direction);
                }



                isCalibrated = mainMenuForm.ex.ReadStandardAngleSensorCalibrated(sMachines[i], mainMenuForm.ex.ArticBoomSensorString);
                offset = 180.0f / (float)Math.PI * mainMenuForm.ex.ReadStandardAngleSensorOffset(sMachines[i], mainMenuForm.ex.ArticBoomSensorString);
                direction = mainMenuForm.ex.ReadSensorDirection(sMachines[i], mainMenuForm.ex.ArticBoomSensorString);

                writer.WriteElementString(ArticBoomSensorCalibrated, isCalibrated.ToString());
                if (isCalibrated)
                {
                    writer.WriteElementString(ArticBoomSensorCalibrationAngle, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(offset.ToString(), 2));
                    writer.WriteElementString(ArticBoomSensorDirection, direction);
                }

                isCalibrated = mainMenuForm.ex.ReadStandardAngleSensorCalibrated(sMachines[i], mainMenuForm.ex.ArmLaserSensorString);
                offset = 180.0f / (float)Math.PI * mainMenuForm.ex.ReadStandardAngleSensorOffset(sMachines[i], mainMenuForm.ex.ArmLaserSensorString);
                direction = mainMenuForm.ex.ReadSensorDirection(sMachines[i], mainMenuForm.ex.ArmLaserSensorString);

                writer.WriteElementString(ArmSensorCalibrated, isCalibrated.ToString());
                if (isCalibrated)
                {
                    writer.WriteElementString(ArmSensorCalibrationAngle, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(offset.ToString(), 2));
                    writer.WriteElementString(ArmSensorDirection, direction);
                }

                isCalibrated = mainMenuForm.ex.ReadStandardAngleSensorCalibrated(sMachines[i], mainMenuForm.ex.ArticArmSensorString);
                offset = 180.0f / (float)Math.PI * mainMenuForm.ex.ReadStandardAngleSensorOffset(sMachines[i], mainMenuForm.ex.ArticArmSensorString);
                direction = mainMenuForm.ex.ReadSensorDirection(sMachines[i], mainMenuForm.ex.ArticArmSensorString);

                writer.WriteElementString(ArticArmSensorCalibrated, isCalibrated.ToString());
                if (isCalibrated)
                {
                    writer.WriteElementString(ArticArmSensorCalibrationAngle, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(offset.ToString(), 2));
                    writer.WriteElementString(ArticArmSensorDirection, direction);
                }

                isCalibrated = mainMenuForm.ex.ReadStandardAngleSensorCalibrated(sMachines[i], mainMenuForm.ex.BucketSensorString);
                offset = 180.0f / (float)Math.PI * mainMenuForm.ex.ReadStandardAngleSensorOffset(sMachines[i], mainMenuForm.ex.BucketSensorString);
                direction = mainMenuForm.ex.ReadSensorDirection(sMachines[i], mainMenuForm.ex.BucketSensorString);

                writer.WriteElementString(BucketSensorCalibrated, isCalibrated.ToString());
                if (isCalibrated)
                {
                    writer.WriteElementString(BucketSensorCalibrationAngle, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(offset.ToString(), 2));
                    writer.WriteElementString(BucketSensorDirection, direction);
                }

                // Pitch/roll comes last, as in the other machine writers.
                isCalibrated = mainMenuForm.ex.ReadBoolPitchOffsetSet(sMachines[i]);
                writer.WriteElementString(PitchRollSensorCalibrated, isCalibrated.ToString());
                if (isCalibrated)
                {
                    writer.WriteElementString(PitchOffset, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals((180.0f / (float)Math.PI * mainMenuForm.ex.ReadPitchOffset(sMachines[i])).ToString(), 2));
                    writer.WriteElementString(RollOffset, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals((180.0f / (float)Math.PI * mainMenuForm.ex.ReadRollOffset(sMachines[i])).ToString(), 2));
                }
                writer.WriteEndElement();

                // Write all its buckets
                WriteBucketsExcavator(mainMenuForm, writer, sMachines[i]);

                // Closes the backhoe's Machine element after its buckets.
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Write all buckets for a excavator
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="sExcavatorName"></param>
        private static void WriteBucketsExcavator(MainMenuForm mainMenuForm, XmlWriter writer, string sExcavatorName)
        {
            // GetAllBucketNames takes no machine argument, so the list depends on which machine
            // the caller has just made current. Each bucket is made current before its values are
            // read, and the bucket current on entry is restored after the loop. Each bucket gets
            // Measurements with type, web, front, width and the two tilt lengths, then
            // CalibrationValues.
            writer.WriteStartElement(Buckets);

            string[] sBuckets = new string[0];
            mainMenuForm.ex.GetAllBucketNames(ref sBuckets);

            // Saved so that looping through StoreCurrentBucket does not leave the last listed
            // bucket as current.
            string s_Toremember_BucketChown = mainMenuForm.ex.ReadCurrentBucket();

            for (int i = 0; i < sBuckets.Length; i++)
            {
                // Makes this bucket current before its Read calls, which also receive the bucket
                // name.
                mainMenuForm.ex.StoreCurrentBucket(sBuckets[i]);

                writer.WriteStartElement(Bucket);
                // Bucket names are written unprocessed, unlike machine names, which go through
                // GetOnlyMachineNames.
                writer.WriteElementString(Name, sBuckets[i]);

                // Measurements
                writer.WriteStartElement(Measurements);
                // Type here is the bucket's type from ReadTypeOfBucket, turned to text with
                // ToString, not the machine kind written under Machine.
                writer.WriteElementString(Type, mainMenuForm.ex.ReadTypeOfBucket(sBuckets[i]).ToString());
                writer.WriteElementString(WebLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadWebLength(sBuckets[i]).ToString(), 3));
                writer.WriteElementString(BucketFrontLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadBuFrontLength(sBuckets[i]).ToString(), 3));
                writer.WriteElementString(BucketWidth, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadBuWidthLength(sBuckets[i]).ToString(), 3));
                writer.WriteElementString(BucketTiltToBucketBoltLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadLengthBucketTiltToBucketBolt(sBuckets[i]).ToString(), 3));
                writer.WriteElementString(BucketTiltToBucketTipLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadLengthBucketTiltToBucketTip(sBuckets[i]).ToString(), 3));
                writer.WriteEndElement();

                // Calibration vallues
                writer.WriteStartElement(CalibrationValues);
                // The four bucket calibration angles are written without any calibrated flag,
                // whatever their stored values. Each is converted from radians to degrees and
                // asked for two decimals.
                writer.WriteElementString(ArmSensorAngleBucketCalibration, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals((180.0f / (float)Math.PI * mainMenuForm.ex.ReadBucketCalibration_ArmAngle(sBuckets[i])).ToString(), 2));
                writer.WriteElementString(BucketSensorAngleBucketCalibration, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals((180.0f / (float)Math.PI * mainMenuForm.ex.ReadBucketCalibration_BucketAngle(sBuckets[i])).ToString(), 2));
                writer.WriteElementString(ArmSensorAngleBucketTiltAxisCalibration, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals((180.0f / (float)Math.PI * mainMenuForm.ex.ReadArmSensorAngleBucketTilt(sBuckets[i])).ToString(), 2));
                writer.WriteElementString(BucketSensorAngleBucketTiltAxisCalibration, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals((180.0f / (float)Math.PI * mainMenuForm.ex.ReadBucketSensorAngleBucketTilt(sBuckets[i])).ToString(), 2));

                // The tilt sensor values are read for the machine (sExcavatorName), not the
                // bucket, so every bucket under one machine repeats the same flag, angle and
                // direction; the call arguments never change inside the loop.
                bool isCalibrated = mainMenuForm.ex.ReadStandardAngleSensorCalibrated(sExcavatorName, mainMenuForm.ex.TiltBucketSensorString);
                float offset = 180.0f / (float)Math.PI * mainMenuForm.ex.ReadStandardAngleSensorOffset(sExcavatorName, mainMenuForm.ex.TiltBucketSensorString);
                string direction = mainMenuForm.ex.ReadSensorDirection(sExcavatorName, mainMenuForm.ex.TiltBucketSensorString);

                // TiltSensorPlacement is the only tilt value read per bucket.
                writer.WriteElementString(TiltSensorPlacement, mainMenuForm.ex.ReadPlacementTiltSensor(sBuckets[i]).ToString());
                writer.WriteElementString(TiltSensorCalibrated, isCalibrated.ToString());
                if (isCalibrated)
                {
                    writer.WriteElementString(TiltSensorCalibrationAngle, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(offset.ToString(), 2));
                    writer.WriteElementString(TiltSensorDirection, direction);
                }

                // The bottom-calibrated flag is read twice with the same bucket name: once to
                // write it, and once to decide whether the two bottom angles follow.
                writer.WriteElementString(BucketBottomCalibrated, mainMenuForm.ex.ReadBoolBucketBottomCalibrated(sBuckets[i]).ToString());
                if (mainMenuForm.ex.ReadBoolBucketBottomCalibrated(sBuckets[i]))
                {
                    writer.WriteElementString(ArmSensorAngleBucketBottomCalibration, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals((180.0f / (float)Math.PI * mainMenuForm.ex.ReadBucketBottomCalibration_ArmAngle(sBuckets[i])).ToString(), 2));
                    writer.WriteElementString(BucketSensorAngleBucketBottomCalibration, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals((180.0f / (float)Math.PI * mainMenuForm.ex.ReadBucketBottomCalibration_BucketAngle(sBuckets[i])).ToString(), 2));
                }

                // Closes the bucket's CalibrationValues; the next end call closes Bucket.
                writer.WriteEndElement();

                writer.WriteEndElement();
            }


            // Restores the bucket that was current on entry. Because this helper runs once per
            // machine, the restore happens per machine; it is skipped if a read inside the loop
            // throws.
            mainMenuForm.ex.StoreCurrentBucket(s_Toremember_BucketChown);

            // Closes Buckets, which sits inside the caller's Machine element.
            writer.WriteEndElement();
        }

        /// <summary>
        /// Write all buckets for a wheel loader
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="sWheelLoaderName"></param>
        private static void WriteBucketsWheelLoader(MainMenuForm mainMenuForm, XmlWriter writer, string sWheelLoaderName)
        {
            // Same as WriteBucketsExcavator except that Measurements has no WebLength. The bucket
            // list, the save and restore of the current bucket, and the calibration block are
            // identical, and the tilt sensor values are read for the wheel loader.
            writer.WriteStartElement(Buckets);

            string[] sBuckets = new string[0];
            mainMenuForm.ex.GetAllBucketNames(ref sBuckets);

            // Saved before the loop and restored after it, as in the excavator version.
            string s_Toremember_BucketChown = mainMenuForm.ex.ReadCurrentBucket();

            for (int i = 0; i < sBuckets.Length; i++)
            {
                // Makes this bucket current before its values are read.
                mainMenuForm.ex.StoreCurrentBucket(sBuckets[i]);

                writer.WriteStartElement(Bucket);
                writer.WriteElementString(Name, sBuckets[i]);

                // Measurements
                writer.WriteStartElement(Measurements);
                writer.WriteElementString(Type, mainMenuForm.ex.ReadTypeOfBucket(sBuckets[i]).ToString());
                writer.WriteElementString(BucketFrontLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadBuFrontLength(sBuckets[i]).ToString(), 3));
                writer.WriteElementString(BucketWidth, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadBuWidthLength(sBuckets[i]).ToString(), 3));
                writer.WriteElementString(BucketTiltToBucketBoltLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadLengthBucketTiltToBucketBolt(sBuckets[i]).ToString(), 3));
                writer.WriteElementString(BucketTiltToBucketTipLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadLengthBucketTiltToBucketTip(sBuckets[i]).ToString(), 3));
                writer.WriteEndElement();

                // Calibration vallues
                writer.WriteStartElement(CalibrationValues);
                writer.WriteElementString(ArmSensorAngleBucketCalibration, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals((180.0f / (float)Math.PI * mainMenuForm.ex.ReadBucketCalibration_ArmAngle(sBuckets[i])).ToString(), 2));
                writer.WriteElementString(BucketSensorAngleBucketCalibration, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals((180.0f / (float)Math.PI * mainMenuForm.ex.ReadBucketCalibration_BucketAngle(sBuckets[i])).ToString(), 2));
                writer.WriteElementString(ArmSensorAngleBucketTiltAxisCalibration, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals((180.0f / (float)Math.PI * mainMenuForm.ex.ReadArmSensorAngleBucketTilt(sBuckets[i])).ToString(), 2));
                writer.WriteElementString(BucketSensorAngleBucketTiltAxisCalibration, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals((180.0f / (float)Math.PI * mainMenuForm.ex.ReadBucketSensorAngleBucketTilt(sBuckets[i])).ToString(), 2));

                // The tilt values use the wheel loader's name, so they repeat unchanged for each
                // of its buckets.
                bool isCalibrated = mainMenuForm.ex.ReadStandardAngleSensorCalibrated(sWheelLoaderName, mainMenuForm.ex.TiltBucketSensorString);
                float offset = 180.0f / (float)Math.PI * mainMenuForm.ex.ReadStandardAngleSensorOffset(sWheelLoaderName, mainMenuForm.ex.TiltBucketSensorString);
                string direction = mainMenuForm.ex.ReadSensorDirection(sWheelLoaderName, mainMenuForm.ex.TiltBucketSensorString);

                writer.WriteElementString(TiltSensorPlacement, mainMenuForm.ex.ReadPlacementTiltSensor(sBuckets[i]).ToString());
                writer.WriteElementString(TiltSensorCalibrated, isCalibrated.ToString());
                if (isCalibrated)
                {
                    writer.WriteElementString(TiltSensorCalibrationAngle, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(offset.ToString(), 2));
                    writer.WriteElementString(TiltSensorDirection, direction);
                }

                // Bottom angles are written only when this flag, read again on the next line, is
                // true.
                writer.WriteElementString(BucketBottomCalibrated, mainMenuForm.ex.ReadBoolBucketBottomCalibrated(sBuckets[i]).ToString());
                if (mainMenuForm.ex.ReadBoolBucketBottomCalibrated(sBuckets[i]))
                {
                    writer.WriteElementString(ArmSensorAngleBucketBottomCalibration, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals((180.0f / (float)Math.PI * mainMenuForm.ex.ReadBucketBottomCalibration_ArmAngle(sBuckets[i])).ToString(), 2));
                    writer.WriteElementString(BucketSensorAngleBucketBottomCalibration, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals((180.0f / (float)Math.PI * mainMenuForm.ex.ReadBucketBottomCalibration_BucketAngle(sBuckets[i])).ToString(), 2));
                }

                writer.WriteEndElement();

                writer.WriteEndElement();
            }

            // Puts the bucket that was current on entry back once this wheel loader's buckets are
            // written.
            mainMenuForm.ex.StoreCurrentBucket(s_Toremember_BucketChown);

            writer.WriteEndElement();
        }

        /// <summary>
        /// Write all blades for a doser
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="s_DoserName"></param>
        private static void WriteBladesDoser(MainMenuForm mainMenuForm, XmlWriter writer, string s_DoserName)
        {
            // Writes a doser's blades through the bucket accessors (GetAllBucketNames,
            // StoreCurrentBucket and the bucket Read methods), using only Blades and Blade as tag
            // names. The inner layout, including the Bucket-prefixed length and calibration tags,
            // matches WriteBucketsWheelLoader.
            writer.WriteStartElement(Blades);

            string[] sBuckets = new string[0];
            mainMenuForm.ex.GetAllBucketNames(ref sBuckets);

            // The current bucket is saved and restored around the loop, just as in the bucket
            // writers.
            string s_Toremember_BladeChown = mainMenuForm.ex.ReadCurrentBucket();

            for (int i = 0; i < sBuckets.Length; i++)
            {
                // Makes each blade current through the bucket store before its values are read.
                mainMenuForm.ex.StoreCurrentBucket(sBuckets[i]);

                writer.WriteStartElement(Blade);
                writer.WriteElementString(Name, sBuckets[i]);

                // Measurements
                writer.WriteStartElement(Measurements);
                // The blade's type comes from ReadTypeOfBucket, written under the same Type tag
                // that buckets use.
                writer.WriteElementString(Type, mainMenuForm.ex.ReadTypeOfBucket(sBuckets[i]).ToString());
                writer.WriteElementString(BucketFrontLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadBuFrontLength(sBuckets[i]).ToString(), 3));
                writer.WriteElementString(BucketWidth, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadBuWidthLength(sBuckets[i]).ToString(), 3));
                writer.WriteElementString(BucketTiltToBucketBoltLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadLengthBucketTiltToBucketBolt(sBuckets[i]).ToString(), 3));
                writer.WriteElementString(BucketTiltToBucketTipLength, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadLengthBucketTiltToBucketTip(sBuckets[i]).ToString(), 3));
                writer.WriteEndElement();

                // Calibration vallues
                writer.WriteStartElement(CalibrationValues);
                writer.WriteElementString(ArmSensorAngleBucketCalibration, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals((180.0f / (float)Math.PI * mainMenuForm.ex.ReadBucketCalibration_ArmAngle(sBuckets[i])).ToString(), 2));
                writer.WriteElementString(BucketSensorAngleBucketCalibration, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals((180.0f / (float)Math.PI * mainMenuForm.ex.ReadBucketCalibration_BucketAngle(sBuckets[i])).ToString(), 2));
                writer.WriteElementString(ArmSensorAngleBucketTiltAxisCalibration, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals((180.0f / (float)Math.PI * mainMenuForm.ex.ReadArmSensorAngleBucketTilt(sBuckets[i])).ToString(), 2));
                writer.WriteElementString(BucketSensorAngleBucketTiltAxisCalibration, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals((180.0f / (float)Math.PI * mainMenuForm.ex.ReadBucketSensorAngleBucketTilt(sBuckets[i])).ToString(), 2));

                // The tilt sensor values are read for the doser, so they repeat unchanged in each
                // blade of that doser.
                bool isCalibrated = mainMenuForm.ex.ReadStandardAngleSensorCalibrated(s_DoserName, mainMenuForm.ex.TiltBucketSensorString);
                float offset = 180.0f / (float)Math.PI * mainMenuForm.ex.ReadStandardAngleSensorOffset(s_DoserName, mainMenuForm.ex.TiltBucketSensorString);
                string direction = mainMenuForm.ex.ReadSensorDirection(s_DoserName, mainMenuForm.ex.TiltBucketSensorString);

                writer.WriteElementString(TiltSensorPlacement, mainMenuForm.ex.ReadPlacementTiltSensor(sBuckets[i]).ToString());
                writer.WriteElementString(TiltSensorCalibrated, isCalibrated.ToString());
                if (isCalibrated)
                {
                    writer.WriteElementString(TiltSensorCalibrationAngle, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(offset.ToString(), 2));
                    writer.WriteElementString(TiltSensorDirection, direction);
                }

                writer.WriteElementString(BucketBottomCalibrated, mainMenuForm.ex.ReadBoolBucketBottomCalibrated(sBuckets[i]).ToString());
                if (mainMenuForm.ex.ReadBoolBucketBottomCalibrated(sBuckets[i]))
                {
                    writer.WriteElementString(ArmSensorAngleBucketBottomCalibration, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals((180.0f / (float)Math.PI * mainMenuForm.ex.ReadBucketBottomCalibration_ArmAngle(sBuckets[i])).ToString(), 2));
                    writer.WriteElementString(BucketSensorAngleBucketBottomCalibration, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals((180.0f / (float)Math.PI * mainMenuForm.ex.ReadBucketBottomCalibration_BucketAngle(sBuckets[i])).ToString(), 2));
                }

                writer.WriteEndElement();

                writer.WriteEndElement();
            }


            // Restores the item that was current before this doser's blades were written.
            mainMenuForm.ex.StoreCurrentBucket(s_Toremember_BladeChown);

            // Closes Blades; the caller then closes the doser's Machine element.
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes the Sensors list. It starts with a fixed Coordinator entry, then adds one Sensor
        /// per name from GetAllSensorNamesSystem, with that name as Type and the serial number from
        /// ReadSensorSerialNumber. It does not change the current machine or bucket.
        /// </summary>
        private static void WriteSensors(MainMenuForm mainMenuForm, XmlWriter writer)
        {
            writer.WriteStartElement(Sensors);

            // Write coordinator
            writer.WriteStartElement(Sensor);
            writer.WriteElementString(Type, Coordinator);
            // The coordinator's serial number is CoordinatorId, the same id that ends the file
            // name.
            writer.WriteElementString(SerialNumber, mainMenuForm.CoordinatorId);
            writer.WriteEndElement();


            // This name list is returned directly instead of being filled through a ref parameter,
            // as the machine and bucket lists are.
            string[] sSensorList = mainMenuForm.ex.GetAllSensorNamesSystem();
            for (int i = 0; i < sSensorList.Length; i++)
            {
                writer.WriteStartElement(Sensor);
                // The sensor name itself becomes the Type text, so these values come from ex and
                // not from the constants above.
                writer.WriteElementString(Type, sSensorList[i]);
                writer.WriteElementString(SerialNumber, mainMenuForm.ex.ReadSensorSerialNumber(sSensorList[i]));
                writer.WriteEndElement();
            }

            // Closes Sensors; the coordinate checks are written next as its sibling.
            writer.WriteEndElement();
        }
    }
}
