/*
 * Third step of a new-sensor wizard, shown when a calibration value already exists for the sensor.
 * It draws a status line, an instruction and a warning, and offers two buttons: calibrate again,
 * or keep the stored value. Each constructor records in ClassCreatedBy which path opened the form.
 * That value later decides whether the step counter is drawn, which step-4 constructor is used,
 * and which form opens after the old value is kept. Both constructors store the main menu form and
 * the temporary store before calling AddControlsAndCreateObjects. That method reads the sensor
 * type, applies window settings, builds the buttons and then draws the text. Each button handler
 * opens the next form first and then calls DisposeAndClose on this one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Sensor;
using ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard;
using ZalriVia;

namespace TorlaLin.Forms.Sensor.NewSensorWizard
{	
	//===========================================================================
	public class NewSensorWizard_Step3_CalibrationValueExistsForm : ZalriViaForm
	{
        /// <summary>
        /// Being a static bool, it starts as false and is shared by every instance; when true,
        /// general exceptions caught in AddControlsAndCreateObjects are written to the console,
        /// otherwise they are swallowed silently.
        /// </summary>
        static bool bDEBUG_ExOnly; //#DEBUG_ANY - for debugging in this form only
        //--- Data members ---
        //=============
        #region Members
        private NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStore;

        /// <summary>
        /// Records which of the two constructors built the form, so that drawing and both button
        /// handlers can branch on the entry path.
        /// </summary>
        private enum enumClassCreatedBy
        {
            Constructor1,
            Constructor2_via_DiggingWarningsForm
        }
         #endregion Members

		//=============
        private TorlaLin.Controls.PictureBoxButton ReCalibrateButton = null;
        private TorlaLin.Controls.PictureBoxButton UseOldCalibrationButton = null;
        /// <summary>
        /// Assigned only by the second constructor and stays null under the first; it is passed on
        /// only in the Constructor2_via_DiggingWarningsForm branches, to step 4 or to
        /// DiggingWarningsForm.
        /// </summary>
        private string sDiggingWindowToEnter;
        private System.ComponentModel.IContainer components = null;

        //=============
        //#SCREEN_RESOLUTION - deciding on position on screen
        enumClassCreatedBy ClassCreatedBy;
        //=============
        //#NEW_SENSOR_WIZARD incl. SensorChooser
        //#SCREEN_RESOLUTION - deciding on position on screen
        public NewSensorWizard_Step3_CalibrationValueExistsForm(MainMenuForm mainMenuFormIncoming, NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStoreIncoming)
        {
            // Set before anything else so that LabelSettings, called inside
            // AddControlsAndCreateObjects, already sees the entry path.
            ClassCreatedBy = enumClassCreatedBy.Constructor1;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            newSensorWizard_TemporaryStore = newSensorWizard_TemporaryStoreIncoming;
            // Must come after the field assignments above, because it reads
            // newSensorWizard_TemporaryStore and mainMenuForm.
            AddControlsAndCreateObjects();
        }

		//=============
        //#SCREEN_RESOLUTION - deciding on position on screen
        public NewSensorWizard_Step3_CalibrationValueExistsForm(MainMenuForm mainMenuFormIncoming, NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStoreIncoming, string sDiggingWindowToEnterIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor2_via_DiggingWarningsForm;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            newSensorWizard_TemporaryStore = newSensorWizard_TemporaryStoreIncoming;
            // Stored before AddControlsAndCreateObjects so the value is in place before the
            // buttons that later pass it on become pressable.
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            AddControlsAndCreateObjects();
        }

		//=============
		//#OVERRIDE_METHOD
        TorlaLin.Sensor.enumTypeOfSensor currentSensorEnum;
        /// <summary>
        /// Reads the sensor type into currentSensorEnum and applies the standard window settings;
        /// it then creates both buttons and afterwards draws the text onto Graphics_ZalriViaForm.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // Captured once here; UseOldCalibrationButton_Pressed branches on this copy, not
                // on the store.
                currentSensorEnum = this.newSensorWizard_TemporaryStore.SensorType;

                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();
                LabelSettings();
            }
            catch (System.OutOfMemoryException exc)
            {
                // On OutOfMemoryException it shows two message boxes, disposes
                // PictureBox_ZalriViaForm, forces a collection and waits for finalizers, then
                // calls itself again; any further OutOfMemoryException repeats the same cycle.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                exc.ToString(); //dummy to remove some warning
                AddControlsAndCreateObjects();
            }
            catch (Exception exc)
            {
                // Any other exception ends setup quietly, so the form may be left without buttons
                // or text; it is logged only when bDEBUG_ExOnly is set.
                if (bDEBUG_ExOnly)
                {
                    System.Console.WriteLine("\nNewSensorWizard_Step3_CalibrationValueExistsForm.AddControlsAndCreateObjects(): Exception");
                    System.Console.WriteLine(exc.ToString());
                }
            }
        }

        //#OVERRIDE_METHOD
        public override void DisposeAndClose()
        {
            // The null checks cover the case where ButtonSettings never ran or failed partway,
            // leaving one or both buttons null.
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

            // Removing with a new delegate instance works because delegates compare equal when
            // their target and method match, so this undoes the subscriptions made in
            // ButtonSettings.
            if (ReCalibrateButton != null)
                ReCalibrateButton.Pressed -= new EventHandler(ReCalibrateButton_Pressed);
            if (UseOldCalibrationButton != null)
                UseOldCalibrationButton.Pressed -= new EventHandler(UseOldCalibrationButton_Pressed);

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

            // Final closing and disposal of the form itself is handed to this shared helper, after
            // all the releases above.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

		//=============
        #region LabelSettings
		//#SCREEN_RESOLUTION - deciding on position on screen
        void LabelSettings()
        {
            // Both paths draw the machine mode string at the form's location plus the
            // tracking-label offsets; only the Constructor1 path also draws the "3/4" step
            // counter.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(global::TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    // X right-aligns the counter: screen width minus the adjusted sum of side
                    // distance and label width, e.g. width 1024 and an adjusted sum of 100 give x
                    // = 924. Y is used as given and is not adjusted.
                    Graphics_ZalriViaForm.DrawString("3/4", SizeAndLocationClass.AdjustToScreenSize(global::TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
                case enumClassCreatedBy.Constructor2_via_DiggingWarningsForm:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(global::TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
            }

            // The fixed offsets 10, 230 and 265, each added to the tracking-label height, top
            // distance and gap, stack the instruction, the warning heading and the warning text
            // downward. The rectangle overloads let the longer texts wrap within
            // EntireScreenLabelWidth.
            Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.Sensor_CalibrationValueExistsText, global::TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_18f, new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, this.mainMenuForm.graphicParameters.FormTrackingLabelHeight + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 10 + this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, this.mainMenuForm.graphicParameters.EntireScreenLabelWidth, this.mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
            // This call uses the point overload, so only the font goes through AdjustToScreenSize;
            // the coordinates are used unscaled, unlike the rectangles on the lines before and
            // after.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.String_WARNING, SizeAndLocationClass.AdjustToScreenSize(global::TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_20f), new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, this.mainMenuForm.graphicParameters.FormTrackingLabelHeight + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 230 + this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel);
            // The 14f font is used without AdjustToScreenSize, while its rectangle is scaled, the
            // same pattern as the instruction text.
            Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.Sensor_WarningTextUsingOldCalibrationValue, global::TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_14f, new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, this.mainMenuForm.graphicParameters.FormTrackingLabelHeight + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 265 + this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, this.mainMenuForm.graphicParameters.EntireScreenLabelWidth, this.mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
        }
        #endregion LabelSettings

		//=============
        #region ButtonSettings
		//#SCREEN_RESOLUTION - deciding on position on screen
        void ButtonSettings()
        {
            // Fixed positions place the buttons side by side: the keep-old button spans x 20 to
            // 270 and this one starts at x 310, leaving a 40 px gap; only the height comes from
            // graphicParameters.
            Rectangle BtnRectangle1 = new Rectangle(310, 155, 250, mainMenuForm.graphicParameters.SelectButtonHeight);
            ReCalibrateButton = new PictureBoxButton(mainMenuForm, BtnRectangle1, mainMenuForm.graphicParameters.SelectButtonBackColor, mainMenuForm.graphicParameters.SelectButtonBackColorSelected, this.mainMenuForm.allTextStrings.Sensor_Calibrate, global::TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_22f, this.mainMenuForm.graphicParameters.SelectButtonForeColor);
            this.Controls.Add(ReCalibrateButton);
            ReCalibrateButton.Anchor = mainMenuForm.graphicParameters.SelectButtonAnchorStylesGet;
            ReCalibrateButton.Enabled = mainMenuForm.graphicParameters.SelectButtonEnabled;
            ReCalibrateButton.Visible = mainMenuForm.graphicParameters.SelectButtonVisible;
            // This subscription is removed again in DisposeAndClose.
            ReCalibrateButton.Pressed += new EventHandler(ReCalibrateButton_Pressed);

            // Left-hand button; it uses the same size, colours, font and anchor settings as
            // ReCalibrateButton, only the x position and text differ.
            Rectangle BtnRectangle2 = new Rectangle(20, 155, 250, mainMenuForm.graphicParameters.SelectButtonHeight);
            UseOldCalibrationButton = new PictureBoxButton(mainMenuForm, BtnRectangle2, mainMenuForm.graphicParameters.SelectButtonBackColor, mainMenuForm.graphicParameters.SelectButtonBackColorSelected, this.mainMenuForm.allTextStrings.Sensor_UseOldValue, global::TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_22f, this.mainMenuForm.graphicParameters.SelectButtonForeColor);
            this.Controls.Add(UseOldCalibrationButton);
            UseOldCalibrationButton.Anchor = mainMenuForm.graphicParameters.SelectButtonAnchorStylesGet;
            UseOldCalibrationButton.Enabled = mainMenuForm.graphicParameters.SelectButtonEnabled;
            UseOldCalibrationButton.Visible = mainMenuForm.graphicParameters.SelectButtonVisible;
            UseOldCalibrationButton.Pressed += new EventHandler(UseOldCalibrationButton_Pressed);
        }
        #endregion ButtonSettings

		//=============
        #region UseOldCalibrationButton_Pressed
		//#SCREEN_RESOLUTION - deciding on position on screen
        void ReCalibrateButton_Pressed(object sender, EventArgs e)
		{
            // Opens step 4 of the wizard. The first path uses the three-argument constructor; the
            // digging path uses the six-argument one, which also carries sDiggingWindowToEnter.
            // The new form is shown and activated before this one is disposed.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1:
                    {
                        NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, newSensorWizard_TemporaryStore, false);

                        newSensorWizard_Step4_CalibrateForm.Visible = true;
                        newSensorWizard_Step4_CalibrateForm.Activate();
                        this.DisposeAndClose();
                    }
                    break;
                case enumClassCreatedBy.Constructor2_via_DiggingWarningsForm:
                    {
                        NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, newSensorWizard_TemporaryStore, false, false, sDiggingWindowToEnter, false);

                        newSensorWizard_Step4_CalibrateForm.Visible = true;
                        newSensorWizard_Step4_CalibrateForm.Activate();
                        this.DisposeAndClose();
                    }
                    break;
            }

        }
		//#SCREEN_RESOLUTION - deciding on position on screen
        void UseOldCalibrationButton_Pressed(object sender, EventArgs e)
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1:
                    {
                        // Marks the existing calibration as valid for the current excavator. A
                        // PitchRollCompassSensor sets both the compass (old method) and the
                        // pitch/roll flag, a PitchRollSensor sets only pitch/roll, and any other
                        // type sets a flag keyed by the sensor's name. The user then returns to
                        // SensorSettingsForm.
                        string tmpCurrentExcavatorName = mainMenuForm.ex.GetCurrentExcavatorName;
                        if (currentSensorEnum == enumTypeOfSensor.PitchRollCompassSensor)
                        {
                            mainMenuForm.ex.WriteBoolCompassCalibratedOldMethod(tmpCurrentExcavatorName, true);
                            mainMenuForm.ex.WriteBoolPitchRollCalibrated(tmpCurrentExcavatorName, true);
                        }
                        else if (currentSensorEnum == enumTypeOfSensor.PitchRollSensor)
                        {
                            mainMenuForm.ex.WriteBoolPitchRollCalibrated(tmpCurrentExcavatorName, true);
                        }
                        else
                        {
                            mainMenuForm.ex.WriteStandardAngleSensorCalibrated(tmpCurrentExcavatorName, newSensorWizard_TemporaryStore.SensorName, true);
                        }

                        SensorSettingsForm sensorSettingsForm = new SensorSettingsForm(mainMenuForm);
                        sensorSettingsForm.Visible = true;
                        sensorSettingsForm.Activate();
                        this.DisposeAndClose();
                    }
                    break;
                case enumClassCreatedBy.Constructor2_via_DiggingWarningsForm:
                    {
                        // Same flag writes as the first path, but afterwards it returns to
                        // DiggingWarningsForm instead of the sensor settings.
                        string tmpCurrentExcavatorName = mainMenuForm.ex.GetCurrentExcavatorName;
                        if (currentSensorEnum == enumTypeOfSensor.PitchRollCompassSensor)
                        {
                            mainMenuForm.ex.WriteBoolCompassCalibratedOldMethod(tmpCurrentExcavatorName, true);
                            mainMenuForm.ex.WriteBoolPitchRollCalibrated(tmpCurrentExcavatorName, true);
                        }
                        else if (currentSensorEnum == enumTypeOfSensor.PitchRollSensor)
                        {
                            mainMenuForm.ex.WriteBoolPitchRollCalibrated(tmpCurrentExcavatorName, true);
                        }
                        else
                        {
                            mainMenuForm.ex.WriteStandardAngleSensorCalibrated(tmpCurrentExcavatorName, newSensorWizard_TemporaryStore.SensorName, true);
                        }

                        // CheckExcavatorSettingsOKBeforeDigging is called after the flag writes
                        // above, so its result is produced after the calibration has been marked.
                        Forms.Digging.DiggingWarningsForm diggingWindow = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
                        // Any exception raised while showing or activating the digging form is
                        // swallowed, and this form is closed in either case.
                        try
                        {
                            diggingWindow.Visible = true;
                            diggingWindow.Activate();
                        }
                        catch { }
                        this.DisposeAndClose();
                    }
                    break;
            }
        }
		#endregion UseOldCalibrationButton_Pressed

		//=============
		//#OVERRIDE_METHOD
        protected override void Dispose(bool disposing)
        {
            // Designer-pattern disposal: the components container is released only on explicit
            // disposal, then base disposal always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		//=============
        #region InitializeComponent
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // NewSensorWizard_Step3_CalibrationValueExistsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NewSensorWizard_Step3b_CalibrationValueExistsForm";
            this.Text = "NewSensorWizard_Step3b_CalibrationValueExistsForm";
            this.ResumeLayout(false);
        }

        #endregion InitializeComponent

    }
}
