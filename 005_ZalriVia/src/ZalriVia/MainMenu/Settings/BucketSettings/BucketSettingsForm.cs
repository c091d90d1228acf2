/*
 * Lists the buckets reported by ex in a one-column list and marks the current one. It offers view,
 * new, delete, use and back actions, and those buttons show or hide depending on the bucket count.
 * Either constructor stores the main menu form and then runs AddControlsAndCreateObjects. That
 * method reads the no-bucket text, the owner name and the bucket limit, applies the window
 * settings, draws the mode label, fills the list and sets up the buttons last. The view, new,
 * delete and back handlers open another form and dispose this one. The use handler stores the
 * choice and leaves this form open behind a confirmation form.
 */
namespace ZalriVia.MainMenu.Settings.BucketSettings
{
    using ZalriVia.GraphicClasses;
    using ZalriVia.LanguageTextStrings;
    using ZalriVia.MainMenu.Settings.BucketSettings.DeleteBucket;
    using ZalriVia.MainMenu.Settings.BucketSettings.EnterBucket;
    using ZalriVia.MainMenu.Settings.BucketSettings.NewBucket;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    internal class BucketSettingsForm : ZalriViaForm
    {
        /// <summary>
        /// Filled by ex.GetAllBucketNames in ListBoxSettings, with one entry per list row in the
        /// same order. Handlers read sBucketNames[SelectedIndex] to get the raw name without any
        /// suffix added to the list text.
        /// </summary>
        private string[] sBucketNames;
        private string sExcavatorOwningBucket;
        private string sCurrentBucket;
        /// <summary>
        /// Read once in ListBoxSettings. The Select, New and Delete handlers compare against this
        /// stored count, while ButtonSettings asks ex.NumberOfBuckets() each time.
        /// </summary>
        private int iNumberOfExistingBuckets;
        private int iMaxAllowableNumberOfBuckets;

        private PictureBoxButton SelectButton;
        private PictureBoxButton BackButton;
        private PictureBoxButton NewBucketButton;
        private PictureBoxButton DeleteBucketButton;
        private PictureBoxButton UseBucketButton;

        private OneColumnListBox AvailableBucketsListBox;
        /// <summary>
        /// The list index given to the second constructor; ListBoxSettings applies it only when
        /// ClassCreatedBy records that constructor.
        /// </summary>
        private int iAvailableBucketsListBoxSelectedIndex;
        private enumClassCreatedBy ClassCreatedBy;

        private Rectangle NewBucketButtonRectangle;
        private Rectangle DeleteBucketButtonRectangle;
        private Rectangle UseBucketButtonRectangle;
        private Rectangle BackButtonRectangle;
        private Rectangle SelectButtonRectangle;

        /// <summary>
        /// Keeps SetButtonRectangles from running more than once per form, including when
        /// AddControlsAndCreateObjects runs again after an OutOfMemoryException.
        /// </summary>
        private bool bButtonRectanglesSet;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Passed as the third argument to every OneColumnListBox created here;
        /// AddControlsAndCreateObjects replaces it in dredger mode.
        /// </summary>
        private string noBucketText = "";

        internal BucketSettingsForm(MainMenuForm mainMenuFormIncoming)
        {
            // ClassCreatedBy is set before AddControlsAndCreateObjects because ListBoxSettings
            // reads it while choosing the selected row.
            this.ClassCreatedBy = BucketSettingsForm.enumClassCreatedBy.Constructor1;
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.AddControlsAndCreateObjects();
        }

        internal BucketSettingsForm(MainMenuForm mainMenuFormIncoming, int iAvailableBucketsListBoxSelectedIndexIncoming)
        {
            // Records that the second constructor was used, so ListBoxSettings restores
            // iAvailableBucketsListBoxSelectedIndex instead of keeping the current-bucket
            // selection.
            this.ClassCreatedBy = BucketSettingsForm.enumClassCreatedBy.Constructor2_AccessedFromEnterBucketForm;
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.iAvailableBucketsListBoxSelectedIndex = iAvailableBucketsListBoxSelectedIndexIncoming;
            this.AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                this.noBucketText = this.mainMenuForm.allTextStrings.Bucket_NoBucketsText;
                // In dredger mode the empty-list text becomes the localized "none" text, a space,
                // and the cutter heads text.
                if (UsefulBoolMethods.IsDredger(this.mainMenuForm.gpsOrRegularModeEnum))
                {
                    this.noBucketText = this.mainMenuForm.allTextStrings.Navigation_None + " " + this.mainMenuForm.allTextStrings.Bucket_CutterHeads;
                }

                this.sExcavatorOwningBucket = this.mainMenuForm.ex.GetCurrentExcavatorName;
                // Starts from an empty array and an empty string. GetAllBucketNames receives the
                // array by ref and can replace it, and ListBoxSettings then tests both for null.
                this.sBucketNames = new string[0];
                this.sCurrentBucket = "";
                this.iMaxAllowableNumberOfBuckets = this.mainMenuForm.ex.MaxAllowableNumberOfBuckets;
                
                this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings((ZalriViaForm)this);

                // LabelSettings draws first and ListBoxSettings creates and fills the list.
                // ButtonSettings comes last because the New button's visibility depends on
                // AvailableBucketsListBox.NumberOfItems.
                this.LabelSettings();
                this.ListBoxSettings();
                this.ButtonSettings();
            }
            catch (OutOfMemoryException e)
            {
                // On OutOfMemoryException it shows two messages, the second with the total memory
                // in use. It then disposes the picture box and whichever buttons exist, forces a
                // collection, waits for finalizers and runs the whole setup again.
                // bButtonRectanglesSet stays true, so the rectangles are kept.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                this.PictureBox_ZalriViaForm.Dispose();

                if (this.SelectButton != null)
                {
                    this.SelectButton.Dispose();
                }

                this.BackButton.Dispose();

                if (this.NewBucketButton != null)
                {
                    this.NewBucketButton.Dispose();
                }

                if (this.DeleteBucketButton != null)
                {
                    this.DeleteBucketButton.Dispose();
                }

                if (this.UseBucketButton != null)
                {
                    this.UseBucketButton.Dispose();
                }

                GC.Collect();
                GC.WaitForPendingFinalizers();
                string str = e.ToString();
                this.AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Every control is null-checked because ButtonSettings creates Select, New, Delete and Use
        /// only when the bucket count calls for them. A form with one bucket, for example, has no
        /// Use button. CloseAndDispose on the form runs last.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (this.SelectButton != null)
            {
                this.SelectButton.Dispose();
            }

            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }

            if (this.NewBucketButton != null)
            {
                this.NewBucketButton.Dispose();
            }

            if (this.DeleteBucketButton != null)
            {
                this.DeleteBucketButton.Dispose();
            }

            if (this.UseBucketButton != null)
            {
                this.UseBucketButton.Dispose();
            }

            if (this.AvailableBucketsListBox != null)
            {
                this.AvailableBucketsListBox.Dispose();
            }

            if (this.SelectButton != null)
            {
                this.SelectButton.Pressed -= new EventHandler(this.SelectButton_Pressed);
            }

            if (this.NewBucketButton != null)
            {
                this.NewBucketButton.Pressed -= new EventHandler(this.NewBucketButton_Pressed);
            }

            if (this.DeleteBucketButton != null)
            {
                this.DeleteBucketButton.Pressed -= new EventHandler(this.DeleteBucketButton_Pressed);
            }

            if (this.UseBucketButton != null)
            {
                this.UseBucketButton.Pressed -= new EventHandler(this.UseBucketButton_Pressed);
            }

            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (this.SelectButton != null)
            {
                this.SelectButton.Dispose();
            }

            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }

