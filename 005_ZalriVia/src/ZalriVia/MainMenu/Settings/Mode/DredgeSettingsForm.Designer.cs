using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.Settings.DredgeSettings;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
namespace ZalriVia.MainMenu.Settings.Mode
{
    using System;

    using ZalriVia.GraphicClasses;

    internal class DredgeSettingsForm : TorlaLin.Forms.ZalriViaForm
    {
        #region Private fields

        private TorlaLin.Controls.PictureBoxButton SelectButton;

        private TorlaLin.Controls.PictureBoxButton BackButton;

        private TorlaLin.DrawingClasses.GraphicClasses.TwoColumnListBox SettingsListBox;

        #endregion Private fields

        #region Private fields

        private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;

        private System.ComponentModel.IContainer components;

        private int iModeSelectedIndex;

        #endregion Private fields

        #region Internal constructors

        internal DredgeSettingsForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSett, int iModeSelectedIndexIncoming)
        {
            this.InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;
            this.iModeSelectedIndex = iModeSelectedIndexIncoming;
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.AddControlsAndCreateObjects();

            this.SettingsListBox.SelectedIndex = iFirstSelectedIndexDiggSett;
        }

        #endregion Internal constructors

        #region Internal methods

        public override void DisposeAndClose()
        {
            if (this.SelectButton != null)
            {
                this.SelectButton.Dispose();
            }

            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }

            if (this.SettingsListBox != null)
            {
                this.SettingsListBox.Dispose();
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (BackButton != null)
            {
                this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            }

            if (this.SelectButton != null)
            {
                this.SelectButton.Pressed -= new System.EventHandler(this.SelectButton_Pressed);
            }

            if (this.SelectButton != null)
            {
                this.SelectButton.Dispose();
            }

            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }

            if (this.SettingsListBox != null)
            {
                this.SettingsListBox.Dispose();
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        public override void AddControlsAndCreateObjects()
        {
            try
            {
                this.mainMenuForm.ex.DiggingSettingsCheck();
                this.topLevelDiggingModeEnum = this.mainMenuForm.ex.GetDiggingMode;
                this.ButtonSettings();
                this.LabelSettings();
                this.ListBoxSettings();
            }
            catch (OutOfMemoryException e)
            {
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");

                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));

                GC.Collect();
                GC.WaitForPendingFinalizers();

                e.ToString();

                this.AddControlsAndCreateObjects();
            }
        }

        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);

            SelectButton = mainMenuForm.gmc.buttonMet.GetEditButton(this.mainMenuForm, this);
            SelectButton.Visible = mainMenuForm.graphicParameters.SelectButtonVisible;
            SelectButton.Pressed += new System.EventHandler(this.SelectButton_Pressed);
        }

        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            switch (this.SettingsListBox.SelectedIndex)
            {
                default:
                    return;

                case 0:
                    ShowDredgeYesNoForm showDredgeMatSpeedForm =
                        new
                            ShowDredgeYesNoForm(
                                this.mainMenuForm,
                                Possible_Projects_OneDTwoD.PlaneDigging,
                                this.SettingsListBox.SelectedIndex);

                    showDredgeMatSpeedForm.Visible = true;
                    showDredgeMatSpeedForm.Activate();
                    this.DisposeAndClose();
                    break;

                case 1:
                    {
                        BucketAngleDredgingForm bucketAngleDredgingForm =
                            new
                                BucketAngleDredgingForm(
                                        this.mainMenuForm,
                                        this.SettingsListBox.SelectedIndex,
                                        this.iModeSelectedIndex);

                        bucketAngleDredgingForm.Visible = true;
                        bucketAngleDredgingForm.Activate();
                        this.DisposeAndClose();
                    }

                    break;
            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow.PreferenceForm ZalriVia_Settings_MachineSettingsForm = new ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow.PreferenceForm(this.mainMenuForm);
            ZalriVia_Settings_MachineSettingsForm.Visible = true;
            ZalriVia_Settings_MachineSettingsForm.Activate();
            this.DisposeAndClose();
        }

        private void LabelSettings()
        {
            this.Graphics_ZalriViaForm.DrawString(
                this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        private void ListBoxSettings()
        {
            this.SettingsListBox = new TwoColumnListBox(this, this.mainMenuForm.allTextStrings.Digging_DredgingSettings, "", this.mainMenuForm);

            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Navigation_Dredge + "/" + this.mainMenuForm.allTextStrings.Navigation_Breaker);
            if (this.mainMenuForm.ex.ReadBoolDredgeActive(this.mainMenuForm.ex.GetCurrentExcavatorName) == true)
            {
                this.SettingsListBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Digging_On);
            }
            else
            {
                this.SettingsListBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Digging_Off);
            }

            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_BucketAngleDredging);

            float fAreaNeededForBucket =
                this.mainMenuForm.ex.DigSet_ReturnFloatValue(
                    this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(
                        25,
                        out this.mainMenuForm.ex.sStringThatHasNoUse,
                        out this.mainMenuForm.ex.bLengthMeasurement),
                    this.mainMenuForm.ex.bLengthMeasurement);

            this.SettingsListBox.AddItemSecondColum(
                    UsefulStringMethods.ReturnStringWithTwoDecimals(
                            ZalriVia.ZalriVia_ConvertClass.ToString(180.0f * fAreaNeededForBucket / (float)System.Math.PI)));
        }

        #endregion Internal methods

        #region Protected methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (null != this.components))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // DiggingSettingsForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DiggingSettingsForm";
            this.Text = "DiggingSettingsForm";
            this.ResumeLayout(false);
        }

        #endregion Protected methods
    }
}
