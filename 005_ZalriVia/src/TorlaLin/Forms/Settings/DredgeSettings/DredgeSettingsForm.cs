/*
 * Shows the dredge settings screen as a two-column list. The rows hold the dredge/breaker on/off
 * state and the bucket angle used for dredging, both read from the current excavator's stored
 * settings. Select opens the editor for the highlighted row, and Back returns to PreferenceForm;
 * either way, the next form is shown before this one disposes itself. The row order built in
 * ListBoxSettings must match the indexes that SelectButton_Pressed switches on. Child editors pass
 * their row index back here, so the constructor can restore the selection.
 */
using ZalriVia;
using TorlaLin.Audio_Content;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.BusinessInformationStrings;
using TorlaLin.Forms.Commissioning;
using TorlaLin.Forms.Computation;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.Info;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Other;
using TorlaLin.Forms.Settings;
using TorlaLin.Forms.Settings.BucketSettings;
using TorlaLin.Forms.Settings.GuidanceSettings;
using TorlaLin.Forms.StartForms;
using TorlaLin.Forms.SystemCheck;
using TorlaLin.ManagementClasses;
using TorlaLin.SensorClasses;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TorlaLin.Forms.Settings.DredgeSettings
{
    public class DredgeSettingsForm : ZalriViaForm
    {
        private PictureBoxButton SelectButton;

        private PictureBoxButton BackButton;

        /// <summary>
        /// Set from the excavator's digging mode when the controls are built.
        /// </summary>
        private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;

        /// <summary>
        /// Passed on to BucketAngleDredgingForm when row 1 is edited.
        /// </summary>
        private int iModeSelectedIndex;

        private TwoColumnListBox SettingsListBox;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Restoring the selected row must come last, because SettingsListBox exists only after
        /// AddControlsAndCreateObjects has run ListBoxSettings.
        /// </summary>
        public DredgeSettingsForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSett, int iModeSelectedIndexIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            iModeSelectedIndex = iModeSelectedIndexIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
            SettingsListBox.SelectedIndex = iFirstSelectedIndexDiggSett;
        }

        /// <summary>
        /// Releases the buttons, list box and picture box, unhooks both Pressed handlers, then
        /// closes through UseFulDisposeMethods.CloseAndDispose. The null checks let it run on a
        /// partly built form.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (SelectButton != null)
            {
                SelectButton.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (SettingsListBox != null)
            {
                SettingsListBox.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (SelectButton != null)
            {
                SelectButton.Pressed -= new EventHandler(SelectButton_Pressed);
            }
            if (SelectButton != null)
            {
                SelectButton.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (SettingsListBox != null)
            {
                SettingsListBox.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// The settings check and the mode read run before any control is created. On
        /// OutOfMemoryException it shows the memory usage, forces a collection and calls itself
        /// again to rebuild.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.ex.DiggingSettingsCheck();
                topLevelDiggingModeEnum = mainMenuForm.ex.GetDiggingMode;
                ButtonSettings();
                LabelSettings();
                ListBoxSettings();
            }
            catch (OutOfMemoryException ex)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(forceFullCollection: false));
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                AddControlsAndCreateObjects();
            }
        }

        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
            SelectButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            // Whether the Select button appears at all comes from the shared graphic parameters.
            SelectButton.Visible = mainMenuForm.graphicParameters.SelectButtonVisible;
            SelectButton.Pressed += SelectButton_Pressed;
        }

        /// <summary>
        /// Row 0 opens the on/off editor for dredge/breaker, passing PlaneDigging and the row index
        /// so the editor can return to that row. Row 1 opens the bucket angle editor with the row
        /// and the mode index. Any other index does nothing and leaves this form open.
        /// </summary>
        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            switch (SettingsListBox.SelectedIndex)
            {
                case 0:
                    new ShowDredgeYesNoForm(mainMenuForm, Possible_Projects_OneDTwoD.PlaneDigging, SettingsListBox.SelectedIndex)
                    {
                        Visible = true
                    }.Activate();
                    DisposeAndClose();
                    break;
                case 1:
                    new BucketAngleDredgingForm(mainMenuForm, SettingsListBox.SelectedIndex, iModeSelectedIndex)
                    {
                        Visible = true
                    }.Activate();
                    DisposeAndClose();
                    break;
            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form first blocks further input while PreferenceForm is created and
            // this form is torn down.
            Enabled = false;
            new PreferenceForm(mainMenuForm)
            {
                Visible = true
            }.Activate();
            DisposeAndClose();
        }

        private void LabelSettings()
        {
            // Draws the current machine mode in the small font at the tracking-label offsets from
            // the form's location.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        private void ListBoxSettings()
        {
            // Each row is added as a label followed by its second-column value. Each
            // AddItemSecondColum call therefore fills the row just added.
            SettingsListBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.Digging_DredgingSettings, "", mainMenuForm);
            SettingsListBox.AddItem(mainMenuForm.allTextStrings.Navigation_Dredge + "/" + mainMenuForm.allTextStrings.Navigation_Breaker);
            // The second column of the first row shows On or Off, depending on the dredge flag
            // stored for the current excavator.
            if (mainMenuForm.ex.ReadBoolDredgeActive(mainMenuForm.ex.GetCurrentExcavatorName))
            {
                SettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Digging_On);
            }
            else
            {
                SettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Digging_Off);
            }
            SettingsListBox.AddItem(mainMenuForm.allTextStrings.Digging_BucketAngleDredging);
            // C# evaluates arguments left to right, so the path call runs before
            // DigSet_ReturnFloatValue reads bLengthMeasurement. The flag it receives is therefore
            // the one just written through the out parameter. The stored value is converted from
            // radians to degrees: 0.5 gives 180 × 0.5 / 3.1415927 ≈ 28.648, which is then passed
            // through ReturnStringWithTwoDecimals.
            SettingsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithTwoDecimals(ZalriVia.ZalriVia_ConvertClass.ToString(180f * mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(25, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) / 3.1415927f)));
        }

        /// <summary>
        /// Designer dispose pattern: the components container is released only on explicit
        /// disposal.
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
        /// Designer layout: 96 DPI autoscaling, scrolling enabled, and a 638 by 455 client area.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            AutoScroll = true;
            base.ClientSize = new System.Drawing.Size(638, 455);
            base.Name = "DiggingSettingsForm";
            base.Text = "DiggingSettingsForm";
            ResumeLayout(false);
        }
    }
}
