/*
 * Lists the height-alarm values that are not yet stored for the current excavator and bucket, one
 * row per missing value. Select opens the length form for the chosen row, passing both the row
 * index and its text. When nothing is missing, the form opens the digging sound settings form and
 * closes itself instead. UpdateValues clears and rebuilds the list, so the same skip can happen
 * after a value has been set.
 */
namespace TorlaLin.Forms.Digging.DiggingSettings.HeightAlarm
{
    using ZalriVia;
    using TorlaLin;
    using TorlaLin.Controls;
    using TorlaLin.DrawingClasses.GraphicClasses;
    using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class TellWharToDoWhenValuesNotSetHeightAlarmForm : ZalriViaForm
    {
        private PictureBoxButton SelectButton;
        private PictureBoxButton BackButton;
        private OneColumnListBox SettingsListBox;
        private ZalriVia.Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
        private IContainer components;

        /// <summary>
        /// mainMenuForm is set before window settings and setup, both of which read it.
        /// </summary>
        public TellWharToDoWhenValuesNotSetHeightAlarmForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
        {
            this.InitializeComponent();
            base.mainMenuForm = mainMenuFormIncoming;
            base.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.AddControlsAndCreateObjects();
        }

        public override void DisposeAndClose()
        {
            // Null checks let this run after a partial setup. Handlers are detached and controls
            // released before CloseAndDispose.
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
            if (base.PictureBox_ZalriViaForm != null)
            {
                base.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (this.SelectButton != null)
            {
                this.SelectButton.Pressed -= new EventHandler(this.SelectButton_Pressed);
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
            if (base.PictureBox_ZalriViaForm != null)
            {
                base.PictureBox_ZalriViaForm.Dispose();
            }
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        public override void AddControlsAndCreateObjects()
        {
            try
            {
                base.mainMenuForm.ex.DiggingSettingsCheck();
                this.topLevelDiggingModeEnum = base.mainMenuForm.ex.GetDiggingMode;
                this.ButtonSettings();
                this.LabelSettings();
                this.ListBoxSettings();
            }
            catch (OutOfMemoryException exception)
            {
                // After an out-of-memory error, memory use is shown, collection and finalizers are
                // forced, and setup is retried by calling this method again.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                exception.ToString();
                this.AddControlsAndCreateObjects();
            }
        }

        private void ButtonSettings()
        {
            this.BackButton = base.mainMenuForm.gmc.buttonMet.GetRegularBackButton(base.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
            this.SelectButton = base.mainMenuForm.gmc.buttonMet.GetEditButton(base.mainMenuForm, this);
            // Whether Select is shown comes from the shared graphic parameters.
            this.SelectButton.Visible = base.mainMenuForm.graphicParameters.SelectButtonVisible;
            this.SelectButton.Pressed += new EventHandler(this.SelectButton_Pressed);
        }

        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            // The index counts only the rows that were listed, so the same index can mean
            // different settings. For example, if the height value is stored but the arm value is
            // missing, row 0 is the arm row. The item name identifies which row was chosen.
            HeightAlarmLengthForm form = new HeightAlarmLengthForm(base.mainMenuForm, this.SettingsListBox.SelectedIndex, this.SettingsListBox.ItemName(this.SettingsListBox.SelectedIndex)) {
                Visible = true
            };
            form.Activate();
            this.DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Input is disabled before moving back to the height-alarm form, which is opened with
            // argument 0.
            this.Enabled = false;
            HeightAlarmForm form = new HeightAlarmForm(base.mainMenuForm, 0) {
                Visible = true
            };
            form.Activate();
            this.DisposeAndClose();
        }

        private void LabelSettings()
        {
            // Draws the to-do heading at 50, 50, scaled to the screen size.
            base.Graphics_ZalriViaForm.DrawString(base.mainMenuForm.allTextStrings.Digging_NeedsToBeDoneBeforeDigging, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f), new SolidBrush(base.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize((float) 50f), SizeAndLocationClass.AdjustToScreenSize((float) 50f));
        }

        private void ListBoxSettings()
        {
            this.SettingsListBox = new OneColumnListBox(this, false, base.mainMenuForm);
            this.SetContentsOfListBox();
        }

        private void SetContentsOfListBox()
        {
            // Each read reports through its return value whether a value is stored, and a false
            // result adds the matching row. The value returned in num is not used.
            float num = 0f;
            if (!base.mainMenuForm.ex.HeightAlarmReadHeightAlarmHeightLength(base.mainMenuForm.ex.GetCurrentExcavatorName, out num))
            {
                this.SettingsListBox.AddItem(base.mainMenuForm.allTextStrings.Digging_HeightHeightAlarm);
            }
            // The articulated-boom row is considered only when ReadArticBoomBool is true for this
            // excavator.
            if (base.mainMenuForm.ex.ReadArticBoomBool(base.mainMenuForm.ex.GetCurrentExcavatorName, base.mainMenuForm) && !base.mainMenuForm.ex.HeightAlarmReadHeightFromArticBoomHeightAlarmLength(base.mainMenuForm.ex.GetCurrentExcavatorName, out num))
            {
                this.SettingsListBox.AddItem(base.mainMenuForm.allTextStrings.Machine_HeightFromArticBoomHeightAlarm);
            }
            if (!base.mainMenuForm.ex.HeightAlarmReadHeightFromArmHeightAlarmLength(base.mainMenuForm.ex.GetCurrentExcavatorName, out num))
            {
                this.SettingsListBox.AddItem(base.mainMenuForm.allTextStrings.Machine_HeightFromArmHeightAlarm);
            }
            // The bucket-distance value is read for the current bucket, not for the excavator
            // name.
            if (!base.mainMenuForm.ex.ReadDistanceFromBucketHeightAlarmLength(base.mainMenuForm.ex.ReadCurrentBucket(), out num))
            {
                this.SettingsListBox.AddItem(base.mainMenuForm.allTextStrings.Machine_HeightDistanceFromBucketHeightAlarm);
            }
            // With no missing values, this form is replaced by the sound settings form, opened
            // with argument 1. During construction, this means the form closes before the caller
            // finishes creating it.
            if (this.SettingsListBox.NumberOfItems == 0)
            {
                DiggingSoundSettingsForm form = new DiggingSoundSettingsForm(base.mainMenuForm, 1) {
                    Visible = true
                };
                form.Activate();
                this.DisposeAndClose();
            }
            else
            {
                // Otherwise the first row is selected so Select has a valid index.
                this.SettingsListBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The list is emptied before the checks run again, so rows are not duplicated.
        /// </summary>
        public override void UpdateValues()
        {
            this.SettingsListBox.RemoveAllItems();
            this.SetContentsOfListBox();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets DPI-based scaling and a client size of 638 by 455 before layout resumes.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            base.ClientSize = new Size(0x27e, 0x1c7);
            base.Name = "DiggingSettingsForm";
            this.Text = "DiggingSettingsForm";
            this.ResumeLayout(false);
        }
    }
}
