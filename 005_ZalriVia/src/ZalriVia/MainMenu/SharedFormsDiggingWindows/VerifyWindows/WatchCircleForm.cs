/*
 * Displays the outcome of a circle fit to collected GPS positions. The x and y points are plotted
 * with their fix quality around the given centre and radius. A text column beside them gives the
 * radius, the count of positions skipped for lack of RTK, and the largest and average deviation
 * from the circle. All values arrive through the constructor and are drawn once by
 * AddControlsAndCreateObjects onto Graphics_ZalriViaForm. The OK button only sets DialogResult,
 * while DisposeAndClose turns gpsInformation.LogForRadiusCheck off before freeing the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using OpenNETCF.Drawing;
using GPSClasses = ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows
{
    /// <summary>
    /// A form for providing information on the circle centre didcovery.
    /// </summary>
    internal class WatchCircleForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;

        /// <summary>
        /// The three coordinate arrays are kept by reference, not copied. Only x and y are plotted,
        /// while all three feed the deviation figures.
        /// </summary>
        private double[] xArray;
        private double[] yArray;
        private double[] zArray;
        /// <summary>
        /// Passed with x and y to DrawCoordinates.
        /// </summary>
        private GPSClasses.FixQuality[] fixQuality;

        private double radius;

        private IxraVo.Vector.dVector3 centre;

        /// <summary>
        /// Only shown as a count; nothing here uses it in a calculation.
        /// </summary>
        private int numberSkippedWithoutRTK;

        private System.ComponentModel.IContainer components;

        internal WatchCircleForm(MainMenuForm mainMenuFormIncoming,
            double[] xArray, double[] yArray, double[] zArray,
            GPSClasses.FixQuality[] fixQuality,
            double radius, IxraVo.Vector.dVector3 centre,
            int numberSkippedWithoutRTK)
        {
            InitializeComponent();

            // mainMenuForm must be assigned before AddControlsAndCreateObjects, which reaches
            // every drawing helper through it.
            this.mainMenuForm = mainMenuFormIncoming;

            this.xArray = xArray;
            this.yArray = yArray;
            this.zArray = zArray;

            this.fixQuality = fixQuality;

            this.radius = radius;

            this.centre = centre;

            this.numberSkippedWithoutRTK = numberSkippedWithoutRTK;

            AddControlsAndCreateObjects();
        }//WatchCircleForm(

        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                BackButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this,
                    mainMenuForm.allTextStrings.Navigation_OK);

                BackButton.Pressed += new EventHandler(BackButton_Pressed);

                mainMenuForm.gmc.drawStringMet.DrawFormTracking(
                    mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                    this.Graphics_ZalriViaForm, mainMenuForm);

                mainMenuForm.gmc.graphBitmapMet.DrawCoordinates(
                    Graphics_ZalriViaForm,
                    xArray, yArray, fixQuality,
                    centre, radius);

                // lineno goes by ref to all four calls, so the drawing method can carry the line
                // position on from one text row to the next.
                int lineno = 1;

                // Column box: with a form 638 wide and no scaling, x is 338 and the width 200,
                // ending 100 short of the right edge. Its height is the form height less the
                // 10-pixel top offset.
                Rectangle rectForInfo = new Rectangle(
                    this.Width - SizeAndLocationClass.AdjustToScreenSize(300, true),
                    10,
                    SizeAndLocationClass.AdjustToScreenSize(200, false),
                    this.Height - 10);

                // Rounding to 3 places and then formatting with F3 keeps exactly three decimals;
                // for example, 2.34567 becomes 2.346.
                mainMenuForm.gmc.drawStringMet.DrawGPSInfoWhenFindingCircleCentre(
                    "Radius:  " + Math.Round(radius, 3).ToString("F3") + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                    ref lineno, mainMenuForm, Graphics_ZalriViaForm, rectForInfo);

                mainMenuForm.gmc.drawStringMet.DrawGPSInfoWhenFindingCircleCentre(
                    "No RTK: " + numberSkippedWithoutRTK.ToString() + " " + mainMenuForm.allTextStrings.Project_Coordinates,
                    ref lineno, mainMenuForm, Graphics_ZalriViaForm, rectForInfo);

                mainMenuForm.gmc.drawStringMet.DrawGPSInfoWhenFindingCircleCentre(
                    mainMenuForm.allTextStrings.Digging_LargestError + ": " +
                    Math.Round(UsefulMathMethods.GetLargestDeviationFromCircle(xArray, yArray, zArray,
                    centre, radius), 3).ToString("F3") + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                    ref lineno, mainMenuForm, Graphics_ZalriViaForm, rectForInfo);

                mainMenuForm.gmc.drawStringMet.DrawGPSInfoWhenFindingCircleCentre(
                    mainMenuForm.allTextStrings.Digging_AverageError + ": " +
                    Math.Round(UsefulMathMethods.GetAverageDeviationFromCircle(xArray, yArray, zArray,
                    centre, radius), 3).ToString("F3") + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                    ref lineno, mainMenuForm, Graphics_ZalriViaForm, rectForInfo);
            }
            catch (OutOfMemoryException e)
            {
                MessageBox.Show(
                    "OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");

                System.Windows.Forms.MessageBox.Show(
                    "TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false));

                // The retry reruns everything, including a new OK button and subscription. Another
                // OutOfMemoryException lands in this same handler one call deeper.
                System.GC.Collect();

                System.GC.WaitForPendingFinalizers();

                e.ToString();

                AddControlsAndCreateObjects();
            }
        }//internal override void AddControlsAndCreateObjects()

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog ends the modal loop. It does
            // not call DisposeAndClose itself.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }//private void BackButton_Pressed(object sender, EventArgs e)

        internal override void DisposeAndClose()
        {
            // The radius-check logging flag is turned off first, before any control is freed.
            mainMenuForm.gpsInformation.LogForRadiusCheck = false;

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
                // A new EventHandler over the same method equals the one added in
                // AddControlsAndCreateObjects, so this detaches it.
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

            UseFulDisposeMethods.CloseAndDispose(this);
        }//internal override void DisposeAndClose()

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets a fixed 638 by 455 client size with DPI scaling. All visible content comes from
        /// AddControlsAndCreateObjects.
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
    }//internal class WatchCircleForm : ZalriViaForm
}//namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows
