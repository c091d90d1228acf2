/*
 * Draws the pieces of a GPS guidance display with GDI+: a GPS status line, arrows, axes, slope and
 * direction tiles, framed pictures, progress screens, logged positions and background-map points.
 * Most methods paint onto a Graphics handed in by the caller. They read screen size, text strings
 * and the background bitmap through the MainMenuForm stored by the constructor. World points reach
 * the screen either through Three_D_Functions_Class, using the camera's viewport, projection and
 * view matrices, or through Map_Functions_Class in the map-view variants. Many picture methods
 * share one aspect-fit step that pins the bitmap's tighter dimension to the target area. The
 * scratch fields helpPoint, helpColor and drawGroundHelpVector are shared by every call on one
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using ZalriVia.DrawingClasses;
using Microsoft.DirectX;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;
using ZalriVia.GnssPositioning;
using ZalriVia.Business.Kinematics;
using CalriLio;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Structs;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using ZalriVia.Enums;

namespace ZalriVia.GraphicClasses.NewGraphicClasses
{
    /// <summary>
    /// Holds one form reference and a few scratch fields. A few methods take a MainMenuForm
    /// parameter and use it in place of the field of the same name.
    /// </summary>
    public class GraphicAndBitmapMethods
    {
        /// <summary>
        /// Set only by the constructor. DrawXYAxis, the background and progress draws and the
        /// on-screen tests all read it, so an instance built with null fails at the first of those
        /// calls.
        /// </summary>
        private MainMenuForm mainMenuForm;

        #region Status_Line

        /// <summary>
        /// Builds the status line as a column of rows. iPlace is passed by ref to every
        /// DrawStatusLine call, so each call sees the position left by the call before it, and the
        /// order of calls here is the order the rows appear. The mainMenuForm parameter hides the
        /// field, so the form passed in is the one read, not the one stored by the constructor.
        /// </summary>
        internal void DrawGPSStatus(MainMenuForm mainMenuForm, Graphics graphics)
        {
            // Shared row cursor for the whole method. It must not be reset between rows, or later
            // rows would land on top of earlier ones.
            int iPlace = 0;
            

            mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.allTextStrings.GPS_NumberOfSatellites, mainMenuForm.gpsInformation.NumberOfSatellites.ToString(), ref iPlace, mainMenuForm, graphics, UsefulGPSMethods.GetStatusLineConditionNumberOfSatellites(mainMenuForm.gpsInformation.NumberOfSatellites));

            mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.allTextStrings.GPS_FixQuality, mainMenuForm.gmc.getStringsMethods.GetFixQuality(mainMenuForm.gpsInformation.GetFixQuality), ref iPlace, mainMenuForm, graphics, UsefulGPSMethods.GetStatusLineConditionFixQuality(mainMenuForm.gpsInformation.GetFixQuality));


            // The third row depends on the NMEA format. LLQ and the PJK/HRP formats show antenna-1
            // position quality, judged against fMaxAcceptable_PositionQuality. The GGA family
            // shows HDOP, judged against fMaxAcceptable_HDOP, under a label chosen by GetDopValue.
            // Any other format, ORP for example, adds no row here.
            switch (mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat)
            {
                case NMEAFormat.LLQ:
                case NMEAFormat.PJK:
                case NMEAFormat.PJK_and_HDT:
                case NMEAFormat.HRP_and_LLQ:

                    mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.allTextStrings.GPS_PositionQuality, mainMenuForm.gpsInformation.PositionQualityAnt1.ToString(), ref iPlace, mainMenuForm, graphics, UsefulGPSMethods.GetStatusLineConditionPositionQualityAnt(mainMenuForm.gpsInformation.PositionQualityAnt1,mainMenuForm.gpsInformation.positionSystemStruct.fMaxAcceptable_PositionQuality));

                    break;

                case NMEAFormat.GGA_Local:
                case NMEAFormat.HRP_and_GGA:
                case NMEAFormat.GGA:
                case NMEAFormat.HDT_and_GGA:
                case NMEAFormat.PTPSR_And_GGA:

                        // The HDOP value comes from extractGPSInfoCOM1, not from gpsInformation
                        // directly, and is shown with the default ToString formatting.
                        mainMenuForm.gmc.drawStringMet.DrawStatusLine(UsefulStringMethods.GetDopValue(mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat, mainMenuForm), mainMenuForm.gpsInformation.extractGPSInfoCOM1.fHDOP.ToString(), ref iPlace, mainMenuForm, graphics, UsefulGPSMethods.GetStatusLineConditionHDOP(mainMenuForm.gpsInformation.extractGPSInfoCOM1.fHDOP,mainMenuForm.gpsInformation.positionSystemStruct.fMaxAcceptable_HDOP));
               
                    break;
            }

            // A heading row appears only when both tests pass: the format is one of the three that
            // pair a heading sentence with GGA, and the system type is Double_GPS. Inside, only
            // the OK and Invalid heading statuses add a row; any other status adds nothing.
            if (mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat == NMEAFormat.HDT_and_GGA || mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat == NMEAFormat.PTPSR_And_GGA || mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat == NMEAFormat.HRP_and_GGA)
            {
                if (mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem == TypeOfPositionSystem.Double_GPS)
                {
                    switch (mainMenuForm.gpsInformation.extractGPSInfoCOM1.HeadingStatus)
                    {
                        case HeadingStatusEnum.OK:

                            mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.allTextStrings.GPS_Heading, mainMenuForm.allTextStrings.Navigation_OK, ref iPlace, mainMenuForm, graphics, UsefulGPSMethods.GetStatusLineConditionHeading(mainMenuForm.gpsInformation.extractGPSInfoCOM1.HeadingStatus));
                           
                            break;

                        case HeadingStatusEnum.Invalid:

                            // An invalid heading reuses the License_NotValid text as the shown
                            // value, while the colour condition still comes from the heading
                            // status.
                            mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.allTextStrings.GPS_Heading, mainMenuForm.allTextStrings.License_NotValid, ref iPlace, mainMenuForm, graphics, UsefulGPSMethods.GetStatusLineConditionHeading(mainMenuForm.gpsInformation.extractGPSInfoCOM1.HeadingStatus));
                            
                            break;
                    }
                }
            }

            // Only PTPSR_And_GGA adds a heading RMS row. The label is the heading label with "
            // RMS" appended. The shown text is HeadingRMS, while the condition compares the
            // numeric FHeadingRMS with HeadingRMSThresshold.
            if (mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat == NMEAFormat.PTPSR_And_GGA)
            {
                mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.allTextStrings.GPS_Heading + " RMS", mainMenuForm.gpsInformation.extractGPSInfoCOM1.HeadingRMS, ref iPlace, mainMenuForm, graphics, UsefulGPSMethods.GetStatusLineConditionHeadingRMS(mainMenuForm.gpsInformation.extractGPSInfoCOM1.FHeadingRMS,mainMenuForm.gpsInformation.extractGPSInfoCOM1.HeadingRMSThresshold));
            }

            // The correction-data age row is skipped for ORP. The text appends "s" to the age, so
            // 3 shows as "3s". The colour comes from the age value held in extractGPSInfoCOM1.
            if(mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat!= NMEAFormat.ORP)
                mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.allTextStrings.GPS_CorrectionData, mainMenuForm.gpsInformation.TimeInSecondsSinceLastDGPSUpdate + "s", ref iPlace, mainMenuForm, graphics, UsefulGPSMethods.GetStatusLineConditionGPS_CorrectionData(mainMenuForm.gpsInformation.extractGPSInfoCOM1.TimeInSecondsSinceLastDGPSUpdate));

            // The correction type row is drawn for every format and always with condition OK. Its
            // text comes from the configured CorrectionSignalSource.
            mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.allTextStrings.GPS_TypeOfCorrection, mainMenuForm.gmc.getStringsMethods.ReturnRefSignalString(mainMenuForm.gpsInformation.positionSystemStruct.CorrectionSignalSource,mainMenuForm), ref iPlace, mainMenuForm, graphics, StatusLineCondition.OK);

            // The remaining rows depend on the correction source. Base adds a station ID row and a
            // correction format row, plus a frequency row for ZalriVia GNSS. CPOS adds format and
            // NTRIP rows, and only for ZalriVia GNSS. Any other source adds nothing more.
            switch (mainMenuForm.gpsInformation.positionSystemStruct.CorrectionSignalSource)
            {
                case ZalriVia.Enums.CorrectionSignalSource.Base:

                    mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.allTextStrings.GPS_BaszenlaLor + " " + mainMenuForm.allTextStrings.GPS_ID, mainMenuForm.gpsInformation.extractGPSInfoCOM1.StationIdNumber, ref iPlace, mainMenuForm, graphics,  StatusLineCondition.OK);

                    mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.allTextStrings.GPS_CorrectionFormat, mainMenuForm.gmc.getStringsMethods.GetCorrectionFormat(mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.correctionSignal,mainMenuForm), ref iPlace, mainMenuForm, graphics, StatusLineCondition.OK);

                    // The frequency is read from baseSettings.sChannelFrequency. Cell settings are
                    // never consulted in this branch.
                    if (UsefulBoolMethods.IsZalriViaGNSS(mainMenuForm))
                        mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.allTextStrings.GPS_Frequency, mainMenuForm.gmc.getStringsMethods.GetVeltebexFrequency(mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.sChannelFrequency), ref iPlace, mainMenuForm, graphics, StatusLineCondition.OK);

                    break;

                case ZalriVia.Enums.CorrectionSignalSource.CPOS:

                    if (UsefulBoolMethods.IsZalriViaGNSS(mainMenuForm))
                    {
                        mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.allTextStrings.GPS_CorrectionFormat, mainMenuForm.gmc.getStringsMethods.GetCorrectionFormat(mainMenuForm.gpsInformation.positionSystemStruct.cellSettings.correctionSignal, mainMenuForm), ref iPlace, mainMenuForm, graphics, StatusLineCondition.OK);

                        
                        // This is the only row whose condition depends on the live NTRIP client
                        // state of GnssController.rover rather than on parsed GPS data.
                        mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.allTextStrings.GPS_NTRIP, mainMenuForm.gmc.getStringsMethods.GetNtripStatus(mainMenuForm.GnssController.rover.NtripClientStatus), ref iPlace, mainMenuForm, graphics, UsefulGPSMethods.GetStatusLineConditionNtripStatus(mainMenuForm.GnssController.rover.NtripClientStatus));
                    }

                    break;
            }


        }

        #endregion


        /// <summary>
        /// Draws a red X straight onto the given bitmap and returns the same object, not a copy.
        /// Each stroke is 10 wide and runs between points inset 10 px from the corners. For a
        /// 100x80 bitmap the strokes run (10,10)-(90,70) and (90,10)-(10,70).
        /// </summary>
        internal Bitmap GetPictureWithCross(Bitmap b)
        {
            Graphics g = Graphics.FromImage(b);
           g.DrawLine(new Pen(Color.Red,10), 10, 10, b.Width-10, b.Height-10);
           g.DrawLine(new Pen(Color.Red, 10), b.Width - 10, 10, 10, b.Height - 10);
           // Only the Graphics wrapper is released here; the bitmap stays with the caller, now
           // with the cross drawn on it.
           g.Dispose();
           return b;
            

        }


        /// <summary>
        /// Zero vector passed by value as the extra offset argument to every
        /// ConvertToPointsOnScreen call in this class. Nothing in this class assigns it after
        /// construction.
        /// </summary>
        private Vector3 drawGroundHelpVector = new Vector3(0, 0, 0);
     
        /// <summary>
        /// Draws a double-ended arrow for a vertical shaft with UpperEnd above DownwardEnd. The
        /// head strokes use fixed ±10 px offsets and do not turn with the line. For UpperEnd
        /// (50,20) the top strokes end at (60,30) and (40,30).
        /// </summary>
        internal void DrawStandingRedArrow(Point UpperEnd, Point DownwardEnd, Graphics graphics)
        {
            int iLengthArrowPieces;
            Pen redPen;

            iLengthArrowPieces=10;
            redPen = new Pen(Color.Red, 2);

            // The shaft is drawn first; the four head strokes below all start at one of its ends.
            graphics.DrawLine(redPen, UpperEnd.X, UpperEnd.Y, DownwardEnd.X, DownwardEnd.Y);//upright from upper

            // Both top strokes go 10 px down, one to each side, so the head at UpperEnd opens
            // downward, toward the shaft.
            graphics.DrawLine(redPen, UpperEnd.X, UpperEnd.Y, UpperEnd.X + iLengthArrowPieces, UpperEnd.Y + iLengthArrowPieces);//upright to left
            graphics.DrawLine(redPen, UpperEnd.X, UpperEnd.Y, UpperEnd.X - iLengthArrowPieces, UpperEnd.Y + iLengthArrowPieces);//upright to right

            // Both bottom strokes go 10 px up, so the head at DownwardEnd opens upward, toward the
            // shaft. Together the two heads point away from each other.
            graphics.DrawLine(redPen, DownwardEnd.X, DownwardEnd.Y, DownwardEnd.X + iLengthArrowPieces, DownwardEnd.Y - iLengthArrowPieces);//upright from under
            graphics.DrawLine(redPen, DownwardEnd.X, DownwardEnd.Y, DownwardEnd.X - iLengthArrowPieces, DownwardEnd.Y - iLengthArrowPieces);//upright from under

        }
        /// <summary>
        /// Double-ended arrow whose heads follow the shaft's angle. The head offsets are worked out
        /// once at SecondEnd. At FirstEnd the same offsets are subtracted, which mirrors them to
        /// point back along the shaft from the other end.
        /// </summary>
        internal void DrawRedArrow(Point FirstEnd, Point SecondEnd, Graphics graphics)
        {
            int iLengthArrowPieces;
            Pen redPen;
            int diffX, diffY;
            double dRotationOfArrow, dAngleOfAnglePieces;
            iLengthArrowPieces = 10;
            redPen = new Pen(Color.Red, 2);

         

            // Angle of the vector from SecondEnd to FirstEnd. Example: FirstEnd (0,0) and
            // SecondEnd (100,0) give atan2(0,-100) = π, so the strokes at SecondEnd lean back
            // toward FirstEnd.
            dRotationOfArrow = Math.Atan2(FirstEnd.Y - SecondEnd.Y, FirstEnd.X - SecondEnd.X);

            // A quarter turn halved: each head stroke sits 45° either side of the shaft's reverse
            // direction.
            dAngleOfAnglePieces = Math.PI / 4;

            // Continuing the example, π+π/4 gives sin and cos of about -0.707. Times 10 and
            // rounded, that is (-7,-7), so the first stroke at SecondEnd ends at (93,-7). The
            // π-π/4 pair below gives (-7,7), ending at (93,7).
            diffY = (int)Math.Round(iLengthArrowPieces * Math.Sin(dRotationOfArrow + dAngleOfAnglePieces), 0);
            diffX = (int)Math.Round(iLengthArrowPieces*Math.Cos(dRotationOfArrow+dAngleOfAnglePieces),0);


            int diffY2 = (int)Math.Round(iLengthArrowPieces * Math.Sin(dRotationOfArrow - dAngleOfAnglePieces), 0);
            int diffX2 = (int)Math.Round(iLengthArrowPieces * Math.Cos(dRotationOfArrow - dAngleOfAnglePieces), 0);
          
            graphics.DrawLine(redPen, FirstEnd.X, FirstEnd.Y, SecondEnd.X,SecondEnd.Y);//upright from upper

            graphics.DrawLine(redPen, SecondEnd.X, SecondEnd.Y, SecondEnd.X+diffX, SecondEnd.Y+diffY);//upright to left
            graphics.DrawLine(redPen, SecondEnd.X, SecondEnd.Y, SecondEnd.X+diffX2, SecondEnd.Y+diffY2);//upright to right

            // Subtracting the offsets turns them around. In the example the FirstEnd strokes end
            // at (7,7) and (7,-7), pointing back toward SecondEnd.
            graphics.DrawLine(redPen, FirstEnd.X, FirstEnd.Y, FirstEnd.X - diffX, FirstEnd.Y - diffY);//upright from under
            graphics.DrawLine(redPen, FirstEnd.X, FirstEnd.Y, FirstEnd.X - diffX2, FirstEnd.Y - diffY2);//upright from under
            
        }

        /// <summary>
        /// Single-headed arrow with the head at SecondEnd, using the same angle maths as
        /// DrawRedArrow. The head length 10 and pen width 2 are passed through AdjustToScreenSize,
        /// and the pen takes the caller's colour. The tail at FirstEnd has no strokes.
        /// </summary>
        internal void DrawArrowWithColor(Point FirstEnd, Point SecondEnd, Graphics graphics, Color color)
        {
            int iLengthArrowPieces;
            Pen redPen;
            int diffX, diffY;
            double dRotationOfArrow, dAngleOfAnglePieces;
            // The width is rounded to whole pixels after scaling, so a scale result such as 2.6
            // gives a 3 px pen.
            iLengthArrowPieces = SizeAndLocationClass.AdjustToScreenSize(10);
            redPen = new Pen(color, (float)Math.Round(SizeAndLocationClass.AdjustToScreenSize(2f),0));



            dRotationOfArrow = Math.Atan2(FirstEnd.Y - SecondEnd.Y, FirstEnd.X - SecondEnd.X);

            dAngleOfAnglePieces = Math.PI / 4;

            diffY = (int)Math.Round(iLengthArrowPieces * Math.Sin(dRotationOfArrow + dAngleOfAnglePieces), 0);
            diffX = (int)Math.Round(iLengthArrowPieces * Math.Cos(dRotationOfArrow + dAngleOfAnglePieces), 0);


            int diffY2 = (int)Math.Round(iLengthArrowPieces * Math.Sin(dRotationOfArrow - dAngleOfAnglePieces), 0);
            int diffX2 = (int)Math.Round(iLengthArrowPieces * Math.Cos(dRotationOfArrow - dAngleOfAnglePieces), 0);

            graphics.DrawLine(redPen, FirstEnd.X, FirstEnd.Y, SecondEnd.X, SecondEnd.Y);//upright from upper

            graphics.DrawLine(redPen, SecondEnd.X, SecondEnd.Y, SecondEnd.X + diffX, SecondEnd.Y + diffY);//upright to left
            graphics.DrawLine(redPen, SecondEnd.X, SecondEnd.Y, SecondEnd.X + diffX2, SecondEnd.Y + diffY2);//upright to right

        }
        /// <summary>
        /// Draws the label with its top-left corner at the given point, in the scaled 14 pt font
        /// and the white palette colour. It is used as the label step of the map-view index-point
        /// drawing below.
        /// </summary>
        internal void DrawTextPoints(Graphics graphicsIncoming, Point pPointIncoming, string sText)
        {
            graphicsIncoming.DrawString(sText, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_14f), new SolidBrush(ColorDP.ZalriViaWhite), pPointIncoming.X, pPointIncoming.Y);
        }
        /// <summary>
        /// Projects the vectors to screen and joins them as one polyline. A vertex behind the
        /// camera is not projected directly. Instead, points are marched from its neighbour toward
        /// it, 10 world units at a time, and each one is added as a vertex until a projection falls
        /// off the screen. The on-screen test reads the form field, not camClass.
        /// </summary>
        internal void drawLineTwoCoordinatesOnly(Graphics graphicsIncoming, Vector3[] vectorArrayIncoming, Color colorIncoming, CameraVariablesClass camClass, float fPenWidth)
        {

            // With fewer than two vectors there is nothing to join, and nothing at all is drawn.
            if (vectorArrayIncoming.Length > 1)
            {
                List<Point> pointList;
                Point[] pPointArray;
                int i;

                pPointArray = new Point[vectorArrayIncoming.Length];
                 pointList = new List<Point>();


                for (i = 0; i < vectorArrayIncoming.Length; i++)
                {



                    // A point in front of the camera projects directly, and its screen point is
                    // added to the polyline in input order.
                    if (UsefulBoolMethods.InFrontOfCamera(vectorArrayIncoming[i], camClass))
                    {
                        pPointArray[i] = new Point();

                        Three_D_Functions_Class.ConvertToPointsOnScreen(vectorArrayIncoming[i], ref pPointArray[i], drawGroundHelpVector, Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);
                        pointList.Add(pPointArray[i]);

                        // Point is a value type, so pointList already holds its own copy.
                        // Resetting the array slot does not change what gets drawn.
                        pPointArray[i] = new Point();

                    }
                    else
                    {

                        Vector3 vTemporary, vDifferenceDisplacement;

                        vTemporary = new Vector3(0, 0, 0);
                        vDifferenceDisplacement = new Vector3(0, 0, 0);
                        Point pReferencePoint;
                        
                       pReferencePoint = new Point();



                        // The neighbour is index 1 for index 0, and index 0 for index 1.
                        // vTemporary starts at that neighbour, and vDifferenceDisplacement points
                        // from it to the hidden vertex.
                        if (i == 0)
                        {
                            vTemporary = vectorArrayIncoming[i + 1];
                            vDifferenceDisplacement = Vector3.Subtract(vectorArrayIncoming[i], vectorArrayIncoming[i + 1]);
                        }
                        if (i == 1)
                        {
                            vTemporary = vectorArrayIncoming[i - 1];
                            vDifferenceDisplacement = Vector3.Subtract(vectorArrayIncoming[i], vectorArrayIncoming[i - 1]);

                        }

                        // Normalising and scaling to 10 makes every step 10 world units long,
                        // whatever the real gap. A gap of (0,0,40) becomes (0,0,10).
                        vDifferenceDisplacement.Normalize();
                        vDifferenceDisplacement.Multiply(10);

                        // The first probe lies one step past the neighbour, toward the hidden
                        // vertex.
                        vTemporary.Add(vDifferenceDisplacement);

                        Three_D_Functions_Class.ConvertToPointsOnScreen(vTemporary, ref pReferencePoint, drawGroundHelpVector, Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);
                        pointList.Add(pReferencePoint);
                       
                        // Keeps stepping while the newest projection is still on screen. The last
                        // point added is therefore the first one that left the screen, which
                        // carries the drawn line out to the screen edge.
                        while (UsefulBoolMethods.PointOnScreen(pReferencePoint,mainMenuForm))
                        {

                            vTemporary.Add(vDifferenceDisplacement);
                            Three_D_Functions_Class.ConvertToPointsOnScreen(vTemporary, ref pReferencePoint, drawGroundHelpVector, Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);
                            pointList.Add(pReferencePoint);
                        }
                     
                    }
              
               }

                 // Consecutive list entries are joined in order, so every probe point added above
                 // becomes a vertex of the drawn polyline.
                 Point[] myPoints = pointList.ToArray();

               Pen myPen = new Pen(colorIncoming, fPenWidth);
               for (int j = 0; j < myPoints.Length - 1; j++)
                    graphicsIncoming.DrawLine(myPen, myPoints[j].X, myPoints[j].Y, myPoints[j + 1].X, myPoints[j + 1].Y);



             // The pen and both temporary collections go through the shared dispose helper once
             // drawing ends.
             UseFulDisposeMethods.Dispose(ref myPen);
             UseFulDisposeMethods.Dispose(ref myPoints);
             UseFulDisposeMethods.Dispose(ref pointList);
}
        }
        /// <summary>
        /// Map-view counterpart of drawLineTwoCoordinatesOnly. All vectors are projected in one
        /// Map_Functions_Class call, with no behind-camera handling. A segment that fails
        /// LineOnScreen is skipped whole, not extended.
        /// </summary>
        internal void drawLineTwoCoordinatesOnlyMapView(Graphics graphicsIncoming, Vector3[] vectorArrayIncoming, Color colorIncoming,ZalriVia.CameraVariablesClass camClass, float fPenWidth)
        {
            if (vectorArrayIncoming.Length > 1)
            {
                Point[] pPointArray;
                int i;

                pPointArray = new Point[vectorArrayIncoming.Length];

                // Fills pPointArray one-to-one with the input vectors, so index i on screen
                // belongs to vector i.
                Map_Functions_Class.ConvertToPointsOnScreen(vectorArrayIncoming, ref pPointArray, camClass);


                Pen myPen = new Pen(colorIncoming, fPenWidth);
                for (i = 0; i < pPointArray.Length - 1; i++)
                {
                    // The test looks at both ends of the segment together. A segment that fails it
                    // leaves a gap in the line, and the polyline carries on from the next segment.
                    if (UsefulBoolMethods.LineOnScreen(pPointArray[i], pPointArray[i + 1], mainMenuForm))
                    {
                        graphicsIncoming.DrawLine(myPen, pPointArray[i].X, pPointArray[i].Y, pPointArray[i + 1].X, pPointArray[i + 1].Y);
                    }
                }
                UseFulDisposeMethods.Dispose(ref myPen);
                UseFulDisposeMethods.Dispose(ref pPointArray);

            }
        }
        /// <summary>
        /// Draws a vertical axis from Origo down to YAxisEnd and a horizontal axis from there to
        /// XAxisEnd, each with a filled triangle at its far end. Example: a 200x140 rectangle at
        /// (0,0), with both quotients equal to 20, gives Origo (20,20), YAxisEnd (20,120) and
        /// XAxisEnd (180,120).
        /// </summary>
        internal void DrawXYAxis(Graphics gIncoming, System.Drawing.Rectangle recToDrawIn)
        {
            Point Origo = new Point(recToDrawIn.X + UsefulMathMethods.DivideInt(recToDrawIn.Width, 10d), recToDrawIn.Y + UsefulMathMethods.DivideInt(recToDrawIn.Height, 7d));
            Point YAxisEnd = new Point(Origo.X, recToDrawIn.Y + recToDrawIn.Height - UsefulMathMethods.DivideInt(recToDrawIn.Height, 7d));
            // The right-hand margin of the horizontal axis is taken from the height divided by 7,
            // not from the width.
            Point XAxisEnd = new Point(recToDrawIn.X + recToDrawIn.Width - UsefulMathMethods.DivideInt(recToDrawIn.Height, 7d), YAxisEnd.Y);

            gIncoming.DrawLine(new Pen(ColorDP.ZalriViaWhite, 2f), Origo.X, Origo.Y, YAxisEnd.X, YAxisEnd.Y);
            gIncoming.DrawLine(new Pen(ColorDP.ZalriViaWhite, 2f), XAxisEnd.X, XAxisEnd.Y, YAxisEnd.X, YAxisEnd.Y);

            // One three-point array is reused for both arrowheads. It is filled and drawn for the
            // top head before being overwritten for the right one.
            Point[] Pt = new Point[3];
            Pt[0] = new Point(Origo.X-SizeAndLocationClass.AdjustToScreenSize(5,false), Origo.Y);
            Pt[1] = new Point(Origo.X, Origo.Y-SizeAndLocationClass.AdjustToScreenSize(5,false));
            Pt[2] = new Point(Origo.X + SizeAndLocationClass.AdjustToScreenSize(5, false), Origo.Y);
            gIncoming.FillPolygon(new SolidBrush(ColorDP.ZalriViaWhite), Pt);
            // The string from GetXAxisProperly labels the upward axis, drawn 5 scaled px right of
            // and below its tip. The layout rectangle is the full screen size, so the text is
            // neither wrapped nor clipped.
            gIncoming.DrawString(mainMenuForm.gmc.getStringsMethods.GetXAxisProperly(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(ColorDP.ZalriViaWhite), new RectangleF(Origo.X + SizeAndLocationClass.AdjustToScreenSize(5,false), Origo.Y + SizeAndLocationClass.AdjustToScreenSize(5,false), mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height));
            Pt[0] = new Point(XAxisEnd.X, XAxisEnd.Y-SizeAndLocationClass.AdjustToScreenSize(5,false));
            Pt[1] = new Point(XAxisEnd.X + SizeAndLocationClass.AdjustToScreenSize(5, false), XAxisEnd.Y);
            Pt[2] = new Point(XAxisEnd.X, XAxisEnd.Y + SizeAndLocationClass.AdjustToScreenSize(5, false));
            // The label is measured first so that its bottom-right corner can sit 5 scaled px up
            // and left of the horizontal axis tip.
            SizeF Size2 = gIncoming.MeasureString(mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f));
            gIncoming.FillPolygon(new SolidBrush(ColorDP.ZalriViaWhite), Pt);
            gIncoming.DrawString(mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(ColorDP.ZalriViaWhite), new RectangleF(XAxisEnd.X - SizeAndLocationClass.AdjustToScreenSize(5, false) - Size2.Width, XAxisEnd.Y - SizeAndLocationClass.AdjustToScreenSize(5, false) - Size2.Height, mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height));

        }

        /// <summary>
        /// Draws the hourglass at design position (280,180), scaled by location and width. Every
        /// pixel matching the fixed key colour is left out, so the background shows through those
        /// pixels.
        /// </summary>
        internal void DrawHourGlas(Graphics gIncoming, Bitmap bIncoming)
        {
            ImageAttributes IAHourGlas = new ImageAttributes();
            IAHourGlas.SetColorKey(Color.FromArgb(62, 113, 8), Color.FromArgb(62, 113, 8));
            gIncoming.DrawImage(bIncoming, SizeAndLocationClass.AdjustToScreenSize(new Rectangle(280, 180, bIncoming.Width, bIncoming.Height), SizeAndLocationClass.AdjustMentType.LocationAndWidth), 0, 0, bIncoming.Width, bIncoming.Height, GraphicsUnit.Pixel, IAHourGlas);
        }

        /// <summary>
        /// Same keyed hourglass, on top of a filled green frame. In design units the frame starts
        /// 20 px up and left of the image and is 40 px larger in each dimension. The frame is
        /// scaled with NotLocation and the image with LocationAndWidth.
        /// </summary>
        internal void DrawHourGlasWithFrame(Graphics gIncoming, Bitmap bIncoming)
        {
            ImageAttributes IAHourGlas = new ImageAttributes();
            IAHourGlas.SetColorKey(Color.FromArgb(62, 113, 8), Color.FromArgb(62, 113, 8));

            // The frame is drawn before the image; otherwise its green fill would cover the
            // hourglass.
            DrawGreenFrame(gIncoming, SizeAndLocationClass.AdjustToScreenSize(new Rectangle(260, 160, bIncoming.Width + 40, bIncoming.Height + 40), SizeAndLocationClass.AdjustMentType.NotLocation), true);

            gIncoming.DrawImage(bIncoming, SizeAndLocationClass.AdjustToScreenSize(new Rectangle(280, 180, bIncoming.Width, bIncoming.Height), SizeAndLocationClass.AdjustMentType.LocationAndWidth), 0, 0, bIncoming.Width, bIncoming.Height, GraphicsUnit.Pixel, IAHourGlas);
        }

        /// <summary>
        /// Fills the whole picture box with a green frame inset 5 px and writes the message in a
        /// scaled 30 pt font at scaled (30,50). The hourglass is placed by PutInMiddle from the
        /// box's width and height, keyed the same way as the other hourglass draws.
        /// </summary>
        internal void DrawHourGlasWithFrameEntireWindow(Graphics gIncoming, Bitmap bIncoming, PictureBox pbIncoming, string sIncoming)
        {
            ImageAttributes IAHourGlas = new ImageAttributes();
            IAHourGlas.SetColorKey(Color.FromArgb(62, 113, 8), Color.FromArgb(62, 113, 8));
            DrawGreenFrame(gIncoming, new Rectangle(5, 5, pbIncoming.Width - 10, pbIncoming.Height - 10), true);

            gIncoming.DrawString(sIncoming, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_30f), new SolidBrush(Color.FromArgb(243, 241, 193)), SizeAndLocationClass.AdjustToScreenSize(30f), SizeAndLocationClass.AdjustToScreenSize(50f));

            gIncoming.DrawImage(bIncoming, UsefulMathMethods.PutInMiddle(bIncoming, pbIncoming.Width, pbIncoming.Height,mainMenuForm), 0, 0, bIncoming.Width, bIncoming.Height, GraphicsUnit.Pixel, IAHourGlas);
        }

        /// <summary>
        /// Paints the rectangle grey, then a brown polygon below a line through its middle with
        /// slope fGrade. Corners are worked out relative to the rectangle's own origin and shifted
        /// afterward. Screen Y grows downward, so a positive grade puts the line's right end lower.
        /// </summary>
        internal void DrawGrade(Graphics gIncoming, float fGrade, System.Drawing.Rectangle recToDrawIn)
        {
            gIncoming.FillRectangle(new SolidBrush(ColorDP.ZalriViaGrey), recToDrawIn);

            Point pMiddlePoint = UsefulMathMethods.GetMiddlePointWOrigoUpperLeft(recToDrawIn);
            // Vertical drop from the middle to either side. With middle (50,30) and grade 0.2 the
            // drop is 10.
            int iDirectionProperly = (int)Math.Round((pMiddlePoint.X * fGrade), 0);

            Point[] pNeededScreenPoints = new Point[4];
            // If the drop plus the middle height exceeds the rectangle height, the line leaves
            // through the top and bottom instead of the sides. Example, 100x60 with grade 2: the
            // drop is 100, and 100+30 > 60.
            if (Math.Abs(iDirectionProperly) + pMiddlePoint.Y > recToDrawIn.Height)
            {

                pNeededScreenPoints[0] = new Point();
                pNeededScreenPoints[0].X = pMiddlePoint.X + (int)Math.Round((pMiddlePoint.Y / (double)fGrade), 0);
                pNeededScreenPoints[0].Y = recToDrawIn.Height;

                pNeededScreenPoints[1] = new Point();
                pNeededScreenPoints[1].X = pMiddlePoint.X - (int)Math.Round((pMiddlePoint.Y / (double)fGrade), 0);
                pNeededScreenPoints[1].Y = 0;

                // Continuing grade 2: the bottom crossing is at x = 50+30/2 = 65 and the top one
                // at 35. Because 65 lies right of the middle, the polygon is closed through the
                // left corners: (65,60),(35,0),(0,0),(0,60).
                if (pNeededScreenPoints[0].X > pMiddlePoint.X)
                {
                    pNeededScreenPoints[2] = new Point();
                    pNeededScreenPoints[2].X = 0;
                    pNeededScreenPoints[2].Y = 0;
                    pNeededScreenPoints[3] = new Point();
                    pNeededScreenPoints[3].X = 0;
                    pNeededScreenPoints[3].Y = recToDrawIn.Height;

                }
                else
                {
                    pNeededScreenPoints[2] = new Point();
                    pNeededScreenPoints[2].X = recToDrawIn.Width;
                    pNeededScreenPoints[2].Y = 0;
                    pNeededScreenPoints[3] = new Point();
                    pNeededScreenPoints[3].X = recToDrawIn.Width;
                    pNeededScreenPoints[3].Y = recToDrawIn.Height;


                }
            }
            else
            {
                // Gentle slope: the line meets both sides. For grade 0.2 the polygon is
                // (0,20),(0,60),(100,60),(100,40).
                pNeededScreenPoints[0].X = 0;
                pNeededScreenPoints[0].Y = pMiddlePoint.Y - (int)Math.Round((pMiddlePoint.X * fGrade), 0);

                pNeededScreenPoints[1].X = 0;
                pNeededScreenPoints[1].Y = recToDrawIn.Height;

                pNeededScreenPoints[2].X = recToDrawIn.Width;
                pNeededScreenPoints[2].Y = recToDrawIn.Height;

                pNeededScreenPoints[3].X = recToDrawIn.Width;
                pNeededScreenPoints[3].Y = pMiddlePoint.Y + (int)Math.Round((pMiddlePoint.X * fGrade), 0);
            }
            // Each corner is passed to Add together with the rectangle. The corners above are
            // measured from the rectangle's own top-left, which is (0,0) in that frame.
            for (int i = 0; i < pNeededScreenPoints.Length; i++)
                UsefulMathMethods.Add(ref pNeededScreenPoints[i], recToDrawIn);

            gIncoming.FillPolygon(new SolidBrush(ColorDP.ZalriViaBrown), pNeededScreenPoints);


        
        }
        /// <summary>
        /// Splits a rectangle-sized area into seven parallel bands, each a four-corner polygon, for
        /// DrawDirection to shade. The bands are horizontal-ish strips when the adjusted angle is
        /// within π/4 of 0 or π, and vertical-ish strips otherwise. Band corners deliberately
        /// extend past the rectangle so that the bands cover all of it at any slope.
        /// </summary>
        private Point[][] GetDirectionPointArrays(float fDirection, float fGrade, System.Drawing.Rectangle rectangle)
        {
            // A negative grade turns the direction half a turn. The bands then slope the other
            // way, and the shading order flips with them.
            float fDirectionToMakeWithGradeToo = fDirection;
            if (fGrade < 0)
            {
                fDirectionToMakeWithGradeToo = (float)(Math.PI + fDirection);
            }

            // Brings the angle into one turn, centred on zero, before the π/4 band tests below.
            fDirectionToMakeWithGradeToo = UsefulMathMethods.GetAngleToBetweenMinus180And180(fDirectionToMakeWithGradeToo);

            // All seven bands get four corners each. Every angle case below assigns all 28 points,
            // but the index order depends on which way the bands run.
            Point[][] pPointArray = new Point[7][];
            pPointArray[0] = new Point[4];
            pPointArray[1] = new Point[4];
            pPointArray[2] = new Point[4];
            pPointArray[3] = new Point[4];
            pPointArray[4] = new Point[4];
            pPointArray[5] = new Point[4];
            pPointArray[6] = new Point[4];

            // First case, 0 to π/4: horizontal strips whose right edge sits rightPlace lower than
            // the left edge. The top strip gets index 6, which DrawDirection shades lightest.
            if (Math.Abs(fDirectionToMakeWithGradeToo) <= Math.PI / 4 && fDirectionToMakeWithGradeToo>=0)
            { 

                Point Origo;int Step;
                Origo = new Point();
            // Example: width 100, height 70 and angle π/8 (tan ≈ 0.414) give rightPlace 41.
            int rightPlace= (int)Math.Round(rectangle.Width * Math.Tan(fDirectionToMakeWithGradeToo), 0);
            if (rightPlace < 0)
            {
                Step = (int)Math.Ceiling((double)(rectangle.Height - (double)rightPlace) / 7);
                Origo = new Point(0, 0);

            }
            else
            {
                // Continuing: Step = ceil((70+41)/7) = 16, and Origo is (0,-41). The left edges
                // then fall at -41, -25, … 71 and the right edges 41 lower, at 0 … 112. The seven
                // strips cover the rectangle fully.
                Step =(int)Math.Ceiling((double)(rectangle.Height + (double)rightPlace) / 7);
                Origo = new Point(0, -rightPlace);
            }

            Point PathLength1 = new Point(0, Origo.Y + Step);
            Point PathLength2 = new Point(0, Origo.Y + 2 * Step);
            Point PathLength3 = new Point(0, Origo.Y + 3 * Step);
            Point PathLength4 = new Point(0, Origo.Y + 4 * Step);
            Point PathLength5 = new Point(0, Origo.Y + 5 * Step);
            Point PathLength6 = new Point(0, Origo.Y + 6 * Step);
            Point PathLength7 = new Point(0, Origo.Y + 7 * Step);

            // Right-hand corners are the left ones moved across to the rectangle's width and down
            // by rightPlace.
            Point RigthSideOrigo = new Point(rectangle.Width, Origo.Y + rightPlace);

            Point End1 = new Point(rectangle.Width, PathLength1.Y + rightPlace);
            Point End2 = new Point(rectangle.Width, PathLength2.Y + rightPlace);
            Point End3 = new Point(rectangle.Width, PathLength3.Y + rightPlace);
            Point End4 = new Point(rectangle.Width, PathLength4.Y + rightPlace);
            Point End5 = new Point(rectangle.Width, PathLength5.Y + rightPlace);
            Point End6 = new Point(rectangle.Width, PathLength6.Y + rightPlace);
            Point End7 = new Point(rectangle.Width, PathLength7.Y + rightPlace);


            pPointArray[6][0] = Origo;
            pPointArray[6][1] = RigthSideOrigo;
            pPointArray[6][2] = End1;
            pPointArray[6][3] = PathLength1;


            pPointArray[5][0] = PathLength1;
            pPointArray[5][1] = End1;
            pPointArray[5][2] = End2;
            pPointArray[5][3] = PathLength2;

            pPointArray[4][0] = PathLength2;
            pPointArray[4][1] = End2;
            pPointArray[4][2] = End3;
            pPointArray[4][3] = PathLength3;

            pPointArray[3][0] = PathLength3;
            pPointArray[3][1] = End3;
            pPointArray[3][2] = End4;
            pPointArray[3][3] = PathLength4;

            pPointArray[2][0] = PathLength4;
            pPointArray[2][1] = End4;
            pPointArray[2][2] = End5;
            pPointArray[2][3] = PathLength5;

            pPointArray[1][0] = PathLength5;
            pPointArray[1][1] = End5;
            pPointArray[1][2] = End6;
            pPointArray[1][3] = PathLength6;

            pPointArray[0][0] = PathLength6;
            pPointArray[0][1] = End6;
            pPointArray[0][2] = End7;
            pPointArray[0][3] = PathLength7;
            }
        else
            {
                // Angle within π/4 of ±π: the same strips as the first case, but with index 0 at
                // the top, so the shading runs the other way.
                if (Math.Abs(fDirectionToMakeWithGradeToo) >= 3 * Math.PI / 4)
                {
                    Point Origo; int Step;
                    int rightPlace = (int)Math.Round(rectangle.Width * Math.Tan(fDirectionToMakeWithGradeToo), 0);
                    // rightPlace is capped at the screen width, and the cap always sets a positive
                    // value.
                    if (Math.Abs(rightPlace) > mainMenuForm.ComputerScreenResolution.Width)
                        rightPlace = mainMenuForm.ComputerScreenResolution.Width;

                    // Example: angle 5π/6 (tan ≈ -0.577) and width 100 give rightPlace -58, so
                    // Step = ceil((70+58)/7) = 19. Strips start at y 0 on the left and end 58
                    // higher on the right.
                    if (rightPlace < 0)
                    {
                        Step = (int)Math.Ceiling((double)(rectangle.Height - (double)rightPlace) / 7);
                        Origo = new Point(0, 0);
                    }
                    else
                    {
                        Step = (int)Math.Ceiling((double)(rectangle.Height + (double)rightPlace) / 7);
                        Origo = new Point(0, -rightPlace);
                    }

                    Point PathLength1 = new Point(0, Origo.Y + Step);
                    Point PathLength2 = new Point(0, Origo.Y + 2 * Step);
                    Point PathLength3 = new Point(0, Origo.Y + 3 * Step);
                    Point PathLength4 = new Point(0, Origo.Y + 4 * Step);
                    Point PathLength5 = new Point(0, Origo.Y + 5 * Step);
                    Point PathLength6 = new Point(0, Origo.Y + 6 * Step);
                    Point PathLength7 = new Point(0, Origo.Y + 7 * Step);

                    Point RigthSideOrigo = new Point(rectangle.Width, Origo.Y + rightPlace);

                    Point End1 = new Point(rectangle.Width, PathLength1.Y + rightPlace);
                    Point End2 = new Point(rectangle.Width, PathLength2.Y + rightPlace);
                    Point End3 = new Point(rectangle.Width, PathLength3.Y + rightPlace);
                    Point End4 = new Point(rectangle.Width, PathLength4.Y + rightPlace);
                    Point End5 = new Point(rectangle.Width, PathLength5.Y + rightPlace);
                    Point End6 = new Point(rectangle.Width, PathLength6.Y + rightPlace);
                    Point End7 = new Point(rectangle.Width, PathLength7.Y + rightPlace);

                    pPointArray[0][0] = Origo;
                    pPointArray[0][1] = RigthSideOrigo;
                    pPointArray[0][2] = End1;
                    pPointArray[0][3] = PathLength1;

                    pPointArray[1][0] = PathLength1;
                    pPointArray[1][1] = End1;
                    pPointArray[1][2] = End2;
                    pPointArray[1][3] = PathLength2;

                    pPointArray[2][0] = PathLength2;
                    pPointArray[2][1] = End2;
                    pPointArray[2][2] = End3;
                    pPointArray[2][3] = PathLength3;

                    pPointArray[3][0] = PathLength3;
                    pPointArray[3][1] = End3;
                    pPointArray[3][2] = End4;
                    pPointArray[3][3] = PathLength4;

                    pPointArray[4][0] = PathLength4;
                    pPointArray[4][1] = End4;
                    pPointArray[4][2] = End5;
                    pPointArray[4][3] = PathLength5;

                    pPointArray[5][0] = PathLength5;
                    pPointArray[5][1] = End5;
                    pPointArray[5][2] = End6;
                    pPointArray[5][3] = PathLength6;

                    pPointArray[6][0] = PathLength6;
                    pPointArray[6][1] = End6;
                    pPointArray[6][2] = End7;
                    pPointArray[6][3] = PathLength7;
                }
                else if (Math.Abs(fDirectionToMakeWithGradeToo) <= Math.PI / 4 && fDirectionToMakeWithGradeToo < 0)
                {
                
           int    rightPlace = (int)Math.Round(rectangle.Width * Math.Tan(fDirectionToMakeWithGradeToo), 0);
            
                int Step = (int)Math.Ceiling((double)(rectangle.Height - (double)rightPlace) / 7);
                Point Origo = new Point(0, 0);

           

            Point PathLength1 = new Point(0, Origo.Y + Step);
            Point PathLength2 = new Point(0, Origo.Y + 2 * Step);
            Point PathLength3 = new Point(0, Origo.Y + 3 * Step);
            Point PathLength4 = new Point(0, Origo.Y + 4 * Step);
            Point PathLength5 = new Point(0, Origo.Y + 5 * Step);
            Point PathLength6 = new Point(0, Origo.Y + 6 * Step);
            Point PathLength7 = new Point(0, Origo.Y + 7 * Step);

            Point RigthSideOrigo = new Point(rectangle.Width, Origo.Y + rightPlace);

            Point End1 = new Point(rectangle.Width, PathLength1.Y + rightPlace);
            Point End2 = new Point(rectangle.Width, PathLength2.Y + rightPlace);
            Point End3 = new Point(rectangle.Width, PathLength3.Y + rightPlace);
            Point End4 = new Point(rectangle.Width, PathLength4.Y + rightPlace);
            Point End5 = new Point(rectangle.Width, PathLength5.Y + rightPlace);
            Point End6 = new Point(rectangle.Width, PathLength6.Y + rightPlace);
            Point End7 = new Point(rectangle.Width, PathLength7.Y + rightPlace);


            pPointArray[6][0] = Origo;
            pPointArray[6][1] = RigthSideOrigo;
            pPointArray[6][2] = End1;
            pPointArray[6][3] = PathLength1;


            pPointArray[5][0] = PathLength1;
            pPointArray[5][1] = End1;
            pPointArray[5][2] = End2;
            pPointArray[5][3] = PathLength2;

            pPointArray[4][0] = PathLength2;
            pPointArray[4][1] = End2;
            pPointArray[4][2] = End3;
            pPointArray[4][3] = PathLength3;

            pPointArray[3][0] = PathLength3;
            pPointArray[3][1] = End3;
            pPointArray[3][2] = End4;
            pPointArray[3][3] = PathLength4;

            pPointArray[2][0] = PathLength4;
            pPointArray[2][1] = End4;
            pPointArray[2][2] = End5;
            pPointArray[2][3] = PathLength5;

            pPointArray[1][0] = PathLength5;
            pPointArray[1][1] = End5;
            pPointArray[1][2] = End6;
            pPointArray[1][3] = PathLength6;

            pPointArray[0][0] = PathLength6;
            pPointArray[0][1] = End6;
            pPointArray[0][2] = End7;
            pPointArray[0][3] = PathLength7;
            
            }
            else if (Math.Abs(fDirectionToMakeWithGradeToo) <= Math.PI / 2 && fDirectionToMakeWithGradeToo < 0)
                {
             int  rightPlace = (int)Math.Round(rectangle.Width * Math.Tan(fDirectionToMakeWithGradeToo), 0);
             int Step = (int)Math.Ceiling((double)(rectangle.Height - (double)rightPlace) / 7);
            Point Origo = new Point(0, 0);

            Point PathLength1 = new Point(0, Origo.Y + Step);
            Point PathLength2 = new Point(0, Origo.Y + 2 * Step);
            Point PathLength3 = new Point(0, Origo.Y + 3 * Step);
            Point PathLength4 = new Point(0, Origo.Y + 4 * Step);
            Point PathLength5 = new Point(0, Origo.Y + 5 * Step);
            Point PathLength6 = new Point(0, Origo.Y + 6 * Step);
            Point PathLength7 = new Point(0, Origo.Y + 7 * Step);

            Point RigthSideOrigo = new Point(rectangle.Width, Origo.Y + rightPlace);

            Point End1 = new Point(rectangle.Width, PathLength1.Y + rightPlace);
            Point End2 = new Point(rectangle.Width, PathLength2.Y + rightPlace);
            Point End3 = new Point(rectangle.Width, PathLength3.Y + rightPlace);
            Point End4 = new Point(rectangle.Width, PathLength4.Y + rightPlace);
            Point End5 = new Point(rectangle.Width, PathLength5.Y + rightPlace);
            Point End6 = new Point(rectangle.Width, PathLength6.Y + rightPlace);
            Point End7 = new Point(rectangle.Width, PathLength7.Y + rightPlace);


            pPointArray[6][0] = Origo;
            pPointArray[6][1] = RigthSideOrigo;
            pPointArray[6][2] = End1;
            pPointArray[6][3] = PathLength1;


            pPointArray[5][0] = PathLength1;
            pPointArray[5][1] = End1;
            pPointArray[5][2] = End2;
            pPointArray[5][3] = PathLength2;

            pPointArray[4][0] = PathLength2;
            pPointArray[4][1] = End2;
            pPointArray[4][2] = End3;
            pPointArray[4][3] = PathLength3;

            pPointArray[3][0] = PathLength3;
            pPointArray[3][1] = End3;
            pPointArray[3][2] = End4;
            pPointArray[3][3] = PathLength4;

            pPointArray[2][0] = PathLength4;
            pPointArray[2][1] = End4;
            pPointArray[2][2] = End5;
            pPointArray[2][3] = PathLength5;

            pPointArray[1][0] = PathLength5;
            pPointArray[1][1] = End5;
            pPointArray[1][2] = End6;
            pPointArray[1][3] = PathLength6;

            pPointArray[0][0] = PathLength6;
            pPointArray[0][1] = End6;
            pPointArray[0][2] = End7;
            pPointArray[0][3] = PathLength7;


                }
            else if (fDirectionToMakeWithGradeToo < 0)
                {
                    int whereToBegin = (int)Math.Round(rectangle.Width / Math.Tan(fDirection), 0);
                    int whereToEnd = (int)Math.Ceiling((double)(rectangle.Width + (double)whereToBegin) / 7);

            // The first top corner starts whereToBegin left of the rectangle, so the slanted first
            // strip still covers the top-left area.
            Point PathBegin = new Point(-whereToBegin, 0);
            Point PathEnd1 = new Point(PathBegin.X + whereToEnd, 0);
            Point PathEnd2 = new Point(PathBegin.X + whereToEnd * 2, 0);
            Point PathEnd3 = new Point(PathBegin.X + whereToEnd * 3, 0);
            Point PathEnd4 = new Point(PathBegin.X + whereToEnd * 4, 0);
            Point PathEnd5 = new Point(PathBegin.X + whereToEnd * 5, 0);
            Point PathEnd6 = new Point(PathBegin.X + whereToEnd * 6, 0);
            Point PathEnd7 = new Point(PathBegin.X + whereToEnd * 7, 0);

            Point RigthSideEnd1 = new Point(PathBegin.X + whereToBegin, rectangle.Height);
            Point RigthSideEnd2 = new Point(PathEnd1.X + whereToBegin, rectangle.Height);
            Point RigthSideEnd3 = new Point(PathEnd2.X + whereToBegin, rectangle.Height);
            Point RigthSideEnd4 = new Point(PathEnd3.X + whereToBegin, rectangle.Height);
            Point RigthSideEnd5 = new Point(PathEnd4.X + whereToBegin, rectangle.Height);
            Point RigthSideEnd6 = new Point(PathEnd5.X + whereToBegin, rectangle.Height);
            Point RigthSideEnd7 = new Point(PathEnd6.X + whereToBegin, rectangle.Height);
            Point RigthSideEnd8 = new Point(PathEnd7.X + whereToBegin, rectangle.Height);

            pPointArray[6][0] = PathBegin;
            pPointArray[6][1] = RigthSideEnd1;
            pPointArray[6][2] = RigthSideEnd2;
            pPointArray[6][3] = PathEnd1;

            pPointArray[5][0] = PathEnd1;
            pPointArray[5][1] = RigthSideEnd2;
            pPointArray[5][2] = RigthSideEnd3;
            pPointArray[5][3] = PathEnd2;

            pPointArray[4][0] = PathEnd2;
            pPointArray[4][1] = RigthSideEnd3;
            pPointArray[4][2] = RigthSideEnd4;
            pPointArray[4][3] = PathEnd3;

            pPointArray[3][0] = PathEnd3;
            pPointArray[3][1] = RigthSideEnd4;
            pPointArray[3][2] = RigthSideEnd5;
            pPointArray[3][3] = PathEnd4;

            pPointArray[2][0] = PathEnd4;
            pPointArray[2][1] = RigthSideEnd5;
            pPointArray[2][2] = RigthSideEnd6;
            pPointArray[2][3] = PathEnd5;

            pPointArray[1][0] = PathEnd5;
            pPointArray[1][1] = RigthSideEnd6;
            pPointArray[1][2] = RigthSideEnd7;
            pPointArray[1][3] = PathEnd6;

            pPointArray[0][0] = PathEnd6;
            pPointArray[0][1] = RigthSideEnd7;
            pPointArray[0][2] = RigthSideEnd8;
            pPointArray[0][3] = PathEnd7;
                }
            else if (fDirectionToMakeWithGradeToo >= Math.PI / 4 && fDirectionToMakeWithGradeToo <= Math.PI / 2 || (fGrade == 0 && fDirectionToMakeWithGradeToo > 0))
                {
                    // Example: height 70 and angle π/3 (tan ≈ 1.732) give whereToBegin 40 and
                    // whereToEnd = ceil((100+40)/7) = 20. The top corners run -40, -20 … 100 and
                    // the bottom corners 40 further right, at 0 … 140.
                    int whereToBegin = (int)Math.Round(rectangle.Height / Math.Tan(fDirectionToMakeWithGradeToo), 0);
                    int whereToEnd = (int)Math.Ceiling((double)(rectangle.Width + (double)whereToBegin) / 7);

                    Point PathBegin = new Point(-whereToBegin, 0);
                    Point PathEnd1 = new Point(PathBegin.X + whereToEnd, 0);
                    Point PathEnd2 = new Point(PathBegin.X + whereToEnd * 2, 0);
                    Point PathEnd3 = new Point(PathBegin.X + whereToEnd * 3, 0);
                    Point PathEnd4 = new Point(PathBegin.X + whereToEnd * 4, 0);
                    Point PathEnd5 = new Point(PathBegin.X + whereToEnd * 5, 0);
                    Point PathEnd6 = new Point(PathBegin.X + whereToEnd * 6, 0);
                    Point PathEnd7 = new Point(PathBegin.X + whereToEnd * 7, 0);

                    Point RigthSideEnd1 = new Point(PathBegin.X + whereToBegin, rectangle.Height);
                    Point RigthSideEnd2 = new Point(PathEnd1.X + whereToBegin, rectangle.Height);
                    Point RigthSideEnd3 = new Point(PathEnd2.X + whereToBegin, rectangle.Height);
                    Point RigthSideEnd4 = new Point(PathEnd3.X + whereToBegin, rectangle.Height);
                    Point RigthSideEnd5 = new Point(PathEnd4.X + whereToBegin, rectangle.Height);
                    Point RigthSideEnd6 = new Point(PathEnd5.X + whereToBegin, rectangle.Height);
                    Point RigthSideEnd7 = new Point(PathEnd6.X + whereToBegin, rectangle.Height);
                    Point RigthSideEnd8 = new Point(PathEnd7.X + whereToBegin, rectangle.Height);

                    pPointArray[0][0] = PathBegin;
                    pPointArray[0][1] = RigthSideEnd1;
                    pPointArray[0][2] = RigthSideEnd2;
                    pPointArray[0][3] = PathEnd1;

                    pPointArray[1][0] = PathEnd1;
                    pPointArray[1][1] = RigthSideEnd2;
                    pPointArray[1][2] = RigthSideEnd3;
                    pPointArray[1][3] = PathEnd2;

                    pPointArray[2][0] = PathEnd2;
                    pPointArray[2][1] = RigthSideEnd3;
                    pPointArray[2][2] = RigthSideEnd4;
                    pPointArray[2][3] = PathEnd3;

                    pPointArray[3][0] = PathEnd3;
                    pPointArray[3][1] = RigthSideEnd4;
                    pPointArray[3][2] = RigthSideEnd5;
                    pPointArray[3][3] = PathEnd4;

                    pPointArray[4][0] = PathEnd4;
                    pPointArray[4][1] = RigthSideEnd5;
                    pPointArray[4][2] = RigthSideEnd6;
                    pPointArray[4][3] = PathEnd5;

                    pPointArray[5][0] = PathEnd5;
                    pPointArray[5][1] = RigthSideEnd6;
                    pPointArray[5][2] = RigthSideEnd7;
                    pPointArray[5][3] = PathEnd6;

                    pPointArray[6][0] = PathEnd6;
                    pPointArray[6][1] = RigthSideEnd7;
                    pPointArray[6][2] = RigthSideEnd8;
                    pPointArray[6][3] = PathEnd7;
                }
            else if (fDirectionToMakeWithGradeToo >= Math.PI / 2 && fDirectionToMakeWithGradeToo <= 3 * Math.PI / 4)
                {
                    // Example: angle 2π/3 gives whereToBegin -40 and whereToEnd = ceil((100+40)/7)
                    // = 20. The top corners run 0 … 140 and the bottom corners 40 to the left, at
                    // -40 … 100.
                    int whereToBegin = (int)Math.Round(rectangle.Height / Math.Tan(fDirectionToMakeWithGradeToo), 0);
                    int whereToEnd = (int)Math.Ceiling((double)(rectangle.Width - (double)whereToBegin) / 7);

                    Point PathBegin = new Point(0, 0);
                    Point PathEnd1 = new Point(PathBegin.X + whereToEnd, 0);
                    Point PathEnd2 = new Point(PathBegin.X + whereToEnd * 2, 0);
                    Point PathEnd3 = new Point(PathBegin.X + whereToEnd * 3, 0);
                    Point PathEnd4 = new Point(PathBegin.X + whereToEnd * 4, 0);
                    Point PathEnd5 = new Point(PathBegin.X + whereToEnd * 5, 0);
                    Point PathEnd6 = new Point(PathBegin.X + whereToEnd * 6, 0);
                    Point PathEnd7 = new Point(PathBegin.X + whereToEnd * 7, 0);

                    Point RigthSideEnd1 = new Point(PathBegin.X + whereToBegin, rectangle.Height);
                    Point RigthSideEnd2 = new Point(PathEnd1.X + whereToBegin, rectangle.Height);
                    Point RigthSideEnd3 = new Point(PathEnd2.X + whereToBegin, rectangle.Height);
                    Point RigthSideEnd4 = new Point(PathEnd3.X + whereToBegin, rectangle.Height);
                    Point RigthSideEnd5 = new Point(PathEnd4.X + whereToBegin, rectangle.Height);
                    Point RigthSideEnd6 = new Point(PathEnd5.X + whereToBegin, rectangle.Height);
                    Point RigthSideEnd7 = new Point(PathEnd6.X + whereToBegin, rectangle.Height);
                    Point RigthSideEnd8 = new Point(PathEnd7.X + whereToBegin, rectangle.Height);

                    pPointArray[0][0] = PathBegin;
                    pPointArray[0][1] = RigthSideEnd1;
                    pPointArray[0][2] = RigthSideEnd2;
                    pPointArray[0][3] = PathEnd1;

                    pPointArray[1][0] = PathEnd1;
                    pPointArray[1][1] = RigthSideEnd2;
                    pPointArray[1][2] = RigthSideEnd3;
                    pPointArray[1][3] = PathEnd2;

                    pPointArray[2][0] = PathEnd2;
                    pPointArray[2][1] = RigthSideEnd3;
                    pPointArray[2][2] = RigthSideEnd4;
                    pPointArray[2][3] = PathEnd3;

                    pPointArray[3][0] = PathEnd3;
                    pPointArray[3][1] = RigthSideEnd4;
                    pPointArray[3][2] = RigthSideEnd5;
                    pPointArray[3][3] = PathEnd4;

                    pPointArray[4][0] = PathEnd4;
                    pPointArray[4][1] = RigthSideEnd5;
                    pPointArray[4][2] = RigthSideEnd6;
                    pPointArray[4][3] = PathEnd5;

                    pPointArray[5][0] = PathEnd5;
                    pPointArray[5][1] = RigthSideEnd6;
                    pPointArray[5][2] = RigthSideEnd7;
                    pPointArray[5][3] = PathEnd6;

                    pPointArray[6][0] = PathEnd6;
                    pPointArray[6][1] = RigthSideEnd7;
                    pPointArray[6][2] = RigthSideEnd8;
                    pPointArray[6][3] = PathEnd7;
                }
            }
              
            
            // Seven four-point polygons in rectangle-relative coordinates. DrawDirection fills
            // index j with shade j.
            return pPointArray;
                    }


        /// <summary>
        /// Shows the travel direction over a sloped ground tile. With a non-zero grade, seven bands
        /// are shaded on an off-screen bitmap, copied into the rectangle, and the direction arrow
        /// is drawn on top. With a zero grade the tile is plain brown, and the method returns
        /// before drawing any arrow.
        /// </summary>
        internal void DrawDirection(Graphics gIncoming,float fGrade,float fDirection,System.Drawing.Rectangle recToDrawIn)
        {
            // The caller gives degrees; everything below works in radians, so 90 becomes π/2.
            fDirection = UseFul_Constants.fdeg2rad * fDirection;
            Point[][] PointArray = GetDirectionPointArrays(fDirection, fGrade,recToDrawIn);

            // The temporary bitmap matches the rectangle's size. The band corners, which lie
            // outside the rectangle, are cut off at the bitmap edge.
            Bitmap TempImage = new Bitmap(recToDrawIn.Width, recToDrawIn.Height);
            Graphics gTempImage = Graphics.FromImage(TempImage);

            // The band arrays were already computed above, but only the non-zero branch uses them.
            // Both temporary objects are released before the early return.
            if (fGrade == 0)
            {
                    gIncoming.FillRectangle(new SolidBrush(ColorDP.ZalriViaBrown), recToDrawIn);
                    TempImage.Dispose();
                    gTempImage.Dispose();
                    return;
            }
            else
            {
                for (int j = 0; j < PointArray.Length; j++)
                {
                    switch (j)
                    {
                        // The shade runs from lightest at index 6 to darkest at index 0, in steps
                        // of 10 per channel. Index 2 uses the ZalriViaBrown colour in place of a
                        // fixed value.
                        case 6:
                            gTempImage.FillPolygon(new SolidBrush(Color.FromArgb(152, 115, 90)), PointArray[j]);
                            break;
                        case 5:
                            gTempImage.FillPolygon(new SolidBrush(Color.FromArgb(142, 105, 80)), PointArray[j]);
                            break;
                        case 4:
                            gTempImage.FillPolygon(new SolidBrush(Color.FromArgb(132, 95, 70)), PointArray[j]);
                            break;
                        case 3:
                            gTempImage.FillPolygon(new SolidBrush(Color.FromArgb(122, 85, 60)), PointArray[j]);
                            break;
                        case 2:
                            gTempImage.FillPolygon(new SolidBrush(ColorDP.ZalriViaBrown), PointArray[j]);
                            break;
                        case 1:
                            gTempImage.FillPolygon(new SolidBrush(Color.FromArgb(102, 65, 40)), PointArray[j]);
                            break;
                        case 0:
                            gTempImage.FillPolygon(new SolidBrush(Color.FromArgb(92, 55, 30)), PointArray[j]);
                            break;

                    }
                }
            }
                // The clipped tile lands at the rectangle's position. The arrow is drawn
                // afterward, so it stays on top of the shading.
                gIncoming.DrawImage(TempImage, recToDrawIn.X, recToDrawIn.Y);
                // The arrow gets the angle in radians, already converted from degrees, and it is
                // not turned by the grade-sign adjustment used for the bands.
                DrawArrowDirection(gIncoming,fDirection,recToDrawIn);
                TempImage.Dispose();
                gTempImage.Dispose();
                        }
        /// <summary>
        /// Builds a seven-point block arrow pointing toward negative Y, around (0,0). Its length is
        /// one fifth of the rectangle width. It is then turned by fDirection about the rectangle's
        /// centre and filled white.
        /// </summary>
        internal void DrawArrowDirection(Graphics gIncoming, float fDirection, System.Drawing.Rectangle recToDrawIn)
        {

              
                    int iLengthArrow;
                    iLengthArrow = UsefulMathMethods.DivideInt(recToDrawIn.Width, 5d);


                    // Example: width 200 gives length 40. The shaft runs from y 0 to about -23
                    // (40/1.75) with half-width 10, the head is 20 wide on each side, and the tip
                    // is at (0,-40).
                    Point[] pArrowPoint = new Point[7];
                    pArrowPoint[0] = new Point(UsefulMathMethods.DivideInt(iLengthArrow, 4d), 0);
                    pArrowPoint[1] = new Point(UsefulMathMethods.DivideInt(-iLengthArrow, 4d), 0);
                    pArrowPoint[2] = new Point(UsefulMathMethods.DivideInt(-iLengthArrow, 4d), UsefulMathMethods.DivideInt(-iLengthArrow, 1.75));
                    pArrowPoint[3] = new Point(UsefulMathMethods.DivideInt(-iLengthArrow, 2d), UsefulMathMethods.DivideInt(-iLengthArrow, 1.75));
                    pArrowPoint[4] = new Point(0, -iLengthArrow);
                    pArrowPoint[5] = new Point(UsefulMathMethods.DivideInt(iLengthArrow, 2d), UsefulMathMethods.DivideInt(-iLengthArrow, 1.75));
                    pArrowPoint[6] = new Point(UsefulMathMethods.DivideInt(iLengthArrow, 4d), UsefulMathMethods.DivideInt(-iLengthArrow, 1.75));

                    // The points carry no offset from recToDrawIn. The centre passed here is the
                    // only place the rectangle's position enters.
                    UsefulMathMethods.RotatePointArrayAroundPoints(new Point(recToDrawIn.X+UsefulMathMethods.DivideInt(recToDrawIn.Width,2d),recToDrawIn.Y +UsefulMathMethods.DivideInt(recToDrawIn.Height, 2d)), ref pArrowPoint, fDirection);


                    gIncoming.FillPolygon(new SolidBrush(ColorDP.ZalriViaWhite), pArrowPoint);
    }


        /// <summary>
        /// Draws a bitmap as large as the screen allows without changing its aspect ratio, centred
        /// along the other axis.
        /// </summary>
        internal void DrawBitmapFullScreenWithoutDistorting(Graphics DrawImageGraphics, Bitmap HeightAlarmBitmap)
        {
            
            Rectangle DrawRectangle = new Rectangle(0, 0, mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height);

            // Scale factors that would stretch the bitmap to the full screen height and to the
            // full width.
            float HeightRelation = DrawRectangle.Height / (float)HeightAlarmBitmap.Height;
            float WidthRelation = DrawRectangle.Width / (float)HeightAlarmBitmap.Width;

            // The smaller factor wins, so the whole bitmap fits. Example: an 800x600 screen and a
            // 400x200 bitmap give factors 3 and 2. Width scaling wins: the image is 800x400 at y =
            // (600-400)/2 = 100.
            if (HeightRelation > WidthRelation)
            {
                DrawRectangle.Location = new Point(0, (int)((mainMenuForm.ComputerScreenResolution.Height - HeightAlarmBitmap.Height * (float)WidthRelation) / 2));
                DrawRectangle.Height = (int)Math.Round((double)(HeightAlarmBitmap.Height * WidthRelation), 0);
            }
            else
            {
                DrawRectangle.Location = new Point((int)((mainMenuForm.ComputerScreenResolution.Width - HeightAlarmBitmap.Width * HeightRelation) / 2), 0);
                DrawRectangle.Width = (int)Math.Round((double)(HeightAlarmBitmap.Width * HeightRelation), 0);
            }

            DrawImageGraphics.DrawImage(HeightAlarmBitmap,
                DrawRectangle,
                new Rectangle(0, 0, HeightAlarmBitmap.Width, HeightAlarmBitmap.Height), GraphicsUnit.Pixel);


        }
        /// <summary>
        /// High-contrast mode clears to black; otherwise the surface is cleared to the green
        /// palette colour.
        /// </summary>
        internal void ClearGraphicsGreenColor(Graphics gIncoming,bool HighContrastMode)
        {
            if(HighContrastMode)
                gIncoming.Clear(Color.Black);
            else
            gIncoming.Clear(ColorDP.ZalriViaGreen);
        }

        /// <summary>
        /// Stretches the stored background over the full screen resolution, whatever the bitmap's
        /// own aspect ratio.
        /// </summary>
        internal void DrawBackGroundPicture(Graphics gIncoming)
        {

            gIncoming.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap, new Rectangle(0, 0, mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height), GraphicsUnit.Pixel);
         }
        /// <summary>
        /// The whole background bitmap is stretched into rectangle, which is measured in grUnit.
        /// </summary>
        internal void DrawBackGroundPicture(Graphics gIncoming, int X, int Y, Rectangle rectangle, GraphicsUnit grUnit)
        {



            gIncoming.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap, rectangle, new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height), grUnit);

         
        }
        /// <summary>
        /// Copies the region rectangle of the background bitmap into the destination rectangle1, so
        /// callers can repaint just part of the screen.
        /// </summary>
        internal void DrawBackGroundPicture(Graphics gIncoming, Rectangle rectangle1, Rectangle rectangle, GraphicsUnit grUnit)
        {

            gIncoming.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap, rectangle1, rectangle, grUnit);
        

        }


        /// <summary>
        /// Draws a five-pixel bevel just outside f, one 1 px line per ring, from 5 px out to 1 px
        /// out. The top and left rings are lighter and the bottom and right rings darker. With
        /// bWithFill set, f is filled with the green palette colour first.
        /// </summary>
        internal void DrawGreenFrame(Graphics g, Rectangle f, bool bWithFill)
        {
            Pen p1 = new Pen(Color.FromArgb(193, 213, 167), 1);
            Pen p2 = new Pen(Color.FromArgb(193, 213, 167), 1);
            Pen p3 = new Pen(Color.FromArgb(189, 211, 161), 1);
            Pen p4 = new Pen(Color.FromArgb(173, 200, 139), 1);
            Pen p5 = new Pen(Color.FromArgb(132, 172, 81), 1);

            Pen pF1 = new Pen(Color.FromArgb(25, 38, 9), 1);
            Pen pF2 = new Pen(Color.FromArgb(25, 38, 9), 1);
            Pen pF3 = new Pen(Color.FromArgb(25, 38, 9), 1);
            Pen pF4 = new Pen(Color.FromArgb(32, 49, 12), 1);
            Pen pF5 = new Pen(Color.FromArgb(77, 116, 28), 1);

            Pen p6 = new Pen(Color.FromArgb(128, 170, 76), 1);//left
            Pen p7 = new Pen(Color.FromArgb(133, 173, 82), 1);
            Pen p8 = new Pen(Color.FromArgb(136, 175, 88), 1);
            Pen p9 = new Pen(Color.FromArgb(135, 174, 85), 1);
            Pen p10 = new Pen(Color.FromArgb(117, 162, 60), 1);

            Pen pF6 = new Pen(Color.FromArgb(25, 38, 9), 1);
            Pen pF7 = new Pen(Color.FromArgb(25, 38, 9), 1);
            Pen pF8 = new Pen(Color.FromArgb(33, 49, 12), 1);
            Pen pF9 = new Pen(Color.FromArgb(56, 85, 20), 1);
            Pen pF10 = new Pen(Color.FromArgb(86, 130, 31), 1);

            SolidBrush pGrey = new SolidBrush(ColorDP.ZalriViaGreen);
            
            // The fill is one pixel larger than f in each direction, which closes the gap up to
            // the innermost ring at X+Width+1 and Y+Height+1.
            if (bWithFill)
            g.FillRectangle(pGrey, f.X, f.Y, f.Width+1, f.Height+1);

            // Top rings, outermost first. Each ring is one pixel longer at both ends than the ring
            // inside it, so the ring corners meet.
            g.DrawLine(p1, f.X-5, f.Y-5,  f.X + f.Width + 5, f.Y - 5);
            g.DrawLine(p2, f.X-4, f.Y-4,  f.X + f.Width + 4, f.Y - 4);
            g.DrawLine(p3, f.X-3, f.Y-3,  f.X + f.Width + 3, f.Y - 3);
            g.DrawLine(p4, f.X-2, f.Y-2,  f.X + f.Width + 2, f.Y - 2);
            g.DrawLine(p5, f.X-1, f.Y-1,  f.X + f.Width + 1, f.Y - 1);

         
           // Bottom rings, in the same outer-to-inner order as the top.
           g.DrawLine(pF1, f.X - 5, f.Y + f.Height + 5, f.X + f.Width + 5, f.Y + f.Height + 5);
           g.DrawLine(pF2, f.X - 4, f.Y + f.Height + 4, f.X + f.Width + 4, f.Y + f.Height + 4);
           g.DrawLine(pF3, f.X - 3, f.Y + f.Height + 3, f.X + f.Width + 3, f.Y + f.Height + 3);
           g.DrawLine(pF4, f.X - 2, f.Y + f.Height + 2, f.X + f.Width + 2, f.Y + f.Height + 2);
           g.DrawLine(pF5, f.X - 1, f.Y + f.Height + 1, f.X + f.Width + 1, f.Y + f.Height + 1);



           //on right side
           g.DrawLine(pF6, f.X + f.Width + 5, f.Y - 5, f.X + f.Width + 5, f.Y + f.Height+5);
           g.DrawLine(pF7, f.X + f.Width + 4, f.Y - 4, f.X + f.Width + 4, f.Y + f.Height+4);
           g.DrawLine(pF8, f.X + f.Width + 3, f.Y - 3, f.X + f.Width + 3, f.Y + f.Height+3);
           g.DrawLine(pF9, f.X + f.Width + 2, f.Y - 2, f.X + f.Width + 2, f.Y + f.Height+2);
           g.DrawLine(pF10, f.X + f.Width + 1, f.Y - 1, f.X + f.Width + 1, f.Y + f.Height+1);

           // The left rings are drawn last, so at the two left corners their colours cover the top
           // and bottom lines. On the right, the right rings already cover the ends of the top and
           // bottom lines.
           g.DrawLine(p6, f.X - 5, f.Y - 5, f.X - 5, f.Y + f.Height + 5);
          g.DrawLine(p7, f.X - 4, f.Y - 4, f.X - 4, f.Y + f.Height + 4);
           g.DrawLine(p8, f.X-3, f.Y-3, f.X-3,f.Y+f.Height+3);
           g.DrawLine(p9, f.X-2, f.Y-2, f.X-2,f.Y+f.Height+2);
           g.DrawLine(p10, f.X-1, f.Y-1,  f.X-1,f.Y+f.Height+1);
          
        }
        /// <summary>
        /// Returns a new bitmap of SizeWanted's width and height, with the whole source scaled into
        /// the SizeWanted rectangle inside it. A non-zero SizeWanted location therefore shifts the
        /// image within the new bitmap, and part of it falls outside the edges.
        /// </summary>
        internal Bitmap DrawImageSizeAndPlace(Bitmap bitmapIncoming, Rectangle SizeWanted, int iSuggestedStartPlaceX, int iSuggestedStartPlaceY)
        {
            Bitmap myBitmap = new Bitmap(SizeWanted.Width, SizeWanted.Height);
            Graphics myBitmapGraphics = Graphics.FromImage(myBitmap);
            myBitmapGraphics.DrawImage(bitmapIncoming, SizeWanted, new Rectangle(0, 0, bitmapIncoming.Width, bitmapIncoming.Height), GraphicsUnit.Pixel);
         
            return myBitmap;
        }
        /// <summary>
        /// Returns a new bitmap in which every pixel of the given colour shows the white palette
        /// colour. The output is cleared to that white, then the source is drawn over it with the
        /// colour keyed out. The source bitmap is not changed.
        /// </summary>
        internal Bitmap MakeColorInvisible(Bitmap b, Color color)
        {
            ImageAttributes IATemporary = new ImageAttributes();
            IATemporary.SetColorKey(color, color);

            Bitmap bOut = new Bitmap(b.Width, b.Height);
            Graphics gEx = Graphics.FromImage(bOut);
            gEx.Clear(ColorDP.ZalriViaWhite);
            gEx.DrawImage(b, new Rectangle(0, 0, b.Width, b.Height), 0, 0, b.Width, b.Height, GraphicsUnit.Pixel, IATemporary);
            return bOut;
           
        }
        /// <summary>
        /// Trims iBorder pixels from each side of the source, then scales the rest into SizeWanted
        /// on a grey background. Example: a 100x80 source with a border of 5 uses the source region
        /// (5,5,90,70).
        /// </summary>
        internal Bitmap DrawImageSizeAndPlaceWBorder(Bitmap bitmapIncoming, Rectangle SizeWanted,int iBorder)
        {
            Bitmap myBitmap = new Bitmap(SizeWanted.Width, SizeWanted.Height);
            Graphics myBitmapGraphics = Graphics.FromImage(myBitmap);

            myBitmapGraphics.Clear(ColorDP.ZalriViaGrey);

            // A border of half the source width or height, or more, leaves a source region with no
            // positive size.
            myBitmapGraphics.DrawImage(bitmapIncoming, SizeWanted, new Rectangle(iBorder,iBorder, bitmapIncoming.Width-2*iBorder, bitmapIncoming.Height-2*iBorder), GraphicsUnit.Pixel);
            return myBitmap;
        }

        /// <summary>
        /// Scratch screen point overwritten by each single-point projection in the
        /// documented-coordinate methods. Its value matters only within one call.
        /// </summary>
        private Point helpPoint = new Point();

#region LocateCoordinateOnMap

        /// <summary>
        /// Stores the form that the field-based methods read; nothing else is set up here.
        /// </summary>
        internal GraphicAndBitmapMethods(MainMenuForm mainMenuFormIncoming)
        {
            mainMenuForm = mainMenuFormIncoming;
        }
        /// <summary>
        /// Creates a bitmap the size of the width-scaled rectangle, a Graphics on it, and a
        /// PictureBox showing it at the rectangle's location, added to the form and brought to the
        /// front. The caller receives all three through out parameters and owns them. Drawing
        /// through gIncoming changes the image the box shows, but WinForms repaints the box only
        /// when it is invalidated.
        /// </summary>
        internal void InitializeCoordinateCalculator(out Graphics gIncoming, ZalriViaForm zalriViaFormIncoming, out Bitmap BitmapIncoming, out PictureBox pictureBoxIncoming, Rectangle SizeAndLocation)      
{
    SizeAndLocation = SizeAndLocationClass.AdjustToScreenSize(SizeAndLocation, SizeAndLocationClass.AdjustMentType.Width);
    BitmapIncoming = new Bitmap(SizeAndLocation.Width, SizeAndLocation.Height);

    gIncoming = Graphics.FromImage(BitmapIncoming);
    pictureBoxIncoming = new PictureBox();
    zalriViaFormIncoming.Controls.Add(pictureBoxIncoming);


    pictureBoxIncoming.Location = new Point(SizeAndLocation.X, SizeAndLocation.Y);
    pictureBoxIncoming.Size = new Size(SizeAndLocation.Width, SizeAndLocation.Height);
    // The box shows the bitmap object itself rather than a copy, which is why later drawing
    // through gIncoming reaches it.
    pictureBoxIncoming.Image = BitmapIncoming;
    pictureBoxIncoming.BringToFront();
        }
        /// <summary>
        /// Same setup as the overload above. bWidht picks Width scaling when true and Regular
        /// scaling when false.
        /// </summary>
        internal void InitializeCoordinateCalculator(out Graphics gIncoming, ZalriViaForm zalriViaFormIncoming, out Bitmap BitmapIncoming, out PictureBox pictureBoxIncoming, Rectangle SizeAndLocation,bool bWidht)
        {

            if (bWidht)
            SizeAndLocation = SizeAndLocationClass.AdjustToScreenSize(SizeAndLocation, SizeAndLocationClass.AdjustMentType.Width);
            else
                SizeAndLocation = SizeAndLocationClass.AdjustToScreenSize(SizeAndLocation, SizeAndLocationClass.AdjustMentType.Regular); 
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
        /// Fits the bitmap inside the fixed design area (360,40,280,440) without distortion, then
        /// scales the result with Regular adjustment.
        /// </summary>
        internal void DrawTroubleShootPicture(Bitmap MessageBitmap,Graphics gIncoming)
        {
            Rectangle GraphArea = new Rectangle(360, 40, 280, 440);
            float HeightRelation = MessageBitmap.Height / (float)GraphArea.Height;
            float WidthRelation = MessageBitmap.Width / (float)GraphArea.Width;
            Rectangle DrawRectangle;
            DrawRectangle = new Rectangle();
            DrawRectangle.Location = GraphArea.Location;

            // The larger ratio marks the dimension that limits the fit. Example: a 560x440 bitmap
            // gives ratios 1 for height and 2 for width. The width is pinned at 280 and the height
            // becomes 440/2 = 220.
            if (HeightRelation > WidthRelation)
            {
                DrawRectangle.Height = GraphArea.Height;
                DrawRectangle.Width = (int)Math.Round(MessageBitmap.Width / (double)HeightRelation, 0);
            }
            else
            {
                DrawRectangle.Width = GraphArea.Width;
                DrawRectangle.Height = (int)Math.Round(MessageBitmap.Height / (double)WidthRelation, 0);
            }

            gIncoming.DrawImage(MessageBitmap, SizeAndLocationClass.AdjustToScreenSize(DrawRectangle, SizeAndLocationClass.AdjustMentType.Regular), new Rectangle(0, 0, MessageBitmap.Width, MessageBitmap.Height), GraphicsUnit.Pixel);
        }

        /// <summary>
        /// Same fit, in an area already given in screen pixels: 320 scaled px in from the right
        /// edge and 40 down. For that reason the fitted rectangle is drawn without a second
        /// scaling.
        /// </summary>
        internal void DrawLaserReferencePicture(Bitmap MessageBitmap, Graphics gIncoming)
        {
            // The area's width and height are scaled separately from its position. Only the x
            // position depends on the form's resolution.
            Rectangle GraphArea = new Rectangle(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(320, false), SizeAndLocationClass.AdjustToScreenSize(40, false), SizeAndLocationClass.AdjustToScreenSize(310, false), SizeAndLocationClass.AdjustToScreenSize(440, false));
            float HeightRelation = MessageBitmap.Height / (float)GraphArea.Height;
            float WidthRelation = MessageBitmap.Width / (float)GraphArea.Width;
            Rectangle DrawRectangle;
            DrawRectangle = new Rectangle();
            DrawRectangle.Location = GraphArea.Location;

            if (HeightRelation > WidthRelation)
            {
                DrawRectangle.Height = GraphArea.Height;
                DrawRectangle.Width = (int)Math.Round(MessageBitmap.Width / (double)HeightRelation, 0);
            }
            else
            {
                DrawRectangle.Width = GraphArea.Width;
                DrawRectangle.Height = (int)Math.Round(MessageBitmap.Height / (double)WidthRelation, 0);
            }

            gIncoming.DrawImage(MessageBitmap, DrawRectangle, new Rectangle(0, 0, MessageBitmap.Width, MessageBitmap.Height), GraphicsUnit.Pixel);
        }
        /// <summary>
        /// The fit area comes from PlussMinus_Calculator_Picture_Constraints in design units, and
        /// the fitted rectangle is then scaled with Regular adjustment.
        /// </summary>
        internal void DrawPlussMinusCalculatorPicture(Bitmap MessageBitmap, Graphics gIncoming)
        {
            Rectangle GraphArea = mainMenuForm.graphicParameters.PlussMinus_Calculator_Picture_Constraints;
            float HeightRelation = MessageBitmap.Height / (float)GraphArea.Height;
            float WidthRelation = MessageBitmap.Width / (float)GraphArea.Width;
            Rectangle DrawRectangle;
            DrawRectangle = new Rectangle();
            DrawRectangle.Location = GraphArea.Location;

            if (HeightRelation > WidthRelation)
            {
                DrawRectangle.Height = GraphArea.Height;
                DrawRectangle.Width = (int)Math.Round(MessageBitmap.Width / (double)HeightRelation, 0);
            }
            else
            {
                DrawRectangle.Width = GraphArea.Width;
                DrawRectangle.Height = (int)Math.Round(MessageBitmap.Height / (double)WidthRelation, 0);
            }

            gIncoming.DrawImage(MessageBitmap, SizeAndLocationClass.AdjustToScreenSize(DrawRectangle, SizeAndLocationClass.AdjustMentType.Regular), new Rectangle(0, 0, MessageBitmap.Width, MessageBitmap.Height), GraphicsUnit.Pixel);
        }
        /// <summary>
        /// Same fit, scaled by width, then a white block arrow is drawn right of the picture. It
        /// points up when bArrowUp is true and down otherwise. The arrow's length is the picture
        /// height minus half of it, about half the height.
        /// </summary>
        internal void DrawPlussMinusCalculatorPicture(Bitmap MessageBitmap, Graphics gIncoming,bool bArrowUp)
        {
            Rectangle GraphArea = mainMenuForm.graphicParameters.PlussMinus_Calculator_Picture_Constraints;
            float HeightRelation = MessageBitmap.Height / (float)GraphArea.Height;
            float WidthRelation = MessageBitmap.Width / (float)GraphArea.Width;
            Rectangle DrawRectangle;
            DrawRectangle = new Rectangle();
            DrawRectangle.Location = GraphArea.Location;

            if (HeightRelation > WidthRelation)
            {
                DrawRectangle.Height = GraphArea.Height;
                DrawRectangle.Width = (int)Math.Round(MessageBitmap.Width / (double)HeightRelation, 0);
            }
            else
            {
                DrawRectangle.Width = GraphArea.Width;
                DrawRectangle.Height = (int)Math.Round(MessageBitmap.Height / (double)WidthRelation, 0);
            }
            // The arrow coordinates below are built from this scaled rectangle, so the arrow
            // follows the picture's final on-screen size.
            DrawRectangle = SizeAndLocationClass.AdjustToScreenSize(DrawRectangle, SizeAndLocationClass.AdjustMentType.Width);
            gIncoming.DrawImage(MessageBitmap, DrawRectangle, new Rectangle(0, 0, MessageBitmap.Width, MessageBitmap.Height), GraphicsUnit.Pixel);



            int iLengthArrow1;
            // Example: a scaled height of 100 gives an arrow length of 50. The arrow's centre line
            // sits at X + Width - 25 + 10.
            iLengthArrow1 = DrawRectangle.Height-UsefulMathMethods.DivideInt(DrawRectangle.Height,2d);


            Point[] pArrowPoint = new Point[7];

            // Up arrow: the base is at Y + length and the tip at Y + 10. The head begins about
            // length/1.75 above the base, about 29 px in the example.
            if (bArrowUp)
            {
                pArrowPoint[0] = new Point(DrawRectangle.X + DrawRectangle.Width - UsefulMathMethods.DivideInt(iLengthArrow1, 2d) + 10 + UsefulMathMethods.DivideInt(iLengthArrow1, 4d), DrawRectangle.Y + iLengthArrow1);
                pArrowPoint[1] = new Point(DrawRectangle.X + DrawRectangle.Width - UsefulMathMethods.DivideInt(iLengthArrow1, 2d) + 10 + UsefulMathMethods.DivideInt(-iLengthArrow1, 4d), DrawRectangle.Y + iLengthArrow1);
                pArrowPoint[2] = new Point(DrawRectangle.X + DrawRectangle.Width - UsefulMathMethods.DivideInt(iLengthArrow1, 2d) + 10 + UsefulMathMethods.DivideInt(-iLengthArrow1, 4d), DrawRectangle.Y + iLengthArrow1 + UsefulMathMethods.DivideInt(-iLengthArrow1, 1.75));
                pArrowPoint[3] = new Point(DrawRectangle.X + DrawRectangle.Width - UsefulMathMethods.DivideInt(iLengthArrow1, 2d) + 10 + UsefulMathMethods.DivideInt(-iLengthArrow1, 2d), DrawRectangle.Y + iLengthArrow1 + UsefulMathMethods.DivideInt(-iLengthArrow1, 1.75));
                pArrowPoint[4] = new Point(DrawRectangle.X + DrawRectangle.Width - UsefulMathMethods.DivideInt(iLengthArrow1, 2d) + 10, DrawRectangle.Y + 10);
                pArrowPoint[5] = new Point(DrawRectangle.X + DrawRectangle.Width - UsefulMathMethods.DivideInt(iLengthArrow1, 2d) + 10 + UsefulMathMethods.DivideInt(iLengthArrow1, 2d), DrawRectangle.Y + iLengthArrow1 + UsefulMathMethods.DivideInt(-iLengthArrow1, 1.75));
                pArrowPoint[6] = new Point(DrawRectangle.X + DrawRectangle.Width - UsefulMathMethods.DivideInt(iLengthArrow1, 2d) + 10 + UsefulMathMethods.DivideInt(iLengthArrow1, 4d), DrawRectangle.Y + iLengthArrow1 + UsefulMathMethods.DivideInt(-iLengthArrow1, 1.75));

            }

            else
            {
                // Down arrow: the same shape mirrored. The base is at Y + Height - length and the
                // tip 10 px above the bottom. The head offsets are subtracted, so the head opens
                // upward from the tip.
                pArrowPoint[0] = new Point(DrawRectangle.X + DrawRectangle.Width - UsefulMathMethods.DivideInt(iLengthArrow1, 2d) + 10 + UsefulMathMethods.DivideInt(iLengthArrow1, 4d), DrawRectangle.Y + DrawRectangle.Height - iLengthArrow1);
                pArrowPoint[1] = new Point(DrawRectangle.X + DrawRectangle.Width - UsefulMathMethods.DivideInt(iLengthArrow1, 2d) + 10 + UsefulMathMethods.DivideInt(-iLengthArrow1, 4d), DrawRectangle.Y + DrawRectangle.Height - iLengthArrow1);
                pArrowPoint[2] = new Point(DrawRectangle.X + DrawRectangle.Width - UsefulMathMethods.DivideInt(iLengthArrow1, 2d) + 10 + UsefulMathMethods.DivideInt(-iLengthArrow1, 4d), DrawRectangle.Y + DrawRectangle.Height - iLengthArrow1 - UsefulMathMethods.DivideInt(-iLengthArrow1, 1.75));
                pArrowPoint[3] = new Point(DrawRectangle.X + DrawRectangle.Width - UsefulMathMethods.DivideInt(iLengthArrow1, 2d) + 10 + UsefulMathMethods.DivideInt(-iLengthArrow1, 2d), DrawRectangle.Y + DrawRectangle.Height - iLengthArrow1 - UsefulMathMethods.DivideInt(-iLengthArrow1, 1.75));
                pArrowPoint[4] = new Point(DrawRectangle.X + DrawRectangle.Width - UsefulMathMethods.DivideInt(iLengthArrow1, 2d) + 10, DrawRectangle.Y + DrawRectangle.Height - 10);
                pArrowPoint[5] = new Point(DrawRectangle.X + DrawRectangle.Width - UsefulMathMethods.DivideInt(iLengthArrow1, 2d) + 10 + UsefulMathMethods.DivideInt(iLengthArrow1, 2d), DrawRectangle.Y + DrawRectangle.Height - iLengthArrow1 - UsefulMathMethods.DivideInt(-iLengthArrow1, 1.75));
                pArrowPoint[6] = new Point(DrawRectangle.X + DrawRectangle.Width - UsefulMathMethods.DivideInt(iLengthArrow1, 2d) + 10 + UsefulMathMethods.DivideInt(iLengthArrow1, 4d), DrawRectangle.Y + DrawRectangle.Height - iLengthArrow1 - UsefulMathMethods.DivideInt(-iLengthArrow1, 1.75));

            }




            gIncoming.FillPolygon(new SolidBrush(ColorDP.ZalriViaWhite), pArrowPoint);
       
    }

        /// <summary>
        /// Redraws a whole progress screen: background, optional "count/total" counter, the text
        /// above and below the bar, and an optional bar.
        /// </summary>
        internal void DrawProgressBar(Graphics g, float progress,string overProgressbar,string underProgressbar,int count,int totalnumber,bool showProgessbar,bool noCount)
        {
            // Repainting the background first covers the previous frame's text and bar, so each
            // call draws over a clean screen.
            DrawBackGroundPicture(g);
          
            // The counter, e.g. "3/10", is measured so that its right edge sits 10 scaled px from
            // the screen's right edge, at scaled y 50.
            if (!noCount)
            {
                string sToDisplay = count.ToString() + "/" + totalnumber.ToString();
                g.DrawString(sToDisplay, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), new SolidBrush(ColorDP.ZalriViaWhite), (int)Math.Round((double)(mainMenuForm.ComputerScreenResolution.Width - (double)g.MeasureString(sToDisplay, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f)).Width - SizeAndLocationClass.AdjustToScreenSize(10f, false)), 0), SizeAndLocationClass.AdjustToScreenSize(50f));
            }
            
            g.DrawString(overProgressbar, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), new SolidBrush(ColorDP.ZalriViaWhite), SizeAndLocationClass.AdjustToScreenSize(30f), SizeAndLocationClass.AdjustToScreenSize(100f));
            g.DrawString(underProgressbar, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), new SolidBrush(ColorDP.ZalriViaWhite), SizeAndLocationClass.AdjustToScreenSize(30f), SizeAndLocationClass.AdjustToScreenSize(280f));

            // The outline is 500x100 in design units at (30,170), scaled by width.
            if (showProgessbar)
            {
                g.DrawRectangle(new Pen(ColorDP.ZalriViaWhite), SizeAndLocationClass.AdjustToScreenSize(new Rectangle(30, 170, 500, 100), SizeAndLocationClass.AdjustMentType.Width));
                // The fill width is 500·progress, so 0.25 gives 125 before scaling. A value above
                // 1 runs past the outline, and a negative one gives a negative width.
                g.FillRectangle(new SolidBrush(ColorDP.ZalriViaWhite), SizeAndLocationClass.AdjustToScreenSize(new Rectangle(30, 170, (int)Math.Round((double)(500f * progress), 0), 100), SizeAndLocationClass.AdjustMentType.Width));
            }
           
        }

       /// <summary>
       /// Fits the bitmap into Calibrate_PictureConstraints with the shared ratio test, then scales
       /// the result with Width adjustment.
       /// </summary>
       internal void DrawCalibratePicture(Bitmap MessageBitmap, Graphics gIncoming)
        {
            Rectangle GraphArea = mainMenuForm.graphicParameters.Calibrate_PictureConstraints;
            float HeightRelation = MessageBitmap.Height / (float)GraphArea.Height;
            float WidthRelation = MessageBitmap.Width / (float)GraphArea.Width;
            Rectangle DrawRectangle;
            DrawRectangle = new Rectangle();
            DrawRectangle.Location = GraphArea.Location;

            if (HeightRelation > WidthRelation)
            {
                DrawRectangle.Height = GraphArea.Height;
                DrawRectangle.Width = (int)Math.Round(MessageBitmap.Width / (double)HeightRelation, 0);
            }
            else
            {
                DrawRectangle.Width = GraphArea.Width;
                DrawRectangle.Height = (int)Math.Round(MessageBitmap.Height / (double)WidthRelation, 0);
            }

            gIncoming.DrawImage(MessageBitmap, SizeAndLocationClass.AdjustToScreenSize(DrawRectangle, SizeAndLocationClass.AdjustMentType.Width), new Rectangle(0, 0, MessageBitmap.Width, MessageBitmap.Height), GraphicsUnit.Pixel);
        }

        /// <summary>
        /// Fits a logo into a scaled 200x100 box, then moves it flush to the screen's bottom-right
        /// corner. It draws over a green fill, with the colour of pixel (0,0) made transparent.
        /// </summary>
        internal void DrawLogo(Bitmap MessageBitmap, Graphics gIncoming)
        {
            int iWidth, iHeight;
            Rectangle GraphArea;
            ImageAttributes IATemporary;
            Color TempColor;
            float HeightRelation;
            float WidthRelation;
            Rectangle DrawRectangle;

            iWidth = SizeAndLocationClass.AdjustToScreenSize(200, false);
            iHeight = SizeAndLocationClass.AdjustToScreenSize(100, false);


            GraphArea = new Rectangle(mainMenuForm.ComputerScreenResolution.Width - iWidth, mainMenuForm.ComputerScreenResolution.Height - iHeight, iWidth, iHeight);

          
            IATemporary = new ImageAttributes();
            // The key colour is rebuilt from R, G and B only. Color.FromArgb with three values is
            // fully opaque, so the key matches pixels of that colour at full alpha.
            TempColor = Color.FromArgb(MessageBitmap.GetPixel(0, 0).R, MessageBitmap.GetPixel(0, 0).G, MessageBitmap.GetPixel(0, 0).B);
            IATemporary.SetColorKey(TempColor, TempColor);


            HeightRelation = MessageBitmap.Height / (float)GraphArea.Height;
            WidthRelation = MessageBitmap.Width / (float)GraphArea.Width;
          
            DrawRectangle = new Rectangle();
            DrawRectangle.Location = GraphArea.Location;

            if (HeightRelation > WidthRelation)
            {
                DrawRectangle.Height = GraphArea.Height;
                DrawRectangle.Width = (int)Math.Round(MessageBitmap.Width / (double)HeightRelation, 0);
            }
            else
            {
                DrawRectangle.Width = GraphArea.Width;
                DrawRectangle.Height = (int)Math.Round(MessageBitmap.Height / (double)WidthRelation, 0);
            }

            // Re-anchoring after the fit keeps the logo against both the right and bottom edges,
            // even when one dimension came out smaller than the box.
            DrawRectangle.X=mainMenuForm.ComputerScreenResolution.Width-DrawRectangle.Width;
            DrawRectangle.Y=mainMenuForm.ComputerScreenResolution.Height-DrawRectangle.Height;

            // The green fill covers exactly the logo rectangle and shows through wherever the key
            // colour was.
            gIncoming.FillRectangle(new SolidBrush(ColorDP.ZalriViaGreen), DrawRectangle);
            gIncoming.DrawImage(MessageBitmap, DrawRectangle, 0, 0, MessageBitmap.Width, MessageBitmap.Height, GraphicsUnit.Pixel, IATemporary);
        }
        /// <summary>
        /// This method scales the area first (Regular) and fits inside the scaled area, so the
        /// fitted rectangle is drawn as it is. DrawDirectionFacing repeats the same fit to place
        /// its arrow over this picture.
        /// </summary>
        internal void DrawCalculatorPicture(Bitmap MessageBitmap, Graphics gIncoming)
        {
            Rectangle GraphArea = SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.Reg_Calculator_Picture_Constraints, SizeAndLocationClass.AdjustMentType.Regular);
            float HeightRelation = MessageBitmap.Height / (float)GraphArea.Height;
            float WidthRelation = MessageBitmap.Width / (float)GraphArea.Width;
            Rectangle DrawRectangle;
            DrawRectangle = new Rectangle();
            DrawRectangle.Location = GraphArea.Location;

            if (HeightRelation > WidthRelation)
            {
                DrawRectangle.Height = GraphArea.Height;
                DrawRectangle.Width = (int)Math.Round(MessageBitmap.Width / (double)HeightRelation, 0);
            }
            else
            {
                DrawRectangle.Width = GraphArea.Width;
                DrawRectangle.Height = (int)Math.Round(MessageBitmap.Height / (double)WidthRelation, 0);
            }

            gIncoming.DrawImage(MessageBitmap, DrawRectangle, new Rectangle(0, 0, MessageBitmap.Width, MessageBitmap.Height), GraphicsUnit.Pixel);
        }

        /// <summary>
        /// Area (10,40,320,285) scaled with NotLocation. The fit keeps that location and draws
        /// without further scaling.
        /// </summary>
        internal void DrawReferencePicture(Bitmap MessageBitmap, Graphics gIncoming)
        {
            Rectangle GraphArea = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(10, 40, 320, 285), SizeAndLocationClass.AdjustMentType.NotLocation);
            float HeightRelation = MessageBitmap.Height / (float)GraphArea.Height;
            float WidthRelation = MessageBitmap.Width / (float)GraphArea.Width;
            Rectangle DrawRectangle;
            DrawRectangle = new Rectangle();
            DrawRectangle.Location = GraphArea.Location;

            if (HeightRelation > WidthRelation)
            {
                DrawRectangle.Height = GraphArea.Height;
                DrawRectangle.Width = (int)Math.Round(MessageBitmap.Width / (double)HeightRelation, 0);
            }
            else
            {
                DrawRectangle.Width = GraphArea.Width;
                DrawRectangle.Height = (int)Math.Round(MessageBitmap.Height / (double)WidthRelation, 0);
            }

            gIncoming.DrawImage(MessageBitmap, DrawRectangle, new Rectangle(0, 0, MessageBitmap.Width, MessageBitmap.Height), GraphicsUnit.Pixel);
        }
        /// <summary>
        /// Fits the bitmap into DetailWindow_Picture_Constraints in design units, then scales the
        /// result with Regular adjustment.
        /// </summary>
        internal void DrawDetailWindowPicture(Bitmap MessageBitmap, Graphics gIncoming)
        {
            Rectangle GraphictArea = mainMenuForm.graphicParameters.DetailWindow_Picture_Constraints;
            float HeightRelation = MessageBitmap.Height / (float)GraphictArea.Height;
            float WidthRelation = MessageBitmap.Width / (float)GraphictArea.Width;
            Rectangle DrawRectangle;
            DrawRectangle = new Rectangle();
            DrawRectangle.Location = GraphictArea.Location;

            if (HeightRelation > WidthRelation)
            {
                DrawRectangle.Height = GraphictArea.Height;
                DrawRectangle.Width = (int)Math.Round(MessageBitmap.Width / (double)HeightRelation, 0);
            }
            else
            {
                DrawRectangle.Width = GraphictArea.Width;
                DrawRectangle.Height = (int)Math.Round(MessageBitmap.Height / (double)WidthRelation, 0);
            }
            gIncoming.DrawImage(MessageBitmap, SizeAndLocationClass.AdjustToScreenSize(DrawRectangle, SizeAndLocationClass.AdjustMentType.Regular), new Rectangle(0, 0, MessageBitmap.Width, MessageBitmap.Height), GraphicsUnit.Pixel);

        }

       

        /// <summary>
        /// Fits the bitmap into a 640x480 design screen and scales it. Pixels of the grey palette
        /// colour are left out, so the surface beneath shows through.
        /// </summary>
        internal void DrawWholebackGroundPictureSeeThrough(Bitmap MessageBitmap, Graphics gIncoming)
        {
            ImageAttributes IAGreyColor = new ImageAttributes();
            IAGreyColor.SetColorKey(ColorDP.ZalriViaGrey, ColorDP.ZalriViaGrey);
            Rectangle GraphArea = new Rectangle(0, 0, 640, 480);
            float HeightRelation = MessageBitmap.Height / (float)GraphArea.Height;
            float WidthRelation = MessageBitmap.Width / (float)GraphArea.Width;
            Rectangle DrawRectangle;
            DrawRectangle = new Rectangle();
            DrawRectangle.Location = GraphArea.Location;

            if (HeightRelation > WidthRelation)
            {
                DrawRectangle.Height = GraphArea.Height;
                DrawRectangle.Width = (int)Math.Round(MessageBitmap.Width / (double)HeightRelation, 0);
            }
            else
            {
                DrawRectangle.Width = GraphArea.Width;
                DrawRectangle.Height = (int)Math.Round(MessageBitmap.Height / (double)WidthRelation, 0);
            }

            gIncoming.DrawImage(MessageBitmap, SizeAndLocationClass.AdjustToScreenSize(DrawRectangle, SizeAndLocationClass.AdjustMentType.Regular), 0, 0, MessageBitmap.Width, MessageBitmap.Height, GraphicsUnit.Pixel, IAGreyColor);
        }
        /// <summary>
        /// Returns a new bitmap of the same size, cleared to grey, with the source drawn over it.
        /// The colour of the source's pixel (0,0) is keyed out, so a background matching that
        /// corner turns grey.
        /// </summary>
        internal Bitmap GetGreyBackGround(Bitmap bitmap)
        {

            Bitmap bitmapOut = new Bitmap(bitmap.Width, bitmap.Height);
            Graphics gExtra = Graphics.FromImage(bitmapOut);

            gExtra.Clear(ColorDP.ZalriViaGrey);
            ImageAttributes IATemporary = new ImageAttributes();
            // Unlike DrawLogo, the key keeps the pixel's alpha, so only pixels with exactly that
            // ARGB value are left out.
            Color pixelColor = bitmap.GetPixel(0, 0);
            IATemporary.SetColorKey(pixelColor, pixelColor);
            gExtra.DrawImage(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height), 0, 0, bitmap.Width, bitmap.Height, GraphicsUnit.Pixel, IATemporary);
            return bitmapOut;
        }

        /// <summary>
        /// Maps the configured antenna to its product picture. Any value without its own case falls
        /// back to the default image.
        /// </summary>
        internal Bitmap GetAntennaBitmap(GnssAntenna gnssAntenna)
        {
            switch (gnssAntenna)
            {
                case GnssAntenna.AeroAntennaAt1675382:
                    return PNGImageNamed.AT1675_382_600();
                case GnssAntenna.AeroAntennaAt2775382:
                    return PNGImageNamed.AT1675_382_600();
                case GnssAntenna.SeptentrioPolaNtGg:
                    return PNGImageNamed.Polant_GG();
                case GnssAntenna.SeptentrioPolaNtMc:
                    return PNGImageNamed.PolaNtMC();
                default:
                    return  PNGImageNamed.PolaNt_x_MF_front();
                 }
        }
        #endregion

        /// <summary>
        /// Plots logged positions as small squares, together with a reference centre and a radius
        /// circle, in blue. The pixel scale comes from GetPixelsPerUnit, using the primary screen
        /// bounds and the data extents. xArray, yArray and fixQuality are read with the same index,
        /// so both yArray and fixQuality must be at least as long as xArray.
        /// </summary>
        internal void DrawCoordinates(Graphics graphics, double[] xArray, double[] yArray, ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes.FixQuality[] fixQuality, dVector3 centre, double radius)
        {
            double dLargestX, dLargestY, dSmallestX, dSmallestY;
            dLargestX = 0;
            dLargestY = 0;
            dSmallestX = 0;
            dSmallestY = 0;
            

            UsefulMathMethods.GetMaxMin(xArray, ref dSmallestX, ref dLargestX);
            UsefulMathMethods.GetMaxMin(yArray, ref dSmallestY, ref dLargestY);

            // One scale factor for both axes keeps distances in X and Y comparable, so the circle
            // stays round.
            float fPixelsForUnit = UsefulMathMethods.GetPixelsPerUnit(Screen.PrimaryScreen.Bounds, dSmallestX, dLargestX, dSmallestY, dLargestY);

            SolidBrush sBrush = new SolidBrush(Color.Blue);
            float fPenWidth = 4f;
            float fRadiusToDrawWith = 2f;
            // Each position is offset by the largest X or Y and multiplied by the scale. The 2 px
            // shift then moves the square's corner up and left of the computed spot.
            Rectangle rToDraw =
          new Rectangle((int)Math.Round(((float)(centre.X - dLargestX) * fPixelsForUnit) - fRadiusToDrawWith, 0),
          (int)Math.Round(((float)(centre.Y - dLargestY) * fPixelsForUnit) - fRadiusToDrawWith, 0),
          (int)Math.Round(8d), (int)Math.Round(8d));

            graphics.FillRectangle(sBrush, rToDraw);

            // The radius is in data units and is converted with the same scale. Example: 0.5 units
            // at 100 px per unit is 50 px, so the circle is 100x100, centred where the centre
            // point maps.
            int iRadiusToDraw = (int)Math.Round(radius * fPixelsForUnit, 0);
            graphics.DrawEllipse(new Pen(Color.Blue, fPenWidth), new Rectangle
                (rToDraw.X + (int)fRadiusToDrawWith - iRadiusToDraw, rToDraw.Y + (int)fRadiusToDrawWith - iRadiusToDraw, 2 * iRadiusToDraw, 2 * iRadiusToDraw));

            // Real-time-kinematic fixes are white, and every other fix quality is red. Each square
            // is 4x4 px, sized from fPenWidth.
            for (int j = 0; j < xArray.Length; j++)
            {
                if (fixQuality[j] == FixQuality.RealTimeKineMatic)
                    sBrush.Color = ColorDP.ZalriViaWhite;

                else
                    sBrush.Color = Color.Red;

                rToDraw = new Rectangle
                    ((int)Math.Round(((float)(xArray[j] - dLargestX) * fPixelsForUnit) - fRadiusToDrawWith, 0),
                (int)Math.Round(((float)(yArray[j] - dLargestY) * fPixelsForUnit) - fRadiusToDrawWith, 0),
            (int)Math.Round((double)fPenWidth), (int)Math.Round((double)fPenWidth));

                graphics.FillRectangle(sBrush, rToDraw);
            }
        }

        /// <summary>
        /// Draws every documented point as a dot and groups consecutive points into runs, drawn as
        /// coloured lines. A point joins a run if it, or the point before it, has Line set. A
        /// change of LineNumber draws the current run and starts a new one. Example: A(line,1),
        /// B(line,1), C(line,2), D(line,2), E(no line, last). The result is run [A,B], then
        /// [C,D,E].
        /// </summary>
        internal void DrawDocumentation(Graphics graphics, List<shortDocumentationStruct> list, CameraVariablesClass camClass, UpdateExcavator updateExcavator)
        {

            bool inALine = false;
            int lineNumber = 0;
            List<shortDocumentationStruct> lineList = new List<shortDocumentationStruct>();
            for (int j = 0; j < list.Count; j++)
            {
                DrawDocumentedCoordinate(graphics, list[j], camClass,updateExcavator);

                // Looking back one point lets the first non-line point after a run join the run as
                // its closing vertex, as E does in the example.
                bool previousWasAline = false;
                if (j > 0)
                    previousWasAline = list[j - 1].Line;

                // A run takes the LineNumber of the point that finds inALine false.
                if (list[j].Line || previousWasAline)
                {
                    if (!inALine)
                    {
                        lineNumber = list[j].LineNumber;
                        inALine = true;
                    }
                    // The last point is added and its run drawn whatever its LineNumber, so no
                    // pending run is left behind.
                    if (j == list.Count - 1)
                    {
                        lineList.Add(list[j]);
                        DrawDocumentationLine(lineList, camClass,updateExcavator,graphics);
                    }
                    else
                    {
                        // A different LineNumber draws what was gathered and starts a new list
                        // with this point. Resetting inALine lets the next point set the new run's
                        // number.
                        if (list[j].LineNumber == lineNumber)
                            lineList.Add(list[j]);
                        else
                        {
                            inALine = false;
                            DrawDocumentationLine(lineList, camClass, updateExcavator, graphics);
                            lineList.Clear();
                            lineList.Add(list[j]);

                        }
                    }
                }
                else
                {
                    // A point that is not part of a line ends any run, and the collected run is
                    // drawn.
                    DrawDocumentationLine(lineList, camClass, updateExcavator, graphics);
                    lineList.Clear(); inALine = false;

                }
            }
                 }
        

        


        /// <summary>
        /// Map-view twin of DrawDocumentation, with the same run grouping and the same example
        /// behaviour. Dots and lines are projected through Map_Functions_Class instead of the 3D
        /// camera.
        /// </summary>
        internal void DrawDocumentationMapView(Graphics graphics, List<shortDocumentationStruct> list, CameraVariablesClass camClass, UpdateExcavator updateExcavator)
        {

            bool inALine = false;
            int lineNumber = 0;
            List<shortDocumentationStruct> lineList = new List<shortDocumentationStruct>();
            for (int j = 0; j < list.Count; j++)
            {
                DrawDocumentedCoordinateMapView(graphics, list[j], camClass,updateExcavator);

                bool previousWasAline = false;
                if (j > 0)
                    previousWasAline = list[j - 1].Line;

                if (list[j].Line || previousWasAline)
                {
                    if (!inALine)
                    {
                        lineNumber = list[j].LineNumber;
                        inALine = true;
                    }
                    if (j == list.Count - 1)
                    {
                        lineList.Add(list[j]);
                        DrawDocumentationLineMapView(lineList, camClass,updateExcavator,graphics);
                    }
                    else
                    {
                        if (list[j].LineNumber == lineNumber)
                            lineList.Add(list[j]);
                        else
                        {
                            inALine = false;
                            DrawDocumentationLineMapView(lineList, camClass, updateExcavator, graphics);
                            lineList.Clear();
                            lineList.Add(list[j]);

                        }
                    }
                }
                else
                {
                    DrawDocumentationLineMapView(lineList, camClass, updateExcavator, graphics);
                    lineList.Clear(); inALine = false;

                }
            }
        }

        /// <summary>
        /// Draws a run as separate 2 px segments. Each segment takes the colour of its starting
        /// point's bucket height. A run of fewer than two points draws nothing, and an empty list
        /// is allowed.
        /// </summary>
        private void DrawDocumentationLineMapView(List<shortDocumentationStruct> lineList, CameraVariablesClass camClass, UpdateExcavator updateExcavator,Graphics graphics)
        {
            Point[] pointArray = new Point[lineList.Count];
            Map_Functions_Class.ConvertToPointsOnScreen(lineList, ref pointArray, camClass);
            for (int i = 0; i < pointArray.Length - 1;i++)
            {
                // The colour is fetched even for segments that then fail the on-screen test.
                helpColor = updateExcavator.GetColorFromHeightOfBucket(lineList[i].HeightOfBucket);
                if (UsefulBoolMethods.LineOnScreen(pointArray[i], pointArray[i + 1], mainMenuForm))
                {
                    graphics.DrawLine(new Pen(helpColor, 2f), pointArray[i].X, pointArray[i].Y, pointArray[i + 1].X, pointArray[i + 1].Y);
                }
                }

        }


        /// <summary>
        /// 3D twin of the map-view run drawer. Each point is projected separately into the array,
        /// then the segments are coloured and tested the same way.
        /// </summary>
        private void DrawDocumentationLine(List<shortDocumentationStruct> lineList, CameraVariablesClass camClass, UpdateExcavator updateExcavator,Graphics graphics)
        {
            Point[] pointArray=new Point[lineList.Count];
            for (int i = 0; i < lineList.Count; i++)
            {
                shortDocumentationStruct shortDocumentationStruct = lineList[i];
                Three_D_Functions_Class.ConvertToPointsOnScreen(shortDocumentationStruct.Position, ref pointArray[i], drawGroundHelpVector, Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);
            }

            for (int j = 0; j < pointArray.Length-1; j++)
            {
                helpColor = updateExcavator.GetColorFromHeightOfBucket(lineList[j].HeightOfBucket);
                if (UsefulBoolMethods.LineOnScreen(pointArray[j], pointArray[j + 1], mainMenuForm))
                {
                    graphics.DrawLine(new Pen(helpColor, 2f), pointArray[j].X, pointArray[j].Y, pointArray[j + 1].X, pointArray[j + 1].Y);
                }
            }




        }
          /// <summary>
          /// Scratch colour overwritten for each segment by the two run drawers. It carries nothing
          /// between calls.
          /// </summary>
          private Color helpColor;
        
        /// <summary>
        /// Projects one documented position into helpPoint and draws a 6x6 dot centred on it,
        /// coloured by bucket height, when the point is on screen.
        /// </summary>
        private void DrawDocumentedCoordinate(Graphics graphics, shortDocumentationStruct shortDocumentationStruct, CameraVariablesClass camClass, UpdateExcavator updateExcavator)
        {
            
            Three_D_Functions_Class.ConvertToPointsOnScreen(shortDocumentationStruct.Position, ref helpPoint, drawGroundHelpVector, Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);

            
                if (UsefulBoolMethods.PointOnScreen(helpPoint,mainMenuForm))
                {
                   
                    graphics.FillEllipse(new SolidBrush(updateExcavator.GetColorFromHeightOfBucket(shortDocumentationStruct.HeightOfBucket)), helpPoint.X - 3, helpPoint.Y - 3, 6, 6);

                }
          
        }

        /// <summary>
        /// Map-view version of the single dot, projected through Map_Functions_Class into the same
        /// scratch point.
        /// </summary>
        private void DrawDocumentedCoordinateMapView(Graphics graphics, shortDocumentationStruct shortDocumentationStruct, CameraVariablesClass camClass, UpdateExcavator updateExcavator)
        {

          
            Map_Functions_Class.ConvertToPointsOnScreen(shortDocumentationStruct.Position, ref helpPoint,  camClass);


            if (UsefulBoolMethods.PointOnScreen(helpPoint,mainMenuForm))
            {


                graphics.FillEllipse(new SolidBrush(updateExcavator.GetColorFromHeightOfBucket(shortDocumentationStruct.HeightOfBucket)), helpPoint.X - 3, helpPoint.Y - 3, 6, 6);

            }
        }  

     

        /// <summary>
        /// Draws a pyramid pointing down from the bucket. The apex is fDepth below the bucket
        /// point, and the four base corners lie ArrowWidth out in X and Z at the bucket's height. A
        /// NaN depth draws nothing.
        /// </summary>
        internal void DrawArrow(Vector3 vBucketCoordinate, float fDepth, Graphics graphics, SolidBrush solidBrush, ZalriVia.CameraVariablesClass camClass,Pen pen)
        {
            if (!float.IsNaN(fDepth))
            {
                Vector3[] vOut = new Vector3[5];
                // Example: bucket (10,5,20), depth 2 and ArrowWidth 0.5 give an apex at (10,3,20)
                // and base corners (9.5,5,19.5), (9.5,5,20.5), (10.5,5,19.5) and (10.5,5,20.5).
                vOut[0] = Vector3.Subtract(vBucketCoordinate, new Vector3(0, fDepth, 0));
                vOut[1] = new Vector3(vBucketCoordinate.X - camClass.ArrowWidth, vBucketCoordinate.Y, vBucketCoordinate.Z - camClass.ArrowWidth);
                vOut[2] = new Vector3(vBucketCoordinate.X - camClass.ArrowWidth, vBucketCoordinate.Y, vBucketCoordinate.Z + camClass.ArrowWidth);


                vOut[3] = new Vector3(vBucketCoordinate.X + camClass.ArrowWidth, vBucketCoordinate.Y, vBucketCoordinate.Z - camClass.ArrowWidth);
                vOut[4] = new Vector3(vBucketCoordinate.X + camClass.ArrowWidth, vBucketCoordinate.Y, vBucketCoordinate.Z + camClass.ArrowWidth);
               
                    // All five points are projected in one call, and every triangle below uses the
                    // apex, index 0, plus two base corners.
                    Point[] PointArray = new Point[vOut.Length];
                    Three_D_Functions_Class.ConvertToPointsOnScreen(vOut, ref PointArray, drawGroundHelpVector, Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);
                    graphics.DrawPolygon(pen, new Point[]{PointArray[0], PointArray[1], PointArray[2]});
                    graphics.DrawPolygon(pen, new Point[] { PointArray[0], PointArray[2], PointArray[3] });
                    graphics.DrawPolygon(pen, new Point[] { PointArray[0], PointArray[2], PointArray[4] });
                    graphics.DrawPolygon(pen, new Point[] { PointArray[0], PointArray[4], PointArray[1] });
                    graphics.FillPolygon(solidBrush, new Point[]{PointArray[0], PointArray[1], PointArray[2]});
                    graphics.FillPolygon(solidBrush, new Point[] { PointArray[0], PointArray[2], PointArray[3] });
                    graphics.FillPolygon(solidBrush, new Point[] { PointArray[0], PointArray[2], PointArray[4] });
                    graphics.FillPolygon(solidBrush, new Point[] { PointArray[0], PointArray[4], PointArray[1] });
            }
        }

        /// <summary>
        /// Grey version of DrawGreenFrame: the same five rings, lighter on top and left and darker
        /// on bottom and right. With fill set, the rectangle is filled grey first. Afterward sToAdd
        /// is written in black, scaled 10 pt, at the position DrawInMiddle returns for that
        /// rectangle.
        /// </summary>
        internal void DrawGreyFrame(Graphics graphics, Rectangle rectangle, bool fill, string sToAdd)
        {
            Pen p1 = new Pen(Color.FromArgb(255, 255, 255), 1);
            Pen p2 = new Pen(Color.FromArgb(206, 206, 206), 1);
            Pen p3 = new Pen(Color.FromArgb(206, 206, 206), 1);
            Pen p4 = new Pen(Color.FromArgb(206, 206, 206), 1);
            Pen p5 = new Pen(Color.FromArgb(206, 206, 206), 1);




            Pen pF1 = new Pen(Color.FromArgb(205, 205, 205), 1);
            Pen pF2 = new Pen(Color.FromArgb(155, 155, 155), 1);
            Pen pF3 = new Pen(Color.FromArgb(155, 155, 155), 1);
            Pen pF4 = new Pen(Color.FromArgb(155, 155, 155), 1);
            Pen pF5 = new Pen(Color.FromArgb(155, 155, 155), 1);

            Pen p6 = new Pen(Color.FromArgb(213, 213, 213), 1);//left
            Pen p7 = new Pen(Color.FromArgb(219, 219, 219), 1);
            Pen p8 = new Pen(Color.FromArgb(219, 219, 219), 1);
            Pen p9 = new Pen(Color.FromArgb(219, 219, 219), 1);
            Pen p10 = new Pen(Color.FromArgb(219, 219, 219), 1);

            Pen pF6 = new Pen(Color.FromArgb(135, 135, 135), 1);
            Pen pF7 = new Pen(Color.FromArgb(116, 116, 116), 1);
            Pen pF8 = new Pen(Color.FromArgb(116, 116, 116), 1);
            Pen pF9 = new Pen(Color.FromArgb(116, 116, 116), 1);
            Pen pF10 = new Pen(Color.FromArgb(116, 116, 116), 1);

            if (fill)
            {
                graphics.FillRectangle(new SolidBrush(ColorDP.ZalriViaGrey), rectangle.X, rectangle.Y, rectangle.Width + 1, rectangle.Height + 1);
            }

            graphics.DrawLine(p1, rectangle.X - 5, rectangle.Y - 5, rectangle.X + rectangle.Width + 5, rectangle.Y - 5);
            graphics.DrawLine(p2, rectangle.X - 4, rectangle.Y - 4, rectangle.X + rectangle.Width + 4, rectangle.Y - 4);
            graphics.DrawLine(p3, rectangle.X - 3, rectangle.Y - 3, rectangle.X + rectangle.Width + 3, rectangle.Y - 3);
            graphics.DrawLine(p4, rectangle.X - 2, rectangle.Y - 2, rectangle.X + rectangle.Width + 2, rectangle.Y - 2);
            graphics.DrawLine(p5, rectangle.X - 1, rectangle.Y - 1, rectangle.X + rectangle.Width + 1, rectangle.Y - 1);

         
           graphics.DrawLine(pF1, rectangle.X - 5, rectangle.Y + rectangle.Height + 5, rectangle.X + rectangle.Width + 5, rectangle.Y + rectangle.Height + 5);
           graphics.DrawLine(pF2, rectangle.X - 4, rectangle.Y + rectangle.Height + 4, rectangle.X + rectangle.Width + 4, rectangle.Y + rectangle.Height + 4);
           graphics.DrawLine(pF3, rectangle.X - 3, rectangle.Y + rectangle.Height + 3, rectangle.X + rectangle.Width + 3, rectangle.Y + rectangle.Height + 3);
           graphics.DrawLine(pF4, rectangle.X - 2, rectangle.Y + rectangle.Height + 2, rectangle.X + rectangle.Width + 2, rectangle.Y + rectangle.Height + 2);
           graphics.DrawLine(pF5, rectangle.X - 1, rectangle.Y + rectangle.Height + 1, rectangle.X + rectangle.Width + 1, rectangle.Y + rectangle.Height + 1);



           //on right side
           graphics.DrawLine(pF6, rectangle.X + rectangle.Width + 5, rectangle.Y - 5, rectangle.X + rectangle.Width + 5, rectangle.Y + rectangle.Height+5);
           graphics.DrawLine(pF7, rectangle.X + rectangle.Width + 4, rectangle.Y - 4, rectangle.X + rectangle.Width + 4, rectangle.Y + rectangle.Height+4);
           graphics.DrawLine(pF8, rectangle.X + rectangle.Width + 3, rectangle.Y - 3, rectangle.X + rectangle.Width + 3, rectangle.Y + rectangle.Height+3);
           graphics.DrawLine(pF9, rectangle.X + rectangle.Width + 2, rectangle.Y - 2, rectangle.X + rectangle.Width + 2, rectangle.Y + rectangle.Height+2);
           graphics.DrawLine(pF10, rectangle.X + rectangle.Width + 1, rectangle.Y - 1, rectangle.X + rectangle.Width + 1, rectangle.Y + rectangle.Height+1);

           graphics.DrawLine(p6, rectangle.X - 5, rectangle.Y - 5, rectangle.X - 5, rectangle.Y + rectangle.Height + 5);
          graphics.DrawLine(p7, rectangle.X - 4, rectangle.Y - 4, rectangle.X - 4, rectangle.Y + rectangle.Height + 4);
           graphics.DrawLine(p8, rectangle.X - 3, rectangle.Y - 3, rectangle.X - 3, rectangle.Y + rectangle.Height + 3);
           graphics.DrawLine(p9, rectangle.X - 2, rectangle.Y - 2, rectangle.X - 2, rectangle.Y + rectangle.Height + 2);
           graphics.DrawLine(p10, rectangle.X - 1, rectangle.Y - 1, rectangle.X - 1, rectangle.Y + rectangle.Height + 1);

           // The text goes last, so it stays on top of the fill.
           Font fontToDrawText = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f);
           Point whereToDrawIt = SizeAndLocationClass.DrawInMiddle(rectangle, fontToDrawText, graphics, sToAdd);
            graphics.DrawString(sToAdd, fontToDrawText, new SolidBrush(Color.Black), whereToDrawIt.X, whereToDrawIt.Y);
        }
        /// <summary>
        /// Points toward a target off screen. The line from originalPoint toward the target is cut
        /// at a border inset 50 scaled px from the screen edges. A white arrow is drawn ending at
        /// that border point, and the text, the distance with no decimals and the unit are written
        /// near the arrow's tail.
        /// </summary>
        internal void DrawArrowDirectionToPointOutsideScreen(Graphics graphics, float distances, Point points, Point originalPoint, MainMenuForm mainMenuForm,string text)
        {
            Point whereToDrawText;
            whereToDrawText = new Point();
            // The border point becomes the arrow tip, so the arrow ends inside the screen even
            // though the target lies beyond it.
            Point screenSide = GetScreenColitionPoint(points, originalPoint, SizeAndLocationClass.AdjustToScreenSize(50f),mainMenuForm);

            // The text is measured in the unscaled 20 pt font, the same font used to draw it, so
            // the measured size matches what is drawn.
            DrawArrowWithColor(GetPointFromLength(screenSide, originalPoint, 3f,(int)Math.Round(graphics.MeasureString(text, FontClass.Font_Regular_20f).Width + 3, 0), (int)Math.Round(graphics.MeasureString(text, FontClass.Font_Regular_20f).Height + 3, 0), ref whereToDrawText), screenSide, graphics, ColorDP.ZalriViaWhite);

            graphics.DrawString(text + " " + distances.ToString("F0") + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, FontClass.Font_Regular_20f, new SolidBrush(ColorDP.ZalriViaWhite), whereToDrawText.X, whereToDrawText.Y);
        }

        /// <summary>
        /// Steps back from screenSide toward originalPoint by 1/toDivideWith of the gap between
        /// them, and places the text beside that point. Example with 3: screenSide (600,50) and
        /// original (300,350) differ by (300,-300), which gives (500,150).
        /// </summary>
        private Point GetPointFromLength(Point screenSide, Point originalPoint, float toDivideWith, int textHeight, int TextWidth, ref Point whereToDrawText)
        {
            Point SubtractVector = Subtract(screenSide, originalPoint);
           

            Point retPoint = new Point(screenSide.X - (int)Math.Round(SubtractVector.X / toDivideWith,0),screenSide.Y - (int)Math.Round(SubtractVector.Y / toDivideWith,0));

            // The text is moved by TextWidth on X and textHeight on Y, toward originalPoint's
            // side. In the example, 150 is not below 350 and 500 is right of 300, so the text goes
            // to (500 - TextWidth, 150 + textHeight).
            if (retPoint.Y > originalPoint.Y)
            {
                if (retPoint.X > originalPoint.X)
                    whereToDrawText = new Point(retPoint.X - TextWidth, retPoint.Y - textHeight);
                else
                    whereToDrawText = new Point(retPoint.X + TextWidth, retPoint.Y - textHeight);
            }
            else
            {if (retPoint.X > originalPoint.X)
                whereToDrawText = new Point(retPoint.X - TextWidth, retPoint.Y + textHeight);

            else
                    whereToDrawText = new Point(retPoint.X + TextWidth, retPoint.Y + textHeight);
            }

            return retPoint;
          
        }
      
        private Point Subtract(Point screenSide, Point originalPoint)
        {
            return new Point(screenSide.X - originalPoint.X, screenSide.Y - originalPoint.Y);
        }
        /// <summary>
        /// Finds where the segment from originalPoint to point crosses the border inset
        /// pixelsToWithDraw from the screen edges. Screen points are lifted into X–Z vectors, with
        /// screen Y in Z, so that the vector intersection helper can be used.
        /// </summary>
        private Point GetScreenColitionPoint(Point point, Point originalPoint, float pixelsToWithDraw, MainMenuForm mainMenuForm)
        {
            Vector3 A, B;
            float fRemainingPixelsX, fRemainingPixelsY;
            Vector3 vTopRight, vBottomRight, vBottomLeft, Output;
            A = new Vector3(originalPoint.X, 0, originalPoint.Y);
            B = new Vector3(point.X, 0, point.Y);

            Vector3 pixelsToWithDrawVector = new Vector3(pixelsToWithDraw, 0, pixelsToWithDraw);



            // The inset width comes from the form's resolution and the inset height from the
            // primary screen bounds.
            fRemainingPixelsX = mainMenuForm.ComputerScreenResolution.Width - pixelsToWithDraw;
            fRemainingPixelsY = Screen.PrimaryScreen.Bounds.Height - pixelsToWithDraw;

            vTopRight = new Vector3(fRemainingPixelsX, 0,pixelsToWithDraw);
            vBottomRight = new Vector3(fRemainingPixelsX, 0,fRemainingPixelsY);
            vBottomLeft = new Vector3(pixelsToWithDraw, 0, fRemainingPixelsY);

            Output = new Vector3(0, 0, 0);

            // Each test runs only when the one before it returns false. The edges are tried top,
            // right, bottom, left, and the first hit fills Output.
            if(!UsefulMathMethods.IfIntersectsWithoutExceedingLength(B,A,pixelsToWithDrawVector,vTopRight,ref Output))
            if(!UsefulMathMethods.IfIntersectsWithoutExceedingLength(B,A,vBottomRight,vTopRight,ref Output))
           if(!UsefulMathMethods.IfIntersectsWithoutExceedingLength(B,A,vBottomLeft,vBottomRight,ref Output))
               UsefulMathMethods.IfIntersectsWithoutExceedingLength(B, A, vBottomLeft, pixelsToWithDrawVector, ref Output);


            // Z goes back to screen Y, rounded to whole pixels.
            return new Point((int)Math.Round(Output.X, 0), (int)Math.Round(Output.Z, 0));
        }
        /// <summary>
        /// Draws the map's single points as 6x6 dots. When DXF layers exist, each index is checked
        /// with IsDXFLayerVisible and visible points are projected one at a time. Without layers,
        /// all single-point indices are projected in one call. Results are stored into pointArray
        /// at the index of their source vector.
        /// </summary>
        internal void DrawIndexPointsBackGroundMap(ZalriViaBackGroundMapStruct zalriViaBackGroundMapStruct,CameraVariablesClass camClass,Graphics graphics,SolidBrush brushToUSe,ZalriVia.DrawingClasses.GPS_GetInfoClass gpsGetInfo)
        {
            // Only the layered path skips hidden points. The unlayered path projects every single
            // point and tests each one only against the screen.
            if (gpsGetInfo.dxfLayers.Length > 0)
            {
                for (int j = 0; j < zalriViaBackGroundMapStruct.indexSingleCoordinates.Count; j++)
                {
                    if (UsefulBoolMethods.IsDXFLayerVisible(gpsGetInfo.dxfLayersVisible, j, zalriViaBackGroundMapStruct.indexDXFLayerSinglePoints))
                     {
                         Three_D_Functions_Class.ConvertToPointsOnScreen(zalriViaBackGroundMapStruct.vVectorArray[zalriViaBackGroundMapStruct.indexSingleCoordinates[j]], ref zalriViaBackGroundMapStruct.pointArray[zalriViaBackGroundMapStruct.indexSingleCoordinates[j]], drawGroundHelpVector, Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);
                        if (UsefulBoolMethods.PointOnScreen(zalriViaBackGroundMapStruct.pointArray[zalriViaBackGroundMapStruct.indexSingleCoordinates[j]], mainMenuForm))
                            graphics.FillEllipse(brushToUSe, zalriViaBackGroundMapStruct.pointArray[zalriViaBackGroundMapStruct.indexSingleCoordinates[j]].X - 3, zalriViaBackGroundMapStruct.pointArray[zalriViaBackGroundMapStruct.indexSingleCoordinates[j]].Y - 3, 6, 6);

                     }
                }
            }
            else
            {
                // The batch overload takes the index list, so that only single-point entries of
                // vVectorArray are projected.
                Three_D_Functions_Class.ConvertToPointsOnScreen(zalriViaBackGroundMapStruct.vVectorArray, ref zalriViaBackGroundMapStruct.pointArray, drawGroundHelpVector, Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix, zalriViaBackGroundMapStruct.indexSingleCoordinates);

                for (int j = 0; j < zalriViaBackGroundMapStruct.indexSingleCoordinates.Count; j++)
                {
                    if (UsefulBoolMethods.PointOnScreen(zalriViaBackGroundMapStruct.pointArray[zalriViaBackGroundMapStruct.indexSingleCoordinates[j]], mainMenuForm))
                        graphics.FillEllipse(brushToUSe, zalriViaBackGroundMapStruct.pointArray[zalriViaBackGroundMapStruct.indexSingleCoordinates[j]].X - 3, zalriViaBackGroundMapStruct.pointArray[zalriViaBackGroundMapStruct.indexSingleCoordinates[j]].Y - 3, 6, 6);

                }

            }

              
        }

        /// <summary>
        /// Map-view twin of DrawIndexPointsBackGroundMap, with the same layer filtering and storage
        /// into pointArray. With drawText set, each drawn dot also gets its name from sNameOfPoints
        /// at the same index.
        /// </summary>
        internal void DrawIndexPointsBackGroundMapMapView(ZalriViaBackGroundMapStruct zalriViaBackGroundMapStruct, CameraVariablesClass camClass, Graphics graphics, SolidBrush brushToUSe, bool drawText,ZalriVia.DrawingClasses.GPS_GetInfoClass gpsGetInfo)
        {
            if (gpsGetInfo.dxfLayers.Length > 0)
            {


                for (int j = 0; j < zalriViaBackGroundMapStruct.indexSingleCoordinates.Count;j++ )
                {
                    if (UsefulBoolMethods.IsDXFLayerVisible(gpsGetInfo.dxfLayersVisible, j, zalriViaBackGroundMapStruct.indexDXFLayerSinglePoints))
                    {
                        Map_Functions_Class.ConvertToPointsOnScreen(zalriViaBackGroundMapStruct.vVectorArray[zalriViaBackGroundMapStruct.indexSingleCoordinates[j]], ref zalriViaBackGroundMapStruct.pointArray[zalriViaBackGroundMapStruct.indexSingleCoordinates[j]], camClass);
                        if (UsefulBoolMethods.PointOnScreen(zalriViaBackGroundMapStruct.pointArray[zalriViaBackGroundMapStruct.indexSingleCoordinates[j]],mainMenuForm))
                            {
                                graphics.FillEllipse(brushToUSe, zalriViaBackGroundMapStruct.pointArray[zalriViaBackGroundMapStruct.indexSingleCoordinates[j]].X - 3, zalriViaBackGroundMapStruct.pointArray[zalriViaBackGroundMapStruct.indexSingleCoordinates[j]].Y - 3, 6, 6);
                                // The label is drawn through the form's graphics collection rather
                                // than this instance, with its top-left at the projected point.
                                if(drawText)
                                mainMenuForm.gmc.graphBitmapMet.DrawTextPoints(graphics, zalriViaBackGroundMapStruct.pointArray[zalriViaBackGroundMapStruct.indexSingleCoordinates[j]], zalriViaBackGroundMapStruct.sNameOfPoints[zalriViaBackGroundMapStruct.indexSingleCoordinates[j]]);
                            }

                    }
                }
            }
            else
            {
                // The batch map projection also takes the index list, so it works on the same
                // single-point indices as the loop below.
                Map_Functions_Class.ConvertToPointsOnScreen(zalriViaBackGroundMapStruct.vVectorArray, ref zalriViaBackGroundMapStruct.pointArray, camClass,zalriViaBackGroundMapStruct.indexSingleCoordinates);

                for (int j = 0; j < zalriViaBackGroundMapStruct.indexSingleCoordinates.Count; j++)
                {
                    if (UsefulBoolMethods.PointOnScreen(zalriViaBackGroundMapStruct.pointArray[zalriViaBackGroundMapStruct.indexSingleCoordinates[j]],mainMenuForm))
                    {
                        graphics.FillEllipse(brushToUSe, zalriViaBackGroundMapStruct.pointArray[zalriViaBackGroundMapStruct.indexSingleCoordinates[j]].X - 3, zalriViaBackGroundMapStruct.pointArray[zalriViaBackGroundMapStruct.indexSingleCoordinates[j]].Y - 3, 6, 6);
                        if (drawText)
                        mainMenuForm.gmc.graphBitmapMet.DrawTextPoints(graphics, zalriViaBackGroundMapStruct.pointArray[zalriViaBackGroundMapStruct.indexSingleCoordinates[j]], zalriViaBackGroundMapStruct.sNameOfPoints[zalriViaBackGroundMapStruct.indexSingleCoordinates[j]]);
                    }
                }

            }
        }
        /// <summary>
        /// Shows a calibration illustration with a direction arrow. Forward, backward, right and
        /// left share one picture; up and down share another. The picture is drawn the same way as
        /// DrawCalculatorPicture, then the arrow is turned inside the same fitted rectangle:
        /// forward 3π/2, right 0, backward π/2, left π, up 0, down π.
        /// </summary>
        internal void DrawDirectionFacing(DirectionsFacing directionsFacing, Graphics graphics)
        {
            Bitmap bIMG = new Bitmap(10, 10);

            switch (directionsFacing)
            {
                case DirectionsFacing.forward:
                case DirectionsFacing.backward:
                case DirectionsFacing.right:
                case DirectionsFacing.left:
                    bIMG = ZalriVia.Presentation.Components.ImageFileRetriever.PitchRollCompass_Calibration_Illustration_Step3_399x280();
                    break;
                case DirectionsFacing.up:
                case DirectionsFacing.down:
                    bIMG = PNGImageNamed.Calibrate_ArmSensor_Illustration_421x260();
                    break;
            }
                // Repeats DrawCalculatorPicture's area scaling and fit, so that DrawRectangle
                // matches where that method puts the picture and the arrow is centred on it.
                Rectangle GraphArea = SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.Reg_Calculator_Picture_Constraints, SizeAndLocationClass.AdjustMentType.Regular);

                float HeightRelation = bIMG.Height / (float)GraphArea.Height;
                float WidthRelation = bIMG.Width / (float)GraphArea.Width;
                Rectangle DrawRectangle;
                DrawRectangle = new Rectangle();
                DrawRectangle.Location = GraphArea.Location;

                if (HeightRelation > WidthRelation)
                {
                    DrawRectangle.Height = GraphArea.Height;
                    DrawRectangle.Width = (int)Math.Round(bIMG.Width / (double)HeightRelation, 0);
                }
                else
                {
                    DrawRectangle.Width = GraphArea.Width;
                    DrawRectangle.Height = (int)Math.Round(bIMG.Height / (double)WidthRelation, 0);
                }

            // A value with no case here draws neither picture nor arrow, though the fit above has
            // already run on the placeholder bitmap.
            switch (directionsFacing)
            {
                case DirectionsFacing.forward:
                DrawCalculatorPicture(bIMG, graphics);
                DrawArrowDirection(graphics, (float)(3 * Math.PI / 2), DrawRectangle);
                break;
                case DirectionsFacing.right:
                DrawCalculatorPicture(bIMG, graphics);
                DrawArrowDirection(graphics, 0, DrawRectangle);
                break;
                case DirectionsFacing.backward:
                    DrawCalculatorPicture(bIMG, graphics);
                DrawArrowDirection(graphics, (float)(Math.PI / 2), DrawRectangle);
                break;
                case DirectionsFacing.left:
                    DrawCalculatorPicture(bIMG, graphics);
                DrawArrowDirection(graphics, (float)(Math.PI), DrawRectangle);
                break;
                case DirectionsFacing.up:
                    DrawCalculatorPicture(bIMG, graphics);
                DrawArrowDirection(graphics, 0, DrawRectangle);
                break;
                case DirectionsFacing.down:
                    DrawCalculatorPicture(bIMG, graphics);
                DrawArrowDirection(graphics, (float)(Math.PI), DrawRectangle);
                break;
                }

                // Disposes whichever bitmap ended up in bIMG once both draws have used it.
                bIMG.Dispose();

            
        }

    }
   
}
