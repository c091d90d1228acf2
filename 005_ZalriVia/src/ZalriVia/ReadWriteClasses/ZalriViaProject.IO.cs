/*
 * Saves triangulated surface meshes for a project as numbered groups of settings, then rebuilds
 * them as drawable DXF objects. StoreTriangleObjects flattens each surface that has triangles into
 * parallel arrays: point coordinates, triangle corner indices, barycenters and RGB colors.
 * ToAddStruct gathers the key/value pairs in matching order, and StoreMultipleSettings writes the
 * whole batch in one call. GetDxfObjects reads the stored object count, then reads each group back
 * by the same key names and index and turns the arrays into Vector3 points, triangles and brushes.
 * Both methods first resolve the project name to an ID number that addresses the stored settings,
 * and both share the static operationSuccessful flag with the read/write helpers.
 */
using System;
using System.Collections;
using System.Linq;
using ZalriVia.DrawingClasses;
using TorlaLin.Forms.MainMenu;
using Microsoft.DirectX;
using ZalriVia.Business.Kinematics;
using System.Drawing;
using ZalriVia.Data.LocalStorage;
using ZalriVia.Common.Utilities;
using ZalriVia.Business.Entities;
using TorlaLin.HelpClasses;

using static System.String;

namespace ZalriVia.ReadWriteClasses
{
    /// <summary>
    /// Class does the following:
    /// 1.)IO for single settings 
    /// 2.)IO for setting files
    /// </summary>
    public partial class ZalriViaProjectSettingsIO
    {
        #region Variable definitions

        /// <summary>
        /// Entry for debugging messages
        /// </summary>
        private static bool bDEBUG = false;

        /// <summary>
        /// Entry for debugging messages in DeleteSetting routine
        /// </summary>
        private static bool bDEBUG_DelEx = false;

        /// <summary>
        /// Entry for debugging messages in Initialize Hash-Table routine
        /// </summary>
        private static bool bDEBUG_InitHash = false;

        /// <summary>
        /// Entry for debugging messages in StoreCmpltSettings routine
        /// </summary>
        private static bool bDEBUG_SCE = false;
    
        /// <summary>
        /// Entry for debugging messages in StoreSingleSetting routine
        /// </summary>
        private static bool bDEBUG_SSS = false;

        /// <summary>
        /// Entry for debugging messages in ReadSingleSetting routine
        /// </summary>
        private static bool bDEBUG_RSS = false;

        /// <summary>
        /// for reading and storing
        /// </summary>
        private static readonly Object readWriteLock = new Object();

        /// <summary>
        /// Set to True, if the last store or read operation succeeded
        /// </summary>
        private static bool operationSuccessful = false;

        /// <summary>
        /// Name for the key in Registry under which the project name is stored
        /// </summary>
        private static string sKEY_ProjectName_whose_VALUE_is_string = "ProjectName";

        #endregion//Variable definitions

        /// <summary>
        /// 
        /// needed for easy copy and paste
        /// </summary>
        public struct ToAddStruct
        {
            /// <summary>
            /// variable for copy in set up
            /// </summary>
            private object[] oValueArray;
            /// <summary>
            /// variable for copy in set up
            /// </summary>
            private object[] sKeyArray;
            /// <summary>
            /// variable for copy in set up
            /// </summary>
            private System.Collections.ArrayList tempObjectArray;
            /// <summary>
            /// variable for copy in set up
            /// </summary>
            private System.Collections.ArrayList tempKeyArray;


            /// <summary>
            /// routine to set up an object into the struct
            /// </summary>
            /// <param name="sKey">index</param>
            /// <param name="oObject">value for index</param>
            public void Add(object sKey, object oObject)
            {
                // Each key and its value go into two lists at the same position, so KeyArray[i]
                // pairs with ValueArray[i]; a struct made with the default constructor has null
                // lists and throws here, so build it with the bool constructor.
                tempObjectArray.Add(oObject);
                tempKeyArray.Add(sKey);
            }

            /// <summary>
            /// routine to set up an object into the struct
            /// </summary>
            /// <param name="sKey">keys</param>
            /// <param name="oObject">indexed values</param>
            public void Add(object[] sKey, object[] oObject)
            {
                // The loop runs over the length of sKey, so oObject must be at least as long;
                // extra values are ignored and a shorter oObject throws IndexOutOfRangeException.
                for (int ixE = 0; ixE < sKey.Length; ixE++)
                {
                    tempObjectArray.Add(oObject[ixE]);
                    tempKeyArray.Add(sKey[ixE]);
                }
            }

