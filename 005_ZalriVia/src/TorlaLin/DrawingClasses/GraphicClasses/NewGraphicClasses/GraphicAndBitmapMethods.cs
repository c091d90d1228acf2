/*
 * Draws the main menu's status, map and instruction graphics with System.Drawing: GPS status
 * lines, arrows, bevelled frames, projected 3D lines, documented digging points, grade and
 * direction shading, and pictures scaled to fit fixed boxes. Most methods draw straight onto a
 * Graphics passed in by the caller; a few build and return a new Bitmap instead. The class keeps
 * the MainMenuForm given to its constructor and reads the screen resolution, graphic parameters,
 * strings and on-screen tests through it. World positions reach the screen through
 * Three_D_Functions_Class in the 3D view and Map_Functions_Class in the map view. Sizes given in
 * base pixels go through SizeAndLocationClass.AdjustToScreenSize before drawing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.DrawingClasses;
using ZalriVia.Enums;
using ZalriVia.GnssPositioning;
using ZalriVia.Presentation.Components;
using TorlaLin.Enums;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.Mathematics;
using TorlaLin.Structs;
using Microsoft.DirectX;

namespace TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses
{
    /// <summary>
    /// Holds no drawing resources between calls apart from the helper fields declared among the
    /// methods. The shared fields helpPoint and helpColor are overwritten by every call that uses
    /// them, so their values never carry over from one drawing call to the next.
    /// </summary>
    public class GraphicAndBitmapMethods
    {
        /// <summary>
        /// Form set by the constructor. The on-screen tests, screen-resolution lookups,
        /// graphicParameters boxes and string helpers in this class all read it. It must therefore
        /// be non-null before any of those methods run. DrawGPSStatus and
        /// DrawArrowDirectionToPointOutsideScreen take their own form parameter, which hides this
        /// field inside those two methods.
        /// </summary>
        MainMenuForm mainMenuForm;
        /// <summary>
        /// Zero vector passed as the offset argument to every
        /// Three_D_Functions_Class.ConvertToPointsOnScreen call here. It goes together with
        /// Matrix.Identity as the world matrix, so positions are projected only by the camera's
        /// viewport, projection and view matrices.
        /// </summary>
        private Vector3 drawGroundHelpVector = new Vector3(0, 0, 0);
        /// <summary>
        /// The form reference is the only state the constructor sets. Everything else is created
        /// when the drawing methods are called.
        /// </summary>
        public GraphicAndBitmapMethods(MainMenuForm mainMenuFormIncoming)
        {
            mainMenuForm = mainMenuFormIncoming;
        }
        /// <summary>
        /// Creates an off-screen Bitmap sized to the adjusted rectangle, a Graphics that draws into
        /// it, and a PictureBox on the given form that displays that same Bitmap. All three are
        /// returned through out parameters. Whatever the caller draws through the Graphics lands in
        /// the Bitmap the box shows. The rectangle is scaled with the Width adjustment, which is
        /// the same result as calling the overload below with bWidht set to true.
        /// </summary>
        public void InitializeCoordinateCalculator(out Graphics gIncoming, ZalriViaForm zalriViaFormIncoming, out Bitmap BitmapIncoming, out PictureBox pictureBoxIncoming, Rectangle SizeAndLocation)
        {
            // The rectangle is adjusted before anything is created, so the bitmap size and the box
            // location and size all use the scaled values, not the base-pixel ones passed in.
            SizeAndLocation = SizeAndLocationClass.AdjustToScreenSize(SizeAndLocation, SizeAndLocationClass.AdjustMentType.Width);
            BitmapIncoming = new Bitmap(SizeAndLocation.Width, SizeAndLocation.Height);
            gIncoming = Graphics.FromImage(BitmapIncoming);
            // The box is added to the form's Controls before it is positioned. BringToFront then
            // puts it above the controls already on the form, so the bitmap is not hidden behind
            // them.
            pictureBoxIncoming = new PictureBox();
            zalriViaFormIncoming.Controls.Add(pictureBoxIncoming);
            pictureBoxIncoming.Location = new Point(SizeAndLocation.X, SizeAndLocation.Y);
            pictureBoxIncoming.Size = new Size(SizeAndLocation.Width, SizeAndLocation.Height);
            pictureBoxIncoming.Image = BitmapIncoming;
            pictureBoxIncoming.BringToFront();
        }
        /// <summary>
        /// Same as the overload above, except the caller picks the scaling rule: bWidht true uses
        /// the Width adjustment and false uses the Regular adjustment. The out Graphics draws into
        /// the out Bitmap, and the out PictureBox shows that Bitmap on the given form.
        /// </summary>
        public void InitializeCoordinateCalculator(out Graphics gIncoming, ZalriViaForm zalriViaFormIncoming, out Bitmap BitmapIncoming, out PictureBox pictureBoxIncoming, Rectangle SizeAndLocation, bool bWidht)
        {
            if (bWidht)
            {
                SizeAndLocation = SizeAndLocationClass.AdjustToScreenSize(SizeAndLocation, SizeAndLocationClass.AdjustMentType.Width);
            }
            else
            {
                SizeAndLocation = SizeAndLocationClass.AdjustToScreenSize(SizeAndLocation, SizeAndLocationClass.AdjustMentType.Regular);
            }
            BitmapIncoming = new Bitmap(SizeAndLocation.Width, SizeAndLocation.Height);
            gIncoming = Graphics.FromImage(BitmapIncoming);
            pictureBoxIncoming = new PictureBox();
            zalriViaFormIncoming.Controls.Add(pictureBoxIncoming);
            pictureBoxIncoming.Location = new Point(SizeAndLocation.X, SizeAndLocation.Y);
            pictureBoxIncoming.Size = new Size(SizeAndLocation.Width, SizeAndLocation.Height);
            pictureBoxIncoming.Image = BitmapIncoming;
            pictureBoxIncoming.BringToFront();
        }
        /// <summary>
        /// Writes the GPS status block one line at a time through drawStringMet.DrawStatusLine.
        /// Which lines appear depends on the NMEA format, the position system type, the heading
        /// status and the correction signal source. Each line gets a StatusLineCondition computed
        /// from the live value, or fixed at OK for purely informative lines.
        /// </summary>
        public void DrawGPSStatus(MainMenuForm mainMenuForm, Graphics graphics)
        {
            // Starts at 0 and is passed by reference to every DrawStatusLine call. That lets the
            // callee carry a running position from one line to the next, so the order of the calls
            // below is the order of the lines.
            int iHorz = 0;
            mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.allTextStrings.GPS_NumberOfSatellites, mainMenuForm.gpsInformation.NumberOfSatellites.ToString(), ref iHorz, mainMenuForm, graphics, UsefulGPSMethods.GetStatusLineConditionNumberOfSatellites(mainMenuForm.gpsInformation.NumberOfSatellites));
            mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.allTextStrings.GPS_FixQuality, mainMenuForm.gmc.getStringsMethods.GetFixQuality(mainMenuForm.gpsInformation.GetFixQuality), ref iHorz, mainMenuForm, graphics, UsefulGPSMethods.GetStatusLineConditionFixQuality(mainMenuForm.gpsInformation.GetFixQuality));
            // The quality line depends on the format. The LLQ and PJK family show antenna 1
            // position quality, judged against fMaxAcceptable_PositionQuality. The GGA family
            // shows fHDOP under the label from GetDopValue, judged against fMaxAcceptable_HDOP.
            // Any other format adds no quality line.
            switch (mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat)
            {
                case NMEAFormat.LLQ:
                case NMEAFormat.PJK:
                case NMEAFormat.PJK_and_HDT:
                case NMEAFormat.HRP_and_LLQ:
                    mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.allTextStrings.GPS_PositionQuality, mainMenuForm.gpsInformation.PositionQualityAnt1.ToString(), ref iHorz, mainMenuForm, graphics, UsefulGPSMethods.GetStatusLineConditionPositionQualityAnt(mainMenuForm.gpsInformation.PositionQualityAnt1, mainMenuForm.gpsInformation.positionSystemStruct.fMaxAcceptable_PositionQuality));
                    break;
                case NMEAFormat.GGA_Local:
                case NMEAFormat.HRP_and_GGA:
                case NMEAFormat.GGA:
                case NMEAFormat.HDT_and_GGA:
                case NMEAFormat.PTPSR_And_GGA:
                    mainMenuForm.gmc.drawStringMet.DrawStatusLine(UsefulStringMethods.GetDopValue(mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat, mainMenuForm), mainMenuForm.gpsInformation.extractGPSInfoCOM1.fHDOP.ToString(), ref iHorz, mainMenuForm, graphics, UsefulGPSMethods.GetStatusLineConditionHDOP(mainMenuForm.gpsInformation.extractGPSInfoCOM1.fHDOP, mainMenuForm.gpsInformation.positionSystemStruct.fMaxAcceptable_HDOP));
                    break;
            }
            // The heading line is shown only for the three formats that carry heading together
            // with GGA, and only on a Double_GPS system. Within that, only the OK and Invalid
            // heading states produce a line; any other HeadingStatus value adds nothing.
            if (mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat == NMEAFormat.HDT_and_GGA || mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat == NMEAFormat.PTPSR_And_GGA || mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat == NMEAFormat.HRP_and_GGA)
            {

                if (mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem == TypeOfPositionSystem.Double_GPS)
                {
                    switch (mainMenuForm.gpsInformation.extractGPSInfoCOM1.HeadingStatus)
                    {
                        case HeadingStatusEnum.OK:
                            mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.allTextStrings.GPS_Heading, mainMenuForm.allTextStrings.Navigation_OK, ref iHorz, mainMenuForm, graphics, UsefulGPSMethods.GetStatusLineConditionHeading(mainMenuForm.gpsInformation.extractGPSInfoCOM1.HeadingStatus));
                            break;
                        case HeadingStatusEnum.Invalid:
                            mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.allTextStrings.GPS_Heading, mainMenuForm.allTextStrings.License_NotValid, ref iHorz, mainMenuForm, graphics, UsefulGPSMethods.GetStatusLineConditionHeading(mainMenuForm.gpsInformation.extractGPSInfoCOM1.HeadingStatus));
                            break;
                    }

                }
            }
            // Only PTPSR_And_GGA supplies a heading RMS. The text shown is HeadingRMS, while the
            // condition is judged from the numeric FHeadingRMS against HeadingRMSThresshold.
            if (mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat == NMEAFormat.PTPSR_And_GGA)
            {
                mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.allTextStrings.GPS_Heading + " RMS", mainMenuForm.gpsInformation.extractGPSInfoCOM1.HeadingRMS, ref iHorz, mainMenuForm, graphics, UsefulGPSMethods.GetStatusLineConditionHeadingRMS(mainMenuForm.gpsInformation.extractGPSInfoCOM1.FHeadingRMS, mainMenuForm.gpsInformation.extractGPSInfoCOM1.HeadingRMSThresshold));
            }

            // Every format except ORP gets a line for the age of the correction data, shown as a
            // number of seconds followed by "s".
            if (mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat != NMEAFormat.ORP)
            {
                mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.allTextStrings.GPS_CorrectionData, mainMenuForm.gpsInformation.TimeInSecondsSinceLastDGPSUpdate + "s", ref iHorz, mainMenuForm, graphics, UsefulGPSMethods.GetStatusLineConditionGPS_CorrectionData(mainMenuForm.gpsInformation.extractGPSInfoCOM1.TimeInSecondsSinceLastDGPSUpdate));
            }
            // The correction type line is always drawn and always marked OK. The lines after it
            // depend on the correction source; any source other than Base or CPOS stops here.
            mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.allTextStrings.GPS_TypeOfCorrection, mainMenuForm.gmc.getStringsMethods.ReturnRefSignalString(mainMenuForm.gpsInformation.positionSystemStruct.CorrectionSignalSource, mainMenuForm), ref iHorz, mainMenuForm, graphics, StatusLineCondition.OK);
            switch (mainMenuForm.gpsInformation.positionSystemStruct.CorrectionSignalSource)
            {
                // A base station shows its station id and correction format. It also shows its
                // radio channel frequency, but only when IsZalriViaGNSS is true for the form.
                case CorrectionSignalSource.Base:
                    mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.allTextStrings.GPS_BaszenlaLor + " " + mainMenuForm.allTextStrings.GPS_ID, mainMenuForm.gpsInformation.extractGPSInfoCOM1.StationIdNumber, ref iHorz, mainMenuForm, graphics, StatusLineCondition.OK);
                    mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.allTextStrings.GPS_CorrectionFormat, mainMenuForm.gmc.getStringsMethods.GetCorrectionFormat(mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.correctionSignal, mainMenuForm), ref iHorz, mainMenuForm, graphics, StatusLineCondition.OK);
                    if (UsefulBoolMethods.IsZalriViaGNSS(mainMenuForm))
                    {
                        mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.allTextStrings.GPS_Frequency, mainMenuForm.gmc.getStringsMethods.GetVeltebexFrequency(mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.sChannelFrequency), ref iHorz, mainMenuForm, graphics, StatusLineCondition.OK);
                    }
                    break;
                // For CPOS the correction format and NTRIP client state are shown only when
                // IsZalriViaGNSS is true. The NTRIP line's condition comes from the rover's
                // NtripClientStatus.
                case CorrectionSignalSource.CPOS:
                    if (UsefulBoolMethods.IsZalriViaGNSS(mainMenuForm))
                    {
                        mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.allTextStrings.GPS_CorrectionFormat, mainMenuForm.gmc.getStringsMethods.GetCorrectionFormat(mainMenuForm.gpsInformation.positionSystemStruct.cellSettings.correctionSignal, mainMenuForm), ref iHorz, mainMenuForm, graphics, StatusLineCondition.OK);
                        mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.allTextStrings.GPS_NTRIP, mainMenuForm.gmc.getStringsMethods.GetNtripStatus(mainMenuForm.GnssController.rover.NtripClientStatus), ref iHorz, mainMenuForm, graphics, UsefulGPSMethods.GetStatusLineConditionNtripStatus(mainMenuForm.GnssController.rover.NtripClientStatus));
                    }
                    break;
            }
        }

        #region Bitmaps
        /// <summary>
        /// Draws two red 10-pixel diagonals into the given bitmap, inset 10 pixels from each
        /// corner. It returns the same instance, so the caller's bitmap itself is marked rather
        /// than a copy. The Graphics is disposed before returning so the bitmap is free for further
        /// use.
        /// </summary>
        public Bitmap GetPictureWithCross(Bitmap b)
        {
            var g = Graphics.FromImage(b);
            g.DrawLine(new Pen(Color.Red, 10), 10, 10, b.Width - 10, b.Height - 10);
            g.DrawLine(new Pen(Color.Red, 10), b.Width - 10, 10, 10, b.Height - 10);
            g.Dispose();
            return b;
        }
        /// <summary>
        /// Draws a red line between the two points with a 10-pixel head at each end. The heads
        /// assume UpperEnd is above DownwardEnd on screen: the barbs at UpperEnd go 10 pixels down
        /// and sideways, and those at DownwardEnd go 10 pixels up and sideways.
        /// </summary>
        public void DrawStandingRedArrow(Point UpperEnd, Point DownwardEnd, Graphics graphics)
        {

            int ArrowLength = 10;

            Pen p = new Pen(Color.Red, 2);
            graphics.DrawLine(p, UpperEnd.X, UpperEnd.Y, DownwardEnd.X, DownwardEnd.Y);
            graphics.DrawLine(p, UpperEnd.X, UpperEnd.Y, UpperEnd.X + ArrowLength, UpperEnd.Y + ArrowLength);
            graphics.DrawLine(p, UpperEnd.X, UpperEnd.Y, UpperEnd.X - ArrowLength, UpperEnd.Y + ArrowLength);
            graphics.DrawLine(p, DownwardEnd.X, DownwardEnd.Y, DownwardEnd.X + ArrowLength, DownwardEnd.Y - ArrowLength);
            graphics.DrawLine(p, DownwardEnd.X, DownwardEnd.Y, DownwardEnd.X - ArrowLength, DownwardEnd.Y - ArrowLength);

        }
        /// <summary>
        /// Draws a red two-way arrow. The angle is that of the vector from SecondEnd to FirstEnd,
        /// and each end gets two 10-pixel barbs at plus and minus 45 degrees from it. Worked
        /// example: FirstEnd (100,0) and SecondEnd (0,0) give angle 0. The offsets are (7,7) and
        /// (7,-7), so the barbs run from (0,0) to (7,7) and (7,-7), and from (100,0) to (93,-7) and
        /// (93,7).
        /// </summary>
        public void DrawRedArrow(Point FirstEnd, Point SecondEnd, Graphics graphics)
        {
            int ArrowLength = 10;

            Pen p = new Pen(Color.Red, 2);
            // Atan2 takes the y difference first. The result is the direction from SecondEnd
            // towards FirstEnd in screen coordinates, where y grows downward.
            double angle = Math.Atan2((FirstEnd.Y - SecondEnd.Y), (FirstEnd.X - SecondEnd.X));
            int OpositeUpD1 = (int)Math.Round(ArrowLength * Math.Sin(angle + Math.PI / 4), 0);
            int NextToUpD1 = (int)Math.Round(ArrowLength * Math.Cos(angle + Math.PI / 4), 0);

            int OpositeUpD2 = (int)Math.Round(ArrowLength * Math.Sin(angle - Math.PI / 4), 0);
            int NextToUpD2 = (int)Math.Round(ArrowLength * Math.Cos(angle - Math.PI / 4), 0);

            // The SecondEnd barbs add the offsets so they point back towards FirstEnd. The
            // FirstEnd barbs subtract the same offsets so they point back towards SecondEnd, which
            // gives both heads the same shape.
            graphics.DrawLine(p, FirstEnd.X, FirstEnd.Y, SecondEnd.X, SecondEnd.Y);
            graphics.DrawLine(p, SecondEnd.X, SecondEnd.Y, SecondEnd.X + NextToUpD1, SecondEnd.Y + OpositeUpD1);
            graphics.DrawLine(p, SecondEnd.X, SecondEnd.Y, SecondEnd.X + NextToUpD2, SecondEnd.Y + OpositeUpD2);

            graphics.DrawLine(p, FirstEnd.X, FirstEnd.Y, FirstEnd.X - NextToUpD1, FirstEnd.Y - OpositeUpD1);
            graphics.DrawLine(p, FirstEnd.X, FirstEnd.Y, FirstEnd.X - NextToUpD2, FirstEnd.Y - OpositeUpD2);
        }

        /// <summary>
        /// Draws a one-headed arrow in the given colour, with the head only at SecondEnd. It uses
        /// the same ±45 degree barb construction as DrawRedArrow, but the 10-pixel barb length and
        /// the 2-pixel pen width are scaled to the screen first. The scaled pen width is rounded to
        /// a whole number.
        /// </summary>
        public void DrawArrowWithColor(Point FirstEnd, Point SecondEnd, Graphics graphics, Color color)
        {
            int ArrowLength = SizeAndLocationClass.AdjustToScreenSize(10);

            Pen p = new Pen(color, (float)Math.Round((double)(SizeAndLocationClass.AdjustToScreenSize(2f)), 0));
            double angle = Math.Atan2((FirstEnd.Y - SecondEnd.Y), (FirstEnd.X - SecondEnd.X));
            int OpositeUpD1 = (int)Math.Round(ArrowLength * Math.Sin(angle + Math.PI / 4), 0);
            int NextToUpD1 = (int)Math.Round(ArrowLength * Math.Cos(angle + Math.PI / 4), 0);

            int OpositeUpD2 = (int)Math.Round(ArrowLength * Math.Sin(angle - Math.PI / 4), 0);
            int NextToUpD2 = (int)Math.Round(ArrowLength * Math.Cos(angle - Math.PI / 4), 0);

            graphics.DrawLine(p, FirstEnd.X, FirstEnd.Y, SecondEnd.X, SecondEnd.Y);
            graphics.DrawLine(p, SecondEnd.X, SecondEnd.Y, SecondEnd.X + NextToUpD1, SecondEnd.Y + OpositeUpD1);
            graphics.DrawLine(p, SecondEnd.X, SecondEnd.Y, SecondEnd.X + NextToUpD2, SecondEnd.Y + OpositeUpD2);
        }

        /// <summary>
        /// Writes the text with its top-left corner at the given point. It uses a screen-scaled 14
        /// pt regular font in the product white, so labels sit just below and to the right of the
        /// marker they name.
        /// </summary>
        public void DrawTextPoints(Graphics graphicsIncoming, Point pPointIncoming, string sText)
        {
            graphicsIncoming.DrawString(sText, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_14f), new SolidBrush(ColorDP.ZalriViaWhite), pPointIncoming.X, pPointIncoming.Y);
        }
        /// <summary>
        /// Scratch colour reused by the two documentation line methods; each segment overwrites it
        /// before drawing.
        /// </summary>
        Color helpColor;
        /// <summary>
        /// Projects a polyline of world points and draws it. Points in front of the camera are
        /// projected directly. A point behind the camera is replaced by a walk from its neighbour
        /// towards it in 10-unit steps, and every projected step is added until one leaves the
        /// screen. That way the visible part still reaches the screen edge. The whole method does
        /// nothing when fewer than two points are given.
        /// </summary>
        public void drawLineTwoCoordinatesOnly(Graphics graphicsIncoming, Vector3[] vectorArrayIncoming, Color colorIncoming, CameraVariablesClass camClass, float fPenWidth)
        {
            if (vectorArrayIncoming.Length > 1)
            {
                List<Point> pointList = new List<Point>();

                for (int i = 0; i < vectorArrayIncoming.Length; i++)
                {
                    if (UsefulBoolMethods.InFrontOfCamera(vectorArrayIncoming[i], camClass))
                    {
                        Point screenPoint = new Point();
                        Three_D_Functions_Class.ConvertToPointsOnScreen(vectorArrayIncoming[i], ref screenPoint, drawGroundHelpVector, Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);
                        pointList.Add(screenPoint);
                    }
                    else
                    {
                        Vector3 walkingVector = new Vector3(0, 0, 0);
                        Vector3 stepVector = new Vector3(0, 0, 0);
                        Point screenPoint = new Point();
                        // For index 0 the walk starts at the next point and heads towards the
                        // hidden point. For index 1 it starts at the previous point. The step is
                        // normalised and multiplied by 10, so each step is 10 world units long
                        // whatever the distance between the points.
                        if (i == 0)
                        {
                            walkingVector = vectorArrayIncoming[i + 1];
                            stepVector = Vector3.Subtract(vectorArrayIncoming[i], vectorArrayIncoming[i + 1]);
                        }
                        if (i == 1)
                        {
                            walkingVector = vectorArrayIncoming[i - 1];
                            stepVector = Vector3.Subtract(vectorArrayIncoming[i], vectorArrayIncoming[i - 1]);
                        }
                        stepVector.Normalize();
                        stepVector.Multiply(10f);
                        // The first step is projected and kept before the loop tests it. The point
                        // that finally falls off screen is also kept, so the drawn line runs past
                        // the edge rather than stopping short of it.
                        walkingVector.Add(stepVector);
                        Three_D_Functions_Class.ConvertToPointsOnScreen(walkingVector, ref screenPoint, drawGroundHelpVector, Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);
                        pointList.Add(screenPoint);
                        while (UsefulBoolMethods.PointOnScreen(screenPoint, mainMenuForm))
                        {
                            walkingVector.Add(stepVector);
                            Three_D_Functions_Class.ConvertToPointsOnScreen(walkingVector, ref screenPoint, drawGroundHelpVector, Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);
                            pointList.Add(screenPoint);
                        }
                    }
                }
                // Consecutive points are joined into segments, so n kept points give n-1 lines.
                // The pen and the temporary collections are then handed to
                // UseFulDisposeMethods.Dispose.
                Point[] pointArray = pointList.ToArray();
                Pen drawingPen = new Pen(colorIncoming, fPenWidth);
                for (int i = 0; i < pointArray.Length - 1; i++)
                {
                    graphicsIncoming.DrawLine(drawingPen, pointArray[i].X, pointArray[i].Y, pointArray[i + 1].X, pointArray[i + 1].Y);
                }
                UseFulDisposeMethods.Dispose(ref drawingPen);
                UseFulDisposeMethods.Dispose(ref pointArray);
                UseFulDisposeMethods.Dispose(ref pointList);
            }
        }
        /// <summary>
        /// Map-view version of the polyline drawing. All points go through Map_Functions_Class in
        /// one call. Each consecutive pair is drawn only when LineOnScreen accepts the segment, so
        /// there is no walking towards the screen edge as in the 3D version. Fewer than two points
        /// draws nothing.
        /// </summary>
        public void drawLineTwoCoordinatesOnlyMapView(Graphics graphicsIncoming, Vector3[] vectorArrayIncoming, Color colorIncoming, CameraVariablesClass camClass, float fPenWidth)
        {
            if (vectorArrayIncoming.Length > 1)
            {
                Point[] pointArray = new Point[vectorArrayIncoming.Length];

                Map_Functions_Class.ConvertToPointsOnScreen(vectorArrayIncoming, ref pointArray, camClass);
                Pen drawingPen = new Pen(colorIncoming, fPenWidth);
                for (int i = 0; i < pointArray.Length - 1; i++)
                {
                    if (UsefulBoolMethods.LineOnScreen(pointArray[i], pointArray[i + 1], mainMenuForm))
                    {
                        graphicsIncoming.DrawLine(drawingPen, pointArray[i].X, pointArray[i].Y, pointArray[i + 1].X, pointArray[i + 1].Y);
                    }
                }
                UseFulDisposeMethods.Dispose(ref drawingPen);
                UseFulDisposeMethods.Dispose(ref pointArray);
            }
        }
        /// <summary>
        /// Draws an L-shaped axis pair inside the rectangle, with filled triangular arrowheads and
        /// labels. The vertical axis stands a tenth of the width in from the left and a seventh of
        /// the height in from top and bottom. Worked example with rectangle (0,0,700,350): top
        /// (70,50), corner (70,300) and right end (650,300).
        /// </summary>
        public void DrawXYAxis(Graphics gIncoming, Rectangle recToDrawIn)
        {
            Point topPoint = new Point(recToDrawIn.X + MathLibrary.DivideInt(recToDrawIn.Width, 10), recToDrawIn.Y + MathLibrary.DivideInt(recToDrawIn.Height, 7));
            Point cornerPoint = new Point(topPoint.X, recToDrawIn.Y + recToDrawIn.Height - MathLibrary.DivideInt(recToDrawIn.Height, 7));
            // The right end is pulled in by Height/7, not by a fraction of the width. A wide
            // rectangle therefore leaves the same margin on the right as at the top and bottom.
            Point rightPoint = new Point(recToDrawIn.X + recToDrawIn.Width - MathLibrary.DivideInt(recToDrawIn.Height, 7), cornerPoint.Y);
            gIncoming.DrawLine(new Pen(ColorDP.ZalriViaWhite, 2), topPoint.X, topPoint.Y, cornerPoint.X, cornerPoint.Y);
            gIncoming.DrawLine(new Pen(ColorDP.ZalriViaWhite, 2), rightPoint.X, rightPoint.Y, cornerPoint.X, cornerPoint.Y);

            // One three-point array is reused for both heads. The first head is a 5-pixel triangle
            // pointing up at the top of the vertical axis, and the array is then refilled for a
            // triangle pointing right at the end of the horizontal axis.
            Point[] arrowHead = new Point[3];
            arrowHead[0] = new Point(topPoint.X - SizeAndLocationClass.AdjustToScreenSize(5, false), topPoint.Y);
            arrowHead[1] = new Point(topPoint.X, topPoint.Y - SizeAndLocationClass.AdjustToScreenSize(5, false));
            arrowHead[2] = new Point(topPoint.X + SizeAndLocationClass.AdjustToScreenSize(5, false), topPoint.Y);
            gIncoming.FillPolygon(new SolidBrush(ColorDP.ZalriViaWhite), arrowHead);
            // The string from GetXAxisProperly labels the vertical axis and is written just right
            // of and below its top. The layout rectangle spans the screen resolution, so the text
            // is not wrapped in practice.
            gIncoming.DrawString(mainMenuForm.gmc.getStringsMethods.GetXAxisProperly(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(ColorDP.ZalriViaWhite), new RectangleF(topPoint.X + SizeAndLocationClass.AdjustToScreenSize(5, false), topPoint.Y + SizeAndLocationClass.AdjustToScreenSize(5, false), mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height));

            arrowHead[0] = new Point(rightPoint.X, rightPoint.Y - SizeAndLocationClass.AdjustToScreenSize(5, false));
            arrowHead[1] = new Point(rightPoint.X + SizeAndLocationClass.AdjustToScreenSize(5, false), rightPoint.Y);
            arrowHead[2] = new Point(rightPoint.X, rightPoint.Y + SizeAndLocationClass.AdjustToScreenSize(5, false));
            // The GetYAxisProperly label is measured first, then drawn up and to the left of the
            // horizontal axis tip by its own size plus 5 pixels. That makes it end just before the
            // arrowhead instead of running past it.
            SizeF textSize = gIncoming.MeasureString(mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f));
            gIncoming.FillPolygon(new SolidBrush(ColorDP.ZalriViaWhite), arrowHead);
            gIncoming.DrawString(mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(ColorDP.ZalriViaWhite), new RectangleF(rightPoint.X - SizeAndLocationClass.AdjustToScreenSize(5, false) - textSize.Width, rightPoint.Y - SizeAndLocationClass.AdjustToScreenSize(5, false) - textSize.Height, mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height));
        }
        /// <summary>
        /// Plots logged x/y coordinates as small squares scaled to fit the primary screen. It also
        /// draws a blue marker at the given centre and a blue circle of the given radius around it.
        /// Squares whose fix quality is RealTimeKineMatic are white and all others are red. The
        /// fixQuality array and yArray must have at least as many entries as xArray.
        /// </summary>
        public void DrawCoordinates(Graphics graphics, double[] xArray, double[] yArray, TorlaLin.GPS_Classes.FixQuality[] fixQuality, ZalriVia.Business.Kinematics.dVector3 centre, double radius)
        {
            double minX = 0;
            double minY = 0;
            double maxX = 0;
            double maxY = 0;
            // The minimum of each axis becomes the screen origin and GetPixelsPerUnit picks one
            // scale for both axes. Worked example: x = 10.5 with minX 10 at 100 pixels per unit
            // lands at (0.5 × 100) − 2 = 48 pixels. Screen y grows downward, so larger y values
            // are drawn lower.
            MathLibrary.GetMaxMin(xArray, ref maxX, ref minX);
            MathLibrary.GetMaxMin(yArray, ref maxY, ref minY);
            float pixelsPerUnit = MathLibrary.GetPixelsPerUnit(Screen.PrimaryScreen.Bounds, maxX, minX, maxY, minY);
            SolidBrush brush = new SolidBrush(Color.Blue);
            float pointSize = 4f;
            float halfPointSize = 2f;
            Rectangle rectangle = new Rectangle((int)Math.Round((float)(centre.X - minX) * pixelsPerUnit - halfPointSize, 0), (int)Math.Round((float)(centre.Y - minY) * pixelsPerUnit - halfPointSize, 0), 8, 8);
            graphics.FillRectangle(brush, rectangle);
            // The circle is placed around the centre marker's position shifted back by
            // halfPointSize. Its diameter is twice the radius converted with the same
            // pixels-per-unit scale as the points.
            int radiusInPixels = (int)Math.Round(radius * pixelsPerUnit, 0);
            graphics.DrawEllipse(new Pen(Color.Blue, 4f), new Rectangle(rectangle.X + (int)halfPointSize - radiusInPixels, rectangle.Y + (int)halfPointSize - radiusInPixels, 2 * radiusInPixels, 2 * radiusInPixels));
            for (int i = 0; i < xArray.Length; i++)
            {
                if (fixQuality[i] == TorlaLin.GPS_Classes.FixQuality.RealTimeKineMatic)
                {
                    brush.Color = ColorDP.ZalriViaWhite;
                }
                else
                {
                    brush.Color = Color.Red;
                }
                // Each point square is 4 pixels, and its corner is moved back by 2 so the square
                // is centred on the scaled coordinate.
                rectangle = new Rectangle((int)Math.Round((float)(xArray[i] - minX) * pixelsPerUnit - halfPointSize, 0), (int)Math.Round((float)(yArray[i] - minY) * pixelsPerUnit - halfPointSize, 0), (int)Math.Round(pointSize, 0), (int)Math.Round(pointSize, 0));
                graphics.FillRectangle(brush, rectangle);
            }
        }
        public void DrawDocumentation(Graphics graphics, List<shortDocumentationStruct> list, CameraVariablesClass camClass, UpdateExcavator updateExcavator)
        {
            bool bInitiated = false;
            int iOldNumber = 0;
            List<shortDocumentationStruct> lineList = new List<shortDocumentationStruct>();

            for (int i = 0; i < list.Count; i++)
            {
                DrawDocumentedCoordinate(graphics, list[i], camClass, updateExcavator);
                // Holds the previous entry's Line flag. Because of it, the first unflagged entry
                // after a line still joins the run and closes it with a final segment.
                bool bOlder = false;

                if (i > 0)
                {
                    bOlder = list[i - 1].Line;
                }

                if (list[i].Line || bOlder)
                {
                    if (!bInitiated)
                    {
                        iOldNumber = list[i].LineNumber;
                        bInitiated = true;
                    }



                    // The last entry is always added and the pending run drawn. The break ends the
                    // loop, which keeps a finished run from being drawn twice.
                    if (i == list.Count - 1)
                    {
                        lineList.Add(list[i]);
                        DrawDocumentationLine(lineList, camClass, updateExcavator, graphics);
                        break;
                    }
                    // When the number changes, the finished run is drawn and a new run starts with
                    // the current entry. bInitiated is cleared, so the next entry takes its own
                    // LineNumber as the new reference.
                    if (list[i].LineNumber == iOldNumber)
                    {
                        lineList.Add(list[i]);
                    }
                    else
                    {
                        bInitiated = false;
                        DrawDocumentationLine(lineList, camClass, updateExcavator, graphics);
                        lineList.Clear();
                        lineList.Add(list[i]);
                    }

                }
                else
                {
                    // Neither this entry nor the previous one is part of a line, so any pending
                    // run is drawn and cleared. When the list is already empty this draws nothing,
                    // because the line method needs at least two points.
                    DrawDocumentationLine(lineList, camClass, updateExcavator, graphics);
                    lineList.Clear();
                    bInitiated = false;
                }
            }
        }
        /// <summary>
        /// Map-view twin of DrawDocumentation with the same run grouping: a run opens on a Line
        /// entry or the entry after one, continues while LineNumber matches, and is drawn when it
        /// ends. Dots and lines are projected through Map_Functions_Class instead of the 3D camera.
        /// </summary>
        public void DrawDocumentationMapView(Graphics graphics, List<shortDocumentationStruct> list, CameraVariablesClass camClass, UpdateExcavator updateExcavator)
        {
            bool bInitiated = false;
            int iOldNumber = 0;
            List<shortDocumentationStruct> lineList = new List<shortDocumentationStruct>();

            for (int i = 0; i < list.Count; i++)
            {
                DrawDocumentedCoordinateMapView(graphics, list[i], camClass, updateExcavator);
                bool bOlder = false;

                if (i > 0)
                {
                    bOlder = list[i - 1].Line;
                }

                if (list[i].Line || bOlder)
                {
                    if (!bInitiated)
                    {
                        iOldNumber = list[i].LineNumber;
                        bInitiated = true;
                    }



                    if (i == list.Count - 1)
                    {
                        lineList.Add(list[i]);
                        DrawDocumentationLineMapView(lineList, camClass, updateExcavator, graphics);
                        break;
                    }
                    if (list[i].LineNumber == iOldNumber)
                    {
                        lineList.Add(list[i]);
                    }
                    else
                    {
                        bInitiated = false;
                        DrawDocumentationLineMapView(lineList, camClass, updateExcavator, graphics);
                        lineList.Clear();
                        lineList.Add(list[i]);
                    }

                }
                else
                {
                    DrawDocumentationLineMapView(lineList, camClass, updateExcavator, graphics);
                    lineList.Clear();
                    bInitiated = false;
                }
            }
        }
        /// <summary>
        /// Projects the run's positions through the map functions in one call, then draws each
        /// consecutive pair that LineOnScreen accepts with a 2-pixel pen. A run with fewer than two
        /// entries produces no segment.
        /// </summary>
        private void DrawDocumentationLineMapView(List<shortDocumentationStruct> lineList, CameraVariablesClass camClass, UpdateExcavator updateExcavator, Graphics graphics)
        {
            Point[] pointArray = new Point[lineList.Count];

            Map_Functions_Class.ConvertToPointsOnScreen(lineList, ref pointArray, camClass);
            for (int i = 0; i < pointArray.Length - 1; i++)
            {
                // Each segment takes its colour from the bucket height of its first endpoint, so a
                // colour change shows from the segment that starts at the changed entry.
                this.helpColor = updateExcavator.GetColorFromHeightOfBucket(lineList[i].HeightOfBucket);
                if (UsefulBoolMethods.LineOnScreen(pointArray[i], pointArray[i + 1], mainMenuForm))
                {
                    graphics.DrawLine(new Pen(this.helpColor, 2), pointArray[i].X, pointArray[i].Y, pointArray[i + 1].X, pointArray[i + 1].Y);
                }

            }
        }
        /// <summary>
        /// 3D version of the run drawing. Each position is projected separately with the identity
        /// world matrix and the camera matrices, then consecutive pairs are joined in the colour of
        /// the first endpoint's bucket height. Segments that LineOnScreen rejects are skipped.
        /// </summary>
        private void DrawDocumentationLine(List<shortDocumentationStruct> lineList, CameraVariablesClass camClass, UpdateExcavator updateExcavator, Graphics graphics)
        {
            Point[] pointArray = new Point[lineList.Count];
            for (int i = 0; i < lineList.Count; i++)
            {
                Three_D_Functions_Class.ConvertToPointsOnScreen(lineList[i].Position, ref pointArray[i], drawGroundHelpVector, Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);
            }

            for (int i = 0; i < pointArray.Length - 1; i++)
            {
                this.helpColor = updateExcavator.GetColorFromHeightOfBucket(lineList[i].HeightOfBucket);
                if (UsefulBoolMethods.LineOnScreen(pointArray[i], pointArray[i + 1],mainMenuForm))
                {
                    graphics.DrawLine(new Pen(this.helpColor, 2), pointArray[i].X, pointArray[i].Y, pointArray[i + 1].X, pointArray[i + 1].Y);
                }

            }
        }
        /// <summary>
        /// Scratch point that the two single-coordinate methods project into by ref. It is
        /// overwritten on every call.
        /// </summary>
        private Point helpPoint;
        /// <summary>
        /// Projects one documented position into helpPoint and, if the point is on screen, fills a
        /// 6-pixel dot centred on it. The dot is coloured by the excavator's bucket-height colour
        /// scale.
        /// </summary>
        private void DrawDocumentedCoordinate(Graphics graphics, shortDocumentationStruct shortDocumentationStruct, CameraVariablesClass camClass, UpdateExcavator updateExcavator)
        {
            Three_D_Functions_Class.ConvertToPointsOnScreen(shortDocumentationStruct.Position, ref helpPoint, drawGroundHelpVector, Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);
            if (UsefulBoolMethods.PointOnScreen(helpPoint, mainMenuForm))
            {
                graphics.FillEllipse(new SolidBrush(updateExcavator.GetColorFromHeightOfBucket(shortDocumentationStruct.HeightOfBucket)), helpPoint.X - 3, helpPoint.Y - 3, 6, 6);
            }
        }
        /// <summary>
        /// Map-view version of the single documented dot, with the same 6-pixel centred fill and
        /// colour rule. Only the projection differs.
        /// </summary>
        private void DrawDocumentedCoordinateMapView(Graphics graphics, shortDocumentationStruct shortDocumentationStruct, CameraVariablesClass camClass, UpdateExcavator updateExcavator)
        {
            Map_Functions_Class.ConvertToPointsOnScreen(shortDocumentationStruct.Position, ref helpPoint, camClass);
            if (UsefulBoolMethods.PointOnScreen(helpPoint, mainMenuForm))
            {
                graphics.FillEllipse(new SolidBrush(updateExcavator.GetColorFromHeightOfBucket(shortDocumentationStruct.HeightOfBucket)), helpPoint.X - 3, helpPoint.Y - 3, 6, 6);
            }
        }
        /// <summary>
        /// Draws a solid four-faced pyramid pointing from the bucket downward by fDepth. The base
        /// is a square of half-width camClass.ArrowWidth at bucket height in the X–Z plane. Worked
        /// example: bucket (0,5,0), depth 2 and width 0.5 give the tip (0,3,0) and corners
        /// (±0.5,5,±0.5). A NaN depth draws nothing.
        /// </summary>
        public void DrawArrow(Vector3 vBucketCoordinate, float fDepth, Graphics graphics, SolidBrush solidBrush, CameraVariablesClass camClass, Pen pen)
        {
            if (!float.IsNaN(fDepth))
            {

                Vector3[] threeDimensionalArrow = new Vector3[]
                {
            Vector3.Subtract(vBucketCoordinate,new Vector3(0,fDepth,0)),
            new Vector3(vBucketCoordinate.X-camClass.ArrowWidth,vBucketCoordinate.Y,vBucketCoordinate.Z-camClass.ArrowWidth),
            new Vector3(vBucketCoordinate.X-camClass.ArrowWidth,vBucketCoordinate.Y,vBucketCoordinate.Z + camClass.ArrowWidth),
            new Vector3(vBucketCoordinate.X + camClass.ArrowWidth,vBucketCoordinate.Y,vBucketCoordinate.Z - camClass.ArrowWidth),
            new Vector3(vBucketCoordinate.X + camClass.ArrowWidth,vBucketCoordinate.Y,vBucketCoordinate.Z + camClass.ArrowWidth)
                };
                // All five points are projected together, then four triangles sharing the tip are
                // first outlined with the pen and then filled with the brush. The fill is drawn
                // last, so it covers the inner half of each outline stroke.
                Point[] twoDimensionalArrow = new Point[threeDimensionalArrow.Length];
                Three_D_Functions_Class.ConvertToPointsOnScreen(threeDimensionalArrow, ref twoDimensionalArrow, drawGroundHelpVector, Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);

                graphics.DrawPolygon(pen, new Point[] { twoDimensionalArrow[0], twoDimensionalArrow[1], twoDimensionalArrow[2] });
                graphics.DrawPolygon(pen, new Point[] { twoDimensionalArrow[0], twoDimensionalArrow[2], twoDimensionalArrow[3] });
                graphics.DrawPolygon(pen, new Point[] { twoDimensionalArrow[0], twoDimensionalArrow[2], twoDimensionalArrow[4] });
                graphics.DrawPolygon(pen, new Point[] { twoDimensionalArrow[0], twoDimensionalArrow[4], twoDimensionalArrow[1] });


                graphics.FillPolygon(solidBrush, new Point[] { twoDimensionalArrow[0], twoDimensionalArrow[1], twoDimensionalArrow[2] });
                graphics.FillPolygon(solidBrush, new Point[] { twoDimensionalArrow[0], twoDimensionalArrow[2], twoDimensionalArrow[3] });
                graphics.FillPolygon(solidBrush, new Point[] { twoDimensionalArrow[0], twoDimensionalArrow[2], twoDimensionalArrow[4] });
                graphics.FillPolygon(solidBrush, new Point[] { twoDimensionalArrow[0], twoDimensionalArrow[4], twoDimensionalArrow[1] });
            }
        }
        /// <summary>
        /// Draws an optional grey fill, a five-pixel bevel outside the rectangle, and centred black
        /// text. Each side is five 1-pixel lines at offsets 1 to 5. The top uses the lightest
        /// greys, the left slightly darker, and the bottom and right the darkest. Sides are drawn
        /// top, bottom, right, then left, so later sides overwrite the shared corner pixels.
        /// </summary>
        public void DrawGreyFrame(Graphics graphics, Rectangle rectangle, bool fill, string sToAdd)
        {
            System.Drawing.Pen p1 = new System.Drawing.Pen(Color.FromArgb(255, 255, 255), 1);
            System.Drawing.Pen p2 = new System.Drawing.Pen(Color.FromArgb(206, 206, 206), 1);
            System.Drawing.Pen p3 = new System.Drawing.Pen(Color.FromArgb(206, 206, 206), 1);
            System.Drawing.Pen p4 = new System.Drawing.Pen(Color.FromArgb(206, 206, 206), 1);
            System.Drawing.Pen p5 = new System.Drawing.Pen(Color.FromArgb(206, 206, 206), 1);

            System.Drawing.Pen p11 = new System.Drawing.Pen(Color.FromArgb(205, 205, 205), 1);
            System.Drawing.Pen p22 = new System.Drawing.Pen(Color.FromArgb(155, 155, 155), 1);
            System.Drawing.Pen p33 = new System.Drawing.Pen(Color.FromArgb(155, 155, 155), 1);
            System.Drawing.Pen p44 = new System.Drawing.Pen(Color.FromArgb(155, 155, 155), 1);
            System.Drawing.Pen p55 = new System.Drawing.Pen(Color.FromArgb(155, 155, 155), 1);

            System.Drawing.Pen p6 = new System.Drawing.Pen(Color.FromArgb(213, 213, 213), 1);
            System.Drawing.Pen p7 = new System.Drawing.Pen(Color.FromArgb(219, 219, 219), 1);
            System.Drawing.Pen p8 = new System.Drawing.Pen(Color.FromArgb(219, 219, 219), 1);
            System.Drawing.Pen p9 = new System.Drawing.Pen(Color.FromArgb(219, 219, 219), 1);
            System.Drawing.Pen p10 = new System.Drawing.Pen(Color.FromArgb(219, 219, 219), 1);

            System.Drawing.Pen p12 = new System.Drawing.Pen(Color.FromArgb(135, 135, 135), 1);
            System.Drawing.Pen p13 = new System.Drawing.Pen(Color.FromArgb(116, 116, 116), 1);
            System.Drawing.Pen p14 = new System.Drawing.Pen(Color.FromArgb(116, 116, 116), 1);
            System.Drawing.Pen p15 = new System.Drawing.Pen(Color.FromArgb(116, 116, 116), 1);
            System.Drawing.Pen p16 = new System.Drawing.Pen(Color.FromArgb(116, 116, 116), 1);

            if (fill)
            {
                // The fill is one pixel wider and taller than the rectangle so it meets the
                // innermost bevel lines at X−1 and X+Width+1 without a gap.
                graphics.FillRectangle(new SolidBrush(ColorDP.ZalriViaGrey), rectangle.X, rectangle.Y, rectangle.Width + 1, rectangle.Height + 1);
            }

            graphics.DrawLine(p1, rectangle.X - 5, rectangle.Y - 5, rectangle.X + rectangle.Width + 5, rectangle.Y - 5);
            graphics.DrawLine(p2, rectangle.X - 4, rectangle.Y - 4, rectangle.X + rectangle.Width + 4, rectangle.Y - 4);
            graphics.DrawLine(p3, rectangle.X - 3, rectangle.Y - 3, rectangle.X + rectangle.Width + 3, rectangle.Y - 3);
            graphics.DrawLine(p4, rectangle.X - 2, rectangle.Y - 2, rectangle.X + rectangle.Width + 2, rectangle.Y - 2);
            graphics.DrawLine(p5, rectangle.X - 1, rectangle.Y - 1, rectangle.X + rectangle.Width + 1, rectangle.Y - 1);

            graphics.DrawLine(p11, rectangle.X - 5, rectangle.Y + rectangle.Height + 5, rectangle.X + rectangle.Width + 5, rectangle.Y + rectangle.Height + 5);
            graphics.DrawLine(p22, rectangle.X - 4, rectangle.Y + rectangle.Height + 4, rectangle.X + rectangle.Width + 4, rectangle.Y + rectangle.Height + 4);
            graphics.DrawLine(p33, rectangle.X - 3, rectangle.Y + rectangle.Height + 3, rectangle.X + rectangle.Width + 3, rectangle.Y + rectangle.Height + 3);
            graphics.DrawLine(p44, rectangle.X - 2, rectangle.Y + rectangle.Height + 2, rectangle.X + rectangle.Width + 2, rectangle.Y + rectangle.Height + 2);
            graphics.DrawLine(p55, rectangle.X - 1, rectangle.Y + rectangle.Height + 1, rectangle.X + rectangle.Width + 1, rectangle.Y + rectangle.Height + 1);

            graphics.DrawLine(p12, rectangle.X + rectangle.Width + 5, rectangle.Y - 5, rectangle.X + rectangle.Width + 5, rectangle.Y + rectangle.Height + 5);
            graphics.DrawLine(p13, rectangle.X + rectangle.Width + 4, rectangle.Y - 4, rectangle.X + rectangle.Width + 4, rectangle.Y + rectangle.Height + 4);
            graphics.DrawLine(p14, rectangle.X + rectangle.Width + 3, rectangle.Y - 3, rectangle.X + rectangle.Width + 3, rectangle.Y + rectangle.Height + 3);
            graphics.DrawLine(p15, rectangle.X + rectangle.Width + 2, rectangle.Y - 2, rectangle.X + rectangle.Width + 2, rectangle.Y + rectangle.Height + 2);
            graphics.DrawLine(p16, rectangle.X + rectangle.Width + 1, rectangle.Y - 1, rectangle.X + rectangle.Width + 1, rectangle.Y + rectangle.Height + 1);

            graphics.DrawLine(p6, rectangle.X - 5, rectangle.Y - 5, rectangle.X - 5, rectangle.Y + rectangle.Height + 5);
            graphics.DrawLine(p7, rectangle.X - 4, rectangle.Y - 4, rectangle.X - 4, rectangle.Y + rectangle.Height + 4);
            graphics.DrawLine(p8, rectangle.X - 3, rectangle.Y - 3, rectangle.X - 3, rectangle.Y + rectangle.Height + 3);
            graphics.DrawLine(p9, rectangle.X - 2, rectangle.Y - 2, rectangle.X - 2, rectangle.Y + rectangle.Height + 2);
            graphics.DrawLine(p10, rectangle.X - 1, rectangle.Y - 1, rectangle.X - 1, rectangle.Y + rectangle.Height + 1);

            // The text goes through DrawInMiddle with a screen-scaled 10 pt font, and the method
            // draws it even when sToAdd is empty.
            Font font = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f);
            Point textPoint = SizeAndLocationClass.DrawInMiddle(rectangle, font, graphics, sToAdd);
            graphics.DrawString(sToAdd, font, new SolidBrush(Color.Black), textPoint.X, textPoint.Y);
        }
        /// <summary>
        /// Green counterpart of the grey frame. It returns at once when the Graphics is null.
        /// Otherwise it draws an optional ZalriViaGreen fill and five 1-pixel rings at offsets 1 to
        /// 5: light greens on the top and left, very dark greens on the bottom and right. The
        /// drawing order and the one-pixel-larger fill match DrawGreyFrame.
        /// </summary>
        public void DrawGreenFrame(Graphics g, Rectangle f, bool bWithFill)
        {
            if (g == null)
            {
                return;
            }
            System.Drawing.Pen p1 = new System.Drawing.Pen(Color.FromArgb(193, 213, 167), 1);
            System.Drawing.Pen p2 = new System.Drawing.Pen(Color.FromArgb(193, 213, 167), 1);
            System.Drawing.Pen p3 = new System.Drawing.Pen(Color.FromArgb(189, 211, 161), 1);
            System.Drawing.Pen p4 = new System.Drawing.Pen(Color.FromArgb(173, 200, 139), 1);
            System.Drawing.Pen p5 = new System.Drawing.Pen(Color.FromArgb(132, 172, 81), 1);

            System.Drawing.Pen p11 = new System.Drawing.Pen(Color.FromArgb(25, 38, 9), 1);
            System.Drawing.Pen p22 = new System.Drawing.Pen(Color.FromArgb(25, 38, 9), 1);
            System.Drawing.Pen p33 = new System.Drawing.Pen(Color.FromArgb(25, 38, 9), 1);
            System.Drawing.Pen p44 = new System.Drawing.Pen(Color.FromArgb(32, 49, 12), 1);
            System.Drawing.Pen p55 = new System.Drawing.Pen(Color.FromArgb(77, 116, 28), 1);


            System.Drawing.Pen p6 = new System.Drawing.Pen(Color.FromArgb(128, 170, 76), 1);
            System.Drawing.Pen p7 = new System.Drawing.Pen(Color.FromArgb(133, 173, 82), 1);
            System.Drawing.Pen p8 = new System.Drawing.Pen(Color.FromArgb(136, 175, 88), 1);
            System.Drawing.Pen p9 = new System.Drawing.Pen(Color.FromArgb(135, 174, 85), 1);
            System.Drawing.Pen p10 = new System.Drawing.Pen(Color.FromArgb(117, 162, 60), 1);


            System.Drawing.Pen p12 = new System.Drawing.Pen(Color.FromArgb(25, 38, 9), 1);
            System.Drawing.Pen p13 = new System.Drawing.Pen(Color.FromArgb(25, 38, 9), 1);
            System.Drawing.Pen p14 = new System.Drawing.Pen(Color.FromArgb(33, 49, 12), 1);
            System.Drawing.Pen p15 = new System.Drawing.Pen(Color.FromArgb(56, 85, 20), 1);
            System.Drawing.Pen p16 = new System.Drawing.Pen(Color.FromArgb(86, 130, 31), 1);


            // The fill covers Width+1 by Height+1 pixels, for the same reason as in the grey
            // frame.
            SolidBrush sB = new SolidBrush(ColorDP.ZalriViaGreen);
            if (bWithFill)
            {
                g.FillRectangle(sB, f.X, f.Y, f.Width + 1, f.Height + 1);
            }
            // Draw the green frame

            g.DrawLine(p1, f.X - 5, f.Y - 5, f.X + f.Width + 5, f.Y - 5);
            g.DrawLine(p2, f.X - 4, f.Y - 4, f.X + f.Width + 4, f.Y - 4);
            g.DrawLine(p3, f.X - 3, f.Y - 3, f.X + f.Width + 3, f.Y - 3);
            g.DrawLine(p4, f.X - 2, f.Y - 2, f.X + f.Width + 2, f.Y - 2);
            g.DrawLine(p5, f.X - 1, f.Y - 1, f.X + f.Width + 1, f.Y - 1);




            g.DrawLine(p11, f.X - 5, f.Y + f.Height + 5, f.X + f.Width + 5, f.Y + f.Height + 5);
            g.DrawLine(p22, f.X - 4, f.Y + f.Height + 4, f.X + f.Width + 4, f.Y + f.Height + 4);
            g.DrawLine(p33, f.X - 3, f.Y + f.Height + 3, f.X + f.Width + 3, f.Y + f.Height + 3);
            g.DrawLine(p44, f.X - 2, f.Y + f.Height + 2, f.X + f.Width + 2, f.Y + f.Height + 2);
            g.DrawLine(p55, f.X - 1, f.Y + f.Height + 1, f.X + f.Width + 1, f.Y + f.Height + 1);




            g.DrawLine(p12, f.X + f.Width + 5, f.Y - 5, f.X + f.Width + 5, f.Y + f.Height + 5);
            g.DrawLine(p13, f.X + f.Width + 4, f.Y - 4, f.X + f.Width + 4, f.Y + f.Height + 4);
            g.DrawLine(p14, f.X + f.Width + 3, f.Y - 3, f.X + f.Width + 3, f.Y + f.Height + 3);
            g.DrawLine(p15, f.X + f.Width + 2, f.Y - 2, f.X + f.Width + 2, f.Y + f.Height + 2);
            g.DrawLine(p16, f.X + f.Width + 1, f.Y - 1, f.X + f.Width + 1, f.Y + f.Height + 1);




            g.DrawLine(p6, f.X - 5, f.Y - 5, f.X - 5, f.Y + f.Height + 5);
            g.DrawLine(p7, f.X - 4, f.Y - 4, f.X - 4, f.Y + f.Height + 4);
            g.DrawLine(p8, f.X - 3, f.Y - 3, f.X - 3, f.Y + f.Height + 3);
            g.DrawLine(p9, f.X - 2, f.Y - 2, f.X - 2, f.Y + f.Height + 2);
            g.DrawLine(p10, f.X - 1, f.Y - 1, f.X - 1, f.Y + f.Height + 1);
        }
        /// <summary>
        /// Returns a new bitmap of SizeWanted's width and height with the whole source stretched
        /// into the SizeWanted rectangle. With SizeWanted at (0,0,100,50) the source fills the
        /// 100×50 result. A non-zero X or Y moves the drawn image by that many pixels inside the
        /// new bitmap.
        /// </summary>
        public Bitmap DrawImageSizeAndPlace(Bitmap bitmapIncoming, Rectangle SizeWanted, int iSuggestedStartPlaceX, int iSuggestedStartPlaceY)
        {

            Bitmap bMap = new Bitmap(SizeWanted.Width, SizeWanted.Height);
            Graphics g = Graphics.FromImage(bMap);
            g.DrawImage(bitmapIncoming, SizeWanted, new Rectangle(0, 0, bitmapIncoming.Width, bitmapIncoming.Height), GraphicsUnit.Pixel);
            return bMap;
        }
        /// <summary>
        /// Copies the bitmap onto a white canvas with the colour key set to exactly the given
        /// colour. Key-coloured pixels are skipped when drawing, so they come out as the white
        /// background. The returned bitmap is therefore opaque white there, not transparent.
        /// </summary>
        public Bitmap MakeColorInvisible(Bitmap b, Color color)
        {
            ImageAttributes imageAttributes = new ImageAttributes();
            imageAttributes.SetColorKey(color, color);

            Bitmap b2 = new Bitmap(b.Width, b.Height);
            Graphics g = Graphics.FromImage(b2);
            g.Clear(ColorDP.ZalriViaWhite);


            g.DrawImage(b, new Rectangle(0, 0, b.Width, b.Height), 0, 0, b.Width, b.Height, GraphicsUnit.Pixel, imageAttributes);

            return b2;
        }
        /// <summary>
        /// Crops iBorder pixels from every side of the source and stretches the rest into
        /// SizeWanted over a grey background. Worked example: a 200×100 source with border 10 uses
        /// the source area (10,10,180,80). The border must be under half of each source side or the
        /// source rectangle has no size.
        /// </summary>
        public Bitmap DrawImageSizeAndPlaceWBorder(Bitmap bitmapIncoming, Rectangle SizeWanted, int iBorder)
        {
            Bitmap bMap = new Bitmap(SizeWanted.Width, SizeWanted.Height);
            Graphics g = Graphics.FromImage(bMap);
            g.Clear(ColorDP.ZalriViaGrey);
            g.DrawImage(bitmapIncoming, SizeWanted, new Rectangle(iBorder, iBorder, bitmapIncoming.Width - 2 * iBorder, bitmapIncoming.Height - 2 * iBorder), GraphicsUnit.Pixel);
            return bMap;
        }
        /// <summary>
        /// Points at a target off screen. It finds where the line from the target to originalPoint
        /// meets a rectangle inset by a scaled 50 pixels, draws a white arrow ending there, and
        /// writes the label with the distance rounded to whole units. The text's measured width and
        /// height, each padded by 3 pixels, are passed to GetPointFromLength, which uses them to
        /// shift the label.
        /// </summary>
        public void DrawArrowDirectionToPointOutsideScreen(Graphics graphics, float distances, Point points, Point originalPoint, MainMenuForm mainMenuForm, string text)
        {
            Point outPoint = new Point();
            Point screenPoint = GetScreenColitionPoint(points, originalPoint, SizeAndLocationClass.AdjustToScreenSize(50f), mainMenuForm);
            DrawArrowWithColor(GetPointFromLength(screenPoint, originalPoint, 3f, (int)Math.Round((double)(graphics.MeasureString(text, FontClass.Font_Regular_20f).Width + 3f), 0), (int)Math.Round((double)(graphics.MeasureString(text, FontClass.Font_Regular_20f).Height + 3f), 0), ref outPoint), screenPoint, graphics, ColorDP.ZalriViaWhite);
            graphics.DrawString(text + " " + distances.ToString("F0") + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, FontClass.Font_Regular_20f, new SolidBrush(ColorDP.ZalriViaWhite), outPoint.X, outPoint.Y);
        }



        /// <summary>
        /// Returns the arrow's start, set back from the edge point by a third of its distance to
        /// originalPoint. It also fills whereToDrawText with that start moved towards originalPoint
        /// on both axes by the two size arguments. Worked example: original (400,300) and edge
        /// (700,300) give sub (300,0) and the start (600,300).
        /// </summary>
        private Point GetPointFromLength(Point screenSide, Point originalPoint, float toDivideWith, int textHeight, int TextWidth, ref Point whereToDrawText)
        {
            Point sub = Subtract(screenSide, originalPoint);

            Point outPoint = new Point(screenSide.X - (int)Math.Round(sub.X / toDivideWith, 0), screenSide.Y - (int)Math.Round(sub.Y / toDivideWith, 0));

            // Each of the four branches moves the text back towards the original point's side, so
            // the label lies between the arrow and the screen centre rather than off the edge.
            if (outPoint.Y > originalPoint.Y)
            {
                if (outPoint.X > originalPoint.X)
                {
                    whereToDrawText = new Point(outPoint.X - TextWidth, outPoint.Y - textHeight);
                }
                else
                {
                    whereToDrawText = new Point(outPoint.X + TextWidth, outPoint.Y - textHeight);
                }
            }
            else
            {

                if (outPoint.X > originalPoint.X)
                {
                    whereToDrawText = new Point(outPoint.X - TextWidth, outPoint.Y + textHeight);
                }
                else
                {
                    whereToDrawText = new Point(outPoint.X + TextWidth, outPoint.Y + textHeight);
                }
            }
            return outPoint;
        }

        /// <summary>
        /// Component-wise difference of two points, screenSide minus originalPoint.
        /// </summary>
        private Point Subtract(Point screenSide, Point originalPoint)
        {
            return new Point(screenSide.X - originalPoint.X, screenSide.Y - originalPoint.Y);
        }

        /// <summary>
        /// Finds where the segment from point to originalPoint crosses an inset screen rectangle.
        /// The points are carried in the X and Z of Vector3s with Y 0, and the result is read back
        /// from X and Z. The rectangle is inset by pixelsToWithDraw on every side. Its right edge
        /// comes from the form's resolution width and its bottom edge from the primary screen's
        /// height.
        /// </summary>
        private Point GetScreenColitionPoint(Point point, Point originalPoint, float pixelsToWithDraw, MainMenuForm mainMenuForm)
        {
            Vector3 vPoint = new Vector3(originalPoint.X, 0, originalPoint.Y);
            Vector3 vmiddlePoint = new Vector3(point.X, 0, point.Y);
            Vector3 TopLeft = new Vector3(pixelsToWithDraw, 0, pixelsToWithDraw);

            float fRect_X = mainMenuForm.ComputerScreenResolution.Width - pixelsToWithDraw;
            float fRect_Y = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - pixelsToWithDraw;

            Vector3 TopRight = new Vector3(fRect_X, 0, pixelsToWithDraw);
            Vector3 BottomRight = new Vector3(fRect_X, 0, fRect_Y);
            Vector3 BottomLeft = new Vector3(pixelsToWithDraw, 0, fRect_Y);

            Vector3 col = new Vector3(0, 0, 0);
            // The edges are tried in the order top, right, bottom, then left. Short-circuiting
            // stops at the first one that intersects. If none does, col keeps its zero value and
            // the method returns (0,0).
            if (!MathLibrary.IfIntersectsWithoutExceedingLength(vmiddlePoint, vPoint, TopLeft, TopRight, ref col)
                && !MathLibrary.IfIntersectsWithoutExceedingLength(vmiddlePoint, vPoint, BottomRight, TopRight, ref col)
                && !MathLibrary.IfIntersectsWithoutExceedingLength(vmiddlePoint, vPoint, BottomLeft, BottomRight, ref col))
            {
                MathLibrary.IfIntersectsWithoutExceedingLength(vmiddlePoint, vPoint, BottomLeft, TopLeft, ref col);
            }


            return new Point((int)Math.Round((double)col.X, 0), (int)Math.Round((double)col.Z, 0));

        }
        /// <summary>
        /// Draws the background map's single points as 6-pixel dots in the 3D view. When DXF layers
        /// exist, each point is checked with IsDXFLayerVisible and projected on its own. Otherwise
        /// all indexed points are projected in one call and every one on screen is drawn. Projected
        /// points are stored back into pointArray at the same index as their source vector.
        /// </summary>
        public void DrawIndexPointsBackGroundMap(ZalriViaBackGroundMapStruct zalriViaBackGroundMapStruct, CameraVariablesClass camClass, Graphics graphics, SolidBrush brushToUSe, GPS_GetInfoClass gpsGetInfo)
        {
            if (gpsGetInfo.dxfLayers.Length > 0)
            {
                for (int i = 0; i < zalriViaBackGroundMapStruct.indexSingleCoordinates.Count; i++)
                {
                    // The loop counter i is passed as well as the layer index list, so visibility
                    // is looked up per entry of indexSingleCoordinates, not per vector index.
                    if (UsefulBoolMethods.IsDXFLayerVisible(gpsGetInfo.dxfLayersVisible, i, zalriViaBackGroundMapStruct.indexDXFLayerSinglePoints))
                    {
                        Three_D_Functions_Class.ConvertToPointsOnScreen(zalriViaBackGroundMapStruct.vVectorArray[zalriViaBackGroundMapStruct.indexSingleCoordinates[i]], ref zalriViaBackGroundMapStruct.pointArray[zalriViaBackGroundMapStruct.indexSingleCoordinates[i]], drawGroundHelpVector, Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);

                        if (UsefulBoolMethods.PointOnScreen(zalriViaBackGroundMapStruct.pointArray[zalriViaBackGroundMapStruct.indexSingleCoordinates[i]], mainMenuForm))
                        {
                            graphics.FillEllipse(brushToUSe, zalriViaBackGroundMapStruct.pointArray[zalriViaBackGroundMapStruct.indexSingleCoordinates[i]].X - 3, zalriViaBackGroundMapStruct.pointArray[zalriViaBackGroundMapStruct.indexSingleCoordinates[i]].Y - 3, 6, 6);
                        }
                    }
                }
            }
            else
            {
                Three_D_Functions_Class.ConvertToPointsOnScreen(zalriViaBackGroundMapStruct.vVectorArray, ref zalriViaBackGroundMapStruct.pointArray, drawGroundHelpVector, Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix, zalriViaBackGroundMapStruct.indexSingleCoordinates);
                for (int i = 0; i < zalriViaBackGroundMapStruct.indexSingleCoordinates.Count; i++)
                {

                    if (UsefulBoolMethods.PointOnScreen(zalriViaBackGroundMapStruct.pointArray[zalriViaBackGroundMapStruct.indexSingleCoordinates[i]], mainMenuForm))
                    {
                        graphics.FillEllipse(brushToUSe, zalriViaBackGroundMapStruct.pointArray[zalriViaBackGroundMapStruct.indexSingleCoordinates[i]].X - 3, zalriViaBackGroundMapStruct.pointArray[zalriViaBackGroundMapStruct.indexSingleCoordinates[i]].Y - 3, 6, 6);
                    }



                }
            }
        }
        /// <summary>
        /// Map-view version of the background map points with the same layer rule. When drawText is
        /// set, each point on screen also gets its name from sNameOfPoints at the same vector
        /// index. The name goes through the DrawTextPoints instance reachable from the form.
        /// </summary>
        public void DrawIndexPointsBackGroundMapMapView(ZalriViaBackGroundMapStruct zalriViaBackGroundMapStruct, CameraVariablesClass camClass, Graphics graphics, SolidBrush brushToUSe, bool drawText, GPS_GetInfoClass gpsGetInfo)
        {
            if (gpsGetInfo.dxfLayers.Length > 0)
            {
                for (int i = 0; i < zalriViaBackGroundMapStruct.indexSingleCoordinates.Count; i++)
                {
                    if (UsefulBoolMethods.IsDXFLayerVisible(gpsGetInfo.dxfLayersVisible, i, zalriViaBackGroundMapStruct.indexDXFLayerSinglePoints))
                    {
                        Map_Functions_Class.ConvertToPointsOnScreen(zalriViaBackGroundMapStruct.vVectorArray[zalriViaBackGroundMapStruct.indexSingleCoordinates[i]], ref zalriViaBackGroundMapStruct.pointArray[zalriViaBackGroundMapStruct.indexSingleCoordinates[i]], camClass);
                        if (UsefulBoolMethods.PointOnScreen(zalriViaBackGroundMapStruct.pointArray[zalriViaBackGroundMapStruct.indexSingleCoordinates[i]], mainMenuForm))
                        {
                            graphics.FillEllipse(brushToUSe, zalriViaBackGroundMapStruct.pointArray[zalriViaBackGroundMapStruct.indexSingleCoordinates[i]].X - 3, zalriViaBackGroundMapStruct.pointArray[zalriViaBackGroundMapStruct.indexSingleCoordinates[i]].Y - 3, 6, 6);
                            if (drawText)
                            {
                                mainMenuForm.gmc.graphBitmapMet.DrawTextPoints(graphics, zalriViaBackGroundMapStruct.pointArray[zalriViaBackGroundMapStruct.indexSingleCoordinates[i]], zalriViaBackGroundMapStruct.sNameOfPoints[zalriViaBackGroundMapStruct.indexSingleCoordinates[i]]);
                            }
                        }
                    }
                }
            }
            else
            {
                Map_Functions_Class.ConvertToPointsOnScreen(zalriViaBackGroundMapStruct.vVectorArray, ref zalriViaBackGroundMapStruct.pointArray, camClass, zalriViaBackGroundMapStruct.indexSingleCoordinates);
                for (int i = 0; i < zalriViaBackGroundMapStruct.indexSingleCoordinates.Count; i++)
                {

                    if (UsefulBoolMethods.PointOnScreen(zalriViaBackGroundMapStruct.pointArray[zalriViaBackGroundMapStruct.indexSingleCoordinates[i]], mainMenuForm))
                    {
                        graphics.FillEllipse(brushToUSe, zalriViaBackGroundMapStruct.pointArray[zalriViaBackGroundMapStruct.indexSingleCoordinates[i]].X - 3, zalriViaBackGroundMapStruct.pointArray[zalriViaBackGroundMapStruct.indexSingleCoordinates[i]].Y - 3, 6, 6);
                        if (drawText)
                        {
                            mainMenuForm.gmc.graphBitmapMet.DrawTextPoints(graphics, zalriViaBackGroundMapStruct.pointArray[zalriViaBackGroundMapStruct.indexSingleCoordinates[i]], zalriViaBackGroundMapStruct.sNameOfPoints[zalriViaBackGroundMapStruct.indexSingleCoordinates[i]]);
                        }
                    }
                }
            }


        }
        /// <summary>
        /// Shows a calibration picture for the facing direction and draws a direction arrow over
        /// it. The four horizontal directions share one illustration and up and down share another.
        /// The 10×10 starting bitmap is replaced in every listed case. The picture is fitted into
        /// the screen-scaled Reg_Calculator box with its aspect kept.
        /// </summary>
        public void DrawDirectionFacing(DirectionsFacing directionsFacing, Graphics graphics)
        {
            Bitmap bitmap = new Bitmap(10, 10);
            switch (directionsFacing)
            {
                case DirectionsFacing.forward:
                    bitmap = ImageFileRetriever.PitchRollCompass_Calibration_Illustration_Step3_399x280();
                    break;
                case DirectionsFacing.right:
                    bitmap = ImageFileRetriever.PitchRollCompass_Calibration_Illustration_Step3_399x280();
                    break;
                case DirectionsFacing.backward:
                    bitmap = ImageFileRetriever.PitchRollCompass_Calibration_Illustration_Step3_399x280();
                    break;
                case DirectionsFacing.left:
                    bitmap = ImageFileRetriever.PitchRollCompass_Calibration_Illustration_Step3_399x280();
                    break;
                case DirectionsFacing.up:
                case DirectionsFacing.down:
                    bitmap = ImageFileRetriever.Calibrate_ArmSensor_Illustration_421x260();
                    break;
            }
            Rectangle rectangle = SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.Reg_Calculator_Picture_Constraints, SizeAndLocationClass.AdjustMentType.Regular);



            // Both ratios are bitmap size over box size. The larger ratio decides which side fills
            // the box, and the other side is divided by it. Worked example: a 399×280 bitmap in a
            // 200×200 box gives 1.4 and 1.995, so the width is 200 and the height round(280 /
            // 1.995) = 140.
            float heightBitMapToPicture = (float)bitmap.Height / (float)rectangle.Height;
            float widthBitMapToPicture = (float)bitmap.Width / (float)rectangle.Width;
            Rectangle windowToFit;
            windowToFit = new Rectangle();
            windowToFit.Location = rectangle.Location;
            if (heightBitMapToPicture > widthBitMapToPicture)
            {
                windowToFit.Height = rectangle.Height;
                windowToFit.Width = (int)Math.Round((double)bitmap.Width / (double)heightBitMapToPicture, 0);
            }
            else
            {
                windowToFit.Width = rectangle.Width;
                windowToFit.Height = (int)Math.Round((double)bitmap.Height / (double)widthBitMapToPicture, 0);
            }
            // The angles handed to DrawArrowDirection are 3π/2 for forward, 0 for right, π/2 for
            // backward and π for left. Up reuses 0 and down reuses π. The arrow is centred on
            // windowToFit, which has the same location and fitted size as the drawn picture.
            switch (directionsFacing)
            {
                case DirectionsFacing.forward:
                    DrawCalculatorPicture(bitmap, graphics);
                    DrawArrowDirection(graphics, (float)((Math.PI * 3) / 2), windowToFit);
                    break;
                case DirectionsFacing.right:
                    DrawCalculatorPicture(bitmap, graphics);
                    DrawArrowDirection(graphics, (float)(0), windowToFit);
                    break;
                case DirectionsFacing.backward:
                    DrawCalculatorPicture(bitmap, graphics);
                    DrawArrowDirection(graphics, (float)(Math.PI / 2), windowToFit);
                    break;
                case DirectionsFacing.left:
                    DrawCalculatorPicture(bitmap, graphics);
                    DrawArrowDirection(graphics, (float)(Math.PI), windowToFit);
                    break;
                case DirectionsFacing.up:
                    DrawCalculatorPicture(bitmap, graphics);
                    DrawArrowDirection(graphics, (float)(0), windowToFit);
                    break;
                case DirectionsFacing.down:
                    DrawCalculatorPicture(bitmap, graphics);
                    DrawArrowDirection(graphics, (float)(Math.PI), windowToFit);
                    break;
            }

            // The bitmap from ImageFileRetriever is disposed once the picture and arrow are drawn.
            // It must not be reused after this call.
            bitmap.Dispose();
        }

        /// <summary>
        /// Draws the bitmap at base position (280,180), scaled with the LocationAndWidth rule.
        /// Pixels of the key colour (62,113,8) are skipped so the surface behind shows through.
        /// </summary>
        public void DrawHourGlas(Graphics gIncoming, Bitmap bIncoming)
        {
            ImageAttributes im = new ImageAttributes();

            im.SetColorKey(Color.FromArgb(62, 113, 8), Color.FromArgb(62, 113, 8));
            gIncoming.DrawImage(bIncoming, SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.Rectangle(280, 180, (int)bIncoming.Width, (int)bIncoming.Height), SizeAndLocationClass.AdjustMentType.LocationAndWidth), 0, 0, bIncoming.Width, bIncoming.Height, GraphicsUnit.Pixel, im);
        }
        /// <summary>
        /// Same keyed drawing, but a filled green frame is drawn first at (260,160) and 40 pixels
        /// larger in each direction. That leaves 20 base pixels of frame fill around the image, and
        /// the image is drawn second so it sits on top.
        /// </summary>
        public void DrawHourGlasWithFrame(Graphics gIncoming, Bitmap bIncoming)
        {
            ImageAttributes im = new ImageAttributes();

            im.SetColorKey(Color.FromArgb(62, 113, 8), Color.FromArgb(62, 113, 8));
            DrawGreenFrame(gIncoming, SizeAndLocationClass.AdjustToScreenSize(new Rectangle(260, 160, bIncoming.Width + 40, bIncoming.Height + 40), SizeAndLocationClass.AdjustMentType.NotLocation), true);
            gIncoming.DrawImage(bIncoming, SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.Rectangle(280, 180, (int)bIncoming.Width, (int)bIncoming.Height), SizeAndLocationClass.AdjustMentType.LocationAndWidth), 0, 0, bIncoming.Width, bIncoming.Height, GraphicsUnit.Pixel, im);
        }
        /// <summary>
        /// Fills the whole picture box with a green frame inset 5 pixels and writes the caption at
        /// scaled (30,50) in a 30 pt font. It then draws the keyed image where PutInMiddle places
        /// it for the box's size.
        /// </summary>
        public void DrawHourGlasWithFrameEntireWindow(Graphics gIncoming, Bitmap bIncoming, PictureBox pbIncoming, string sIncoming)
        {
            ImageAttributes im = new ImageAttributes();

            im.SetColorKey(Color.FromArgb(62, 113, 8), Color.FromArgb(62, 113, 8));
            DrawGreenFrame(gIncoming, new Rectangle(5,5,pbIncoming.Width-10,pbIncoming.Height-10), true);
            gIncoming.DrawString(sIncoming, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_30f), new SolidBrush(Color.FromArgb(243, 241, 193)), SizeAndLocationClass.AdjustToScreenSize(30f), SizeAndLocationClass.AdjustToScreenSize(50f));
            gIncoming.DrawImage(bIncoming, MathLibrary.PutInMiddle(bIncoming, pbIncoming.Width, pbIncoming.Height, mainMenuForm), 0, 0, bIncoming.Width, bIncoming.Height, GraphicsUnit.Pixel, im);
        }
        /// <summary>
        /// Shows a slope as a brown area under a line through the rectangle's centre, over a grey
        /// background. The line rises by centre.X × fGrade pixels from the centre to each side
        /// edge. Worked example: a 200×100 rectangle and grade 0.2 give centre (100,50) and offset
        /// 20, so the area is (0,30), (0,100), (200,100), (200,70).
        /// </summary>
        public void DrawGrade(Graphics gIncoming, float fGrade, Rectangle recToDrawIn)
        {
            gIncoming.FillRectangle(new System.Drawing.SolidBrush(ColorDP.ZalriViaGrey), recToDrawIn);
            Point point = MathLibrary.GetMiddlePointWOrigoUpperLeft(recToDrawIn);
            int iOffsetY = (int)Math.Round(point.X * fGrade);
            Point[] pointArray = new Point[4];
            // When the line would leave through the top and bottom instead of the sides, the
            // polygon uses the line's crossings with the bottom and top edges plus the two corners
            // on one side. Worked example: grade 1 in 200×100 gives the crossings (150,100) and
            // (50,0) and the left corners. Only this branch divides by fGrade.
            if (Math.Abs(iOffsetY) + point.Y > recToDrawIn.Height)
            {
                pointArray[0] = new Point();
                pointArray[0].X = point.X + (int)Math.Round(point.Y / fGrade, 0);
                pointArray[0].Y = recToDrawIn.Height;

                pointArray[1] = new Point();
                pointArray[1].X = point.X - (int)Math.Round(point.Y / fGrade, 0);
                pointArray[1].Y = 0;

                if (pointArray[0].X > point.X)
                {
                    pointArray[2] = new Point();
                    pointArray[2].X = 0;
                    pointArray[2].Y = 0;

                    pointArray[3] = new Point();
                    pointArray[3].X = 0;
                    pointArray[3].Y = recToDrawIn.Height;
                }
                else
                {
                    pointArray[2] = new Point();
                    pointArray[2].X = recToDrawIn.Width;
                    pointArray[2].Y = 0;

                    pointArray[3] = new Point();
                    pointArray[3].X = recToDrawIn.Width;
                    pointArray[3].Y = recToDrawIn.Height;
                }
            }
            else
            {
                pointArray[0].X = 0;
                pointArray[0].Y = point.Y - (int)Math.Round(point.X * fGrade, 0);

                pointArray[1].X = 0;
                pointArray[1].Y = recToDrawIn.Height;

                pointArray[2].X = recToDrawIn.Width;
                pointArray[2].Y = recToDrawIn.Height;

                pointArray[3].X = recToDrawIn.Width;
                pointArray[3].Y = point.Y + (int)Math.Round(point.X * fGrade, 0);

            }
            // The points are built relative to the rectangle's top-left corner, and
            // MathLibrary.Add then moves each one by the rectangle's location.
            for (int i = 0; i < pointArray.Length; i++)
            {
                TorlaLin.Mathematics.MathLibrary.Add(ref pointArray[i], recToDrawIn);
            }

            gIncoming.FillPolygon(new SolidBrush(ColorDP.ZalriViaBrown), pointArray);





        }
        /// <summary>
        /// Splits the rectangle into seven parallel stripes, returned as seven four-point polygons,
        /// tilted by the direction. A negative grade turns the direction by π first, and the angle
        /// is then normalised with GetAngleToBetweenMinus180And180. Shallow angles give stripes
        /// running from the left edge to the right edge; steeper ones run from the top edge to the
        /// bottom. The order of the array entries fixes which stripe DrawDirection shades lightest.
        /// </summary>
        private Point[][] GetDirectionPointArrays(float fDirection, float fGrade, Rectangle rectangle)
        {
            float fDirectionFixed = fDirection;
            if (fGrade < 0)
            {
                fDirectionFixed += (float)Math.PI;
            }
            fDirectionFixed = MathLibrary.GetAngleToBetweenMinus180And180(fDirectionFixed);
            Point[][] pointArrayArray = new Point[][]
            {
                new Point[4],
                new Point[4],
                new Point[4],
                new Point[4],
                new Point[4],
                new Point[4],
                new Point[4]
            };

            // Angles from 0 to π/4: the right edge is shifted by width × tan(angle), and the seven
            // stripe heights together cover the height plus that shift. Worked example: width 200,
            // height 140 and angle 0.2 give a shift of 41, stripe height ceil(181/7) = 26 and a
            // start at y −41. Index 6 is the top stripe here.
            if (Math.Abs(fDirectionFixed) <= Math.PI / 4 && fDirectionFixed >= 0)
            {
                //General
                Point helpPoint = new Point();
                // With a positive shift the left side starts above the rectangle by the shift, so
                // the tilted stripes still cover the top-right corner.
                int iOffsetHeight = 0;
                int pixelInOffset = (int)Math.Round(rectangle.Width * Math.Tan(fDirectionFixed), 0);

                if (pixelInOffset < 0)
                {
                    iOffsetHeight = (int)Math.Ceiling((float)(rectangle.Height - pixelInOffset) / 7);
                    helpPoint = new Point(0, 0);
                }
                else
                {
                    iOffsetHeight = (int)Math.Ceiling((float)(rectangle.Height + pixelInOffset) / 7);
                    helpPoint = new Point(0, -pixelInOffset);
                }
                Point point1 = new Point(0, helpPoint.Y + iOffsetHeight);
                Point point2 = new Point(0, helpPoint.Y + 2 * iOffsetHeight);
                Point point3 = new Point(0, helpPoint.Y + 3 * iOffsetHeight);
                Point point4 = new Point(0, helpPoint.Y + 4 * iOffsetHeight);
                Point point5 = new Point(0, helpPoint.Y + 5 * iOffsetHeight);
                Point point6 = new Point(0, helpPoint.Y + 6 * iOffsetHeight);
                Point point7 = new Point(0, helpPoint.Y + 7 * iOffsetHeight);

                Point point8 = new Point(rectangle.Width, helpPoint.Y + pixelInOffset);
                Point point9 = new Point(rectangle.Width, point1.Y + pixelInOffset);
                Point point10 = new Point(rectangle.Width, point2.Y + pixelInOffset);
                Point point11 = new Point(rectangle.Width, point3.Y + pixelInOffset);
                Point point12 = new Point(rectangle.Width, point4.Y + pixelInOffset);
                Point point13 = new Point(rectangle.Width, point5.Y + pixelInOffset);
                Point point14 = new Point(rectangle.Width, point6.Y + pixelInOffset);
                Point point15 = new Point(rectangle.Width, point7.Y + pixelInOffset);

                pointArrayArray[6][0] = helpPoint;
                pointArrayArray[6][1] = point8;
                pointArrayArray[6][2] = point9;
                pointArrayArray[6][3] = point1;

                pointArrayArray[5][0] = point1;
                pointArrayArray[5][1] = point9;
                pointArrayArray[5][2] = point10;
                pointArrayArray[5][3] = point2;

                pointArrayArray[4][0] = point2;
                pointArrayArray[4][1] = point10;
                pointArrayArray[4][2] = point11;
                pointArrayArray[4][3] = point3;

                pointArrayArray[3][0] = point3;
                pointArrayArray[3][1] = point11;
                pointArrayArray[3][2] = point12;
                pointArrayArray[3][3] = point4;

                pointArrayArray[2][0] = point4;
                pointArrayArray[2][1] = point12;
                pointArrayArray[2][2] = point13;
                pointArrayArray[2][3] = point5;

                pointArrayArray[1][0] = point5;
                pointArrayArray[1][1] = point13;
                pointArrayArray[1][2] = point14;
                pointArrayArray[1][3] = point6;

                pointArrayArray[0][0] = point6;
                pointArrayArray[0][1] = point14;
                pointArrayArray[0][2] = point15;
                pointArrayArray[0][3] = point7;

            }
            else if ((Math.Abs(fDirectionFixed) <= Math.PI / 4 && fDirectionFixed >= 0) || Math.Abs(fDirectionFixed) >= (3 * Math.PI) / 4)
            {
                //General
                Point helpPoint = new Point();
                // This branch is reached only when the angle's magnitude is at least 3π/4, since
                // the first test already went to the branch above. It uses the same left–right
                // construction but with index 0 at the top. When the shift's magnitude is larger
                // than the screen width, it is set to the screen width.
                int iOffsetHeight = 0;
                int pixelInOffset = (int)Math.Round(rectangle.Width * Math.Tan(fDirectionFixed), 0);
                if (Math.Abs(pixelInOffset) > mainMenuForm.ComputerScreenResolution.Width)
                {
                    pixelInOffset = mainMenuForm.ComputerScreenResolution.Width;
                }
                if (pixelInOffset < 0)
                {
                    iOffsetHeight = (int)Math.Ceiling((float)(rectangle.Height - pixelInOffset) / 7);
                    helpPoint = new Point(0, 0);
                }
                else
                {
                    iOffsetHeight = (int)Math.Ceiling((float)(rectangle.Height + pixelInOffset) / 7);
                    helpPoint = new Point(0, -pixelInOffset);
                }
                Point point1 = new Point(0, helpPoint.Y + iOffsetHeight);
                Point point2 = new Point(0, helpPoint.Y + 2 * iOffsetHeight);
                Point point3 = new Point(0, helpPoint.Y + 3 * iOffsetHeight);
                Point point4 = new Point(0, helpPoint.Y + 4 * iOffsetHeight);
                Point point5 = new Point(0, helpPoint.Y + 5 * iOffsetHeight);
                Point point6 = new Point(0, helpPoint.Y + 6 * iOffsetHeight);
                Point point7 = new Point(0, helpPoint.Y + 7 * iOffsetHeight);

                Point point8 = new Point(rectangle.Width, helpPoint.Y + pixelInOffset);
                Point point9 = new Point(rectangle.Width, point1.Y + pixelInOffset);
                Point point10 = new Point(rectangle.Width, point2.Y + pixelInOffset);
                Point point11 = new Point(rectangle.Width, point3.Y + pixelInOffset);
                Point point12 = new Point(rectangle.Width, point4.Y + pixelInOffset);
                Point point13 = new Point(rectangle.Width, point5.Y + pixelInOffset);
                Point point14 = new Point(rectangle.Width, point6.Y + pixelInOffset);
                Point point15 = new Point(rectangle.Width, point7.Y + pixelInOffset);

                pointArrayArray[0][0] = helpPoint;
                pointArrayArray[0][1] = point8;
                pointArrayArray[0][2] = point9;
                pointArrayArray[0][3] = point1;

                pointArrayArray[1][0] = point1;
                pointArrayArray[1][1] = point9;
                pointArrayArray[1][2] = point10;
                pointArrayArray[1][3] = point2;

                pointArrayArray[2][0] = point2;
                pointArrayArray[2][1] = point10;
                pointArrayArray[2][2] = point11;
                pointArrayArray[2][3] = point3;

                pointArrayArray[3][0] = point3;
                pointArrayArray[3][1] = point11;
                pointArrayArray[3][2] = point12;
                pointArrayArray[3][3] = point4;

                pointArrayArray[4][0] = point4;
                pointArrayArray[4][1] = point12;
                pointArrayArray[4][2] = point13;
                pointArrayArray[4][3] = point5;

                pointArrayArray[5][0] = point5;
                pointArrayArray[5][1] = point13;
                pointArrayArray[5][2] = point14;
                pointArrayArray[5][3] = point6;

                pointArrayArray[6][0] = point6;
                pointArrayArray[6][1] = point14;
                pointArrayArray[6][2] = point15;
                pointArrayArray[6][3] = point7;
            }
            else if (Math.Abs(fDirectionFixed) <= Math.PI / 4 && fDirectionFixed < 0)
            {
                // Angles from −π/4 to 0: the shift is negative, so the left side starts at the
                // top. The right side is raised by the shift, and the stripe height is (height −
                // shift)/7 rounded up. Worked example: angle −0.2 on 200×140 gives a shift of −41
                // and a stripe height of 26. Index 6 is again the top stripe.
                int pixelInOffset = (int)Math.Round(rectangle.Width * Math.Tan(fDirectionFixed), 0);
                int iOffsetHeight = (int)Math.Ceiling((float)(rectangle.Height - pixelInOffset) / 7);

                Point helpPoint = new Point(0, 0);
                Point point1 = new Point(0, helpPoint.Y + iOffsetHeight);
                Point point2 = new Point(0, helpPoint.Y + 2 * iOffsetHeight);
                Point point3 = new Point(0, helpPoint.Y + 3 * iOffsetHeight);
                Point point4 = new Point(0, helpPoint.Y + 4 * iOffsetHeight);
                Point point5 = new Point(0, helpPoint.Y + 5 * iOffsetHeight);
                Point point6 = new Point(0, helpPoint.Y + 6 * iOffsetHeight);
                Point point7 = new Point(0, helpPoint.Y + 7 * iOffsetHeight);

                Point point8 = new Point(rectangle.Width, helpPoint.Y + pixelInOffset);
                Point point9 = new Point(rectangle.Width, point1.Y + pixelInOffset);
                Point point10 = new Point(rectangle.Width, point2.Y + pixelInOffset);
                Point point11 = new Point(rectangle.Width, point3.Y + pixelInOffset);
                Point point12 = new Point(rectangle.Width, point4.Y + pixelInOffset);
                Point point13 = new Point(rectangle.Width, point5.Y + pixelInOffset);
                Point point14 = new Point(rectangle.Width, point6.Y + pixelInOffset);
                Point point15 = new Point(rectangle.Width, point7.Y + pixelInOffset);

                pointArrayArray[6][0] = helpPoint;
                pointArrayArray[6][1] = point8;
                pointArrayArray[6][2] = point9;
                pointArrayArray[6][3] = point1;

                pointArrayArray[5][0] = point1;
                pointArrayArray[5][1] = point9;
                pointArrayArray[5][2] = point10;
                pointArrayArray[5][3] = point2;

                pointArrayArray[4][0] = point2;
                pointArrayArray[4][1] = point10;
                pointArrayArray[4][2] = point11;
                pointArrayArray[4][3] = point3;

                pointArrayArray[3][0] = point3;
                pointArrayArray[3][1] = point11;
                pointArrayArray[3][2] = point12;
                pointArrayArray[3][3] = point4;

                pointArrayArray[2][0] = point4;
                pointArrayArray[2][1] = point12;
                pointArrayArray[2][2] = point13;
                pointArrayArray[2][3] = point5;

                pointArrayArray[1][0] = point5;
                pointArrayArray[1][1] = point13;
                pointArrayArray[1][2] = point14;
                pointArrayArray[1][3] = point6;

                pointArrayArray[0][0] = point6;
                pointArrayArray[0][1] = point14;
                pointArrayArray[0][2] = point15;
                pointArrayArray[0][3] = point7;
            }
            else if (Math.Abs(fDirectionFixed) <= Math.PI / 2 && fDirectionFixed < 0)
            {
                // Angles from −π/2 to −π/4 use the same construction as the branch above, with a
                // larger negative shift from tan of the steeper angle.
                int pixelInOffset = (int)Math.Round(rectangle.Width * Math.Tan(fDirectionFixed), 0);
                int iOffsetHeight = (int)Math.Ceiling((float)(rectangle.Height - pixelInOffset) / 7);


                Point helpPoint = new Point(0, 0);
                Point point1 = new Point(0, helpPoint.Y + iOffsetHeight);
                Point point2 = new Point(0, helpPoint.Y + 2 * iOffsetHeight);
                Point point3 = new Point(0, helpPoint.Y + 3 * iOffsetHeight);
                Point point4 = new Point(0, helpPoint.Y + 4 * iOffsetHeight);
                Point point5 = new Point(0, helpPoint.Y + 5 * iOffsetHeight);
                Point point6 = new Point(0, helpPoint.Y + 6 * iOffsetHeight);
                Point point7 = new Point(0, helpPoint.Y + 7 * iOffsetHeight);

                Point point8 = new Point(rectangle.Width, helpPoint.Y + pixelInOffset);
                Point point9 = new Point(rectangle.Width, point1.Y + pixelInOffset);
                Point point10 = new Point(rectangle.Width, point2.Y + pixelInOffset);
                Point point11 = new Point(rectangle.Width, point3.Y + pixelInOffset);
                Point point12 = new Point(rectangle.Width, point4.Y + pixelInOffset);
                Point point13 = new Point(rectangle.Width, point5.Y + pixelInOffset);
                Point point14 = new Point(rectangle.Width, point6.Y + pixelInOffset);
                Point point15 = new Point(rectangle.Width, point7.Y + pixelInOffset);

                pointArrayArray[6][0] = helpPoint;
                pointArrayArray[6][1] = point8;
                pointArrayArray[6][2] = point9;
                pointArrayArray[6][3] = point1;

                pointArrayArray[5][0] = point1;
                pointArrayArray[5][1] = point9;
                pointArrayArray[5][2] = point10;
                pointArrayArray[5][3] = point2;

                pointArrayArray[4][0] = point2;
                pointArrayArray[4][1] = point10;
                pointArrayArray[4][2] = point11;
                pointArrayArray[4][3] = point3;

                pointArrayArray[3][0] = point3;
                pointArrayArray[3][1] = point11;
                pointArrayArray[3][2] = point12;
                pointArrayArray[3][3] = point4;

                pointArrayArray[2][0] = point4;
                pointArrayArray[2][1] = point12;
                pointArrayArray[2][2] = point13;
                pointArrayArray[2][3] = point5;

                pointArrayArray[1][0] = point5;
                pointArrayArray[1][1] = point13;
                pointArrayArray[1][2] = point14;
                pointArrayArray[1][3] = point6;

                pointArrayArray[0][0] = point6;
                pointArrayArray[0][1] = point14;
                pointArrayArray[0][2] = point15;
                pointArrayArray[0][3] = point7;
            }
            else if (fDirectionFixed < 0)
            {
                // Remaining negative angles, between −3π/4 and −π/2, get stripes running from the
                // top edge to the bottom edge. The shift is width divided by tan of the incoming
                // fDirection. The seven stripe widths cover the width plus that shift, starting
                // left of the rectangle.
                int pixelInOffset = (int)Math.Round(((float)rectangle.Width / Math.Tan(fDirection)), 0);
                int iWidthOffset = (int)Math.Ceiling((float)(rectangle.Width + pixelInOffset) / 7);

                Point helpPoint = new Point(-pixelInOffset, 0);
                Point point1 = new Point(helpPoint.X + iWidthOffset, 0);
                Point point2 = new Point(helpPoint.X + iWidthOffset * 2, 0);
                Point point3 = new Point(helpPoint.X + iWidthOffset * 3, 0);
                Point point4 = new Point(helpPoint.X + iWidthOffset * 4, 0);
                Point point5 = new Point(helpPoint.X + iWidthOffset * 5, 0);
                Point point6 = new Point(helpPoint.X + iWidthOffset * 6, 0);
                Point point7 = new Point(helpPoint.X + iWidthOffset * 7, 0);


                Point point8 = new Point(helpPoint.X + pixelInOffset, rectangle.Height);
                Point point9 = new Point(point1.X + pixelInOffset, rectangle.Height);
                Point point10 = new Point(point2.X + pixelInOffset, rectangle.Height);
                Point point11 = new Point(point3.X + pixelInOffset, rectangle.Height);
                Point point12 = new Point(point4.X + pixelInOffset, rectangle.Height);
                Point point13 = new Point(point5.X + pixelInOffset, rectangle.Height);
                Point point14 = new Point(point6.X + pixelInOffset, rectangle.Height);
                Point point15 = new Point(point7.X + pixelInOffset, rectangle.Height);

                pointArrayArray[6][0] = helpPoint;
                pointArrayArray[6][1] = point8;
                pointArrayArray[6][2] = point9;
                pointArrayArray[6][3] = point1;

                pointArrayArray[5][0] = point1;
                pointArrayArray[5][1] = point9;
                pointArrayArray[5][2] = point10;
                pointArrayArray[5][3] = point2;

                pointArrayArray[4][0] = point2;
                pointArrayArray[4][1] = point10;
                pointArrayArray[4][2] = point11;
                pointArrayArray[4][3] = point3;

                pointArrayArray[3][0] = point3;
                pointArrayArray[3][1] = point11;
                pointArrayArray[3][2] = point12;
                pointArrayArray[3][3] = point4;

                pointArrayArray[2][0] = point4;
                pointArrayArray[2][1] = point12;
                pointArrayArray[2][2] = point13;
                pointArrayArray[2][3] = point5;

                pointArrayArray[1][0] = point5;
                pointArrayArray[1][1] = point13;
                pointArrayArray[1][2] = point14;
                pointArrayArray[1][3] = point6;

                pointArrayArray[0][0] = point6;
                pointArrayArray[0][1] = point14;
                pointArrayArray[0][2] = point15;
                pointArrayArray[0][3] = point7;

            }
            else if ((fDirectionFixed >= Math.PI / 4 && fDirectionFixed <= Math.PI / 2) || (fGrade == 0 && fDirectionFixed > 0))
            {
                // Angles from π/4 to π/2, and any positive angle when the grade is zero:
                // top-to-bottom stripes with the shift set to height / tan(angle). Index 0 is the
                // leftmost stripe.
                int pixelInOffset = (int)Math.Round(((float)rectangle.Height / Math.Tan(fDirectionFixed)), 0);
                int iWidthOffset = (int)Math.Ceiling((float)(rectangle.Width + pixelInOffset) / 7);

                Point helpPoint = new Point(-pixelInOffset, 0);
                Point point1 = new Point(helpPoint.X + iWidthOffset, 0);
                Point point2 = new Point(helpPoint.X + iWidthOffset * 2, 0);
                Point point3 = new Point(helpPoint.X + iWidthOffset * 3, 0);
                Point point4 = new Point(helpPoint.X + iWidthOffset * 4, 0);
                Point point5 = new Point(helpPoint.X + iWidthOffset * 5, 0);
                Point point6 = new Point(helpPoint.X + iWidthOffset * 6, 0);
                Point point7 = new Point(helpPoint.X + iWidthOffset * 7, 0);


                Point point8 = new Point(helpPoint.X + pixelInOffset, rectangle.Height);
                Point point9 = new Point(point1.X + pixelInOffset, rectangle.Height);
                Point point10 = new Point(point2.X + pixelInOffset, rectangle.Height);
                Point point11 = new Point(point3.X + pixelInOffset, rectangle.Height);
                Point point12 = new Point(point4.X + pixelInOffset, rectangle.Height);
                Point point13 = new Point(point5.X + pixelInOffset, rectangle.Height);
                Point point14 = new Point(point6.X + pixelInOffset, rectangle.Height);
                Point point15 = new Point(point7.X + pixelInOffset, rectangle.Height);

                pointArrayArray[0][0] = helpPoint;
                pointArrayArray[0][1] = point8;
                pointArrayArray[0][2] = point9;
                pointArrayArray[0][3] = point1;

                pointArrayArray[1][0] = point1;
                pointArrayArray[1][1] = point9;
                pointArrayArray[1][2] = point10;
                pointArrayArray[1][3] = point2;

                pointArrayArray[2][0] = point2;
                pointArrayArray[2][1] = point10;
                pointArrayArray[2][2] = point11;
                pointArrayArray[2][3] = point3;

                pointArrayArray[3][0] = point3;
                pointArrayArray[3][1] = point11;
                pointArrayArray[3][2] = point12;
                pointArrayArray[3][3] = point4;

                pointArrayArray[4][0] = point4;
                pointArrayArray[4][1] = point12;
                pointArrayArray[4][2] = point13;
                pointArrayArray[4][3] = point5;

                pointArrayArray[5][0] = point5;
                pointArrayArray[5][1] = point13;
                pointArrayArray[5][2] = point14;
                pointArrayArray[5][3] = point6;

                pointArrayArray[6][0] = point6;
                pointArrayArray[6][1] = point14;
                pointArrayArray[6][2] = point15;
                pointArrayArray[6][3] = point7;
            }
            else if (fDirectionFixed >= Math.PI / 2 && fDirectionFixed <= 3 * Math.PI / 4)
            {
                // Angles from π/2 to 3π/4 give a negative tangent. The stripes start at x 0 and
                // the bottom ends are moved left by the shift. Angles that match no branch leave
                // all seven polygons at their default (0,0) points, which fill nothing.
                int pixelInOffset = (int)Math.Round(((float)rectangle.Height / Math.Tan(fDirectionFixed)), 0);
                int iWidthOffset = (int)Math.Ceiling((float)(rectangle.Width - pixelInOffset) / 7);

                Point helpPoint = new Point(0, 0);
                Point point1 = new Point(helpPoint.X + iWidthOffset, 0);
                Point point2 = new Point(helpPoint.X + iWidthOffset * 2, 0);
                Point point3 = new Point(helpPoint.X + iWidthOffset * 3, 0);
                Point point4 = new Point(helpPoint.X + iWidthOffset * 4, 0);
                Point point5 = new Point(helpPoint.X + iWidthOffset * 5, 0);
                Point point6 = new Point(helpPoint.X + iWidthOffset * 6, 0);
                Point point7 = new Point(helpPoint.X + iWidthOffset * 7, 0);


                Point point8 = new Point(helpPoint.X + pixelInOffset, rectangle.Height);
                Point point9 = new Point(point1.X + pixelInOffset, rectangle.Height);
                Point point10 = new Point(point2.X + pixelInOffset, rectangle.Height);
                Point point11 = new Point(point3.X + pixelInOffset, rectangle.Height);
                Point point12 = new Point(point4.X + pixelInOffset, rectangle.Height);
                Point point13 = new Point(point5.X + pixelInOffset, rectangle.Height);
                Point point14 = new Point(point6.X + pixelInOffset, rectangle.Height);
                Point point15 = new Point(point7.X + pixelInOffset, rectangle.Height);

                pointArrayArray[0][0] = helpPoint;
                pointArrayArray[0][1] = point8;
                pointArrayArray[0][2] = point9;
                pointArrayArray[0][3] = point1;

                pointArrayArray[1][0] = point1;
                pointArrayArray[1][1] = point9;
                pointArrayArray[1][2] = point10;
                pointArrayArray[1][3] = point2;

                pointArrayArray[2][0] = point2;
                pointArrayArray[2][1] = point10;
                pointArrayArray[2][2] = point11;
                pointArrayArray[2][3] = point3;

                pointArrayArray[3][0] = point3;
                pointArrayArray[3][1] = point11;
                pointArrayArray[3][2] = point12;
                pointArrayArray[3][3] = point4;

                pointArrayArray[4][0] = point4;
                pointArrayArray[4][1] = point12;
                pointArrayArray[4][2] = point13;
                pointArrayArray[4][3] = point5;

                pointArrayArray[5][0] = point5;
                pointArrayArray[5][1] = point13;
                pointArrayArray[5][2] = point14;
                pointArrayArray[5][3] = point6;

                pointArrayArray[6][0] = point6;
                pointArrayArray[6][1] = point14;
                pointArrayArray[6][2] = point15;
                pointArrayArray[6][3] = point7;

            }


            return pointArrayArray;

        }
        /// <summary>
        /// Draws a shaded slope with a direction arrow. The direction comes in as degrees and is
        /// turned into radians, for example 90 into π/2. A zero grade only fills the rectangle
        /// brown and returns without an arrow. Otherwise the seven stripes are shaded into a bitmap
        /// the size of the rectangle, copied to its location, and the arrow is drawn on top.
        /// </summary>
        public void DrawDirection(Graphics gIncoming, float fGrade, float fDirection, Rectangle recToDrawIn)
        {
            fDirection = (float)(2 * Math.PI * (fDirection / 360));
            Point[][] pP = GetDirectionPointArrays(fDirection, fGrade, recToDrawIn);
            // The stripe points are relative to (0,0), so drawing them into a bitmap the
            // rectangle's size clips the overhanging parts of the tilted stripes to the rectangle.
            Bitmap b = new Bitmap(recToDrawIn.Width, recToDrawIn.Height);
            Graphics g2 = Graphics.FromImage(b);
            if (fGrade == 0)
            {
                gIncoming.FillRectangle(new SolidBrush(ColorDP.ZalriViaBrown), recToDrawIn);
                return;
            }
            else
            {
                for (int i = 0; i < pP.Length; i++)
                {
                    // Shades go from (152,115,90) at index 6 down to (92,55,30) at index 0, 10
                    // lower per channel at each step. Index 2 uses ZalriViaBrown.
                    switch (i)
                    {
                        case 6:
                            g2.FillPolygon(new SolidBrush(Color.FromArgb(152, 115, 90)), pP[i]);
                            break;
                        case 5:
                            g2.FillPolygon(new SolidBrush(Color.FromArgb(142, 105, 80)), pP[i]);
                            break;
                        case 4:
                            g2.FillPolygon(new SolidBrush(Color.FromArgb(132, 95, 70)), pP[i]);
                            break;
                        case 3:
                            g2.FillPolygon(new SolidBrush(Color.FromArgb(122, 85, 60)), pP[i]);
                            break;
                        case 2:
                            g2.FillPolygon(new SolidBrush(ColorDP.ZalriViaBrown), pP[i]);
                            break;
                        case 1:
                            g2.FillPolygon(new SolidBrush(Color.FromArgb(102, 65, 40)), pP[i]);
                            break;
                        case 0:
                            g2.FillPolygon(new SolidBrush(Color.FromArgb(92, 55, 30)), pP[i]);
                            break;

                    }
                }
            }
            gIncoming.DrawImage(b, recToDrawIn.X, recToDrawIn.Y);
            DrawArrowDirection(gIncoming, fDirection, recToDrawIn);
            b.Dispose();
            g2.Dispose();
        }
        /// <summary>
        /// Draws a white block arrow whose length is a fifth of the rectangle's width and whose tip
        /// points up before rotation. The shaft is half the length wide and the head is as wide as
        /// the length, with the head starting at about length/1.75 from the base.
        /// RotatePointArrayAroundPoints then receives the rectangle's centre and the angle.
        /// </summary>
        public void DrawArrowDirection(Graphics gIncoming, float fDirection, Rectangle recToDrawIn)
        {
            // Worked example: width 200 gives length 40, shaft edges at x ±10, head edges at ±20,
            // the shoulder at about y −23 and the tip at y −40, before rotation.
            int arrowLength = MathLibrary.DivideInt(recToDrawIn.Width, 5);
            Point[] twoDimensionalArrow = new Point[]{
                new Point(MathLibrary.DivideInt(arrowLength,4),0),
                new Point(MathLibrary.DivideInt(-arrowLength,4),0),
                new Point(MathLibrary.DivideInt(-arrowLength,4),MathLibrary.DivideInt(-arrowLength,1.75)),
                new Point(MathLibrary.DivideInt(-arrowLength,2),MathLibrary.DivideInt(-arrowLength,1.75)),
                new Point(0,-arrowLength),
                new Point(MathLibrary.DivideInt(arrowLength,2),MathLibrary.DivideInt(-arrowLength,1.75)),
                new Point(MathLibrary.DivideInt(arrowLength,4),MathLibrary.DivideInt(-arrowLength,1.75)),

            };

            MathLibrary.RotatePointArrayAroundPoints(new Point(recToDrawIn.X + MathLibrary.DivideInt(recToDrawIn.Width, 2), recToDrawIn.Y + MathLibrary.DivideInt(recToDrawIn.Height, 2)), ref twoDimensionalArrow, fDirection);

            gIncoming.FillPolygon(new SolidBrush(ColorDP.ZalriViaWhite), twoDimensionalArrow);
        }
        #region DrawBackground
        /// <summary>
        /// Scales the bitmap to fit the screen resolution with its aspect kept, and centres it on
        /// the axis that has space left. Worked example: an 800×600 screen and a 400×400 bitmap
        /// give fY 1.5 and fX 2. The width becomes 600 and x (800 − 600)/2 = 100.
        /// </summary>
        public void DrawBitmapFullScreenWithoutDistorting(Graphics DrawImageGraphics, Bitmap HeightAlarmBitmap)
        {

            Rectangle f2 = new Rectangle(0, 0, mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height);


            float fY = (float)f2.Height / HeightAlarmBitmap.Height;
            float fX = (float)f2.Width / HeightAlarmBitmap.Width;
            if (fY > fX)
            {
                f2.Location = new System.Drawing.Point(0, (int)((mainMenuForm.ComputerScreenResolution.Height - HeightAlarmBitmap.Height * fX) / 2));
                f2.Height = (int)Math.Round(HeightAlarmBitmap.Height * fX, 0);
            }
            else
            {
                f2.Location = new System.Drawing.Point((int)((mainMenuForm.ComputerScreenResolution.Width - HeightAlarmBitmap.Width * fY) / 2), 0);
                f2.Width = (int)Math.Round(HeightAlarmBitmap.Width * fY, 0);
            }
            DrawImageGraphics.DrawImage(HeightAlarmBitmap, f2, new Rectangle(0, 0, HeightAlarmBitmap.Width, HeightAlarmBitmap.Height), GraphicsUnit.Pixel);
        }
        /// <summary>
        /// High-contrast mode clears to black and returns. Otherwise the surface is cleared to the
        /// product green.
        /// </summary>
        public void ClearGraphicsGreenColor(Graphics gIncoming,bool HighContrastMode)
        {
            if (HighContrastMode)
            {
                gIncoming.Clear(Color.FromArgb(0, 0, 0));
                return;
            }
            gIncoming.Clear(ColorDP.ZalriViaGreen);
        }
        /// <summary>
        /// Stretches the stored undisturbed background bitmap over the whole screen resolution,
        /// with no aspect kept. Any exception from the draw is only written to the console, so the
        /// frame keeps whatever was already on the Graphics.
        /// </summary>
        public void DrawBackGroundPicture(Graphics gIncoming)
        {
            try
            {
                gIncoming.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap, new Rectangle(0, 0, mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height), GraphicsUnit.Pixel);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }

        }
        /// <summary>
        /// Draws a chosen source region of the background bitmap into the given destination, in the
        /// unit the caller gives. There is no exception handling here, unlike the overload above.
        /// </summary>
        public void DrawBackGroundPicture(Graphics gIncoming, Rectangle rectangle1, Rectangle rectangle, GraphicsUnit grUnit)
        {
            gIncoming.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap, rectangle1, rectangle, grUnit);
        }
        #endregion
        /// <summary>
        /// Fits the bitmap into the base box (360,40,280,440) with its aspect kept, anchored at the
        /// top-left, then scales the fitted rectangle with the Regular rule. Worked example: a
        /// 560×440 bitmap gives ratios 1 and 2, so it is drawn 280 wide and 220 high.
        /// </summary>
        public void DrawTroubleShootPicture(Bitmap MessageBitmap, Graphics gIncoming)
        {
            Rectangle rectangleThisTime = new Rectangle(360, 40, 280, 440);


            float fY = (float)MessageBitmap.Height / rectangleThisTime.Height;
            float fX = (float)MessageBitmap.Width / rectangleThisTime.Width;

            Rectangle rectangleCorrect;
            rectangleCorrect = new Rectangle();
            rectangleCorrect.Location = rectangleThisTime.Location;
            if (fY > fX)
            {
                rectangleCorrect.Height = rectangleThisTime.Height;
                rectangleCorrect.Width = (int)Math.Round(MessageBitmap.Width / fY, 0);
            }
            else
            {
                rectangleCorrect.Width = rectangleThisTime.Width;
                rectangleCorrect.Height = (int)Math.Round(MessageBitmap.Height / fX, 0);
            }

            gIncoming.DrawImage(MessageBitmap, SizeAndLocationClass.AdjustToScreenSize(rectangleCorrect, SizeAndLocationClass.AdjustMentType.Regular), new Rectangle(0, 0, MessageBitmap.Width, MessageBitmap.Height), GraphicsUnit.Pixel);

        }

        /// <summary>
        /// Fits the bitmap into a box that is already screen-scaled, 310×440, placed 320 scaled
        /// pixels in from the right edge and 40 down. The fitted rectangle is drawn without further
        /// adjustment, and the top-left stays anchored.
        /// </summary>
        public void DrawLaserReferencePicture(Bitmap MessageBitmap, Graphics gIncoming)
        {
            Rectangle rectangleThisTime = new Rectangle(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(320, false), SizeAndLocationClass.AdjustToScreenSize(40, false), SizeAndLocationClass.AdjustToScreenSize(310, false), SizeAndLocationClass.AdjustToScreenSize(440, false));


            float fY = (float)MessageBitmap.Height / rectangleThisTime.Height;
            float fX = (float)MessageBitmap.Width / rectangleThisTime.Width;

            Rectangle rectangleCorrect;
            rectangleCorrect = new Rectangle();
            rectangleCorrect.Location = rectangleThisTime.Location;
            if (fY > fX)
            {
                rectangleCorrect.Height = rectangleThisTime.Height;
                rectangleCorrect.Width = (int)Math.Round(MessageBitmap.Width / fY, 0);
            }
            else
            {
                rectangleCorrect.Width = rectangleThisTime.Width;
                rectangleCorrect.Height = (int)Math.Round(MessageBitmap.Height / fX, 0);
            }

            gIncoming.DrawImage(MessageBitmap, rectangleCorrect, new Rectangle(0, 0, MessageBitmap.Width, MessageBitmap.Height), GraphicsUnit.Pixel);

        }
        /// <summary>
        /// Fits the bitmap into the PlussMinus_Calculator_Picture_Constraints box by the larger of
        /// the two size ratios, then scales the fitted rectangle with the Regular rule before
        /// drawing.
        /// </summary>
        public void DrawPlussMinusCalculatorPicture(Bitmap MessageBitmap, Graphics gIncoming)
        {
            Rectangle rectangleThisTime = mainMenuForm.graphicParameters.PlussMinus_Calculator_Picture_Constraints;


            float fY = (float)MessageBitmap.Height / rectangleThisTime.Height;
            float fX = (float)MessageBitmap.Width / rectangleThisTime.Width;

            Rectangle rectangleCorrect;
            rectangleCorrect = new Rectangle();
            rectangleCorrect.Location = rectangleThisTime.Location;
            if (fY > fX)
            {
                rectangleCorrect.Height = rectangleThisTime.Height;
                rectangleCorrect.Width = (int)Math.Round(MessageBitmap.Width / fY, 0);
            }
            else
            {
                rectangleCorrect.Width = rectangleThisTime.Width;
                rectangleCorrect.Height = (int)Math.Round(MessageBitmap.Height / fX, 0);
            }

            gIncoming.DrawImage(MessageBitmap, SizeAndLocationClass.AdjustToScreenSize(rectangleCorrect, SizeAndLocationClass.AdjustMentType.Regular), new Rectangle(0, 0, MessageBitmap.Width, MessageBitmap.Height), GraphicsUnit.Pixel);
        }
        /// <summary>
        /// Fits the bitmap like the overload above but scales with the Width rule. It then draws a
        /// white block arrow just right of the picture's right edge. bArrowUp puts the tip 10
        /// pixels below the picture's top; otherwise the arrow is mirrored with its tip 10 pixels
        /// above the bottom.
        /// </summary>
        public void DrawPlussMinusCalculatorPicture(Bitmap MessageBitmap, Graphics gIncoming, bool bArrowUp)
        {
            Rectangle rectangleThisTime = mainMenuForm.graphicParameters.PlussMinus_Calculator_Picture_Constraints;

            float fY = (float)MessageBitmap.Height / rectangleThisTime.Height;
            float fX = (float)MessageBitmap.Width / rectangleThisTime.Width;

            Rectangle rectangleCorrect;
            rectangleCorrect = new Rectangle();
            rectangleCorrect.Location = rectangleThisTime.Location;
            if (fY > fX)
            {
                rectangleCorrect.Height = rectangleThisTime.Height;
                rectangleCorrect.Width = (int)Math.Round(MessageBitmap.Width / fY, 0);
            }
            else
            {
                rectangleCorrect.Width = rectangleThisTime.Width;
                rectangleCorrect.Height = (int)Math.Round(MessageBitmap.Height / fX, 0);
            }
            rectangleCorrect = SizeAndLocationClass.AdjustToScreenSize(rectangleCorrect, SizeAndLocationClass.AdjustMentType.Width);

            gIncoming.DrawImage(MessageBitmap, rectangleCorrect, new Rectangle(0, 0, MessageBitmap.Width, MessageBitmap.Height), GraphicsUnit.Pixel);

            // The arrow is about half the picture's height, since it is the height minus half of
            // it. The shaft and head proportions match DrawArrowDirection: shaft half-width a
            // quarter of the length, head half-width half the length.
            int arrowLength = rectangleCorrect.Height - MathLibrary.DivideInt(rectangleCorrect.Height, 2);
            Point[] twoDimensionalArrow = new Point[7];

            if (bArrowUp)
            {
                twoDimensionalArrow[0] = new Point(rectangleCorrect.X + rectangleCorrect.Width - MathLibrary.DivideInt(arrowLength, 2) + 10 + MathLibrary.DivideInt(arrowLength, 4), rectangleCorrect.Y + arrowLength);
                twoDimensionalArrow[1] = new Point(rectangleCorrect.X + rectangleCorrect.Width - MathLibrary.DivideInt(arrowLength, 2) + 10 + MathLibrary.DivideInt(-arrowLength, 4), rectangleCorrect.Y + arrowLength);
                twoDimensionalArrow[2] = new Point(rectangleCorrect.X + rectangleCorrect.Width - MathLibrary.DivideInt(arrowLength, 2) + 10 + MathLibrary.DivideInt(-arrowLength, 4), rectangleCorrect.Y + arrowLength + MathLibrary.DivideInt(-arrowLength, 1.75));
                twoDimensionalArrow[3] = new Point(rectangleCorrect.X + rectangleCorrect.Width - MathLibrary.DivideInt(arrowLength, 2) + 10 + MathLibrary.DivideInt(-arrowLength, 2), rectangleCorrect.Y + arrowLength + MathLibrary.DivideInt(-arrowLength, 1.75));
                twoDimensionalArrow[4] = new Point(rectangleCorrect.X + rectangleCorrect.Width - MathLibrary.DivideInt(arrowLength, 2) + 10, rectangleCorrect.Y + 10);
                twoDimensionalArrow[5] = new Point(rectangleCorrect.X + rectangleCorrect.Width - MathLibrary.DivideInt(arrowLength, 2) + 10 + MathLibrary.DivideInt(arrowLength, 2), rectangleCorrect.Y + arrowLength + MathLibrary.DivideInt(-arrowLength, 1.75));
                twoDimensionalArrow[6] = new Point(rectangleCorrect.X + rectangleCorrect.Width - MathLibrary.DivideInt(arrowLength, 2) + 10 + MathLibrary.DivideInt(arrowLength, 4), rectangleCorrect.Y + arrowLength + MathLibrary.DivideInt(-arrowLength, 1.75));

            }
            else
            {
                twoDimensionalArrow[0] = new Point(rectangleCorrect.X + rectangleCorrect.Width - MathLibrary.DivideInt(arrowLength, 2) + 10 + MathLibrary.DivideInt(arrowLength, 4), rectangleCorrect.Y + rectangleCorrect.Height - arrowLength);
                twoDimensionalArrow[1] = new Point(rectangleCorrect.X + rectangleCorrect.Width - MathLibrary.DivideInt(arrowLength, 2) + 10 + MathLibrary.DivideInt(-arrowLength, 4), rectangleCorrect.Y + rectangleCorrect.Height - arrowLength);
                twoDimensionalArrow[2] = new Point(rectangleCorrect.X + rectangleCorrect.Width - MathLibrary.DivideInt(arrowLength, 2) + 10 + MathLibrary.DivideInt(-arrowLength, 4), rectangleCorrect.Y + rectangleCorrect.Height - arrowLength - MathLibrary.DivideInt(-arrowLength, 1.75));
                twoDimensionalArrow[3] = new Point(rectangleCorrect.X + rectangleCorrect.Width - MathLibrary.DivideInt(arrowLength, 2) + 10 + MathLibrary.DivideInt(-arrowLength, 2), rectangleCorrect.Y + rectangleCorrect.Height - arrowLength - MathLibrary.DivideInt(-arrowLength, 1.75));
                twoDimensionalArrow[4] = new Point(rectangleCorrect.X + rectangleCorrect.Width - MathLibrary.DivideInt(arrowLength, 2) + 10, rectangleCorrect.Y + rectangleCorrect.Height - 10);
                twoDimensionalArrow[5] = new Point(rectangleCorrect.X + rectangleCorrect.Width - MathLibrary.DivideInt(arrowLength, 2) + 10 + MathLibrary.DivideInt(arrowLength, 2), rectangleCorrect.Y + rectangleCorrect.Height - arrowLength - MathLibrary.DivideInt(-arrowLength, 1.75));
                twoDimensionalArrow[6] = new Point(rectangleCorrect.X + rectangleCorrect.Width - MathLibrary.DivideInt(arrowLength, 2) + 10 + MathLibrary.DivideInt(arrowLength, 4), rectangleCorrect.Y + rectangleCorrect.Height - arrowLength - MathLibrary.DivideInt(-arrowLength, 1.75));
            }
            gIncoming.FillPolygon(new SolidBrush(ColorDP.ZalriViaWhite), twoDimensionalArrow);

        }
        /// <summary>
        /// Redraws the full background, then the optional count, the two text lines and the
        /// optional bar. Nothing from an earlier frame is left underneath.
        /// </summary>
        public void DrawProgressBar(Graphics g, float progress, string overProgressbar, string underProgressbar, long count, long totalnumber, bool showProgessbar, bool noCount)
        {
            DrawBackGroundPicture(g);
            if (!noCount)
            {
                // The "count/total" text is right-aligned to the screen width with a scaled
                // 10-pixel margin, by subtracting its measured width from the screen width.
                string countAndTotal = count.ToString() + "/" + totalnumber.ToString();
                g.DrawString(countAndTotal, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), new SolidBrush(ColorDP.ZalriViaWhite), (int)Math.Round(mainMenuForm.ComputerScreenResolution.Width - g.MeasureString(countAndTotal, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f)).Width - SizeAndLocationClass.AdjustToScreenSize(10f, false), 0), SizeAndLocationClass.AdjustToScreenSize(50f));
            }
            g.DrawString(overProgressbar, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), new SolidBrush(ColorDP.ZalriViaWhite), SizeAndLocationClass.AdjustToScreenSize(30f), SizeAndLocationClass.AdjustToScreenSize(100f));
            g.DrawString(underProgressbar, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), new SolidBrush(ColorDP.ZalriViaWhite), SizeAndLocationClass.AdjustToScreenSize(30f), SizeAndLocationClass.AdjustToScreenSize(280f));
            if (showProgessbar)
            {
                // The outline is 500×100 base pixels at (30,170), and the fill is 500 × progress
                // wide. Progress is a fraction: 0.25 fills 125 base pixels before Width scaling.
                g.DrawRectangle(new Pen(ColorDP.ZalriViaWhite), SizeAndLocationClass.AdjustToScreenSize(new Rectangle(30, 170, 500, 100), SizeAndLocationClass.AdjustMentType.Width));
                g.FillRectangle(new SolidBrush(ColorDP.ZalriViaWhite), SizeAndLocationClass.AdjustToScreenSize(new Rectangle(30, 170, (int)Math.Round(500 * progress), 100), SizeAndLocationClass.AdjustMentType.Width));
            }
        }

        /// <summary>
        /// Fits the bitmap into Calibrate_PictureConstraints with the same ratio rule as the other
        /// picture methods, then scales the result with the Width rule.
        /// </summary>
        public void DrawCalibratePicture(Bitmap MessageBitmap, Graphics gIncoming)
        {
            Rectangle rectangleThisTime = mainMenuForm.graphicParameters.Calibrate_PictureConstraints;

            float fY = (float)MessageBitmap.Height / rectangleThisTime.Height;
            float fX = (float)MessageBitmap.Width / rectangleThisTime.Width;

            Rectangle rectangleCorrect;
            rectangleCorrect = new Rectangle();
            rectangleCorrect.Location = rectangleThisTime.Location;
            if (fY > fX)
            {
                rectangleCorrect.Height = rectangleThisTime.Height;
                rectangleCorrect.Width = (int)Math.Round(MessageBitmap.Width / fY, 0);
            }
            else
            {
                rectangleCorrect.Width = rectangleThisTime.Width;
                rectangleCorrect.Height = (int)Math.Round(MessageBitmap.Height / fX, 0);
            }

            gIncoming.DrawImage(MessageBitmap, SizeAndLocationClass.AdjustToScreenSize(rectangleCorrect, SizeAndLocationClass.AdjustMentType.Width), new Rectangle(0, 0, MessageBitmap.Width, MessageBitmap.Height), GraphicsUnit.Pixel);

        }
        /// <summary>
        /// Places the logo in a box of scaled 200×100 at the bottom-right corner. The colour of its
        /// top-left pixel is treated as transparent, and ZalriViaGreen is filled behind it.
        /// </summary>
        public void DrawLogo(Bitmap MessageBitmap, Graphics gIncoming)
        {
            int iWidth = SizeAndLocationClass.AdjustToScreenSize(200, false);
            int iHeigth = SizeAndLocationClass.AdjustToScreenSize(100, false);
            Rectangle rectangleThisTime = new Rectangle(mainMenuForm.ComputerScreenResolution.Width - iWidth, mainMenuForm.ComputerScreenResolution.Height - iHeigth, iWidth, iHeigth);
            ImageAttributes im = new ImageAttributes();

            // The key colour is rebuilt from only the red, green and blue of the corner pixel, so
            // the key is the opaque version of that colour.
            Color originalColor = Color.FromArgb((int)MessageBitmap.GetPixel(0, 0).R, (int)MessageBitmap.GetPixel(0, 0).G, (int)MessageBitmap.GetPixel(0, 0).B);

            im.SetColorKey(originalColor, originalColor);


            float fY = (float)MessageBitmap.Height / rectangleThisTime.Height;
            float fX = (float)MessageBitmap.Width / rectangleThisTime.Width;

            Rectangle rectangleCorrect;
            rectangleCorrect = new Rectangle();
            rectangleCorrect.Location = rectangleThisTime.Location;
            if (fY > fX)
            {
                rectangleCorrect.Height = rectangleThisTime.Height;
                rectangleCorrect.Width = (int)Math.Round(MessageBitmap.Width / fY, 0);
            }
            else
            {
                rectangleCorrect.Width = rectangleThisTime.Width;
                rectangleCorrect.Height = (int)Math.Round(MessageBitmap.Height / fX, 0);
            }
            // After fitting, the rectangle is moved so its right and bottom edges touch the screen
            // edges, even when the fitted size is smaller than the box.
            rectangleCorrect.X = mainMenuForm.ComputerScreenResolution.Width - rectangleCorrect.Width;
            rectangleCorrect.Y = mainMenuForm.ComputerScreenResolution.Height - rectangleCorrect.Height;
            gIncoming.FillRectangle(new SolidBrush(ColorDP.ZalriViaGreen), rectangleCorrect);
            gIncoming.DrawImage(MessageBitmap, rectangleCorrect, 0, 0, MessageBitmap.Width, MessageBitmap.Height, GraphicsUnit.Pixel, im);

        }

        /// <summary>
        /// The Reg_Calculator box is scaled with the Regular rule before fitting, so the fitted
        /// rectangle is drawn as computed with no second adjustment. DrawDirectionFacing computes
        /// the same rectangle for its arrow.
        /// </summary>
        public void DrawCalculatorPicture(Bitmap MessageBitmap, Graphics gIncoming)
        {
            Rectangle rectangleThisTime = SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.Reg_Calculator_Picture_Constraints, SizeAndLocationClass.AdjustMentType.Regular);

            float fY = (float)MessageBitmap.Height / rectangleThisTime.Height;
            float fX = (float)MessageBitmap.Width / rectangleThisTime.Width;

            Rectangle rectangleCorrect;
            rectangleCorrect = new Rectangle();
            rectangleCorrect.Location = rectangleThisTime.Location;
            if (fY > fX)
            {
                rectangleCorrect.Height = rectangleThisTime.Height;
                rectangleCorrect.Width = (int)Math.Round(MessageBitmap.Width / fY, 0);
            }
            else
            {
                rectangleCorrect.Width = rectangleThisTime.Width;
                rectangleCorrect.Height = (int)Math.Round(MessageBitmap.Height / fX, 0);
            }

            gIncoming.DrawImage(MessageBitmap, rectangleCorrect, new Rectangle(0, 0, MessageBitmap.Width, MessageBitmap.Height), GraphicsUnit.Pixel);
        }
        /// <summary>
        /// Fits the bitmap into the base box (10,40,320,285) after scaling that box with the
        /// NotLocation rule. The picture is anchored at the box's top-left.
        /// </summary>
        public void DrawReferencePicture(Bitmap MessageBitmap, Graphics gIncoming)
        {
            Rectangle rectangleThisTime = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(10, 40, 320, 285), SizeAndLocationClass.AdjustMentType.NotLocation);

            float fY = (float)MessageBitmap.Height / rectangleThisTime.Height;
            float fX = (float)MessageBitmap.Width / rectangleThisTime.Width;

            Rectangle rectangleCorrect;
            rectangleCorrect = new Rectangle();
            rectangleCorrect.Location = rectangleThisTime.Location;
            if (fY > fX)
            {
                rectangleCorrect.Height = rectangleThisTime.Height;
                rectangleCorrect.Width = (int)Math.Round(MessageBitmap.Width / fY, 0);
            }
            else
            {
                rectangleCorrect.Width = rectangleThisTime.Width;
                rectangleCorrect.Height = (int)Math.Round(MessageBitmap.Height / fX, 0);
            }

            gIncoming.DrawImage(MessageBitmap, rectangleCorrect, new Rectangle(0, 0, MessageBitmap.Width, MessageBitmap.Height), GraphicsUnit.Pixel);
        }
        /// <summary>
        /// Fits the bitmap into DetailWindow_Picture_Constraints, then scales the fitted rectangle
        /// with the Regular rule.
        /// </summary>
        public void DrawDetailWindowPicture(Bitmap MessageBitmap, Graphics gIncoming)
        {
            Rectangle rectangleThisTime = mainMenuForm.graphicParameters.DetailWindow_Picture_Constraints;

            float fY = (float)MessageBitmap.Height / rectangleThisTime.Height;
            float fX = (float)MessageBitmap.Width / rectangleThisTime.Width;

            Rectangle rectangleCorrect;
            rectangleCorrect = new Rectangle();
            rectangleCorrect.Location = rectangleThisTime.Location;
            if (fY > fX)
            {
                rectangleCorrect.Height = rectangleThisTime.Height;
                rectangleCorrect.Width = (int)Math.Round(MessageBitmap.Width / fY, 0);
            }
            else
            {
                rectangleCorrect.Width = rectangleThisTime.Width;
                rectangleCorrect.Height = (int)Math.Round(MessageBitmap.Height / fX, 0);
            }

            gIncoming.DrawImage(MessageBitmap, SizeAndLocationClass.AdjustToScreenSize(rectangleCorrect, SizeAndLocationClass.AdjustMentType.Regular), new Rectangle(0, 0, MessageBitmap.Width, MessageBitmap.Height), GraphicsUnit.Pixel);

        }
        /// <summary>
        /// Fits the bitmap into a 640×480 base box, scales it with the Regular rule and draws it.
        /// Pixels exactly equal to ZalriViaGrey are skipped so the surface below shows through.
        /// </summary>
        public void DrawWholebackGroundPictureSeeThrough(Bitmap MessageBitmap, Graphics gIncoming)
        {
            ImageAttributes im = new ImageAttributes();


            im.SetColorKey(ColorDP.ZalriViaGrey, ColorDP.ZalriViaGrey);

            Rectangle rectangleThisTime = new Rectangle(0, 0, 640, 480);


            float fY = (float)MessageBitmap.Height / rectangleThisTime.Height;
            float fX = (float)MessageBitmap.Width / rectangleThisTime.Width;

            Rectangle rectangleCorrect;
            rectangleCorrect = new Rectangle();
            rectangleCorrect.Location = rectangleThisTime.Location;
            if (fY > fX)
            {
                rectangleCorrect.Height = rectangleThisTime.Height;
                rectangleCorrect.Width = (int)Math.Round(MessageBitmap.Width / fY, 0);
            }
            else
            {
                rectangleCorrect.Width = rectangleThisTime.Width;
                rectangleCorrect.Height = (int)Math.Round(MessageBitmap.Height / fX, 0);
            }

            gIncoming.DrawImage(MessageBitmap, SizeAndLocationClass.AdjustToScreenSize(rectangleCorrect, SizeAndLocationClass.AdjustMentType.Regular), 0, 0, MessageBitmap.Width, MessageBitmap.Height, GraphicsUnit.Pixel, im);

        }
        /// <summary>
        /// Returns a copy whose background is grey. The colour of the top-left pixel is keyed out
        /// while drawing onto a canvas cleared to ZalriViaGrey, so every pixel of that colour
        /// becomes grey.
        /// </summary>
        public Bitmap GetGreyBackGround(Bitmap bitmap)
        {
            ImageAttributes im = new ImageAttributes();
            Color colorToMakeInvisible = bitmap.GetPixel(0, 0);
            im.SetColorKey(colorToMakeInvisible, colorToMakeInvisible);

            Bitmap b2 = new Bitmap(bitmap.Width, bitmap.Height);
            Graphics g = Graphics.FromImage(b2);
            g.Clear(ColorDP.ZalriViaGrey);


            g.DrawImage(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height), 0, 0, bitmap.Width, bitmap.Height, GraphicsUnit.Pixel, im);
            return b2;
        }
        /// <summary>
        /// Maps the antenna type to its picture. Both Trimble AT1675 mountings share one image, and
        /// any antenna not listed falls to the default PolaNt image.
        /// </summary>
        public Bitmap GetAntennaBitmap(GnssAntenna gnssAntenna)
        {
            switch (gnssAntenna)
            {
                case GnssAntenna.Trimble_AT1675_382_600_TOP:
                    return ImageFileRetriever.AT1675_382_600();
                case GnssAntenna.Trimble_AT1675_382_600_BOTTOM:
                    return ImageFileRetriever.AT1675_382_600();
                case GnssAntenna.PolantGG:
                    return ImageFileRetriever.Polant_GG();
                case GnssAntenna.PolaNt_MC:
                    return ImageFileRetriever.PolaNtMC();
                default:
                    return ImageFileRetriever.PolaNt_x_MF_front();
            }

        }

    }




    #endregion



}
