using System;
using System.Drawing;
using Microsoft.DirectX;
using TorlaLin.Forms.MainMenu;
using ZalriVia.Business.Kinematics;
using Vector3 = Microsoft.DirectX.Vector3;

namespace ZalriVia.DrawingClasses
{
    /// <summary>
    /// The line-and-points digging modes (a LandXML line with points, or a line typed in from
    /// points): the design is the chosen line of the background map itself. GPS_GetInfoClass finds
    /// the point of the line nearest to the bucket (vVectorToUseToDrawDistToLine, its height
    /// interpolated along the segment); the digging height is the bucket's height above that point,
    /// and the grades are the slope of that segment seen along the boom and across the bucket.
    /// There is no surface to shade, so the ground shows the background map, the stored points and
    /// the benchmarks.
    /// </summary>
    public class GetLineAndPointsInfoClass : GPS_ClassesInterface
    {
        private readonly MainMenuForm mainMenuForm;
        private readonly TriangleExcavatorClass drawExcavatorIn3D;
        private readonly GPS_GetInfoClass gpsGetInfo;
        private readonly DrawTriangles drawTriangles;
        private readonly Bitmap ScreenBitmap;
        private readonly Graphics graphics;
        private readonly Point[] levelArrayToReturn = { new Point(), new Point() };
        private readonly Vector3[] vToDraw = new Vector3[2];
        private Vector3 vBucketCoordinate = new Vector3(0, 0, 0);
        private double forwardDirection;
        private double sideWaysDirection;
        private float fBucketLeftSide;
        private float fBucketRightSide;

        public CameraVariablesClass camClass;

        /// <summary>
        /// Slope (rise over run) of the nearest segment along the boom and across the bucket, and
        /// whether a line was there to measure against.
        /// </summary>
        public float fGradeTotalGainForward;
        public float fGradeTotalGainBucketView;
        public bool bCutLineAndHeightSuccesfullyCalculated = true;

