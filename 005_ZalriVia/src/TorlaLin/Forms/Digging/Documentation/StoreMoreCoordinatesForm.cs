/*
 * Records extra reference points while live values are shown: the stored-point count, the bucket's
 * north, east and height, and the GPS fix quality. A background thread loops forever and uses
 * Invoke to redraw on the UI thread about every 100 ms. It keeps the excavator model in the
 * supplied DiggingFormBase up to date. Log asks that digging form to store a point and increments
 * the counter. Save needs at least one logged point; it aborts the drawing thread, allows the last
 * point to be deleted and returns control to the digging form.
 */
using ZalriVia;
using ZalriVia.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace TorlaLin.Forms.Digging.Documentation
{
    public class StoreMoreCoordinatesForm : ZalriViaForm
    {
        private PictureBoxButton LogButton;
        private PictureBoxButton SaveButton;
        /// <summary>
        /// Owns the excavator state that is drawn and the point-storing logic; this form only
        /// triggers it and reads from it.
        /// </summary>
        private DiggingFormBase dummyGPSDig;
        /// <summary>
        /// Starts at 1, so Save is refused until Log has been pressed at least once. Example: one
        /// Log press gives 2, and 2 &gt; 1 passes the check.
        /// </summary>
        private int pointsStored = 1;

        /// <summary>
        /// Runs DrawToScreen until Thread.Abort is called from SaveButton_Pressed or
        /// DisposeAndClose.
        /// </summary>
        private Thread DrawToScreenThread;

        private IContainer components = null;

        public StoreMoreCoordinatesForm(MainMenuForm mainMenuFormIncoming, DiggingFormBase dummyGPSDig)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            this.dummyGPSDig = dummyGPSDig;

            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            SaveButton.Pressed += SaveButton_Pressed;

            LogButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Digging_StorePoint);
            LogButton.Pressed += LogButton_Pressed;

            // The drawing thread starts only after both buttons exist and are hooked up.
            ThreadStart myThreadDelegate = new ThreadStart(DrawToScreen);
            DrawToScreenThread = new Thread(myThreadDelegate);

            DrawToScreenThread.Start();
        }

        /// <summary>
        /// Invoke runs each redraw on the UI thread, which owns the graphics and the picture box.
        /// ObjectDisposedException and InvalidOperationException, which can occur while the form is
        /// closing, are caught and the loop carries on. When that happens the Sleep is skipped, so
        /// the next try comes at once.
        /// </summary>
        private void DrawToScreen()
        {
            while (true)
            {
                try
                {
                    this.Invoke(new ThreadStart(() =>
                    {
                        mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                        mainMenuForm.gmc.drawStringMet.DrawFormTracking(
                    mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

                        // Updates the excavator model (the true argument is passed as given). This
                        // runs before the bucket coordinate is read on each pass.
                        dummyGPSDig.drawImageClass.updateExcavator.EquateExcavator(
                        ref dummyGPSDig.drawImageClass.fBucketHeightComparedToDiggingHeight, ref dummyGPSDig.drawImageClass.heightOfBucketEnum, true);


                        ZalriVia.Business.Kinematics.dVector3 bucketCoo = dummyGPSDig.drawImageClass.updateExcavator.GetRealBucketCoordinate();

                        // iLeft is passed by reference through every DrawLineRightOfControl call
                        // in this pass. All lines share the screen-scaled start point (20, 40) and
                        // a vertical step scaled from 30.
                        int iLeft = 0;
                        Point ControlLocation = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new Point(20, 40), false);
                        Size TheDistanceBetweenLabels = new Size(0, ZalriVia.SizeAndLocationClass.AdjustToScreenSize(30));
                        mainMenuForm.gmc.drawStringMet.DrawLineRightOfControl(
                            ControlLocation,
                            TheDistanceBetweenLabels,
                            ref iLeft,
                            mainMenuForm.allTextStrings.GPS_NrOfRefPointsStored + " " + pointsStored,
                            Graphics_ZalriViaForm);

                        // Chooses which axis is labelled north and which east from the configured
                        // country. When swapped, north shows Y and east shows X; otherwise north
                        // shows X and east shows Y. Height is always Z, and every value is shown
                        // with three decimals.
                        if (UsefulBoolMethods.SwapCoordinatesXY(mainMenuForm.ex.ReadCountry()))
                        {
                            mainMenuForm.gmc.drawStringMet.DrawLineRightOfControl(
                                ControlLocation,
                                TheDistanceBetweenLabels,
                                ref iLeft,
                                mainMenuForm.allTextStrings.Project_North + ": " + bucketCoo.Y.ToString("F3") +
                                mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                                Graphics_ZalriViaForm);

                            mainMenuForm.gmc.drawStringMet.DrawLineRightOfControl(
                                ControlLocation,
                                TheDistanceBetweenLabels,
                                ref iLeft,
                                mainMenuForm.allTextStrings.Project_East + ": " + bucketCoo.X.ToString("F3") +
                                mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                                Graphics_ZalriViaForm);
                            mainMenuForm.gmc.drawStringMet.DrawLineRightOfControl(
                                ControlLocation,
                                TheDistanceBetweenLabels,
                                ref iLeft,
                                mainMenuForm.allTextStrings.Digging_Height + ": " + bucketCoo.Z.ToString("F3") +
                                mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                                Graphics_ZalriViaForm);
                        }
                        else
                        {
                            mainMenuForm.gmc.drawStringMet.DrawLineRightOfControl(
                                ControlLocation,
                                TheDistanceBetweenLabels,
                                ref iLeft,
                                mainMenuForm.allTextStrings.Project_North + ": " + bucketCoo.X.ToString("F3") +
                                mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                                Graphics_ZalriViaForm);

                            mainMenuForm.gmc.drawStringMet.DrawLineRightOfControl(
                                ControlLocation,
                                TheDistanceBetweenLabels,
                                ref iLeft,
                                mainMenuForm.allTextStrings.Project_East + ": " + bucketCoo.Y.ToString("F3") +
                                mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                                Graphics_ZalriViaForm);
                            mainMenuForm.gmc.drawStringMet.DrawLineRightOfControl(
                                ControlLocation,
                                TheDistanceBetweenLabels,
                                ref iLeft,
                                mainMenuForm.allTextStrings.Digging_Height + ": " + bucketCoo.Z.ToString("F3") +
                                mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                                Graphics_ZalriViaForm);
                        }

                        mainMenuForm.gmc.drawStringMet.DrawLineRightOfControl(
                        ControlLocation,
                        TheDistanceBetweenLabels,
                        ref iLeft,
                        mainMenuForm.allTextStrings.GPS_FixQuality + ": " + mainMenuForm.gmc.getStringsMethods.GetFixQuality(mainMenuForm.gpsInformation.GetFixQuality),
                        Graphics_ZalriViaForm);

                        PictureBox_ZalriViaForm.Refresh();
                    })
                );

                    Thread.Sleep(100);
                }
                catch (ObjectDisposedException ob)
                {
                    ob.ToString();
                }
                catch (InvalidOperationException ioe)
                {
                    ioe.ToString();
                }
            }
        }

        /// <summary>
        /// The digging form does the actual storing; this form only counts presses for the display
        /// and for the Save check.
        /// </summary>
        private void LogButton_Pressed(object sender, EventArgs e)
        {
            dummyGPSDig.ToDoWhenStorePoint();
            this.pointsStored++;
        }

        private void SaveButton_Pressed(object sender, EventArgs e)
        {
            // The drawing thread is aborted before the digging form resumes.
            // AllowedToDeleteLastPoint is set before runDiggingForm, so the digging form sees it
            // as soon as it runs.
            if (this.pointsStored > 1)
            {
                DrawToScreenThread.Abort();
                mainMenuForm.AllowedToDeleteLastPoint = true;
                dummyGPSDig.runDiggingForm();
                DisposeAndClose();
            }
            else
            {
                GeneralErrorForm giveErrorForm = new GeneralErrorForm(this, ErrorState.TooFewCoordinates);
                giveErrorForm.Visible = true;
                giveErrorForm.Activate();
            }
        }

        /// <summary>
        /// Aborts the drawing thread before the picture box is disposed and the form is closed, so
        /// no further Invoke targets this form.
        /// </summary>
        public override void DisposeAndClose()
        {
            DrawToScreenThread.Abort();

            if (LogButton != null)
                LogButton.Pressed -= LogButton_Pressed;
            if (SaveButton != null)
                SaveButton.Pressed -= SaveButton_Pressed;
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();

            if (SaveButton != null)
                SaveButton.Dispose();
            if (LogButton != null)
                LogButton.Dispose();

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            base.ClientSize = new Size(638, 455);
            base.Name = "StoreMoreCoordinatesForm";
            this.Text = "StoreMoreCoordinatesForm";
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