            /// <summary>
            ///  getter routine to access the value array
            /// </summary>
            public object[] ValueArray
            {
                // Copies the list into a new object[] on every access, so later Adds do not change
                // an array that was already returned.
                get { return (object[])tempObjectArray.ToArray(typeof(object)); }
            }

            /// <summary>
            ///  getter routine to access the key array
            /// </summary>
            public object[] KeyArray
            {
                // Copied in the same order as ValueArray, so the two arrays line up element by
                // element.
                get { return (object[])tempKeyArray.ToArray(typeof(object)); }
            }

            /// <summary>
            /// initializes empty key and value lists; the parameter is not used
            /// </summary>
            /// <param name="bDummy"></param>
            public ToAddStruct(bool bDummy)
            {
                // Starts both lists empty; the lists are reference fields, and without this
                // constructor they stay null.
                oValueArray = new object[0];
                sKeyArray = new object[0];
                tempKeyArray = new System.Collections.ArrayList(sKeyArray);
                tempObjectArray = new System.Collections.ArrayList(oValueArray);
            }
        }////////////////////////////////End struct ToAddStruct

        
        /// <summary>
        /// Appends each surface in mapInfo that has at least one triangle as a new numbered DXF
        /// object after those already stored for projectName, and updates the stored object count.
        /// The offset is added to coordinates with rotated axes (X takes offset.Y, Y takes
        /// offset.Z, Z takes offset.X), and GetDxfObjects reverses this by subtracting the same
        /// way.
        /// </summary>
        public void StoreTriangleObjects(String projectName, TorlaLin.HelpClasses.XML_Map_Info mapInfo, dVector3 valueToSubtractEveryting)
        {
            // The bool argument only selects the constructor that initializes the lists; its value
            // is ignored.
            ZalriViaProjectSettingsIO.ToAddStruct tempObj = new ZalriViaProjectSettingsIO.ToAddStruct(false);

            #region Set Up IDnumber with given project name
            string sID_NUMBER_VALUE_str = "";
            // Resolves the project's ID number, which addresses every setting written below; this
            // result flag is later overwritten by StoreMultipleSettings.
            operationSuccessful = GetProjectFileNameAndIDnumber(projectName, ref sID_NUMBER_VALUE_str);
            #endregion Set Up IDnumber with given project name

            int iNumOfObj = ReadNumberOfObjectsDXF(projectName);
            // ixC starts at the existing count, the first free index. Example: with 3 objects
            // stored and 2 surfaces that have triangles, the new objects get indices 3 and 4 and
            // the count becomes 5.
            int ixC = iNumOfObj;

            //+1 for every surface object
            for (int ixD = 0; ixD < mapInfo.surfaceArray.Length; ixD++)
                {
                    // Only surfaces with triangles are counted; this test must match the one in
                    // the storing loop, or the count and the stored indices disagree.
                    if (mapInfo.surfaceArray[ixD].zalriViaTriangels.Length > 0)
                    {
                        iNumOfObj++;
                    }
                }

            // The new total goes into the same batch as the object data, so the count and the data
            // are written by one call.
            tempObj.Add(sNumberOfObjectsDXF, iNumOfObj);

            for (int ixE = 0; ixE < mapInfo.surfaceArray.Length; ixE++)
            {
                if(mapInfo.surfaceArray[ixE].zalriViaTriangels.Length > 0)
                { 
                    // Each key joins a base key name with ixC, giving every object its own set of
                    // thirteen settings.
                    tempObj.Add(dxfLayerIndexObject+ixC, mapInfo.surfaceArray[ixE].dxfLayerIndex);

                    // The point arrays are sized from vPointsArray, independent of the triangle
                    // count; triangles refer to these points by index.
                    double[] xxxArray = new double[mapInfo.surfaceArray[ixE].vPointsArray.Length];
                    double[] yyyArray = new double[mapInfo.surfaceArray[ixE].vPointsArray.Length];
                    double[] zzzArray = new double[mapInfo.surfaceArray[ixE].vPointsArray.Length];

                    for (int ixV = 0; ixV < mapInfo.surfaceArray[ixE].vPointsArray.Length; ixV++)
                    {
                        // Example: point (1, 2, 3) with offset (10, 20, 30) is stored as (1+20,
                        // 2+30, 3+10) = (21, 32, 13).
                        xxxArray[ixV] = mapInfo.surfaceArray[ixE].vPointsArray[ixV].X + valueToSubtractEveryting.Y;
                        yyyArray[ixV] = mapInfo.surfaceArray[ixE].vPointsArray[ixV].Y + valueToSubtractEveryting.Z;
                        zzzArray[ixV] = mapInfo.surfaceArray[ixE].vPointsArray[ixV].Z + valueToSubtractEveryting.X;
                    }

                    tempObj.Add(ArrayXdxfLayerIndexObject + ixC, xxxArray);
                    tempObj.Add(ArrayYdxfLayerIndexObject + ixC, yyyArray);
                    tempObj.Add(ArrayZdxfLayerIndexObject + ixC, zzzArray);

                    //we have triangle array
                    int[] pointAArray = new int[mapInfo.surfaceArray[ixE].zalriViaTriangels.Length];
                    // The triangle, barycenter and color arrays all share the triangle count,
                    // which GetDxfObjects relies on when it indexes them by the same position.
                    int[] pointBArray = new int[mapInfo.surfaceArray[ixE].zalriViaTriangels.Length];
                    int[] pointCArray = new int[mapInfo.surfaceArray[ixE].zalriViaTriangels.Length];

                    //we have barrycenter array
                    double[] xBarryCArray = new double[mapInfo.surfaceArray[ixE].zalriViaTriangels.Length];
                    double[] yBarryCArray = new double[mapInfo.surfaceArray[ixE].zalriViaTriangels.Length];
                    double[] zBarryCArray = new double[mapInfo.surfaceArray[ixE].zalriViaTriangels.Length];

                    //we have color array
                    byte[] colorRArray = new byte[mapInfo.surfaceArray[ixE].zalriViaTriangels.Length];
                    byte[] colorGArray = new byte[mapInfo.surfaceArray[ixE].zalriViaTriangels.Length];
                    byte[] colorBArray = new byte[mapInfo.surfaceArray[ixE].zalriViaTriangels.Length];

                    for (int ix3 = 0; ix3 < mapInfo.surfaceArray[ixE].zalriViaTriangels.Length; ix3++)
                    {
                        pointAArray[ix3] = mapInfo.surfaceArray[ixE].zalriViaTriangels[ix3].Number_First_Point;
                        pointBArray[ix3] = mapInfo.surfaceArray[ixE].zalriViaTriangels[ix3].Number_Second_Point;
                        pointCArray[ix3] = mapInfo.surfaceArray[ixE].zalriViaTriangels[ix3].Number_Third_Point;

                        // Barycenters get the same rotated offset as the points.
                        xBarryCArray[ix3] = mapInfo.surfaceArray[ixE].zalriViaTriangels[ix3].vBarryCenter.X+valueToSubtractEveryting.Y;
                        yBarryCArray[ix3] = mapInfo.surfaceArray[ixE].zalriViaTriangels[ix3].vBarryCenter.Y+valueToSubtractEveryting.Z;
                        zBarryCArray[ix3] = mapInfo.surfaceArray[ixE].zalriViaTriangels[ix3].vBarryCenter.Z+valueToSubtractEveryting.X;

                        // Only R, G and B are kept; alpha is not stored.
                        colorRArray[ix3] = mapInfo.surfaceArray[ixE].zalriViaTriangels[ix3].brushToDraw.Color.R;
                        colorGArray[ix3] = mapInfo.surfaceArray[ixE].zalriViaTriangels[ix3].brushToDraw.Color.G;
                        colorBArray[ix3] = mapInfo.surfaceArray[ixE].zalriViaTriangels[ix3].brushToDraw.Color.B;
                    }
                    tempObj.Add(firstPointArraydxfLayerIndexObject + ixC, pointAArray);
                    tempObj.Add(secondPointArraydxfLayerIndexObject + ixC, pointBArray);
                    tempObj.Add(thirdPointArraydxfLayerIndexObject + ixC, pointCArray);

                    tempObj.Add(xBarryArraydxfLayerIndexObject + ixC, xBarryCArray);
                    tempObj.Add(yBarryArraydxfLayerIndexObject + ixC, yBarryCArray);
                    tempObj.Add(zBarryArraydxfLayerIndexObject + ixC, zBarryCArray);

                    tempObj.Add(colorRArraydxfLayerIndexObject + ixC, colorRArray);
                    tempObj.Add(colorGArraydxfLayerIndexObject + ixC, colorGArray);
                    tempObj.Add(colorBArraydxfLayerIndexObject + ixC, colorBArray);
                    // Advances only for surfaces that were stored, so the indices stay contiguous,
                    // with no gaps for skipped surfaces.
                    ixC++;
                }
            }
            // With no qualifying surfaces, only the unchanged count is written.
            StoreMultipleSettings(tempObj.KeyArray, tempObj.ValueArray, sID_NUMBER_VALUE_str, ref operationSuccessful);
        }//End StoreTriangleObjects

