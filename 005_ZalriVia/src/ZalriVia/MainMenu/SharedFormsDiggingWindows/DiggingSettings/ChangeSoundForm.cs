/*
 * Shows a list of four digging sound modes and stores the chosen one, as the name of a
 * SoundSetting value, in entry 19 of the shared digging settings. AddControlsAndCreateObjects
 * builds the buttons, a mode label and the list, and pre-selects the row that matches the stored
 * string. Pressing select writes the string for the chosen row, restarts the sensor chain and
 * shows a confirmation form that is handed a new PreferenceForm to go to. Pressing back opens
 * PreferenceForm directly and tears this form down. An OutOfMemoryException while building leads
 * to one cleanup, a garbage collection and a rebuild.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GraphicClasses;
using ZalriVia.DrawingClasses;

using ZalriVia.MainMenu.ZalriVia_GPS_Digging.DiggingWindows;
using CalriLio;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingSettings
{
	internal class ChangeSoundForm : ZalriViaForm
	{
        #region Add controls and images

        /// <summary>
        /// Disposed in Dispose only when disposing is true, that is from an explicit Dispose call
        /// rather than a finalizer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        PictureBoxButton BackButton;
        PictureBoxButton SelectButton;
        OneColumnListBox ExcavatorColorListBox;
        /// <summary>
        /// Set after the first OutOfMemoryException so that the rebuild is attempted once; a second
        /// failure is rethrown.
        /// </summary>
        private bool addControlsRetried;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ChangeSoundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DiggingToleranceForm";
            this.Text = "DiggingToleranceForm";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Standard window settings are applied before the controls are built, so the controls are
        /// created on an already configured form.
        /// </summary>
        internal ChangeSoundForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;

            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            this.AddControlsAndCreateObjects();

        }

        /// <summary>
        /// Disposes the buttons, the list and the picture box, detaches the button handlers, then
        /// closes the form through UseFulDisposeMethods.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (this.BackButton != null)
                this.BackButton.Dispose();

            if (this.SelectButton != null)
                this.SelectButton.Dispose();

            if (this.ExcavatorColorListBox != null)
                this.ExcavatorColorListBox.Dispose();

            if (this.PictureBox_ZalriViaForm != null)
                this.PictureBox_ZalriViaForm.Dispose();

            if (this.SelectButton != null)
                this.SelectButton.Pressed -= new EventHandler(this.SelectButton_Pressed);

            if (this.BackButton != null)
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);

            if (this.BackButton != null)
                this.BackButton.Dispose();

            if (this.SelectButton != null)
                this.SelectButton.Dispose();

            if (this.ExcavatorColorListBox != null)
                this.ExcavatorColorListBox.Dispose();

            if (this.PictureBox_ZalriViaForm != null)
                this.PictureBox_ZalriViaForm.Dispose();

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        internal override void AddControlsAndCreateObjects()
        {
            // Each of these steps may leave partly built controls behind, which the catch block
            // releases before the rebuild.
            try
            {
                this.ButtonSettings();
                this.LabelSettings();
                this.ExcavatorColorListBoxSettings();
            }
            catch (OutOfMemoryException exceptionForDebugging)
            {
                // After a collection the whole build runs again from the start. If memory is still
                // short, the exception is passed on.
                if (this.addControlsRetried)
                    throw;
                this.addControlsRetried = true;

                // Each control is detached, disposed and set to null, so the rebuild creates fresh
                // controls and the null checks in DisposeAndClose skip released ones.
                if (this.SelectButton != null)
                {
                    this.SelectButton.Pressed -= new EventHandler(this.SelectButton_Pressed);
                    this.SelectButton.Dispose();
                    this.SelectButton = null;
                }

                if (this.BackButton != null)
                {
                    this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
                    this.BackButton.Dispose();
                    this.BackButton = null;
                }

                if (this.ExcavatorColorListBox != null)
                {
                    this.ExcavatorColorListBox.Dispose();
                    this.ExcavatorColorListBox = null;
                }

                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());
                // Collect followed by WaitForPendingFinalizers lets finalizers release their
                // memory before the retry starts.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();

                exceptionForDebugging.ToString();
                // Recursive retry; because addControlsRetried is now true, a second
                // OutOfMemoryException leaves through the throw above.
                this.AddControlsAndCreateObjects();
            }

        }

        private void LabelSettings()
        {
            // The current machine mode is drawn straight onto the form's Graphics, offset from the
            // form's location, rather than placed in a label control.
            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        private void ButtonSettings()
        {
            SelectButton = this.mainMenuForm.gmc.buttonMet.GetRegularUseButton(this.mainMenuForm, this);
            this.SelectButton.Pressed += new EventHandler(SelectButton_Pressed);

            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
        }

        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            // The highlighted row becomes the chosen item; its index from 0 to 3 picks which
            // SoundSetting name is stored, in the order the rows were added.
            ExcavatorColorListBox.ChosenItem = ExcavatorColorListBox.SelectedIndex;

            // An index outside 0 to 3 matches no case, and then nothing is written.
            switch (this.ExcavatorColorListBox.ChosenItem)
            { 
                case 0:
                    // ReturnPath_SharedDiggingSettings(19, ...) returns the storage path and fills
                    // the two out fields on ex; bLengthMeasurement is then passed straight back
                    // into the store call.
                    this.mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(19, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, SoundSetting.SoundWhenBelowTarget.ToString());
                    break;
                case 1:
                    this.mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(19, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, SoundSetting.SoundWhenOnTarget.ToString());
                    break;
                case 2:
                    this.mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(19, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, SoundSetting.NoSound.ToString());
                    break;
                case 3:
                    this.mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(19, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, SoundSetting.SoundBothBelowAndOn.ToString());
                    break;
            }

            //Restart serialPortSupervisor
            this.mainMenuForm.serialPortSupervisor.START_SENSOR_CHAIN();

            // The confirmation form receives this form, the destination form and the chosen row's
            // text.
            ZalriViaForm goToForm = new PreferenceForm(mainMenuForm);
            TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, goToForm, this.mainMenuForm, ExcavatorColorListBox.ItemName(ExcavatorColorListBox.SelectedIndex), this.mainMenuForm.allTextStrings.Navigation_Choose);
            tellThingsHaveBeenChosenForm.Visible = true; 
            tellThingsHaveBeenChosenForm.Activate();

        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabled at once, so no further presses are handled while the next form opens.
            this.Enabled = false;

            ZalriViaForm goToForm = new PreferenceForm(this.mainMenuForm);
            goToForm.Visible = true; 
            goToForm.Activate();

            DisposeAndClose();
        }


        private void ExcavatorColorListBoxSettings()
        {
            // The order of rows here fixes the indexes used by CheckRightBox and
            // SelectButton_Pressed: 0 below target, 1 on target, 2 no sound, 3 both.
            this.ExcavatorColorListBox = new OneColumnListBox(this, this.mainMenuForm.allTextStrings.Digging_ChangeSound, this.mainMenuForm.allTextStrings.Bucket_NoBucketsText, this.mainMenuForm);
            this.ExcavatorColorListBox.AddItem(mainMenuForm.allTextStrings.Digging_SoundBelowTarget);
            this.ExcavatorColorListBox.AddItem(mainMenuForm.allTextStrings.Digging_SoundOnTarget);
            this.ExcavatorColorListBox.AddItem(mainMenuForm.allTextStrings.Digging_NoSound);
            this.ExcavatorColorListBox.AddItem(mainMenuForm.allTextStrings.Digging_SoundBelowTarget + " + " + mainMenuForm.allTextStrings.Digging_SoundOnTarget);
            // Row 0 is selected first; CheckRightBox then sets ChosenItem from the stored value,
            // and the next step moves the selection to that row.
            this.ExcavatorColorListBox.SelectedIndex = 0;

            this.CheckRightBox();

            this.ExcavatorColorListBox.SelectedIndex = this.ExcavatorColorListBox.ChosenItem;

        }

        /// <summary>
        /// Reads the stored string again for each comparison, up to four times, and compares it
        /// with each SoundSetting name in turn; if none match, ChosenItem keeps the value it
        /// already had.
        /// </summary>
        private void CheckRightBox()
        {
            if (this.mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(19, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) == SoundSetting.SoundWhenBelowTarget.ToString())
                this.ExcavatorColorListBox.ChosenItem = 0;
            else if (this.mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(19, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) == SoundSetting.SoundWhenOnTarget.ToString())
                this.ExcavatorColorListBox.ChosenItem = 1;
            else if (this.mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(19, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) == SoundSetting.NoSound.ToString())
                this.ExcavatorColorListBox.ChosenItem = 2;
            else if (this.mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(19, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) == SoundSetting.SoundBothBelowAndOn.ToString())
                this.ExcavatorColorListBox.ChosenItem = 3;
        }

        #endregion 

	}
}
