/*
 * Collects extra reference points from the bucket of a digging form. The constructor keeps the
 * main menu and a ZalriVia_DiggingForm, and AddControlsAndCreateObjects adds Save and store-point
 * buttons and starts a background thread. That thread loops until aborted, running each redraw on
 * the UI thread through Invoke and then sleeping 100 ms, so the screen shows the stored-point
 * count, the bucket's real coordinate and the fix quality about ten times a second. Each store
 * press asks the digging form to store a point and raises the count; Save, once the count is above
 * one, stops the thread, resumes the digging form and closes this window.
 */
namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation
{
    #region USING DIRECTIVES

    using System;
    using System.Threading;
    using System.Windows.Forms;

    using ZalriVia.GraphicClasses;
    using ZalriVia.GraphicClasses.NewGraphicClasses;
    using ZalriVia.MainMenu.ZalriVia_GPS_Digging;
    using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;
    using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;

    #endregion


    internal class StoreMoreCoordinatesForm : ZalriViaForm
    {
        /// <summary>
        /// Starts at 1 and is shown as is; Save accepts only a count above 1, so at least one store
        /// press in this window is needed first.
        /// </summary>
        private int pointsStored = 1;
        private PictureBoxButton LogButton;
        private PictureBoxButton SaveButton;

        /// <summary>
        /// Digging form that supplies the bucket coordinate, stores each point and is resumed on
        /// Save.
        /// </summary>
        private ZalriVia_DiggingForm dummyGPSDig;
        /// <summary>
        /// Redraw thread; it only ends when SaveButton_Pressed or DisposeAndClose aborts it.
        /// </summary>
        private Thread DrawToScreenThread;
        private System.ComponentModel.IContainer components;

        internal StoreMoreCoordinatesForm(MainMenuForm mainMenuFormIncoming, ZalriVia_DiggingForm dummyGPSDig)
        {
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.dummyGPSDig = dummyGPSDig;
            this.AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.SaveButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            this.SaveButton.Pressed += this.SaveButton_Pressed;
            this.LogButton = this.mainMenuForm.gmc.buttonMet.GetOKButton(this.mainMenuForm, this, this.mainMenuForm.allTextStrings.Digging_StorePoint);
            this.LogButton.Pressed += this.LogButton_Pressed;
            // The thread starts last, after both buttons exist, and keeps running until it is
            // aborted.
            ThreadStart ts = this.DrawToScreen;
            this.DrawToScreenThread = new Thread(ts);
            this.DrawToScreenThread.Start();
        }

        private void DrawToScreen()
        {
            while (true)
            {
                try
                {
                    // Invoke runs the drawing on the UI thread and waits for it to finish, because
                    // the form's Graphics and picture box belong to that thread.
                    this.Invoke((ThreadStart)delegate
                    {
                        //refresh background bitmap
                        this.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);

                        //reset tracking
                        this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);

                        // The excavator update runs first, with the digging form's height fields
                        // passed by reference, so GetRealBucketCoordinate below reads the state it
                        // just produced.
                        this.dummyGPSDig.drawImageClass.updateExcavator.EquateExcavator(ref this.dummyGPSDig.drawImageClass.fBucketHeightComparedToDiggingHeight, ref this.dummyGPSDig.drawImageClass.heightOfBucketEnum, true);

                        IxraVo.Vector.dVector3 bucketGrading = this.dummyGPSDig.drawImageClass.updateExcavator.GetRealBucketCoordinate();

                        // Every text line starts from the same scaled point and moves by the same
                        // scaled step; this variable is passed by reference to each line call, so
                        // any change one call makes carries over to the next.
                        int distanceBetweenNumbersIfNeeded = 0;
                        System.Drawing.Point drawStringBeginPoint = SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.Point(20, 40), false);
                        System.Drawing.Size addYToPointYEachRun = new System.Drawing.Size(0, SizeAndLocationClass.AdjustToScreenSize(30));

                        this.mainMenuForm.gmc.drawStringMet.DrawLineRightOfControl(
                                                  drawStringBeginPoint,
                                                  addYToPointYEachRun,
                                                  ref distanceBetweenNumbersIfNeeded,
                                                  this.mainMenuForm.allTextStrings.GPS_NrOfRefPointsStored + " " + this.pointsStored.ToString(),
                                                  this.Graphics_ZalriViaForm);

                        // When SwapCoordinatesXY holds for the country read from mainMenuForm,
                        // North shows Y and East shows X, otherwise North shows X and East shows
                        // Y; height is always Z. Each value has three decimals, e.g. 1234.5 is
                        // shown as 1234.500 followed by the length unit text.
                        if (UsefulBoolMethods.SwapCoordinatesXY(this.mainMenuForm.ex.ReadCountry()))
                        {
                            this.mainMenuForm.gmc.drawStringMet.DrawLineRightOfControl(
                                                               drawStringBeginPoint,
                                                               addYToPointYEachRun,
                                                               ref distanceBetweenNumbersIfNeeded,
                                                               this.mainMenuForm.allTextStrings.Project_North + ": " + bucketGrading.Y.ToString("F3") + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                                                               this.Graphics_ZalriViaForm);

                            this.mainMenuForm.gmc.drawStringMet.DrawLineRightOfControl(
                                                              drawStringBeginPoint,
                                                              addYToPointYEachRun,
                                                              ref distanceBetweenNumbersIfNeeded,
                                                              this.mainMenuForm.allTextStrings.Project_East + ": " + bucketGrading.X.ToString("F3") + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                                                              this.Graphics_ZalriViaForm);

                            this.mainMenuForm.gmc.drawStringMet.DrawLineRightOfControl(
                                                              drawStringBeginPoint,
                                                              addYToPointYEachRun,
                                                              ref distanceBetweenNumbersIfNeeded,
                                                              this.mainMenuForm.allTextStrings.Digging_Height + ": " + bucketGrading.Z.ToString("F3") + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                                                              this.Graphics_ZalriViaForm);
                        }
                        else
                        {
                            this.mainMenuForm.gmc.drawStringMet.DrawLineRightOfControl(
                                                              drawStringBeginPoint,
                                                              addYToPointYEachRun,
                                                              ref distanceBetweenNumbersIfNeeded,
                                                              this.mainMenuForm.allTextStrings.Project_North + ": " + bucketGrading.X.ToString("F3") + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                                                              this.Graphics_ZalriViaForm);

                            this.mainMenuForm.gmc.drawStringMet.DrawLineRightOfControl(
                                                              drawStringBeginPoint,
                                                              addYToPointYEachRun,
                                                              ref distanceBetweenNumbersIfNeeded,
                                                              this.mainMenuForm.allTextStrings.Project_East + ": " + bucketGrading.Y.ToString("F3") + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                                                              this.Graphics_ZalriViaForm);

                            this.mainMenuForm.gmc.drawStringMet.DrawLineRightOfControl(
                                                              drawStringBeginPoint,
                                                              addYToPointYEachRun,
                                                              ref distanceBetweenNumbersIfNeeded,
                                                              this.mainMenuForm.allTextStrings.Digging_Height + ": " + bucketGrading.Z.ToString("F3") + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                                                              this.Graphics_ZalriViaForm);
                        }

                        // Fix quality is drawn last, from the current GPS information.
                        this.mainMenuForm.gmc.drawStringMet.DrawLineRightOfControl(
                                                         drawStringBeginPoint,
                                                         addYToPointYEachRun,
                                                         ref distanceBetweenNumbersIfNeeded,
                                                         this.mainMenuForm.allTextStrings.GPS_FixQuality + ": " + this.mainMenuForm.gmc.getStringsMethods.GetFixQuality(this.mainMenuForm.gpsInformation.GetFixQuality),
                                                         this.Graphics_ZalriViaForm);

                        // The refresh is what makes the redrawn bitmap appear on screen.
                        this.PictureBox_ZalriViaForm.Refresh();
                    });

                    // The pause is outside the Invoke call, so the UI thread is not held while the
                    // loop waits.
                    Thread.Sleep(100);
                }
                catch (ObjectDisposedException ode)
                {
                    // Invoke throws these when the form is disposed or has no window handle; they
                    // are caught so the loop keeps running, and only an abort ends it.
                    ode.ToString();
                }
                catch (InvalidOperationException ioe)
                {
                    ioe.ToString();
                }
            }
        }

        /// <summary>
        /// The digging form stores the point, then the count rises and shows on the next redraw.
        /// </summary>
        private void LogButton_Pressed(object sender, EventArgs e)
        {
            this.dummyGPSDig.ToDoWhenStorePoint();
            this.pointsStored++;
        }

        /// <summary>
        /// With enough points the redraw thread is aborted before the digging form is resumed, so
        /// the loop stops drawing on this form; AllowedToDeleteLastPoint is set, the digging form
        /// runs and this window closes. Otherwise a TooFewCoordinates error appears and this window
        /// stays open.
        /// </summary>
        private void SaveButton_Pressed(object sender, EventArgs e)
        {
            if (this.pointsStored > 1)
            {
                this.DrawToScreenThread.Abort();

                this.mainMenuForm.AllowedToDeleteLastPoint = true;
                this.dummyGPSDig.runDiggingForm();
                this.DisposeAndClose();
            }
            else
            {
                GeneralErrorForm ex = new GeneralErrorForm(this, ErrorState.TooFewCoordinates);
                ex.Visible = true;
                ex.Activate();
            }
        }

        internal override void DisposeAndClose()
        {
            // The thread is aborted before anything is disposed, so the redraw loop stops using
            // the controls released below.
            this.DrawToScreenThread.Abort();

            if (this.LogButton != null)
            {
                this.LogButton.Pressed -= this.LogButton_Pressed;
            }
            if (this.SaveButton != null)
            {
                this.SaveButton.Pressed -= this.SaveButton_Pressed;
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.SaveButton != null)
            {
                this.SaveButton.Dispose();
            }
            if (this.LogButton != null)
            {
                this.LogButton.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; the thread and buttons are handled by
            // DisposeAndClose.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "StoreMoreCoordinatesForm";
            this.Text = "StoreMoreCoordinatesForm";
            this.ResumeLayout(false);
        }
    }
}
