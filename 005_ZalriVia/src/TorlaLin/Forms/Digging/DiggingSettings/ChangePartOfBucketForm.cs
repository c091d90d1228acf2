/*
 * Lets the user pick which part of the bucket tip the current excavator uses: middle, left, right,
 * or left and right. The constructor stores the main menu form, applies the standard window
 * settings and builds the buttons, the drawn mode label and a four-row list that opens on the
 * stored setting. Select writes the setting for the current excavator and hands this form and a
 * new MeasureSettingsForm to a confirmation form. Back opens MeasureSettingsForm and closes this
 * form. Details opens a detail window for the highlighted row. The list rows and both switch
 * statements must stay in the same order.
 */
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging.DetailWindows;
using TorlaLin.Forms.MainMenu;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow;

namespace TorlaLin.Forms.Digging.DiggingSettings
{
    public partial class ChangePartOfBucketForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        private PictureBoxButton SelectButton;
        private PictureBoxButton DetailsButton;

        /// <summary>
        /// Holds the four tip choices. SelectedIndex is the highlighted row, and ChosenItem is the
        /// row treated as saved.
        /// </summary>
        private OneColumnListBox ExcavatorColorListBox;

        private int iFirstSelectedIndexDiggSett;

        public ChangePartOfBucketForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSettIncoming)
        {
            InitializeComponent();
            // mainMenuForm must be assigned before the window settings and the control building
            // below, because both read it.
            mainMenuForm = mainMenuFormIncoming;
            iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
            // Fill the whole screen
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this as ZalriViaForm);
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Releases the buttons, the list and the picture box, detaches the button handlers, then
        /// closes and disposes the form through UseFulDisposeMethods. Every step checks for null,
        /// so it can run even if building the controls stopped partway.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (DetailsButton != null) { DetailsButton.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (SelectButton != null) { SelectButton.Dispose(); }
            if (ExcavatorColorListBox != null) { ExcavatorColorListBox.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (SelectButton != null) { SelectButton.Pressed -= new EventHandler(SelectButton_Pressed); }
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (DetailsButton != null) { DetailsButton.Pressed -= DetailsButton_Pressed; } 
            if (BackButton != null) { BackButton.Dispose(); }
            if (SelectButton != null) { SelectButton.Dispose(); }
            if (DetailsButton != null) { DetailsButton.Dispose(); }
            if (ExcavatorColorListBox != null) { ExcavatorColorListBox.Dispose();}
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Builds the buttons first, then draws the mode label, then fills the list. On
        /// OutOfMemoryException it shows two message boxes, the second with the managed heap size
        /// from GC.GetTotalMemory(false). It then forces a full collection, waits for finalizers
        /// and calls itself again to rebuild.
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
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                e.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Draws the current machine mode text straight onto the form's graphics surface rather
        /// than into a label control. It uses a font scaled to the screen, and its position is the
        /// form's location plus offsets taken from graphicParameters.
        /// </summary>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        /// <summary>
        /// Each button comes from the shared button factory, which decides its position. The
        /// Pressed handlers attached here are detached in DisposeAndClose.
        /// </summary>
        private void ButtonSettings()
        {
            // Select button
            SelectButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            SelectButton.Pressed += new EventHandler(SelectButton_Pressed);

            // Back button
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            // Details button
            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
            DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);
        }

        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            // This form is passed to the detail window together with the highlighted row index, so
            // the details follow the current highlight rather than the saved setting.
            Enabled = false;

            // Loads next window
            new PartOfBucketDetailsForm(mainMenuForm,this,"", ExcavatorColorListBox.SelectedIndex) { Visible = true }.Activate();
        }

        /// <summary>
        /// The choice is written for the excavator named by GetCurrentExcavatorName before
        /// MeasureSettingsForm is created. The confirmation form receives the name of the
        /// highlighted row and the Navigation_Choose text.
        /// </summary>
        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            // Store the selected named button index in the bucket box.
            ExcavatorColorListBox.ChosenItem = ExcavatorColorListBox.SelectedIndex;
            // Save it.
            switch (ExcavatorColorListBox.ChosenItem)
            {
                // An index outside 0 to 3 matches no case, so nothing is written, but the next
                // window and the confirmation still open.
                case 0:
                    mainMenuForm.ex.Write_PartOfBucket(mainMenuForm.ex.GetCurrentExcavatorName, PartOfBucketTipToUse.Middle);
                    break;
                case 1:
                    mainMenuForm.ex.Write_PartOfBucket(mainMenuForm.ex.GetCurrentExcavatorName, PartOfBucketTipToUse.Left);
                    break;
                case 2:
                    mainMenuForm.ex.Write_PartOfBucket(mainMenuForm.ex.GetCurrentExcavatorName, PartOfBucketTipToUse.Right);
                    break;
                case 3:
                    mainMenuForm.ex.Write_PartOfBucket(mainMenuForm.ex.GetCurrentExcavatorName, PartOfBucketTipToUse.LeftAndRight);
                    break;
            }

            // Loads next window
            ZalriViaForm nextForm = new MeasureSettingsForm(mainMenuForm);

            // Tells the user which box has chosen
            new TellThingsHaveBeenChosenForm(this, nextForm, mainMenuForm, ExcavatorColorListBox.ItemName(ExcavatorColorListBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
        }

        // Method is modified to also clean up resources
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabling first blocks further presses while the next form is created.
            Enabled = false;

            // The next form is shown and activated before this one is closed, so a form is visible
            // when this one goes away.
            new MeasureSettingsForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }

        // Method to create and fill the list box
        private void ExcavatorColorListBoxSettings()
        {
            // Making instance of class and setting its title
            ExcavatorColorListBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Digging_PartOfPucketTipWindow, mainMenuForm.allTextStrings.Bucket_NoBucketsText, mainMenuForm);

            // Names of all boxes (items)
            ExcavatorColorListBox.AddItem(mainMenuForm.allTextStrings.Digging_Middle);
            // The order in which items are added sets the row indexes used by both switch
            // statements: Middle 0, Left 1, Right 2, Left and Right 3.
            ExcavatorColorListBox.AddItem(mainMenuForm.allTextStrings.Digging_Left);
            ExcavatorColorListBox.AddItem(mainMenuForm.allTextStrings.Digging_Right);
            ExcavatorColorListBox.AddItem(mainMenuForm.allTextStrings.Digging_Left_And_Right);

            // Default selection
            ExcavatorColorListBox.SelectedIndex = 0;

            // Check right box
            CheckRightBox();

            // Uppdate which one is selected
            ExcavatorColorListBox.SelectedIndex = ExcavatorColorListBox.ChosenItem;
        }

        /// <summary>
        /// Sets ChosenItem from the value stored for the current excavator. For example, a stored
        /// Right gives ChosenItem 2, so the list opens with its third row highlighted. A value
        /// outside the four cases leaves ChosenItem unchanged.
        /// </summary>
        private void CheckRightBox()
        {
            // Check selected buket

            switch (mainMenuForm.ex.Read_PartOfBucket(mainMenuForm.ex.GetCurrentExcavatorName))
            {
                case PartOfBucketTipToUse.Middle:
                    ExcavatorColorListBox.ChosenItem = 0;
                    break;

                case PartOfBucketTipToUse.Left:
                    ExcavatorColorListBox.ChosenItem = 1;
                    break;

                case PartOfBucketTipToUse.Right:
                    ExcavatorColorListBox.ChosenItem = 2;
                    break;

                case PartOfBucketTipToUse.LeftAndRight:
                    ExcavatorColorListBox.ChosenItem = 3;
                    break;
                default:
                    break;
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
        /// Sets a 638 by 455 client size for a 96 DPI design, scaled to the current DPI. The
        /// constructor's window settings run after this and resize the form.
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
