/*
 * Reads and writes project geometry settings (a profile, single and dual grade lines, a plane
 * reference point and a surface map) as keyed values in a project's settings storage. Each public
 * method resolves the project name to a storage file name. It then moves values through two
 * parallel arrays: a key array from a Get…keys helper and an object array whose index i holds the
 * value for key i. The helper's key order and the reader's or writer's indices must therefore stay
 * in step. Success is carried in the shared operationSuccessful field, which each storage call
 * receives by ref and which callers can inspect afterwards. Readers unbox each stored object back
 * to its exact type and return a freshly constructed struct or class when lookup, reading or any
 * cast fails; writers return the final value of operationSuccessful.
 */
using System;
using System.Collections;

using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using TorlaLin.Mathematics;
using TorlaLin.Structs;

using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using System.Drawing;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.HelpClasses;

namespace ZalriVia.ReadWriteClasses
{
    public partial class ZalriViaProjectSettingsIO
    {
        #region Profile

        /// <summary>
        /// Tries to read the profile struct in the Storage in the folder and id number of the input string.
        /// </summary>
        /// <param name="sProjectNameIncoming">Name of the project to load</param>
        /// <returns>
        /// The saved profile struct<para/>
        /// or an empty struct if failed to load
        /// </returns>
        public ProfileStruct ReadProfileStruct(string sProjectNameIncoming)
        {

            // o is a scratch box reused by both optional single reads below. After the first read
            // it may still hold that value, so each branch relies on operationSuccessful, not on
            // o, to decide whether the read worked.
            object o = new object();
            string sFileName = "";
            ProfileStruct profileStruct = new ProfileStruct();

            // The lookup result goes into the shared operationSuccessful field. If the project
            // name cannot be resolved, no setting is read and a default ProfileStruct is returned.
            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName);

            if (operationSuccessful)
            {
                // aValues is sized from the key array, so index i receives the value stored under
                // key i. The casts below treat index 0 as the setup type, 1–3 as the first point,
                // 4–6 as the second coordinate, and 7–9 as wall grade, grade and direction.
                object[] aKeys = GetProfilekeys();
                object[] aValues = new object[aKeys.Length];

                ReadMultipleSettings(aKeys, sFileName, ref aValues, ref operationSuccessful);
                if (operationSuccessful)
                {
                    try
                    {
                        profileStruct.typeOfVectorSetup = (TypeOfVectorSetup)aValues[0];
                        profileStruct.FirstPoint.X = (double)aValues[1];
                        profileStruct.FirstPoint.Y = (double)aValues[2];
                        profileStruct.FirstPoint.Z = (double)aValues[3];
                        profileStruct.SecondCoordinate.X = (double)aValues[4];
                        profileStruct.SecondCoordinate.Y = (double)aValues[5];
                        profileStruct.SecondCoordinate.Z = (double)aValues[6];

                        // Both points are handed to MathLibrary.SetToZeroIfNaN by ref, and only
                        // after all six components have been assigned.
                        MathLibrary.SetToZeroIfNaN(ref profileStruct.FirstPoint);
                        MathLibrary.SetToZeroIfNaN(ref profileStruct.SecondCoordinate);

                        // Unboxing needs the exact stored type. A boxed double at index 7, 8 or 9
                        // throws InvalidCastException on the float cast and drops into the outer
                        // catch, discarding every field already read.
                        profileStruct.WallGrade = (float)aValues[7];
                        profileStruct.Grade = (float)aValues[8];
                        profileStruct.Direction = (float)aValues[9];
                        try
                        {
                            // Height to bottom is optional. A failed read or a stored type other
                            // than float both give 2.0f instead of failing the whole profile.
                            // Example: a stored boxed double 1.5 throws on the float unboxing, and
                            // the catch sets 2.0f.
                            ReadSingleSetting(sHeightToBottom, sFileName, ref o, ref operationSuccessful);
                            if (operationSuccessful) { profileStruct.HeightToBottom = (float)o; }
                            else { profileStruct.HeightToBottom = 2.0f; }
                        }
                        catch { profileStruct.HeightToBottom = 2.0f; }
                        try
                        {
                            // Same pattern with a 0.0f default for fMetersToAddEachEnd. Because
                            // operationSuccessful is overwritten here, after a successful profile
                            // read it reports only whether this last key was read.
                            ReadSingleSetting(sToAddEachEnd, sFileName, ref o, ref operationSuccessful);
                            if (operationSuccessful) { profileStruct.fMetersToAddEachEnd = (float)o; }
                            else { profileStruct.fMetersToAddEachEnd = 0.0f; }
                        }
                        catch { profileStruct.fMetersToAddEachEnd = 0.0f; }

                        return profileStruct;
                    }
                    catch (Exception e)
                    {
                        e.ToString();
                        // Any cast failure in the block above ends here, so a partly filled struct
                        // is never returned; the caller gets a default ProfileStruct.
                        return new ProfileStruct();
                    }
                }
                else { return new ProfileStruct(); }
            }
            else { return new ProfileStruct(); }
        }

