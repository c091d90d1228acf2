/*
 * Asks, as one step of the new-bucket wizard, whether the bucket should be calibrated now, and
 * offers Yes, No and Back. The constructor used sets ClassCreatedBy, which fixes the entry path
 * for the life of the form. The second constructor also keeps sDiggingWindowToEnter and hands it
 * to whichever form comes next. Construction draws the labels and builds the buttons through
 * AddControlsAndCreateObjects. Each button handler opens the next form with the same
 * NewBucketWizard_TemporaryStore, shows it, and then calls DisposeAndClose on this form. No clears
 * the calibration values in the store before going to the summary.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using ZalriVia.MainMenu.Settings.BucketSettings;
using ZalriVia.Sensor;
using ZalriVia.MainMenu;
using ZalriVia.MainMenu.Info;
using ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard;

namespace ZalriVia.MainMenu.Settings.BucketSettings.NewBucket
{
    internal class NewBucketWizard_Step5_CalibrateBucketYesNoForm : ZalriVia.GraphicClasses.ZalriViaForm
    {
        /// <summary>
        /// Records which constructor built the form. Every button handler and LabelSettings switch
        /// on it, and the default branches return without doing anything, which only a value
        /// outside these two members could reach.
        /// </summary>
        enum enumClassCreatedBy
        {
            Constructor1_Default,
            Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing,
        }

        #region Fields

        /// <summary>
        /// Created and wired in ButtonSettings; DisposeAndClose checks each for null, so it still
        /// runs if construction failed before they were created.
        /// </summary>
        ZalriVia.GraphicClasses.PictureBoxButton YesButton,
                                                    NoButton,
                                                    BackButton;

        /// <summary>
        /// Set only by the second constructor and read only in the Constructor4 branches, so it
        /// stays null on the default path without being used.
        /// </summary>
        string sDiggingWindowToEnter;

        /// <summary>
        /// Wizard state shared between steps; this form reads BucketType, writes the calibration
        /// fields on No, and passes the same reference to the next or previous form.
        /// </summary>
        NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStore;

        enumClassCreatedBy ClassCreatedBy;

        #endregion

        #region Constructors

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CalibrateYesNoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NewSensorWizard_Step3a_CalibrateYesNoForm";
            this.Text = "CalibrateYesNoForm";
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Entry path from the normal wizard sequence. mainMenuForm and the store must be assigned
        /// before AddControlsAndCreateObjects, because that method reads mainMenuForm.gmc, the
        /// graphic parameters and the store's BucketType.
        /// </summary>
        internal NewBucketWizard_Step5_CalibrateBucketYesNoForm(MainMenuForm mainMenuFormIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming)
            : base()
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;

            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;

            this.newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;

            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Entry path from the digging warnings when the entire bucket is missing; the extra string
        /// is only carried forward to the next form's constructor.
        /// </summary>
        internal NewBucketWizard_Step5_CalibrateBucketYesNoForm(MainMenuForm mainMenuFormIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, string sDiggingWindowToEnterIncoming)
            : base()
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing;

            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;

            this.newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;

            this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

            this.AddControlsAndCreateObjects();
        }

        #endregion


        #region AddControlsAndCreateObjects, DisposeAndClose, LabelSettings, ButtonSettings        
        /// <summary>
        /// Applies the standard window settings, then creates the buttons, then draws the labels.
        /// On OutOfMemoryException it shows two message boxes, disposes the form's picture box,
        /// forces a collection and waits for finalizers, then calls itself again, as many times as
        /// the exception recurs.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                this.ButtonSettings();
                this.LabelSettings();
            }
            catch (OutOfMemoryException exc)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                this.PictureBox_ZalriViaForm.Dispose();

                GC.Collect();
                GC.WaitForPendingFinalizers();

                exc.ToString();

                this.AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Called by every button handler after the next form has been shown. It disposes the
        /// picture box and the three buttons, removes their Pressed handlers, repeats the disposal,
        /// and ends with UseFulDisposeMethods.CloseAndDispose on this form. Each step is
        /// null-checked, so a partly built form can also be closed.
        /// </summary>
        internal override void DisposeAndClose()
        {

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (YesButton != null)
            {
                this.YesButton.Dispose();
            }

            if (NoButton != null)
            {
                this.NoButton.Dispose();
            }

            if (BackButton != null)
            {
                this.BackButton.Dispose();
            }


            if (YesButton != null)
            {
                this.YesButton.Pressed -= YesButton_Pressed;
            }

            if (NoButton != null)
            {
                this.NoButton.Pressed -= NoButton_Pressed;
            }

            if (BackButton != null)
            {
                this.BackButton.Pressed -= BackButton_Pressed;
            }


            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (YesButton != null)
            {
                this.YesButton.Dispose();
            }

            if (NoButton != null)
            {
                this.NoButton.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Draws all text straight onto Graphics_ZalriViaForm rather than using label controls, so
        /// nothing here creates a control that needs disposing.
        /// </summary>
        private void LabelSettings()
        {
            #region Stepnumber
            string sStepNumber = "";

            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    {
                        // Only a Regular bucket gets a step counter. It has one more step when the
                        // excavator settings report a tilt sensor, giving "7/8" instead of "6/7".
                        // Other bucket types keep the initial value.
                        if (this.newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.Regular)
                        {
                            if (this.mainMenuForm.ex.ReadTiltSensorIncluded())
                            {
                                sStepNumber = "7/8";
                            }
                            else
                            {
                                sStepNumber = "6/7";
                            }
                        }

                        // The x position is measured back from the right screen edge. For example,
                        // if the adjusted sum of distance from side and label width is 120 on a
                        // screen 1280 pixels wide, the text starts at x 1160. The y value is not
                        // passed through AdjustToScreenSize.
                        this.Graphics_ZalriViaForm.DrawString(sStepNumber,
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                            this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

                        break;
                    }
            }

            #endregion

            #region FormTrackingLabel
            // Both entry paths draw the same mode string at the form's location plus the
            // tracking-label offsets; the split only keeps the two paths separate.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    {
                        this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                            new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                            this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                        break;
                    }
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    {
                        this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                            new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                            this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                        break;
                    }
            }
            #endregion

            #region TellWhatToDoLabel
            // Dredger and both doser modes get the generic sensor calibration text with a question
            // mark; every other mode gets the bucket wizard wording. The box top is the tracking
            // label height plus its distance from top, plus 60 and the gap below it, and the whole
            // rectangle is then screen-scaled.
            if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum) || UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.gpsOrRegularModeEnum) || UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.gpsOrRegularModeEnum))
            {
                this.Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Sensor_Calibrate + "?",
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide + this.mainMenuForm.iPixelsToAddToSetToSenter,
                                this.mainMenuForm.graphicParameters.FormTrackingLabelHeight + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60 + this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                                this.mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                                this.mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
            }
            else
            {
                this.Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.BucketWizard_CalibrateNowText,
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide + this.mainMenuForm.iPixelsToAddToSetToSenter,
                                this.mainMenuForm.graphicParameters.FormTrackingLabelHeight + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60 + this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                                this.mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                                this.mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
            }
            #endregion
        }

        /// <summary>
        /// The buttons come from shared factory methods given the main menu form and this form as
        /// owner; the handlers attached here are removed again in DisposeAndClose.
        /// </summary>
        private void ButtonSettings()
        {
            this.YesButton = this.mainMenuForm.gmc.buttonMet.GetYesButton(this.mainMenuForm, this);
            this.YesButton.Pressed += new EventHandler(YesButton_Pressed);

            this.NoButton = this.mainMenuForm.gmc.buttonMet.GetNoButton(this.mainMenuForm, this);
            this.NoButton.Pressed += new EventHandler(NoButton_Pressed);

            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }
        #endregion

        #region ButtonEvents
        /// <summary>
        /// The placement check needs both the static MainMenuForm flag and the bucket sensor
        /// placement read for the current excavator to equal the directly-on-bucket value. When
        /// both hold, the calibration form is opened with BucketSensor_WhenDirectlyOnBucket;
        /// otherwise it uses BucketSensor_BucketCalibration. The digging path adds
        /// sDiggingWindowToEnter and one more false.
        /// </summary>
        void YesButton_Pressed(object sender, EventArgs e)
        {
            if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket && mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
            {
                switch (ClassCreatedBy)
                {
                    default:
                        {
                            return;
                        }
                    case enumClassCreatedBy.Constructor1_Default:
                        {
                            NewSensorWizard_Step4_CalibrateForm step4CalibrateForm = new NewSensorWizard_Step4_CalibrateForm(this.mainMenuForm, SerialPortIO.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, newBucketWizard_TemporaryStore, false);
                            // Showing and activating the new form is wrapped in an empty catch, so
                            // an exception there still lets this form close. The branches below
                            // have no such guard, so an exception in them leaves this form open.
                            try
                            {
                                step4CalibrateForm.Visible = true;
                                step4CalibrateForm.Activate();
                            }
                            catch { }


                            // The next form is already visible before this one is disposed and
                            // closed.
                            this.DisposeAndClose();
                            break;
                        }
                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                        {
                            NewSensorWizard_Step4_CalibrateForm step4CalibrateForm = new NewSensorWizard_Step4_CalibrateForm(this.mainMenuForm, SerialPortIO.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, this.newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter, false);
                            try
                            {
                                step4CalibrateForm.Visible = true;
                                step4CalibrateForm.Activate();
                            }
                            catch { }


                            this.DisposeAndClose();
                            break;
                        }
                }
            }
            else     
            {
                switch (ClassCreatedBy)
                {
                    default:
                        {
                            return;
                        }
                    case enumClassCreatedBy.Constructor1_Default:
                        {
                            NewSensorWizard_Step4_CalibrateForm step4CalibrateForm = new NewSensorWizard_Step4_CalibrateForm(this.mainMenuForm, SerialPortIO.enumTypeOfSensor.BucketSensor_BucketCalibration, this.newBucketWizard_TemporaryStore, false)
                            {
                                Visible = true
                            };

                            step4CalibrateForm.Activate();


                            this.DisposeAndClose();
                            break;
                        }
                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                        {
                            NewSensorWizard_Step4_CalibrateForm step4CalibrateForm = new NewSensorWizard_Step4_CalibrateForm(this.mainMenuForm, SerialPortIO.enumTypeOfSensor.BucketSensor_BucketCalibration, this.newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter, false)
                            {
                                Visible = true
                            };
                            step4CalibrateForm.Activate();



                            this.DisposeAndClose();
                            break;
                        }
                }
            }
        }

        void NoButton_Pressed(object sender, EventArgs e)
        {
            // Whatever the store held before, the summary receives arm and bucket angles of 0 and
            // an unsuccessful calibration.
            this.newBucketWizard_TemporaryStore.BucketCalibration_ArmAngle = 0;
            this.newBucketWizard_TemporaryStore.BucketCalibration_BucketAngle = 0;
            this.newBucketWizard_TemporaryStore.BucketCalibration_Successful = false;

            switch (ClassCreatedBy)
            {
                default:
                    {
                        return;
                    }
                case enumClassCreatedBy.Constructor1_Default:
                    {
                        NewBucketWizard_Summary step6SummaryForm = new NewBucketWizard_Summary(this.mainMenuForm, this.newBucketWizard_TemporaryStore, 0)
                        {
                            Visible = true
                        };
                        step6SummaryForm.Activate();



                        this.DisposeAndClose();
                        break;
                    }
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    {
                        // The two summary constructors take the same values in a different
                        // argument order; the digging path also passes sDiggingWindowToEnter.
                        NewBucketWizard_Summary step6SummaryForm = new NewBucketWizard_Summary(this.newBucketWizard_TemporaryStore, sDiggingWindowToEnter, 0, this.mainMenuForm)
                        {
                            Visible = true
                        };
                        step6SummaryForm.Activate();



                        this.DisposeAndClose();
                        break;
                    }
            }
        }

        /// <summary>
        /// Goes back to the width step with the same store, so values entered there are still in
        /// it. The digging path also passes false and the digging window to the width form.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            switch (ClassCreatedBy)
            {
                default:
                    {
                        return;
                    }
                case enumClassCreatedBy.Constructor1_Default:
                    {
                        NewBucketWizard_Step4_WidthForm wizardStep3FormA = new NewBucketWizard_Step4_WidthForm(this.mainMenuForm, this.newBucketWizard_TemporaryStore)
                        {
                            Visible = true
                        };
                        wizardStep3FormA.Activate();


                        this.DisposeAndClose();
                        break;
                    }
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    {
                        NewBucketWizard_Step4_WidthForm wizardStep3FormA = new NewBucketWizard_Step4_WidthForm(this.mainMenuForm, this.newBucketWizard_TemporaryStore, false, this.sDiggingWindowToEnter)
                        {
                            Visible = true
                        };
                        wizardStep3FormA.Activate();

                        this.DisposeAndClose();
                        break;
                    }
            }
        }
        #endregion
    }
}
