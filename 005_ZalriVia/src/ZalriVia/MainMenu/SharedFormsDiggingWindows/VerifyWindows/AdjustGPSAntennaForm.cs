/*
 * Shows a wizard step where the main GPS antenna's roll and pitch values are nudged in steps of
 * 0.001 and then saved. The constructor stores the main form, the comparison radius and the
 * fromDigWarn flag. It then builds two value picture boxes, four step buttons, a save button and a
 * back button, and loads the current roll and pitch for the current excavator. Each step press
 * changes one value and calls DrawTextBoxes, which repaints the background, both value boxes, the
 * headings and the error against Radius. Save writes both values back and opens the GPS digging
 * form, Back reopens the previous wizard form, and both end with DisposeAndClose.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Verification.VerifyGPSAntenna;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows
{
    internal class AdjustGPSAntennaForm : TorlaLin.Forms.ZalriViaForm
    {
        /// <summary>
        /// Font, brush and background colour for rendering the roll and pitch values into their
        /// bitmaps; they are set in AddControlsAndCreateObjects before the first DrawTextBoxes
        /// call.
        /// </summary>
        private System.Drawing.Brush TextBrush;
        private System.Drawing.Color TextBackGroundColor;
        private System.Drawing.Font TextFont;

        private System.ComponentModel.IContainer components = null;
        private TorlaLin.Controls.PictureBoxButton BackButton;
        private TorlaLin.Controls.PictureBoxButton NextButton;

        /// <summary>
        /// Last formatted roll (X) and pitch (Y) texts at three decimals; every DrawTextBoxes call
        /// rebuilds them before the labels are drawn from them.
        /// </summary>
        internal String sText_X = "";
        internal String sText_Y = "";

        /// <summary>
        /// Subtracted from the antenna's distance sqrt(roll² + pitch²) to give the error shown at
        /// the top of the form.
        /// </summary>
        private double Radius;

        /// <summary>
        /// Working roll and pitch values, loaded from the current excavator; they are written back
        /// only when Save is pressed, and Back leaves the stored values unchanged.
        /// </summary>
        private double dAntennaRoll;
        private double dAntennePitch;

        private TorlaLin.Controls.PictureBoxButton plussPitchButton;
        private TorlaLin.Controls.PictureBoxButton plussRollButton;


        private TorlaLin.Controls.PictureBoxButton minusPitchButton;
        private TorlaLin.Controls.PictureBoxButton minusRollButton;

        /// <summary>
        /// Drawing surfaces for the two value boxes, created together by
        /// InitializeCoordinateCalculator; the Graphics draws into the Bitmap, which the PictureBox
        /// then displays.
        /// </summary>
        private System.Drawing.Graphics TextGraphics_X = null;
        private System.Drawing.Bitmap TextBitmap_X = null;
        private System.Windows.Forms.PictureBox TextPictureBox_X = null;

        private System.Drawing.Graphics TextGraphics_Y = null;
        private System.Drawing.Bitmap TextBitmap_Y = null;
        private System.Windows.Forms.PictureBox TextPictureBox_Y = null;

        private bool fromDigWarn;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AdjustGPSAntennaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "AdjustGPSAntennaForm";
            this.Text = "AdjustGPSAntennaForm";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Creates a new form for adjusting the roll and pitch offsets of the main GPS antenna
        /// </summary>
        ///<param name="mainMenuFormIncoming">Reference to the main form</param>
        ///<param name="RadiusIncoming">Radius the antenna offsets are compared against</param>
        ///<param name="fromDigWarn">Passed on to the previous wizard step when going back</param>
        internal AdjustGPSAntennaForm(MainMenuForm mainMenuFormIncoming, double RadiusIncoming, bool fromDigWarn)
        {
            // mainMenuForm must be set before AddControlsAndCreateObjects runs, since every step
            // there reaches helpers and excavator settings through it.
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            Radius = RadiusIncoming;

            this.fromDigWarn = fromDigWarn;

            this.AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // Each call hands back a Graphics, Bitmap and PictureBox for one value box, sized
                // from the given constraints; DrawTextLabel_X and DrawTextLabel_Y draw through
                // these.
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_X, this, out TextBitmap_X, out TextPictureBox_X, mainMenuForm.graphicParameters.Coordinate_X_Constratins);
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Y, this, out TextBitmap_Y, out TextPictureBox_Y, mainMenuForm.graphicParameters.Coordinate_Y_Constratins);


                // The minus buttons carry the plus image and add 0.001, while the pluss buttons
                // carry the minus image and subtract 0.001.
                minusPitchButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 2), ZalriVia.Presentation.Components.ImageFileRetriever.Navigate_plus128x128(), "");
                plussPitchButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 2, 2), ZalriVia.Presentation.Components.ImageFileRetriever.Navigate_minus_128x128(), "");

                minusRollButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 3), ZalriVia.Presentation.Components.ImageFileRetriever.Navigate_plus128x128(), "");
                plussRollButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 2, 3), ZalriVia.Presentation.Components.ImageFileRetriever.Navigate_minus_128x128(), "");

                minusPitchButton.Pressed += new EventHandler(minusPitchButton_Pressed);
                plussPitchButton.Pressed += new EventHandler(plussPitchButton_Pressed);
                minusRollButton.Pressed += new EventHandler(minusRollButton_Pressed);
                plussRollButton.Pressed += new EventHandler(plussRollButton_Pressed);

                TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f);
                TextBrush = new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.CalculatorTextBoxForeColor);
                TextBackGroundColor = mainMenuForm.graphicParameters.CalculatorTextBoxBackColor;

                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Regular);
                NextButton.Pressed += new EventHandler(NextButton_Pressed);

                mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);
                BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                BackButton.Pressed += new EventHandler(BackButton_Pressed);

                // Starting values are the stored roll length and pitch of the main antenna for the
                // excavator currently selected; they must be loaded before DrawTextBoxes renders
                // them.
                dAntennaRoll = mainMenuForm.ex.ReadRollLengthMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
                dAntennePitch = mainMenuForm.ex.ReadPitchMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName);

                // First draw, so the form opens already showing the loaded values and the error
                // line.
                this.DrawTextBoxes();
            }
            catch (System.OutOfMemoryException e)
            {
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                e.ToString();
                this.AddControlsAndCreateObjects();
            }
        }


        private void minusPitchButton_Pressed(object sender, EventArgs e)
        {
            // Each press moves the value by 0.001; repeated presses can leave tiny binary errors
            // such as 0.30000000000000004 in the double, which the rounding to three decimals in
            // DrawTextBoxes and NextButton_Pressed hides.
            dAntennePitch = dAntennePitch + 0.001;
            DrawTextBoxes();
        }


        private void plussPitchButton_Pressed(object sender, EventArgs e)
        {
            dAntennePitch = dAntennePitch - 0.001;
            DrawTextBoxes();
        }

        private void minusRollButton_Pressed(object sender, EventArgs e)
        {
            dAntennaRoll = dAntennaRoll + 0.001;
            DrawTextBoxes();
        }


        private void plussRollButton_Pressed(object sender, EventArgs e)
        {
            dAntennaRoll = dAntennaRoll - 0.001;
            DrawTextBoxes();
        }

        internal void DrawTextBoxes()
        {
            // The background is repainted first so that text from the previous draw is covered
            // before the headings and error text are drawn on top again.
            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);

            // Rounding first keeps the display at three decimals; for example, a roll of 0.1234
            // becomes 0.123 before the helper formats it to three decimals.
            sText_X = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(dAntennaRoll, 3).ToString(), 3);
            sText_Y = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(dAntennePitch, 3).ToString(), 3);


            // The labels are rendered from sText_X and sText_Y, so they must be drawn after those
            // strings are rebuilt.
            this.DrawTextLabel_X();
            this.DrawTextLabel_Y();


            // Before screen scaling, the roll box sits at the Y-coordinate row and the pitch box
            // 50 pixels below the Z-coordinate row, both 10 pixels from the left.
            TextPictureBox_X.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(10, mainMenuForm.graphicParameters.Coordinate_Y_Point.Y), false);
            TextPictureBox_Y.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(10, mainMenuForm.graphicParameters.Coordinate_Z_Point.Y + 50), false);

            // The roll value is headed with the X boom-offset text and the pitch value with the Z
            // boom-offset text, matching the settings NextButton_Pressed writes them to.
            mainMenuForm.gmc.drawStringMet.DrawHeadingCoorForm(mainMenuForm.allTextStrings.GPS_Antenna + " Main " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_XGPS, Graphics_ZalriViaForm, new Point(mainMenuForm.graphicParameters.Coordinate_X_Point.X, mainMenuForm.graphicParameters.Coordinate_Y_Point.Y - 50));

            TextPictureBox_X.Visible = true;

            mainMenuForm.gmc.drawStringMet.DrawHeadingCoorForm(mainMenuForm.allTextStrings.GPS_Antenna + " Main " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_ZGPS, Graphics_ZalriViaForm, new Point(mainMenuForm.graphicParameters.Coordinate_Y_Point.X, mainMenuForm.graphicParameters.Coordinate_Z_Point.Y));

            TextPictureBox_Y.Visible = true;


            // Error line: distance of (roll, pitch) from the origin minus Radius, rounded to three
            // decimals. For roll 0.3, pitch 0.4 and Radius 0.45, the distance is 0.5 and the shown
            // error is 0.05; a point inside the radius gives a negative value.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.GPS_Antenna_ErrorRadius + " = " + Convert.ToString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(System.Math.Sqrt(dAntennaRoll * dAntennaRoll + dAntennePitch * dAntennePitch) - Radius, 3).ToString(), 3)), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_30f), new System.Drawing.SolidBrush(TextBackGroundColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20, 40, 500, 100)));

            //Refresh controls

            TextPictureBox_X.Refresh();
            // Refreshing the picture boxes makes them repaint at once with the new bitmaps and
            // form drawing.
            TextPictureBox_Y.Refresh();
            PictureBox_ZalriViaForm.Refresh();
        }

        private void DrawTextLabel_X()
        {
            TextGraphics_X.Clear(TextBackGroundColor);
            TextGraphics_X.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(sText_X, 3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, TextBrush, 1, 1);
            TextGraphics_X.DrawString(sText_X, TextFont, TextBrush, 1, 1);

            TextPictureBox_X.Image = TextBitmap_X;
        }

        private void DrawTextLabel_Y()
        {
            TextGraphics_Y.Clear(TextBackGroundColor);
            TextGraphics_Y.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(sText_Y, 3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, TextBrush, 1, 1);
            TextGraphics_Y.DrawString(sText_Y, TextFont, TextBrush, 1, 1);

            TextPictureBox_Y.Image = TextBitmap_Y;
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // Roll is saved as the X boom-offset length and pitch as the Z boom-offset length of
            // antenna 1, each rounded to three decimals and stored as text.
            mainMenuForm.ex.WriteBoomOff_XLength_Antenna1(mainMenuForm.ex.GetCurrentExcavatorName, Math.Round(dAntennaRoll, 3).ToString());
            mainMenuForm.ex.WriteBoomOff_ZLength_Antenna1(mainMenuForm.ex.GetCurrentExcavatorName, Math.Round(dAntennePitch, 3).ToString());

            // The digging form is started before this form is disposed.
            mainMenuForm.StartGPSDiggingForm(false);
            this.DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabling first blocks further presses on this form while the previous wizard step
            // opens.
            this.Enabled = false;
            // The previous step gets the same fromDigWarn value this form was created with; roll
            // and pitch changes not yet saved are dropped.
            new TurnToFindGPSAntennaForm(mainMenuForm, fromDigWarn) { Visible = true }.Activate();
            this.DisposeAndClose();
        }

        /// <summary>
        /// Unhooks the back button, releases it and the form picture box, and then hands the form
        /// to the shared close-and-dispose helper.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }


            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
