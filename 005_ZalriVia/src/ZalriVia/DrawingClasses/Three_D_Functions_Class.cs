/*
 * Projects 3D points to integer screen points with DirectX Vector3.Project, using a given viewport
 * and projection, view and world matrices. It also transforms vector arrays by a matrix and fills
 * ground triangles from an array of points that are already projected. Every projecting overload
 * rounds x and y and drops the depth. vHelpVector3ToScreen is passed by value, so it serves only
 * as scratch space and the caller's copy never changes. Results go into output arrays that the
 * caller allocates. Points behind the camera are handled by negating both screen coordinates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.HelpClasses;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using ZalriVia.Business.Kinematics;

namespace ZalriVia.DrawingClasses
{
    /// <summary>
    /// 3d graphic Tools
    /// </summary>
    public static class Three_D_Functions_Class
    {
        /// <summary>
        /// Rotates and translates an Incoming array of 3d vectors, by a given matrix
        /// </summary>
        public static void RotateAndTranslate(Vector3[][] IncomingVectorArrayToManipulate, Matrix ManipulationMatrix, ref Vector3[][] ResultVector)
        {
            // GetLength(0) is the number of rows in the jagged array. Each row goes through the
            // array form of TransformCoordinate, and the returned array replaces row i of
            // ResultVector, which must have at least as many rows.
            for (int i = 0; i < IncomingVectorArrayToManipulate.GetLength(0); i++)
            {
                ResultVector[i] = Vector3.TransformCoordinate(IncomingVectorArrayToManipulate[i], ManipulationMatrix);
            }
        }

        /// <summary>
        /// Rotates and translates an Incoming array of 3d vectors, by a given matrix
        /// </summary>
        public static void RotateAndTranslate(Vector3[] IncomingVectorArrayToManipulate, Matrix ManipulationMatrix, ref Vector3[] ResultVector)
        {
            for (int i = 0; i < IncomingVectorArrayToManipulate.Length; i++)
            {
                // TransformCoordinate applies the full matrix, rotation and translation, to each
                // point; ResultVector must be at least as long as the input.
                ResultVector[i] = Vector3.TransformCoordinate(IncomingVectorArrayToManipulate[i], ManipulationMatrix);
            }
        }

        /// <summary>
        /// Draws the ground
        /// </summary>
        public static void DrawGround(Graphics graphicsIncoming, ZalriViaTriangle[] zalriViaTriangels, Point[] pPointArray, CameraVariablesClass camClass, Point[] pointArrayWithThreeElements)
        {
            // Each triangle holds three indices into pPointArray, so that array must already hold
            // the projected screen points. The three-element buffer is reused for each triangle to
            // avoid allocating one per fill.
            for (int i = 0; i < zalriViaTriangels.Length; i++)
            {
                {
                    pointArrayWithThreeElements[0] = pPointArray[zalriViaTriangels[i].Number_First_Point];
                    pointArrayWithThreeElements[1] = pPointArray[zalriViaTriangels[i].Number_Second_Point];
                    pointArrayWithThreeElements[2] = pPointArray[zalriViaTriangels[i].Number_Third_Point];

                    graphicsIncoming.FillPolygon(zalriViaTriangels[i].brushToDraw, pointArrayWithThreeElements);
                }


            }
        }

        /// <summary>
        /// Konvertiert in koordinaten auf den Schirm
        /// </summary>
        public static void ConvertToPointsOnScreen(Vector3[][] Vector3ArrayToConvert, ref Point[][] PointArrayToConvertTo, Vector3 vHelpVector3ToScreen, Matrix WorldMatrixToUse, Viewport viewPortIncoming, Matrix ProjectionMatrixIncoming, Matrix ViewMatrixIncoming)
        {
            for (int i = 0; i < Vector3ArrayToConvert.GetLength(0); i++)
            {
                for (int w = 0; w < Vector3ArrayToConvert[i].GetLength(0); w++)
                {
                    // Project returns viewport pixels in x and y and depth in z; only x and y are
                    // kept. Math.Round rounds halves to even, so 10.5 becomes 10 and 11.5 becomes
                    // 12.
                    vHelpVector3ToScreen = Vector3.Project(Vector3ArrayToConvert[i][w], viewPortIncoming, ProjectionMatrixIncoming, ViewMatrixIncoming, WorldMatrixToUse);
                    PointArrayToConvertTo[i][w].X = (int)Math.Round(vHelpVector3ToScreen.X, 0);
                    PointArrayToConvertTo[i][w].Y = (int)Math.Round(vHelpVector3ToScreen.Y, 0);
                }
            }
        }

        /// <summary>
        /// Negative odd numbers give a remainder of -1, not 1, so the result is false for them,
        /// while -4 still gives true.
        /// </summary>
        public static bool IsNumberEven(int num)
        {
            if ((num % 2) == 0)
            {
                return true;
            }
            else
                return false;
        }

        public static void ConvertToPointsOnScreen(Vector3[] Vector3ArrayToConvert, ref Point[] PointArrayToConvertTo, Vector3 vHelpVector3ToScreen, Matrix WorldMatrixToUse, Viewport viewPortIncoming, Matrix ProjectionMatrixIncoming, Matrix ViewMatrixIncoming)
        {
            for (int w = 0; w < Vector3ArrayToConvert.Length; w++)
            {
                vHelpVector3ToScreen = Vector3.Project(Vector3ArrayToConvert[w], viewPortIncoming, ProjectionMatrixIncoming, ViewMatrixIncoming, WorldMatrixToUse);
                PointArrayToConvertTo[w].X = (int)Math.Round(vHelpVector3ToScreen.X, 0);
                PointArrayToConvertTo[w].Y = (int)Math.Round(vHelpVector3ToScreen.Y, 0);
            }
        }
        public static void ConvertToPointsOnScreen(Vector3[] Vector3ArrayToConvert, ref Point[] PointArrayToConvertTo, Vector3 vHelpVector3ToScreen, Matrix WorldMatrixToUse, Viewport viewPortIncoming, Matrix ProjectionMatrixIncoming, Matrix ViewMatrixIncoming, List<int> index)
        {
            // Only the points named in index are projected, at the same position in both arrays;
            // the other output points are left unchanged.
            for (int w = 0; w < index.Count; w++)
            {
                vHelpVector3ToScreen = Vector3.Project(Vector3ArrayToConvert[index[w]], viewPortIncoming, ProjectionMatrixIncoming, ViewMatrixIncoming, WorldMatrixToUse);
                PointArrayToConvertTo[index[w]].X = (int)Math.Round(vHelpVector3ToScreen.X, 0);
                PointArrayToConvertTo[index[w]].Y = (int)Math.Round(vHelpVector3ToScreen.Y, 0);
            }
        }

        /// <summary>
        /// Projects with an identity world matrix through the camera's viewport and matrices, then
        /// negates both coordinates. A projection of (300, 200) returns (-300, -200).
        /// </summary>
        public static System.Drawing.Point GetPointCoordinateBehindCamera(Vector3 vectorOutside, CameraVariablesClass camClass)
        {
            Point returnPoint = new Point();
            ConvertToPointsOnScreen(vectorOutside, ref returnPoint, new Vector3(0, 0, 0), Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);
            // "=-" here is an assignment of the negated value.
            returnPoint.Y =- returnPoint.Y;
            returnPoint.X =- returnPoint.X;
            return returnPoint;
        }


        /// <summary>
        /// Dreht einen 3d Punkt in die Bildschirmebene, im übrigen ist die Methode sehr ähnlich der rotateAndtanslate Methode
        /// </summary>
        public static void ConvertToPointsOnScreen(Vector3[] Vector3ArrayToConvert, Vector3 toAddWith, float fAngleIncoming, ref Point[] PointArrayToConvertTo, Vector3 vHelpVector3ToScreen, Matrix WorldMatrixToUse, Viewport viewPortIncoming, Matrix ProjectionMatrixIncoming, Matrix ViewMatrixIncoming, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm)
        {

            // The 140 offset length is scaled to the current screen size before use.
            float lengthElement = SizeAndLocationClass.AdjustToScreenSize(140f, false);

            // The fixed offset is (L·sin a, L·cos a); with a = 0 it is (0, L), which moves every
            // point L pixels up, because Y is subtracted later.
            Point additionalPointArea = new Point((int)Math.Round(lengthElement * (float)Math.Sin(fAngleIncoming)), (int)Math.Round(lengthElement * (float)Math.Cos(fAngleIncoming)));
            for (int w = 0; w < Vector3ArrayToConvert.Length; w++)
            {
                vHelpVector3ToScreen.X = Vector3ArrayToConvert[w].X;
                vHelpVector3ToScreen.Y = Vector3ArrayToConvert[w].Y;
                vHelpVector3ToScreen.Z = Vector3ArrayToConvert[w].Z;
                // Rotation about Y comes before adding toAddWith, so the points turn around their
                // own origin and are then placed in the world.
                vHelpVector3ToScreen.TransformCoordinate(Matrix.RotationY(fAngleIncoming));
                vHelpVector3ToScreen = Vector3.Add(vHelpVector3ToScreen, toAddWith);
                vHelpVector3ToScreen = Vector3.Project(vHelpVector3ToScreen, viewPortIncoming, ProjectionMatrixIncoming, ViewMatrixIncoming, WorldMatrixToUse);

                // The same rotated offset is added to X and subtracted from Y for every point, so
                // the whole shape shifts as one piece.
                PointArrayToConvertTo[w].X = (int)Math.Round(vHelpVector3ToScreen.X, 0) + additionalPointArea.X;
                PointArrayToConvertTo[w].Y = (int)Math.Round(vHelpVector3ToScreen.Y, 0) - additionalPointArea.Y;


            }
        }

        public static void ConvertToPointsOnScreen(Vector3_W_Profilenumber[] Vector3ArrayToConvert, ref Point[] PointArrayToConvertTo, Vector3 vHelpVector3ToScreen, Matrix WorldMatrixToUse, Viewport viewPortIncoming, Matrix ProjectionMatrixIncoming, Matrix ViewMatrixIncoming)
        {
            for (int w = 0; w < Vector3ArrayToConvert.Length; w++)
            {
                // Only dCoordinate is projected; output index w matches input index w.
                vHelpVector3ToScreen = Vector3.Project(Vector3ArrayToConvert[w].dCoordinate, viewPortIncoming, ProjectionMatrixIncoming, ViewMatrixIncoming, WorldMatrixToUse);
                PointArrayToConvertTo[w].X = (int)Math.Round(vHelpVector3ToScreen.X, 0);
                PointArrayToConvertTo[w].Y = (int)Math.Round(vHelpVector3ToScreen.Y, 0);
            }
        }

        /// <summary>
        /// Wandelt einen 3d Punkt in eine Bildschrimkoordinate um
        /// </summary>
        public static void ConvertToPointsOnScreen(Vector3 Vector3ToConvert, ref Point PointToConvertTo, Vector3 vHelpVector3ToScreen, Matrix WorldMatrixToUse, Viewport viewPortIncoming, Matrix ProjectionMatrixIncoming, Matrix ViewMatrixIncoming)
        {

            // GetPointCoordinateBehindCamera uses this single-point form.
            vHelpVector3ToScreen = Vector3.Project(Vector3ToConvert, viewPortIncoming, ProjectionMatrixIncoming, ViewMatrixIncoming, WorldMatrixToUse);
            PointToConvertTo.X = (int)Math.Round(vHelpVector3ToScreen.X, 0);
            PointToConvertTo.Y = (int)Math.Round(vHelpVector3ToScreen.Y, 0);

        }

        /// <summary>
        /// Turns the Y and x Coordinate of a point, in a way that the point is on the opposition of the center of the screen, 
        /// since it is behind the camera
        /// </summary>
        public static void TurnPointBehindCamera(ref Point point)
        {
            // Negating both coordinates mirrors the point through (0, 0), so (120, -40) becomes
            // (-120, 40).
            point.X = (-1) * point.X;
            point.Y = (-1) * point.Y;
        }
    }
}
