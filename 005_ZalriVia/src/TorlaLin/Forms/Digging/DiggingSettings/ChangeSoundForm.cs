/*
 * Lets the user choose when the digging sound plays: below target, on target, never, or both. The
 * stored choice is a SoundSetting name kept as text in the shared digging settings, and the list
 * opens on the row whose name matches that text. Select writes the new name, restarts the sensor
 * chain and passes a new PreferenceForm to a confirmation form. Back returns to PreferenceForm and
 * closes this form. Row positions and the write and read mappings must stay in the same order.
 */
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow;

namespace TorlaLin.Forms.Digging.DiggingSettings
{
    public partial class ChangeSoundForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        private PictureBoxButton SelectButton;

        private OneColumnListBox ExcavatorColorListBox;
        /// <summary>
        /// Set by the first OutOfMemoryException in AddControlsAndCreateObjects, so that a second
        /// one is rethrown rather than retried. It is never cleared, so at most one retry happens
        /// during the form's life.
        /// </summary>
        private bool bRetriedAfterOutOfMemory;

        /// <summary>
        /// mainMenuForm is assigned before the window settings and control building, since both
        /// read it.
        /// </summary>
        public ChangeSoundForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            // Fill the whole screen
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this as ZalriViaForm);
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Releases the controls, detaches both button handlers and closes the form through
        /// UseFulDisposeMethods. The null checks let it run after a build that stopped early, or
        /// after the retry cleanup cleared the fields.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null) { BackButton.Dispose(); }
            if (SelectButton != null) { SelectButton.Dispose(); }
            if (ExcavatorColorListBox != null) { ExcavatorColorListBox.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (SelectButton != null) { SelectButton.Pressed -= new EventHandler(SelectButton_Pressed); }
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (SelectButton != null) { SelectButton.Dispose(); }
            if (ExcavatorColorListBox != null) { ExcavatorColorListBox.Dispose();}
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// On OutOfMemoryException the user sees the total memory, a full collection and finalizer
        /// wait run, and the whole build starts again, once; a second one is passed on.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            // Adding buttons
            try
            {
                ButtonSettings();
                LabelSettings();

                ExcavatorColorListBoxSettings();
            }
            catch (OutOfMemoryException e)
            {
                if (bRetriedAfterOutOfMemory) { throw; }
                bRetriedAfterOutOfMemory = true;
                // Detaching, disposing and nulling what the failed pass built keeps the retry from
                // attaching a second Pressed handler to a button or leaving an unreferenced list
                // behind. Controls not yet created are still null and are skipped.
                if (SelectButton != null) { SelectButton.Pressed -= new EventHandler(SelectButton_Pressed); SelectButton.Dispose(); SelectButton = null; }
                if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); BackButton.Dispose(); BackButton = null; }
                if (ExcavatorColorListBox != null) { ExcavatorColorListBox.Dispose(); ExcavatorColorListBox = null; }
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                e.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Draws the machine mode text onto the form's graphics surface at the form's location plus
        /// the offsets from graphicParameters, using a screen-scaled font.
        /// </summary>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        /// <summary>
        /// Only Select and Back exist here. Their handlers are attached here and detached in
        /// DisposeAndClose or in the retry cleanup.
        /// </summary>
        private void ButtonSettings()
        {
            // Select button
            SelectButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            SelectButton.Pressed += new EventHandler(SelectButton_Pressed);

            // Back button
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }

        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            // Disabled at once and not re-enabled in this method, so a second press cannot write
            // again while the next forms are being created.
            Enabled = false;

            // Store the selected named button index in the bucket box.
            ExcavatorColorListBox.ChosenItem = ExcavatorColorListBox.SelectedIndex;

            // Save it.
            switch (ExcavatorColorListBox.ChosenItem)
            {
                // Each case stores the enum member's name as text; for example, row 2 stores
                // SoundSetting.NoSound.ToString(). ReturnPath_SharedDiggingSettings fills
                // bLengthMeasurement through its out parameter, and C# evaluates arguments left to
                // right, so the second argument already holds the value that call set. An index
                // outside 0 to 3 writes nothing, yet the sensor chain is still restarted and the
                // confirmation still shown.
                case 0:
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)ShowProperty.setting_sound, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, SoundSetting.SoundWhenBelowTarget.ToString());
                    break;
                case 1:
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)ShowProperty.setting_sound, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, SoundSetting.SoundWhenOnTarget.ToString());
                    break;
                case 2:
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)ShowProperty.setting_sound, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, SoundSetting.NoSound.ToString());
                    break;
                case 3:                                                      
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)ShowProperty.setting_sound, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, SoundSetting.SoundBothBelowAndOn .ToString());
                    break;
            }

            // Restart the sensor chain.
            mainMenuForm.serialPortSupervisor.START_SENSOR_CHAIN();

            // Loads next window
            ZalriViaForm nextForm = new PreferenceForm(mainMenuForm);

            // Tells the user which box has chosen
            new TellThingsHaveBeenChosenForm(this, nextForm, mainMenuForm, ExcavatorColorListBox.ItemName(ExcavatorColorListBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
        }

        // Method is modified to also clean up resources
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;

            // The preference window is shown and activated before this form is closed.
            new PreferenceForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }

        // Method to create and fill the list box
        private void ExcavatorColorListBoxSettings()
        {
            // Making instance of class and setting its title
            ExcavatorColorListBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Digging_ChangeSound, mainMenuForm.allTextStrings.Bucket_NoBucketsText, mainMenuForm);

            // Names of all boxes (items)
            ExcavatorColorListBox.AddItem(mainMenuForm.allTextStrings.Digging_SoundBelowTarget);
            ExcavatorColorListBox.AddItem(mainMenuForm.allTextStrings.Digging_SoundOnTarget);
            ExcavatorColorListBox.AddItem(mainMenuForm.allTextStrings.Digging_NoSound);
            // The fourth label joins the below-target and on-target texts with " + ". The rows map
            // in order to SoundWhenBelowTarget, SoundWhenOnTarget, NoSound and
            // SoundBothBelowAndOn.
            ExcavatorColorListBox.AddItem(mainMenuForm.allTextStrings.Digging_SoundBelowTarget +" + "+ mainMenuForm.allTextStrings.Digging_SoundOnTarget);

            // Default selection
            ExcavatorColorListBox.SelectedIndex = 0;

            // Check right box
            CheckRightBox();

            // Uppdate which one is selected
            ExcavatorColorListBox.SelectedIndex = ExcavatorColorListBox.ChosenItem;
        }

        /// <summary>
        /// Compares the stored text with each SoundSetting name in row order, reads the setting
        /// again for every comparison, and stops at the first match. For example, text equal to
        /// SoundSetting.SoundWhenOnTarget.ToString() fails the first test and sets ChosenItem to 1.
        /// The comparison is exact, so text that matches no name leaves ChosenItem unchanged.
        /// </summary>
        private void CheckRightBox()
        {
            if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)ShowProperty.setting_sound, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == SoundSetting.SoundWhenBelowTarget.ToString())
            {
                ExcavatorColorListBox.ChosenItem = 0;
            }
            else if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)ShowProperty.setting_sound, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == SoundSetting.SoundWhenOnTarget.ToString())
            {
                ExcavatorColorListBox.ChosenItem = 1;
            }
            else if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)ShowProperty.setting_sound, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == SoundSetting.NoSound.ToString())
            {
                ExcavatorColorListBox.ChosenItem = 2;
            }
            else if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)ShowProperty.setting_sound, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == SoundSetting.SoundBothBelowAndOn.ToString())
            {
                ExcavatorColorListBox.ChosenItem = 3;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose. The finalizer path goes
            // straight to the base class.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private IContainer components;

        /// <summary>
        /// Sets a 638 by 455 client size for a 96 DPI design. The constructor's window settings run
        /// after this.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();

            // This line sets the DPI
            AutoScaleDimensions = new SizeF(96, 96);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;

            // Size

            ClientSize = new Size(638, 455);
            Name = "DiggingToleranceForm";
            Text = "DiggingToleranceForm";
            ResumeLayout(false);
        }

        #endregion
    }
}
