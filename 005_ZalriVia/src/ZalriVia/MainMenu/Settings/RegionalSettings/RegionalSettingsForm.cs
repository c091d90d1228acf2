/*
 * Presents the regional-settings menu with language, measuring unit, system time and back buttons.
 * The first three open another settings form and close this one. Back returns to
 * ProgramSettingsForm. Construction sets mainMenuForm first; AddControlsAndCreateObjects then
 * applies the standard window settings, builds the buttons and draws the mode label. The time
 * button is shown only for the GPS machine modes listed in ButtonSettings, and every other mode
 * hides it. Every navigation handler follows the same order: create, show and activate the target
 * form, then call DisposeAndClose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.Settings.ProgramSettings;
using ZalriVia.MainMenu.Settings.ProgramSettings.Language;
using ZalriVia.MainMenu.Settings.ProgramSettings.Regional.MeasuringUnit;
using ZalriVia.MainMenu.Settings.ProgramSettings.Regional.SystemTime;
using ClassDefinitionsCE;

namespace ZalriVia.MainMenu.Settings.RegionalSettings
{
    internal class RegionalSettingsForm : ZalriViaForm
    {

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Four buttons created in ButtonSettings. Each one is disposed and unsubscribed in
        /// DisposeAndClose when it is not null.
        /// </summary>
        private PictureBoxButton LanguageButton;
        private PictureBoxButton MeasuringUnit;
        private PictureBoxButton TimeButton;
        private PictureBoxButton BackButton;


        // Dispose
        
        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only when disposing is true. The base class
            // disposal runs in either case.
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
            // RegionalSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "RegionalSettingsForm";
            this.Text = "RegionalSettingsForm";
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// mainMenuForm must be set before AddControlsAndCreateObjects, because the window
        /// settings, button factory, strings and machine mode all come from it.
        /// </summary>
        internal RegionalSettingsForm(MainMenuForm mainMenuFormIncoming) 
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Builds the page in a fixed order: window settings, then the buttons together with the
        /// time-button visibility, then the mode label.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();
                LabelSettings();
             }
            catch (OutOfMemoryException exception)
            {
                // On OutOfMemoryException, the user sees the failure and the current managed
                // memory total. The controls already created are disposed, a collection runs while
                // waiting for finalizers, and setup is retried recursively.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                PictureBox_ZalriViaForm.Dispose();
                // The buttons are null-checked because the exception can occur before all four
                // have been assigned.
                if ((LanguageButton != null))
                {LanguageButton.Dispose(); }
                if ((MeasuringUnit != null))
                {MeasuringUnit.Dispose(); }
                if ((TimeButton != null))
                {TimeButton.Dispose(); }
                if ((BackButton != null))
                {BackButton.Dispose(); }
                
                GC.Collect();
                GC.WaitForPendingFinalizers();
                exception.ToString();
                AddControlsAndCreateObjects();
            }
        }
        /// <summary>
        /// Releases the picture box and the four buttons, removes their handlers and closes the
        /// form. Each step is skipped for a field that is still null.
        /// </summary>
        internal override void DisposeAndClose()
        {
            //Dispose created objects 
            #region Buttons

            if ((PictureBox_ZalriViaForm != null))
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if ((LanguageButton != null))
            {
                LanguageButton.Dispose();
            }
            if ((MeasuringUnit != null))
            {
                MeasuringUnit.Dispose();
            }
            if ((TimeButton != null))
            {
                TimeButton.Dispose();
            }
            if ((BackButton != null))
            {
                BackButton.Dispose();
            }
            // Removes each Pressed handler that ButtonSettings attached, with the same null guards
            // as the disposal above.
            if ((LanguageButton != null))
            {
                LanguageButton.Pressed -= LanguageButton_Pressed;
            }
            if ((MeasuringUnit != null))
            {
                MeasuringUnit.Pressed -= MeasuringUnit_Pressed;
            }
            if ((TimeButton != null))
            {
                TimeButton.Pressed -= TimeButton_Pressed;
            }
            if ((BackButton != null))
            {
                BackButton.Pressed -= BackButton_Pressed;
            }



            //Dispose
            if ((PictureBox_ZalriViaForm != null))
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if ((LanguageButton != null))
            {
                LanguageButton.Dispose();
            }
            if ((MeasuringUnit != null))
            {
                MeasuringUnit.Dispose();
            }
            if ((TimeButton != null))
            {
                TimeButton.Dispose();
            }
            if ((BackButton != null))
            {
                BackButton.Dispose();
            }
            #endregion

            // Final close and dispose of the form itself, after its own controls have been
            // handled.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void LabelSettings() 
        {
            // The mode label is drawn at the form's Location offset by the configured side and top
            // distances, in a screen-scaled 10-point font.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 
                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }
        private void ButtonSettings()
        {

            // Each settings button receives an icon bitmap, a localized caption from
            // allTextStrings and a TypeOfButtonSettingsButton value, which the factory uses when
            // it builds the button.
            LanguageButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, 
                CalriLio.PNGImageNamed.user1_message_128x128(), mainMenuForm.allTextStrings.Navigation_Language, ButtonSettingsMethods.TypeOfButtonSettingsButton.LanguageButton);
            LanguageButton.Pressed += LanguageButton_Pressed;

            MeasuringUnit = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, 
                CalriLio.PNGImageNamed.tapemeasure2_128x128(), mainMenuForm.allTextStrings.ProgramSettings_MeasuringUnit, ButtonSettingsMethods.TypeOfButtonSettingsButton.MeasuringUnit);
            MeasuringUnit.Pressed += MeasuringUnit_Pressed;

            TimeButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, 
                CalriLio.PNGImageNamed.Clock_128x128(), mainMenuForm.allTextStrings.ProgramSettings_SystemTime, ButtonSettingsMethods.TypeOfButtonSettingsButton.TimeButton);
            TimeButton.Pressed += TimeButton_Pressed;

            // The back button comes from the same factory as on the other settings pages, so it
            // has the standard back layout.
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed; 

            // The machine mode decides whether TimeButton is visible. The sixteen GPS modes listed
            // first, including their demo variants, show it. Belrobex_Excavator, OneDTwoD_BackHoe
            // and any mode not listed reach the hiding branch.
            switch (mainMenuForm.gpsOrRegularModeEnum)
            {
                case GPS_Or_RegularMode.ZalriVia_GPS_Excavator:
                case GPS_Or_RegularMode.Demo_GPS_Excavator:
                case GPS_Or_RegularMode.Wheelloader_GPS:
                case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                case GPS_Or_RegularMode.Demo_Doser_GPS:
                case GPS_Or_RegularMode.Doser_GPS:
                case GPS_Or_RegularMode.Dredger_GPS:
                case GPS_Or_RegularMode.Demo_GPS_Dredger:
                case GPS_Or_RegularMode.HarvesterGPS:
                case GPS_Or_RegularMode.HarvesterGPSDemo:
                case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
                    TimeButton.Visible = true;
                    break;
                // These two cases share the default branch, so they behave exactly like any mode
                // that is not listed.
                case GPS_Or_RegularMode.Belrobex_Excavator:
                case GPS_Or_RegularMode.OneDTwoD_BackHoe:
                default:
                    TimeButton.Visible = false;
                    break;
            }
        }

        private void LanguageButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form first means that no further button press is handled while the
            // next form is built and this one is closed.
            this.Enabled = false;
            LanguageForm languageForm = new LanguageForm(mainMenuForm);
            languageForm.Visible = true;
            languageForm.Activate();
            DisposeAndClose();
        }

        private void MeasuringUnit_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            // The measuring-unit form is created with only mainMenuForm, the same way as the
            // language form.
            MeasuringUnitForm measuringform = new MeasuringUnitForm(mainMenuForm);

            measuringform.Visible = true;
            measuringform.Activate();
            DisposeAndClose();
        }

        private void TimeButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            // ComeFrom.RegionalSet is passed to SystemTimeForm as its origin value, together with
            // mainMenuForm.
            SystemTimeForm systemTimeForm = new SystemTimeForm(mainMenuForm, SystemTimeForm.ComeFrom.RegionalSet);
            systemTimeForm.Visible = true;
            systemTimeForm.Activate();
            DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Unlike the other three handlers, this one does not disable the form before it
            // switches back to ProgramSettingsForm.
            ProgramSettingsForm programSettingsForm = new ProgramSettingsForm(mainMenuForm);
            programSettingsForm.Visible = true;
            programSettingsForm.Activate();
            DisposeAndClose();
        }
    }
}
