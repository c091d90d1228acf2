/*
 * Shows a new-bucket wizard step that asks whether to calibrate the bucket now, then moves to the
 * next wizard form. Each constructor records which entry path built the form, and every button
 * handler switches on that record to pick which constructor of the next form to call; only the
 * second path forwards the digging-window string. Setup applies the standard window settings,
 * creates the Yes, No and Back buttons and draws the step counter, mode label and prompt. Every
 * handler opens and activates the next form before calling DisposeAndClose, and passes the same
 * temporary store object on, so values gathered in earlier steps travel with it.
 */
using ZalriVia;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor.NewSensorWizard;
using TorlaLin.Sensor;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.MainMenu.Settings.BucketSettings.NewBucket;

namespace TorlaLin.Forms.Settings.BucketSettings.NewBucket
{
    /// <summary>
    /// One wizard screen whose whole state is the entry path, the optional digging-window string
    /// and the shared temporary store.
    /// </summary>
    public class NewBucketWizard_Step5_CalibrateBucketYesNoForm : ZalriViaForm
    {
        /// <summary>
        /// Records which constructor built the form; LabelSettings and all three button handlers
        /// switch on it, so a new entry path needs a case in each of those switches.
        /// </summary>
        private enum enumClassCreatedBy
        {
            Constructor1_Default,
            Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing
        }

        private Controls.PictureBoxButton YesButton;

        private Controls.PictureBoxButton NoButton;

        private Controls.PictureBoxButton BackButton;

        /// <summary>
        /// Assigned only by the second constructor and stays null on the default path; it is
        /// forwarded to the next form only from the second path's cases.
        /// </summary>
        private string sDiggingWindowToEnter;

        /// <summary>
        /// Shared with the other wizard forms rather than copied here: NoButton_Pressed writes
        /// calibration fields into it, and every handler hands this same object to the next form.
        /// </summary>
        private NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStore;

        private enumClassCreatedBy ClassCreatedBy;

        private IContainer components = null;

