/*
 * Draws the program's on-screen text onto a GDI+ Graphics that the caller passes in. Fonts, points
 * and layout rectangles are first sent through SizeAndLocationClass.AdjustToScreenSize, then
 * handed to Graphics.DrawString. Colours come from the graphicParameters of a MainMenuForm, from
 * fixed ColorDP colours, or from a parameter. Several methods take a ref row counter: each draws
 * one row at a y offset proportional to the counter and then increments it, so a caller draws a
 * list by passing the same int to successive calls. Two static helpers compute offsets that centre
 * a measured string in a span, and WarningStatusWindow uses them to frame and draw a centred
 * message.
 */
using System;
using IxraVo.Vector;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ZalriVia.GraphicClasses.NewGraphicClasses {
    /// <summary>
    /// Holds one MainMenuForm reference, set in the constructor, and reads its layout parameters,
    /// text strings and screen resolution while drawing. It keeps no other state, so calls can be
    /// made in any order during a paint.
    /// </summary>
    class DrawStringMethods {
        /// <summary>
        /// The form read by most instance methods for colours, label sizes, text strings, the gmc
        /// helpers and ComputerScreenResolution. Methods with a MainMenuForm parameter may read
        /// that parameter instead, as noted on each one.
        /// </summary>
        private MainMenuForm mainMenuForm;

        /// <summary>
        /// Only stores the reference. Every instance method except the two ErrorWindowText
        /// overloads, DrawDeleteYesNoText and DrawYesNoText dereferences this field, so it must be
        /// non-null before those methods are called.
        /// </summary>
        internal DrawStringMethods(MainMenuForm mainMenuFormIncoming) {
            mainMenuForm = mainMenuFormIncoming;
        }

        /// <summary>
        /// Draws heading for CoorForm
        /// </summary>
        /// <param name="sTextIncoming"></param>
        /// <param name="gIncoming"></param>
        /// <param name="pIncoming"></param>
        internal void DrawHeadingCoorForm(string sTextIncoming, Graphics gIncoming, Point pIncoming) {
            // Draws in a scaled 24-point font. The X and Y of the point are scaled separately, so
            // the caller passes coordinates in the unscaled base layout.
            gIncoming.DrawString(sTextIncoming, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 
                SizeAndLocationClass.AdjustToScreenSize((float)pIncoming.X), SizeAndLocationClass.AdjustToScreenSize((float)pIncoming.Y));
        }

        /// <summary>
        /// Draws heading for OpimizeGPSForm
        /// </summary>
        /// <param name="sTextIncoming"></param>
        /// <param name="gIncoming"></param>
        /// <param name="pIncoming"></param>
        internal void DrawHeadingOpimizeGPSForm(string sTextIncoming, Graphics gIncoming, Point pIncoming) {
            // Unlike DrawHeadingCoorForm, only the 12-point font is scaled here. The point is used
            // as given, so the caller must pass coordinates that are already in screen pixels.
            gIncoming.DrawString(sTextIncoming, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_12f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)pIncoming.X, (float)pIncoming.Y);
        }

        /// <summary>
        /// Draws form tracking for all windows
        /// </summary>
        /// <param name="sTextIncoming"></param>
        /// <param name="gIncoming"></param>
        /// <param name="mainMenuFormIncoming"></param>
        internal void DrawFormTracking(string sTextIncoming, Graphics gIncoming, MainMenuForm mainMenuFormIncoming) {
            // The position comes from FormTrackingLabelDistanceFromSide and
            // FormTrackingLabelDistanceFromTop, cast to float but not scaled. The colour is read
            // from the field, not from the mainMenuFormIncoming argument.
            gIncoming.DrawString(sTextIncoming, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
            new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
            (float)mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
            (float)mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

        }
        /// <summary>
        /// Write Text Standstill Calibrating
        /// </summary>
        /// <param name="sIncoming"></param>
        /// <param name="gIncoming"></param>
        internal void DrawStandStillCalibrating(string sIncoming, Graphics gIncoming) {
            // Passing a RectangleF makes DrawString wrap the text inside the scaled box
            // 5,30,630,470 and clip whatever does not fit, so long messages break onto several
            // lines.
            gIncoming.DrawString(sIncoming, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
            new SolidBrush(ColorDP.ZalriViaWhite), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(5f, 30f, 630f, 470f), SizeAndLocationClass.AdjustMentType.NotLocation));

        }

        /// <summary>
        /// Writes the coordinates of the Bladenavigation to the screen when the machine is driving on roads
        /// </summary>
        /// <param name="dIncoming"></param>
        /// <param name="gIncoming"></param>
        internal void DrawCoordinates(dVector3 dIncoming, Graphics gIncoming) {
            // Draws the three components of the vector as separate rows at base y 380, 410 and
            // 440. All rows share x 400, width 320 and height 30, so each row sits 30 below the
            // previous one. Each row is built as label + " :" + value.ToString() + unit suffix;
            // for example, X = 12.5 with suffix "m" gives "<North label> :12.5m". ToString uses
            // the current culture's default number format.
            gIncoming.DrawString(mainMenuForm.allTextStrings.Project_North + " :" + dIncoming.X.ToString() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(ColorDP.ZalriViaWhite),
            SizeAndLocationClass.AdjustToScreenSize(new RectangleF(400f, 380f, 320f, 30f), SizeAndLocationClass.AdjustMentType.NotLocation));
            gIncoming.DrawString(mainMenuForm.allTextStrings.Project_East + " :" + dIncoming.Y.ToString() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
            new SolidBrush(ColorDP.ZalriViaWhite),
            SizeAndLocationClass.AdjustToScreenSize(new RectangleF(400f, 410f, 320f, 30f), SizeAndLocationClass.AdjustMentType.NotLocation));
            // The label for the third row comes from GetZAxisProperly on the gmc string helpers,
            // not from allTextStrings like the other two rows.
            gIncoming.DrawString(mainMenuForm.gmc.getStringsMethods.GetZAxisProperly() + " :" + dIncoming.Z.ToString() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
            new SolidBrush(ColorDP.ZalriViaWhite),
            SizeAndLocationClass.AdjustToScreenSize(new RectangleF(400f, 440f, 320f, 30f), SizeAndLocationClass.AdjustMentType.NotLocation));


        }

        /// <summary>
        /// Writes text for error window EntireSite in windows for roads mode
        /// </summary>
        /// <param name="sIncoming"></param>
        /// <param name="gIncoming"></param>
        internal void DrawEntireSiteMessage(string sIncoming, Graphics gIncoming) {
            // Uses the same wrapping box as DrawStandStillCalibrating but a 16-point font, so more
            // text fits before it is clipped.
            gIncoming.DrawString(sIncoming, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
            new SolidBrush(ColorDP.ZalriViaWhite),
            SizeAndLocationClass.AdjustToScreenSize(new RectangleF(5f, 30f, 630f, 470f), SizeAndLocationClass.AdjustMentType.NotLocation));

        }


        /// <summary>
        /// Writes text for error window: TopMenu, CalculatorMenu, SettingsMenu, MachineSelectorMenu
        /// </summary>
        /// <param name="sTextIncoming"></param>
        /// <param name="gIncoming"></param>
        /// <param name="mainMenuFormIncoming"></param>
        internal void ErrorWindowText(string sTextIncoming, Graphics gIncoming, MainMenuForm mainMenuFormIncoming) {
            // The box top is FormTrackingLabelHeight + FormTrackingLabelDistanceFromTop + 60 +
            // TellWhatToDoLabelDistanceFromFormTrackingLabel, which places the text below the form
            // tracking label. For example, 30 + 10 + 60 + 20 gives a base top of 120, with x 10
            // and size 630 by 470. The rectangle is scaled with AdjustMentType.Width, not
            // NotLocation as elsewhere. Values are read from the mainMenuForm member of the passed
            // form, not from this class's field.
            gIncoming.DrawString(sTextIncoming, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
            new SolidBrush(mainMenuFormIncoming.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
            SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, mainMenuFormIncoming.mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuFormIncoming.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60 + mainMenuFormIncoming.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, 630, 470), SizeAndLocationClass.AdjustMentType.Width));


        }

        /// <summary>
        /// Same layout as the other ErrorWindowText overload, but the caller chooses the brush
        /// colour instead of TellWhatToDoLabelForeColor.
        /// </summary>
        internal void ErrorWindowText(string sTextIncoming, Graphics gIncoming, MainMenuForm mainMenuFormIncoming, Color colorToUse) {
            gIncoming.DrawString(sTextIncoming, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
            new SolidBrush(colorToUse),
            SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, mainMenuFormIncoming.mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuFormIncoming.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60 + mainMenuFormIncoming.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, 630, 470), SizeAndLocationClass.AdjustMentType.Width));


        }
        /// <summary>
        /// Draws two underlined 24-point headings on one line, each with ":" appended, at base x 50
        /// and x 340 and both at base y 50. This puts them over the two columns used elsewhere at x
        /// 340.
        /// </summary>
        internal void DrawDoubleHeadingTwoColumnListBox(Graphics gIncoming, string sFirstHeadingWithoutcolon, string sSecondHeadingWithOutColon) {
            {
                // The x and y of the first heading are both scaled with the false flag. The second
                // heading's x uses true, so the two columns are scaled through different
                // AdjustToScreenSize paths.
                gIncoming.DrawString(sFirstHeadingWithoutcolon + ":",
                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_UnderLine_24f),
                  new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                  SizeAndLocationClass.AdjustToScreenSize(50f, false),
                  SizeAndLocationClass.AdjustToScreenSize(50f, false));

                gIncoming.DrawString(sSecondHeadingWithOutColon + ":",
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_UnderLine_24f),
                    new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                    SizeAndLocationClass.AdjustToScreenSize(340f, true),
                    SizeAndLocationClass.AdjustToScreenSize(50f, false));
            }
        }


        /// <summary>
        /// Writes the text under the options in the wizard window position
        /// </summary>
        /// <param name="s"></param>
        /// <param name="g"></param>
        internal void DrawTextUndercalculator(string s, Graphics g) {
            // Draws at base point 5,200 without a layout rectangle, so the text does not wrap and
            // a long string runs past the right edge.
            g.DrawString(s,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(5f), SizeAndLocationClass.AdjustToScreenSize(200));

        }

        /// <summary>
        /// Draws first heading in the list box tree and writes FirstHeading in bold style
        /// </summary>
        /// <param name="s"></param>
        /// <param name="g"></param>
        /// <param name="heading"></param>
        internal void DrawFirstHeadingListBox(string s, Graphics g, bool heading) {
            // This is the column at base x 50. When heading is false, the text goes at base y 25.
            // When heading is true, it goes lower at base y 99, and AdjustToScreenSize is called
            // with an int and its result cast to float. DrawSecondHeadingListBox and
            // DrawThirdHeadingListBox follow the same pattern at base x 340 and 510.
            if (heading == false) {
                g.DrawString(s,
                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_12f),
                   new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                   SizeAndLocationClass.AdjustToScreenSize(50f),
                   SizeAndLocationClass.AdjustToScreenSize(25f));
            }
            else {
                g.DrawString(s,
                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_12f),
                  new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                  SizeAndLocationClass.AdjustToScreenSize(50f),
                  (float)SizeAndLocationClass.AdjustToScreenSize(99));
            }
        }


        /// <summary>
        /// Draws second heading in the list box tree
        /// </summary>
        /// <param name="s"></param>
        /// <param name="g"></param>
        /// <param name="heading"></param>
        internal void DrawSecondHeadingListBox(string s, Graphics g, bool heading) {
            // This is the column at base x 340, with x scaled using the true flag. Rows are at y
            // 25 or 99, as in the first heading.
            if (heading == false) {
                g.DrawString(s,
                 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_12f),
                 new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                 SizeAndLocationClass.AdjustToScreenSize(340f, true),
                 SizeAndLocationClass.AdjustToScreenSize(25f));
            }
            else {
                g.DrawString(s,
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_12f),
                    new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                    SizeAndLocationClass.AdjustToScreenSize(340f, true),
                    (float)SizeAndLocationClass.AdjustToScreenSize(99));
            }

        }
        /// <summary>
        /// Draws third heading in the list box tree
        /// </summary>
        /// <param name="s"></param>
        /// <param name="g"></param>
        /// <param name="heading"></param>
        internal void DrawThirdHeadingListBox(string s, Graphics g, bool heading) {
            // This is the column at base x 510, the third column, with the same two row positions.
            if (heading == false) {
                g.DrawString(s,
                 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_12f),
                 new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                 SizeAndLocationClass.AdjustToScreenSize(510f, true),
                 SizeAndLocationClass.AdjustToScreenSize(25f));
            }
            else {
                g.DrawString(s,
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_12f),
                    new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                    SizeAndLocationClass.AdjustToScreenSize(510f, true),
                    (float)SizeAndLocationClass.AdjustToScreenSize(99));
            }
        }
        /// <summary>
        /// Draw string in DebugMessageForm and NMEAForm
        /// </summary>
        /// <param name="sNMEAString"></param>
        /// <param name="gIncoming"></param>
        internal void DrawNMEAString(string sNMEAString, Graphics gIncoming, RectangleF rec, Font fontToUSe) {
            // Font and rectangle are used exactly as the caller gives them, with no scaling, so
            // callers own both the layout and the font size. The colour is read through the
            // mainMenuForm member of the field.
            gIncoming.DrawString(sNMEAString,
            fontToUSe,
            new SolidBrush(mainMenuForm.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
            rec);
        }

        /// <summary>
        /// Writes the text under the calculator in the delete yes / no window
        /// </summary>
        /// <param name="gIncoming"></param>
        internal void DrawDeleteYesNoText(Graphics gIncoming, string sNameOfDeletedItem, MainMenuForm mainMenuForm) {
            // The parameter named mainMenuForm hides the field, so every read in this method goes
            // to the passed form. The prompt is built as the localized question + " '" + name + "'
            // ?"; for example, a name of "Road1" ends the text with "'Road1' ?". The box starts at
            // TellWhatToDoLabelDistanceFromSide, base y 80, and is EntireScreenLabelWidth by
            // EntireScreenLabelHeight, scaled with the single-argument overload.
            gIncoming.DrawString(mainMenuForm.allTextStrings.String_AreYouSureYouWantToDelete + " '" + sNameOfDeletedItem + "' ?",
            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
            new SolidBrush(mainMenuForm.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
            SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 80,
            mainMenuForm.mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
        }

        /// <summary>
        /// Writes the text under the calculator in the delete model window
        /// </summary>
        /// <param name="gIncoming"></param>
        internal void DrawYesNoText(Graphics gIncoming, string sText, MainMenuForm mainMenuForm) {
            // Same hidden field, box and colour as DrawDeleteYesNoText, but the caller supplies
            // the whole text.
            gIncoming.DrawString(sText,
            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
            new SolidBrush(mainMenuForm.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
            SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 80,
            mainMenuForm.mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
        }

        /// <summary>
        /// Draw the description of the index of the current window in wizard menu
        /// </summary>
        /// <param name="sText"></param>
        /// <param name="gIncoming"></param>
        internal void DrawWizardNumber(string sText, Graphics gIncoming) {
            // The x is measured back from the right edge: screen width minus the scaled sum of
            // WizardWindowNumberLabelDistanceFromSide and WizardWindowNumberLabelWidth. For
            // example, a width of 800 with 10 + 90 (if scaling leaves them unchanged) gives x 700.
            // The y is WizardWindowNumberLabelDistanceFromTop, unscaled.
            gIncoming.DrawString(sText, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                 new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                 mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                 mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
        }
        /// <summary>
        /// Draw Status line
        /// </summary>
        /// <param name="sFirstLine"></param>
        /// <param name="sSecondLine"></param>
        /// <param name="iLineNumber"></param>
        /// <param name="mainMenuFormIncoming"></param>
        /// <param name="gIncoming"></param>
        /// <param name="statusLineCondition"></param>
        internal void DrawStatusLine(string sFirstLine, string sSecondLine, ref int iLineNumber,
            MainMenuForm mainMenuFormIncoming, Graphics gIncoming, StatusLineCondition statusLineCondition) {
            // The condition only chooses the colour: ZalriViaWhite for OK, ExcavatorColor for
            // Questionable, BelowGroundColor for NotOK. Both columns are then drawn at base x 45
            // and 340 on base row y = 40 + 30 * iLineNumber; for example, row 2 gives 100. A value
            // outside these three cases draws nothing, but the counter below still advances.
            switch (statusLineCondition) {
                case StatusLineCondition.OK:
                    gIncoming.DrawString(sFirstLine, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f),
                     new SolidBrush(ColorDP.ZalriViaWhite),
                     SizeAndLocationClass.AdjustToScreenSize(45f, true),
                     SizeAndLocationClass.AdjustToScreenSize(40 + 30 * iLineNumber, false));
                    gIncoming.DrawString(sSecondLine, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f),
                     new SolidBrush(ColorDP.ZalriViaWhite),
                      SizeAndLocationClass.AdjustToScreenSize(340f, true),
                     SizeAndLocationClass.AdjustToScreenSize(40 + 30 * iLineNumber, false));


                    break;
                case StatusLineCondition.Questionable:
                    gIncoming.DrawString(sFirstLine, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f),
                     new SolidBrush(ColorDP.ExcavatorColor),
                     SizeAndLocationClass.AdjustToScreenSize(45f, true),
                     SizeAndLocationClass.AdjustToScreenSize(40 + 30 * iLineNumber, false));
                    gIncoming.DrawString(sSecondLine, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f),
                     new SolidBrush(ColorDP.ExcavatorColor),
                      SizeAndLocationClass.AdjustToScreenSize(340f, true),
                     SizeAndLocationClass.AdjustToScreenSize(40 + 30 * iLineNumber, false));
                    break;
                case StatusLineCondition.NotOK:
                    gIncoming.DrawString(sFirstLine, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f),
                    new SolidBrush(ColorDP.BelowGroundColor),
                    SizeAndLocationClass.AdjustToScreenSize(45f, true),
                    SizeAndLocationClass.AdjustToScreenSize(40 + 30 * iLineNumber, false));
                    gIncoming.DrawString(sSecondLine, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f),
                    new SolidBrush(ColorDP.BelowGroundColor),
                     SizeAndLocationClass.AdjustToScreenSize(340f, true),
                    SizeAndLocationClass.AdjustToScreenSize(40 + 30 * iLineNumber, false));
                    break;
            }

            // The increment happens after drawing, so the next call with the same ref variable
            // lands one row (30 base units) lower. Callers start the counter at the index of the
            // first row they want.
            iLineNumber = iLineNumber + 1;
        }

        /// <summary>
        /// Single-column overload. It draws only the first text at base x 45, in white, on the same
        /// 40 + 30 * iLineNumber row grid as the two-column version, then advances the counter.
        /// </summary>
        internal void DrawStatusLine(string sFirstLine, 
            ref int iLineNumber,
            MainMenuForm mainMenuFormIncoming, Graphics gIncoming, StatusLineCondition statusLineCondition) {
              gIncoming.DrawString(sFirstLine, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f),
           new SolidBrush(ColorDP.ZalriViaWhite),
           SizeAndLocationClass.AdjustToScreenSize(45f, true),
           SizeAndLocationClass.AdjustToScreenSize(40 + 30 * iLineNumber, false));
           
            iLineNumber = iLineNumber + 1;
        }

        /// <summary>
        /// Draws status line when calibrating sensor info
        /// </summary>
        /// <param name="sFirstLine"></param>
        /// <param name="iLineNumber"></param>
        /// <param name="mainMenuFormIncoming"></param>
        /// <param name="gIncoming"></param>
        /// <param name="rectangle"></param>
        internal void DrawSensorInfoWhenCalibratingLine(string sFirstLine, 
            ref int iLineNumber,
            MainMenuForm mainMenuFormIncoming, Graphics gIncoming,Rectangle rectangle) {

            // Rows are placed inside the caller's rectangle: x is rectangle.X + 5 with no scaling,
            // and y is rectangle.Y plus the scaled value of 20 * iLineNumber. Row 3, for example,
            // sits a scaled 60 below the rectangle's top.
            gIncoming.DrawString(sFirstLine, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_12f),
            new SolidBrush(ColorDP.ZalriViaWhite),
            rectangle.X +5,
            rectangle.Y + SizeAndLocationClass.AdjustToScreenSize(20 * iLineNumber, false));

            // Advancing the ref counter lets successive calls list sensor values one 20-unit row
            // apart.
            iLineNumber = iLineNumber + 1;
        }

        /// <summary>
        /// Draws GPS info line when finding the centre of a circle
        /// </summary>
        /// <param name="sFirstLine"></param>
        /// <param name="iLineNumber"></param>
        /// <param name="mainMenuFormIncoming"></param>
        /// <param name="gIncoming"></param>
        /// <param name="rectangle"></param>
        internal void DrawGPSInfoWhenFindingCircleCentre(string sFirstLine, 
            ref int iLineNumber,
            MainMenuForm mainMenuFormIncoming, 
            Graphics gIncoming,Rectangle rectangle) {

            // Same scheme as DrawSensorInfoWhenCalibratingLine, but with a 16-point font and a
            // 25-unit row pitch, so row 2 sits a scaled 50 below rectangle.Y.
            gIncoming.DrawString(sFirstLine, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
            new SolidBrush(ColorDP.ZalriViaWhite),
            rectangle.X + 5,
            rectangle.Y + SizeAndLocationClass.AdjustToScreenSize(25 * iLineNumber, false));

            iLineNumber = iLineNumber + 1;
        }

        /// <summary>
        /// Draw things to do in calculator screens in Roads mode
        /// </summary>
        /// <param name="sStringIncoming"></param>
        /// <param name="gIncoming"></param>
        internal void DrawToDoCalculatorText(string sStringIncoming, Graphics gIncoming) {
            // Wraps the text in a scaled box at base 10,40 whose size is
            // NextToCalculatorLabelWidth by NextToCalculatorLabelHeight. This keeps the text
            // inside the area beside the calculator.
            gIncoming.DrawString(sStringIncoming, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), 
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10f, 40f, mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));


        }

        /// <summary>
        /// Draw heading in NMEA form in Roads mode
        /// </summary>
        /// <param name="sStringIncoming"></param>
        /// <param name="gIncoming"></param>
        internal void DrawHeadingNMEA(string sStringIncoming, Graphics gIncoming) {
            // Same origin and height as DrawToDoCalculatorText, but the width is fixed at base 640
            // instead of the label width.
            gIncoming.DrawString(sStringIncoming, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                 new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                 SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10f, 40F, 640f,
                 mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
        }

        /// <summary>
        /// Draw things to do in calculator  update adresses windows
        /// </summary>
        /// <param name="sStringIncoming"></param>
        /// <param name="sToAdd"></param>
        /// <param name="gIncoming"></param>
        internal void DrawStatusUpdateText(string[] sStringIncoming, 
            string sToAdd, 
            Graphics gIncoming) {
            // Each array element gets its own row at base y 40 + 30 * i, with x 10 and a 640 by
            // 480 box. For three elements the rows are at y 40, 70 and 100. An empty array draws
            // nothing.
            for (int i = 0; i < sStringIncoming.Length; i++) {
                // Only the last element has sToAdd appended. With {"a", "b"} and "..." the rows
                // read "a" and "b...".
                if (i == sStringIncoming.Length - 1) {
                    gIncoming.DrawString(sStringIncoming[i] + sToAdd, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                    new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                    SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10f, 40f + 30 * i, 640f, 480f)));
                }
                else {
                    gIncoming.DrawString(sStringIncoming[i], SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                   new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                   SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10f, 40f + 30 * i, 640f, 480f)));
                }
            }

        }

        /// <summary>
        /// Returns the left offset that centres the measured text in a span: half the span minus
        /// half the text width. For example, a width of 640 and text 200 wide give 320 - 100 = 220.
        /// The result is negative when the text is wider than the span. The measurement must use
        /// the same Graphics and Font as the drawing for the centre to match.
        /// </summary>
        internal static float GetStringWidhtAdjustedToMiddle(Graphics gIncoming, int iWidthIncoming, Font fontIncoming, string sTextIncoming) {
            float fReturnMe = ((float)iWidthIncoming) / 2.0f - gIncoming.MeasureString(sTextIncoming, fontIncoming).Width / 2f;
            return fReturnMe;
        }

        /// <summary>
        /// Vertical counterpart of GetStringWidhtAdjustedToMiddle. A height of 480 and text 40 high
        /// give 240 - 20 = 220.
        /// </summary>
        internal static float GetStringHeightAdjustedToMiddle(Graphics gIncoming, int iHeightIncoming, Font fontIncoming, string sTextIncoming) {
            float fReturnMe = ((float)iHeightIncoming) / 2.0f - gIncoming.MeasureString(sTextIncoming, fontIncoming).Height / 2f;
            return fReturnMe;
        }

        /// <summary>
        /// Writes warning status bad GPS condition, but machine position still fairly good
        /// </summary>
        /// <param name="sStringIncoming"></param>
        /// <param name="gIncoming"></param>
        internal void WarningStatusWindow(string sStringIncoming, Graphics gIncoming) {
            // The scaled 30-point font is created once and used both for measuring and for
            // drawing, so the computed centre matches the rendered text.
            Font fontText = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_30f);
            // Centres the text across the full screen, using ComputerScreenResolution as the span
            // rather than the Graphics clip.
            float fLeft = GetStringWidhtAdjustedToMiddle(gIncoming, mainMenuForm.ComputerScreenResolution.Width, fontText, sStringIncoming);
            float fTop = GetStringHeightAdjustedToMiddle(gIncoming, mainMenuForm.ComputerScreenResolution.Height, fontText, sStringIncoming);
            // The frame extends 10 pixels past the text on each side: left and top minus 10, width
            // and height plus 20, rounded by GetInt. For text 300 by 40 at 250,220, the frame is
            // 240,210,320,60. The frame is drawn before the text so the text stays on top of it.
            mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(gIncoming, new Rectangle(GetInt(fLeft - 10f), GetInt(fTop - 10f), GetInt(gIncoming.MeasureString(sStringIncoming, fontText).Width + 20f), GetInt(gIncoming.MeasureString(sStringIncoming, fontText).Height + 20f)), true);
            gIncoming.DrawString(sStringIncoming,
                          fontText,
                          new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                          fLeft,
                          fTop);
        }

        /// <summary>
        /// Rounds to the nearest whole number with Math.Round's default to-even rule for exact
        /// halves, so 2.5 becomes 2 and 3.5 becomes 4. The result is then cast to int.
        /// </summary>
        private static int GetInt(float fIncoming) {
            return (int)(Math.Round((double)fIncoming, 0));
        }
        /// <summary>
        /// Draws status heading  
        /// </summary>
        /// <param name="sStringIncoming"></param>
        /// <param name="gIncoming"></param>
        internal void DrawHeadingStatus(string sStringIncoming, Graphics gIncoming) {
            // Same box as DrawToDoCalculatorText, at base 10,40 and sized by the
            // NextToCalculatorLabel dimensions, but drawn with a 24-point font.
            gIncoming.DrawString(sStringIncoming, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f),
                 new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                 SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10f, 40f,
                 mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                 mainMenuForm.graphicParameters.NextToCalculatorLabelHeight))
                 );
        }

        /// <summary>
        /// Draw things to do in calculator screens in Grid Mode
        /// </summary>
        /// <param name="sStringIncoming"></param>
        /// <param name="gIncoming"></param>
        internal void DrawToDoCoordinateCalculatorText(string sStringIncoming, Graphics gIncoming) {
            // Same box again, but with the largest font in this class, 30 point, so less text fits
            // before it wraps and clips.
            gIncoming.DrawString(sStringIncoming, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_30f),
                 new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                 SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10f, 40f, mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));

        }


        /// <summary>
        /// Draws a line of text to the right of a control and moves to the next line
        /// </summary>
        /// <param name="locationOfControl"></param>
        /// <param name="sizeOfControl"></param>
        /// <param name="numberFromTop"></param>
        /// <param name="p"></param>
        /// <param name="g"></param>
        internal void DrawLineRightOfControl(Point locationOfControl, 
            Size sizeOfControl,
            ref int numberFromTop,
            string p, Graphics g) {

            // The box starts a scaled 20 to the right of the control's right edge. Its y is the
            // control's top plus numberFromTop * (scaled 10 + control height), so rows stack one
            // control-height apart with a gap between them. Its width runs to a scaled 10 short of
            // the screen's right edge. For example, a control at 100,50 sized 200 by 40 on an
            // 800-wide screen, with unchanged scaling and row 2, gives a box at 320,150 of size
            // 490 by 40. The box itself is not rescaled, so the control location and size must
            // already be in screen pixels.
            g.DrawString(p, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f),
            new SolidBrush(ColorDP.ZalriViaWhite),new RectangleF(locationOfControl.X + sizeOfControl.Width + 
                      SizeAndLocationClass.AdjustToScreenSize(20f),
                      locationOfControl.Y + numberFromTop * SizeAndLocationClass.AdjustToScreenSize(10f) 
                      + numberFromTop*sizeOfControl.Height,
                      mainMenuForm.ComputerScreenResolution.Width - locationOfControl.X - sizeOfControl.Width -
                       SizeAndLocationClass.AdjustToScreenSize(10f),
                      sizeOfControl.Height));
            // Advances the ref counter so the next call draws one row lower beside the same
            // control.
            numberFromTop++;
        }
    }
}
