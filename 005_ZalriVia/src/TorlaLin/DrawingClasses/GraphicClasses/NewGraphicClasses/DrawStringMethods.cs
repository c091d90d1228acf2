/*
 * Draws text onto a caller-supplied Graphics for the main menu screens: headings, list-box column
 * headers, calculator prompts, status and calibration lines, coordinates, yes/no prompts and a
 * centred warning box. Each instance keeps the MainMenuForm given to its constructor. It reads
 * colours and label positions from that form's graphicParameters, the screen size from
 * ComputerScreenResolution and texts from allTextStrings. Fonts come from FontClass, and most
 * positions and fonts go through SizeAndLocationClass.AdjustToScreenSize before drawing. The
 * line-by-line methods take a row index by ref and advance it, so a caller draws a column of lines
 * by repeating calls with one counter.
 */
using System;
using System.Drawing;
using ZalriVia.Business.Kinematics;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using ZalriVia;

namespace TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses
{
    public class DrawStringMethods
    {

        /// <summary>
        /// Set by the constructor. Every instance method that does not take its own form reads
        /// graphicParameters, allTextStrings, gmc and ComputerScreenResolution from it, so if it is
        /// null those methods throw NullReferenceException.
        /// </summary>
        private MainMenuForm mainMenuForm;

        public DrawStringMethods(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
        {
            //Constructor for drawStringMethods. This class is used for graphics strings and tings like that
            this.mainMenuForm = mainMenuFormIncoming;
        }






        /// <summary>
        /// The font and both coordinates of pIncoming go through AdjustToScreenSize, so the point
        /// is given before adjustment, unlike in DrawHeadingOpimizeGPSForm.
        /// </summary>
        public void DrawHeadingCoorForm(string sTextIncoming, Graphics gIncoming, Point pIncoming)
        {
            //Draws Forms Textr
            gIncoming.DrawString(sTextIncoming, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f),  new SolidBrush (mainMenuForm.graphicParameters.FormTrackingLabelForeColor),SizeAndLocationClass.AdjustToScreenSize((float) pIncoming.X),SizeAndLocationClass.AdjustToScreenSize((float) pIncoming.Y) );
        }