        /// <summary>
        /// ClassCreatedBy must be set before AddControlsAndCreateObjects, since LabelSettings reads
        /// it while drawing.
        /// </summary>
        public NewBucketWizard_Step5_CalibrateBucketYesNoForm(MainMenuForm mainMenuFormIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;
            InitializeComponent();
            // mainMenuForm is assigned before AddControlsAndCreateObjects because setup reaches
            // the window, button and graphic settings through it.
            mainMenuForm = mainMenuFormIncoming;
            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Entry path that also carries the digging window to return to; apart from storing that
        /// string and a different ClassCreatedBy it runs the same steps in the same order as the
        /// default constructor.
        /// </summary>
        public NewBucketWizard_Step5_CalibrateBucketYesNoForm(MainMenuForm mainMenuFormIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, string sDiggingWindowToEnterIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Setup runs in a fixed order: window settings first, then buttons, then the drawn labels.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
            }
            catch (OutOfMemoryException ex)
            {
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(forceFullCollection: false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Releases the picture box and the three buttons, removes the Pressed handlers and finally
        /// lets UseFulDisposeMethods close and dispose the form. The null checks let it run even if
        /// setup stopped before a button was created.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (YesButton != null)
            {
                YesButton.Dispose();
            }

            if (NoButton != null)
            {
                NoButton.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (YesButton != null)
            {
                YesButton.Pressed -= YesButton_Pressed;
            }

            if (NoButton != null)
            {
                NoButton.Pressed -= NoButton_Pressed;
            }

            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (YesButton != null)
            {
                YesButton.Dispose();
            }

            if (NoButton != null)
            {
                NoButton.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            // Runs last, after every handler's next form has already been shown.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Draws every label onto Graphics_ZalriViaForm: the step counter near the top right, the
        /// machine-mode label near the top left, then the prompt below them.
        /// </summary>
        private void LabelSettings()
        {
            // Stays empty unless the bucket type is
            // tilt, so other bucket types draw no step
            // number.
            string sString = "";
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    // Example: a tilt bucket with the tilt sensor included draws "7/8", a tilt
                    // bucket without it draws "6/7", and any other bucket type draws the empty
                    // string.
                    if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.tilt)
                    {
                        if (mainMenuForm.ex.ReadTiltSensorIncluded())
                        {
                            sString = "7/8";
                        }
                        else
                        {
                            sString = "6/7";
                        }
                    }

                    break;
            }

            // The counter's x is the screen width minus the scaled sum of the side distance and
            // the label width, so the label ends that side distance from the right screen edge;
            // with a width of 1024 and a scaled sum of 120 it starts at x = 904. The y value is
            // used without scaling.
            Graphics_ZalriViaForm.DrawString
                (
                    sString,
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                    new SolidBrush
                        (
                        mainMenuForm.graphicParameters.FormTrackingLabelForeColor
                        ),
                    mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                    mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                );
            // Both cases draw the same mode text; unlike the counter, its position is offset from
            // the form's own Location.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    Graphics_ZalriViaForm.DrawString(
                        mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop
                    );
                    break;
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    Graphics_ZalriViaForm.DrawString(
                        mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop
                    );
                    break;
            }

            // Dredger and the two doser modes get the general sensor calibrate text followed by a
            // question mark; every other mode gets the bucket wizard's calibrate text.
            if (UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode) || UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.SelectedMode) || UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.SelectedMode))
            {
                Graphics_ZalriViaForm.DrawString(
                          mainMenuForm.allTextStrings.Sensor_Calibrate + "?",
                          SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                          new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                          SizeAndLocationClass.AdjustToScreenSize
                              (
                               new RectangleF(
                                   mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide + (float)mainMenuForm.iPixelsToAddToSetToSenter,
                                   mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60 + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                                   mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                                   mainMenuForm.graphicParameters.EntireScreenLabelHeight
                                   )
                              )
                    );
            }
            else
            {
                Graphics_ZalriViaForm.DrawString(
                      mainMenuForm.allTextStrings.BucketWizard_CalibrateNowText,
                      SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                      new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                      SizeAndLocationClass.AdjustToScreenSize
                          (
                           new RectangleF(
                               mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide + (float)mainMenuForm.iPixelsToAddToSetToSenter,
                               mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60 + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                               mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                               mainMenuForm.graphicParameters.EntireScreenLabelHeight
                               )
                          )
                );
            }
        }

        /// <summary>
        /// The button factory receives this form as the owner; each Pressed subscription made here
        /// is removed again in DisposeAndClose.
        /// </summary>
        private void ButtonSettings()
        {
            YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);
            YesButton.Pressed += YesButton_Pressed;

            NoButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this);
            NoButton.Pressed += NoButton_Pressed;

            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
        }

        /// <summary>
        /// Chooses the calibration form's sensor type: when the main-menu flag allows it and the
        /// current excavator's stored bucket-sensor placement equals the directly-on-bucket value,
        /// calibration uses BucketSensor_WhenDirectlyOnBucket; otherwise it uses
        /// BucketSensor_BucketCalibration.
        /// </summary>
        private void YesButton_Pressed(object sender, EventArgs e)
        {
            if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket && mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
            {
                switch (ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_Default:
                        NewSensorWizard_Step4_CalibrateForm newSensorWiz4CalForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, newBucketWizard_TemporaryStore, false);
                        // Any exception from showing the new form is discarded here, so
                        // DisposeAndClose still runs and this form still closes.
                        try
                        {
                            newSensorWiz4CalForm.Visible = true;
                            newSensorWiz4CalForm.Activate();
                        }
                        catch
                        {
                        }
                        DisposeAndClose();
                        break;
                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                        // The second path uses the longer constructor, adding the digging-window
                        // string and one more false flag.
                        NewSensorWizard_Step4_CalibrateForm newSensorWiz4CalForm4 = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter, false);
                        try
                        {
                            newSensorWiz4CalForm4.Visible = true;
                            newSensorWiz4CalForm4.Activate();
                        }
                        catch
                        {
                        }
                        DisposeAndClose();
                        break;
                }

                // Returning here keeps the second switch below from opening a second calibration
                // form.
                return;
            }

            // Reached when the directly-on-bucket condition fails; the same two paths are handled,
            // but showing the form is not wrapped in a try block.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    NewSensorWizard_Step4_CalibrateForm newSensorWiz5CalForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.BucketSensor_BucketCalibration, newBucketWizard_TemporaryStore, false);
                    newSensorWiz5CalForm.Visible = true;
                    newSensorWiz5CalForm.Activate();
                    DisposeAndClose();
                    break;
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    NewSensorWizard_Step4_CalibrateForm newSensorWiz5CalForm3 = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.BucketSensor_BucketCalibration, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter, false);
                    newSensorWiz5CalForm3.Visible = true;
                    newSensorWiz5CalForm3.Activate();
                    DisposeAndClose();
                    break;
            }
        }

        /// <summary>
        /// Declining calibration zeroes both calibration angles and marks calibration as
        /// unsuccessful in the shared store before the summary opens, so the summary and later
        /// steps see no calibration result from an earlier attempt.
        /// </summary>
        private void NoButton_Pressed(object sender, EventArgs e)
        {
            newBucketWizard_TemporaryStore.BucketCalibration_ArmAngle = 0f;
            newBucketWizard_TemporaryStore.BucketCalibration_BucketAngle = 0f;
            newBucketWizard_TemporaryStore.BucketCalibration_Successful = false;
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    {
                        NewBucketWizard_Summary newBucketWiz4Form = new NewBucketWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, 0);
                        newBucketWiz4Form.Visible = true;
                        newBucketWiz4Form.Activate();
                        DisposeAndClose();
                        break;
                    }
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    {
                        // This summary constructor takes its arguments in a different order:
                        // store, digging window, the number, then mainMenuForm last.
                        NewBucketWizard_Summary newBucketWiz4Form = new NewBucketWizard_Summary(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, 0, mainMenuForm);
                        newBucketWiz4Form.Visible = true;
                        newBucketWiz4Form.Activate();
                        DisposeAndClose();
                        break;
                    }
            }
        }

        /// <summary>
        /// Goes back to the width step, passing the same store so the values already entered stay
        /// available when that step opens again.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    {
                        NewBucketWizard_Step4_WidthForm newBucketWizardWidthForm = new NewBucketWizard_Step4_WidthForm(mainMenuForm, newBucketWizard_TemporaryStore);
                        newBucketWizardWidthForm.Visible = true;
                        newBucketWizardWidthForm.Activate();
                        DisposeAndClose();
                        break;
                    }
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    {
                        // The second path passes false and the digging-window string so the width
                        // step keeps the same entry path.
                        NewBucketWizard_Step4_WidthForm newBucketWizardWidthForm = new NewBucketWizard_Step4_WidthForm(mainMenuForm, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter);
                        newBucketWizardWidthForm.Visible = true;
                        newBucketWizardWidthForm.Activate();
                        DisposeAndClose();
                        break;
                    }
            }
        }

        /// <summary>
        /// components is set only by its null initializer, so this call always sees null and only
        /// the base Dispose does any work.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets DPI-based autoscaling at 96 dpi and a 638 by 455 client area, with layout suspended
        /// until all the settings are applied.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            base.AutoScroll = true;
            base.ClientSize = new System.Drawing.Size(638, 455);
            base.Name = "NewSensorWizard_Step3a_CalibrateYesNoForm";
            Text = "CalibrateYesNoForm";
            ResumeLayout(false);
        }
    }
}
