/*
 * Shows step 3 of 4 of a new-sensor wizard when a calibration value already exists, letting the
 * user either recalibrate or keep the old value. Both constructors store the main menu form and
 * the wizard's temporary store, record which constructor ran in ClassCreatedBy, and call
 * AddControlsAndCreateObjects, which creates the two buttons and draws the labels. ClassCreatedBy
 * then decides what is drawn and where each button leads. The first path goes on to the calibrate
 * form or back to SensorSettingsForm. The second carries sDiggingWindowToEnter on to the calibrate
 * form or to DiggingWarningsForm. Each button handler shows the next form before calling
 * DisposeAndClose on this one.
 */
using Microsoft.WindowsCE.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.Sensor.SerialPortIO;

namespace ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard
{
    class NewSensorWizard_Step3_CalibrationValueExistsForm : ZalriViaForm
    {
        /// <summary>
        /// Gates console output in the general exception handler; while false, exceptions other
        /// than OutOfMemoryException end AddControlsAndCreateObjects with no output.
        /// </summary>
        static bool bDEBUG_ExOnly = false;

        /// <summary>
        /// Wizard state shared with the other steps; read here for SensorType and SensorName, and
        /// handed unchanged to whichever form opens next.
        /// </summary>
        private NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStore;

        private PictureBoxButton ReCalibrateButton;
        private PictureBoxButton UseOldCalibrationButton;

        /// <summary>
        /// Copied from the store in AddControlsAndCreateObjects; UseOldCalibrationButton_Pressed
        /// branches on it to choose which calibrated flags to write.
        /// </summary>
        private enumTypeOfSensor currentSensorEnum;

        private enum enumClassCreatedBy { Constructor1, Constructor2_via_DiggingWarningsForm };

        /// <summary>
        /// LabelSettings, ReCalibrateButton_Pressed and UseOldCalibrationButton_Pressed each switch
        /// on this value, so an added enum member needs a case in all three, or it falls to default
        /// and those methods do nothing.
        /// </summary>
        private enumClassCreatedBy ClassCreatedBy;

        private IContainer components;

        /// <summary>
        /// Set only by the second constructor and forwarded to the calibrate form or to
        /// DiggingWarningsForm; it stays null on the first path, where it is not read.
        /// </summary>
        private string sDiggingWindowToEnter;

        /// <summary>
        /// First path: ClassCreatedBy is set before anything else, so LabelSettings draws the 3/4
        /// step counter and the handlers return to SensorSettingsForm.
        /// </summary>
        internal NewSensorWizard_Step3_CalibrationValueExistsForm(MainMenuForm mainMenuFormIncoming, NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStoreIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor1;
            // Gives the form its client size and DPI scaling before any controls are added.
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            newSensorWizard_TemporaryStore = newSensorWizard_TemporaryStoreIncoming;


            // Runs last because it reads both mainMenuForm and the store assigned above.
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Second path: same setup as the first constructor, plus the window string kept for the
        /// button handlers.
        /// </summary>
        internal NewSensorWizard_Step3_CalibrationValueExistsForm(MainMenuForm mainMenuFormIncoming, NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStoreIncoming, string sDiggingWindowToEnterIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor2_via_DiggingWarningsForm;

            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            newSensorWizard_TemporaryStore = newSensorWizard_TemporaryStoreIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Reads the sensor type, applies the standard window settings, then adds the buttons
        /// before drawing the labels. On OutOfMemoryException it reports total memory, disposes the
        /// form's picture box, forces a collection, waits for finalizers and calls itself again.
        /// Any other exception ends the method, with console output only when bDEBUG_ExOnly is
        /// true.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // A null store throws here, and the general catch takes it, so neither
                // ButtonSettings nor LabelSettings runs and the form has no buttons.
                currentSensorEnum = newSensorWizard_TemporaryStore.SensorType;

                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();
                LabelSettings();
            }
            catch (System.OutOfMemoryException exception)
            {
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                // GetTotalMemory(false) reports the managed heap size without forcing a collection
                // first, so the figure shows memory before the GC.Collect below.
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));

                this.PictureBox_ZalriViaForm.Dispose();
                GC.Collect();

                // Waiting lets objects with finalizers release their resources before the retry.
                GC.WaitForPendingFinalizers();

                exception.ToString();

