/*
 * Shows a settings window whose list offers four excavator-coloring choices, preselects the one
 * that matches the value stored in shared digging setting 5, and writes the picked choice back to
 * that setting. The constructor stores the main menu form, applies the standard window settings
 * and then builds the buttons, the drawn mode label and the list box, in that order. CheckRightBox
 * and SelectButton_Pressed use the same index-to-string mapping (0 whole excavator, 1 only bucket,
 * 2 not at all, 3 background), so a change to the list order must be made in both places. Select
 * and Back both open TwoDGraphicSettingsForm, but only Select saves, and it goes through a
 * confirmation form first.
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
    internal partial class ChangeColorForm : ZalriViaForm
    {
        OneColumnListBox ExcavatorColorListBox;
        PictureBoxButton BackButton;
        PictureBoxButton SelectButton;
        Possible_Projects_OneDTwoD topLevelDiggingModeEnum;

        /// <summary>
        /// Index handed unchanged to TwoDGraphicSettingsForm on both Select and Back, so that form
        /// is rebuilt with the value it passed in.
        /// </summary>
        int iFirstSelectedIndexDiggSett;

        /// <summary>
        /// mainMenuForm is assigned before SetStandardWindowSettings and
        /// AddControlsAndCreateObjects run, because both read it.
        /// </summary>
        internal ChangeColorForm(MainMenuForm mainMenuFormIncoming,
            Possible_Projects_OneDTwoD TopLevelDiggingModeIncoming, int iFirstSelectedIndexDiggSettIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;

            topLevelDiggingModeEnum = TopLevelDiggingModeIncoming;
            iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Releases the buttons, the list box and the form's picture box, detaches the button
        /// handlers, and then closes and disposes the form through UseFulDisposeMethods.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {BackButton.Dispose();}
            if (SelectButton != null)
            { SelectButton.Dispose();}
            if (ExcavatorColorListBox != null)
            { ExcavatorColorListBox.Dispose();}
            if (PictureBox_ZalriViaForm != null)
            { PictureBox_ZalriViaForm.Dispose(); }

            if (SelectButton != null)
            { SelectButton.Pressed -= new EventHandler(SelectButton_Pressed); }
            if (BackButton != null)
            { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            
            if (BackButton != null)
            { BackButton.Dispose(); }
            if (SelectButton != null)
            { SelectButton.Dispose(); }
            if (ExcavatorColorListBox != null)
            { ExcavatorColorListBox.Dispose(); }
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Builds the buttons, draws the label and fills the list. On OutOfMemoryException it
        /// reports the managed memory in use, forces a collection, waits for finalizers and then
        /// calls itself to start the build again.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                ButtonSettings();
                LabelSettings();
                ExcavatorColorListBoxSettings();
            }
            catch (OutOfMemoryException ex)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and " +
                                "restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" +
                                GC.GetTotalMemory(false));
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Draws the current machine mode text onto the form's graphics. The text is offset from
        /// the form's Location by the tracking-label distances in graphicParameters.
        /// </summary>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

        }

        /// <summary>
        /// Gets the shared regular-use and back buttons from the button helper and attaches this
        /// form's handlers to their Pressed events.
        /// </summary>
        private void ButtonSettings()
        {
            SelectButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            SelectButton.Pressed += new EventHandler(SelectButton_Pressed);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }

        #region ButtonMethods

        /// <summary>
        /// Copies the highlighted index into ChosenItem and saves the matching string. Choosing the
        /// third entry (index 2), for example, stores DiggingSettingsChangeColorNotAtAllString.
        /// </summary>
        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            ExcavatorColorListBox.ChosenItem = ExcavatorColorListBox.SelectedIndex;

            // There is no default case, so an index outside 0 to 3 stores nothing, but the
            // confirmation form below is still shown.
            switch (ExcavatorColorListBox.ChosenItem)
            {
                case 0:
                    // C# evaluates arguments from left to right, so
                    // ReturnPath_SharedDiggingSettings fills bLengthMeasurement through its out
                    // parameter before that field is read as the second argument.
                    mainMenuForm.ex.DigSet_StoreStringValue
                        (
                                mainMenuForm.ex.ReturnPath_SharedDiggingSettings(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement
                                ,  mainMenuForm.ex.DiggingSettingsChangeColorWholeExcavatorString
                         );
                    break;
                case 1:
                    mainMenuForm.ex.DigSet_StoreStringValue
                        (
                                mainMenuForm.ex.ReturnPath_SharedDiggingSettings(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement
                                , mainMenuForm.ex.DiggingSettingsChangeColorOnlyBucketString
                         );
                    break;
                case 2:
                    mainMenuForm.ex.DigSet_StoreStringValue
                        (
                            mainMenuForm.ex.ReturnPath_SharedDiggingSettings(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement
                         , mainMenuForm.ex.DiggingSettingsChangeColorNotAtAllString
                        );
                    break;
                case 3:
                    mainMenuForm.ex.DigSet_StoreStringValue
                        (
                                mainMenuForm.ex.ReturnPath_SharedDiggingSettings(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement
                         ,  mainMenuForm.ex.DiggingSettingsChangeBackGroundColorString
                        );
                    break;
            }



            // The next form is created here but not shown. It is passed, together with this form
            // and the chosen item's text, to TellThingsHaveBeenChosenForm, which is made visible
            // instead.
            ZalriViaForm nextForm = new TwoDGraphicSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett);
            TellThingsHaveBeenChosenForm tellThingsHasBeenChosenForm = new TellThingsHaveBeenChosenForm(this, nextForm,
                                                    mainMenuForm, ExcavatorColorListBox.ItemName(ExcavatorColorListBox.SelectedIndex),                                       
                                                    mainMenuForm.allTextStrings.Navigation_Choose);
            tellThingsHasBeenChosenForm.Visible = true;
            tellThingsHasBeenChosenForm.Activate();

           
        }

        /// <summary>
        /// Goes back without saving anything.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form first keeps it from taking more input while the next form opens
            // and before it is disposed.
            this.Enabled = false;
            ZalriViaForm nextForm = new TwoDGraphicSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett);
            nextForm.Visible = true;
            nextForm.Activate();
            this.DisposeAndClose();
        }
        #endregion

        /// <summary>
        /// Fills the list in the fixed order that the index mapping relies on. The second text
        /// passed to the constructor is the bucket "no buckets" string.
        /// </summary>
        private void ExcavatorColorListBoxSettings()
        {
            ExcavatorColorListBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Digging_ChangeColor, mainMenuForm.allTextStrings.Bucket_NoBucketsText, mainMenuForm);
            ExcavatorColorListBox.AddItem(mainMenuForm.allTextStrings.Digging_ChangeColorExcavator);
            ExcavatorColorListBox.AddItem(mainMenuForm.allTextStrings.Digging_ChangeColorBucket);
            ExcavatorColorListBox.AddItem(mainMenuForm.allTextStrings.Digging_DoNotChangeColor);
            ExcavatorColorListBox.AddItem(mainMenuForm.allTextStrings.Digging_ChangeBackgroundColor);

            // The highlight starts on the first entry. CheckRightBox then sets ChosenItem only
            // when the stored string matches one of the four choices, and the highlight is moved
            // to ChosenItem.
            ExcavatorColorListBox.SelectedIndex = 0;
                        CheckRightBox();
            
                    // If no stored string matched, ChosenItem keeps whatever value the list box
                    // already held, and that value decides the highlight.
                    ExcavatorColorListBox.SelectedIndex = ExcavatorColorListBox.ChosenItem;
        }

        #region GiveBoxAChosendMark
        /// <summary>
        /// Compares the stored setting-5 string with each choice string in list order. It reads the
        /// setting again for each comparison and stops at the first match, setting ChosenItem to
        /// that entry's index.
        /// </summary>
        private void CheckRightBox()
        {
            if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingSettingsChangeColorWholeExcavatorString)
            { ExcavatorColorListBox.ChosenItem = 0; }
            else if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingSettingsChangeColorOnlyBucketString)
            { ExcavatorColorListBox.ChosenItem = 1; }
            else if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingSettingsChangeColorNotAtAllString)
            { ExcavatorColorListBox.ChosenItem = 2; }
            else if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingSettingsChangeBackGroundColorString)
            { ExcavatorColorListBox.ChosenItem = 3; }


        }
        #endregion
    }
}
