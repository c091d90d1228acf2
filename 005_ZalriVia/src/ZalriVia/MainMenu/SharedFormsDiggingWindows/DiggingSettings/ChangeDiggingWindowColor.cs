/*
 * Shows a level read from a W0805HWInterface object as a marker on a framed horizontal scale, and
 * lets the user set that level by tapping inside the scale's box. The constructor runs the
 * designer setup and stores the main menu form. It then applies the standard window settings and
 * calls AddControlsAndCreateObjects, which builds the back button, draws the header text, creates
 * the interface object and draws the scale once. Each mouse-up on the form's picture box may send
 * a new level to the interface, then redraws the whole scale from the level read back. The back
 * button opens the preference form and closes this one through DisposeAndClose.
 */
using ZalriVia.GraphicClasses;
using System;
using System.Drawing;
using CalriLio;


using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using System.Data.SqlClient;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingSettings
{
    /// <summary>
    /// Summary description for ChangeDiggingWindowColor.
    /// </summary>
    class ChangeDiggingWindowColor : ZalriViaForm
    {

        #region VARIABLES

        /// <summary>
        /// Designer container; Dispose(bool) releases it only when disposing and only if it is not
        /// null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Made by ButtonSettings and wired to BackButton_Pressed; DisposeAndClose unhooks the
        /// handler and releases the button.
        /// </summary>
        PictureBoxButton BackButton;

        /// <summary>
        /// Index passed in by the caller and kept for the life of the form.
        /// </summary>
        private int iFirstSelectedIndexDiggSett;

        /// <summary>
        /// Created in AddControlsAndCreateObjects before the first draw, because
        /// DrawVariationCalibrationScale reads the level from it; the mouse handler writes new
        /// levels to it.
        /// </summary>
        W0805HWInterface examp;

        /// <summary>
        /// Fills the scale's box; it is rebuilt on every redraw so its colour follows the current
        /// colorToSHow setting.
        /// </summary>
        SolidBrush TargetArrowBackGroundBrush;
        /// <summary>
        /// The first point is the top-left corner of the scale box, and the second is the left end
        /// of the heavy line. Both are recomputed on every draw, and the mouse handler reads them
        /// for its hit test and for mapping a tap to a level.
        /// </summary>
        Point pVariationCalibrationLocation, pVariationCalibrationStartLine = new Point();
        /// <summary>
        /// Scaled size of the scale box, from a base of 350 by 60; the mouse handler also uses it
        /// for the hit test.
        /// </summary>
        Size VariationCalibrationSize;
        /// <summary>
        /// Five pens per side draw the frame as five nested one-pixel lines, with the level-one pen
        /// outermost at offset 5 and the level-five pen innermost at offset 1.
        /// </summary>
        Pen LevelOneTopTargetArrowPen, LevelTwoTopTargetArrowPen, LevelThreeTopTargetArrowPen, LevelFourTopTargetArrowPen, LevelFiveTopTargetArrowPen,
                    LevelOneBottomTargetArrowPen, LevelTwoBottomTargetArrowPen, LevelThreeBottomTargetArrowPen, LevelFourBottomTargetArrowPen, LevelFiveBottomTargetArrowPen,
                    LevelOneLeftTargetArrowPen, LevelTwoLeftTargetArrowPen, LevelThreeLeftTargetArrowPen, LevelFourLeftTargetArrowPen, LevelFiveLeftTargetArrowPen,
                    LevelOneRightTargetArrowPen, LevelTwoRightTargetArrowPen, LevelThreeRightTargetArrowPen, LevelFourRightTargetArrowPen, LevelFiveRightTargetArrowPen;

        /// <summary>
        /// Pixel length of the heavy line, used both to place the marker and as the divisor when a
        /// tap is turned into a level, so it must stay above zero.
        /// </summary>
        int iVarianCalibrationLineLength;
        /// <summary>
        /// Full-scale level: a reading of 255 puts the marker at the right end of the line, and 0
        /// puts it at the left end.
        /// </summary>
        readonly float fLengthVariationCalibrationScale = 255f;
        /// <summary>
        /// Holds the x coordinate of the marker's centre, not a width; it is set from the level and
        /// the line length on every draw.
        /// </summary>
        int iTargetWidth;
        /// <summary>
        /// Level last read from the interface object; it is refreshed at the start of every draw.
        /// </summary>
        float fVarianCalibrationValue;

        #endregion VARIABLES
        #region CONSTRUCTORS
        /// <summary>
        /// InitializeComponent runs first. mainMenuForm must be assigned before
        /// SetStandardWindowSettings and AddControlsAndCreateObjects, because both of them read it.
        /// </summary>
        internal ChangeDiggingWindowColor(MainMenuForm mainMenuFormIncoming,
                                    int iFirstSelectedIndexDiggSettIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            this.iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
         
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();

        }
        #endregion CONSTRUCTORS
        #region METHODS
        /// <summary>
        /// Unhooks the back button handler and releases the back button and the form's picture box,
        /// then hands the form to UseFulDisposeMethods.CloseAndDispose last. Each step has a null
        /// check, so a form whose setup stopped early can still be closed.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (BackButton != null) { BackButton.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Pressed -= BackButton_Pressed; }
            if (BackButton != null) { BackButton.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        /// <summary>
        /// The order matters: the interface object must exist before the first draw reads from it.
        /// The mouse handler is attached only after that draw, so the hit-test fields are already
        /// set when the first tap arrives.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {

            try
            {
                ButtonSettings();
                LabelSettings();
                examp = new W0805HWInterface();

                DrawVariationCalibrationScale();

                PictureBox_ZalriViaForm.MouseUp += new MouseEventHandler(ChangeDiggingWindowColor_MouseUp);

            }
            catch (OutOfMemoryException outOfMemoryException)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();

                outOfMemoryException.ToString();
                // Repeats the whole setup from ButtonSettings onward, so a new back button and a
                // new interface object are created on each retry.
                this.AddControlsAndCreateObjects();
            }
        }
        /// <summary>
        /// Handles every mouse-up on the form's picture box. A level is sent only for taps inside
        /// the scale box, but the scale is redrawn after every tap.
        /// </summary>
        private void ChangeDiggingWindowColor_MouseUp(object sender, MouseEventArgs e)
        {
            // The hit test covers the whole box, edges included, not just the line. The line
            // starts a scaled 15 pixels in from the left edge and ends 25 in from the right. A tap
            // left of the line start therefore maps to a negative level, and one past the line end
            // maps to more than 255; both are passed to setBrightnesLevel unchanged.
            if (e.X >= pVariationCalibrationLocation.X && e.X <= pVariationCalibrationLocation.X + VariationCalibrationSize.Width && e.Y >= pVariationCalibrationLocation.Y &&
                e.Y <= pVariationCalibrationLocation.Y + VariationCalibrationSize.Height)
            {
                // Maps the tap position to the range 0 to 255 along the drawn line, as the marker
                // does. For example, with a 310-pixel line, a tap 155 pixels past its start gives
                // 155/310*255 = 127.5, which rounds to 128 (ties go to the even number).
                examp.setBrightnesLevel((int)System.Math.Round((((double)e.X - (double)pVariationCalibrationStartLine.X) / (double)iVarianCalibrationLineLength * 255), 0));
            }
            // Runs for taps both inside and outside the box, so the marker shows the level the
            // interface reports back rather than the value that was tapped.
            DrawVariationCalibrationScale();
        }

        /// <summary>
        /// Draws the machine and mode text at fixed offsets from the form's Location, then draws
        /// the screen heading; both are painted once, during setup.
        /// </summary>
        private void LabelSettings()
        {
            //write what machine and mode
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
            //Header
            mainMenuForm.gmc.drawStringMet.DrawHeadingNMEA(mainMenuForm.allTextStrings.Digging_ColorDiggingWindow, Graphics_ZalriViaForm);
        }

        /// <summary>
        /// Reads the level first, then recomputes every geometry field, brush and pen. It fills the
        /// box, draws the frame, the line and its end ticks, places the marker image and refreshes.
        /// Because the mouse handler depends on the fields set here, this method must have run
        /// before any tap is handled.
        /// </summary>
        private void DrawVariationCalibrationScale()
        {
            //set il til rätt färg
            fVarianCalibrationValue = examp.GetLightLevel();
            // The base size of 350 by 60 is converted to screen pixels. The box's right and bottom
            // edges, the line length and the mouse hit test all follow from this value.
            VariationCalibrationSize = SizeAndLocationClass.AdjustToScreenSize(new Size(350, 60), false);

            // Every colour passes through ReturnColorAfterSettings with mainMenuForm.colorToSHow,
            // so the frame and fill follow that setting each time the scale is redrawn.
            TargetArrowBackGroundBrush = new SolidBrush(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(
                                                                mainMenuForm.colorToSHow, 100, 151, 32));
            // Top-left corner of the box, from a base point of (5, 305); the frame lines reach up
            // to 5 pixels outside it on every side.
            pVariationCalibrationLocation = SizeAndLocationClass.AdjustToScreenSize(new Point(5, 305), false);
       ;
            LevelOneBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(
                                                                mainMenuForm.colorToSHow, 25, 38, 9), 1f);
            LevelTwoBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(
                                                                mainMenuForm.colorToSHow, 25, 38, 9), 1f);
            LevelThreeBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(
                                                                mainMenuForm.colorToSHow, 25, 38, 9), 1f);
            LevelFourBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(
                                                                mainMenuForm.colorToSHow, 32, 49, 12), 1f);
            LevelFiveBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(
                                                                mainMenuForm.colorToSHow, 77, 116, 28), 1f);

            LevelOneTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(
                                                                mainMenuForm.colorToSHow, 193, 213, 167), 1f);
            LevelTwoTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(
                                                                mainMenuForm.colorToSHow, 193, 213, 167), 1f);
            LevelThreeTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(
                                                                mainMenuForm.colorToSHow, 189, 211, 161), 1f);
            LevelFourTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(
                                                                mainMenuForm.colorToSHow, 173, 200, 139), 1f);
            LevelFiveTopTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(
                                                                mainMenuForm.colorToSHow, 132, 172, 81), 1f);

            LevelOneBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(
                                                                mainMenuForm.colorToSHow, 25, 38, 9), 1f);
            LevelTwoBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(
                                                                mainMenuForm.colorToSHow, 25, 38, 9), 1f);
            LevelThreeBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(
                                                                mainMenuForm.colorToSHow, 25, 38, 9), 1f);
            LevelFourBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(
                                                                mainMenuForm.colorToSHow, 32, 49, 12), 1f);
            LevelFiveBottomTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(
                                                                mainMenuForm.colorToSHow, 77, 116, 28), 1f);

            LevelOneLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(
                                                                mainMenuForm.colorToSHow, 128, 170, 76), 1f);
            LevelTwoLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(
                                                                mainMenuForm.colorToSHow, 133, 173, 82), 1f);
            LevelThreeLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(
                                                                mainMenuForm.colorToSHow, 136, 175, 88), 1f);
            LevelFourLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(
                                                                mainMenuForm.colorToSHow, 135, 174, 85), 1f);
            LevelFiveLeftTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(
                                                                mainMenuForm.colorToSHow, 117, 162, 60), 1f);

            LevelOneRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(
                                                                mainMenuForm.colorToSHow, 25, 38, 9), 1f);
            LevelTwoRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(
                                                                mainMenuForm.colorToSHow, 25, 38, 9), 1f);
            LevelThreeRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(
                                                                mainMenuForm.colorToSHow, 33, 49, 12), 1f);
            LevelFourRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(
                                                                mainMenuForm.colorToSHow, 56, 85, 20), 1f);
            LevelFiveRightTargetArrowPen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(
                                                                mainMenuForm.colorToSHow, 86, 130, 31), 1f);
            //fill a rectangel with menuform background color
            Graphics_ZalriViaForm.FillRectangle(TargetArrowBackGroundBrush, pVariationCalibrationLocation.X,
                                    pVariationCalibrationLocation.Y, VariationCalibrationSize.Width + 1, VariationCalibrationSize.Height + 1);
            //outer top
            Graphics_ZalriViaForm.DrawLine(LevelOneTopTargetArrowPen, pVariationCalibrationLocation.X - 5, pVariationCalibrationLocation.Y - 5,
                                                     pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 5, pVariationCalibrationLocation.Y - 5);
            // The top edge steps one pixel inward per level: level k runs at y - k from x - k to x
            // + width + k. The five top lines therefore form a band from offset -5 to -1 above the
            // box.
            Graphics_ZalriViaForm.DrawLine(LevelTwoTopTargetArrowPen, pVariationCalibrationLocation.X - 4, pVariationCalibrationLocation.Y - 4,
                                                     pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 4, pVariationCalibrationLocation.Y - 4);
            Graphics_ZalriViaForm.DrawLine(LevelThreeTopTargetArrowPen, pVariationCalibrationLocation.X - 3, pVariationCalibrationLocation.Y - 3,
                                                     pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 3, pVariationCalibrationLocation.Y - 3);
            Graphics_ZalriViaForm.DrawLine(LevelFourTopTargetArrowPen, pVariationCalibrationLocation.X - 2, pVariationCalibrationLocation.Y - 2,
                                                     pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 2, pVariationCalibrationLocation.Y - 2);
            Graphics_ZalriViaForm.DrawLine(LevelFiveTopTargetArrowPen, pVariationCalibrationLocation.X - 1, pVariationCalibrationLocation.Y - 1,
                                                     pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 1, pVariationCalibrationLocation.Y - 1);
            //outer bottom
            Graphics_ZalriViaForm.DrawLine(LevelOneBottomTargetArrowPen, pVariationCalibrationLocation.X - 5, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 5,
                                                     pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 5, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 5);
            // The bottom lines mirror the top ones at y + height + k, with the same horizontal
            // span. The corner of each level therefore meets that level's side lines.
            Graphics_ZalriViaForm.DrawLine(LevelTwoBottomTargetArrowPen, pVariationCalibrationLocation.X - 4, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 4,
                                                     pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 4, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 4);
            Graphics_ZalriViaForm.DrawLine(LevelThreeBottomTargetArrowPen, pVariationCalibrationLocation.X - 3, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 3,
                                                     pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 3, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 3);
            Graphics_ZalriViaForm.DrawLine(LevelFourBottomTargetArrowPen, pVariationCalibrationLocation.X - 2, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 2,
                                                     pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 2, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 2);
            Graphics_ZalriViaForm.DrawLine(LevelFiveBottomTargetArrowPen, pVariationCalibrationLocation.X - 1, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 1,
                                                     pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 1, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 1);
            //outer right
            Graphics_ZalriViaForm.DrawLine(LevelOneRightTargetArrowPen, pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 5, pVariationCalibrationLocation.Y - 5,
                                                     pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 5, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 5);
            // Vertical lines at x + width + k run from y - k to y + height + k, so each level
            // closes the rectangle started by the top and bottom lines of the same level.
            Graphics_ZalriViaForm.DrawLine(LevelTwoRightTargetArrowPen, pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 4, pVariationCalibrationLocation.Y - 4,
                                                     pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 4, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 4);
            Graphics_ZalriViaForm.DrawLine(LevelThreeRightTargetArrowPen, pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 3, pVariationCalibrationLocation.Y - 3,
                                                     pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 3, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 3);
            Graphics_ZalriViaForm.DrawLine(LevelFourRightTargetArrowPen, pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 2, pVariationCalibrationLocation.Y - 2,
                                                     pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 2, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 2);
            Graphics_ZalriViaForm.DrawLine(LevelFiveRightTargetArrowPen, pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 1, pVariationCalibrationLocation.Y - 1,
                                                     pVariationCalibrationLocation.X + VariationCalibrationSize.Width + 1, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 1);
            //outer left
            Graphics_ZalriViaForm.DrawLine(LevelOneLeftTargetArrowPen, pVariationCalibrationLocation.X - 5, pVariationCalibrationLocation.Y - 5,
                                                     pVariationCalibrationLocation.X - 5, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 5);
            // The left side matches the right side at x - k. Fill, top, bottom, right and left are
            // drawn in that order, so later lines paint over earlier ones where they cross.
            Graphics_ZalriViaForm.DrawLine(LevelTwoLeftTargetArrowPen, pVariationCalibrationLocation.X - 4, pVariationCalibrationLocation.Y - 4,
                                                     pVariationCalibrationLocation.X - 4, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 4);
            Graphics_ZalriViaForm.DrawLine(LevelThreeLeftTargetArrowPen, pVariationCalibrationLocation.X - 3, pVariationCalibrationLocation.Y - 3,
                                                     pVariationCalibrationLocation.X - 3, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 3);
            Graphics_ZalriViaForm.DrawLine(LevelFourLeftTargetArrowPen, pVariationCalibrationLocation.X - 2, pVariationCalibrationLocation.Y - 2,
                                                     pVariationCalibrationLocation.X - 2, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 2);
            Graphics_ZalriViaForm.DrawLine(LevelFiveLeftTargetArrowPen, pVariationCalibrationLocation.X - 1, pVariationCalibrationLocation.Y - 1,
                                                     pVariationCalibrationLocation.X - 1, pVariationCalibrationLocation.Y + VariationCalibrationSize.Height + 1);

            //DRAW HEAVY CALIBRATIONCLINE
            pVariationCalibrationStartLine.X = pVariationCalibrationLocation.X + SizeAndLocationClass.AdjustToScreenSize(15, false);
            // The line starts a scaled 15 pixels in from the box's left edge, at the box's
            // vertical middle. A height of 60 gives +30, while an odd height such as 61 gives
            // 30.5, which Math.Round takes to the even value 30.
            pVariationCalibrationStartLine.Y = pVariationCalibrationLocation.Y + (int)System.Math.Round(((double)(VariationCalibrationSize.Height) / 2), 0);


            // The line is the box width minus a scaled 40, leaving 15 pixels at the left and 25 at
            // the right. At the base size this gives 350 - 40 = 310.
            iVarianCalibrationLineLength = VariationCalibrationSize.Width - SizeAndLocationClass.AdjustToScreenSize(40, false);
            // The marker centre is the line start plus the line length times the level over 255,
            // rounded. With a 310-pixel line, a level of 128 gives 310 * 128 / 255 = 155.6, so the
            // marker sits 156 pixels past the start.
            iTargetWidth = pVariationCalibrationStartLine.X + (int)System.Math.Round((double)(iVarianCalibrationLineLength * fVarianCalibrationValue / fLengthVariationCalibrationScale), 0);

            // This 4-pixel pen draws the heavy line and both end ticks; it is created anew on
            // every redraw.
            Pen doubleOnePen = new Pen(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 243, 241, 196), 4f);
            //draw line in the middle is zero
            Graphics_ZalriViaForm.DrawLine(doubleOnePen, pVariationCalibrationStartLine.X, pVariationCalibrationStartLine.Y,
                                                        pVariationCalibrationStartLine.X + iVarianCalibrationLineLength, pVariationCalibrationStartLine.Y);
            // A tick at the line's left end, 15 pixels above and 15 pixels below the line.
            Graphics_ZalriViaForm.DrawLine(doubleOnePen, pVariationCalibrationStartLine.X, pVariationCalibrationStartLine.Y - 15,
                                                         pVariationCalibrationStartLine.X, pVariationCalibrationStartLine.Y + 15);
            // A matching tick at the right end, where a level of 255 places the marker.
            Graphics_ZalriViaForm.DrawLine(doubleOnePen, pVariationCalibrationStartLine.X + iVarianCalibrationLineLength, pVariationCalibrationStartLine.Y - 15,
                                                         pVariationCalibrationStartLine.X + iVarianCalibrationLineLength, pVariationCalibrationStartLine.Y + 15);

            //Draw Target
            Rectangle rDestination = new Rectangle();
            // The marker image is scaled to a base of 30 by 30 and centred on the marker x and the
            // line's y.
            rDestination.Width = SizeAndLocationClass.AdjustToScreenSize(30, false);
            rDestination.Height = SizeAndLocationClass.AdjustToScreenSize(30, false);
            // Half the width is rounded to the nearest even value on ties: a width of 30 gives 15,
            // and a width of 31 gives 15.5, which rounds to 16.
            rDestination.X = iTargetWidth - (int)System.Math.Round(((double)(rDestination.Width) / 2));
            rDestination.Y = pVariationCalibrationStartLine.Y - (int)System.Math.Round(((double)(rDestination.Height) / 2), 0);

            //new ImageAttributes() of the small image
            System.Drawing.Imaging.ImageAttributes imgAttr = new System.Drawing.Imaging.ImageAttributes();
            // The colour of the bitmap's top-left pixel is used as both bounds of the colour key,
            // so only that exact colour is left transparent when the marker is drawn.
            imgAttr.SetColorKey(mainMenuForm.TargetBitmap.GetPixel(0, 0), mainMenuForm.TargetBitmap.GetPixel(0, 0));
            // Draws the whole bitmap, from its own origin to its full size, stretched into the
            // 30-by-30 destination rectangle.
            Graphics_ZalriViaForm.DrawImage(mainMenuForm.TargetBitmap, rDestination, 0, 0, mainMenuForm.TargetBitmap.Width,
                                            mainMenuForm.TargetBitmap.Height, GraphicsUnit.Pixel, imgAttr);

            // Refreshes the picture box so the new drawing appears after startup and after each
            // tap.
            PictureBox_ZalriViaForm.Refresh();
        }//END DrawVariationCalibrationScale()

        /// <summary>
        /// Takes the standard back button from the shared button helper and wires it to
        /// BackButton_Pressed; DisposeAndClose later unhooks that handler.
        /// </summary>
        private void ButtonSettings()
        {
            BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }
        /// <summary>
        /// Disables this form before opening PreferenceForm, so no further taps are handled while
        /// the switch happens. The new form is shown and activated before this one is disposed and
        /// closed.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow.PreferenceForm preferenceForm = new ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow.PreferenceForm(mainMenuForm);
            preferenceForm.Visible = true;
            preferenceForm.Activate();

            DisposeAndClose();
        }//end of BackButton_Pressed

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: the container is released only on an explicit dispose, and
            // the base class always runs afterwards.
            if (disposing && (components != null))
            {

                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AutoScaleBaseSize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DiggingToleranceForm";
            this.Text = "DiggingToleranceForm";
            this.ResumeLayout(false);

        }
        #endregion
        #endregion METHODS

    }

}
