/*
 * Persists vertical adjustments, map projections, coordinate checks, navigation setups, radio
 * channels, NTRIP casters and cellular SIM/APN data as keyed entries in ZalriVia_Settings.dat,
 * using the shared ReadSingleSetting, ReadMultipleSettings, StoreSingleSetting and
 * StoreMultipleSettings helpers. The keys for a record are built by joining its name with fixed
 * suffixes, so writers and readers must use the same GetKeys method, and array positions must
 * follow that key order. Named lists are kept as one array under one key and rewritten whole on
 * each add or delete. Every call passes the shared field bOperationSuccessful by reference, and
 * most methods branch on or return whatever the last call left in it. Most reads fall back to
 * empty arrays, default objects or fixed defaults, and the SIM-pin and APN-related readers copy
 * values found under the current navigation setup onto the positioning system.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TorlaLin.Enums;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.Forms.Verification.GPSCoordinateCheck;
using TorlaLin.Structs;
using ZalriVia.Business.Kinematics;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests;


namespace ZalriVia.ReadWriteClasses
{
    public partial class ExcavatorSettingsIO
    {
        //Read form file
        public TorlaLin.Forms.Settings.Hardware.VerticalAdjustmentSettings.NewHorizontalAdjustment.VerticalAdjustmentParameters ReadVerticalAdjustment(string sVerticalAdjustmentNameIncoming)
        {

            //Creating an object array
            object[] collectionOfTypes = new object[0];

            //Linking variable name in file with local variable
            string[] arrayOfNames = GetKeysVerticalAdjustment(sVerticalAdjustmentNameIncoming);

            //Putting data to the object array
            ReadMultipleSettings(arrayOfNames, "ZalriVia_Settings.dat", ref collectionOfTypes, ref bOperationSuccessful);

            //Dersom variable ble funnet i filen, update data types
            if (bOperationSuccessful == true)
            {
                //Oppretter variabel vverticalAdjustmentParametersIncomging av type VerticalAdjustmentParameters

                TorlaLin.Forms.Settings.Hardware.VerticalAdjustmentSettings.NewHorizontalAdjustment.VerticalAdjustmentParameters verticalAdjustmentParametersIncomging = new TorlaLin.Forms.Settings.Hardware.VerticalAdjustmentSettings.NewHorizontalAdjustment.VerticalAdjustmentParameters();
              
                // Index positions follow the key order from GetKeysVerticalAdjustment, so index 2
                // holds the value stored under the "ConstantHeight" key. Each cast assumes the
                // stored object is a boxed double and throws if it is not, because this method has
                // no try block.
                verticalAdjustmentParametersIncomging.OriginNorth=(double)collectionOfTypes[0];
                verticalAdjustmentParametersIncomging.OriginEast = (double)collectionOfTypes[1];
                verticalAdjustmentParametersIncomging.ConstantAdjustment = (double)collectionOfTypes[2];
                verticalAdjustmentParametersIncomging.SlopeNorthInPartsPerMillion = (double)collectionOfTypes[3];
                verticalAdjustmentParametersIncomging.SlopeEastInPartsPerMillion = (double)collectionOfTypes[4];

                // Makes it possible to do a straight adjustment as well (paralel to the line)
                if (verticalAdjustmentParametersIncomging.SlopeNorthInPartsPerMillion == 0)
                {
                    // A zero slope is set to exactly 0 here. The else branch would also give 0 for
                    // zero, so both branches produce the same number for that input.
                    verticalAdjustmentParametersIncomging.SlopeNorth = 0;
                }
                else
                {
                    // Converts parts per million to a plain ratio. For example, 250 ppm becomes
                    // 250 * 10^-6 = 0.00025, and -1000 ppm becomes -0.001.
                    verticalAdjustmentParametersIncomging.SlopeNorth = verticalAdjustmentParametersIncomging.SlopeNorthInPartsPerMillion * Math.Pow(10, -6);
                }
     
                if (verticalAdjustmentParametersIncomging.SlopeEastInPartsPerMillion == 0)
                {
                    verticalAdjustmentParametersIncomging.SlopeEast = 0;
                }
                else
                {
                    verticalAdjustmentParametersIncomging.SlopeEast = verticalAdjustmentParametersIncomging.SlopeEastInPartsPerMillion * Math.Pow(10, -6);
                }
               
                //Retunere verticalAdjustmentParametersIncomging 
                return verticalAdjustmentParametersIncomging;
            }
            // When the keys are not found, the caller gets a freshly constructed object with
            // default field values, not null. It cannot tell this apart from a stored record whose
            // values are all defaults.
            return new TorlaLin.Forms.Settings.Hardware.VerticalAdjustmentSettings.NewHorizontalAdjustment.VerticalAdjustmentParameters();
        }

        //we need to make some variable names very unique. When linking the variables from this file with names in file, the variablename in .dat-file is sVerticalAdjustMentFileName<sNameIncoming>OriginNorth
        static string[] GetKeysVerticalAdjustment(string sNameIncoming)
        {
            // The five keys must stay in this order, because ReadVerticalAdjustment reads the
            // results by index 0 to 4. A name "A" produces keys such as
            // "sVerticalAdjustMentFileNameAOriginNorth".
            string[] keys = new string[5];
            keys[0] = "sVerticalAdjustMentFileName" + sNameIncoming + "OriginNorth";
            keys[1] = "sVerticalAdjustMentFileName" + sNameIncoming + "OriginEast";
            keys[2] = "sVerticalAdjustMentFileName" + sNameIncoming + "ConstantHeight";
            keys[3] = "sVerticalAdjustMentFileName" + sNameIncoming + "SlopeNorth";
            keys[4] = "sVerticalAdjustMentFileName" + sNameIncoming + "SlopeEast";
            return keys;
        }

        /// <summary>
        /// The order of steps matters. The name list is updated first, then the seven-point and
        /// extra parameters are written under keys derived from the name, and last the position
        /// system struct is pointed at the new projection and persisted.
        /// </summary>
        public bool CreateNewProjection(string sProjectionNameIncoming, TorlaLin.Forms.Settings.Hardware.NoPredefinedProjectionsForm.NewProjection.ProjectionValuesForm.ProjectionParameters projectionParamsIncoming, ref TorlaLin.Forms.Settings.Hardware.GPS.PositionSystemStruct posStructIncomong, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
        {
            //Getting array of all projections
            string[] a = this.GetAllProjectionNames();
            //Extending it with new projection
            a = UsefulArrayMethods.ExpandArray(a, sProjectionNameIncoming);
            //Stroring that array
            this.StoreSingleSetting("sProjectionnames", a, "ZalriVia_Settings.dat", ref bOperationSuccessful);

            //Storing projection data
            this.StoreProjectionSevenPoint(sProjectionNameIncoming, projectionParamsIncoming);

            //Setting posstruct to point to this projection. Will also store it.
            posStructIncomong.sProjection = sProjectionNameIncoming;
            // posStructIncomong is passed by ref, so the caller's struct already carries the new
            // projection name before this call stores it.
            this.CreateNewPositionSystemOrStoreExisting(posStructIncomong, mainMenuFormIncoming, false);

            // This returns the shared field as left by the last call that set it, not a combined
            // result of the list, parameter and position system writes.
            return bOperationSuccessful;
        }

        /// <summary>
        /// The seven keys are indexed by position. StoreProjectionSevenPoint fills values in this
        /// order and ReadProjectionParameters casts them in the same order, so any change here must
        /// be made in all three places.
        /// </summary>
        static string[] GetKeysProjectionSevenPoint(string sNameIncoming)
        {
            // Keys are the bare projection name plus a suffix with no prefix, so a projection
            // named "X" writes keys such as "XCentralMeridian" and "Xk0".
            string[] keys = new string[7];
            keys[0] = sNameIncoming + "CentralMeridian";
            keys[1] = sNameIncoming + "FalseEasting";
            keys[2] = sNameIncoming + "FalseNorth";
            keys[3] = sNameIncoming + "k0";
            keys[4] = sNameIncoming + "NorthOrigin";
            keys[5] = sNameIncoming + "Ellipsoid";
            keys[6] = sNameIncoming + "TypeOfProjection";
            return keys;
        }
        /// <summary>
        /// Writes the seven indexed values with a single StoreMultipleSettings call and then five
        /// more parameters, each with its own StoreSingleSetting call. The read side follows the
        /// same split.
        /// </summary>
        public bool StoreProjectionSevenPoint(string sProjectionNameIncoming, TorlaLin.Forms.Settings.Hardware.NoPredefinedProjectionsForm.NewProjection.ProjectionValuesForm.ProjectionParameters projectionParametersIncoming)
        {
            string[] keys = GetKeysProjectionSevenPoint(sProjectionNameIncoming);
            object[] types = new object[7];
            // types[4] holds dLatitudeOrigin under the "NorthOrigin" key. dLongitudeOrigin is
            // written separately below under "sOriginEast".
            types[0] = projectionParametersIncoming.dCentralMeridian;
            types[1] = projectionParametersIncoming.dFalseEast;
            types[2] = projectionParametersIncoming.dFalseNorth;
            types[3] = projectionParametersIncoming.dK0;
            types[4] = projectionParametersIncoming.dLatitudeOrigin;
            // The ellipsoid and projection type are stored as enum values.
            // ReadProjectionParameters casts indices 5 and 6 back to those enum types.
            types[5] = projectionParametersIncoming.ellipsoid;
            types[6] = projectionParametersIncoming.typeOfProjection;
            this.StoreMultipleSettings(keys, types, "ZalriVia_Settings.dat", ref bOperationSuccessful);

            // These five keys are built with a leading "s" in the suffix, unlike the seven-point
            // keys, and ReadProjectionParameters must use the exact same strings to find them.
            this.StoreSingleSetting(sProjectionNameIncoming + "sOriginEast", projectionParametersIncoming.dLongitudeOrigin, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            this.StoreSingleSetting(sProjectionNameIncoming + "sFirstStandardParallell", projectionParametersIncoming.dFirstStandardParallell, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            this.StoreSingleSetting(sProjectionNameIncoming + "sSecondStandardParallell", projectionParametersIncoming.dSecondStandardParallell, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            this.StoreSingleSetting(sProjectionNameIncoming + "sAzimuthAtCentre", projectionParametersIncoming.dAzimuthAtCentre, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            this.StoreSingleSetting(sProjectionNameIncoming + "sAngleFromRectifiedSkewGrid", projectionParametersIncoming.dAngleFromRectifiedSkewGrid, "ZalriVia_Settings.dat", ref bOperationSuccessful);

            // Only the value left after the last StoreSingleSetting is tested. The debug line is
            // printed only when DebuggingToggler.bDEBUG_SCE is set, and false is returned whether
            // or not it prints.
            if (bOperationSuccessful) return bOperationSuccessful;
            else if (TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG_SCE) Console.WriteLine("\nStoreCurrentGeoid(): StoreSingleSetting() failed.");
            return false;
        }


        //Read form file
        public TorlaLin.Forms.Settings.Hardware.NoPredefinedProjectionsForm.NewProjection.ProjectionValuesForm.ProjectionParameters ReadProjectionParameters(string sProjectionNameIncoming)
        {

            //Creating an object array
            object[] collectionOfTypes = new object[0];
            // One temporary object is reused for all five single reads. Each read's success is
            // checked right after that call, before objTemp is cast.
            object objTemp = new object();

            //Linking variable name in file with local variable
            string[] arrayOfNames = GetKeysProjectionSevenPoint(sProjectionNameIncoming);

            //Putting data to the object array
            ReadMultipleSettings(arrayOfNames, "ZalriVia_Settings.dat", ref collectionOfTypes, ref bOperationSuccessful);

            //Dersom variable ble funnet i filen, update data types
            if (bOperationSuccessful == true)
            {
                // The false argument selects a constructor of ProjectionParameters; the same
                // constructor produces the fallback returned when the keys are missing.
                TorlaLin.Forms.Settings.Hardware.NoPredefinedProjectionsForm.NewProjection.ProjectionValuesForm.ProjectionParameters projectionParametersIncoming = new TorlaLin.Forms.Settings.Hardware.NoPredefinedProjectionsForm.NewProjection.ProjectionValuesForm.ProjectionParameters(false);
                // If any cast below fails, the fields after it keep their constructor values. The
                // exception is only written to the console, and the method goes on to read the
                // five extra parameters.
                try
                {
                    projectionParametersIncoming.dCentralMeridian = (double)collectionOfTypes[0];
                    projectionParametersIncoming.dFalseEast = (double)collectionOfTypes[1];
                    projectionParametersIncoming.dFalseNorth = (double)collectionOfTypes[2];
                    projectionParametersIncoming.dK0 = (double)collectionOfTypes[3];
                    projectionParametersIncoming.dLatitudeOrigin = (double)collectionOfTypes[4];
                    // Indices 5 and 6 are unboxed to the ellipsoid and projection-type enums. The
                    // stored objects must have exactly those enum types, or the cast throws into
                    // the catch below.
                    projectionParametersIncoming.ellipsoid = (ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid)collectionOfTypes[5];
                    projectionParametersIncoming.typeOfProjection = (ZalriVia.TYpeOfProjection)collectionOfTypes[6];
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                }
                // Each of the five extra parameters is optional. A missing key gives 0 for that
                // field, so projections stored without these keys still load.
                this.ReadSingleSetting(sProjectionNameIncoming + "sOriginEast", "ZalriVia_Settings.dat", ref objTemp, ref bOperationSuccessful);
                // The cast to double is outside the try above, so a stored value of another type
                // throws out of this method.
                if (bOperationSuccessful) projectionParametersIncoming.dLongitudeOrigin = ((double)objTemp);
                else projectionParametersIncoming.dLongitudeOrigin = 0d;

                this.ReadSingleSetting(sProjectionNameIncoming + "sFirstStandardParallell", "ZalriVia_Settings.dat", ref objTemp, ref bOperationSuccessful);
                if (bOperationSuccessful) projectionParametersIncoming.dFirstStandardParallell = ((double)objTemp);
                else projectionParametersIncoming.dFirstStandardParallell = 0d;

                this.ReadSingleSetting(sProjectionNameIncoming + "sSecondStandardParallell", "ZalriVia_Settings.dat", ref objTemp, ref bOperationSuccessful);
                if (bOperationSuccessful) projectionParametersIncoming.dSecondStandardParallell = ((double)objTemp);
                else projectionParametersIncoming.dSecondStandardParallell = 0d;

                this.ReadSingleSetting(sProjectionNameIncoming + "sAzimuthAtCentre", "ZalriVia_Settings.dat", ref objTemp, ref bOperationSuccessful);
                if (bOperationSuccessful) projectionParametersIncoming.dAzimuthAtCentre = ((double)objTemp);
                else projectionParametersIncoming.dAzimuthAtCentre = 0d;

                this.ReadSingleSetting(sProjectionNameIncoming + "sAngleFromRectifiedSkewGrid", "ZalriVia_Settings.dat", ref objTemp, ref bOperationSuccessful);
                if (bOperationSuccessful) projectionParametersIncoming.dAngleFromRectifiedSkewGrid = ((double)objTemp);
                else projectionParametersIncoming.dAngleFromRectifiedSkewGrid = 0d;

                // The result is returned even if some of the extra reads failed, because those
                // failures have already been replaced by zeros.
                return projectionParametersIncoming;
            }
            // This default is returned only when the seven main keys could not be read.
            return new TorlaLin.Forms.Settings.Hardware.NoPredefinedProjectionsForm.NewProjection.ProjectionValuesForm.ProjectionParameters(false);
        }

        /// <summary>
        /// The list is stored as one string array under "sProjectionnames". CreateNewProjection and
        /// DeleteProjection read, change and rewrite the whole array.
        /// </summary>
        public string[] GetAllProjectionNames()
        {
            object objTemp = new object();

            try
            {
                // The cast to string[] is inside the try, so both a missing key and a value of
                // another type give an empty array.
                this.ReadSingleSetting("sProjectionnames", "ZalriVia_Settings.dat", ref objTemp, ref bOperationSuccessful);
                if (bOperationSuccessful) return (string[])objTemp;
                else return new string[0];
            }
            catch
            {
                return new string[0];
            }
        }

        /// <summary>
        /// Removes the name from the stored list. If the deleted projection is the one the given
        /// position system uses, the struct is repointed and saved. The projection's own parameter
        /// keys are not touched here.
        /// </summary>
        public void DeleteProjection(string sProjectionName, ref TorlaLin.Forms.Settings.Hardware.GPS.PositionSystemStruct posStructIncoming, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
        {
            // All entries equal to the name are filtered out by DeleteItemsThatsEqual. The
            // filtered list is stored even if nothing matched.
            string[] a = UsefulArrayMethods.DeleteItemsThatsEqual(sProjectionName, this.GetAllProjectionNames());

            this.StoreSingleSetting("sProjectionnames", a, "ZalriVia_Settings.dat", ref bOperationSuccessful);

            // Only the struct passed in is checked, so other position systems that name this
            // projection are not changed here.
            if (sProjectionName == posStructIncoming.sProjection)
            {
                // The first remaining projection in list order becomes the replacement. With an
                // empty list the struct gets the literal "sNone".
                if (a.Length > 0) posStructIncoming.sProjection = a[0];
                else posStructIncoming.sProjection = "sNone";
                // The change is persisted right away. Because the struct is passed by ref, the
                // caller's copy holds the new projection name too.
                this.CreateNewPositionSystemOrStoreExisting(posStructIncoming, mainMenuFormIncoming, false);
            }
        }
        //---------------------------------------------- COORDINATE CHECK FORM-----------------------------------------
        public string[] GetAllCoordinateCheckNames()
        {
            // Same pattern as GetAllProjectionNames, but reads the "sCoordinateChecknames" key.
            // Any failure gives an empty array.
            object objTemp = new object();

            try
            {
                this.ReadSingleSetting("sCoordinateChecknames", "ZalriVia_Settings.dat", ref objTemp, ref bOperationSuccessful);
                if (bOperationSuccessful) return (string[])objTemp;
                else return new string[0];
            }
            catch
            {
                return new string[0];
            }
        }

        /// <summary>
        /// Only the name list is rewritten. The per-check coordinate keys from
        /// GetKeysCoordinateCheck stay in the file.
        /// </summary>
        public void DeleteCoordinateCheck(string sCoordinateCheckName)
        {
            string[] a = UsefulArrayMethods.DeleteItemsThatsEqual(sCoordinateCheckName, this.GetAllCoordinateCheckNames());
            this.StoreSingleSetting("sCoordinateChecknames", a, "ZalriVia_Settings.dat", ref bOperationSuccessful);
        }

        /// <summary>
        /// The name list is extended and saved before the coordinate data is written, so the check
        /// is listed even if the later write fails.
        /// </summary>
        public bool CreateNewCoordinateCheck(TorlaLin.Forms.Verification.GPSCoordinateCheck.InfoToStoreCoordinate infoToStoreCoordinateIncoming)
        {
            //Getting array of all coordinatechecks
            string[] a = this.GetAllCoordinateCheckNames();
            //Extending it with new coordinatecheck
            a = UsefulArrayMethods.ExpandArray(a, infoToStoreCoordinateIncoming.sName);
            //Stroring that array
            this.StoreSingleSetting("sCoordinateChecknames", a, "ZalriVia_Settings.dat", ref bOperationSuccessful);

            //Storing coordinsates
            this.StoreCoordinateCheck(infoToStoreCoordinateIncoming);

            // Reflects only the last store, which is the one made inside StoreCoordinateCheck,
            // since the list write's result is overwritten by it.
            return bOperationSuccessful;
        }

        /// <summary>
        /// Splits each dVector3 into three parallel double arrays (X as north, Y as east, Z as
        /// height), because the settings store keeps one array per key.
        /// </summary>
        public bool StoreCoordinateCheck(InfoToStoreCoordinate infoToStoreCoordinateIncoming)
        {
            // All three arrays take their length from dCoordinates. A check with no coordinates
            // stores three empty arrays.
            double[] north = new double[infoToStoreCoordinateIncoming.dCoordinates.Length];
            double[] east = new double[infoToStoreCoordinateIncoming.dCoordinates.Length];
            double[] height = new double[infoToStoreCoordinateIncoming.dCoordinates.Length];

            for (int i = 0; i < north.Length; i++)
            {
                north[i] = infoToStoreCoordinateIncoming.dCoordinates[i].X;
                east[i] = infoToStoreCoordinateIncoming.dCoordinates[i].Y;
                height[i] = infoToStoreCoordinateIncoming.dCoordinates[i].Z;
            }

            // Key order is north, east, height, type. ReadCoordinateCheck and ReadRoadOrExcavator
            // depend on these positions.
            string[] keys = GetKeysCoordinateCheck(infoToStoreCoordinateIncoming.sName);
            object[] types = new object[4];
            types[0] = north;
            types[1] = east;
            types[2] = height;
            // The rod-or-excavator flag is stored as the enum value under the fourth key.
            types[3] = infoToStoreCoordinateIncoming.rodOrExcavtor;
            this.StoreMultipleSettings(keys, types, "ZalriVia_Settings.dat", ref bOperationSuccessful);

            // Both operands are the same field, so this is just its current value.
            return (bOperationSuccessful && bOperationSuccessful);
        }

        /// <summary>
        /// Rebuilds an InfoToStoreCoordinate from the four stored entries. If they are missing, it
        /// returns a new instance that carries only the name.
        /// </summary>
        public InfoToStoreCoordinate ReadCoordinateCheck(string sCoordinateCheckNameIncoming)
        {
            object[] collectionOfTypes = new object[0];
            string[] nameOfKeys = GetKeysCoordinateCheck(sCoordinateCheckNameIncoming);

            ReadMultipleSettings(nameOfKeys, "ZalriVia_Settings.dat", ref collectionOfTypes, ref bOperationSuccessful);

            if (bOperationSuccessful == true)
            {
                InfoToStoreCoordinate infoToStoreCoordinate = new InfoToStoreCoordinate(sCoordinateCheckNameIncoming);
                double[] north = (double[])collectionOfTypes[0];
                double[] east = (double[])collectionOfTypes[1];
                double[] height = (double[])collectionOfTypes[2];
                // The vector count comes from the north array. The east and height arrays are
                // indexed up to that count and must be at least as long.
                infoToStoreCoordinate.dCoordinates = new dVector3[north.Length];

                // For example, stored north {10,20}, east {5,6} and height {1,2} rebuild to two
                // vectors, (10,5,1) and (20,6,2).
                for (int i = 0; i < north.Length; i++)
                {
                    infoToStoreCoordinate.dCoordinates[i] = new dVector3(north[i], east[i], height[i]);
                }
                // The fourth entry is unboxed straight to RodOrExcavator and throws if another
                // type was stored, because this method has no try block.
                infoToStoreCoordinate.rodOrExcavtor = (ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests.RodOrExcavator)collectionOfTypes[3];
                return infoToStoreCoordinate;
            }
            // Missing data yields an instance with only the name set, so callers get a non-null
            // object either way.
            return new InfoToStoreCoordinate(sCoordinateCheckNameIncoming);

        }

        /// <summary>
        /// Reads only the type key of a coordinate check, so the coordinate arrays are not loaded.
        /// </summary>
        public RodOrExcavator ReadRoadOrExcavator(string sNameIncoming)
        {
            object objTemp = new object();

            //Recalling keys to get the key in wich Rod or Excavator check is stored
            string[] keys = GetKeysCoordinateCheck(sNameIncoming);
            //Calling the method that gets the value in the settings file
            this.ReadSingleSetting(keys[3], "ZalriVia_Settings.dat", ref objTemp, ref bOperationSuccessful);
            //If read ok, returning RodOrExcavator
            if (bOperationSuccessful == true)
            {
                // If the key is missing, Rod is the default returned below.
                return (RodOrExcavator)objTemp;
            }
            //If not read ok, returning ROD
            return RodOrExcavator.Rod;

        }

        /// <summary>
        /// Keys are the check name plus a suffix, at indices 0 to 3. The writer and both readers
        /// index into this array.
        /// </summary>
        static string[] GetKeysCoordinateCheck(string sNameIncoming)
        {
            string[] keys = new string[4];
            keys[0] = sNameIncoming + "CoordinateCheck_northing";
            keys[1] = sNameIncoming + "CoordinateCheck_easting";
            keys[2] = sNameIncoming + "CoordinateCheck_height";
            keys[3] = sNameIncoming + "CoordinateCheck_type";
            return keys;
        }

        //---------------------------------------------- NAVIGATIONSETUP-----------------------------------------
        public string ReadCurrentNavigationSetup()
        {
            // Returns the field sErrorEventTriggered instead of a name when the key is missing or
            // holds something other than a string. Callers that build keys from this result will
            // use that value as the setup name.
            object objTemp = new object();

            try
            {
                this.ReadSingleSetting("sCurrentNavigationSetupFileName", "ZalriVia_Settings.dat", ref objTemp, ref bOperationSuccessful);
                if (bOperationSuccessful) return (string)objTemp;
                else return sErrorEventTriggered;

            }
            catch (Exception e)
            {
                e.ToString();
                return sErrorEventTriggered;
            }
        }

        /// <summary>
        /// The key is built by passing the setup name plus "sTypeOfCorrection" through
        /// sGetKeyNavigationSetup. WriteCposOrBase builds it the same way, so the two stay paired.
        /// </summary>
        public ZalriVia.Enums.CorrectionSignalSource ReadCposOrBase(string sNavigationSetupNameIncoming)
        {
            object objTemp = new object();

            try
            {
                // A missing key, an exception, or a value that is not a CorrectionSignalSource all
                // result in CPOS.
                this.ReadSingleSetting(sGetKeyNavigationSetup(sNavigationSetupNameIncoming + "sTypeOfCorrection"), "ZalriVia_Settings.dat", ref objTemp, ref bOperationSuccessful);
                if (bOperationSuccessful == true)
                {
                    return (ZalriVia.Enums.CorrectionSignalSource)objTemp;
                }

                else { return ZalriVia.Enums.CorrectionSignalSource.CPOS; }

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                Console.WriteLine(e.StackTrace);
                // Both the message and the stack trace are printed before falling back to CPOS.
                return ZalriVia.Enums.CorrectionSignalSource.CPOS;
            }
        }

        /// <summary>
        /// Stores the enum value under the same derived key that ReadCposOrBase reads.
        /// </summary>
        public bool WriteCposOrBase(string sNavigationSetupNameIncoming, ZalriVia.Enums.CorrectionSignalSource correctionSignalSourceIncoming)
        {
            try
            {
                this.StoreSingleSetting(sGetKeyNavigationSetup(sNavigationSetupNameIncoming + "sTypeOfCorrection"), correctionSignalSourceIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                if (bOperationSuccessful) return true;
                else return false;
            }
            catch (Exception e)
            {
                e.ToString();
                return false;
            }
        }

        /// <summary>
        /// Saves the setup name and then reloads the position system into
        /// mainMenuForm.gpsInformation. The reload must come second because
        /// ReadCurrentPositioningSystem is called after the new setup name is stored.
        /// </summary>
        public bool StoreCurrentNavigationSetup(string sNavigationSetupNameIncoming, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm)
        {
            try
            {
                this.StoreSingleSetting("sCurrentNavigationSetupFileName", sNavigationSetupNameIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);

                //Load positionSystem connected to this navigationSetup
                mainMenuForm.gpsInformation.positionSystemStruct = ReadPositionSystemStruct(this.ReadCurrentPositioningSystem(), mainMenuForm);

                // This is the shared field as left after the reload calls, not necessarily the
                // result of the name write.
                return bOperationSuccessful;

            }
            catch (Exception e)
            {
                e.ToString();
                return false;
            }
        }

        /// <summary>
        /// Navigation setup names are kept as one string array under
        /// "sAllNavigationSetupsFileName". WriteAllNavigationSetupNames replaces it whole.
        /// </summary>
        public string[] GetAllNavigationSetupNames()
        {
            object objTemp = new object();

            try
            {
                this.ReadSingleSetting("sAllNavigationSetupsFileName", "ZalriVia_Settings.dat", ref objTemp, ref bOperationSuccessful);
                if (bOperationSuccessful == true) return (string[])objTemp;
                else return new string[0];
            }
            catch (Exception e)
            {
                e.ToString();
                return new string[0];
            }
        }

        /// <summary>
        /// Removes one name by copying the list into an array that is one shorter. It then moves
        /// the current setup if needed and stores the list. It returns true whenever no exception
        /// was raised.
        /// </summary>
        public bool DeleteNavigationSetup(string sNavigationSetupNameIncoming, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm)
        {
            try
            {
                string[] strKeys = GetAllNavigationSetupNames();
                // The new array is sized for exactly one removal. With an empty stored list the
                // size is -1, which throws and makes the method return false.
                string[] strNew = new string[strKeys.Length - 1];
                bool bRemoved = false;

                // Elements before the match keep their index, and elements after it shift down by
                // one. For example, removing "B" from {"A","B","C"} gives {"A","C"}.
                for (int i = 0; i < strKeys.Length; i++)
                {
                    if (strKeys[i] == sNavigationSetupNameIncoming)
                    {
                        bRemoved = true;
                    }
                    else if (bRemoved)
                    {
                        // If the name is not in the list, the last element lands at index Length-1
                        // of the shorter array. That throws, the catch returns false, and nothing
                        // is written.
                        strNew[i - 1] = strKeys[i];
                    }
                    else
                    {
                        strNew[i] = strKeys[i];
                    }
                }

                // The current setup is checked before the list is written, so
                // StoreCurrentNavigationSetup below also reloads the position system for the
                // replacement.
                if (sNavigationSetupNameIncoming == this.ReadCurrentNavigationSetup())
                {
                    // When no setups remain, the current setup name is left pointing at the
                    // deleted entry.
                    if (strNew.Length != 0) this.StoreCurrentNavigationSetup(strNew[0], mainMenuForm);
                }

                // The list is written last, and its result is not used in the returned value.
                this.WriteAllNavigationSetupNames(strNew);
                return true;
            }
            catch (Exception e)
            {
                e.ToString();
                return false;
            }

        }

        /// <summary>
        /// Overwrites the full name list in one store.
        /// </summary>
        public bool WriteAllNavigationSetupNames(string[] sIncoming)
        {
            try
            {
                this.StoreSingleSetting("sAllNavigationSetupsFileName", sIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                return bOperationSuccessful;

            }
            catch (Exception e)
            {
                e.ToString();
                return false;
            }
        }

        /// <summary>
        /// Channels are stored as one long array. A missing key or a value of another type gives an
        /// empty array.
        /// </summary>
        public long[] ReadRadioChannels()
        {
            object objTemp = new object();

            try
            {
                this.ReadSingleSetting("sRadioChannels", "ZalriVia_Settings.dat", ref objTemp, ref bOperationSuccessful);
                if (bOperationSuccessful == true) return (long[])objTemp;
                else return new long[0];

            }
            catch (Exception e)
            {
                e.ToString();
                return new long[0];
            }
        }

        /// <summary>
        /// Overwrites the whole channel list, so callers must pass the complete array.
        /// </summary>
        public bool WriteRadioChannels(long[] longIncoming)
        {
            try
            {
                this.StoreSingleSetting("sRadioChannels", longIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                return bOperationSuccessful;

            }
            catch (Exception e)
            {
                e.ToString();
                return false;
            }
        }

        /// <summary>
        /// Removes only the first channel equal to the given value. The list is written back even
        /// when nothing matched.
        /// </summary>
        public bool DeleteRadioChannels(long longIncoming)
        {
            try
            {
                long[] channelsBefore = this.ReadRadioChannels();

                //Removing form array
                for (int i = 0; i < channelsBefore.Length; i++)
                {
                    if (channelsBefore[i] == longIncoming)
                    {
                        // After RemoveItem the loop stops, so any later duplicates of the same
                        // value remain.
                        channelsBefore = UsefulArrayMethods.RemoveItem(channelsBefore, i);
                        break;
                    }
                }
                // The store runs whether or not a channel was removed, and its result becomes the
                // return value.
                this.StoreSingleSetting("sRadioChannels", channelsBefore, "ZalriVia_Settings.dat", ref bOperationSuccessful);

                return bOperationSuccessful;

            }
            catch (Exception e)
            {
                e.ToString();
                return false;
            }
        }

        /// <summary>
        /// Casters are kept as three parallel arrays under separate keys: names, addresses and
        /// ports. They are joined here by index into NTRIPCasterStruct entries.
        /// </summary>
        public NTRIPCasterStruct[] ReadCasters()
        {
            object objTemp = new object();

            try
            {
                //Reading out the array of names
                this.ReadSingleSetting("sMountPoints", "ZalriVia_Settings.dat", ref objTemp, ref bOperationSuccessful);
                if (bOperationSuccessful == true)
                {
                    // objTemp is reused for each read, so each array is cast right after its own
                    // read succeeds.
                    string[] sarrayMountpoints = (string[])objTemp;

                    //Reading out IP-adresses
                    this.ReadSingleSetting("sMountPointIpAdress", "ZalriVia_Settings.dat", ref objTemp, ref bOperationSuccessful);
                    if (bOperationSuccessful == true)
                    {
                        string[] sarrayMountPointIpAdresses = (string[])objTemp;

                        //Reading out ports
                        this.ReadSingleSetting("sMountPointPort", "ZalriVia_Settings.dat", ref objTemp, ref bOperationSuccessful);
                        if (bOperationSuccessful == true)
                        {
                            long[] larrayMountPointPorts = (long[])objTemp;

                            //Dersom alle fant igjen og arrayene er like store e
                            if (larrayMountPointPorts.Length == sarrayMountpoints.Length && sarrayMountpoints.Length == sarrayMountPointIpAdresses.Length)
                            {
                                // This is reached only when all three arrays were read and have
                                // the same length. Otherwise the method falls through to the empty
                                // result.
                                NTRIPCasterStruct[] arrayNTRIPCasterStructReturn = new NTRIPCasterStruct[larrayMountPointPorts.Length];
                                for (int i = 0; i < sarrayMountpoints.Length; i++)
                                {
                                    // Array elements of a struct type are assigned in place, so
                                    // these writes go into the array itself.
                                    arrayNTRIPCasterStructReturn[i].sName = sarrayMountpoints[i];
                                    arrayNTRIPCasterStructReturn[i].sIpOrWebAddress = sarrayMountPointIpAdresses[i];
                                    arrayNTRIPCasterStructReturn[i].portNumber = larrayMountPointPorts[i];
                                }
                                return arrayNTRIPCasterStructReturn;
                            }
                            //If ok finsihes, else continess and returns error
                        }
                    }
                }

                // Any missing key or length mismatch gives an empty array instead of partial data.
                return new NTRIPCasterStruct[0];

            }
            catch (Exception e)
            {
                e.ToString();
                return new NTRIPCasterStruct[0];
            }
        }

        /// <summary>
        /// Splits the structs into three parallel arrays with matching indices, the inverse of
        /// ReadCasters.
        /// </summary>
        public bool WriteCasters(NTRIPCasterStruct[] stringIncoming)
        {
            try
            {
                // Each array takes the length of the incoming array, so the three stored arrays
                // always have equal length, which ReadCasters requires.
                string[] sarrayNames = new string[stringIncoming.Length];
                string[] sarrayIpOrWebAdress = new string[stringIncoming.Length];
                long[] larrayPortNumber = new long[stringIncoming.Length];

                for (int i = 0; i < stringIncoming.Length; i++)
                {
                    sarrayNames[i] = stringIncoming[i].sName;
                    sarrayIpOrWebAdress[i] = stringIncoming[i].sIpOrWebAddress;
                    larrayPortNumber[i] = stringIncoming[i].portNumber;
                }
                this.StoreSingleSetting("sMountPoints", sarrayNames, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                this.StoreSingleSetting("sMountPointIpAdress", sarrayIpOrWebAdress, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                // Only this last store's result reaches the return value. If an earlier write
                // failed, the arrays on disk may differ in length and ReadCasters will then return
                // nothing.
                this.StoreSingleSetting("sMountPointPort", larrayPortNumber, "ZalriVia_Settings.dat", ref bOperationSuccessful);

                // The value returned is whatever the port write left in the shared field.
                return bOperationSuccessful;

            }
            catch (Exception e)
            {
                e.ToString();
                return false;
            }
        }

        /// <summary>
        /// Inserts or updates a caster by name. It reads all casters, changes matching entries or
        /// appends a new one, and rewrites all three arrays.
        /// </summary>
        public bool WriteCaster(NTRIPCasterStruct NTRIPCasterStructstringIncoming)
        {
            try
            {
                NTRIPCasterStruct[] a = this.ReadCasters();
                bool bFound = false;

                //Checks if this mountpoint exists; in that case, updates it's info
                for (int i = 0; i < a.Length; i++)
                {
                    // Existing names are updated here. A caster with a new name is appended
                    // after the loop.
                    if (NTRIPCasterStructstringIncoming.sName == a[i].sName)
                    {
                        // The loop does not break, so every entry with the same name gets the new
                        // address and port.
                        a[i].sIpOrWebAddress = NTRIPCasterStructstringIncoming.sIpOrWebAddress;
                        a[i].portNumber = NTRIPCasterStructstringIncoming.portNumber;
                        bFound = true;
                    }
                }

                // ExpandArray is given the whole incoming struct, so a new caster keeps its name,
                // address and port.
                if (!bFound) a = UsefulArrayMethods.ExpandArray(a, NTRIPCasterStructstringIncoming);

                this.WriteCasters(a);

                // Returns the shared field as left by WriteCasters, which is the result of its
                // port write.
                return bOperationSuccessful;

            }
            catch (Exception e)
            {
                e.ToString();
                return false;
            }
        }

        /// <summary>
        /// Looks up a caster by name among the stored casters followed by the country's mount
        /// points. There is no try block here.
        /// </summary>
        public NTRIPCasterStruct ReadCurrentCasterStruct(string sCurrentMountPoint)
        {
            // Considers also the mount points from the country settings
            NTRIPCasterStruct[] arrayStructPosistioningSystems = this.ReadCasters();
            // Stored casters come first in the combined array, so a stored caster hides a country
            // mount point that has the same name.
            arrayStructPosistioningSystems = UsefulArrayMethods.ExpandArray(arrayStructPosistioningSystems, UsefulGPSMethods.GetMountPointsFromCountry(this.ReadCountry()));

            for (int i = 0; i < arrayStructPosistioningSystems.Length; i++)
            {
                // The first match by exact string comparison is returned.
                if (arrayStructPosistioningSystems[i].sName == sCurrentMountPoint)
                {
                    return arrayStructPosistioningSystems[i];
                }
            }
            // When no name matches, the result is a default struct whose fields hold their default
            // values.
            return new NTRIPCasterStruct();
        }

        /// <summary>
        /// The key is the setup name joined directly to "sCurrentMountPoint" without
        /// sGetKeyNavigationSetup. WriteCurrentCaster uses the same direct form.
        /// </summary>
        public string ReadCurrentCaster(string sNavigationSetupName)
        {
            object objTemp = new object();

            try
            {
                // An empty string means the key is missing or the stored value is not a string.
                this.ReadSingleSetting(sNavigationSetupName + "sCurrentMountPoint", "ZalriVia_Settings.dat", ref objTemp, ref bOperationSuccessful);
                if (bOperationSuccessful == true) return (string)objTemp;
                else return "";

            }
            catch (Exception e)
            {
                e.ToString();
                return "";
            }
        }

        /// <summary>
        /// The stored object is converted with GetBooleanFromObject instead of a direct cast. A
        /// missing key or an exception gives false.
        /// </summary>
        public bool ReadCellularSettingsUpdated()
        {
            object objTemp = new object();

            try
            {
                this.ReadSingleSetting("sCellularSettingsUpdated", "ZalriVia_Settings.dat", ref objTemp, ref bOperationSuccessful);
                // Only a successful read reaches the conversion.
                if (bOperationSuccessful == true) return this.GetBooleanFromObject(objTemp);
                else return false;
            }
            catch (Exception e)
            {
                e.ToString();
                return false;
            }
        }

        /// <summary>
        /// Stores the flag as a bool under "sCellularSettingsUpdated".
        /// </summary>
        public bool WriteCellularSettingsUpdated(bool stringIncoming)
        {
            try
            {
                this.StoreSingleSetting("sCellularSettingsUpdated", stringIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                return bOperationSuccessful;
            }
            catch (Exception e)
            {
                e.ToString();
                return false;
            }
        }

        /// <summary>
        /// Overwrites the selected mount point name for the given navigation setup.
        /// </summary>
        public bool WriteCurrentCaster(string sNavigationSetupName, string CasterName)
        {
            try
            {
                this.StoreSingleSetting(sNavigationSetupName + "sCurrentMountPoint", CasterName, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                return bOperationSuccessful;

            }
            catch (Exception e)
            {
                e.ToString();
                return false;
            }
        }

        /// <summary>
        /// Removes the first caster with a matching name and rewrites the list. If it was the
        /// current caster of the current navigation setup, a replacement is chosen.
        /// </summary>
        public bool DeleteCaster(NTRIPCasterStruct stringIncoming, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm)
        {
            try
            {
                NTRIPCasterStruct[] listMountPoints = this.ReadCasters();

                //Removing form array
                for (int i = 0; i < listMountPoints.Length; i++)
                {
                    if (listMountPoints[i].sName == stringIncoming.sName)
                    {
                        // Only the first name match is removed because of the break.
                        listMountPoints = UsefulArrayMethods.RemoveItem(listMountPoints, i);
                        break;
                    }
                }
                this.WriteCasters(listMountPoints);

                // The comparison uses the current navigation setup read at this moment. Casters
                // selected by other setups are not checked.
                if (stringIncoming.sName == this.ReadCurrentCaster(this.ReadCurrentNavigationSetup()))
                {
                    // The first remaining stored caster is preferred as the replacement.
                    if (listMountPoints.Length != 0)
                    {
                        this.WriteCurrentCaster(this.ReadCurrentNavigationSetup(), listMountPoints[0].sName);
                    }
                    else
                    {
                        // When no stored casters remain, the country's mount points are the next
                        // choice. The country is read through mainMenuForm.ex, not through this
                        // instance.
                        listMountPoints = UsefulGPSMethods.GetMountPointsFromCountry(mainMenuForm.ex.ReadCountry());
                        if (listMountPoints.Length != 0)
                        {
                            this.WriteCurrentCaster(this.ReadCurrentNavigationSetup(), listMountPoints[0].sName);
                        }
                        else
                        {
                            // With no caster left anywhere, the current caster is set to an empty
                            // string.
                            this.WriteCurrentCaster(this.ReadCurrentNavigationSetup(), "");
                        }
                    }
                }

                // Reflects the last write that set the shared field, which is one of the
                // WriteCurrentCaster calls when a replacement ran, otherwise WriteCasters.
                return bOperationSuccessful;

            }
            catch (Exception e)
            {
                e.ToString();
                return false;
            }
        }
        /// <summary>
        /// Reads the current positioning system's name once. It is used for the main lookup, while
        /// the migration below asks for the current positioning system again.
        /// </summary>
        public string ReadSimPin()
        {
            // The SIM-pin as well as the APN and related APN-settings are stored per positioning system. In case we have none there,
            // we read it from the old navigation setup and save it onto the positioning system as well.

            string sCurrentPosSystem = this.ReadCurrentPositioningSystem();    
            // objTemp is shared by the positioning-system read and the fallback read.
            object objTemp = new object();

            try
            {
                //Trying to read the SIMPIN connected to the PositionSystem
                this.ReadSingleSetting(sGetKeyPositionSystem(sCurrentPosSystem + "sSIMPin"), "ZalriVia_Settings.dat", ref objTemp, ref bOperationSuccessful);

               
                // A successful read with a null value returns an empty string and skips the
                // fallback.
                if (bOperationSuccessful)
                //If found returning
                {
                    // The null check avoids returning null to callers.
                    if (objTemp == null)return "";
                    return (string)objTemp;
                }
                else
                {
                    // The fallback key is built from the current navigation setup plus "sSIMPin"
                    // through sGetKeyNavigationSetup.
                    ReadSingleSetting(this.sGetKeyNavigationSetup(this.ReadCurrentNavigationSetup() + "sSIMPin"), "ZalriVia_Settings.dat", ref objTemp, ref bOperationSuccessful);
                    if (bOperationSuccessful)
                    {
                        string SimPin = (string)objTemp;
                        // Found in navigation setup, now we write it to the positioning system too:
                        this.WriteSimPin(this.ReadCurrentPositioningSystem(), SimPin);
                        // The value has already been copied onto the current positioning system,
                        // so the next call finds it through the first lookup.
                        return SimPin;
                    }
                    else
                        // Not found, ready to get it from user
                    return "";
                }   
            }
            catch (Exception e)
            {
                e.ToString();
                return "";
            }
        }
        /// <summary>
        /// Stores the pin under the positioning system's derived key. This is the key ReadSimPin
        /// checks first.
        /// </summary>
        public bool WriteSimPin(string sPositionSystemNameIncoming, string longIncoming)
        {
            try
            {
                //Writing, positionsystem wil determine which variable to use in file
                this.StoreSingleSetting(sGetKeyPositionSystem(sPositionSystemNameIncoming + "sSIMPin"), longIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                return bOperationSuccessful;
            }
            catch (Exception e)
            {
                //Did not write
                e.ToString();
                return false;
            }
        }

        /// <summary>
        /// Reads the APN for the given positioning system. If absent, it copies the value found
        /// under the current navigation setup onto the current positioning system, which may not be
        /// the system passed in.
        /// </summary>
        public string ReadApn(string sPositionSystemNameIncoming)
        {
            object objTemp = new object();

            try
            {
                // If the value is reported by IsNullOrNone, the lookup is treated as not found so
                // that the fallback runs.
                this.ReadSingleSetting(this.sGetKeyPositionSystem(sPositionSystemNameIncoming + "sApn"), "ZalriVia_Settings.dat", ref objTemp, ref bOperationSuccessful);
                //If found returning
                if (UsefulBoolMethods.IsNullOrNone(objTemp))
                {
                    // Overriding the flag here sends null or none values down the fallback path.
                    bOperationSuccessful = false;
                }
                if (bOperationSuccessful)
                
                {
                    return (string)objTemp;
                }
                else
                {
                    // The fallback always reads from the current navigation setup, whatever
                    // positioning system name was passed.
                    ReadSingleSetting(this.sGetKeyNavigationSetup(this.ReadCurrentNavigationSetup() + "sApn"), "ZalriVia_Settings.dat", ref objTemp, ref bOperationSuccessful);
                    if (bOperationSuccessful == true)
                    {
                        // The write-back is a side effect of reading. It uses
                        // ReadCurrentPositioningSystem, not the parameter.
                        string APN = (string)objTemp;
                        // Found in navigation setup, now we write it to the positioning system too:
                        this.WriteApn(this.ReadCurrentPositioningSystem(), APN);
                        return APN;
                    }
                    else
                    return "";
                }        
            }
            catch (Exception e)
            {
                e.ToString();
                return "";
            }
        }

        /// <summary>
        /// Stores the APN under the positioning system's derived key. ReadApn's first lookup uses
        /// this key.
        /// </summary>
        public bool WriteApn(string sPositionSystemNameIncoming, string longIncoming)
        {
            try
            {
                //Writing, positionsystem wil determine which variable to use in file
                this.StoreSingleSetting(sGetKeyPositionSystem(sPositionSystemNameIncoming + "sApn"), longIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                return bOperationSuccessful;
            }
            catch (Exception e)
            {
                //Did not write
                e.ToString();
                return false;
            }
        }

        //APN PASSWORD
        public string ReadApnPassword(string sPositionSystemNameIncoming)
        {
            // Same lookup and migration pattern as ReadApn, with the "sAPNPassword" suffix.
            object objTemp = new object();

            try
            {
                // Values reported by IsNullOrNone count as missing, so the navigation setup value
                // is tried next.
                this.ReadSingleSetting(this.sGetKeyPositionSystem(sPositionSystemNameIncoming + "sAPNPassword"), "ZalriVia_Settings.dat", ref objTemp, ref bOperationSuccessful);
                //If found returning
                if (UsefulBoolMethods.IsNullOrNone(objTemp))
                {
                    bOperationSuccessful = false;
                }
                if (bOperationSuccessful == true)
                {
                    return (string)objTemp;
                }
                else 
                {
                    // If found, the navigation setup value is written onto the current positioning
                    // system and returned. Otherwise an empty string is returned.
                    ReadSingleSetting(this.sGetKeyNavigationSetup(this.ReadCurrentNavigationSetup() + "sAPNPassword"), "ZalriVia_Settings.dat", ref objTemp, ref bOperationSuccessful);
                    if (bOperationSuccessful == true)
                    {
                        string APNPassword = (string)objTemp;
                        // Found in navigation setup, now we write it to the positioning system too:
                        this.WriteApnPassword(this.ReadCurrentPositioningSystem(), APNPassword);
                        return APNPassword;
                    }
                    else
                    return "";
                                    }     
            }
            catch (Exception e)
            {
                e.ToString();
                return "";
            }
        }

        /// <summary>
        /// Stores the APN password under the positioning system's derived key.
        /// </summary>
        public bool WriteApnPassword(string sPositionSystemNameIncoming, string longIncoming)
        {
            try
            {
                //Writing, positionsystem wil determine which variable to use in file
                this.StoreSingleSetting(sGetKeyPositionSystem(sPositionSystemNameIncoming + "sAPNPassword"), longIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                return bOperationSuccessful;
            }
            catch (Exception e)
            {
                //Did not write
                e.ToString();
                return false;
            }
        }

        //APN USER NAME
        public string ReadAPNUserName(string sPositionSystemNameIncoming)
        {
            // Same lookup and migration pattern as ReadApn, with the "sAPNUserName" suffix.
            object objTemp = new object();

            try
            {
                // If the positioning system has no usable value, the fallback goes to the current
                // navigation setup.
                this.ReadSingleSetting(this.sGetKeyPositionSystem(sPositionSystemNameIncoming + "sAPNUserName"), "ZalriVia_Settings.dat", ref objTemp, ref bOperationSuccessful);
                //If found returning
                if (UsefulBoolMethods.IsNullOrNone(objTemp))
                {
                    bOperationSuccessful = false;
                }
                if (bOperationSuccessful == true)
                {
                    return (string)objTemp;
                }
                else
                {
                    // A user name found here is written onto the current positioning system, so
                    // the first lookup finds it next time.
                    ReadSingleSetting(this.sGetKeyNavigationSetup(this.ReadCurrentNavigationSetup() + "sAPNUserName"), "ZalriVia_Settings.dat", ref objTemp, ref bOperationSuccessful);
                    if (bOperationSuccessful == true)
                    {
                        string APNUserName = (string)objTemp;
                        // Found in navigation setup, now we write it to the positioning system too:
                        this.WriteAPNUserName(this.ReadCurrentPositioningSystem(), APNUserName);
                        return APNUserName;
                    }
                    else
                    return "";
                }   
            }

            catch (Exception e)
            {
                e.ToString();
                return "";
            }
        }

        /// <summary>
        /// Stores the APN user name under the positioning system's derived key that ReadAPNUserName
        /// checks first.
        /// </summary>
        public bool WriteAPNUserName(string sPositionSystemNameIncoming, string longIncoming)
        {
            try
            {
                //Writing, positionsystem wil determine which variable to use in file
                this.StoreSingleSetting(sGetKeyPositionSystem(sPositionSystemNameIncoming + "sAPNUserName"), longIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                return bOperationSuccessful;
            }
            catch (Exception e)
            {
                //Did not write
                e.ToString();
                return false;
            }
        }
    }
}
