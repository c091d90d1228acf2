/*
 * Lets the user choose which part of the bucket tip the current excavator uses: middle, left,
 * right, or left and right. Building the window creates Use, Back and Details buttons, draws the
 * mode label and fills a four-row list in the same order as the PartOfBucketTipToUse values that
 * are read and written through mainMenuForm.ex. CheckRightBox reads the stored value and
 * highlights its row. SelectButton_Pressed maps the highlighted row back to a value, stores it,
 * and passes this form and a new measure settings form to a confirmation window. Back opens the
 * measure settings form and tears this window down, and Details opens a detail window for the
 * highlighted row.
 */
namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingSettings
{
    using System.Windows.Forms;
    using System.Drawing;
    using ZalriVia.GraphicClasses;
    using ZalriVia.MainMenu.SharedFormsDiggingWindows.DetailWindows;
    using System;

    /// <summary>
    /// Window for choosing which part of the bucket tip is used.
    /// </summary>
    internal class ChangePartOfBucketForm : ZalriViaForm
    {
        private ZalriVia.GraphicClasses.PictureBoxButton BackButton;

        private ZalriVia.GraphicClasses.PictureBoxButton SelectButton;

        private ZalriVia.GraphicClasses.PictureBoxButton DetailsButton;

        /// <summary>
        /// Despite its name, this list holds the four bucket tip options; its row indexes carry the
        /// meaning that the switch statements below rely on.
        /// </summary>
        private ZalriVia.GraphicClasses.OneColumnListBox ExcavatorColorListBox;

        private int iFirstSelectedIndexDiggSett;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChangePartOfBucketForm" /> class.
        /// </summary>
        /// <param name="mainMenuFormIncoming">The main menu form.</param>
        /// <param name="iFirstSelectedIndexDiggSettIncoming">First selected index of the digging settings.</param>
        internal ChangePartOfBucketForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSettIncoming)
        {
            // Sets the designer size and DPI scaling before anything else.
            InitializeComponent();
            // mainMenuForm has to be set before the window settings and the content are built,
            // because both reach the shared helpers through it.
            this.mainMenuForm = mainMenuFormIncoming;
            this.iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Disposes the and close.
        /// </summary>
        internal override void DisposeAndClose()
        {
            // Releases the buttons, the list and the picture box, detaches the three Pressed
            // handlers, and then lets CloseAndDispose close the form.
            if (this.DetailsButton != null)
            {
                this.DetailsButton.Dispose();
            }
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
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            // Detaching the handlers means the released buttons keep no reference back to this
            // form.
            if (this.SelectButton != null)
            {
                this.SelectButton.Pressed -= this.SelectButton_Pressed;
            }
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= this.BackButton_Pressed;
            }
            if (this.DetailsButton != null)
            {
                this.DetailsButton.Pressed -= this.DetailsButton_Pressed;
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.SelectButton != null)
            {
                this.SelectButton.Dispose();
            }
            if (this.DetailsButton != null)
            {
                this.DetailsButton.Dispose();
            }
            if (this.ExcavatorColorListBox != null)
            {
                this.ExcavatorColorListBox.Dispose();
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        // internal override void DisposeAndClose()

        /// <summary>
        /// Adds the controls and create objects.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            // The order is buttons, then the mode label, then the list.
            try
            {
                this.ButtonSettings();
                this.LabelSettings();
                this.ExcavatorColorListBoxSettings();
            }
            catch (OutOfMemoryException e)
            {
                // Reports the failure and the current heap size, forces a full collection, waits
                // for pending finalizers and runs the whole build again.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                e.ToString();
                this.AddControlsAndCreateObjects();
            }
        }

        // internal override void AddControlsAndCreateObjects()

        /// <summary>
        /// Labels the settings.
        /// </summary>
        private void LabelSettings()
        {
            // The label shows the current machine mode; its position adds the form's screen
            // location to the configured side and top offsets, so it depends on where the form
            // sits when this runs.
            this.Graphics_ZalriViaForm.DrawString(
               this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
               SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
               new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
               this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
               this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        // private void LabelSettings()

        /// <summary>
        /// Buttons the settings.
        /// </summary>
        private void ButtonSettings()
        {
            // The buttons come from the shared factory; each Pressed event is hooked here and
            // unhooked in DisposeAndClose.
            this.SelectButton = this.mainMenuForm.gmc.buttonMet.GetRegularUseButton(this.mainMenuForm, this);
            this.SelectButton.Pressed += this.SelectButton_Pressed;

            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += this.BackButton_Pressed;

            this.DetailsButton = this.mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(this.mainMenuForm, this);
            this.DetailsButton.Pressed += this.DetailsButton_Pressed;
        }

        // private void ButtonSettings()

        /// <summary>
        /// Handles the Pressed event of the DetailsButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            // This form stays disabled while the detail window is open; the detail window receives
            // this form and the highlighted row index, for example 2 when Right is highlighted.
            this.Enabled = false;
            new PartOfBucketDetailsForm(this.mainMenuForm, this, string.Empty, this.ExcavatorColorListBox.SelectedIndex) { Visible = true }.Activate();
        }

        // private void DetailsButton_Pressed(object sender, System.EventArgs e)

        /// <summary>
        /// Handles the Pressed event of the SelectButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            // The highlighted row becomes the chosen item before the switch, so the list keeps the
            // saved choice.
            this.ExcavatorColorListBox.ChosenItem = this.ExcavatorColorListBox.SelectedIndex;

            // Each row maps to the same value that CheckRightBox maps back to it, for example row
            // 2 is saved as Right and read back as 2; an index outside 0 to 3 saves nothing.
            switch (this.ExcavatorColorListBox.ChosenItem)
            {
                case 0:
                    {
                        this.mainMenuForm.ex.Write_PartOfBucket(this.mainMenuForm.ex.GetCurrentExcavatorName,
                                                                PartOfBucketTipToUse.Middle);
                        break;
                    }

                case 1:
                    {
                        this.mainMenuForm.ex.Write_PartOfBucket(this.mainMenuForm.ex.GetCurrentExcavatorName,
                                                                PartOfBucketTipToUse.Left);
                        break;
                    }

                case 2:
                    {
                        this.mainMenuForm.ex.Write_PartOfBucket(this.mainMenuForm.ex.GetCurrentExcavatorName,
                                                                PartOfBucketTipToUse.Right);
                        break;
                    }

                case 3:
                    {
                        this.mainMenuForm.ex.Write_PartOfBucket(this.mainMenuForm.ex.GetCurrentExcavatorName,
                                                                PartOfBucketTipToUse.LeftAndRight);
                        break;
                    }
            }

            // A new measure settings form is created here and handed, together with this form, the
            // row's display name and the Choose text, to the confirmation window; this form is not
            // closed at this point.
            ZalriViaForm cmf = new ZalriVia_GPS_Digging.PreferencesWindow.MeasureSettingsForm(this.mainMenuForm);
            new TellThingsHaveBeenChosenForm(
                this, cmf,
                this.mainMenuForm,
                this.ExcavatorColorListBox.ItemName(this.ExcavatorColorListBox.SelectedIndex),
                this.mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
        }

        // private void SelectButton_Pressed(object sender, System.EventArgs e)

        /// <summary>
        /// Handles the Pressed event of the BackButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disables this window, opens a new measure settings form and only then tears this one
            // down.
            this.Enabled = false;
            new ZalriVia_GPS_Digging.PreferencesWindow.MeasureSettingsForm(this.mainMenuForm) { Visible = true }.Activate();
            this.DisposeAndClose();
        }

        // private void BackButton_Pressed(object sender, System.EventArgs e)

        /// <summary>
        /// Part of bucket list box settings.
        /// </summary>
        private void ExcavatorColorListBoxSettings()
        {
            // The list gets a title and a text to show when it has no items.
            this.ExcavatorColorListBox = new OneColumnListBox(
                this, this.mainMenuForm.allTextStrings.Digging_PartOfPucketTipWindow,
                this.mainMenuForm.allTextStrings.Bucket_NoBucketsText, this.mainMenuForm);

            // The row order (0 Middle, 1 Left, 2 Right, 3 Left and Right) has to match both switch
            // statements, or the saved and highlighted choices will not line up.
            this.ExcavatorColorListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_Middle);
            this.ExcavatorColorListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_Left);
            this.ExcavatorColorListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_Right);
            this.ExcavatorColorListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_Left_And_Right);
            // Row 0 is highlighted first; CheckRightBox then sets ChosenItem from the stored
            // value, and the highlight moves to that row, so a stored Left gives ChosenItem 1 and
            // row 1 highlighted.
            this.ExcavatorColorListBox.SelectedIndex = 0;
            this.CheckRightBox();
            this.ExcavatorColorListBox.SelectedIndex = this.ExcavatorColorListBox.ChosenItem;
        }

        // private void ExcavatorColorListBoxSettings()

        /// <summary>
        /// Checks the right box.
        /// </summary>
        private void CheckRightBox()
        {
            // Reads the saved part for the current excavator and turns it into a row index; a
            // value that matches none of the four cases leaves ChosenItem unchanged.
            switch (this.mainMenuForm.ex.Read_PartOfBucket(this.mainMenuForm.ex.GetCurrentExcavatorName))
            {
                case PartOfBucketTipToUse.Middle:
                    {
                        this.ExcavatorColorListBox.ChosenItem = 0;
                        break;
                    }

                case PartOfBucketTipToUse.Left:
                    {
                        this.ExcavatorColorListBox.ChosenItem = 1;
                        break;
                    }

                case PartOfBucketTipToUse.Right:
                    {
                        this.ExcavatorColorListBox.ChosenItem = 2;
                        break;
                    }

                case PartOfBucketTipToUse.LeftAndRight:
                    {
                        this.ExcavatorColorListBox.ChosenItem = 3;
                        break;
                    }
            }
        }

        // private void CheckRightBox()

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be
        /// disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose and not on the finalizer path,
            // as the standard dispose pattern requires.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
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
