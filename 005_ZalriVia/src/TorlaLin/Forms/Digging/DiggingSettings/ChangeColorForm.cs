/*
 * Lets the user pick one of four colour modes for the digging display and saves that choice as a
 * string in the shared digging settings. The constructor stores the main menu form and the index
 * to return with, then builds the buttons, the header text and the list box. On build, the list
 * box selects the entry whose string matches the stored setting. Select writes the chosen string
 * back and opens a confirmation form that leads on to the 2D graphic settings form. Back opens
 * that settings form directly and closes this one.
 */
using TorlaLin.Enums;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TorlaLin.Forms.Digging.DiggingSettings
{
    public class ChangeColorForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        private PictureBoxButton SelectButton;
        private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
        /// <summary>
        /// Its item order (0 whole excavator, 1 only bucket, 2 no change, 3 background) is the
        /// index mapping used by both SelectButton_Pressed and CheckRightBox.
        /// </summary>
        private OneColumnListBox ExcavatorColorListBox;
        /// <summary>
        /// Not used for any choice here; it is handed unchanged to every TwoDGraphicSettingsForm
        /// this form opens, so the previous form comes back with the same selection.
        /// </summary>
        private int iFirstSelectedIndexDiggSett;

        private IContainer components = null;

        /// <summary>
        /// mainMenuForm must be assigned before SetStandardWindowSettings and
        /// AddControlsAndCreateObjects, because both read it.
        /// </summary>
        public ChangeColorForm(
            MainMenuForm mainMenuFormIncoming,
            Possible_Projects_OneDTwoD TopLevelDiggingModeIncoming,
            int iFirstSelectedIndexDiggSettIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            topLevelDiggingModeEnum = TopLevelDiggingModeIncoming;
            iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Unhooks the Pressed handlers, disposes the buttons, the list box and the drawing picture
        /// box, and then closes and disposes the form itself.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
                BackButton.Dispose();

            if (SelectButton != null)
                SelectButton.Dispose();

            if (ExcavatorColorListBox != null)
                ExcavatorColorListBox.Dispose();

            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();

            if (SelectButton != null)
                SelectButton.Pressed -= SelectButton_Pressed;
            if (BackButton != null)
                BackButton.Pressed -= BackButton_Pressed;

            if (BackButton != null)
                BackButton.Dispose();
            if (SelectButton != null)
                SelectButton.Dispose();
            if (ExcavatorColorListBox != null)
                ExcavatorColorListBox.Dispose();

            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Runs buttons, header text and list box in that order. The list box is built last so the
        /// buttons already exist when it is created.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                this.ButtonSettings();
                this.LabelSettings();
                this.ExcavatorColorListBoxSettings();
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

        /// <summary>
        /// Draws the mode text straight onto the form graphics with a screen-scaled regular 10 pt
        /// font. The text is placed at the form's location plus the configured offsets from the
        /// side and the top.
        /// </summary>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(
                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                DrawingClasses.GraphicClasses.NewGraphicClasses.SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                (float)Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                (float)Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        private void ButtonSettings()
        {
            SelectButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            SelectButton.Pressed += SelectButton_Pressed;

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
        }

        /// <summary>
        /// Stores the setting and then opens the confirmation form. It does not close this form
        /// itself; the confirmation form receives this form, the next form and the chosen item's
        /// display name.
        /// </summary>
        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            // ChosenItem is updated first so the switch and any later reader of the list box see
            // the value that was just picked.
            ExcavatorColorListBox.ChosenItem = ExcavatorColorListBox.SelectedIndex;
            // Each case writes to the same settings slot (path argument 5) and differs only in the
            // string stored. An index outside 0–3 writes nothing, but the confirmation form still
            // opens.
            switch (ExcavatorColorListBox.ChosenItem)
            {
                case 0:
                    mainMenuForm.ex.DigSet_StoreStringValue(
                       mainMenuForm.ex.ReturnPath_SharedDiggingSettings(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                       mainMenuForm.ex.bLengthMeasurement, mainMenuForm.ex.DiggingSettingsChangeColorWholeExcavatorString);
                    break;

                case 1:
                    mainMenuForm.ex.DigSet_StoreStringValue(
                        mainMenuForm.ex.ReturnPath_SharedDiggingSettings(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                        mainMenuForm.ex.bLengthMeasurement, mainMenuForm.ex.DiggingSettingsChangeColorOnlyBucketString);
                    break;

                case 2:
                    mainMenuForm.ex.DigSet_StoreStringValue(
                        mainMenuForm.ex.ReturnPath_SharedDiggingSettings(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                        mainMenuForm.ex.bLengthMeasurement, mainMenuForm.ex.DiggingSettingsChangeColorNotAtAllString);
                    break;

                case 3:
                    mainMenuForm.ex.DigSet_StoreStringValue(
                     mainMenuForm.ex.ReturnPath_SharedDiggingSettings(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                     mainMenuForm.ex.bLengthMeasurement, mainMenuForm.ex.DiggingSettingsChangeBackGroundColorString);
                    break;
            }

            // The next form is created now but only passed on; the confirmation form decides when
            // it is shown.
            ZalriViaForm graph2D = new TwoDGraphicSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett);
            TellThingsHaveBeenChosenForm ttco =
                new TellThingsHaveBeenChosenForm(this, graph2D, mainMenuForm,
                    ExcavatorColorListBox.ItemName(ExcavatorColorListBox.SelectedIndex),
                    mainMenuForm.allTextStrings.Navigation_Choose);
            ttco.Visible = true; ttco.Activate();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form first blocks further presses while the next form is created and
            // this one is torn down.
            this.Enabled = false;
            TwoDGraphicSettingsForm gf2d = new TwoDGraphicSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett);
            gf2d.Visible = true;
            gf2d.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Selects item 0 first as a baseline. CheckRightBox then sets ChosenItem from the stored
        /// setting, and that index becomes the selection. Example: a stored "only bucket" string
        /// gives ChosenItem 1, so item 1 starts selected.
        /// </summary>
        private void ExcavatorColorListBoxSettings()
        {
            ExcavatorColorListBox = new OneColumnListBox(
                this,
                mainMenuForm.allTextStrings.Digging_ChangeColor,
                mainMenuForm.allTextStrings.Bucket_NoBucketsText,
                mainMenuForm);

            // The four items must stay in this order, because the indices 0–3 in the switch and in
            // CheckRightBox depend on it.
            ExcavatorColorListBox.AddItem(mainMenuForm.allTextStrings.Digging_ChangeColorExcavator);
            ExcavatorColorListBox.AddItem(mainMenuForm.allTextStrings.Digging_ChangeColorBucket);
            ExcavatorColorListBox.AddItem(mainMenuForm.allTextStrings.Digging_DoNotChangeColor);
            ExcavatorColorListBox.AddItem(mainMenuForm.allTextStrings.Digging_ChangeBackgroundColor);

            ExcavatorColorListBox.SelectedIndex = 0;
            CheckRightBox();
            ExcavatorColorListBox.SelectedIndex = ExcavatorColorListBox.ChosenItem;
        }

        /// <summary>
        /// Reads the stored string again for each comparison and sets ChosenItem to the index of
        /// the first match. If none of the four strings matches, ChosenItem is left unchanged.
        /// </summary>
        private void CheckRightBox()
        {
            if (mainMenuForm.ex.DigSet_ReturnStringValue(
                        mainMenuForm.ex.ReturnPath_SharedDiggingSettings(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                        mainMenuForm.ex.bLengthMeasurement)
                    == mainMenuForm.ex.DiggingSettingsChangeColorWholeExcavatorString)
            {
                ExcavatorColorListBox.ChosenItem = 0;
            }
            else if (mainMenuForm.ex.DigSet_ReturnStringValue(
                        mainMenuForm.ex.ReturnPath_SharedDiggingSettings(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                        mainMenuForm.ex.bLengthMeasurement)
                    == mainMenuForm.ex.DiggingSettingsChangeColorOnlyBucketString)
            {
                ExcavatorColorListBox.ChosenItem = 1;
            }
            else if (mainMenuForm.ex.DigSet_ReturnStringValue(
                        mainMenuForm.ex.ReturnPath_SharedDiggingSettings(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                        mainMenuForm.ex.bLengthMeasurement)
                    == mainMenuForm.ex.DiggingSettingsChangeColorNotAtAllString)
            {
                ExcavatorColorListBox.ChosenItem = 2;
            }
            else if (mainMenuForm.ex.DigSet_ReturnStringValue(
                        mainMenuForm.ex.ReturnPath_SharedDiggingSettings(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                        mainMenuForm.ex.bLengthMeasurement)
                    == mainMenuForm.ex.DiggingSettingsChangeBackGroundColorString)
            {
                ExcavatorColorListBox.ChosenItem = 3;
            }
        }

        /// <summary>
        /// Disposes the designer components container only when called from Dispose(), not from the
        /// finalizer, and then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            base.ClientSize = new System.Drawing.Size(638, 455);
            base.Name = "DiggingToleranceForm";
            this.Text = "DiggingToleranceForm";
            this.ResumeLayout(false);
        }
    }
}
