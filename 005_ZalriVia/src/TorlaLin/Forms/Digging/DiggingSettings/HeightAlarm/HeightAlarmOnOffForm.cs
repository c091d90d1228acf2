/*
 * Shows an On/Off list for the height alarm and saves the pick as the shared digging setting at
 * index 20. The list holds On at index 0 and Off at index 1 and is preselected from the stored
 * value. The constructor used decides the flow. With a list index, saving goes to HeightAlarmForm
 * by way of TellThingsHaveBeenChosenForm. Without one, the form returns straight to
 * DiggingWarningsForm. Back leaves the setting unchanged.
 */
using System;
using System.Windows.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using System.Drawing;
using ZalriVia;

namespace TorlaLin.Forms.Digging.DiggingSettings.HeightAlarm
{
    public class HeightAlarmOnOffForm : ZalriViaForm
    {

        private PictureBoxButton BackButton;
 
        private PictureBoxButton SelectButton;

        private ZalriViaForm NextForm;

        private OneColumnListBox FocusChoicesListBox;

        /// <summary>
        /// Passed back to HeightAlarmForm. The one-argument constructor leaves it 0, and that path
        /// never builds HeightAlarmForm.
        /// </summary>
        int iFirstSelectedIndexDiggSett;

        /// <summary>
        /// True only through the one-argument constructor; it makes DiggingWarningsForm the return
        /// target for both Select and Back.
        /// </summary>
        private bool bFromDiggingWarningsForm;

        private System.ComponentModel.IContainer components = null;


        public HeightAlarmOnOffForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSettIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();
        }

        public HeightAlarmOnOffForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            bFromDiggingWarningsForm = true;

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();
        }

        private void LabelSettings()
        { 
            // Draws the machine mode text at the tracking-label position on the form graphics.
            Graphics_ZalriViaForm.DrawString(
                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),  new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop); 
        }

        /// <summary>
        /// Disposes the buttons, list box and picture box behind null checks, detaches both
        /// handlers, then closes through UseFulDisposeMethods.CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton     != null) { BackButton.Dispose();     }
            if (SelectButton   != null) { SelectButton.Dispose();   }
            if (FocusChoicesListBox != null) { FocusChoicesListBox.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

            if (SelectButton   != null) { SelectButton.Pressed   -= SelectButton_Pressed;   }
            if (BackButton     != null) { BackButton.Pressed     -= BackButton_Pressed;     }

            if (BackButton     != null) { BackButton.Dispose();     }
            if (SelectButton   != null) { SelectButton.Dispose();   }
            if (FocusChoicesListBox != null) { FocusChoicesListBox.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Buttons, label and list are built in that order. On OutOfMemoryException the heap is
        /// collected and the setup is called again.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                ButtonSettings();
                LabelSettings();
                FocusChoicesListBoxSettings(); 
            }
            catch (OutOfMemoryException memControlObjectsException)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));

                GC.Collect();
                GC.WaitForPendingFinalizers();

                memControlObjectsException.ToString();

                AddControlsAndCreateObjects();
            }
        }

        private void ButtonSettings()
        {
            //Makes the select button
            SelectButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            SelectButton.Pressed += SelectButton_Pressed;

            //Makes the back button
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
        }

        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            //Stores which box that is marked 
            FocusChoicesListBox.ChosenItem = FocusChoicesListBox.SelectedIndex;

            // Index 0 (On) stores true and index 1 (Off) stores false at shared setting 20; any
            // other index stores nothing. The out arguments of ReturnPath_SharedDiggingSettings
            // write into fields of mainMenuForm.ex.
            switch (FocusChoicesListBox.ChosenItem)
            {
                case 0: mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(20, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true); break;
                case 1: mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(20, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false); break;
            }

            if (!bFromDiggingWarningsForm)
            {
                // This form is not closed here. It and the new HeightAlarmForm go to
                // TellThingsHaveBeenChosenForm, together with the text of the selected row.
                NextForm = new HeightAlarmForm(mainMenuForm, iFirstSelectedIndexDiggSett);

                TellThingsHaveBeenChosenForm chosenForm = new TellThingsHaveBeenChosenForm(this, NextForm, mainMenuForm, mainMenuForm.allTextStrings.Digging_HeightAlarm, FocusChoicesListBox.ItemName(FocusChoicesListBox.SelectedIndex));
                chosenForm.Visible = true;
                chosenForm.Activate();
            }
            else
            {
                // From the warnings flow the confirmation screen is skipped: DiggingWarningsForm
                // is shown, display errors are swallowed, and this form closes.
                NextForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
                
                try
                {
                    NextForm.Visible = true;

                    NextForm.Activate();
                }
                catch { };

                this.DisposeAndClose();
            }
        }

        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
	    // Back writes nothing. It shows the return screen chosen by bFromDiggingWarningsForm and
	    // then closes this form.
	    this.Enabled = false;

            if (!bFromDiggingWarningsForm)
            {
                HeightAlarmForm heightAlarmForm = new HeightAlarmForm(mainMenuForm, iFirstSelectedIndexDiggSett);
                heightAlarmForm.Visible = true;
                heightAlarmForm.Activate();
            }
            else
            {
                DiggingWarningsForm diggingMenu = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");

                try
                {
                    diggingMenu.Visible = true;

                    diggingMenu.Activate();
                }
                catch { };

            }

            this.DisposeAndClose();
        }

        private void FocusChoicesListBoxSettings()
        {
            // The list box gets the height-alarm title. Both rows are added before CheckRightBox,
            // so the preselected index exists.
            FocusChoicesListBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Digging_HeightAlarm, mainMenuForm.allTextStrings.Bucket_NoBucketsText, mainMenuForm);

            FocusChoicesListBox.AddItem(mainMenuForm.allTextStrings.Digging_On);
            FocusChoicesListBox.AddItem(mainMenuForm.allTextStrings.Digging_Off);

            CheckRightBox();

            // Copies ChosenItem into SelectedIndex so the stored value appears highlighted.
            FocusChoicesListBox.SelectedIndex = FocusChoicesListBox.ChosenItem;
        }

        /// <summary>
        /// Reads shared setting 20: true maps to row 0 (On), anything else to row 1 (Off).
        /// </summary>
        private void CheckRightBox()
        {

            bool bGetDiggSetValue = false;

            if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(20, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), bGetDiggSetValue) == true)
            {
                FocusChoicesListBox.ChosenItem = 0;
            }
            else
            {
                FocusChoicesListBox.ChosenItem = 1;
            }
        }

        /// <summary>
        /// Designer pattern: components is released only on an explicit dispose, then the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fixed 638x455 client size with DPI scaling, set before SetStandardWindowSettings in both
        /// constructors.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DiggingToleranceForm";
            this.Text = "DiggingToleranceForm";
            this.ResumeLayout(false);
        }
    }
}
