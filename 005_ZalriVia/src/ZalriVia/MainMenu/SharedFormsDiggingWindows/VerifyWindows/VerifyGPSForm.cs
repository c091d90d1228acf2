/*
 * Holds a GPS verification menu and a calibration test form. VerifyGPSForm offers back, radius
 * check, reference point and benchmark buttons. Each of its handlers opens the next form, passes
 * on fromDigWarn so that form can return to the right place, and then disposes this one.
 * Logg_GPS_And_SensorData draws a positioning illustration and sets up an UpdateExcavator model.
 * Its search routine writes trial swing-center and boom-bolt positions into that model and
 * measures how far computed bucket tips land from measured ones. The smallest worst-case error
 * seen so far is kept in the field fTotalBIggest across calls.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests;
using Microsoft.WindowsMobile.DirectX;
using ZalriVia.DrawingClasses;


using Microsoft.Win32;
using System.Net.NetworkInformation;

using ForStartupAndZalriViaProgramUpdate;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Structs;
using ZalriVia.Business.Kinematics;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.GNSS;
using TorlaLin.Forms.GNSS.StoreCoordinates;
using TorlaLin.Forms.Verification.VerifyGPSAntenna;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows
{
    /// <summary>
    /// Menu of GPS checks. It is reached either from the digging warnings or from GPS digging, as
    /// recorded in fromDigWarn.
    /// </summary>
    public class VerifyGPSForm : ZalriViaForm
    {
        private System.ComponentModel.IContainer components = null;
        PictureBoxButton BackButton, LogRefPointsButton, BenchmarksButton, CheckRadiusButton;
        /// <summary>
        /// True when opened from the digging warnings. Back then returns there instead of to GPS
        /// digging, and the radius, reference point and benchmark forms receive the same flag.
        /// </summary>
        bool fromDigWarn;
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

            this.Name = "VerifyGPSForm";
            this.Text = "VerifyGPSForm";
            this.ResumeLayout(false);
        }

        #region "Form Construction and Disposal"
        /// <summary>
        /// mainMenuForm is set before any control is built, because window settings and every
        /// button are taken from it.
        /// </summary>
        internal VerifyGPSForm(MainMenuForm mainMenuFormIncoming, bool fromDigWarn)
        {
            InitializeComponent();
            this.fromDigWarn = fromDigWarn;
            mainMenuForm = mainMenuFormIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }

        private void LabelSettings()
        {
           
        }

        public override void AddControlsAndCreateObjects()
        {
            try
            {
                ButtonSettings();
                LabelSettings();
            }
            catch (OutOfMemoryException oome)
            {
                // Releases each button and the picture box that exist, forces a collection and
                // rebuilds the form by calling itself again.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());
                if (BackButton != null) { BackButton.Dispose(); }
                if (LogRefPointsButton != null) { LogRefPointsButton.Dispose(); }
                if (BenchmarksButton != null) { BenchmarksButton.Dispose(); }
                if (CheckRadiusButton != null) { CheckRadiusButton.Dispose(); }
                if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
                GC.Collect();
                GC.WaitForPendingFinalizers();

                oome.ToString();  //for debugging break points

                AddControlsAndCreateObjects();
            }
        }

        #endregion
        #region "Button methods"
        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            // Each settings button gets a new 128 by 128 bitmap, a caption from allTextStrings and
            // a button type value.
            CheckRadiusButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this,
                                                                             new Bitmap(128, 128),
                                                                             mainMenuForm.allTextStrings.GPS_CheckRadiusToSlewCenter,
                                                                             ButtonSettingsMethods.TypeOfButtonSettingsButton.RadiusButton);
            CheckRadiusButton.Pressed += new EventHandler(CheckRadiusButton_Pressed);
            // The radius check is created in every mode but stays visible only when the machine
            // mode counts as an excavator.
            if (!UsefulBoolMethods.IsExcavator(mainMenuForm.gpsOrRegularModeEnum))
            {
                CheckRadiusButton.Visible = false;
            }

            LogRefPointsButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this,
                                                                              new Bitmap(128, 128),
                                                                              mainMenuForm.allTextStrings.GPS_CheckCoordinatesWithAntenna,
                                                                              ButtonSettingsMethods.TypeOfButtonSettingsButton.LogRefButton);
            LogRefPointsButton.Pressed += new EventHandler(LogRefPointsButton_Pressed);

            BenchmarksButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this,
                                                                              new Bitmap(128, 128),
                                                                              mainMenuForm.allTextStrings.Digging_Benchmarks,
                                                                              ButtonSettingsMethods.TypeOfButtonSettingsButton.BenchmarksButton);
            BenchmarksButton.Pressed += new EventHandler(BenchmarksButton_Pressed);
            // Benchmarks are offered only when the office has reported at least one. A count of
            // zero or less hides the button.
            if (mainMenuForm.NumberOfBenchmarksDPOffice > 0)
            {
                BenchmarksButton.Visible = true;
            }
            else
            {
                BenchmarksButton.Visible = false;
            }

        }

        void BackButton_Pressed(object sender, EventArgs e)
        {
            if (fromDigWarn)
            {
                // Returns to the digging warnings, rebuilt with a new check of the excavator
                // settings and an empty string argument.
                DiggingWarningsForm f = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), string.Empty);
                f.Visible = true;
                f.Activate();
            }
            else
            {
                // Otherwise control goes back to the GPS digging form.
                mainMenuForm.StartGPSDiggingForm(false);
            }
            DisposeAndClose();
        }
        void CheckRadiusButton_Pressed(object sender, EventArgs e)
        {
            // Opens the antenna search form with the same fromDigWarn flag and closes this menu.
            TurnToFindGPSAntennaForm t = new TurnToFindGPSAntennaForm(mainMenuForm, fromDigWarn);
            t.Visible = true;
            t.Activate();
            DisposeAndClose();
        }
        void LogLoggGPSAndSensorData_Pressed(object sender, EventArgs e)
        {
            // Opens the logging test form and closes this menu; that form's Back button shows the
            // main menu.
            Logg_GPS_And_SensorData f = new Logg_GPS_And_SensorData(mainMenuForm);
            f.Visible = true;
            f.Activate();
            DisposeAndClose();
        }
        void LogRefPointsButton_Pressed(object sender, EventArgs e)
        {
            CoordinateSetsForm f = new CoordinateSetsForm(mainMenuForm, fromDigWarn);
            f.Visible = true;
            f.Activate();
            DisposeAndClose();
        }

        void BenchmarksButton_Pressed(object sender, EventArgs e)
        {
            // The site is fetched from the office only if none is held yet. If it is still null
            // afterwards, null is passed to the coordinate control form.
            if (mainMenuForm.SiteFromDPOffice == null)
            {
                mainMenuForm.syncWithOffice.GetSiteAndNav(mainMenuForm.ProjectInformation, this);
            }

            CoordinateControlFromOfficeForm ccf = new CoordinateControlFromOfficeForm(mainMenuForm, CoordinateControlFromOfficeForm.CalledFromEnum.VerifyGPS, mainMenuForm.SiteFromDPOffice, fromDigWarn);
            ccf.Visible = true;
            ccf.Activate();
            DisposeAndClose();
        }
        #endregion

        public override void DisposeAndClose()
        {
            // Each handler is detached before its button is disposed; the picture box follows, and
            // then the form is closed and disposed.
            if (BackButton != null) { BackButton.Pressed -= BackButton_Pressed; BackButton.Dispose(); }
            if (LogRefPointsButton != null) { LogRefPointsButton.Pressed -= LogRefPointsButton_Pressed; LogRefPointsButton.Dispose(); }
            if (BenchmarksButton != null) { BenchmarksButton.Pressed -= BenchmarksButton_Pressed; BenchmarksButton.Dispose(); }
            if (CheckRadiusButton != null) { CheckRadiusButton.Pressed -= CheckRadiusButton_Pressed; CheckRadiusButton.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            UseFulDisposeMethods.CloseAndDispose(this);
        }
    }

    /// <summary>
    /// Test form that shows a bucket positioning illustration with wizard and save buttons. It
    /// keeps an excavator model used by the error search below.
    /// </summary>
    class Logg_GPS_And_SensorData : ZalriViaForm
    {
        private System.ComponentModel.IContainer components = null;
        PictureBoxButton BackButton, NextButton, SaveButton;
        /// <summary>
        /// DisposeAndClose waits on this flag before releasing anything.
        /// </summary>
        bool bFinishedDrawing = true;
        /// <summary>
        /// Running minimum of the largest bucket tip error found in one CalculateErrorPosition
        /// pass. It starts at 10000, so a first pass whose worst error is below that replaces it.
        /// </summary>
        float fTotalBIggest = 10000;

        ZalriVia.DrawingClasses.UpdateExcavator updateExcavator;

        internal Logg_GPS_And_SensorData(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();

            // Reads the stored reference point count, then fills one dVector3 per index from 0 to
            // count minus one with that point's antenna coordinates.
            int iNrOfRefPoints = mainMenuForm.ex.ReadNrOfRefPoints();
            dVector3[] dRefPoints = new dVector3[iNrOfRefPoints];

            for (int i = 0; i < dRefPoints.Length; i++)
            {
                mainMenuForm.ex.ReadGNSSAntennaCoordinates(i, out dRefPoints[i]);
            }
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            // Draws the tracking label and the instruction text onto the form's graphics, then the
            // illustration across the whole background.
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.BackGroundMap_SetBucketPushNext, FontClass.Font_Regular_30f, new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(400, 10, 230, mainMenuForm.graphicParameters.BucketCalibrationLabelHeight)));
            mainMenuForm.gmc.graphBitmapMet.DrawWholebackGroundPictureSeeThrough(CalriLio.PNGImageNamed.Move_Illustration_Position1_640x360(), Graphics_ZalriViaForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);
            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            SaveButton.Pressed += new EventHandler(SaveButton_Pressed);

            // The model focuses on the bucket tip for plane digging with bucket reference. The
            // search below overwrites its swing-center and boom-bolt start points.
            updateExcavator = new ZalriVia.DrawingClasses.UpdateExcavator(mainMenuForm.ex.GetCurrentExcavatorType(mainMenuForm), FocusSetting.FocusBucketTip, Possible_Projects_OneDTwoD.PlaneDigging, mainMenuForm, enumReferenceMode.RefBucket);
            updateExcavator.bSkipSurfaceCheck = true;
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
        }
        private void SaveButton_Pressed(object sender, EventArgs e)
        {
        }

        void BackButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.Visible = true;
            mainMenuForm.Activate();
            mainMenuForm.Enabled = true;
            DisposeAndClose();
        }

        public override void DisposeAndClose()
        {
            // Busy-waits until bFinishedDrawing is true before any handler is detached or control
            // released.
            while (!bFinishedDrawing) { }
            if (BackButton != null) { BackButton.Pressed -= BackButton_Pressed; }
            if (NextButton != null) { NextButton.Pressed -= NextButton_Pressed; }
            if (SaveButton != null) { SaveButton.Pressed -= SaveButton_Pressed; }
            if (BackButton != null) { BackButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            if (SaveButton != null) { SaveButton.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (updateExcavator != null) { updateExcavator.Dispose(); }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Grid search over swing-center X and Y and boom-bolt X and Z, 20 steps each, giving
        /// 160000 trials. Before each trial both start points in updateExcavator are overwritten,
        /// and CalculateErrorPosition then updates fTotalBIggest. The model keeps the last trial's
        /// values afterwards.
        /// </summary>
        Microsoft.WindowsMobile.DirectX.Vector3 ReturnLargestErrorInEquationWithLeastMaximumError(ExcavatorPositionStruct[] AnglesToCheck, dVector3[] dPointsToCheckAgainst)
        {
            // One error vector per sample, reused by every trial.
            dVector3[] vErrorArray = new dVector3[AnglesToCheck.Length];
            Microsoft.WindowsMobile.DirectX.Vector3 vAEEStart = updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS;
            Microsoft.WindowsMobile.DirectX.Vector3 vBBStart = updateExcavator.vPosBoomBolt_ConstantStartPoint;
            Microsoft.WindowsMobile.DirectX.Vector3 vAEE = vAEEStart;
            Microsoft.WindowsMobile.DirectX.Vector3 vBB = vBBStart;

            vAEE.X = vAEEStart.X;
            // Each inner coordinate is reset to its start and moved by (10 - step)/1000 after each
            // trial, so the offsets add up. For Z the trials see 0, 0.010, 0.019, 0.027 and onward
            // to 0.055 at the tenth and eleventh, then ease back to 0.019 at the twentieth.
            // Swing-center X is instead set to start plus (10 - i)/1000, so its trials see 0, then
            // 0.010 down to -0.008.
            for (int i = 0; i < 20; i++)
            {
                vAEE.Y = vAEEStart.Y;
                for (int j = 0; j < 20; j++)
                {
                    vBB.X = vBBStart.X;
                    for (int m = 0; m < 20; m++)
                    {
                        vBB.Z = vBBStart.Z;
                        for (int n = 0; n < 20; n++)
                        {
                            updateExcavator.vPosBoomBolt_ConstantStartPoint = vBB;
                            updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS = vAEE;
                            CalculateErrorPosition(AnglesToCheck, ref vErrorArray);

                            vBB.Z = vBB.Z + (10 - n) / 1000F;
                        }
                        vBB.X = vBB.X + (10 - m) / 1000F;
                    }
                    vAEE.Y = vAEE.Y + (10 - j) / 1000F;
                }
                vAEE.X = vAEEStart.X + (10 - i) / 1000F;
            }
            return new Microsoft.WindowsMobile.DirectX.Vector3(0, 0, 0);
        }

        /// <summary>
        /// For each sample, rebuilds the compass angle and runs the excavator model with that
        /// sample's angles. It then compares the computed bucket tip to the measured one.
        /// vErrorArray must be at least as long as AnglesToCheck.
        /// </summary>
        void CalculateErrorPosition(ExcavatorPositionStruct[] AnglesToCheck, ref dVector3[] vErrorArray)
        {
            float fHeight = 0;
            dVector3 vBucketPosCalc = new dVector3();
            HeightOfBucket heightOfBucket = HeightOfBucket.BelowTarget;

            float fBiggestDiff = 0;

            for (int i = 0; i < AnglesToCheck.Length; i++)
            {
                Microsoft.WindowsMobile.DirectX.Vector3 v = updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS;
                v.Y = 0; //hardcoded 0 fot testing only
                // The antenna offset is rotated by the negated pitch and roll. The compass angle
                // is then the one-antenna heading minus atan(X/Z), written back into the caller's
                // array element. For X = 1 and Z = 1 that is heading minus 0.785 rad. A Z of 0
                // makes the float division infinite, so atan gives plus or minus pi/2.
                v.TransformCoordinate(Microsoft.WindowsMobile.DirectX.Matrix.RotationYawPitchRoll(0, -AnglesToCheck[i].angleStruct.fPitchAngle, -AnglesToCheck[i].angleStruct.fRollAngle));
                AnglesToCheck[i].angleStruct.fCompassAngle = AnglesToCheck[i].fHeadingOneAntennaWhenKnownRadius - (float)Math.Atan(v.X / v.Z);

                updateExcavator.AS = AnglesToCheck[i].angleStruct;
                updateExcavator.EquateExcavator(ref fHeight, ref heightOfBucket, false);
                // Model axes map onto world axes crosswise: world X takes the tip's Z, world Y its
                // X and world Z its Y, each added to the sample's antenna position.
                vBucketPosCalc.X = AnglesToCheck[i].vAntennaPos.X + updateExcavator.vPartOfBucketTipInUse.Z;
                vBucketPosCalc.Y = AnglesToCheck[i].vAntennaPos.Y + updateExcavator.vPartOfBucketTipInUse.X;
                vBucketPosCalc.Z = AnglesToCheck[i].vAntennaPos.Z + updateExcavator.vPartOfBucketTipInUse.Y;

                // The error is computed minus measured position; only its length feeds
                // fBiggestDiff.
                vErrorArray[i] = dVector3.Subtract(vBucketPosCalc, AnglesToCheck[i].vBucketPos);
                if (vErrorArray[i].Length() > fBiggestDiff)
                {
                    fBiggestDiff = (float)vErrorArray[i].Length();
                }
            }
            // The running minimum drops only when this pass's worst error is smaller, and the new
            // value is printed to the console.
            if (fTotalBIggest > fBiggestDiff)
            {
                fTotalBIggest = fBiggestDiff;
                Console.WriteLine("Største feil " + fTotalBIggest);
            }
        }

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
