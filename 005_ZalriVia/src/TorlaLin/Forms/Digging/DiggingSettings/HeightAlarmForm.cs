/*
 * Shows the height alarm settings as a two-column list, with a setting name on the left and its
 * stored value on the right. The rows are: alarm on/off, alarm height, height from the articulated
 * boom (only when the current machine reports one), height from the arm, and distance from the
 * bucket. A length that cannot be read is shown as "-". Edit opens the on/off form for row 0 and
 * the length form for any other row, then closes this form. Back checks, when the alarm is on,
 * that every length the machine type needs can be read. It opens a form telling the user what to
 * do for the first length it cannot read, and opens PreferenceForm otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TorlaLin.Forms.MainMenu;
using ZalriVia;
using TorlaLin.Forms.Digging;
using TorlaLin.Controls;
using TorlaLin.Forms.Settings.MachineSettings.NewMachine;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Enums;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Digging.DiggingSettings;
using TorlaLin.Forms.Digging.DiggingSettings.HeightAlarm;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow;

namespace TorlaLin.Forms.Digging.DiggingSettings
{
    public partial class HeightAlarmForm : ZalriViaForm
    {
        // selcteted index vidarebehandlas i toppmenyn et nivå under, ikke ett nivå over slik som ellers
        private TorlaLin.Controls.PictureBoxButton SelectButton;
        private TorlaLin.Controls.PictureBoxButton BackButton;

        /// <summary>
        /// Row positions depend on the machine: with an articulated boom there are five rows and
        /// row 2 is the boom height; without one there are four rows and row 2 is the arm height.
        /// </summary>
        private TorlaLin.DrawingClasses.GraphicClasses.TwoColumnListBox SettingsListBox;

        private ZalriVia.Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
        /// <summary>
        /// Applied at the end of every list fill, so the selection is restored after an
        /// UpdateValues refresh as well.
        /// </summary>
        private int iFirstSelected;

        /// <summary>
        /// mainMenuForm is set before the window settings and the control setup, both of which read
        /// it.
        /// </summary>
        public HeightAlarmForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSett)
        {
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;
            this.iFirstSelected = iFirstSelectedIndexDiggSett;

            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();
        }


        /// <summary>
        /// Disposes the buttons, list and picture box, detaches the Pressed handlers and closes the
        /// form through CloseAndDispose.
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
            
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (SelectButton != null) { SelectButton.Pressed -= new EventHandler(SelectButton_Pressed); }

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
        /// ListBoxSettings runs last; its rows read settings that DiggingSettingsCheck has just
        /// prepared.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // Check settings stored. Read them, modify them, and store them.
                mainMenuForm.ex.DiggingSettingsCheck();
                // 1D no tilt/ned til venstre, 1D med tilt
                topLevelDiggingModeEnum = mainMenuForm.ex.GetDiggingMode;

                ButtonSettings();
                LabelSettings();
                ListBoxSettings();
            }
            catch (OutOfMemoryException except)
            {
                // On OutOfMemoryException the handler reports memory use, forces a collection and
                // reruns the whole setup recursively.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                except.ToString();
                AddControlsAndCreateObjects(); // and retry the original instructions
            }
        }


        /// <summary>
        /// Back and edit buttons come from the shared button factory; the edit button is shown or
        /// hidden by the global SelectButtonVisible parameter.
        /// </summary>
        private void ButtonSettings()
        {
            BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);            
                       
            SelectButton = this.mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            SelectButton.Visible = mainMenuForm.graphicParameters.SelectButtonVisible;
            SelectButton.Pressed += new EventHandler(SelectButton_Pressed);           
        }


        /// <summary>
        /// Clears all rows and fills them again from stored settings, so values changed elsewhere
        /// show up; SetContentsOfListBox reapplies the selection.
        /// </summary>
        public override void UpdateValues()
        {
            this.SettingsListBox.RemoveAllItems();
            SetContentsOfListBox();
        }


        /// <summary>
        /// Row 0 is the on/off setting, and any other row is a length. The length form gets the row
        /// index and the row's first-column name, so it works with either row layout. This form is
        /// closed after the next form opens.
        /// </summary>
        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            if (this.SettingsListBox.SelectedIndex == 0)
            {
                new HeightAlarmOnOffForm(this.mainMenuForm, this.SettingsListBox.SelectedIndex) { Visible = true }.Activate();
            }
            else
            {
                new HeightAlarmLengthForm(this.mainMenuForm, this.SettingsListBox.SelectedIndex, this.SettingsListBox.ItemName(this.SettingsListBox.SelectedIndex), "") { Visible = true }.Activate();
            }
            DisposeAndClose();
        }


        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabled first so a second press cannot start another check while this one runs.
            this.Enabled = false;

            float fTempHeightAlarmValue = 0;

            // Shared-settings index 20 is the same flag shown in row 0. When the alarm is off, no
            // lengths are checked and PreferenceForm opens directly.
            if (this.mainMenuForm.ex.DigSet_ReturnBoolValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(20, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement))
            {
                // artikulering
                if (this.mainMenuForm.ex.ReadArticBoomBool(this.mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm))
                {
                    // finnes der
                    if (!this.mainMenuForm.ex.HeightAlarmReadHeightAlarmHeightLength(this.mainMenuForm.ex.GetCurrentExcavatorName, out @fTempHeightAlarmValue))
                    {
                        // The else-if chain stops at the first length that cannot be read, so at
                        // most one instruction form opens. Only the bool results are used; the
                        // value written to fTempHeightAlarmValue is ignored.
                        new TellWharToDoWhenValuesNotSetHeightAlarmForm(this.mainMenuForm) { Visible = true }.Activate();
                    }
                    // finnes der
                    else if (!this.mainMenuForm.ex.HeightAlarmReadHeightFromArticBoomHeightAlarmLength(this.mainMenuForm.ex.GetCurrentExcavatorName, out @fTempHeightAlarmValue))
                    {
                        new TellWharToDoWhenValuesNotSetHeightAlarmForm(this.mainMenuForm) { Visible = true }.Activate();
                    }
                    // finnes der
                    else if (!this.mainMenuForm.ex.HeightAlarmReadHeightFromArmHeightAlarmLength(this.mainMenuForm.ex.GetCurrentExcavatorName, out  @fTempHeightAlarmValue))
                    {
                        new TellWharToDoWhenValuesNotSetHeightAlarmForm(this.mainMenuForm) { Visible = true }.Activate();
                    }
                    else if (!this.mainMenuForm.ex.ReadDistanceFromBucketHeightAlarmLength(this.mainMenuForm.ex.ReadCurrentBucket(), out fTempHeightAlarmValue))
                    {
                        new TellWharToDoWhenValuesNotSetHeightAlarmForm(this.mainMenuForm) { Visible = true }.Activate();
                    }
                    else
                    {
                        new PreferenceForm(this.mainMenuForm) { Visible = true }.Activate();
                    }
                }
                // tilsvarende maskin uten artikulering
                else
                {
                    // finnes der
                    if (!this.mainMenuForm.ex.HeightAlarmReadHeightAlarmHeightLength(this.mainMenuForm.ex.GetCurrentExcavatorName, out @fTempHeightAlarmValue))
                    {
                        // A machine without an articulated boom is checked only for the alarm
                        // height and the bucket distance.
                        new TellWharToDoWhenValuesNotSetHeightAlarmForm(this.mainMenuForm) { Visible = true }.Activate();
                    }
                    else if (!this.mainMenuForm.ex.ReadDistanceFromBucketHeightAlarmLength(this.mainMenuForm.ex.ReadCurrentBucket(), out fTempHeightAlarmValue))
                    {
                        new TellWharToDoWhenValuesNotSetHeightAlarmForm(this.mainMenuForm) { Visible = true }.Activate();
                    }
                    else
                    {
                        new PreferenceForm(this.mainMenuForm) { Visible = true }.Activate();
                    }
                }
            }
            else
            {
                new PreferenceForm(this.mainMenuForm) { Visible = true }.Activate();
            }
            // Every branch above has opened exactly one next form, and this form is closed
            // afterwards.
            DisposeAndClose();
        }


        /// <summary>
        /// Draws only the mode text for the current machine, offset from the form location.
        /// </summary>
        private void LabelSettings()
        {
            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                          SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                          new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                            this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                            this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        /// <summary>
        /// Creates the list and fills it; UpdateValues reuses the same fill after clearing.
        /// </summary>
        private void ListBoxSettings()
        {
            SettingsListBox = new TwoColumnListBox(this, mainMenuForm);
            this.SetContentsOfListBox();
        }

        /// <summary>
        /// Each AddItem is followed by exactly one AddItemSecondColum so the two columns stay
        /// paired row by row. A length that reads successfully is shown with two decimals and the
        /// unit abbreviation, and a failed read shows "-".
        /// </summary>
        private void SetContentsOfListBox()
        {
            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_HeightAlarm);
            if (this.mainMenuForm.ex.DigSet_ReturnBoolValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(20, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement))
            {
                this.SettingsListBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Digging_On);
            }
            else
            {
                this.SettingsListBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Digging_Off);
            }

            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_HeightHeightAlarm);
            float fTempHeightAlarmValue = 0;
            // The alarm height and the boom and arm heights are read per excavator name.
            if (this.mainMenuForm.ex.HeightAlarmReadHeightAlarmHeightLength(this.mainMenuForm.ex.GetCurrentExcavatorName, out fTempHeightAlarmValue))
            {
                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fTempHeightAlarmValue.ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            }
            else
            {
                this.SettingsListBox.AddItemSecondColum("-");
            }

            float fTempHeightFAMValue = 0;
            float fTempHeightDFBValue = 0;
            if (this.mainMenuForm.ex.ReadArticBoomBool(this.mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm))
            {
                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Machine_HeightFromArticBoomHeightAlarm);
                float fTempHeightFromArticBoomValue = 0;
                if (this.mainMenuForm.ex.HeightAlarmReadHeightFromArticBoomHeightAlarmLength(this.mainMenuForm.ex.GetCurrentExcavatorName, out fTempHeightFromArticBoomValue))
                {
                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fTempHeightFromArticBoomValue.ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                }
                else
                {
                    this.SettingsListBox.AddItemSecondColum("-");
                }
            }
            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Machine_HeightFromArmHeightAlarm);
            fTempHeightFAMValue = 0;
            if (this.mainMenuForm.ex.HeightAlarmReadHeightFromArmHeightAlarmLength(this.mainMenuForm.ex.GetCurrentExcavatorName, out fTempHeightFAMValue))
            {
                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fTempHeightFAMValue.ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            }
            else
            {
                this.SettingsListBox.AddItemSecondColum("-");
            }
            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Machine_HeightDistanceFromBucketHeightAlarm);
            fTempHeightDFBValue = 0;
            // The bucket distance is read for the current bucket, not for the excavator name.
            if (this.mainMenuForm.ex.ReadDistanceFromBucketHeightAlarmLength(this.mainMenuForm.ex.ReadCurrentBucket(), out fTempHeightDFBValue))
            {
                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fTempHeightDFBValue.ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            }
            else
            {
                this.SettingsListBox.AddItemSecondColum("-");
            }

            // Set after all rows exist so the index refers to the final layout.
            SettingsListBox.SelectedIndex = iFirstSelected;
        }
    }
}
