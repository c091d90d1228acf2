/*
 * Shows the live bucket position during a project setup step and, on Next, hands the bucket
 * coordinate to zalriViaProjectsValues before moving on. Each NewSensorData event from the serial
 * port supervisor is marshalled to the GUI thread; if the GPS circle centre is known the handler
 * redraws the background, label and bucket coordinates, otherwise it cycles four turn
 * illustrations under the Digging_Turn text. bFinishedDrawing and bTimeTCLose are shared by the
 * handler and DisposeAndClose, so closing waits for a running pass and stops the handler from
 * resubscribing. Back and Next both leave through GoToRightForm.
 */
using OpenNETCF.WindowsCE;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;

using ZalriVia.Business.Entities;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings;

namespace TorlaLin.Forms.Digging.Projects
{
    public class UseBucketForm : ProjectSetupForm
    {
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        /// <summary>
        /// Four illustrations loaded once in AddControlsAndCreateObjects and shown in turn while no
        /// circle centre is found; DisposeAndClose disposes them.
        /// </summary>
        private Bitmap turnBitmap1, turnBitmap2, turnBitmap3, turnBitmap4;
        /// <summary>
        /// bFinishedDrawing is false only while a drawing pass runs; bTimeTCLose becomes true once
        /// DisposeAndClose starts and from then on blocks new passes and resubscription.
        /// </summary>
        private bool bFinishedDrawing = true, bTimeTCLose;
        private ZalriVia.DrawingClasses.UpdateExcavator updateExcavator;
        /// <summary>
        /// Counts sensor updates drawn without a circle centre and selects which turn illustration
        /// appears; it climbs from 0 to 46 and is then reset to 0.
        /// </summary>
        private int iTurnCounter = 0;
        private System.ComponentModel.IContainer components;

        #region constructor
        public UseBucketForm(HelpClasses.ZalriViaProjectsValues zalriViaProjectValuesIncoming)
        {
            InitializeComponent();

            this.mainMenuForm = zalriViaProjectValuesIncoming.mainMenuForm;
            this.zalriViaProjectsValues = zalriViaProjectValuesIncoming;
            // The bucket model is built with the current excavator type, focus on the rotation
            // point, plane digging and bucket reference mode, and must exist before
            // AddControlsAndCreateObjects subscribes the sensor handler that uses it.
            this.updateExcavator = new ZalriVia.DrawingClasses.UpdateExcavator(this.mainMenuForm.ex.GetCurrentExcavatorType(this.mainMenuForm), ZalriVia.DrawingClasses.FocusSetting.FocusExcavatorRotationPoint , TorlaLin.Enums.Possible_Projects_OneDTwoD.PlaneDigging, this.mainMenuForm, enumReferenceMode.RefBucket);
            this.updateExcavator.bSkipSurfaceCheck = true;

            AddControlsAndCreateObjects();
        }
        #endregion

        #region function - addControlsAndCreateObjects
        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            this.turnBitmap1 = ZalriVia.UsefulBitmapMethods.GetPitchRollCallStep1(mainMenuForm);
            this.turnBitmap2 = ZalriVia.Presentation.Components.ImageFileRetriever.PitchRollCompass_Calibration_Illustration_Step2_399x280();
            this.turnBitmap3 = ZalriVia.UsefulBitmapMethods.GetPitchRollCallStep3(mainMenuForm);
            this.turnBitmap4 = ZalriVia.Presentation.Components.ImageFileRetriever.PitchRollCompass_Calibration_Illustration_Step4_399x280();

            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, this.mainMenuForm);

            // The first frame is drawn here so the form shows the project text and move
            // illustration before the first sensor update arrives.
            Graphics_ZalriViaForm.DrawString(this.zalriViaProjectsValues.GetRightText(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(400, 10, 230, this.mainMenuForm.graphicParameters.BucketCalibrationLabelHeight)));
            this.mainMenuForm.gmc.graphBitmapMet.DrawWholebackGroundPictureSeeThrough(ZalriVia.Presentation.Components.ImageFileRetriever.Move_Illustration_Position1_640x360(), Graphics_ZalriViaForm);

            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(BackButton_Pressed);

