/*
 * Lets the user choose whether digging focus follows the excavator or the bucket, and stores that
 * choice as a string in shared digging setting 4. On opening, the stored string is compared with
 * the excavator and bucket strings to pick list row 0 or 1, and that row is highlighted. Select
 * writes the string for the highlighted row and opens a confirmation form that carries on to
 * `TwoDGraphicSettingsForm`. Back opens `TwoDGraphicSettingsForm` directly. Both paths pass the
 * index this form was opened with.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingSettings
{
    internal class DiggingFocusForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        private PictureBoxButton SelectButton;
        private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
        private OneColumnListBox FocusChoicesListBox;
        /// <summary>
        /// Not used here except to pass back to `TwoDGraphicSettingsForm` on either exit.
        /// </summary>
        private int iFirstSelectedIndexDiggSett;
        private System.ComponentModel.IContainer components;
        internal DiggingFocusForm(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeIncoming, int iFirstSelectedIndexDiggSettIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            topLevelDiggingModeEnum = topLevelDiggingModeIncoming;
            iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            // Runs last, because the builders read `mainMenuForm`, which must be assigned first.
            AddControlsAndCreateObjects();
            
        }
       
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }
        /// <summary>
        /// Null checks let this run whatever state setup reached. Handlers are detached before the
        /// final `CloseAndDispose` of the form.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (SelectButton != null)
            {
                this.SelectButton.Dispose();
            }
            if (FocusChoicesListBox != null)
            {
                FocusChoicesListBox.Dispose();
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.SelectButton != null)
                this.SelectButton.Pressed -= new System.EventHandler(this.SelectButton_Pressed);
            if (BackButton != null)
                this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            if (this.BackButton != null)
                this.BackButton.Dispose();
            if (this.SelectButton != null)
                this.SelectButton.Dispose();
            if (FocusChoicesListBox != null)
            {
                FocusChoicesListBox.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        /// <summary>
        /// Same pattern as the other forms: buttons, label, then list. After `OutOfMemoryException`
        /// it forces a collection and reruns the whole setup.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                ButtonSettings();
                LabelSettings();
                FocusChoicesListBoxSettings();
                
                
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
            // Both buttons come from the shared button factory, which places them on this form.
            SelectButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            this.SelectButton.Pressed += new System.EventHandler(this.SelectButton_Pressed);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);
        }
        private void SelectButton_Pressed(Object sender, EventArgs e)
        {
            // Copies the highlighted row into `ChosenItem` so the switch acts on what the user
            // currently sees.
            FocusChoicesListBox.ChosenItem = FocusChoicesListBox.SelectedIndex;

            
            // Row 0 stores the excavator string and row 1 the bucket string. Any other index, such
            // as no selection, stores nothing but still goes on to the confirmation form.
            switch (FocusChoicesListBox.ChosenItem)
            {
                case 0:
                    // `ReturnPath_SharedDiggingSettings(4, ...)` fills `bLengthMeasurement`
                    // through its out parameter. C# evaluates arguments left to right, so the
                    // freshly set value is what is passed as the next argument.
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, mainMenuForm.ex.DiggingSettingsFocusExcavatorString);
                    break;
                case 1:
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, mainMenuForm.ex.DiggingSettingsFocusBucketString);
                    break;
            }

            // The destination form is created here but is not shown directly. It is handed to the
            // confirmation form along with this form.
            ZalriViaForm dataFormToLoadWhenChanged = new ZalriVia.MainMenu.SharedFormsDiggingWindows.TwoDGraphicSettingsForm(this.mainMenuForm, iFirstSelectedIndexDiggSett);
            // The confirmation shows the chosen row's text and the `Navigation_Choose` text.
            new TellThingsHaveBeenChosenForm(this, dataFormToLoadWhenChanged, mainMenuForm, FocusChoicesListBox.ItemName(FocusChoicesListBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
            
        }
        private void BackButton_Pressed(Object sender, EventArgs e)
        {
            // Disabling the form first stops repeated presses while the next form opens.
            this.Enabled = false;
            new ZalriVia.MainMenu.SharedFormsDiggingWindows.TwoDGraphicSettingsForm(this.mainMenuForm, iFirstSelectedIndexDiggSett) { Visible = true }.Activate();
            DisposeAndClose();
        }
        private void FocusChoicesListBoxSettings()
        {
            FocusChoicesListBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Digging_Focus, mainMenuForm.allTextStrings.Bucket_NoBucketsText, mainMenuForm);
            FocusChoicesListBox.AddItem(mainMenuForm.allTextStrings.Digging_FocusExcavator);
            FocusChoicesListBox.AddItem(mainMenuForm.allTextStrings.Digging_FocusBucket);
            // Must run after both rows exist and before the next line, which copies `ChosenItem`
            // into `SelectedIndex` to highlight the stored choice.
            CheckRightBox();
            FocusChoicesListBox.SelectedIndex = FocusChoicesListBox.ChosenItem;

        }
        /// <summary>
        /// Reads the stored string and compares it against each known value by string equality. If
        /// neither matches, `ChosenItem` keeps whatever value it already had.
        /// </summary>
        private void CheckRightBox()
        {

            if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingSettingsFocusExcavatorString)
            {
                FocusChoicesListBox.ChosenItem = 0;
            }
            else if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingSettingsFocusBucketString)
            {
                FocusChoicesListBox.ChosenItem = 1;
            }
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
