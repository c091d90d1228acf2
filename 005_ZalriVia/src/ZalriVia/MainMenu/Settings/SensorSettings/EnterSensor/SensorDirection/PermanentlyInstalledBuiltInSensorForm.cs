/*
 * Asks a yes/no question about the built-in sensor of the current excavator and saves the answer,
 * either inside a wizard or from a summary or enter page, as chosen by windowComeFrom. The list
 * preselects its answer from the stored GNSS temporarily-mounted flag. Saving writes that flag
 * from the selection, marks it as set, and then lets GoToRightForm pick the next form. Which
 * buttons appear and which form follows both depend on windowComeFrom, so the constructor stores
 * it before AddControlsAndCreateObjects runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.MainMenu.Settings.Hardware.GPS_Stick.EnterASensor;
using ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor.GNSS.Calculator;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using ZalriVia.MainMenu.Settings.Hardware.GPS.GNSS_Position_Specifications;

namespace ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor.SensorDirection
{
    internal class PermanentlyInstalledBuiltInSensorForm : PositionSystemSetupForm
    {
        /// <summary>
        /// Two-item list created in AddControlsAndCreateObjects. SaveButton_Pressed reads its
        /// SelectedIndex.
        /// </summary>
        private OneColumnListBox listBox;
        private PictureBoxButton BackButtonButton;
        private PictureBoxButton SaveButton;
        /// <summary>
        /// Kept from the constructor and passed on only in CancelButton_Pressed, to
        /// SelectSimcardToUseForm.
        /// </summary>
        private PositionSystemStruct positionSystemStruct;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// windowComeFrom, mainMenuForm and iSummaryEnterSelectedIndex are not declared in this
        /// class. All of them are assigned before AddControlsAndCreateObjects, which reads
        /// windowComeFrom and mainMenuForm.
        /// </summary>
        internal PermanentlyInstalledBuiltInSensorForm(MainMenuForm mainMenuFormIncoming, WindowComeFrom windowComeFromIncoming, int iSummaryEnterSelectedIndexIncoming, PositionSystemStruct posStructIncoming)
        {
            InitializeComponent();

            windowComeFrom = windowComeFromIncoming;
            positionSystemStruct = posStructIncoming;
            mainMenuForm = mainMenuFormIncoming;
            iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;
            AddControlsAndCreateObjects();
        }


        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();
                LabelSettings();

                // The order of the items matters: Yes is index 0 and No is index 1. Both the
                // preselection below and SaveButton_Pressed depend on it.
                listBox = new OneColumnListBox(this,mainMenuForm.allTextStrings.Sensor_FixedQuestion, string.Empty, mainMenuForm);
                listBox.AddItem(mainMenuForm.allTextStrings.Navigation_Yes);
                listBox.AddItem(mainMenuForm.allTextStrings.Navigation_No);
                
                // A stored true, meaning temporarily mounted, preselects No (index 1). A stored
                // false preselects Yes (index 0). ChosenItem and SelectedIndex are set together.
                if (mainMenuForm.ex.ReadGNSSTemporarilyMounted(mainMenuForm.ex.GetCurrentExcavatorName))
                {
                    listBox.ChosenItem = 1;
                    listBox.SelectedIndex = 1;
                }
                else
                {
                    listBox.ChosenItem = 0;
                    listBox.SelectedIndex = 0;
                }
                
            }
            catch (OutOfMemoryException exception)
            {
                // On OutOfMemoryException, the memory total is reported, the picture box and any
                // created buttons are disposed, a collection runs while waiting for finalizers,
                // and setup is retried recursively.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                PictureBox_ZalriViaForm.Dispose();
                if ((SaveButton != null))
                { SaveButton.Dispose(); }
                if ((BackButtonButton != null))
                { BackButtonButton.Dispose(); }

                GC.Collect();
                GC.WaitForPendingFinalizers();
                exception.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Releases the picture box and both buttons, removes their handlers and closes the form.
        /// Each step is guarded by a null check.
        /// </summary>
        internal override void DisposeAndClose()
        {
            //Dispose created objects 
            #region Buttons

            if ((PictureBox_ZalriViaForm != null))
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if ((SaveButton != null))
            {
                SaveButton.Dispose();
            }
            if ((BackButtonButton != null))
            {
                BackButtonButton.Dispose();
            }
            if ((SaveButton != null))
            {
                SaveButton.Pressed -= SaveButton_Pressed;
            }
            if ((BackButtonButton != null))
            {
                BackButtonButton.Pressed -= BackButtonButton_Pressed;
            }



            //Dispose
            if ((PictureBox_ZalriViaForm != null))
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if ((SaveButton != null))
            {
                SaveButton.Dispose();
            }
            if ((BackButtonButton != null))
            {
                BackButtonButton.Dispose();
            }
            #endregion

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void LabelSettings()
        {
            // Draws the machine-mode label offset from the form's Location by the configured side
            // and top distances.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        private void ButtonSettings()
        {
            // Wizard origins get the wizard back and next-calculator buttons. Summary, enter and
            // digging-warning-summary origins get a calculator save button and the regular back
            // button.
            switch (windowComeFrom)
            {
                case WindowComeFrom.RegularWizard:
                case WindowComeFrom.DiggingWarningWizard:
                    BackButtonButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    SaveButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    break;
                case WindowComeFrom.Summary:
                case WindowComeFrom.Enter:
                case WindowComeFrom.DiggingWarningSummary:
                    SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
                    BackButtonButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    break;
                default:
                    break;
            }
            // Both kinds of origin share these handlers, so the wizard's next button saves exactly
            // as the save button does.
            SaveButton.Pressed += SaveButton_Pressed;
            BackButtonButton.Pressed += BackButtonButton_Pressed;
        }

        private void BackButtonButton_Pressed(object sender, EventArgs e)
        {
            // Back saves nothing. It only moves on to the form chosen by GoToRightForm.
            GoToRightForm();
        }

        private void GoToRightForm()
        {
            // Both digging-warning origins check the excavator settings again and open
            // DiggingWarningsForm with the result. Every other origin, the regular wizard
            // included, opens EnterBuiltInSensorForm.
            switch (windowComeFrom)
            {
                case WindowComeFrom.DiggingWarningWizard:
                case WindowComeFrom.DiggingWarningSummary:
                    // The check runs on every return, so DiggingWarningsForm receives the current
                    // settings state, including any change just saved.
                    bool bIsStillOK = mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm);
                    MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm diggingwarningsForm = new MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm(mainMenuForm, bIsStillOK, string.Empty);
                    diggingwarningsForm.Visible = true;
                    diggingwarningsForm.Activate();
                    DisposeAndClose();
                    break;
                default:
                    EnterBuiltInSensorForm enterForm = new EnterBuiltInSensorForm(mainMenuForm);
                    enterForm.Visible = true;
                    enterForm.Activate();
                    DisposeAndClose();
                    break;
            }
        }

        private void SaveButton_Pressed(object sender, System.EventArgs e)
        {
            // SelectedIndex 1 (No) stores true and index 0 (Yes) stores false, both keyed by the
            // current excavator name. The second call then marks the flag as set.
            mainMenuForm.ex.StoreGNSSTemporarilyMounted(mainMenuForm.ex.GetCurrentExcavatorName, listBox.SelectedIndex == 1);
            mainMenuForm.ex.StoreGNSSTemporarilyMountedSet(mainMenuForm.ex.GetCurrentExcavatorName, true);
            // Navigation happens only after both values have been stored.
            GoToRightForm();
        }

        private void CancelButton_Pressed(object sender, System.EventArgs e)
        {
            // Wizard origins go to SelectSimcardToUseForm with index 0 and the stored
            // positionSystemStruct. Every other origin goes to EnterBuiltInSensorForm.
            switch (windowComeFrom)
            {
                case WindowComeFrom.RegularWizard:
                case WindowComeFrom.DiggingWarningWizard:
                    Hardware.GPS.NewPositionSystem.SelectSimcardToUseForm selectForm=new ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.SelectSimcardToUseForm(mainMenuForm,  windowComeFrom, 0,positionSystemStruct);
                    selectForm.Visible = true;
                    selectForm.Activate();
                    DisposeAndClose();
                    break;
                default:
                    {
                        EnterBuiltInSensorForm enterForm = new EnterBuiltInSensorForm(mainMenuForm);
                        enterForm.Visible = true;
                        enterForm.Activate();
                        DisposeAndClose();
                        break;
                    }
            }
        }


        // DISPOSE

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on explicit disposal. The base class
            // disposal always runs.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PermanentlyInstalledBuiltInSensorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "PermanentlyInstalledBuiltInSensorForm";
            this.Text = "PermanentlyInstalledBuiltInSensorForm";
            this.ResumeLayout(false);

        }
        #endregion


    }
}