            if (this.NewBucketButton != null)
            {
                this.NewBucketButton.Dispose();
            }

            if (this.DeleteBucketButton != null)
            {
                this.DeleteBucketButton.Dispose();
            }

            if (this.UseBucketButton != null)
            {
                this.UseBucketButton.Dispose();
            }

            if (this.AvailableBucketsListBox != null)
            {
                this.AvailableBucketsListBox.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Draws the current machine mode text, offset from the form's location by the tracking
        /// label distances, in FontClass.Font_Regular_10f scaled by AdjustToScreenSize.
        /// </summary>
        private void LabelSettings()
        {
            string sModeOfExcavator = "";
            sModeOfExcavator = this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm);
            this.Graphics_ZalriViaForm.DrawString(sModeOfExcavator, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(base.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
        }

        /// <summary>
        /// Lays out a bottom row from right to left: Select at the right edge, then New, Delete and
        /// Use, each one button width plus the gap further left. Back sits at the bottom left.
        /// Example with Location (0,0), a 640x480 window, 100x50 buttons, side and bottom distances
        /// of 10 and a gap of 5: Select is at (530,420), New at X 425, Delete at X 320 and Use at X
        /// 215, all at Y 420.
        /// </summary>
        private void SetButtonRectangles()
        {
            this.SelectButtonRectangle = new Rectangle(base.Location.X + this.mainMenuForm.graphicParameters.MenuWindowSizeGet.Width - this.mainMenuForm.graphicParameters.SelectButtonWidth - this.mainMenuForm.graphicParameters.SelectButtonDistanceFromSide, base.Location.Y + this.mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - this.mainMenuForm.graphicParameters.SelectButtonHeight - this.mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom, this.mainMenuForm.graphicParameters.SelectButtonWidth, this.mainMenuForm.graphicParameters.SelectButtonHeight);
            this.NewBucketButtonRectangle = new Rectangle(this.SelectButtonRectangle.X - this.SelectButtonRectangle.Width - this.mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, this.SelectButtonRectangle.Y, this.mainMenuForm.graphicParameters.SelectButtonWidth, this.mainMenuForm.graphicParameters.SelectButtonHeight);
            this.DeleteBucketButtonRectangle = new Rectangle(this.NewBucketButtonRectangle.X - this.NewBucketButtonRectangle.Width - this.mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, this.SelectButtonRectangle.Y, this.mainMenuForm.graphicParameters.SelectButtonWidth, this.mainMenuForm.graphicParameters.SelectButtonHeight);
            this.UseBucketButtonRectangle = new Rectangle(this.DeleteBucketButtonRectangle.X - this.DeleteBucketButtonRectangle.Width - this.mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, this.DeleteBucketButtonRectangle.Y, this.mainMenuForm.graphicParameters.SelectButtonWidth, this.mainMenuForm.graphicParameters.SelectButtonHeight);
            this.BackButtonRectangle = new Rectangle(base.Location.X + this.mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide, base.Location.Y + this.mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - this.mainMenuForm.graphicParameters.MenuBackButtonHeight - this.mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, this.mainMenuForm.graphicParameters.MenuBackButtonWidth, this.mainMenuForm.graphicParameters.MenuBackButtonHeight);
            this.bButtonRectanglesSet = true;
        }

        private void ButtonSettings()
        {
            if (!this.bButtonRectanglesSet)
            {
                this.SetButtonRectangles();
            }
            // Select is wanted whenever ex reports at least one bucket. A button already in
            // Controls is shown again, otherwise one is created and its handler attached. A button
            // that is not wanted is hidden, not disposed.
            if (this.mainMenuForm.ex.NumberOfBuckets() > 0)
            {
                if (this.Controls.Contains(this.SelectButton))
                {
                    this.SelectButton.Visible = true;
                    this.SelectButton.BringToFront();
                }
                else
                {
                    this.SelectButton = this.mainMenuForm.gmc.buttonMet.GetRegularViewButton(this.mainMenuForm, this);
                    this.SelectButton.Pressed += new EventHandler(this.SelectButton_Pressed);
                    this.SelectButton.BringToFront();
                }
            }
            else if (this.Controls.Contains(this.SelectButton))
            {
                this.SelectButton.Visible = false;
            }

            if (this.AvailableBucketsListBox != null)
            {
                // New shows while the list has fewer rows than iMaxAllowableNumberOfBuckets. With
                // a limit of 10, 9 rows gives 9 <= 9 and shows it, while 10 rows hides it. The
                // NumberOfItems == 0 test also shows it when the limit is 0 or less. The whole
                // check is skipped if the list was never created.
                if ((this.AvailableBucketsListBox.NumberOfItems == 0) || (this.AvailableBucketsListBox.NumberOfItems <= (this.iMaxAllowableNumberOfBuckets - 1)))
                {
                    if (this.Controls.Contains(this.NewBucketButton))
                    {
                        this.NewBucketButton.Visible = true;
                        this.NewBucketButton.BringToFront();
                    }
                    else
                    {
                        this.NewBucketButton = this.mainMenuForm.gmc.buttonMet.GetRegularNewButton(this.mainMenuForm, this);
                        this.NewBucketButton.Pressed += new EventHandler(this.NewBucketButton_Pressed);
                        this.NewBucketButton.BringToFront();
                    }
                }
                else if (this.Controls.Contains(this.NewBucketButton))
                {
                    this.NewBucketButton.Visible = false;
                }
            }

            // Delete follows the same rule as Select: at least one bucket reported by ex.
            if (this.mainMenuForm.ex.NumberOfBuckets() > 0)
            {
                if (this.Controls.Contains(this.DeleteBucketButton))
                {
                    this.DeleteBucketButton.Visible = true;
                    this.DeleteBucketButton.BringToFront();
                }
                else
                {
                    this.DeleteBucketButton = this.mainMenuForm.gmc.buttonMet.GetRegularDeleteButton(this.mainMenuForm, this);
                    this.DeleteBucketButton.Pressed += new EventHandler(this.DeleteBucketButton_Pressed);
                    this.DeleteBucketButton.BringToFront();
                }
            }
            else if (this.Controls.Contains(this.DeleteBucketButton))
            {
                this.DeleteBucketButton.Visible = false;
            }

            // Use needs at least two buckets, matching UseBucketButton_Pressed, which stores a
            // choice only when the list has more than one row.
            if (this.mainMenuForm.ex.NumberOfBuckets() > 1)
            {
                if (this.Controls.Contains(this.UseBucketButton))
                {
                    this.UseBucketButton.Visible = true;
                    this.UseBucketButton.BringToFront();
                }
                else
                {
                    this.UseBucketButton = this.mainMenuForm.gmc.buttonMet.GetRegularUseButton(this.mainMenuForm, this);
                    this.UseBucketButton.Pressed += new EventHandler(this.UseBucketButton_Pressed);
                    this.UseBucketButton.BringToFront();
                }
            }
            else if (this.Controls.Contains(this.UseBucketButton))
            {
                this.UseBucketButton.Visible = false;
            }

            // Back is always shown. Unlike the other buttons, a newly created Back button is not
            // brought to the front here.
            if (this.Controls.Contains(this.BackButton))
            {
                this.BackButton.Visible = true;
                this.BackButton.BringToFront();
            }
            else
            {
                this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
                this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
            }
        }

        private void ListBoxSettings()
        {
            // Reads the names, the count and the current bucket name from ex; the list header and
            // the selection both depend on these three values.
            this.mainMenuForm.ex.GetAllBucketNames(ref this.sBucketNames);
            this.iNumberOfExistingBuckets = this.mainMenuForm.ex.NumberOfBuckets();
            this.sCurrentBucket = this.mainMenuForm.ex.ReadCurrentBucket();

            // If either the names or the current bucket is null, the list gets an empty header and
            // is drawn at the end of this method without any rows.
            if ((this.sBucketNames == null) || (this.sCurrentBucket == null))
            {
                this.AvailableBucketsListBox = new OneColumnListBox(this, "", this.noBucketText, this.mainMenuForm);
            }
            else
            {
                // The header is the plain bucket text when the owner equals
                // ex.TemporaryExcavatorNameString. Otherwise it adds the owner's name in single
                // quotes and a colon. An empty but non-null array creates no list here; the branch
                // further down creates one.
                if ((this.sBucketNames.Length >= 1) && (this.sExcavatorOwningBucket == this.mainMenuForm.ex.TemporaryExcavatorNameString))
                {
                    this.AvailableBucketsListBox = new OneColumnListBox(this, UsefulStringMethods.GetBucketText(this.mainMenuForm) + ":", this.noBucketText, this.mainMenuForm);
                }
                else if ((this.sBucketNames.Length >= 1) && (this.sExcavatorOwningBucket != this.mainMenuForm.ex.TemporaryExcavatorNameString))
                {
                    this.AvailableBucketsListBox = new OneColumnListBox(this, UsefulStringMethods.GetBucketOfText(this.mainMenuForm) + " '" + this.sExcavatorOwningBucket + "':", this.noBucketText, this.mainMenuForm);
                }
            }

            if ((this.sBucketNames != null) && (this.sCurrentBucket != null))
            {
                for (int i = 0; i < this.sBucketNames.Length; i++)
                {
                    // Buckets for which ex.ReadCoordinateControlledBucket returns true get the
                    // ApprovedCoordinateControl suffix. The row text can then differ from
                    // sBucketNames, so matching is done against the array.
                    if (this.mainMenuForm.ex.ReadCoordinateControlledBucket(this.sBucketNames[i]))
                    {
                        this.AvailableBucketsListBox.AddItem(this.sBucketNames[i] + AllTextStrings_NotNeedingTranslation.ApprovedCoordinateControl);
                    }
                    else
                    {
                        this.AvailableBucketsListBox.AddItem(this.sBucketNames[i]);
                    }
                }

                if (this.sBucketNames.Length > 0)
                {
                    // With several rows, the row whose raw name equals sCurrentBucket becomes both
                    // ChosenItem and SelectedIndex; names {"A","B","C"} with current "B" select
                    // row 1. If no name matches, neither is set. A single row is selected but not
                    // marked as chosen.
                    if (this.AvailableBucketsListBox.NumberOfItems > 1)
                    {
                        for (int j = 0; j < this.AvailableBucketsListBox.NumberOfItems; j++)
                        {
                            if (this.sBucketNames[j] == this.sCurrentBucket)
                            {
                                this.AvailableBucketsListBox.ChosenItem = j;
                                this.AvailableBucketsListBox.SelectedIndex = j;
                            }
                        }
                    }
                    else
                    {
                        this.AvailableBucketsListBox.SelectedIndex = 0;
                    }

                    // The index from the second constructor overrides the current-bucket selection
                    // when it is below the row count. An index of 3 with 2 rows falls back to row
                    // 0.
                    if (this.ClassCreatedBy == BucketSettingsForm.enumClassCreatedBy.Constructor2_AccessedFromEnterBucketForm)
                    {
                        if (this.iAvailableBucketsListBoxSelectedIndex < this.AvailableBucketsListBox.NumberOfItems)
                        {
                            this.AvailableBucketsListBox.SelectedIndex = this.iAvailableBucketsListBoxSelectedIndex;
                        }
                        else
                        {
                            this.AvailableBucketsListBox.SelectedIndex = 0;
                        }
                    }
                }
                else
                {
                    // Names exist but are empty: the list is created if needed and then drawn with
                    // no rows.
                    if (this.AvailableBucketsListBox == null)
                    {
                        this.AvailableBucketsListBox = new OneColumnListBox(this, "", this.noBucketText, this.mainMenuForm);
                    }
                    this.AvailableBucketsListBox.DrawListBox();
                }
            }
            else
            {
                this.AvailableBucketsListBox.DrawListBox();
            }
        }

        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            // Uses the count read in ListBoxSettings. The form is disabled before EnterBucketForm
            // receives the owner, the raw name of the selected bucket, 0 and the selected index.
            if (this.iNumberOfExistingBuckets > 0)
            {
                this.Enabled = false;
                new EnterBucketForm(this.mainMenuForm, this.sExcavatorOwningBucket, this.sBucketNames[this.AvailableBucketsListBox.SelectedIndex], 0, this.AvailableBucketsListBox.SelectedIndex) { Visible = true }.Activate();
                this.DisposeAndClose();
            }
        }

        private void NewBucketButton_Pressed(object sender, EventArgs e)
        {
            // Below the limit, step 1 of the new bucket wizard opens with the owner name and this
            // form closes. Exactly at the limit, TooManyExistingBucketsForm opens over this form,
            // which stays open. Above the limit nothing happens.
            if (this.iNumberOfExistingBuckets < this.iMaxAllowableNumberOfBuckets)
            {
                this.Enabled = false;
                new NewBucketWizard_Step1_BucketNameForm(this.mainMenuForm, this.sExcavatorOwningBucket) { Visible = true }.Activate();
                this.DisposeAndClose();
            }
            else if (this.iNumberOfExistingBuckets == this.iMaxAllowableNumberOfBuckets)
            {
                new TooManyExistingBucketsForm(this.mainMenuForm) { Visible = true }.Activate();
            }
        }

        private void DeleteBucketButton_Pressed(object sender, EventArgs e)
        {
            // DeleteBucketYesNoForm receives the owner and the raw name of the selected bucket,
            // and this form is then disposed.
            if (this.iNumberOfExistingBuckets > 0)
            {
                new DeleteBucketYesNoForm(this.mainMenuForm, this.sExcavatorOwningBucket, this.sBucketNames[this.AvailableBucketsListBox.SelectedIndex]) { Visible = true }.Activate();
                this.DisposeAndClose();
            }
        }

        private void UseBucketButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            // A change is stored only when there are at least two rows and the selected raw name
            // differs from the current one. sCurrentBucket is then re-read from ex rather than
            // copied from the selection, and the selected row becomes ChosenItem.
            if ((this.AvailableBucketsListBox.NumberOfItems > 1) && (this.sBucketNames[this.AvailableBucketsListBox.SelectedIndex] != this.sCurrentBucket))
            {
                this.mainMenuForm.ex.StoreCurrentBucket(this.sBucketNames[this.AvailableBucketsListBox.SelectedIndex]);
                this.sCurrentBucket = this.mainMenuForm.ex.ReadCurrentBucket();
                this.AvailableBucketsListBox.ChosenItem = this.AvailableBucketsListBox.SelectedIndex;
            }

            // Sensor calibration is stopped whether or not the bucket changed.
            this.mainMenuForm.serialPortSupervisor.StopSensorCalibration();

            // The confirmation form gets this form and the current bucket name after any store.
            // This form is not disposed here and stays disabled.
            new TellThingsHaveBeenChosenForm(this, this.mainMenuForm, this.sCurrentBucket, this.mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabled first so the form takes no more input while SettingsForm opens and this
            // form is disposed.
            this.Enabled = false;
            new SettingsForm(this.mainMenuForm) { Visible = true
                }.Activate();
            this.DisposeAndClose();
        }

        /// <summary>
        /// Records which constructor built the form; ListBoxSettings checks it before applying the
        /// incoming list index.
        /// </summary>
        private enum enumClassCreatedBy
        {
            Constructor1,
            Constructor2_AccessedFromEnterBucketForm
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer components container only when disposing is true, then lets the
        /// base form finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            // BucketSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "BucketSettingsForm";
            this.Text = "BucketSettingsForm";
            this.ResumeLayout(false);

        }




        #endregion

        #endregion
    }
}
