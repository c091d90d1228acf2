/*
 * Guides the user through logging GNSS reference points: the form shows live filtered antenna
 * coordinates and, once the user presses the log button, collects a fixed number of samples and
 * offers their per-axis median for saving. Two 500 ms timers drive the screen: the first repaints
 * the background and takes samples, and the second redraws the live labels while the form waits
 * for the log button. The value of currentWindowLayout decides which labels and buttons
 * LabelSettings and ButtonSettings show, and every handler changes it before calling those two
 * methods. Each accepted point is stored through mainMenuForm.ex. After five points, or when Next
 * is pressed, the form records the count and the GPS log in coordCheck_TempStore, opens one of two
 * follow-up forms depending on the log's length, and closes itself.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Business.Kinematics;
using ZalriVia.Enums;
using ZalriVia.Geodesy;
using ZalriVia.Presentation.Components;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Verification.VerifyGPSAntenna;

namespace TorlaLin.Forms.Verification.GPSCoordinateCheck
{
    /// <summary>
    /// Form for one step of the GPS coordinate check wizard; the measuring state lives in its
    /// fields and is shared by the timer ticks and the button handlers.
    /// </summary>
    public class LogRefPointsForm : ZalriViaForm
    {
        /// <summary>
        /// The three screens the form cycles through; LabelSettings, ButtonSettings and both timer
        /// ticks branch on it.
        /// </summary>
        private enum CurrentWindowLayout
        {
            /// <summary>
            /// Idle screen showing live coordinates, the fix quality, the number of stored points
            /// and the log button.
            /// </summary>
            PressLogButton=0,
            /// <summary>
            /// Set on each sample tick while a measurement runs; all navigation buttons are hidden
            /// so the measurement cannot be interrupted.
            /// </summary>
            ProgressBarWhileMeasuring=1,
            /// <summary>
            /// Prompt that shows the medians and asks whether to store them as the next reference
            /// point.
            /// </summary>
            SaveOrDiscardMeasurement=2
        }

        /// <summary>
        /// Gates the Console diagnostics in the handlers and the sample tick.
        /// </summary>
        private bool bDEBUG = false;
        /// <summary>
        /// Result of the last StoreGNSSAntennaCoordinates call; YesButton_Pressed reads it to
        /// decide whether the point counts.
        /// </summary>
        private bool bCommandSuccessful;
        /// <summary>
        /// Antenna illustration drawn on the idle screen; it is disposed and reloaded on each idle
        /// redraw, so at most one instance is held.
        /// </summary>
        private Bitmap MessageBitMap;
        private PictureBoxButton LogButton;
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        private PictureBoxButton YesButton;
        private PictureBoxButton NoButton;
        private Timer windowsFormsTimer;
        private Timer windowsFormsTimer2;
        /// <summary>
        /// Growable buffers that collect one value per sample tick; they are converted to the
        /// arrays below once the sample limit is reached.
        /// </summary>
        private ArrayList dCoordinateXArrayList;
        private ArrayList dCoordinateYArrayList;
        private ArrayList dCoordinateZArrayList;
        /// <summary>
        /// Sample arrays passed to GetMedian, which sorts them in place; they start empty and are
        /// reset to empty after each save or discard.
        /// </summary>
        private double[] dCoordinateX = new double[0];
        private double[] dCoordinateY = new double[0];
        private double[] dCoordinateZ = new double[0];
        /// <summary>
        /// Per-axis medians of the last completed measurement; shown on the save prompt and stored
        /// when the user confirms.
        /// </summary>
        private double dCoordinateX_Median;
        private double dCoordinateY_Median;
        private double dCoordinateZ_Median;
        /// <summary>
        /// Number of sample ticks per measurement; at 500 ms per tick, 10 samples take about five
        /// seconds.
        /// </summary>
        private int iSampleLimit = 10;
        /// <summary>
        /// Running range of the samples in the current measurement, reset from the first sample of
        /// each measurement.
        /// </summary>
        private double X_MAX;
        private double X_MIN;
        private double Y_MIN;
        private double Y_MAX;
        private double Z_MIN;
        private double Z_MAX;
        /// <summary>
        /// Latest filtered position, with the rod length already subtracted from Z; updated on
        /// every tick whether or not a measurement runs.
        /// </summary>
        private double X_tmp;
        private double Y_tmp;
        private double Z_tmp;
        /// <summary>
        /// Wizard state shared with the follow-up forms; this form reads the rod length from it and
        /// writes the point count and GPS log into it.
        /// </summary>
        private CoordCheck_TempStore coordCheck_TempStore;
        private bool fromDigWarn;
        private CurrentWindowLayout currentWindowLayout;
        private int iLabelSettingsCounter;
        private int iButtonSettingsCounter;
        /// <summary>
        /// Number of reference points stored successfully so far; it decides when Next appears
        /// (from 1) and when the form moves on by itself (at 5).
        /// </summary>
        private int iRefPointCounter;
        /// <summary>
        /// True from the log button press until the sample limit is reached; it switches the first
        /// timer from display-only to sampling.
        /// </summary>
        private bool bMeasurementOnGoing;
        /// <summary>
        /// Samples taken in the current measurement; zero marks the first sample, which resets the
        /// min/max range.
        /// </summary>
        private int iSampleCounter;
        /// <summary>
        /// Lets DrawProgressBar repaint the background once per call sequence; the sample tick
        /// clears it before each progress bar draw.
        /// </summary>
        private bool bBackGroundDrawn;
        private IContainer components;

        /// <summary>
        /// mainMenuForm must be assigned before AddControlsAndCreateObjects runs, because that
        /// method reaches the window, string and button helpers through it.
        /// </summary>
        public LogRefPointsForm(MainMenuForm mainMenuFormIncoming, CoordCheck_TempStore coordCheck_TempStoreIncoming, bool fromDigWarn)
        {
            this.InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;
            this.fromDigWarn = fromDigWarn;
            this.coordCheck_TempStore = coordCheck_TempStoreIncoming;
            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Sets up the empty sample buffers, applies the standard window settings, draws the first
        /// labels, creates the buttons and starts both timers.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // Seeding from the empty arrays gives empty lists; samples are later added one per
                // tick.
                this.dCoordinateXArrayList = new ArrayList(this.dCoordinateX);
                this.dCoordinateYArrayList = new ArrayList(this.dCoordinateY);
                this.dCoordinateZArrayList = new ArrayList(this.dCoordinateZ);

                this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                // LabelSettings runs before ButtonSettings; on this first call the layout is
                // PressLogButton and NextButton is null, so ButtonSettings creates the Next, Back
                // and log buttons.
                this.LabelSettings();
                this.ButtonSettings();

                // Samples and repaints the background twice a second; see windowsFormsTimer_Tick.
                this.windowsFormsTimer = new Timer();
                this.windowsFormsTimer.Tick += this.windowsFormsTimer_Tick;
                this.windowsFormsTimer.Interval = 500;
                this.windowsFormsTimer.Enabled = true;

                // Redraws the idle labels at the same interval, so the live coordinates and fix
                // quality keep updating while the form waits.
                this.windowsFormsTimer2 = new Timer();
                this.windowsFormsTimer2.Tick += this.windowsFormsTimer2_Tick;
                this.windowsFormsTimer2.Interval = 500;
                this.windowsFormsTimer2.Enabled = true;
            }
            catch (OutOfMemoryException)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                if (this.LogButton != null)
                {
                    this.LogButton.Dispose();
                }
                if (this.BackButton != null)
                {
                    this.BackButton.Dispose();
                }
                if (this.PictureBox_ZalriViaForm != null)
                {
                    this.PictureBox_ZalriViaForm.Dispose();
                }
                if (this.MessageBitMap != null)
                {
                    this.MessageBitMap.Dispose();
                }
                GC.Collect();
                GC.WaitForPendingFinalizers();
                // The retry calls this method recursively, so repeated out-of-memory failures lead
                // to repeated attempts.
                this.AddControlsAndCreateObjects();
                return;
            }
        }

        /// <summary>
        /// Detaches the timer and button handlers before disposing the controls, so no tick or
        /// press reaches disposed objects, then closes the form through the shared helper.
        /// </summary>
        public override void DisposeAndClose()
        {
            this.windowsFormsTimer.Tick -= this.windowsFormsTimer_Tick;
            this.windowsFormsTimer2.Tick -= this.windowsFormsTimer2_Tick;
            if (this.LogButton != null)
            {
                this.LogButton.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= this.BackButton_Pressed;
                this.BackButton.Dispose();
            }
            if (this.NextButton != null)
            {
                this.NextButton.Pressed -= this.NextButton_Pressed;
                this.NextButton.Dispose();
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.MessageBitMap != null)
            {
                this.MessageBitMap.Dispose();
            }
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Only the idle screen needs continuous label refresh; during measuring the progress bar
        /// is drawn by the first timer, and the save prompt is static.
        /// </summary>
        private void windowsFormsTimer2_Tick(object sender, EventArgs e)
        {
            if (this.currentWindowLayout == CurrentWindowLayout.PressLogButton)
            {
                this.LabelSettings();
            }
        }

        /// <summary>
        /// Draws the text for the current layout onto the form's off-screen graphics; it paints on
        /// top of what is already there, so callers repaint the background first where needed.
        /// </summary>
        private void LabelSettings()
        {
            // The tracking header showing the machine mode is drawn in every layout.
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
            switch (this.currentWindowLayout)
            {
                case CurrentWindowLayout.PressLogButton:
                    this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.GPS_PressMeasureRefPointButton, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, (this.mainMenuForm.graphicParameters.FormTrackingLabelHeight + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel), 460f, this.mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
                    this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.GPS_FixQuality + ": " + this.mainMenuForm.gmc.getStringsMethods.GetFixQuality(this.mainMenuForm.gpsInformation.GetFixQuality), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20f, 150f, 460f, 40f)));
                    // The quality figure depends on the NMEA format: NOV_TRA, NOV_TRB and CSA show
                    // one position quality value, ORP shows the northing quality, and any other
                    // format shows neither line.
                    switch (this.mainMenuForm.gpsInformation.GetNmeaFormat)
                    {
                        case NMEAFormat.NOV_TRA:
                        case NMEAFormat.NOV_TRB:
                        case NMEAFormat.CSA:
                            this.Graphics_ZalriViaForm.DrawString("Position quality: " + ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.mainMenuForm.gpsInformation.PositionQualityAnt1.ToString(), 3), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20f, 185f, 460f, 40f)));
                            break;
                        case NMEAFormat.ORP:
                            this.Graphics_ZalriViaForm.DrawString("Quality X (Northing): " + ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.mainMenuForm.gpsInformation.QualityNorthingXAnt1.ToString(), 3), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20f, 185f, 460f, 40f)));
                            break;
                    }
                    // Live values are shown with three decimals; Z already has the rod length
                    // subtracted by the first timer.
                    this.Graphics_ZalriViaForm.DrawString("X = " + ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.X_tmp.ToString(), 3), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20f, 220f, 460f, 40f)));
                    this.Graphics_ZalriViaForm.DrawString("Y = " + ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.Y_tmp.ToString(), 3), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20f, 255f, 460f, 40f)));
                    this.Graphics_ZalriViaForm.DrawString("Z = " + ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.Z_tmp.ToString(), 3), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20f, 290f, 460f, 40f)));
                    this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.GPS_NrOfRefPointsStored + " " + this.iRefPointCounter.ToString(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 330f, this.mainMenuForm.graphicParameters.EntireScreenLabelWidth, this.mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
                    if (this.MessageBitMap != null)
                    {
                        this.MessageBitMap.Dispose();
                    }
                    // The bitmap is loaded again on every idle redraw, after the previous one is
                    // disposed, so only one copy is kept.
                    this.MessageBitMap = ImageFileRetriever.Worker_wGNSSantenna_151x322();
                    this.Graphics_ZalriViaForm.DrawImage(this.MessageBitMap, this.mainMenuForm.ComputerScreenResolution.Height, this.mainMenuForm.graphicParameters.FormTrackingLabelHeight + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel + 10);
                    break;

                // The save prompt repaints the background itself, because the first timer skips
                // the background in this layout.
                case CurrentWindowLayout.SaveOrDiscardMeasurement:

                    this.Graphics_ZalriViaForm.DrawImage(this.mainMenuForm.UnDisturbed_BackGroundBitmap, new Rectangle(0, 0, this.Bitmap_ZalriViaForm.Width, this.Bitmap_ZalriViaForm.Height), new Rectangle(0, 0, this.mainMenuForm.UnDisturbed_BackGroundBitmap.Width, this.mainMenuForm.UnDisturbed_BackGroundBitmap.Height), GraphicsUnit.Pixel);

                    // Shows the number the point will get if saved: with 2 points stored, the
                    // prompt offers number 3.
                    this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.GPS_SaveThisRefPointMeasurementAs + " " + (this.iRefPointCounter + 1).ToString() + " ?", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40f, this.mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, this.mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
                    this.Graphics_ZalriViaForm.DrawString("X = " + ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.dCoordinateX_Median.ToString(), 3), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20f, 120f, this.mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, this.mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
                    this.Graphics_ZalriViaForm.DrawString("Y = " + ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.dCoordinateY_Median.ToString(), 3), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20f, 160f, this.mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, this.mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
                    this.Graphics_ZalriViaForm.DrawString("Z = " + ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.dCoordinateZ_Median.ToString(), 3), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20f, 200f, this.mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, this.mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
                    break;
            }
            // The counter wraps instead of growing without bound: when it reaches 10000 it is set
            // to 1 and then incremented, so the next value is 2.
            if (this.iLabelSettingsCounter >= 10000)
            {
                this.iLabelSettingsCounter = 1;
            }
            this.iLabelSettingsCounter++;
        }

        /// <summary>
        /// Shows, hides, enables or disables the buttons for the current layout, and creates them
        /// lazily the first time a layout that needs them is shown.
        /// </summary>
        private void ButtonSettings()
        {
            switch (this.currentWindowLayout)
            {
            case CurrentWindowLayout.PressLogButton:
                // First call in the idle layout creates Next, Back and the log button and wires
                // their handlers; the break skips the visibility rules below, which assume
                // YesButton and NoButton exist.
                if (this.NextButton == null)
                {
                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    NextButton.Pressed += NextButton_Pressed;
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += BackButton_Pressed;
                    LogButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Digging_Measure);
                    LogButton.Visible = true;
                    LogButton.Enabled = true;
                    LogButton.BringToFront();
                    LogButton.Pressed += LogButton_Pressed;
                    break;
                }
                // Next appears only after at least one point is stored, so the user can continue
                // with fewer than five points but not with none.
                if (this.iRefPointCounter >= 1)
                {
                    this.NextButton.Visible = true;
                    this.NextButton.Enabled = true;
                }
                else
                {
                    this.NextButton.Visible = false;
                    this.NextButton.Enabled = false;
                }
                this.LogButton.Visible = true;
                this.LogButton.Enabled = true;
                this.BackButton.Visible = true;
                this.BackButton.Enabled = true;
                this.YesButton.Visible = false;
                this.YesButton.Enabled = false;
                this.NoButton.Visible = false;
                this.NoButton.Enabled = false;
                break;
            // During measuring every navigation button is hidden and disabled, so the user cannot
            // leave or start a second measurement mid-sample.
            case CurrentWindowLayout.ProgressBarWhileMeasuring:
                this.NextButton.Visible = false;
                this.NextButton.Enabled = false;
                this.LogButton.Visible = false;
                this.LogButton.Enabled = false;
                this.BackButton.Visible = false;
                this.BackButton.Enabled = false;
                break;
            case CurrentWindowLayout.SaveOrDiscardMeasurement:
                // Yes and No are created on the first save prompt; later prompts only switch
                // visibility on the existing instances.
                if (this.YesButton == null)
                {
                    YesButton = mainMenuForm.gmc.buttonMet.GetLowYesButton(mainMenuForm, this);
                    YesButton.Pressed += YesButton_Pressed;
                    NoButton = mainMenuForm.gmc.buttonMet.GetLowNoButton(mainMenuForm, this);
                    NoButton.Pressed += NoButton_Pressed;
                    this.NextButton.Visible = false;
                    this.NextButton.Enabled = false;
                    this.LogButton.Visible = false;
                    this.LogButton.Enabled = false;
                    this.BackButton.Visible = false;
                    this.BackButton.Enabled = false;
                    break;
                }
                this.NextButton.Visible = false;
                this.NextButton.Enabled = false;
                this.LogButton.Visible = false;
                this.LogButton.Enabled = false;
                this.BackButton.Visible = false;
                this.BackButton.Enabled = false;
                this.YesButton.Visible = true;
                this.YesButton.Enabled = true;
                this.NoButton.Visible = true;
                this.NoButton.Enabled = true;
                break;
            }
            this.iButtonSettingsCounter++;
        }

        /// <summary>
        /// Leaves the wizard step without storing the count or opening a follow-up form.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            DisposeAndClose();
        }

        /// <summary>
        /// Starts a measurement: the next ticks of the first timer collect samples from a counter
        /// of zero; disabling the button right away stops a second press before the tick hides it.
        /// </summary>
        private void LogButton_Pressed(object sender, EventArgs e)
        {
            this.LogButton.Enabled = false;
            this.iSampleCounter = 0;
            this.bMeasurementOnGoing = true;
        }

        /// <summary>
        /// Moves on with the points stored so far, which ButtonSettings allows only from one point
        /// upward.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            if (this.bDEBUG)
            {
                Console.WriteLine("\nLogRefPointsForm.NextButton_Pressed():iRefPointsMeasuredWithBucketCounterr = " + this.iRefPointCounter.ToString());
            }

            // The count is stored on the machine object and in the shared wizard state before the
            // follow-up form is opened.
            mainMenuForm.ex.StoreNrOfRefPoints(this.iRefPointCounter);

            //TempStore
            this.coordCheck_TempStore.NrOfReferencePoints = this.iRefPointCounter;
            // A log of 10 or more entries counts as a usable earlier log and leads to the form
            // that asks whether to use it; a shorter log leads to the antenna search form.
            this.coordCheck_TempStore.NMEAlog = this.mainMenuForm.ex.ReadGPSLog(this.mainMenuForm.ex.GetCurrentExcavatorName);
            if (this.coordCheck_TempStore.NMEAlog.GetLength(0) >= 10)
            {
                this.coordCheck_TempStore.NMEAlogOnDiskAndGPSantennaPositionMatches = true;
            }
            else
            {
                this.coordCheck_TempStore.NMEAlogOnDiskAndGPSantennaPositionMatches = false;
            }
            //TempStore

            //TempStore
            if (this.coordCheck_TempStore.NMEAlogOnDiskAndGPSantennaPositionMatches)
            {
                new UsePreviousNMEAlogYesNoForm(this.mainMenuForm, this.coordCheck_TempStore, this.fromDigWarn)
                {
                    Visible = true
                }.Activate();
            }
            else
            {
                new TurnToFindGPSAntennaForm(this.mainMenuForm, this.coordCheck_TempStore, this.fromDigWarn)
                {
                    Visible = true
                }.Activate();
            }
            //TempStore

            DisposeAndClose();
        }

        /// <summary>
        /// Confirms the measured medians as the next reference point. The counter is raised first,
        /// so the point is stored at zero-based index counter minus one: the first point goes to
        /// index 0.
        /// </summary>
        private void YesButton_Pressed(object sender, EventArgs e)
        {
            this.iRefPointCounter++;
            if (this.bDEBUG)
            {
                Console.WriteLine("\nLogRefPointsForm.YesButton_Pressed():iRefPointsMeasuredWithBucketCounterr = " + this.iRefPointCounter.ToString());
            }

            // The three medians are stored as one vector.
            bCommandSuccessful = mainMenuForm.ex.StoreGNSSAntennaCoordinates(this.iRefPointCounter - 1, new dVector3(dCoordinateX_Median, dCoordinateY_Median, dCoordinateZ_Median));
            // A point that was not stored is not counted, so it is logged again.
            if (!this.bCommandSuccessful)
            {
                this.iRefPointCounter--;
            }
            if (this.bDEBUG)
            {
                if (this.bCommandSuccessful)
                {
                    Console.WriteLine("\nLogRefPointsForm.YesButton_Pressed(): StoreGNSSAntennaCoordinates() successful.");
                }
                else
                {
                    Console.WriteLine("\nLogRefPointsForm.YesButton_Pressed(): StoreGNSSAntennaCoordinates() failed!");
                }
            }

            // Fewer than five stored points: the sample buffers are cleared and the idle screen is
            // restored so the user can log another point.
            if (this.iRefPointCounter < 5)
            {
                this.dCoordinateX = new double[0];
                this.dCoordinateY = new double[0];
                this.dCoordinateZ = new double[0];
                this.dCoordinateXArrayList.Clear();
                this.dCoordinateYArrayList.Clear();
                this.dCoordinateZArrayList.Clear();
                this.currentWindowLayout = CurrentWindowLayout.PressLogButton;
                // The background is painted before the labels because LabelSettings draws the idle
                // screen on top of the existing image, and the save prompt text is still there.
                this.Graphics_ZalriViaForm.DrawImage(this.mainMenuForm.UnDisturbed_BackGroundBitmap, new Rectangle(0, 0, this.Bitmap_ZalriViaForm.Width, this.Bitmap_ZalriViaForm.Height), new Rectangle(0, 0, this.mainMenuForm.UnDisturbed_BackGroundBitmap.Width, this.mainMenuForm.UnDisturbed_BackGroundBitmap.Height), GraphicsUnit.Pixel);
                this.LabelSettings();
                this.ButtonSettings();
                return;
            }
            // At the fifth stored point the form ends the step itself, following the same path as
            // NextButton_Pressed.
            this.mainMenuForm.ex.StoreNrOfRefPoints(this.iRefPointCounter);

            //TempStore
            this.coordCheck_TempStore.NrOfReferencePoints = this.iRefPointCounter;
            this.coordCheck_TempStore.NMEAlog = this.mainMenuForm.ex.ReadGPSLog(this.mainMenuForm.ex.GetCurrentExcavatorName);
            if (this.coordCheck_TempStore.NMEAlog.GetLength(0) >= 10)
            {
                this.coordCheck_TempStore.NMEAlogOnDiskAndGPSantennaPositionMatches = true;
            }
            else
            {
                this.coordCheck_TempStore.NMEAlogOnDiskAndGPSantennaPositionMatches = false;
            }
            //TempStore

            //TempStore
            if (this.coordCheck_TempStore.NMEAlogOnDiskAndGPSantennaPositionMatches)
            {
                new UsePreviousNMEAlogYesNoForm(this.mainMenuForm, this.coordCheck_TempStore, this.fromDigWarn)
                {
                    Visible = true
                }.Activate();
            }
            else
            {
                new TurnToFindGPSAntennaForm(this.mainMenuForm, this.coordCheck_TempStore, this.fromDigWarn)
                {
                    Visible = true
                }.Activate();
            }
            //TempStore

            DisposeAndClose();
        }

        /// <summary>
        /// Throws the measured medians away without storing them and returns to the idle screen;
        /// the point counter is left as it was.
        /// </summary>
        private void NoButton_Pressed(object sender, EventArgs e)
        {
            this.dCoordinateX = new double[0];
            this.dCoordinateY = new double[0];
            this.dCoordinateZ = new double[0];
            this.dCoordinateXArrayList.Clear();
            this.dCoordinateYArrayList.Clear();
            this.dCoordinateZArrayList.Clear();
            this.currentWindowLayout = CurrentWindowLayout.PressLogButton;
            this.LabelSettings();
            this.ButtonSettings();
        }

        /// <summary>
        /// Runs every 500 ms: reads the filtered GNSS position, and while a measurement runs adds
        /// one sample per tick, updates the progress bar and, at the sample limit, computes the
        /// medians and switches to the save prompt.
        /// </summary>
        private void windowsFormsTimer_Tick(object sender, EventArgs e)
        {
            // The background is repainted on every tick except while the save prompt is shown. When
            // no measurement is running, only the live values are refreshed here, and the second
            // timer draws them.
            if (this.currentWindowLayout != CurrentWindowLayout.SaveOrDiscardMeasurement)
            {
                this.Graphics_ZalriViaForm.DrawImage(this.mainMenuForm.UnDisturbed_BackGroundBitmap, new Rectangle(0, 0, this.Bitmap_ZalriViaForm.Width, this.Bitmap_ZalriViaForm.Height), new Rectangle(0, 0, this.mainMenuForm.UnDisturbed_BackGroundBitmap.Width, this.mainMenuForm.UnDisturbed_BackGroundBitmap.Height), GraphicsUnit.Pixel);
            }
            if (!this.bMeasurementOnGoing)
            {
                this.X_tmp = this.mainMenuForm.gpsInformation.RawGPS_Position_Filtered.X;
                this.Y_tmp = this.mainMenuForm.gpsInformation.RawGPS_Position_Filtered.Y;

                // The rod length is subtracted from the antenna height: a filtered Z of 102.5 with
                // a rod of 2.0 gives 100.5.
                this.Z_tmp = this.mainMenuForm.gpsInformation.RawGPS_Position_Filtered.Z - Convert.ToDouble(this.coordCheck_TempStore.LengthGPSrod);
                return;
            }
            this.X_tmp = this.mainMenuForm.gpsInformation.RawGPS_Position_Filtered.X;
            this.Y_tmp = this.mainMenuForm.gpsInformation.RawGPS_Position_Filtered.Y;
            this.Z_tmp = this.mainMenuForm.gpsInformation.RawGPS_Position_Filtered.Z - Convert.ToDouble(this.coordCheck_TempStore.LengthGPSrod);
            // The first sample of a measurement starts the min/max range at its own values, so
            // values from an earlier measurement are not carried over.
            if (this.iSampleCounter <= 0)
            {
                this.X_MAX = this.X_tmp;
                this.X_MIN = this.X_tmp;
                this.Y_MIN = this.Y_tmp;
                this.Y_MAX = this.Y_tmp;
                this.Z_MIN = this.Z_tmp;
                this.Z_MAX = this.Z_tmp;
            }
            if (this.X_tmp > this.X_MAX)
            {
                this.X_MAX = this.X_tmp;
            }
            if (this.Y_tmp > this.Y_MAX)
            {
                this.Y_MAX = this.Y_tmp;
            }
            if (this.Z_tmp > this.Z_MAX)
            {
                this.Z_MAX = this.Z_tmp;
            }
            if (this.X_tmp < this.X_MIN)
            {
                this.X_MIN = this.X_tmp;
            }
            if (this.Y_tmp < this.Y_MIN)
            {
                this.Y_MIN = this.Y_tmp;
            }
            if (this.Z_tmp < this.Z_MIN)
            {
                this.Z_MIN = this.Z_tmp;
            }
            
            this.dCoordinateXArrayList.Add(this.X_tmp);
            this.dCoordinateYArrayList.Add(this.Y_tmp);
            this.dCoordinateZArrayList.Add(this.Z_tmp);
            this.iSampleCounter++;
            // The layout is set on every sample tick, so ButtonSettings keeps all navigation
            // buttons hidden until the limit is reached.
            this.currentWindowLayout = CurrentWindowLayout.ProgressBarWhileMeasuring;
            this.ButtonSettings();
            // Cleared so DrawProgressBar repaints the background before drawing the bar.
            this.bBackGroundDrawn = false;
            this.DrawProgressBar();
            // After the tenth sample the buffers become arrays, each axis gets its median, and the
            // save prompt is drawn and pushed to the picture box.
            if (this.iSampleCounter >= this.iSampleLimit)
            {
                this.bMeasurementOnGoing = false;
                this.dCoordinateX = (double[])this.dCoordinateXArrayList.ToArray(typeof(double));
                this.dCoordinateY = (double[])this.dCoordinateYArrayList.ToArray(typeof(double));
                this.dCoordinateZ = (double[])this.dCoordinateZArrayList.ToArray(typeof(double));
                this.dCoordinateX_Median = this.GetMedian(this.dCoordinateX);
                this.dCoordinateY_Median = this.GetMedian(this.dCoordinateY);
                this.dCoordinateZ_Median = this.GetMedian(this.dCoordinateZ);
                if (this.bDEBUG)
                {
                    Console.WriteLine("");
                    Console.WriteLine("LogRefPointsForm._Tick(): dCoordinateX_Median = " + this.dCoordinateX_Median.ToString());
                    Console.WriteLine("LogRefPointsForm._Tick(): dCoordinateY_Median = " + this.dCoordinateY_Median.ToString());
                    Console.WriteLine("LogRefPointsForm._Tick(): dCoordinateZ_Median = " + this.dCoordinateZ_Median.ToString());
                }
                this.currentWindowLayout = CurrentWindowLayout.SaveOrDiscardMeasurement;
                this.LabelSettings();
                this.ButtonSettings();
                this.PictureBox_ZalriViaForm.Image = this.Bitmap_ZalriViaForm;
                this.PictureBox_ZalriViaForm.Refresh();
            }
        }

        /// <summary>
        /// Sorts the array in place and takes the element at the rounded middle index. With 10
        /// samples, 10 / 2.0 = 5 gives index 5, the sixth smallest; with 5 samples, 2.5 rounds to
        /// even, giving 2, the exact middle.
        /// </summary>
        private double GetMedian(double[] dArrayIncoming)
        {
            Array.Sort<double>(dArrayIncoming);
            return dArrayIncoming[(int)Math.Round(dArrayIncoming.Length / 2.0, 0)];
        }

        /// <summary>
        /// Draws the measuring screen: a 500 by 100 pixel frame whose filled part grows with the
        /// sample count, and a warning not to move the antenna.
        /// </summary>
        private void DrawProgressBar()
        {
            if (!this.bBackGroundDrawn)
            {
                this.bBackGroundDrawn = true;
                this.Graphics_ZalriViaForm.DrawImage(this.mainMenuForm.UnDisturbed_BackGroundBitmap, new Rectangle(0, 0, this.Bitmap_ZalriViaForm.Width, this.Bitmap_ZalriViaForm.Height), new Rectangle(0, 0, this.mainMenuForm.UnDisturbed_BackGroundBitmap.Width, this.mainMenuForm.UnDisturbed_BackGroundBitmap.Height), GraphicsUnit.Pixel);
            }
            this.Graphics_ZalriViaForm.DrawRectangle(new Pen(ColorDP.ZalriViaWhite), new Rectangle(30, 170, 500, 100));
            if (this.iSampleCounter <= this.iSampleLimit)
            {
                // Fill width is the fraction of samples taken: 3 of 10 samples gives 500 * 3 / 10
                // = 150 pixels.
                this.Graphics_ZalriViaForm.FillRectangle(new SolidBrush(ColorDP.ZalriViaWhite), new Rectangle(30, 170, (int)Math.Round(500.0 * this.iSampleCounter / this.iSampleLimit), 100));
            }
            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.GPS_DoNotMoveGPSantennaWhileMeasuring, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(ColorDP.ZalriViaWhite), 30f, 70f);
            // Refresh shows the bar at once, while the sampling is still inside the timer tick.
            this.PictureBox_ZalriViaForm.Refresh();
        }
        /// <summary>
        /// Disposes the designer container along with the form; the buttons, bitmap and timer
        /// handlers are released in DisposeAndClose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
          if (disposing && (this.components != null))
          {
            this.components.Dispose();
          }
          base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // LogReferencePointsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "LogReferencePointsForm";
            this.Text = "LogReferencePointsForm";
            this.ResumeLayout(false);

      }

      #endregion
        

    }
}