                // The retry runs the whole method again, including SetStandardWindowSettings and
                // fresh buttons; the return keeps this call from continuing after it.
                AddControlsAndCreateObjects();
                return;
            }
            catch (Exception exception)
            {
                if (bDEBUG_ExOnly)
                {
                    Console.WriteLine("\nNewSensorWizard_Step3_CalibrationValueExistsForm.AddControlsAndCreateObjects(): Exception");
                    Console.WriteLine(exception.ToString());
                }
            }
        }

        /// <summary>
        /// Releases the picture box and both buttons, detaches both Pressed handlers, then closes
        /// the form through UseFulDisposeMethods.CloseAndDispose. The null checks cover a form
        /// whose ButtonSettings never ran because AddControlsAndCreateObjects stopped early.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            
            if (ReCalibrateButton != null)
            {
                this.ReCalibrateButton.Dispose();
            }

            if (UseOldCalibrationButton != null)
            {
                this.UseOldCalibrationButton.Dispose();
            }
            
            if (ReCalibrateButton != null)
            {
                // Removing with a new delegate works because delegate equality compares target and
                // method, so this detaches the handler added in ButtonSettings.
                ReCalibrateButton.Pressed -= new System.EventHandler(this.ReCalibrateButton_Pressed);                
            }
            if (UseOldCalibrationButton != null)
            {
                UseOldCalibrationButton.Pressed -= new System.EventHandler(UseOldCalibrationButton_Pressed);
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            
            if (ReCalibrateButton != null)
            {
                ReCalibrateButton.Dispose();
            }

            if (UseOldCalibrationButton != null)
            {
                UseOldCalibrationButton.Dispose();
            }

            // Every button handler calls DisposeAndClose last, after the next form is already
            // visible and activated.
            UseFulDisposeMethods.CloseAndDispose(this); 
        }

        /// <summary>
        /// Draws text straight onto Graphics_ZalriViaForm instead of creating Label controls. Both
        /// paths draw the current machine mode at the top left. Only the first adds the step
        /// counter. Then the calibration-exists text, a WARNING header and the old-value warning
        /// are drawn below the tracking label.
        /// </summary>
        private void LabelSettings()
        {
            switch (ClassCreatedBy)
            {
                // The counter's x is the screen width minus the scaled sum of its side distance
                // and width, so a label of that width ends that distance from the right border;
                // with width 640 and a scaled sum of 100 it starts at x 540. Its y is not scaled.
                case enumClassCreatedBy.Constructor1:
                    //Mode current machine
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                    //nr x/y
                    Graphics_ZalriViaForm.DrawString("3/4",
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
                case enumClassCreatedBy.Constructor2_via_DiggingWarningsForm:
                    //Mode current machine
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                default:
                    break;
            }

            //"Calibration value exists"
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Sensor_CalibrationValueExistsText,
                FontClass.Font_Regular_18f, new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                    mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 10 + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                    mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));

            // The fixed offsets 10, 230 and 265 are each added to the tracking label height, its
            // top distance and its gap, stacking title, WARNING header and warning text down the
            // screen. Here only the font is scaled; the position is passed as is.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.String_WARNING,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 230 + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel);

            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Sensor_WarningTextUsingOldCalibrationValue,
                FontClass.Font_Regular_14f, new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                    mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 265 + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                    mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));

        }

        /// <summary>
        /// Places both buttons on one row at y 155, each 250 wide, with the keep-old button at x 20
        /// and recalibrate at x 310. Each is added to Controls, takes its anchor, enabled and
        /// visible values from graphicParameters, and subscribes the Pressed handler that
        /// DisposeAndClose later removes.
        /// </summary>
        private void ButtonSettings()
        {
            //ReCalibrateButton
            Rectangle bReCalibrateButton = new Rectangle(310, 155, 250, mainMenuForm.graphicParameters.SelectButtonHeight);
            this.ReCalibrateButton = new GraphicClasses.PictureBoxButton(mainMenuForm, bReCalibrateButton,
                mainMenuForm.graphicParameters.SelectButtonBackColor, mainMenuForm.graphicParameters.SelectButtonBackColorSelected,
                mainMenuForm.allTextStrings.Sensor_Calibrate, FontClass.Font_Regular_22f, mainMenuForm.graphicParameters.SelectButtonForeColor);
            this.Controls.Add(ReCalibrateButton);

            ReCalibrateButton.Anchor = mainMenuForm.graphicParameters.SelectButtonAnchorStylesGet;
            ReCalibrateButton.Enabled = mainMenuForm.graphicParameters.SelectButtonEnabled;
            ReCalibrateButton.Visible = mainMenuForm.graphicParameters.SelectButtonVisible;

            ReCalibrateButton.Pressed += new System.EventHandler(this.ReCalibrateButton_Pressed);

            //UseOldCalibrationButton
            Rectangle bUseOldCalibrationButton = new Rectangle(20, 155, 250, mainMenuForm.graphicParameters.SelectButtonHeight);
            this.UseOldCalibrationButton = new GraphicClasses.PictureBoxButton(mainMenuForm, bUseOldCalibrationButton,
                mainMenuForm.graphicParameters.SelectButtonBackColor, mainMenuForm.graphicParameters.SelectButtonBackColorSelected,
                mainMenuForm.allTextStrings.Sensor_UseOldValue, FontClass.Font_Regular_22f, mainMenuForm.graphicParameters.SelectButtonForeColor);
            this.Controls.Add(UseOldCalibrationButton);

            UseOldCalibrationButton.Anchor = mainMenuForm.graphicParameters.SelectButtonAnchorStylesGet;
            UseOldCalibrationButton.Enabled = mainMenuForm.graphicParameters.SelectButtonEnabled;
            UseOldCalibrationButton.Visible = mainMenuForm.graphicParameters.SelectButtonVisible;

            UseOldCalibrationButton.Pressed += new System.EventHandler(UseOldCalibrationButton_Pressed);
        }


        /// <summary>
        /// Opens the calibrate step, passing the same store so the data entered so far carries
        /// over. The first path uses the three-argument constructor, and the second the
        /// six-argument one with sDiggingWindowToEnter. The new form is shown and activated before
        /// this one is disposed.
        /// </summary>
        private void ReCalibrateButton_Pressed(object sender, System.EventArgs e)
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1:
                    NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, newSensorWizard_TemporaryStore, false);
                    newSensorWizard_Step4_CalibrateForm.Visible = true;
                    newSensorWizard_Step4_CalibrateForm.Activate();

                    DisposeAndClose();
                    break;
                case enumClassCreatedBy.Constructor2_via_DiggingWarningsForm:
                    NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm2 = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, newSensorWizard_TemporaryStore, false, false, sDiggingWindowToEnter, false);
                    newSensorWizard_Step4_CalibrateForm2.Visible = true;
                    newSensorWizard_Step4_CalibrateForm2.Activate();

                    DisposeAndClose();
                    break;
                default:
                    break;
            }
           
        }

        /// <summary>
        /// Writes calibrated flags by sensor type. A pitch/roll/compass sensor gets both the
        /// compass and the pitch/roll flag, a pitch/roll sensor only the pitch/roll flag, and any
        /// other type a flag keyed by SensorName. The first path then returns to
        /// SensorSettingsForm; the second opens DiggingWarningsForm.
        /// </summary>
        private void UseOldCalibrationButton_Pressed(object sender, System.EventArgs e)
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1:
                    if (currentSensorEnum == enumTypeOfSensor.PitchRollCompassSensor)
                    {
                        mainMenuForm.ex.WriteBoolCompassCalibratedOldMethod(mainMenuForm.ex.GetCurrentExcavatorName, true);
                        mainMenuForm.ex.WriteBoolPitchRollCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, true);
                    }
                    else if (currentSensorEnum == enumTypeOfSensor.PitchRollSensor)
                    {
                        mainMenuForm.ex.WriteBoolPitchRollCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, true);
                    }
                    else
                    {
                        mainMenuForm.ex.WriteStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, newSensorWizard_TemporaryStore.SensorName, true);
                    }

                    //finish now
                    SensorSettingsForm sensorSettingsForm = new SensorSettingsForm(mainMenuForm);
                    sensorSettingsForm.Visible = true;
                    sensorSettingsForm.Activate();

                    DisposeAndClose();
                    break;
                case enumClassCreatedBy.Constructor2_via_DiggingWarningsForm:
                    if (currentSensorEnum == enumTypeOfSensor.PitchRollCompassSensor)
                    {
                        mainMenuForm.ex.WriteBoolCompassCalibratedOldMethod(mainMenuForm.ex.GetCurrentExcavatorName, true);
                        mainMenuForm.ex.WriteBoolPitchRollCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, true);
                    }
                    else if (currentSensorEnum == enumTypeOfSensor.PitchRollSensor)
                    {
                        mainMenuForm.ex.WriteBoolPitchRollCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, true);
                    }
                    else
                    {
                        mainMenuForm.ex.WriteStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, newSensorWizard_TemporaryStore.SensorName, true);
                    }

                    //finish now
                    MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm diggingWarningsForm = new MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);

                    // CheckExcavatorSettingsOKBeforeDigging runs only after the flags above have
                    // been written. An exception while showing the form is caught and dropped, so
                    // DisposeAndClose below still runs.
                    try
                    {
                        diggingWarningsForm.Visible = true;
                        diggingWarningsForm.Activate();					
                    }
                    catch
                    {
                    }
                                        

                    DisposeAndClose();
                    break;
                default:
                    break;
            }
        }
        
        /// <summary>
        /// The components container is disposed only on an explicit dispose; base.Dispose runs in
        /// both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets DPI auto-scaling at 96 dpi, AutoScroll and a 638 by 455 client area while layout is
        /// suspended, then resumes without forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // NewSensorWizard_Step3b_CalibrationValueExistsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NewSensorWizard_Step3b_CalibrationValueExistsForm";
            this.Text = "NewSensorWizard_Step3b_CalibrationValueExistsForm";
            this.ResumeLayout(false);

        }

    }
    
}
