/*
 * Lets the user choose between a Normal and a Split tilt screen layout in a two-row list. The
 * stored choice is preselected when the form opens. While the form is built, CheckRightBox
 * compares the stored value under key 22 of ReturnPath_SharedDiggingSettings with the Normal and
 * Split constants and marks the matching row as ChosenItem. Select writes the matching constant
 * back under the same key, then hands a new TwoDGraphicSettingsForm to
 * TellThingsHaveBeenChosenForm. Back returns straight to TwoDGraphicSettingsForm without storing
 * anything. Both paths pass iFirstSelectedIndexDiggSett on unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZalriVia.GraphicClasses;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using static ZalriVia.ReadWriteClasses.ExcavatorSettingsIO;



namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingSettings
{
    internal class SplitTiltScreenYesNoForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        private PictureBoxButton SelectButton;
        private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
        /// <summary>
        /// Holds the Normal row at index 0 and the Split row at index 1. ChosenItem carries the
        /// stored choice and SelectedIndex the highlighted row.
        /// </summary>
        private OneColumnListBox ExcavatorColorListBox;
        /// <summary>
        /// Kept only so it can be passed to TwoDGraphicSettingsForm when this form is left by
        /// either button.
        /// </summary>
        private int iFirstSelectedIndexDiggSett;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mainMenuFormIncoming"></param>
        /// <param name="TopLevelDiggingModeIncoming"></param>
        internal SplitTiltScreenYesNoForm(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD TopLevelDiggingModeIncoming, int iFirstSelectedIndexDiggSettIncoming)
        {
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;        // So that the form can access the MainMenuForm methods
            this.topLevelDiggingModeEnum = TopLevelDiggingModeIncoming;     // 2D or 3D outputmode
            this.iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
            // This call needs mainMenuForm, so it must follow the assignment above.
            // AddControlsAndCreateObjects comes last because it uses both.
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Metod Disposes pictures from memory and removes event hadlers from buttons
        /// </summary>
        public override void DisposeAndClose()
        {
            // To be able to remove eventhandlers, objects must be disposed first
            if (this.BackButton != null)
            {
                // Each disposal is guarded, so the method also works when the build stopped before
                // some controls were created.
                this.BackButton.Dispose();
            }
            if (this.SelectButton != null)
            {
                this.SelectButton.Dispose();
            }
            if (this.ExcavatorColorListBox != null)
            {
                this.ExcavatorColorListBox.Dispose();
            }

            // Dispose background picture object
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }


            // remove eventhandlers from buttons so that garbage collector can clean up memory
            if (this.SelectButton != null)
            {
                // Removes both Pressed handlers so the buttons no longer refer back to this form.
                this.SelectButton.Pressed -= new System.EventHandler(this.SelectButton_Pressed);
            }
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            }
            // Dispose used objects
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.SelectButton != null)
            {
                this.SelectButton.Dispose();
            }
            if (this.ExcavatorColorListBox != null)
            {
                this.ExcavatorColorListBox.Dispose();
            }

            // Dispose background picture object
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            // The form itself is closed and disposed only after all its child objects have been
            // handled.
            UseFulDisposeMethods.CloseAndDispose(this);

        }

        /// <summary>
        /// Builds the buttons, the mode label and the list, in that order. On OutOfMemoryException
        /// it shows two messages, one with the current GC.GetTotalMemory value, then collects,
        /// waits for finalizers and calls itself to rebuild from the start.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // Place Buttons
                ButtonSettings();

                // Place Labels
                LabelSettings();

                // Place Listbox
                ExcavatorColorListBoxSettings();               

            }
            catch (OutOfMemoryException ex)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                this.AddControlsAndCreateObjects();
            }
        }// End of AddControlsAndCreateObjects()

        /// <summary>
        /// Label settings
        /// </summary>
        private void LabelSettings()
        {
            // Write Label mode
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                             SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                             this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                             this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop
                                             );

        }//End LabelSettings()


        /// <summary>
        /// Create object settings
        /// </summary>
        private void ButtonSettings()
        {
            //Add SelectButton
            SelectButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            // The Select and Back handlers attached here are the same ones DisposeAndClose
            // removes.
            SelectButton.Pressed += new System.EventHandler(this.SelectButton_Pressed);

            // Add BackButton
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);
        }

        /// <summary>
        /// Things to do after SelectButton is pressed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectButton_Pressed(object sender, System.EventArgs e)
        {
            // Copies the highlighted row into ChosenItem, so the switch below acts on what the
            // user highlighted.
            this.ExcavatorColorListBox.ChosenItem = ExcavatorColorListBox.SelectedIndex;

            // Only rows 0 and 1 store a value. Any other index falls through, nothing is written,
            // and the confirmation form still opens.
            switch (this.ExcavatorColorListBox.ChosenItem)
            {
                case 0:
                    // Choice is Normal                        
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(22, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, mainMenuForm.ex.DiggingSettingsNormalScreen);
                    // The path call runs first and sets ex.bLengthMeasurement through its out
                    // parameter. Because C# evaluates arguments left to right, the second argument
                    // already reads that fresh value.
                    break;

                case 1:
                    // Choice is Split                        
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(22, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, mainMenuForm.ex.DiggingSettingsSplitScreen);
                    break;
            }

            // The next form is created now but is only handed over here;
            // TellThingsHaveBeenChosenForm receives it together with this form.
            var diggingSettingsGPSForm = new TwoDGraphicSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett);
            // The confirmation shows the name of the highlighted row and the Navigation_Choose
            // text. This handler does not disable or close the current form.
            Form askForNewNameForm = new TellThingsHaveBeenChosenForm(this, diggingSettingsGPSForm, mainMenuForm, this.ExcavatorColorListBox.ItemName(this.ExcavatorColorListBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose);          
            askForNewNameForm.Visible = true;
            askForNewNameForm.Activate();
        }// End SelectButton_Pressed()

        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            // Disables input, reopens the settings form with the same index and closes this one.
            // The stored layout is left unchanged.
            base.Enabled = false;
            Form twoDGraphicSettingsFormAgain = new TwoDGraphicSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett);
            twoDGraphicSettingsFormAgain.Visible = true;
            twoDGraphicSettingsFormAgain.Activate();
            this.DisposeAndClose();
        }// End of BackButton_Pressed()

        /// <summary>
        /// Settings for the RightBoxCompanyChoice-object
        /// </summary>
        private void ExcavatorColorListBoxSettings()
        {

            // Create a list box object in the current form which in turn creates the listbox
            this.ExcavatorColorListBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Digging_TiltScreenSetup, mainMenuForm.allTextStrings.Bucket_NoBucketsText, mainMenuForm);

            // Fill the list with the wanted data.
            this.ExcavatorColorListBox.AddItem(mainMenuForm.allTextStrings.Digging_Normal);
            // Normal is added before Split so their indices, 0 and 1, match the switch in
            // SelectButton_Pressed and the values CheckRightBox assigns.
            this.ExcavatorColorListBox.AddItem(mainMenuForm.allTextStrings.Digging_Split);          

            // Pre select the first item in the list box
            this.ExcavatorColorListBox.SelectedIndex = 0;

            //  Mark the currently chosen one as "read" and dispose collection objects
            CheckRightBox();
            // Moves the highlight to the stored choice. For example, if the stored value equals
            // DiggingSettingsSplitScreen, the first test in CheckRightBox fails and the second
            // sets ChosenItem to 1, so row 1 is highlighted. If neither constant matches,
            // ChosenItem keeps whatever value the list box already held.
            this.ExcavatorColorListBox.SelectedIndex = this.ExcavatorColorListBox.ChosenItem;

        }// End ExcavatorColorListBoxSettings()       

        /// <summary>
        /// Choose currenly chosen in ListBox
        /// </summary>
        void CheckRightBox()
        {
            // if color is 0
            if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(22, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingSettingsNormalScreen)
            {                 
                // The first match returns early, so the stored value is read a second time only
                // when it is not the Normal constant.
                this.ExcavatorColorListBox.ChosenItem = 0;
                return;
            }

            // if color is 1
            if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(22, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingSettingsSplitScreen)
            {
                // No else branch: a stored value that matches neither constant leaves ChosenItem
                // untouched.
                this.ExcavatorColorListBox.ChosenItem = 1;
            }

        }// End CheckRightBox()

         private System.ComponentModel.IContainer components;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
    }// End Class
}// End Namespace