        /// <summary>
        /// Rebuilds the stored DXF objects of projectName, indexed from 0 to count−1, and subtracts
        /// mainMenuForm.ValueToSubtractFromEverything with the same axis rotation used when
        /// storing. Values are cast to int, double[], int[] and byte[], which match the types
        /// StoreTriangleObjects writes.
        /// </summary>
        public ZalriVia.DrawingClasses.GPS_GetInfoClass.DXFObject[] GetDxfObjects(String projectName, MainMenuForm mainMenuForm)
        {

            // The stored count sets the array size; when the count is zero, an empty array is
            // returned without reading any object data.
            int iNumOfObj = ReadNumberOfObjectsDXF(projectName);
            ZalriVia.DrawingClasses.GPS_GetInfoClass.DXFObject[] dxfObjectArray = new ZalriVia.DrawingClasses.GPS_GetInfoClass.DXFObject[iNumOfObj];

            #region Set Up IDnumber with given project name

            string sID_NUMBER_VALUE_str = "";
            operationSuccessful = GetProjectFileNameAndIDnumber(projectName, ref sID_NUMBER_VALUE_str);
            #endregion Set Up IDnumber with given project name

            // One holder is reused by every read; each value is cast out right after its read,
            // before the next read replaces it.
            Object RetSingleSettingValue_obj_out = new object();

            for (int ixC = 0; ixC < dxfObjectArray.Length; ixC++)
            {
                // Only the result of this first read decides whether the rest of object ixC is
                // read; if it fails, the element keeps its default value and the loop moves on.
                ReadSingleSetting(dxfLayerIndexObject + ixC, sID_NUMBER_VALUE_str, ref RetSingleSettingValue_obj_out, ref operationSuccessful);
                if (operationSuccessful)
                {
                    dxfObjectArray[ixC].DxfLayer = (int)RetSingleSettingValue_obj_out;

                    ReadSingleSetting(ArrayXdxfLayerIndexObject + ixC, sID_NUMBER_VALUE_str, ref RetSingleSettingValue_obj_out, ref operationSuccessful);
                    double[] xxxArray = (double[])RetSingleSettingValue_obj_out;
                    ReadSingleSetting(ArrayYdxfLayerIndexObject + ixC, sID_NUMBER_VALUE_str, ref RetSingleSettingValue_obj_out, ref operationSuccessful);
                    double[] yyyArray = (double[])RetSingleSettingValue_obj_out;
                    ReadSingleSetting(ArrayZdxfLayerIndexObject + ixC, sID_NUMBER_VALUE_str, ref RetSingleSettingValue_obj_out, ref operationSuccessful);
                    double[] zzzArray = (double[])RetSingleSettingValue_obj_out;

                    // The number of vectors comes from the Z array; the X and Y arrays were
                    // written with the same length.
                    dxfObjectArray[ixC].Vectors = new Microsoft.DirectX.Vector3[zzzArray.Length];
                    for (int ixV = 0; ixV < zzzArray.Length; ixV++)
                    {
                        // Example: stored (21, 32, 13) with offset (10, 20, 30) gives (21−20,
                        // 32−30, 13−10) = (1, 2, 3), narrowed to float.
                        dxfObjectArray[ixC].Vectors[ixV] = new Vector3((float)(xxxArray[ixV] - mainMenuForm.ValueToSubtractFromEverything.Y),
                            (float)(yyyArray[ixV] - mainMenuForm.ValueToSubtractFromEverything.Z),
                            (float)(zzzArray[ixV] - mainMenuForm.ValueToSubtractFromEverything.X));

                    }

                    ReadSingleSetting(xBarryArraydxfLayerIndexObject + ixC, sID_NUMBER_VALUE_str, ref RetSingleSettingValue_obj_out, ref operationSuccessful);
                    double[] xxxArrayBarry = (double[])RetSingleSettingValue_obj_out;
                    ReadSingleSetting(yBarryArraydxfLayerIndexObject + ixC, sID_NUMBER_VALUE_str, ref RetSingleSettingValue_obj_out, ref operationSuccessful);
                    double[] yyyArrayBarry = (double[])RetSingleSettingValue_obj_out;
                    ReadSingleSetting(zBarryArraydxfLayerIndexObject + ixC, sID_NUMBER_VALUE_str, ref RetSingleSettingValue_obj_out, ref operationSuccessful);
                    double[] zzzArrayBarry = (double[])RetSingleSettingValue_obj_out;

                    ReadSingleSetting(firstPointArraydxfLayerIndexObject + ixC, sID_NUMBER_VALUE_str, ref RetSingleSettingValue_obj_out, ref operationSuccessful);
                    int[] apointArray = (int[])RetSingleSettingValue_obj_out;
                    ReadSingleSetting(secondPointArraydxfLayerIndexObject + ixC, sID_NUMBER_VALUE_str, ref RetSingleSettingValue_obj_out, ref operationSuccessful);
                    int[] bpointArray = (int[])RetSingleSettingValue_obj_out;
                    ReadSingleSetting(thirdPointArraydxfLayerIndexObject + ixC, sID_NUMBER_VALUE_str, ref RetSingleSettingValue_obj_out, ref operationSuccessful);
                    int[] cpointArray = (int[])RetSingleSettingValue_obj_out;

                    // The triangle count is taken from the third-corner array; the barycenter and
                    // color loops below index these triangles and rely on every array having that
                    // length.
                    dxfObjectArray[ixC].Triangles = new TorlaLin.HelpClasses.ZalriViaTriangle[cpointArray.Length];

                    for(int ixT = 0;ixT<dxfObjectArray[ixC].Triangles.Length;ixT++)
                    {
                        // Each triangle is created here before its fields are set, so the
                        // barycenter and color loops below can assign into objects that already
                        // exist.
                        dxfObjectArray[ixC].Triangles[ixT] = new TorlaLin.HelpClasses.ZalriViaTriangle();
                        dxfObjectArray[ixC].Triangles[ixT].Number_First_Point = apointArray[ixT];
                        dxfObjectArray[ixC].Triangles[ixT].Number_Second_Point = bpointArray[ixT];
                        dxfObjectArray[ixC].Triangles[ixT].Number_Third_Point = cpointArray[ixT];
                    }

                    for (int ixV = 0; ixV < zzzArrayBarry.Length; ixV++)
                    {
                        dxfObjectArray[ixC].Triangles[ixV].vBarryCenter = new Vector3((float)(xxxArrayBarry[ixV] - mainMenuForm.ValueToSubtractFromEverything.Y),
                            (float)(yyyArrayBarry[ixV] - mainMenuForm.ValueToSubtractFromEverything.Z),
                            (float)(zzzArrayBarry[ixV] - mainMenuForm.ValueToSubtractFromEverything.X));
                    }

                    ReadSingleSetting(colorRArraydxfLayerIndexObject + ixC, sID_NUMBER_VALUE_str, ref RetSingleSettingValue_obj_out, ref operationSuccessful);
                    byte[] colorRArray = (byte[])RetSingleSettingValue_obj_out;
                    ReadSingleSetting(colorGArraydxfLayerIndexObject + ixC, sID_NUMBER_VALUE_str, ref RetSingleSettingValue_obj_out, ref operationSuccessful);
                    byte[] colorGArray = (byte[])RetSingleSettingValue_obj_out;
                    ReadSingleSetting(colorBArraydxfLayerIndexObject + ixC, sID_NUMBER_VALUE_str, ref RetSingleSettingValue_obj_out, ref operationSuccessful);
                    byte[] colorBArray = (byte[])RetSingleSettingValue_obj_out;

                    for (int ixT = 0; ixT < colorRArray.Length; ixT++)
                    {
                        // Color.FromArgb with three components gives a fully opaque color, because
                        // alpha was not stored.
                        dxfObjectArray[ixC].Triangles[ixT].brushToDraw = new SolidBrush(Color.FromArgb(colorRArray[ixT], colorGArray[ixT], colorBArray[ixT]));
                    }
                }
            }

            // Objects whose layer read failed are returned at their default value along with the
            // others.
            return dxfObjectArray;
        }//End GetDxfObjects

    }//End class ZalriViaProjectSettingsIO
}//End namespace
