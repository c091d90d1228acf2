/*
 * Shows one set of GPS positions and the circle fitted to them, as a modal result screen. The
 * caller passes parallel coordinate and fix-quality arrays together with the radius, centre and
 * skipped-point count it already computed. The constructor stores these read-only, and
 * AddControlsAndCreateObjects draws everything once: the header, the x/y plot with centre and
 * radius, and a text column. The column shows the radius, the count of points skipped without RTK,
 * and the largest and average deviation from the circle. Pressing OK sets DialogResult, which ends
 * the caller's ShowDialog.
 */
using ZalriVia;
using ZalriVia.Business.Kinematics;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.GPS_Classes;
using TorlaLin.Mathematics;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes;

namespace TorlaLin.Forms.Verification.VerifyGPSAntenna
{
    public class WatchCircleForm : ZalriViaForm
    {


        PictureBoxButton BackButton;


        /// <summary>
        /// Parallel arrays: the same index is one logged sample. Callers build all four from one
        /// source, so they have the same length.
        /// </summary>
        readonly double[] xArray;
        readonly double[] yArray;
        readonly double[] zArray;
        readonly FixQuality[] fixQuality;

        /// <summary>
        /// Fit results computed by the caller with FilterAndCheckvalidityOfValues; this form only
        /// displays them and measures deviations from them.
        /// </summary>
        readonly double radius;
        readonly dVector3 centre;
        readonly int numberSkippedWithoutRTK;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// mainMenuForm must be set before AddControlsAndCreateObjects runs, because all drawing
        /// goes through it.
        /// </summary>
        public WatchCircleForm(MainMenuForm mainMenuFormIncoming, double[] xArray, double[] yArray, double[] zArray, FixQuality[] fixQuality, double radius, dVector3 centre, int numberSkippedWithoutRTK)
        {
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.xArray = xArray;
            this.yArray = yArray;
            this.zArray = zArray;
            this.fixQuality = fixQuality;


            this.radius = radius;
            this.centre = centre;
            this.numberSkippedWithoutRTK = numberSkippedWithoutRTK;

            this.AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {

            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                BackButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
                BackButton.Pressed += BackButton_Pressed;

                mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

                // Only x and y are plotted; z is used only in the deviation figures below.
                mainMenuForm.gmc.graphBitmapMet.DrawCoordinates(Graphics_ZalriViaForm, xArray, yArray, fixQuality, centre, radius);


                // Passed by ref to each DrawGPSInfoWhenFindingCircleCentre call below, so the four
                // lines are drawn in order into the same text column.
                int locationIndex = 1;
                // The column starts 300 scaled pixels from the right edge and is 200 scaled pixels
                // wide.
                Rectangle textRectangle = new Rectangle(Width - 300.AdjustToScreenSize(true), 10, 200.AdjustToScreenSize(false), Height - 10);
                // Rounded to three decimals and then formatted with three fixed decimals, so a
                // radius of 2.34567 is shown as "2.346" followed by the length unit.
                mainMenuForm.gmc.drawStringMet.DrawGPSInfoWhenFindingCircleCentre("Radius:  " + Math.Round(radius, 3).ToString("F3") + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, ref locationIndex, mainMenuForm, Graphics_ZalriViaForm, textRectangle);
                mainMenuForm.gmc.drawStringMet.DrawGPSInfoWhenFindingCircleCentre("No RTK: " + numberSkippedWithoutRTK.ToString() + " " + mainMenuForm.allTextStrings.Project_Coordinates, ref locationIndex, mainMenuForm, Graphics_ZalriViaForm, textRectangle);
                // The deviations are computed from all three coordinate arrays against the given
                // centre and radius, and rounded the same way as the radius.
                mainMenuForm.gmc.drawStringMet.DrawGPSInfoWhenFindingCircleCentre(mainMenuForm.allTextStrings.Digging_LargestError + ": " + Math.Round(MathLibrary.GetLargestDeviationFromCircle(xArray, yArray, zArray, centre, radius), 3).ToString("F3") + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, ref locationIndex, mainMenuForm, Graphics_ZalriViaForm, textRectangle);
                mainMenuForm.gmc.drawStringMet.DrawGPSInfoWhenFindingCircleCentre(mainMenuForm.allTextStrings.Digging_AverageError + ": " + Math.Round(MathLibrary.GetAverageDeviationFromCircle(xArray, yArray, zArray, centre, radius), 3).ToString("F3") + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, ref locationIndex, mainMenuForm, Graphics_ZalriViaForm, textRectangle);

            }
            catch (OutOfMemoryException exception)
            {
                // Reports the memory in use, forces a garbage collection and draws the whole
                // screen again.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();                                          //Manually collect garbage
                GC.WaitForPendingFinalizers();
                exception.ToString(); //For debug purposes
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Setting DialogResult on a form shown with ShowDialog closes it and returns OK to the
        /// caller.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Turns off the same LogForRadiusCheck flag that the turning form sets, then disposes the
        /// button and picture box and closes the form.
        /// </summary>
        public override void DisposeAndClose()
        {
            mainMenuForm.gpsInformation.LogForRadiusCheck = false;
            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }




            if (BackButton != null)
            {
                BackButton.Pressed -= this.BackButton_Pressed;    //Fjaerner eventhandlere.
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }



            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Releases the designer components, then hands disposal to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            // WatchCircleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "WatchCircleForm";
            this.Text = "WatchCircleForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