        /// <summary>
        /// Only the font is adjusted here, so pIncoming is drawn at its X and Y exactly as given
        /// and callers must pass final drawing coordinates.
        /// </summary>
        public void DrawHeadingOpimizeGPSForm(string sTextIncoming, Graphics gIncoming, Point pIncoming)
        {
            //Draws Forms Text for optimize GPS
            gIncoming.DrawString(sTextIncoming, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_12f),  new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),  pIncoming.X,pIncoming.Y);
        }

        /// <summary>
        /// The position comes straight from FormTrackingLabelDistanceFromSide and
        /// FormTrackingLabelDistanceFromTop of the stored form, without AdjustToScreenSize, and the
        /// colour matches the heading methods above.
        /// </summary>
        public void DrawFormTracking(string sTextIncoming, Graphics gIncoming, MainMenuForm mainMenuFormIncoming)
        {
            //Draws Form Tracking Text
            gIncoming.DrawString(sTextIncoming, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush (mainMenuForm.graphicParameters.FormTrackingLabelForeColor),mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        /// <summary>
        /// The text is laid out in a 630 by 470 rectangle at (5, 30), adjusted with NotLocation, so
        /// DrawString wraps long text inside it.
        /// </summary>
        public void DrawStandStillCalibrating(string sIncoming, Graphics gIncoming)
        {
            //Draws stand calibrating
            gIncoming.DrawString(sIncoming, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(ColorDP.ZalriViaWhite), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(5f, 30f, 630f, 470f), SizeAndLocationClass.AdjustMentType.NotLocation));
        }

        /// <summary>
        /// Writes three rows at x 400 and y 380, 410 and 440, 30 apart, each in a 320 by 30 box. X
        /// goes under the project-north label, Y under project-east and Z under the label from
        /// GetZAxisProperly, each followed by the length unit text and the default ToString of the
        /// component.
        /// </summary>
        public void DrawCoordinates(dVector3 dIncoming, Graphics gIncoming)
        {
            gIncoming.DrawString(mainMenuForm.allTextStrings.Project_North + " :" + dIncoming.X.ToString() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(ColorDP.ZalriViaWhite), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(400, 380, 320, 30), SizeAndLocationClass.AdjustMentType.NotLocation));
            gIncoming.DrawString(mainMenuForm.allTextStrings.Project_East + " :" + dIncoming.Y.ToString() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(ColorDP.ZalriViaWhite), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(400, 410, 320, 30), SizeAndLocationClass.AdjustMentType.NotLocation));
            gIncoming.DrawString(mainMenuForm.gmc.getStringsMethods.GetZAxisProperly() + " :" + dIncoming.Z.ToString() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(ColorDP.ZalriViaWhite), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(400, 440, 320, 30), SizeAndLocationClass.AdjustMentType.NotLocation));
        }

        /// <summary>
        /// Uses the same 630 by 470 wrapping area as DrawStandStillCalibrating, but with a 16 point
        /// font instead of 20.
        /// </summary>
        public void DrawEntireSiteMessage(string sIncoming, Graphics gIncoming)
        {
            gIncoming.DrawString(sIncoming, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(ColorDP.ZalriViaWhite), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(5f, 30f, 630f, 470f), SizeAndLocationClass.AdjustMentType.NotLocation));
        }

        /// <summary>
        /// The top edge sits below the tracking label: y = FormTrackingLabelHeight +
        /// FormTrackingLabelDistanceFromTop + 60 + TellWhatToDoLabelDistanceFromFormTrackingLabel,
        /// for example 30 + 10 + 60 + 20 = 120 before AdjustToScreenSize with the Width type. The
        /// colour is TellWhatToDoLabelForeColor of the form passed in.
        /// </summary>
        public void ErrorWindowText(string sTextIncoming, Graphics gIncoming, MainMenuForm mainMenuFormIncoming)
        {
            gIncoming.DrawString(sTextIncoming, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuFormIncoming.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10f, (mainMenuFormIncoming.mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuFormIncoming.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60 + mainMenuFormIncoming.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel), 630f, 470f), SizeAndLocationClass.AdjustMentType.Width));
        }

        /// <summary>
        /// Uses the same rectangle as the other ErrorWindowText overload, but the caller picks the
        /// text colour.
        /// </summary>
        public void ErrorWindowText(string sTextIncoming, Graphics gIncoming, MainMenuForm mainMenuFormIncoming, Color colorToUse)
        {
            gIncoming.DrawString(sTextIncoming, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(colorToUse), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10f, (mainMenuFormIncoming.mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuFormIncoming.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60 + mainMenuFormIncoming.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel), 630f, 470f), SizeAndLocationClass.AdjustMentType.Width));
        }

        /// <summary>
        /// Both headings get a colon appended here, so callers pass them without one.
        /// </summary>
        public void DrawDoubleHeadingTwoColumnListBox(Graphics gIncoming, string sFirstHeadingWithoutcolon, string sSecondHeadingWithOutColon)
        {
            //Used for list boxes that are 2-column, with header.
            gIncoming.DrawString(sFirstHeadingWithoutcolon + ":", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_UnderLine_24f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(50f, false), SizeAndLocationClass.AdjustToScreenSize(50f, false));
            // The second heading starts at x 340, which matches DrawSecondHeadingListBox and the
            // second column of DrawStatusLine; its x call passes true and its y call passes false.
            gIncoming.DrawString(sSecondHeadingWithOutColon + ":", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_UnderLine_24f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(340f, true), SizeAndLocationClass.AdjustToScreenSize(50f, false));
        }

        /// <summary>
        /// Drawn at (5, 200) after adjustment with no bounding rectangle, so the text does not
        /// wrap.
        /// </summary>
        public void DrawTextUndercalculator(string s, Graphics g)
        {
            //Draws text Under Calculator 
            g.DrawString(s, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(5F),SizeAndLocationClass.AdjustToScreenSize(200));
        }

        //---------------------------------------Draw first headings
        public void DrawFirstHeadingListBox(string s, Graphics g, bool heading)
        {
            // When heading is false the text goes at y 25, and when it is true at y 99. The x
            // position is 50 in this method, 340 in DrawSecondHeadingListBox and 510 in
            // DrawThirdHeadingListBox.
            if (!heading)
            {
                g.DrawString(s, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_12f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(50f), SizeAndLocationClass.AdjustToScreenSize(25f));
            }
            else
            {
                g.DrawString(s, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_12f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(50f), SizeAndLocationClass.AdjustToScreenSize(99));
            }
        }

        public void DrawSecondHeadingListBox(string s, Graphics g, bool heading)
        {
            //Draw text for second column of a list box, under button, and in heading, always top most
            if (!heading)
            {
                g.DrawString(s, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_12f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(340f, true), SizeAndLocationClass.AdjustToScreenSize(25f));
            }
            else
            {
                g.DrawString(s, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_12f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(340f, true), SizeAndLocationClass.AdjustToScreenSize(99));
            }
        }

        public void DrawThirdHeadingListBox(string s, Graphics g, bool heading)
        {
            if (!heading)
            {
                g.DrawString(s, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_12f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(510f, true), SizeAndLocationClass.AdjustToScreenSize(25f));
            }
            else
            {
                g.DrawString(s, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_12f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(510f, true), SizeAndLocationClass.AdjustToScreenSize(99));
            }
        }

        /// <summary>
        /// The font and rectangle are used exactly as given, with no AdjustToScreenSize, so the
        /// caller sizes both.
        /// </summary>
        public void DrawNMEAString(string sNMEAString, Graphics gIncoming, RectangleF rec, Font fontToUSe)
        {
            gIncoming.DrawString(sNMEAString, fontToUSe, new SolidBrush(this.mainMenuForm.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), rec);
        }


        /// <summary>
        /// Builds the prompt from the allTextStrings delete question, the item name in single
        /// quotes and " ?". The mainMenuForm parameter hides the field, so texts and colours come
        /// from the form passed in. The rectangle starts at TellWhatToDoLabelDistanceFromSide and y
        /// 80 and takes the entire-screen label size.
        /// </summary>
        public void DrawDeleteYesNoText(Graphics gIncoming, string sNameOfDeletedItem, MainMenuForm mainMenuForm)
        {
            gIncoming.DrawString(mainMenuForm.allTextStrings.String_AreYouSureYouWantToDelete + " '" + sNameOfDeletedItem + "' ?", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 80f, mainMenuForm.mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
        }

        /// <summary>
        /// Uses the same rectangle and colour as DrawDeleteYesNoText, but for a prompt the caller
        /// has already built.
        /// </summary>
        public void DrawYesNoText(Graphics gIncoming, string sText, MainMenuForm mainMenuForm)
        {
            gIncoming.DrawString(sText, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 80f, mainMenuForm.mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
        }

        /// <summary>
        /// Right-aligns the label block: x = screen width minus the adjusted sum of
        /// WizardWindowNumberLabelDistanceFromSide and WizardWindowNumberLabelWidth. For example,
        /// 800 − (20 + 100) = 680 if adjustment leaves 120 unchanged. The y value is
        /// WizardWindowNumberLabelDistanceFromTop, used without adjustment.
        /// </summary>
        public void DrawWizardNumber(string sText, Graphics gIncoming)
        {
            //Draws strring 'Wizard No S of Y'
            gIncoming.DrawString(sText, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
        }


        /// <summary>
        /// Draws two columns on row iLineNumber at x 45 and 340, with y = 40 + 30 × iLineNumber
        /// before adjustment; for example, row 2 gives y 100. The condition picks one brush for
        /// both columns.
        /// </summary>
        public void DrawStatusLine(string sFirstLine, string sSecondLine, ref int iLineNumber, MainMenuForm mainMenuFormIncoming, Graphics gIncoming, StatusLineCondition statusLineCondition)
        {
            switch (statusLineCondition)
            {
                // OK draws in white, Questionable in ExcavatorColor and NotOK in BelowGroundColor.
                case StatusLineCondition.OK:
                    gIncoming.DrawString(sFirstLine, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), new SolidBrush(ColorDP.ZalriViaWhite), SizeAndLocationClass.AdjustToScreenSize(45f, true), SizeAndLocationClass.AdjustToScreenSize(40 + 30 * iLineNumber, false));
                    gIncoming.DrawString(sSecondLine, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), new SolidBrush(ColorDP.ZalriViaWhite), SizeAndLocationClass.AdjustToScreenSize(340f, true), SizeAndLocationClass.AdjustToScreenSize(40 + 30 * iLineNumber, false));
                    break;
                case StatusLineCondition.Questionable:
                    gIncoming.DrawString(sFirstLine, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), new SolidBrush(ColorDP.ExcavatorColor), SizeAndLocationClass.AdjustToScreenSize(45f, true), SizeAndLocationClass.AdjustToScreenSize(40 + 30 * iLineNumber, false));
                    gIncoming.DrawString(sSecondLine, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), new SolidBrush(ColorDP.ExcavatorColor), SizeAndLocationClass.AdjustToScreenSize(340f, true), SizeAndLocationClass.AdjustToScreenSize(40 + 30 * iLineNumber, false));
                    break;
                case StatusLineCondition.NotOK:
                    gIncoming.DrawString(sFirstLine, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), new SolidBrush(ColorDP.BelowGroundColor), SizeAndLocationClass.AdjustToScreenSize(45f, true), SizeAndLocationClass.AdjustToScreenSize(40 + 30 * iLineNumber, false));
                    gIncoming.DrawString(sSecondLine, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), new SolidBrush(ColorDP.BelowGroundColor), SizeAndLocationClass.AdjustToScreenSize(340f, true), SizeAndLocationClass.AdjustToScreenSize(40 + 30 * iLineNumber, false));
                    break;
                // Any other condition draws nothing, but the counter below still advances, which
                // leaves a blank row.
                default:
                    break;
            }

            // Advancing the ref counter makes the next call land one row, 30 units, lower.
            iLineNumber = iLineNumber + 1;
        }

        /// <summary>
        /// Single-column variant that always draws in white, whatever statusLineCondition is.
        /// </summary>
        public void DrawStatusLine(string sFirstLine, ref int iLineNumber, MainMenuForm mainMenuFormIncoming, Graphics gIncoming, StatusLineCondition statusLineCondition)
        {
            // With no Graphics it returns before advancing iLineNumber, so the caller's row count
            // stays the same.
            if (gIncoming == null) return;

            gIncoming.DrawString(sFirstLine, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), new SolidBrush(ColorDP.ZalriViaWhite), SizeAndLocationClass.AdjustToScreenSize(45f, true), SizeAndLocationClass.AdjustToScreenSize(40 + 30 * iLineNumber, false));
            iLineNumber = iLineNumber + 1;
        }

        /// <summary>
        /// Lines are placed inside the caller's rectangle: x = rectangle.X + 5 without adjustment,
        /// and y = rectangle.Y plus the adjusted 20 × iLineNumber, giving rows 20 units apart in a
        /// 12 point font.
        /// </summary>
        public void DrawSensorInfoWhenCalibratingLine(string sFirstLine, ref int iLineNumber, MainMenuForm mainMenuFormIncoming, Graphics gIncoming, Rectangle rectangle)
        {
            if (gIncoming == null) return;

            gIncoming.DrawString(sFirstLine, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_12f), new SolidBrush(ColorDP.ZalriViaWhite), rectangle.X+5, (rectangle.Y+SizeAndLocationClass.AdjustToScreenSize(20 * iLineNumber, false)));
            iLineNumber = iLineNumber + 1;
        }

        /// <summary>
        /// Works like DrawSensorInfoWhenCalibratingLine but with 25 units per row and a 16 point
        /// font; for example, row 3 sits at rectangle.Y plus the adjusted 75.
        /// </summary>
        public void DrawGPSInfoWhenFindingCircleCentre(string sFirstLine, ref int iLineNumber, MainMenuForm mainMenuFormIncoming, Graphics gIncoming, Rectangle rectangle)
        {
            if (gIncoming == null) return;

            gIncoming.DrawString(sFirstLine, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(ColorDP.ZalriViaWhite), rectangle.X + 5, (rectangle.Y + SizeAndLocationClass.AdjustToScreenSize(25 * iLineNumber, false)));
            iLineNumber = iLineNumber + 1;
        }


        /// <summary>
        /// The text wraps inside a rectangle at (10, 40) sized by NextToCalculatorLabelWidth and
        /// NextToCalculatorLabelHeight.
        /// </summary>
        public void DrawToDoCalculatorText(string sStringIncoming, Graphics gIncoming)
        {
            //to do calculator is meant for what number to key in on calculator
            gIncoming.DrawString(sStringIncoming, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, (float) mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, (float) mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
        }

        /// <summary>
        /// Uses the same origin and height as DrawToDoCalculatorText, but a fixed width of 640.
        /// </summary>
        public void DrawHeadingNMEA(string sStringIncoming, Graphics gIncoming)
        {
            //Draws a heading for NMEA
            gIncoming.DrawString(sStringIncoming, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, 640, (float) mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
        }

        /// <summary>
        /// Each string is drawn on its own row at y = 40 + 30 × index, so an empty array draws
        /// nothing.
        /// </summary>
        public void DrawStatusUpdateText(string[] sStringIncoming, string sToAdd, Graphics gIncoming)
        {
            //This draws the status line when updating calibration data
            for (int a = 0; a < sStringIncoming.Length; a++)
            {//Loop to draw different things every step

                // Only the last row gets sToAdd appended; for example, {"Reading", "Saving"} with
                // "50%" draws "Saving50%" on the second row.
                if (a == sStringIncoming.Length - 1)
                {//If it is the last string, draw additional for progress in procent
                    gIncoming.DrawString(sStringIncoming[a] + sToAdd, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, (float)40 + 30 * a, 640, 480)));
                }
                else
                {
                    // Each row's rectangle is 480 high, so a long string can wrap down over the
                    // rows below it.
                    gIncoming.DrawString(sStringIncoming[a], SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, (float)40 + 30 * a, 640, 480)));

                }

            }

        }

        /// <summary>
        /// Returns the left offset that centres the measured text in a width: half the width minus
        /// half the text width. For example, a width of 800 and a 200-wide string give 300; the
        /// result turns negative when the text is wider than the area.
        /// </summary>
        public static float GetStringWidhtAdjustedToMiddle(Graphics gIncoming, int iWidthIncoming, Font fontIncoming, string sTextIncoming)
        {
            // MeasureString uses the same Graphics and font that the later DrawString gets, so the
            // measured size matches what is drawn.
            SizeF oSizeToUse = gIncoming.MeasureString(sTextIncoming, fontIncoming);

            return ((iWidthIncoming / 2f) - (oSizeToUse.Width / 2f));
        }

        /// <summary>
        /// Vertical counterpart of GetStringWidhtAdjustedToMiddle using the measured height; for
        /// example, 600 and 40 give 280.
        /// </summary>
        public static float GetStringHeightAdjustedToMiddle(Graphics gIncoming, int iHeightIncoming, Font fontIncoming, string sTextIncoming)
        {
            SizeF oSizeToUse = gIncoming.MeasureString(sTextIncoming, fontIncoming);

            return ((iHeightIncoming / 2f) - (oSizeToUse.Height / 2f));
        }

        public void WarningStatusWindow(string sStringIncoming, Graphics gIncoming)
        {
            //Draws string and block at the middle for status warning
            Font oFontToUse = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_30f);

            // Centres against the full ComputerScreenResolution, not against the Graphics clip.
            float widhtAdjustedToMiddle = GetStringWidhtAdjustedToMiddle(gIncoming, mainMenuForm.ComputerScreenResolution.Width, oFontToUse, sStringIncoming);
            float heightAdjusedToMiddle = GetStringHeightAdjustedToMiddle(gIncoming, mainMenuForm.ComputerScreenResolution.Height, oFontToUse, sStringIncoming);

            // The frame is drawn first so the text lands on top of it. It extends 10 units past
            // the text on every side, hence −10 on the origin and +20 on each size.
            mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(gIncoming, new Rectangle(GetInt( widhtAdjustedToMiddle - 10), GetInt(heightAdjusedToMiddle - 10), GetInt(gIncoming.MeasureString(sStringIncoming, oFontToUse).Width + 20), GetInt(gIncoming.MeasureString(sStringIncoming,  oFontToUse).Height + 20)) , true);

            // The text is drawn at the unrounded centre position while the frame uses GetInt
            // values, so the two can differ by less than one unit.
            gIncoming.DrawString(sStringIncoming, oFontToUse, new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),   widhtAdjustedToMiddle, heightAdjusedToMiddle);

        }

        /// <summary>
        /// Math.Round with no mode rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4.
        /// </summary>
        static int GetInt(float fIncoming)
        {
            return (int) Math.Round( fIncoming,0);
        }


        /// <summary>
        /// Uses the same rectangle as DrawToDoCalculatorText, but with a 24 point font.
        /// </summary>
        public void DrawHeadingStatus(string sStringIncoming, Graphics gIncoming)
        {
            //This heading is not for communication from design program, meant for instance for 'Status: How to connect and handle sensors etc.'
            gIncoming.DrawString(sStringIncoming, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, (float) mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, (float) mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
        }

        /// <summary>
        /// Uses the same rectangle again, this time with a 30 point font.
        /// </summary>
        public void DrawToDoCoordinateCalculatorText(string sStringIncoming, Graphics gIncoming)
        {
            //to do calculator is meant for what number to key in on calculator
            gIncoming.DrawString(sStringIncoming, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_30f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, (float) mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, (float) mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
        }

        /// <summary>
        /// The box starts 20 adjusted units to the right of the control. Row n sits at control.Y +
        /// n × (adjusted 10 + control height); for example, y 50, height 40, n 2 and an adjustment
        /// that leaves 10 unchanged give 50 + 20 + 80 = 150. The width runs to the screen's right
        /// edge less 10 adjusted units, and the rectangle itself is not adjusted.
        /// </summary>
        public void DrawLineRightOfControl(Point locationOfControl, Size sizeOfControl, ref int numberFromTop, string p, Graphics g)
        {
            g.DrawString(p, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), new SolidBrush(ColorDP.ZalriViaWhite),
               new RectangleF(locationOfControl.X + sizeOfControl.Width + SizeAndLocationClass.AdjustToScreenSize(20f),
                              locationOfControl.Y + (float)(numberFromTop * SizeAndLocationClass.AdjustToScreenSize(10f)) +
                              numberFromTop * sizeOfControl.Height,
                              mainMenuForm.ComputerScreenResolution.Width - locationOfControl.X - sizeOfControl.Width -
                              SizeAndLocationClass.AdjustToScreenSize(10f), sizeOfControl.Height));

            // Advances the caller's row index for the next line beside the same control.
            numberFromTop = numberFromTop + 1;
        }
    }
}
