/*
 * Lists the height alarm lengths that still cannot be read for the current excavator and bucket,
 * under a heading saying they must be set before digging. Setup runs the digging settings check,
 * reads the digging mode, creates the buttons, draws the heading and fills the list. Edit opens
 * `HeightAlarmLengthForm` for the highlighted row, and Back returns to `HeightAlarmForm`. If no
 * length is missing, the form opens `DiggingSoundSettingsForm` and closes itself. `UpdateValues`
 * rebuilds the list so rows that have since been set drop out.
 */
using System.Windows.Forms;
using System.Drawing;
using System;
using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows
{
    internal class TellWharToDoWhenValuesNotSetHeightAlarmForm : ZalriViaForm
    {
        private PictureBoxButton SelectButton;
        private PictureBoxButton BackButton;
        private OneColumnListBox SettingsListBox;
        /// <summary>
        /// Set from `GetDiggingMode` during setup, after `DiggingSettingsCheck` has run.
        /// </summary>
        private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
        private System.ComponentModel.IContainer components;

        internal TellWharToDoWhenValuesNotSetHeightAlarmForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }

        internal override void DisposeAndClose()
        {
            if (SelectButton != null)
            {
                this.SelectButton.Dispose();
            }
            if (BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (SettingsListBox != null)
            {
                SettingsListBox.Dispose();
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
                this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            if (SelectButton != null)
                this.SelectButton.Pressed -= new System.EventHandler(this.SelectButton_Pressed);
            if (this.SelectButton != null)
                this.SelectButton.Dispose();
            if (this.BackButton != null)
                this.BackButton.Dispose();
            if (SettingsListBox != null)
            {
                SettingsListBox.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // The check runs before the mode is read, so `GetDiggingMode` reflects its result.
                mainMenuForm.ex.DiggingSettingsCheck();
                topLevelDiggingModeEnum = mainMenuForm.ex.GetDiggingMode;

                ButtonSettings();
                LabelSettings();
                ListBoxSettings();
            }
            catch (OutOfMemoryException ex)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                AddControlsAndCreateObjects();
            }


        }
        private void ButtonSettings()
        {
            this.BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);

            this.SelectButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            // The edit button's visibility comes from the shared graphic parameters rather than
            // being fixed.
            this.SelectButton.Visible = mainMenuForm.graphicParameters.SelectButtonVisible;
            this.SelectButton.Pressed += new System.EventHandler(this.SelectButton_Pressed);
        }
        private void SelectButton_Pressed(Object sender, EventArgs e)
        {
            // Passes both the row index and the row text, because the index depends on which rows
            // were added. For example, if the height alarm length is readable but the arm length
            // is not, the arm row is row 0.
            new DiggingSettings.HeightAlarmLengthForm(this.mainMenuForm, SettingsListBox.SelectedIndex, SettingsListBox.ItemName(SettingsListBox.SelectedIndex)) { Visible = true }.Activate();
            DisposeAndClose();
        }
        private void BackButton_Pressed(Object sender, EventArgs e)
        {

            this.Enabled = false;
            // Returns to the height alarm form, opened with index 0.
            new HeightAlarmForm(this.mainMenuForm, 0) { Visible = true }.Activate();
            DisposeAndClose();
        }
        private void LabelSettings()
        {
            // The heading is drawn directly on the form at 50,50 after screen scaling, in a
            // 24-point font.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_NeedsToBeDoneBeforeDigging, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(50f), SizeAndLocationClass.AdjustToScreenSize(50f));
        }
        private void ListBoxSettings()
        {
            SettingsListBox = new OneColumnListBox(this, false, mainMenuForm);

            SetContentsOfListBox();
        }

        /// <summary>
        /// Each read method returns a bool and puts a value into `fTemp`. Only the bool is used: a
        /// row is added when the read returns false.
        /// </summary>
        private void SetContentsOfListBox()
        {
            float fTemp = 0;


            if (!mainMenuForm.ex.HeightAlarmReadHeightAlarmHeightLength(mainMenuForm.ex.GetCurrentExcavatorName, out fTemp))
            {
                SettingsListBox.AddItem(mainMenuForm.allTextStrings.Digging_HeightHeightAlarm);
            }

            // The articulated-boom row is added only when the excavator has that boom and its
            // length cannot be read.
            if ((mainMenuForm.ex.ReadArticBoomBool(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm)) && (!mainMenuForm.ex.HeightAlarmReadHeightFromArticBoomHeightAlarmLength(mainMenuForm.ex.GetCurrentExcavatorName, out fTemp)))
            {
                SettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_HeightFromArticBoomHeightAlarm);
            }

            if (!mainMenuForm.ex.HeightAlarmReadHeightFromArmHeightAlarmLength(mainMenuForm.ex.GetCurrentExcavatorName, out fTemp))
            {
                SettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_HeightFromArmHeightAlarm);
            }

            // Unlike the other reads, this one is keyed by the current bucket, not the excavator
            // name.
            if (!mainMenuForm.ex.ReadDistanceFromBucketHeightAlarmLength(mainMenuForm.ex.ReadCurrentBucket(), out fTemp))
            {
                SettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_HeightDistanceFromBucketHeightAlarm);
            }

            // With no rows, this opens `DiggingSoundSettingsForm` with 1 and disposes this form.
            // On the first build, that happens before this form's constructor returns.
            if (SettingsListBox.NumberOfItems == 0)
            {
                new DiggingSoundSettingsForm(mainMenuForm, 1) { Visible = true }.Activate();
                DisposeAndClose();
            }
            else
            {
                // Highlights the first row so Edit always has a target.
                SettingsListBox.SelectedIndex = 0;
            }

        }
        /// <summary>
        /// Clears the list and refills it with the same rules, so it shows only the lengths still
        /// missing.
        /// </summary>
        internal override void UpdateValues()
        {
            SettingsListBox.RemoveAllItems();
            SetContentsOfListBox();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            //Clean up not done automatically if disposing==false, 
            //because at that time, the components are already out of scope
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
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
        #endregion
    }
}