        public GetLineAndPointsInfoClass(MainMenuForm mainMenuFormIncoming, DrawImageClass drawImageClassIncoming,
            CameraVariablesClass camClassIncoming, GPS_GetInfoClass gpsGetInfoIncoming)
        {
            mainMenuForm = mainMenuFormIncoming;
            camClass = camClassIncoming;
            gpsGetInfo = gpsGetInfoIncoming;
            drawExcavatorIn3D = new TriangleExcavatorClass(camClass, mainMenuForm, drawImageClassIncoming, gpsGetInfoIncoming.dProjectHeightAdjustment);
            ScreenBitmap = new Bitmap(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height);
            graphics = Graphics.FromImage(ScreenBitmap);
            drawTriangles = new DrawTriangles(camClass, mainMenuForm, mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
            ReDrawGround();
        }

        private Vector3 vSegmentFirstPoint = new Vector3(0, 0, 0);
        private Vector3 vSegmentSecondPoint = new Vector3(0, 0, 0);

        /// <summary>
        /// The segment of the line nearest to the bucket, by the indices of its two points in the
        /// background map (the two picked points when a line was created from points). The callers
        /// always pass false for the third argument, which this mode does not use.
        /// </summary>
        public void SetValues(int iFirstPoint, int iSecondPoint, bool bExtraFlag, bool bUseCreatedLine)
        {
            Vector3[] vLinePoints = mainMenuForm.zalriViaBackGroundMapStruct[0].vVectorArray;
            if (iFirstPoint >= 0 && iSecondPoint >= 0 && iFirstPoint < vLinePoints.Length && iSecondPoint < vLinePoints.Length)
            {
                vSegmentFirstPoint = vLinePoints[iFirstPoint];
                vSegmentSecondPoint = vLinePoints[iSecondPoint];
            }
        }

        /// <summary>
        /// Height of the line under the bucket: the height of the nearest point of the line.
        /// </summary>
        private float LineHeight => gpsGetInfo.vVectorToUseToDrawDistToLine.Y;

        #region Heights and grades
        public override float GetHeightFromBucketCoordinate(dVector3 dBucketCoordinateIncoming, dVector3 dBoomParallelCoordinateIncoming,
            float fExtraLengthIncoming, float fBackWardsLengthZalriViaGPS, float fBucketLeftSideLength, float fBucketRightSideLength,
            dVector3 dLeftBucketTipIncoming, dVector3 dRightBucketTipIncoming)
        {
            fBucketLeftSide = fBucketLeftSideLength;
            fBucketRightSide = fBucketRightSideLength;
            SetBucketCoordinate(dBucketCoordinateIncoming);
            forwardDirection = dVector3.GetHorizontalDirectionNorthIsZEastX(dBoomParallelCoordinateIncoming, dBucketCoordinateIncoming);
            sideWaysDirection = dVector3.GetHorizontalDirectionNorthIsZEastX(dLeftBucketTipIncoming, dRightBucketTipIncoming);

            Vector3 vFirst = vSegmentFirstPoint;
            Vector3 vSecond = vSegmentSecondPoint;
            double dRun = Math.Sqrt((vSecond.X - vFirst.X) * (vSecond.X - vFirst.X) + (vSecond.Z - vFirst.Z) * (vSecond.Z - vFirst.Z));
            bCutLineAndHeightSuccesfullyCalculated = dRun > 0;
            if (bCutLineAndHeightSuccesfullyCalculated)
            {
                // The segment's slope, and the share of it seen in each direction: along the
                // segment the full slope, at right angles to it none.
                double dSlope = (vSecond.Y - vFirst.Y) / dRun;
                double dSegmentDirection = Math.Atan2(vSecond.X - vFirst.X, vSecond.Z - vFirst.Z);
                fGradeTotalGainForward = (float)(dSlope * Math.Cos(forwardDirection - dSegmentDirection));
                fGradeTotalGainBucketView = (float)(dSlope * Math.Cos(sideWaysDirection - dSegmentDirection));
            }
            else
            {
                fGradeTotalGainForward = 0;
                fGradeTotalGainBucketView = 0;
            }
            return (float)dBucketCoordinateIncoming.Y - LineHeight;
        }

        public override bool GetHeightOtherBuTip(float fSideWaysDiff, float fHeightDiff, ref float fResultingHeight, dVector3 dBucketCoordinateRight)
        {
            fResultingHeight = (float)dBucketCoordinateRight.Y - LineHeight;
            return bCutLineAndHeightSuccesfullyCalculated;
        }

        public override void SetBucketCoordinate(dVector3 dBucketCoordinateIncoming)
        {
            vBucketCoordinate.X = (float)dBucketCoordinateIncoming.X;
            vBucketCoordinate.Y = (float)dBucketCoordinateIncoming.Y;
            vBucketCoordinate.Z = (float)dBucketCoordinateIncoming.Z;
        }
        #endregion Heights and grades

        #region Levels in the side and bucket views
        /// <summary>
        /// The line's level across the whole side view, tilted by the grade along the boom.
        /// </summary>
        public override Point[] GetPointArrayToDrawLevel(float fMeterEqualsPixels, float fBucketHeightToDiggingDepth, float fCompassAngle)
        {
            int iWidth = mainMenuForm.ComputerScreenResolution.Width;
            int iLevel = (int)Math.Round(fMeterEqualsPixels * fBucketHeightToDiggingDepth);
            int iRise = (int)Math.Round(iWidth * fGradeTotalGainForward);
            levelArrayToReturn[0] = new Point(-iWidth, iLevel + iRise);
            levelArrayToReturn[1] = new Point(iWidth, iLevel - iRise);
            return levelArrayToReturn;
        }

        /// <summary>
        /// The line's level under the bucket, from its left to its right corner, tilted by the
        /// grade across the bucket.
        /// </summary>
        public override Point[] GetPointArrayToDrawBucketLevel(float fMeterEqualsPixels, float fBucketHeightToDiggingDepth, float fCompassAngle)
        {
            int iLevel = (int)Math.Round(fMeterEqualsPixels * fBucketHeightToDiggingDepth);
            float fLeft = -Math.Abs(fBucketLeftSide);
            float fRight = fBucketRightSide;
            levelArrayToReturn[0] = new Point((int)Math.Round(fLeft * fMeterEqualsPixels), iLevel - (int)Math.Round(fLeft * fMeterEqualsPixels * fGradeTotalGainBucketView));
            levelArrayToReturn[1] = new Point((int)Math.Round(fRight * fMeterEqualsPixels), iLevel - (int)Math.Round(fRight * fMeterEqualsPixels * fGradeTotalGainBucketView));
            return levelArrayToReturn;
        }
        #endregion Levels in the side and bucket views

        #region Drawing
        public override Point GetBucketCoordinateAsPoint(dVector3 dBucketCoordinateIncoming)
        {
            return drawExcavatorIn3D.GetBucketCoordinateAsPoint(dBucketCoordinateIncoming);
        }

        public override void DrawExcavatorAsCross(HeightOfBucket heightOfBucket, Graphics graphicsIncoming, dVector3 differenceBucketBoomBolt,
            dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming)
        {
            drawExcavatorIn3D.DrawExcavatorAsCross(heightOfBucket, graphicsIncoming, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming);
        }

        public override void RecalculateColorTriangles()
        {
            // No surface is shaded in these modes.
        }

        public override void ReDrawGround()
        {
            mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(graphics, mainMenuForm.HighContrast);
            for (int i = 0; i < mainMenuForm.zalriViaBackGroundMapStruct.Length; i++)
            {
                drawTriangles.DrawBackGroundmapStruct(graphics, mainMenuForm.zalriViaBackGroundMapStruct[i], gpsGetInfo.drawImageClass.bSelectPoint, false, gpsGetInfo);
            }
            RedrawPointsStored();
            if (gpsGetInfo.ShouldBencharksBeDrawn)
            {
                gpsGetInfo.DrawBenchmarks(graphics);
            }
        }

        public void ReDrawGroundMapView()
        {
            mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(graphics, mainMenuForm.HighContrast);
            for (int i = 0; i < mainMenuForm.zalriViaBackGroundMapStruct.Length; i++)
            {
                drawTriangles.DrawBackGroundmapStructMapView(graphics, mainMenuForm.zalriViaBackGroundMapStruct[i], gpsGetInfo.drawImageClass.bSelectPoint, false, gpsGetInfo);
            }
            if (gpsGetInfo.bShowStoredPoints)
            {
                mainMenuForm.gmc.graphBitmapMet.DrawDocumentationMapView(graphics, mainMenuForm.DocumentationStructForDisplaying, camClass, gpsGetInfo.drawImageClass.updateExcavator);
            }
            if (gpsGetInfo.ShouldBencharksBeDrawn)
            {
                gpsGetInfo.DrawBenchmarksMapView(graphics);
            }
            if (gpsGetInfo.DrawTextDXF)
            {
                gpsGetInfo.DrawTextInPlans(graphics);
            }
        }

        public override void RedrawPointsStored()
        {
            if (gpsGetInfo.bShowStoredPoints)
            {
                mainMenuForm.gmc.graphBitmapMet.DrawDocumentation(graphics, mainMenuForm.DocumentationStructForDisplaying, camClass, gpsGetInfo.drawImageClass.updateExcavator);
            }
        }

        public override void DrawIn3D(Graphics graphicsIncoming, HeightOfBucket heightOfBucketEnum, dVector3 differenceBucketBoomBolt,
            dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming, bool drawCross)
        {
            graphicsIncoming.DrawImage(ScreenBitmap, 0, 0);
            DrawDistanceToLine(graphicsIncoming, false);
            if (gpsGetInfo.DrawArrow)
            {
                mainMenuForm.gmc.graphBitmapMet.DrawArrow(vBucketCoordinate, gpsGetInfo.drawImageClass.fBucketHeightComparedToDiggingHeight,
                    graphicsIncoming, gpsGetInfo.ArrowBrush, camClass, gpsGetInfo.ArrowPen);
            }
            if (!drawCross)
            {
                drawExcavatorIn3D.DrawMachine(graphicsIncoming);
            }
            else
            {
                DrawExcavatorAsCross(heightOfBucketEnum, graphicsIncoming, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming);
            }
        }

        public void DrawIn3DMapView(Graphics graphicsIncoming, HeightOfBucket heightOfBucketEnum, dVector3 differenceBucketBoomBolt,
            dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming, bool drawCross)
        {
            graphicsIncoming.DrawImage(ScreenBitmap, 0, 0);
            DrawDistanceToLine(graphicsIncoming, true);
            if (!drawCross)
            {
                drawExcavatorIn3D.DrawMachineMapView(graphicsIncoming);
            }
            else
            {
                drawExcavatorIn3D.DrawExcavatorAsCrossMapView(heightOfBucketEnum, graphicsIncoming, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming);
            }
        }

        /// <summary>
        /// From the bucket across to the point of the line level with it, then down (or up) to the
        /// line; the horizontal and vertical distances are handed to the readouts.
        /// </summary>
        private void DrawDistanceToLine(Graphics graphicsIncoming, bool bMapView)
        {
            if (!gpsGetInfo.bMeasureAgainstString)
            {
                return;
            }
            Vector3 vLevelWithBucket = gpsGetInfo.vVectorToUseToDrawDistToLine;
            vLevelWithBucket.Y = vBucketCoordinate.Y;
            vToDraw[0] = vLevelWithBucket;
            vToDraw[1] = gpsGetInfo.vVectorToUseToDrawDistToLine;
            DrawLine(graphicsIncoming, bMapView);
            vToDraw[1] = vBucketCoordinate;
            DrawLine(graphicsIncoming, bMapView);
            gpsGetInfo.fDistanseToPointWhenPoint = dVector3.DistanceFromXZ(vToDraw[0], vToDraw[1]);
            gpsGetInfo.fHeigthToPointWhenPoint = vBucketCoordinate.Y - LineHeight;
        }

        private void DrawLine(Graphics graphicsIncoming, bool bMapView)
        {
            if (bMapView)
            {
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming, vToDraw, gpsGetInfo.MeasureToStringColor, gpsGetInfo.camClass, 2);
            }
            else
            {
                mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, vToDraw, gpsGetInfo.MeasureToStringColor, gpsGetInfo.camClass, 2);
            }
        }
        #endregion Drawing

        public override void Dispose()
        {
            drawExcavatorIn3D?.Dispose();
            camClass?.Dispose();
            ScreenBitmap?.Dispose();
            graphics?.Dispose();
        }
    }
}
