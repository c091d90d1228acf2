/*
 * Shows a one-column list with two focus choices, the excavator and the bucket, and preselects the
 * row whose string matches the one stored in the shared digging settings under key 4. Pressing
 * Select writes the chosen row's string back to that same key. The constructor stores the main
 * menu form and the index it is given, applies the standard window settings, and then builds the
 * buttons, the tracking label and the list, in that order. Both buttons lead to a
 * TwoDGraphicSettingsForm built with the same index. Select passes that form and the chosen row's
 * text to a TellThingsHaveBeenChosenForm, while Back shows the new form at once and closes this
 * one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TorlaLin.Enums;
using TorlaLin.Controls;

using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms;

namespace TorlaLin.Forms.Digging.DiggingSettings
{
    /// <summary>
    /// The members here use mainMenuForm, Graphics_ZalriViaForm and PictureBox_ZalriViaForm from
    /// the ZalriViaForm base, and DisposeAndClose releases the picture box.
    /// </summary>
    public class DiggingFocusForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        private PictureBoxButton SelectButton;

        Possible_Projects_OneDTwoD topLevelDiggingModeEnum;

        private OneColumnListBox FocusChoicesListBox;

        /// <summary>
        /// The caller's index is passed on unchanged to the TwoDGraphicSettingsForm that either
        /// button creates, so the next form receives the same value.
        /// </summary>
        int iFirstSelectedIndexDiggSett;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// mainMenuForm is assigned before SetStandardWindowSettings and
        /// AddControlsAndCreateObjects, because both of them reach through it.
        /// </summary>
        public DiggingFocusForm(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeIncoming, int iFirstSelectedIndexDiggSettIncoming)
        {

            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            topLevelDiggingModeEnum = topLevelDiggingModeIncoming;
            iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();


        }

        /// <summary>
        /// Draws the current machine mode onto the form's graphics at a position offset from the
        /// form's location. The colour and distances come from graphicParameters, and the font is
        /// scaled to the screen size.
        /// </summary>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        /// <summary>
        /// Releases the buttons, the list and the picture box, unhooks both Pressed handlers, and
        /// finishes with CloseAndDispose on the form itself. Each step checks for null first, so it
        /// also works on a form whose construction stopped part way.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
                BackButton.Dispose();
            if (SelectButton != null)
                SelectButton.Dispose();

            if (FocusChoicesListBox != null)
                FocusChoicesListBox.Dispose();
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();

            if (SelectButton != null)
                SelectButton.Pressed -= new EventHandler(SelectButton_Pressed);

            if (BackButton != null)
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);

            if (BackButton != null)
                BackButton.Dispose();
            if (SelectButton != null)
                SelectButton.Dispose();

            if (FocusChoicesListBox != null)
                FocusChoicesListBox.Dispose();
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();


            global::ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Builds the form in a fixed order: buttons, then label, then list. On
        /// OutOfMemoryException it shows two message boxes (the second reports GC.GetTotalMemory),
        /// forces a collection, waits for finalizers and then calls itself again from the start.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                ButtonSettings();
                LabelSettings();
                FocusChoicesListBoxSettings();
            }
            catch (System.OutOfMemoryException err)
            {
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false));
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                err.ToString();
                AddControlsAndCreateObjects();

            }

        }

        /// <summary>
        /// Both buttons come from the shared button factory on mainMenuForm. The Pressed handlers
        /// attached here are removed again in DisposeAndClose.
        /// </summary>
        private void ButtonSettings()
        {
            SelectButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            SelectButton.Pressed += new EventHandler(SelectButton_Pressed);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

        }

        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            // The highlighted row becomes ChosenItem. Row 0 is the excavator and row 1 is the
            // bucket, following the AddItem order in FocusChoicesListBoxSettings.
            FocusChoicesListBox.ChosenItem = FocusChoicesListBox.SelectedIndex;
            // Any other index matches neither case, so nothing is stored, but the next form is
            // still created below.
            switch (FocusChoicesListBox.ChosenItem)
            {
                case 0:
                    // The path comes from ReturnPath_SharedDiggingSettings with key 4, the same
                    // key CheckRightBox reads, so the string written here decides which row is
                    // preselected next time.
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, mainMenuForm.ex.DiggingSettingsFocusExcavatorString);

                    break;
                case 1:
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, mainMenuForm.ex.DiggingSettingsFocusBucketString);
                    break;
            }
            // The next form is not shown here. It is handed, together with the chosen row's text,
            // to TellThingsHaveBeenChosenForm.
            ZalriViaForm TwoDGraphicSettingsForm = new TwoDGraphicSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett);
            new TellThingsHaveBeenChosenForm(this, TwoDGraphicSettingsForm, mainMenuForm, FocusChoicesListBox.ItemName(FocusChoicesListBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // The form is disabled first, so it takes no input while the TwoDGraphicSettingsForm
            // is created and shown. It is then closed without storing anything.
            this.Enabled = false;
            new TwoDGraphicSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett) { Visible = true }.Activate();
            DisposeAndClose();
        }


        /// <summary>
        /// CheckRightBox must run after both rows are added and before SelectedIndex is set,
        /// because it fills ChosenItem, which is then copied into SelectedIndex.
        /// </summary>
        private void FocusChoicesListBoxSettings()
        {

            FocusChoicesListBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Digging_Focus, mainMenuForm.allTextStrings.Bucket_NoBucketsText, mainMenuForm);

            FocusChoicesListBox.AddItem(mainMenuForm.allTextStrings.Digging_FocusExcavator);
            FocusChoicesListBox.AddItem(mainMenuForm.allTextStrings.Digging_FocusBucket);

            CheckRightBox();

            FocusChoicesListBox.SelectedIndex = (FocusChoicesListBox.ChosenItem);


        }

        /// <summary>
        /// Reads the stored string at shared digging-settings key 4 and compares it with the two
        /// known focus strings. An exact match with the excavator string gives row 0 and an exact
        /// match with the bucket string gives row 1. If neither matches, ChosenItem keeps whatever
        /// value it already had.
        /// </summary>
        private void CheckRightBox()
        {
            string sNeededString;

            sNeededString = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
            if (sNeededString == mainMenuForm.ex.DiggingSettingsFocusExcavatorString)
            {
                FocusChoicesListBox.ChosenItem = 0;
            }
            else if (sNeededString == mainMenuForm.ex.DiggingSettingsFocusBucketString)
            {
                FocusChoicesListBox.ChosenItem = 1;
            }

        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit Dispose (disposing is true).
            // The base form then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code written by InitializeComponent() method.
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DiggingToleranceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DiggingToleranceForm";
            this.Text = "DiggingToleranceForm";
            this.ResumeLayout(false);

        }
        #endregion

    }
}
