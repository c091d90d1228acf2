/*
 * Turns world positions into points on a 2D map view centred on the camera target, and tests
 * whether such a point set reaches the screen. The scalar overload of ConvertToPointsOnScreen does
 * the actual conversion: it takes the offset from the camera target, gets an angle and a distance
 * from it, and passes them to MathLibrary.GetScreenCoordinate with the map's meters-to-pixels
 * scale. The array, list and index overloads only loop and call it, writing each result in place
 * into a Point array the caller has already sized.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using ZalriVia.Business.Kinematics;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Mathematics;
using Microsoft.DirectX;
using TorlaLin;

namespace ZalriVia.DrawingClasses
{
    /// <summary>
    /// Some Map Drawing tools
    /// </summary>
    public static class Map_Functions_Class
    {
        /// <summary>
        /// Is any part of the point Array on the screen
        /// </summary>
        public static bool PointArrayOnScreen(Point[] pointarrayIncoming, MainMenuForm mainMenuForm)
        {
            // With two or more points the array is treated as a closed outline: each consecutive
            // segment is tested, then the closing segment. A single point is tested alone, and an
            // empty array returns false.
            if (pointarrayIncoming.Length > 1)
            {
                for (int i = 0; i < pointarrayIncoming.Length - 1; i++)
                {
                    if (UsefulBoolMethods.LineOnScreen(pointarrayIncoming[i], pointarrayIncoming[i + 1], mainMenuForm))
                        return true;
                }
                // This is the closing edge from the last point back to the first; for three points
                // the segments tested are 0–1, 1–2 and then 0–2.
                if (UsefulBoolMethods.LineOnScreen(pointarrayIncoming[0], pointarrayIncoming[pointarrayIncoming.Length - 1], mainMenuForm))
                    return true;
            } else
                if (pointarrayIncoming.Length == 1)
            {
                if (UsefulBoolMethods.PointOnScreen(pointarrayIncoming[0], mainMenuForm))
                    return true;

            }
            return false;
        }

        /// <summary>
        /// PointArrayToConvertTo must be at least as long as the input, or indexing throws; each
        /// element is filled through a ref to the array slot.
        /// </summary>
        public static void ConvertToPointsOnScreen(Vector3[] Vector3ArrayToConvert, ref Point[] PointArrayToConvertTo, CameraVariablesClass camera)
        {
            for (int i = 0; i < Vector3ArrayToConvert.Length; i++)
            {
                ConvertToPointsOnScreen(Vector3ArrayToConvert[i],ref PointArrayToConvertTo[i], camera);

            }
        }

        /// <summary>
        /// Only the listed indices are converted, and each is used in both arrays; the other
        /// entries keep whatever they held before.
        /// </summary>
        public static void ConvertToPointsOnScreen(Vector3[] Vector3ArrayToConvert, ref Point[] PointArrayToConvertTo, CameraVariablesClass camera, List<int> index)
        {
            for (int i = 0; i < index.Count; i++)
            {
                ConvertToPointsOnScreen(Vector3ArrayToConvert[index[i]], ref PointArrayToConvertTo[index[i]], camera);
            }
        }

        public static void ConvertToPointsOnScreen(Vector3 Vector3ToConvert, ref Point PointArrayToConvertTo, CameraVariablesClass camera)
        {
            Vector3 Distance = Vector3.Subtract(Vector3ToConvert, camera.vCameraTarget);
            // The angle lies in the X-Z plane and is measured from the X axis, minus the map
            // orientation; an offset of (0, y, 1) gives Atan2(1, 0) = π/2, which becomes 0 when
            // the orientation is π/2.
            float xAngle = (float)Math.Atan2(Distance.Z, Distance.X) - camera.CameraOrientationMapView;
            float xDistance = dVector3.LengthXZ(Distance);
            MathLibrary.GetScreenCoordinate(xAngle, xDistance, ref PointArrayToConvertTo, camera.MeterEqualsPixelsMapView);
        }
        /// <summary>
        /// The side view uses the Y-Z plane with no orientation subtracted, but it keeps the map
        /// view's scale.
        /// </summary>
        public static void ConvertToPointsOnScreenSideView(Vector3 Vector3ToConvert, ref Point PointArrayToConvertTo, CameraVariablesClass camera)
        {
            Vector3 Distance = Vector3.Subtract(Vector3ToConvert, camera.vCameraTarget);
            
            float xDistance = dVector3.LengthYZ(Distance);
            MathLibrary.GetScreenCoordinate((float)Math.Atan2(Distance.Z, Distance.Y), xDistance, ref PointArrayToConvertTo, camera.MeterEqualsPixelsMapView);
        }

        public static void ConvertToPointsOnScreen(List<Vector3> Vector3ArrayToConvert, ref Point[] PointArrayToConvertTo, CameraVariablesClass camera)
        {
            for (int i = 0; i < Vector3ArrayToConvert.Count; i++)
            {
                ConvertToPointsOnScreen(Vector3ArrayToConvert[i], ref PointArrayToConvertTo[i], camera);

            }
        }
        public static void ConvertToPointsOnScreen(List<shortDocumentationStruct> lineList, ref Point[] PointArrayToConvertTo, CameraVariablesClass camera)
        {
            for (int i = 0; i < lineList.Count; i++)
            {
                // Only each entry's Position is converted; output index i matches list index i.
                ConvertToPointsOnScreen(lineList[i].Position, ref PointArrayToConvertTo[i], camera);

            }
        }

        public static void ConvertToPointsOnScreen(Vector3_W_Profilenumber[] vector3_W_Profilenumber, ref Point[] PointArrayToConvertTo, CameraVariablesClass camera)
        {
            for (int i = 0; i < vector3_W_Profilenumber.Length; i++)
            {
                // Only the dCoordinate of each entry is projected.
                ConvertToPointsOnScreen(vector3_W_Profilenumber[i].dCoordinate , ref PointArrayToConvertTo[i], camera);

            }
        }
    }
        
}