            this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);
            this.NextButton.Pressed += new EventHandler(NextButton_Pressed);

            // Subscribed last, after the bitmaps and buttons exist, since the handler may run as
            // soon as data arrives.
            mainMenuForm.serialPortSupervisor.NewSensorData += new TorlaLin.Forms.Sensor.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
        }
        #endregion

        #region function serialPortSupervisor_NewSensorData
        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            // NewSensorData can be raised on a worker thread; Invoke blocks that thread until the
            // GUI thread has re-entered this method, so drawing happens only on the GUI thread. If
            // the main form is already disposed, the ObjectDisposedException is logged and the
            // update dropped.
            if (this.mainMenuForm.InvokeRequired)
            {
                try
                {
                    // This is a worker thread so delegate the task.
                    this.mainMenuForm.Invoke(new MethodInvoker(delegate
                    {
                        // Now running in the GUI thread, run this method again.
                        this.serialPortSupervisor_NewSensorData(sender, e);
                    }));
                }
                catch (ObjectDisposedException objectDisposedException)
                {
                    ZalriVia.Common.Logging.ExceptionLogger.LogToFile(objectDisposedException);
                }
                return; // we don't want to continue outside the if ( this.mainMenuForm.InvokeRequired ) { ... }
            }

            // Runs a pass only when no other pass is in progress and the form is not closing; an
            // event arriving otherwise is ignored.
            if (this.bFinishedDrawing && !this.bTimeTCLose)
            {
                this.bFinishedDrawing = false; // prevent this method from running several times at the same time
                if (this.mainMenuForm != null)
                {
                    // The handler unhooks itself for the length of the pass, so updates raised
                    // while drawing are not delivered to this form; it is hooked up again at the
                    // end unless closing began.
                    this.mainMenuForm.serialPortSupervisor.NewSensorData -= new TorlaLin.Forms.Sensor.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
                }

                // CircleCentreFound selects between the live view and the turn prompt; the same
                // flag gates the Next button.
                if (this.mainMenuForm.gpsInformation.CircleCentreFound)
                {
                    float SwingRaduis = 0f; HeightOfBucket heightOfBucket = HeightOfBucket.BelowTarget;
                    // EquateExcavator gets fresh starting values for its ref arguments on every
                    // pass, before the bucket coordinate is read for display.
                    this.updateExcavator.EquateExcavator(ref SwingRaduis, ref heightOfBucket, true);

                    this.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);

                    Graphics_ZalriViaForm.DrawString(this.zalriViaProjectsValues.GetRightText(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(400, 10, 230, this.mainMenuForm.graphicParameters.BucketCalibrationLabelHeight)));
                    this.mainMenuForm.gmc.graphBitmapMet.DrawWholebackGroundPictureSeeThrough(ZalriVia.Presentation.Components.ImageFileRetriever.Move_Illustration_Position1_640x360(), Graphics_ZalriViaForm);
                    this.mainMenuForm.gmc.drawStringMet.DrawCoordinates(updateExcavator.GetRealBucketCoordinate(mainMenuForm.gpsInformation.GPS_Position_Vector3, 3), Graphics_ZalriViaForm);
                }
                else
                {
                    // tegner den bitmap man silkken ser på computeren;
                    this.mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(Graphics_ZalriViaForm, false);
                    ImageAttributes imageAttributes = new ImageAttributes();
                    // Pixels in ZalriViaGrey become transparent, so the green background cleared
                    // above shows through.
                    imageAttributes.SetColorKey(ColorDP.ZalriViaGrey, ColorDP.ZalriViaGrey);
                    // tegner den bitmap man silkken ser på computeren;
                    if (iTurnCounter < 5)
                    {
                        // All four cases draw the same 399x280 pixel source region, scaled by
                        // ScalePicture to the full screen resolution, with the colour key applied.
                        Graphics_ZalriViaForm.DrawImage(this.turnBitmap1, Mathematics.MathLibrary.ScalePicture(new Rectangle(0, 0, this.mainMenuForm.ComputerScreenResolution.Width, this.mainMenuForm.ComputerScreenResolution.Height), 0, 0, 399, 280), 0, 0, 399, 280, GraphicsUnit.Pixel, imageAttributes);
                    }
                    else if (iTurnCounter < 10)
                    {
                        Graphics_ZalriViaForm.DrawImage(this.turnBitmap2, Mathematics.MathLibrary.ScalePicture(new Rectangle(0, 0, this.mainMenuForm.ComputerScreenResolution.Width, this.mainMenuForm.ComputerScreenResolution.Height), 0, 0, 399, 280), 0, 0, 399, 280, GraphicsUnit.Pixel, imageAttributes);
                    }
                    else if (iTurnCounter < 15)
                    {
                        Graphics_ZalriViaForm.DrawImage(this.turnBitmap3, Mathematics.MathLibrary.ScalePicture(new Rectangle(0, 0, this.mainMenuForm.ComputerScreenResolution.Width, this.mainMenuForm.ComputerScreenResolution.Height), 0, 0, 399, 280), 0, 0, 399, 280, GraphicsUnit.Pixel, imageAttributes);
                    }
                    else if (iTurnCounter < 30)
                    {
                        // Step 4 is shown for 15 updates (counter 15 to 29); for counter values 30
                        // to 45 no illustration is drawn, only the green background and the text.
                        Graphics_ZalriViaForm.DrawImage(this.turnBitmap4, Mathematics.MathLibrary.ScalePicture(new Rectangle(0, 0, this.mainMenuForm.ComputerScreenResolution.Width, this.mainMenuForm.ComputerScreenResolution.Height), 0, 0, 399, 280), 0, 0, 399, 280, GraphicsUnit.Pixel, imageAttributes);
                    }
                    // Worked cycle: counter 45 draws nothing, becomes 46, exceeds 45 and is reset
                    // to 0, so step 1 returns on the next update; one full cycle is 46 updates.
                    iTurnCounter++;
                    if (iTurnCounter > 45)
                    {
                        iTurnCounter = 0;
                    }
                    RectangleF rectangleLabel = SizeAndLocationClass.AdjustToScreenSize(new RectangleF(100, 100, 500, 500), SizeAndLocationClass.AdjustMentType.NotLocation);
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_Turn, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_30f), new SolidBrush(ColorDP.ZalriViaWhite), rectangleLabel);

                    this.PictureBox_ZalriViaForm.Refresh();
                }

                this.PictureBox_ZalriViaForm.Refresh();
                // Resubscribes only if DisposeAndClose has not started; otherwise the handler
                // stays unhooked.
                if (!this.bTimeTCLose)
                {
                    this.mainMenuForm.serialPortSupervisor.NewSensorData += new TorlaLin.Forms.Sensor.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
                }
                // Cleared last so the busy wait in DisposeAndClose ends only after the whole pass,
                // including resubscription, is done.
                this.bFinishedDrawing = true;
            }
        }
        #endregion

        #region event function next button
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // Pressing Next before the circle centre is found does nothing.
            if (this.mainMenuForm.gpsInformation.CircleCentreFound)
            {
                //kigger på den absolutte høgde:
                ZalriVia.Business.Kinematics.dVector3 LasPosition = new ZalriVia.Business.Kinematics.dVector3(updateExcavator.BucketPositionGPS.Z, updateExcavator.BucketPositionGPS.X, updateExcavator.BucketPositionGPS.Y);
                LasPosition = ZalriVia.Business.Kinematics.dVector3.Add(LasPosition, this.mainMenuForm.ValueToSubtractFromEverything);

                // The value handed on is the real bucket coordinate for the current GPS position,
                // computed with 5 as its second argument.
                LasPosition = updateExcavator.GetRealBucketCoordinate(mainMenuForm.gpsInformation.GPS_Position_Vector3, 5);

                // TemporarySetRightValue is called before GoToRightForm; Next passes true as the
                // second argument of GoToRightForm where Back passes false.
                zalriViaProjectsValues.TemporarySetRightValue(LasPosition);

                zalriViaProjectsValues.GoToRightForm(this, true, false, "");
            }
        }
        #endregion

        #region event function back button
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            zalriViaProjectsValues.GoToRightForm(this, false, false ,"");
        }
        #endregion

        #region function - DisposeAndClose
        public override void DisposeAndClose()
        {
            // Setting bTimeTCLose first stops new passes and resubscription; the empty loop then
            // spins until any pass in progress sets bFinishedDrawing back to true.
            this.bTimeTCLose = true;
            do { } while (!bFinishedDrawing);
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }
            // Removing the handler after the wait also covers the subscription left by the last
            // completed pass.
            if (this.mainMenuForm != null)
            {
                this.mainMenuForm.serialPortSupervisor.NewSensorData -= new TorlaLin.Forms.Sensor.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }
            if (this.mainMenuForm != null)
            {
                this.mainMenuForm.serialPortSupervisor.NewSensorData -= new TorlaLin.Forms.Sensor.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (NextButton != null)
            {
                NextButton.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            // updateExcavator and the four bitmaps are released only after the handler is
            // unhooked, since a drawing pass uses them.
            if (updateExcavator != null)
            {
                updateExcavator.Dispose();
            }
            turnBitmap1.Dispose();
            turnBitmap2.Dispose();
            turnBitmap3.Dispose();
            turnBitmap4.Dispose();

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

        /// <summary>
        /// components is not assigned in InitializeComponent, so the null check keeps this from
        /// failing; base.Dispose runs in every case.
        /// </summary>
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
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "FirstPointTrenchBottomForm";
            this.Text = "FirstPointTrenchBottomForm";
            this.ResumeLayout(false);
        }
    }
}