        /// <summary>
        /// Tries to save a dual grade struct to the storage of the project with a given name.
        /// </summary>
        /// <param name="sProjectNameIncoming">Name of the project to save.</param>
        /// <param name="sDualGradeStructIncoming">Struct to save.</param>
        /// <returns>
        /// true = Project saved successfully<para/>
        /// false = Project failed to save
        /// </returns>
        public bool WriteDualGradeStruct(string sProjectNameIncoming, DualGradeStruct sDualGradeStructIncoming, MainMenuForm mainMenuForm)
        {
            string sFileName = "";
            // WriteValueToSubtractEverything is called with the first point and the form before
            // the file name is looked up. It therefore runs even when the project name then fails
            // to resolve and the method returns false.
            WriteValueToSubtractEverything(sProjectNameIncoming, sDualGradeStructIncoming.FirstPoint, mainMenuForm);

            // operationSuccessful serves as the running status for the lookup and both store calls
            // that follow.
            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName);

            if (operationSuccessful)
            {
                // The setup type is stored on its own under the key that also leads the batch
                // below. The same operationSuccessful field then goes into StoreMultipleSettings,
                // and the method returns whatever it holds afterwards.
                StoreSingleSetting(stypeOfVectorSetupZalriViaProjects, sDualGradeStructIncoming.typeOfVectorSetup, sFileName, ref operationSuccessful);
                object[] aKeys = GetDualGradekeys();
                object[] aValues = new object[aKeys.Length];
                // Indices must match GetDualGradekeys and the casts in ReadDualGradeStruct: 0
                // setup type, 1–3 first point, 4–6 second point, 7 grade, 8 direction, 9 sideways
                // grade. The reader unboxes 7–9 as float, so these fields must box as float for a
                // round trip to succeed.
                aValues[0] = sDualGradeStructIncoming.typeOfVectorSetup;
                aValues[1] = sDualGradeStructIncoming.FirstPoint.X;
                aValues[2] = sDualGradeStructIncoming.FirstPoint.Y;
                aValues[3] = sDualGradeStructIncoming.FirstPoint.Z;
                aValues[4] = sDualGradeStructIncoming.SecondPoint.X;
                aValues[5] = sDualGradeStructIncoming.SecondPoint.Y;
                aValues[6] = sDualGradeStructIncoming.SecondPoint.Z;
                aValues[7] = sDualGradeStructIncoming.Grade;
                aValues[8] = sDualGradeStructIncoming.Direction;
                aValues[9] = sDualGradeStructIncoming.GradeSideWays;

                StoreMultipleSettings(aKeys, aValues, sFileName, ref operationSuccessful);
                if (operationSuccessful) { return true; }
                else { return false; }
            }
            else { return false; }
        }
        /// <summary>
        /// Key order for dual grade values. Its first nine keys are the same names as
        /// GetSingleGradekeys, with sGradeSideways added as index 9, so single and dual grade
        /// values share key names in storage.
        /// </summary>
        private static object[] GetDualGradekeys()
        {
            return new object[] {
                stypeOfVectorSetupZalriViaProjects,
                sFirstPointX,
                sFirstPointY,
                sFirstPointZ,
                sSecondPointX,
                sSecondPointY,
                sSecondPointZ,
                sGrade,
                sDirection,
                sGradeSideways
            };
        }

        /// <summary>
        /// Reads a dual grade back in the key order written by WriteDualGradeStruct. The lookup,
        /// batch read and casts are chained on operationSuccessful, and any failure yields a
        /// default DualGradeStruct.
        /// </summary>
        public DualGradeStruct ReadDualGradeStruct(string sProjectNameIncoming)
        {
            string sFileName = "";
            DualGradeStruct dualGradeStruct = new DualGradeStruct();
            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName);

            if (operationSuccessful)
            {
                object[] aKeys = GetDualGradekeys();
                object[] aValues = new object[aKeys.Length];

                ReadMultipleSettings(aKeys, sFileName, ref aValues, ref operationSuccessful);
                if (operationSuccessful)
                {
                    try
                    {
                        dualGradeStruct.typeOfVectorSetup = (TypeOfVectorSetup)aValues[0];
                        dualGradeStruct.FirstPoint.X = (double)aValues[1];
                        dualGradeStruct.FirstPoint.Y = (double)aValues[2];
                        dualGradeStruct.FirstPoint.Z = (double)aValues[3];
                        dualGradeStruct.SecondPoint.X = (double)aValues[4];
                        dualGradeStruct.SecondPoint.Y = (double)aValues[5];
                        dualGradeStruct.SecondPoint.Z = (double)aValues[6];

                        MathLibrary.SetToZeroIfNaN(ref dualGradeStruct.FirstPoint);
                        MathLibrary.SetToZeroIfNaN(ref dualGradeStruct.SecondPoint);
                        // Indices 7–9 unbox as float. A value stored under another numeric type
                        // throws here and sends control to the catch, discarding the points
                        // already read.
                        dualGradeStruct.Grade = (float)aValues[7];
                        dualGradeStruct.Direction = (float)aValues[8];
                        dualGradeStruct.GradeSideWays = (float)aValues[9];

                        return dualGradeStruct;
                    }
                    catch (Exception e)
                    {
                        e.ToString();
                        return new DualGradeStruct();
                    }
                }
                else { return new DualGradeStruct(); }
            }
            else { return new DualGradeStruct(); }
        }


        /// <summary>
        /// Tries to save a single grade struct to the storage of the project with a given name.
        /// </summary>
        /// <param name="sProjectNameIncoming">Name of the project to save.</param>
        /// <param name="sSingleGradeStructIncoming">Struct to save.</param>
        /// <returns>
        /// true = Project saved successfully<para/>
        /// false = Project failed to save
        /// </returns>
        public bool WriteSingleGradeStruct(string sProjectNameIncoming, SingleGradeStruct sSingleGradeStructIncoming, MainMenuForm mainMenuForm)
        {
            string sFileName = "";
            // As in the dual grade writer, the first point goes to WriteValueToSubtractEverything
            // before the project file is resolved, so that call happens even when this method
            // returns false.
            WriteValueToSubtractEverything(sProjectNameIncoming, sSingleGradeStructIncoming.FirstPoint, mainMenuForm);
            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName);

            if (operationSuccessful)
            {
                // The setup type is written alone first, then again as index 0 of the batch. The
                // return value reflects operationSuccessful after the batch store.
                StoreSingleSetting(stypeOfVectorSetupZalriViaProjects, sSingleGradeStructIncoming.typeOfVectorSetup, sFileName, ref operationSuccessful);

                object[] aKeys = GetSingleGradekeys();
                object[] aValues = new object[aKeys.Length];
                // Nine values: the dual grade layout without the sideways grade. SecondCoordinate
                // is stored under the same sSecondPoint keys that the dual grade's SecondPoint
                // uses.
                aValues[0] = sSingleGradeStructIncoming.typeOfVectorSetup;
                aValues[1] = sSingleGradeStructIncoming.FirstPoint.X;
                aValues[2] = sSingleGradeStructIncoming.FirstPoint.Y;
                aValues[3] = sSingleGradeStructIncoming.FirstPoint.Z;
                aValues[4] = sSingleGradeStructIncoming.SecondCoordinate.X;
                aValues[5] = sSingleGradeStructIncoming.SecondCoordinate.Y;
                aValues[6] = sSingleGradeStructIncoming.SecondCoordinate.Z;
                aValues[7] = sSingleGradeStructIncoming.Grade;
                aValues[8] = sSingleGradeStructIncoming.Direction;

                StoreMultipleSettings(aKeys, aValues, sFileName, ref operationSuccessful);

                if (operationSuccessful) { return true; }
                else { return false; }
            }
            else { return false; }
        }
        private static object[] GetSingleGradekeys()
        {
            // Key order for single grade values; positions 0–8 must match the indices used by
            // WriteSingleGradeStruct and ReadSingleGradeStruct.
            return new object[] {
                stypeOfVectorSetupZalriViaProjects,
                sFirstPointX,
                sFirstPointY,
                sFirstPointZ,
                sSecondPointX,
                sSecondPointY,
                sSecondPointZ,
                sGrade,
                sDirection
            };
        }

        /// <summary>
        /// Mirrors WriteSingleGradeStruct: indices 4–6 fill SecondCoordinate and 7–8 unbox as
        /// float. Any failed lookup, read or cast returns a default SingleGradeStruct.
        /// </summary>
        public SingleGradeStruct ReadSingleGradeStruct(string sProjectNameIncoming)
        {
            string sFileName = "";
            SingleGradeStruct singleGradeStruct = new SingleGradeStruct();
            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName);

            if (operationSuccessful)
            {
                object[] aKeys = GetSingleGradekeys();
                object[] aValues = new object[aKeys.Length];

                ReadMultipleSettings(aKeys, sFileName, ref aValues, ref operationSuccessful);
                if (operationSuccessful)
                {
                    try
                    {
                        singleGradeStruct.typeOfVectorSetup = (TypeOfVectorSetup)aValues[0];
                        singleGradeStruct.FirstPoint.X = (double)aValues[1];
                        singleGradeStruct.FirstPoint.Y = (double)aValues[2];
                        singleGradeStruct.FirstPoint.Z = (double)aValues[3];
                        singleGradeStruct.SecondCoordinate.X = (double)aValues[4];
                        singleGradeStruct.SecondCoordinate.Y = (double)aValues[5];
                        singleGradeStruct.SecondCoordinate.Z = (double)aValues[6];

                        MathLibrary.SetToZeroIfNaN(ref singleGradeStruct.FirstPoint);
                        MathLibrary.SetToZeroIfNaN(ref singleGradeStruct.SecondCoordinate);
                        singleGradeStruct.Grade = (float)aValues[7];
                        singleGradeStruct.Direction = (float)aValues[8];

                        return singleGradeStruct;
                    }
                    catch (Exception e)
                    {
                        e.ToString();
                        return new SingleGradeStruct();
                    }
                }
                else { return new SingleGradeStruct(); }
            }
            else { return new SingleGradeStruct(); }
        }


        /// <summary>
        /// Tries to save a plane struct to the storage of the project with a given name.
        /// </summary>
        /// <param name="sProjectNameIncoming">Name of the project to save.</param>
        /// <param name="sPlaneStructIncoming">Struct to save.</param>
        /// <returns>
        /// true = Project saved successfully<para/>
        /// false = Project failed to save
        /// </returns>
        public bool WritePlaneStruct(string sProjectNameIncoming, PlaneStruct sPlaneStructIncoming, MainMenuForm mainMenuForm)
        {
            string sFileName = "";

            // Only the plane's first coordinate is passed to WriteValueToSubtractEverything and
            // then stored; nothing else of the PlaneStruct is written by this method.
            WriteValueToSubtractEverything(sProjectNameIncoming, sPlaneStructIncoming.FirstCoordinate, mainMenuForm);
            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName);

            if (operationSuccessful)
            {

                // The plane uses the same sFirstPointX/Y/Z key names as the grade structs, with
                // its X, Y and Z at indices 0–2.
                object[] aKeys = GetPlanekeys();
                object[] aValues = new object[aKeys.Length];
                aValues[0] = sPlaneStructIncoming.FirstCoordinate.X;
                aValues[1] = sPlaneStructIncoming.FirstCoordinate.Y;
                aValues[2] = sPlaneStructIncoming.FirstCoordinate.Z;

                StoreMultipleSettings(aKeys, aValues, sFileName, ref operationSuccessful);

                if (operationSuccessful) { return true; }
                else { return false; }
            }
            else { return false; }
        }
        private static object[] GetPlanekeys()
        {
            return new object[] {
                sFirstPointX,
                sFirstPointY,
                sFirstPointZ
            };
        }

        /// <summary>
        /// Reads the three first-coordinate values written by WritePlaneStruct and unboxes them as
        /// double. A failed lookup, read or cast returns a default PlaneStruct.
        /// </summary>
        public PlaneStruct ReadPlaneStruct(string sProjectNameIncoming)
        {
            string sFileName = "";
            PlaneStruct planeStruct = new PlaneStruct();
            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName);

            if (operationSuccessful)
            {
                object[] aKeys = GetPlanekeys();
                object[] aValues = new object[aKeys.Length];

                ReadMultipleSettings(aKeys, sFileName, ref aValues, ref operationSuccessful);
                if (operationSuccessful)
                {
                    try
                    {
                        planeStruct.FirstCoordinate.X = (double)aValues[0];
                        planeStruct.FirstCoordinate.Y = (double)aValues[1];
                        planeStruct.FirstCoordinate.Z = (double)aValues[2];

                        // Each component is passed to SetToZeroIfNaN separately here, whereas the
                        // grade readers pass whole points.
                        MathLibrary.SetToZeroIfNaN(ref planeStruct.FirstCoordinate.X);
                        MathLibrary.SetToZeroIfNaN(ref planeStruct.FirstCoordinate.Y);
                        MathLibrary.SetToZeroIfNaN(ref planeStruct.FirstCoordinate.Z);

                        return planeStruct;
                    }
                    catch (Exception e)
                    {
                        e.ToString();
                        return new PlaneStruct();
                    }
                }
                else { return new PlaneStruct(); }
            }
            else { return new PlaneStruct(); }
        }
        #endregion

        #region XML_Map_Info

        /// <summary>
        /// Tries to read the XML_Map_info in the Storage in the folder and id number of the input string.
        /// </summary>
        /// <param name="sProjectNameIncoming">Name of the project to load</param>
        /// <returns>
        /// Class of the saved settings<para/>
        /// or a new class if failed to load
        /// </returns>
        public XML_Map_Info ReadXML_Map_Info(string sProjectNameIncoming)
        {
            //use this for temporary storage
            object o = new object();

            XML_Map_Info xml_Map_info = new XML_Map_Info();
            string sFileName= "";
            
            // Map info resolves its storage file through GetProjectFileNameAndIDnumberXMLMapInfo
            // rather than the lookup used by the grade and plane methods.
            operationSuccessful = GetProjectFileNameAndIDnumberXMLMapInfo(sProjectNameIncoming, ref sFileName); 
            

            if (operationSuccessful)
            {
                object[] aKeys = GetXMLmapInfoKeys();
                object[] aValues = new object[aKeys.Length];
                

                ReadMultipleSettings(aKeys, sFileName, ref aValues, ref operationSuccessful);
                if (operationSuccessful)
                {
                    try {
                        // Indices 0–12 are the header fields in GetXMLmapInfoKeys order. Indices
                        // 6–8 unbox to the angle and length unit enums; the rest are strings.
                        xml_Map_info.ApplicationName                = (string)aValues[0];
                        xml_Map_info.Author                         = (string)aValues[1];
                        xml_Map_info.DateCreated                    = (string)aValues[2];
                        xml_Map_info.ManufacturerName               = (string)aValues[3];
                        xml_Map_info.ManufacturerURL                = (string)aValues[4];
                        xml_Map_info.ManufacturerVersion            = (string)aValues[5];
                        xml_Map_info.MeasuringUnit_Angle            = (AngleRepresantion)aValues[6];
                        xml_Map_info.MeasuringUnit_Direction        = (AngleRepresantion)aValues[7];
                        xml_Map_info.MeasuringUnit_Length           = (MeasuringUnit)aValues[8];
                        xml_Map_info.ProjectDescription             = (string)aValues[9];
                        xml_Map_info.ProjectName                    = (string)aValues[10];
                        xml_Map_info.TimeCreated                    = (string)aValues[11];
                        xml_Map_info.XMLVersion                     = (string)aValues[12];

                        // String line layers are read with both the project name and the resolved
                        // map file name, before any surface is loaded.
                        xml_Map_info.stringLineLayerArray = ReadStringLineLayerArray(sProjectNameIncoming, sFileName);

                        // Surface names are stored as one string[] under sSurfacesNamesFileName,
                        // and each name then prefixes that surface's own keys. If o does not hold
                        // a string[] after this read, the cast or the Length access throws and the
                        // whole map read returns a new XML_Map_Info.
                        ReadSingleSetting(sSurfacesNamesFileName, sFileName, ref o, ref operationSuccessful);
                        string[] sSurfaces = (string[])o;
                        xml_Map_info.surfaceArray = new Surfaces[sSurfaces.Length];
                        for (int i = 0; i < sSurfaces.Length; i++)
                        {
                            // aKeys and aValues are replaced for every surface with the 30
                            // name-prefixed keys from GetSurfaceInfoKeys. Example: for a surface
                            // named S, index 0 is S + sEasternMostPoint and index 29 is S +
                            // sNumberInSurfaceFaces.
                            aKeys = GetSurfaceInfoKeys(sSurfaces[i]);
                            aValues = new object[aKeys.Length];
                            xml_Map_info.surfaceArray[i] = new Surfaces();
                            // o gets a fresh object before each surface's layer-index read.
                            o = new object();
                            ReadMultipleSettings(aKeys, sFileName, ref aValues, ref operationSuccessful);
                            xml_Map_info.surfaceArray[i].Name = sSurfaces[i];
                            // The layer-index key puts dxfLayerIndex before the surface name, the
                            // reverse of the name + suffix order in GetSurfaceInfoKeys. The index
                            // is assigned only when this read succeeds; otherwise the surface
                            // keeps its Surfaces default.
                            ReadSingleSetting(dxfLayerIndex + xml_Map_info.surfaceArray[i].Name, sFileName, ref o, ref operationSuccessful);
                            if (operationSuccessful) { xml_Map_info.surfaceArray[i].dxfLayerIndex = (int)o; }

                            // Indices 0–5 are the surface extents and highest and lowest points,
                            // unboxed as double.
                            xml_Map_info.surfaceArray[i].dEasternMostPoint = (double)aValues[0];
                            xml_Map_info.surfaceArray[i].dHighestPoint = (double)aValues[1];
                            xml_Map_info.surfaceArray[i].dLowestPoint = (double)aValues[2];
                            xml_Map_info.surfaceArray[i].dNorthernMostPoint = (double)aValues[3];
                            xml_Map_info.surfaceArray[i].dSouthernMostPoint = (double)aValues[4];
                            xml_Map_info.surfaceArray[i].dWesternMostPoint = (double)aValues[5];

                            
                            // Indices 6–26 and 29 are per-triangle or per-point arrays unboxed to
                            // their exact array types. Indices 27 and 28 are taken later as
                            // two-dimensional arrays.
                            int[] aTriangleBrushToDrawR             = (int[])aValues[6];
                            int[] aTriangleBrushToDrawG             = (int[])aValues[7];
                            int[] aTriangleBrushToDrawB             = (int[])aValues[8];
                            float[] aAngleFromLightDirection        = (float[])aValues[9];
                            float[] aShortestDistanceFromCamera     = (float[])aValues[10];

                            int[] aTriangleEasternMostPoint        = (int[])aValues[11];
                            int[] aTriangleNorthernMostPoint       = (int[])aValues[12];
                            int[] aTriangleSouthernMostPoint       = (int[])aValues[13];
                            int[] aTriangleWesternMostPoint        = (int[])aValues[14];

                            int[] aTriangleFirstPoints         = (int[])aValues[15];
                            int[] aTriangleSecondPoints        = (int[])aValues[16];
                            int[] aTriangleThirdPoints         = (int[])aValues[17];

                            float[] aBarryCenterX                 = (float[])aValues[18];
                            float[] aBarryCenterY                 = (float[])aValues[19];
                            float[] aBarryCenterZ                 = (float[])aValues[20];
                            float[] aNormalX                      = (float[])aValues[21];
                            float[] aNormalY                      = (float[])aValues[22];
                            float[] aNormalZ                      = (float[])aValues[23];

                            float[] aPointArrayPointX          = (float[])aValues[24];
                            float[] aPointArrayPointY          = (float[])aValues[25];
                            float[] aPointArrayPointZ          = (float[])aValues[26];

                            int[] aNumberInSurfaceFaces = (int[])aValues[29];

                            // The triangle count comes from the blue-channel array's length. Every
                            // other per-triangle array is indexed by the same j, so any shorter
                            // array makes the loop throw IndexOutOfRangeException, and the whole
                            // read falls back to a new XML_Map_Info.
                            xml_Map_info.surfaceArray[i].zalriViaTriangels = new ZalriViaTriangle[aTriangleBrushToDrawB.Length];
                            xml_Map_info.surfaceArray[i].UnsortedZalriViaTriangels = new ZalriViaTriangle[aTriangleBrushToDrawB.Length];
                            for (int j = 0; j < xml_Map_info.surfaceArray[i].zalriViaTriangels.Length; j++)
                            {
                                xml_Map_info.surfaceArray[i].zalriViaTriangels[j] = new ZalriViaTriangle();
                                // Both arrays are filled with the same freshly created triangle at
                                // index j. The unsorted array keeps the original stored order, so
                                // zalriViaTriangels can be re-sorted later while the stored order
                                // is still available.
                                xml_Map_info.surfaceArray[i].UnsortedZalriViaTriangels[j] = xml_Map_info.surfaceArray[i].zalriViaTriangels[j];
                                // Color.FromArgb with three components builds an opaque colour,
                                // and each channel must lie in 0–255. A stored 300 throws
                                // ArgumentException. Example: R=120, G=130, B=140 at index j gives
                                // ARGB (255,120,130,140) for that triangle's brush.
                                xml_Map_info.surfaceArray[i].zalriViaTriangels[j].brushToDraw   = new SolidBrush(Color.FromArgb(aTriangleBrushToDrawR[j], aTriangleBrushToDrawG[j], aTriangleBrushToDrawB[j]));
                                xml_Map_info.surfaceArray[i].zalriViaTriangels[j].fAngleFromLightDirection  = aAngleFromLightDirection[j];
                                // The stored shortest-distance-from-camera array fills
                                // fBarryCenterDistanceFromCamera.
                                xml_Map_info.surfaceArray[i].zalriViaTriangels[j].fBarryCenterDistanceFromCamera = aShortestDistanceFromCamera[j];

                                xml_Map_info.surfaceArray[i].zalriViaTriangels[j].iEasternMostPoint = aTriangleEasternMostPoint[j];
                                xml_Map_info.surfaceArray[i].zalriViaTriangels[j].iNorthernMostPoint = aTriangleNorthernMostPoint[j];
                                xml_Map_info.surfaceArray[i].zalriViaTriangels[j].iSouthernMostPoint = aTriangleSouthernMostPoint[j];
                                xml_Map_info.surfaceArray[i].zalriViaTriangels[j].iWesternMostPoint = aTriangleWesternMostPoint[j];

                                xml_Map_info.surfaceArray[i].zalriViaTriangels[j].Number_First_Point    = aTriangleFirstPoints[j];
                                xml_Map_info.surfaceArray[i].zalriViaTriangels[j].Number_Second_Point   = aTriangleSecondPoints[j];
                                xml_Map_info.surfaceArray[i].zalriViaTriangels[j].Number_Third_Point    = aTriangleThirdPoints[j];

                                // Barycentre and normal are each rebuilt from three float arrays,
                                // one component per array, all at index j.
                                xml_Map_info.surfaceArray[i].zalriViaTriangels[j].vBarryCenter          = new Vector3(aBarryCenterX[j], aBarryCenterY[j], aBarryCenterZ[j]);
                                xml_Map_info.surfaceArray[i].zalriViaTriangels[j].vNormal               = new Vector3(aNormalX[j], aNormalY[j], aNormalZ[j]);

                                xml_Map_info.surfaceArray[i].zalriViaTriangels[j].iNumberInSurfaceFaces = aNumberInSurfaceFaces[j];
                            }
                            // Colouring runs once per surface, after all its triangles exist, with
                            // the sorted-order array passed by ref. Gamma and difference scale are
                            // read from project storage again for every surface.
                            var calculationClass = new ReadXMLCalculationClass();
                            calculationClass.SetColorOfTriangle(ref xml_Map_info.surfaceArray[i].zalriViaTriangels, ReadGammaValue(sProjectNameIncoming), ReadDifferenceScale(sProjectNameIncoming));
                            

                            // Faces and their neighbours are assigned directly from the stored
                            // two-dimensional int arrays at indices 27 and 28.
                            xml_Map_info.surfaceArray[i].iSurfaceFaces              = (int[,])aValues[27];
                            xml_Map_info.surfaceArray[i].iSurfaceFacesNeighbours    = (int[,])aValues[28];

                            // The point count comes from the X array, so the Y and Z arrays must
                            // be at least as long or the loop throws into the outer catch.
                            xml_Map_info.surfaceArray[i].vPointsArray  = new Vector3[aPointArrayPointX.Length];
                            for (int j = 0; j < xml_Map_info.surfaceArray[i].vPointsArray.Length; j++)
                            {
                                xml_Map_info.surfaceArray[i].vPointsArray[j].X = aPointArrayPointX[j];
                                xml_Map_info.surfaceArray[i].vPointsArray[j].Y = aPointArrayPointY[j];
                                xml_Map_info.surfaceArray[i].vPointsArray[j].Z = aPointArrayPointZ[j];
                            }
                        }
                        // The shared hashtableInRam is replaced by an empty Hashtable and
                        // sLastHashFileToMemory is cleared only on this success path; the catch
                        // below leaves both as they were.
                        hashtableInRam = new Hashtable();
                        sLastHashFileToMemory = "";
                        return xml_Map_info;
                    }
                    catch (Exception e)
                    {
                        e.ToString();
                        // Any failure while building layers, surfaces, triangles or points
                        // discards the partly built map and returns a new XML_Map_Info.
                        return new XML_Map_Info();
                    }
                }
                else { return new XML_Map_Info(); }
            }
            else { return new XML_Map_Info(); }
        }
       

        /// <summary>
        /// Reads only the 13 header fields, with the same lookup and key list as ReadXML_Map_Info.
        /// It skips layers and surfaces and leaves hashtableInRam and sLastHashFileToMemory
        /// untouched.
        /// </summary>
        public XML_Map_Info ReadXML_Map_Info_OnlyInfo(string sProjectNameIncoming)
        {
            XML_Map_Info xml_Map_info = new XML_Map_Info();
            string sFileName = "";

            operationSuccessful = GetProjectFileNameAndIDnumberXMLMapInfo(sProjectNameIncoming, ref sFileName);


            if (operationSuccessful)
            {
                object[] aKeys = GetXMLmapInfoKeys();
                object[] aValues = new object[aKeys.Length];


                // The header casts below run only when the batch read reports success; a failed
                // lookup or read returns a new XML_Map_Info without any fields set.
                ReadMultipleSettings(aKeys, sFileName, ref aValues, ref operationSuccessful);
                if (operationSuccessful)
                {
                    try
                    {
                        xml_Map_info.ApplicationName = (string)aValues[0];
                        xml_Map_info.Author = (string)aValues[1];
                        xml_Map_info.DateCreated = (string)aValues[2];
                        xml_Map_info.ManufacturerName = (string)aValues[3];
                        xml_Map_info.ManufacturerURL = (string)aValues[4];
                        xml_Map_info.ManufacturerVersion = (string)aValues[5];
                        xml_Map_info.MeasuringUnit_Angle = (AngleRepresantion)aValues[6];
                        xml_Map_info.MeasuringUnit_Direction = (AngleRepresantion)aValues[7];
                        xml_Map_info.MeasuringUnit_Length = (MeasuringUnit)aValues[8];
                        xml_Map_info.ProjectDescription = (string)aValues[9];
                        xml_Map_info.ProjectName = (string)aValues[10];
                        xml_Map_info.TimeCreated = (string)aValues[11];
                        xml_Map_info.XMLVersion = (string)aValues[12];
                        return xml_Map_info;
                    }
                    catch (Exception e)
                    {
                        e.ToString();
                        return new XML_Map_Info();
                    }
                }
                else { return new XML_Map_Info(); }
            }
            else { return new XML_Map_Info(); }
        }

        /// <summary>
        /// Builds the 30 per-surface keys by appending each fixed suffix to the surface name. A
        /// key's position is the index ReadXML_Map_Info casts from, so inserting a key shifts every
        /// later index: a new key at position 6 would make index 29 fetch the neighbours array.
        /// </summary>
        private object[] GetSurfaceInfoKeys(string sNameIncoming)
        {
            return new object[]
            {
                    sNameIncoming + sEasternMostPoint,
                    sNameIncoming + sHighestPoint,
                    sNameIncoming + sLowestPoint,
                    sNameIncoming + sNorthernMostPoint,
                    sNameIncoming + sSouthernMostPoint,
                    sNameIncoming + sWesternMostPoint,

                    sNameIncoming + sTriangleBrushToDrawR,
                    sNameIncoming + sTriangleBrushToDrawG,
                    sNameIncoming + sTriangleBrushToDrawB,
                    sNameIncoming + sAngleFromLightDirection,
                    sNameIncoming + sShortestDistanceFromCamera,

                    sNameIncoming + sTriangleEasternMostPoint,
                    sNameIncoming + sTriangleNorthernMostPoint,
                    sNameIncoming + sTriangleSouthernMostPoint,
                    sNameIncoming + sTriangleWesternMostPoint,

                    sNameIncoming + sTriangleFirstPoints,
                    sNameIncoming + sTriangleSecondPoints,
                    sNameIncoming + sTriangleThirdPoints,

                    sNameIncoming + sBarryCenterX,
                    sNameIncoming + sBarryCenterY,
                    sNameIncoming + sBarryCenterZ,
                    sNameIncoming + sNormalX,
                    sNameIncoming + sNormalY,
                    sNameIncoming + sNormalZ,

                    sNameIncoming + sPointArrayPointX,
                    sNameIncoming + sPointArrayPointY,
                    sNameIncoming + sPointArrayPointZ,

                    sNameIncoming + sISurfaceFaces,
                    sNameIncoming + siSurfaceFacesNeighbours,
                    sNameIncoming + sNumberInSurfaceFaces
            };

        }
        #endregion
    }
}
