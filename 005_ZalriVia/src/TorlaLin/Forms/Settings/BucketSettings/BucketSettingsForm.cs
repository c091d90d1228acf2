/*
 * Shows the buckets stored for the current excavator, reading them through mainMenuForm.ex, and
 * lets the user open one, start a new one, delete one, make one current, or go back to settings.
 * Either constructor records how the form was reached, runs InitializeComponent, keeps the main
 * menu form and calls AddControlsAndCreateObjects. That method draws the tracking label, fills the
 * list box and then shows only the buttons that fit the bucket count. Most button handlers open
 * the next form and then call DisposeAndClose. The Use handler keeps the form open instead and is
 * serialised by a semaphore.
 */
using TorlaLin.Forms.MainMenu;
namespace TorlaLin.Forms.Settings.BucketSettings
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Threading;
    using ZalriVia;
    using Controls;
    using Enums;
    using DrawingClasses.GraphicClasses;
    using DrawingClasses.GraphicClasses.NewGraphicClasses;
    using Forms.MainMenu;
    using Forms.Settings.BucketSettings.EnterBucket;
    using TorlaLin.Text;

    /// <summary>
    /// Class BucketSettingsForm represents the form that is used to configure buckets.
    /// </summary>
    public class BucketSettingsForm : ZalriViaForm
    {
        // Class-level declarations
        private string[] sBucketNames;
        /// <summary>
        /// Name of the excavator the listed buckets belong to. It is read once at setup, used in
        /// the list box heading and passed on to the forms this one opens.
        /// </summary>
        private string sExcavatorOwningBucket;
        /// <summary>
        /// Current bucket as read back from ex. ListBoxSettings compares it with each name to mark
        /// the chosen item, and UseBucketButton_Pressed refreshes it after storing a new one.
        /// </summary>
        private string sCurrentBucket;
        /// <summary>
        /// Bucket count taken once in ListBoxSettings. The Select, New and Delete handlers test
        /// this snapshot rather than asking ex again.
        /// </summary>
        private int iNumberOfExistingBuckets;
        /// <summary>
        /// Upper limit read from ex. ButtonSettings compares it with the list box item count, and
        /// NewBucketButton_Pressed compares it with the stored count.
        /// </summary>
        private int iMaxAllowableNumberOfBuckets;

        /// <summary>
        /// Buttons are built lazily by ButtonSettings, and only once their condition has held. So
        /// any of them except BackButton can still be null, which is why DisposeAndClose
        /// null-checks every one.
        /// </summary>
        private TorlaLin.Controls.PictureBoxButton SelectButton;
        private TorlaLin.Controls.PictureBoxButton BackButton;
        private TorlaLin.Controls.PictureBoxButton NewBucketButton;
        private TorlaLin.Controls.PictureBoxButton DeleteBucketButton;
        private TorlaLin.Controls.PictureBoxButton UseBucketButton;

        /// <summary>
        /// Items are added in the same order as sBucketNames. A list box index therefore also
        /// indexes sBucketNames, and the handlers rely on this to get the real name behind a
        /// selection.
        /// </summary>
        private TorlaLin.DrawingClasses.GraphicClasses.OneColumnListBox AvailableBucketsListBox;

        /// <summary>
        /// Only the second constructor sets this. Otherwise it keeps its default of 0 and is not
        /// read, because ListBoxSettings applies it only for that constructor.
        /// </summary>
        private int iAvailableBucketsListBoxSelectedIndex;

        /// <summary>
        /// Records which constructor built the form, so ListBoxSettings knows whether to restore a
        /// list box selection passed back in.
        /// </summary>
        private enum enumClassCreatedBy
        {
            Constructor1,
            Constructor2_AccessedFromEnterBucketForm,
        }

        /// <summary>
        /// Must be assigned before AddControlsAndCreateObjects runs, because ListBoxSettings reads
        /// it while filling the list box.
        /// </summary>
        private BucketSettingsForm.enumClassCreatedBy ClassCreatedBy;

        /// <summary>
        /// Positions computed together by SetButtonRectangles. bButtonRectanglesSet keeps them from
        /// being recomputed on later ButtonSettings calls.
        /// </summary>
        private System.Drawing.Rectangle NewBucketButtonRectangle;
        private System.Drawing.Rectangle DeleteBucketButtonRectangle;
        private System.Drawing.Rectangle UseBucketButtonRectangle;
        private System.Drawing.Rectangle BackButtonRectangle;
        private System.Drawing.Rectangle SelectButtonRectangle;
        private bool bButtonRectanglesSet;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Initial and maximum count are both 1. Only one run of UseBucketButton_Pressed can get
        /// past WaitAsync at a time, and a second press waits until the first releases it.
        /// </summary>
        private System.Threading.SemaphoreSlim semaphoreUseBucketButton = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Placeholder text handed to every OneColumnListBox this form creates. It is filled at the
        /// start of AddControlsAndCreateObjects, before ListBoxSettings needs it.
        /// </summary>
        string noBucketText = "";

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="BucketSettingsForm"/> class specifying the main menu form that instanced this object.
        /// </summary>
        /// <param name="mainMenuFormIncoming">The main menu form used to instance this class.</param>
        /// <remarks>
        /// This constructor is called to create an instance of this class when user requests to access the bucket settings.
        /// </remarks>
        public BucketSettingsForm(MainMenuForm mainMenuFormIncoming)
        {
            this.ClassCreatedBy = BucketSettingsForm.enumClassCreatedBy.Constructor1;

            this.InitializeComponent();

            // Every later step reads through mainMenuForm, so it must be set before
            // AddControlsAndCreateObjects.
            this.mainMenuForm = mainMenuFormIncoming;

            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BucketSettingsForm"/> class specifying the main menu form that instanced this object and the
        /// selected index on the available buckets list box.
        /// </summary>
        /// <param name="mainMenuFormIncoming">The main menu form used to instance this class.</param>
        /// <param name="iAvailableBucketsListBoxSelectedIndexIncoming">The index of the item that was selected in the list box on the EnterBucketForm.</param>
        /// <remarks>
        /// This constructor is called to create an instance of this class when the user is redirected from the EnterBucketForm.
        /// </remarks>
        public BucketSettingsForm(MainMenuForm mainMenuFormIncoming, int iAvailableBucketsListBoxSelectedIndexIncoming)
        {
            this.ClassCreatedBy = BucketSettingsForm.enumClassCreatedBy.Constructor2_AccessedFromEnterBucketForm;

            this.InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;
            // Stored before AddControlsAndCreateObjects so that ListBoxSettings can restore this
            // selection. An index that is out of range falls back to 0 there.
            this.iAvailableBucketsListBoxSelectedIndex = iAvailableBucketsListBoxSelectedIndexIncoming;

            this.AddControlsAndCreateObjects();
        }

        #endregion

        /// <summary>
        /// This method adds all controls to the form, it also creates all objects.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // Dredger modes replace the default empty-list text with two translated strings
                // joined by a single space.
                noBucketText = mainMenuForm.allTextStrings.Bucket_NoBucketsText;
                if (UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
                {
                   noBucketText = mainMenuForm.allTextStrings.Navigation_None + " " + mainMenuForm.allTextStrings.Bucket_CutterHeads;
                }

                this.sExcavatorOwningBucket = this.mainMenuForm.ex.GetCurrentExcavatorName;

                // Starts as an empty, non-null array so that GetAllBucketNames has something to
                // fill by reference.
                this.sBucketNames = new string[0];

                this.sCurrentBucket = "";
                // Read before ButtonSettings runs, because the New button test depends on it.
                this.iMaxAllowableNumberOfBuckets = this.mainMenuForm.ex.MaxAllowableNumberOfBuckets;
                
                this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                // The order matters. ButtonSettings reads AvailableBucketsListBox.NumberOfItems,
                // so the list box must be built first. If it were not, the New button branch would
                // be skipped because of its null check.
                LabelSettings();

                ListBoxSettings();

                this.ButtonSettings();
            }
            catch (OutOfMemoryException err)
            {
                // Recovery path: it reports the memory in use, disposes the picture box and
                // whichever buttons exist, forces a collection, and then runs the whole method
                // again from the top.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");

                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));

                // Too much memory has been allocated, so GC.Collect() needs to be called to garbage collect
                this.PictureBox_ZalriViaForm.Dispose();

                if (this.SelectButton != null)
                {
                    this.SelectButton.Dispose();
                }
                
                // Unlike the other buttons, BackButton is disposed here without a null check.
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

                // Waiting for pending finalizers after Collect lets the finalizers of the disposed
                // objects run before the retry starts allocating again.
                GC.WaitForPendingFinalizers();

                // Catching an OutOfMemoryException within the AddControlsAndCreateObjects() method 
                // will allow for rerun of it, after GC.Collect(); is called.
                err.ToString();

                this.AddControlsAndCreateObjects();
            }
        }

		/// <summary>
		/// Tears the form down. It disposes the picture box, buttons and list box, then
		/// unsubscribes each Pressed handler, then disposes the same objects a second time, and
		/// finally passes the form to CloseAndDispose. Every member is null-checked, since buttons
		/// that never met their condition were never created.
		/// </summary>
		public override void DisposeAndClose()
		{
			if(this.PictureBox_ZalriViaForm != null)
			{
                this.PictureBox_ZalriViaForm.Dispose();
			}
            
            if (this.SelectButton != null)
            {
                this.SelectButton.Dispose();
            }
			if(this.BackButton != null)
			{
				this.BackButton.Dispose();
			}
			if (this.NewBucketButton != null)
			{
				this.NewBucketButton.Dispose();
			}
			if(this.DeleteBucketButton != null)
			{
				this.DeleteBucketButton.Dispose();
			}
			if(this.UseBucketButton != null)
			{
				this.UseBucketButton.Dispose();
			}
            if (this.AvailableBucketsListBox != null)
            {
                this.AvailableBucketsListBox.Dispose();
            }
             
			// Each handler is removed by building a new delegate for the same method on this
			// instance. Delegate equality matches it to the one added in ButtonSettings, so the
			// subscription is removed.
			if(this.SelectButton != null)
			{
				this.SelectButton.Pressed -= new EventHandler(SelectButton_Pressed);
			}
			if(this.NewBucketButton != null)
			{
				this.NewBucketButton.Pressed -= new EventHandler(NewBucketButton_Pressed);
			}
			if(this.DeleteBucketButton != null)
			{
				this.DeleteBucketButton.Pressed -= new EventHandler(DeleteBucketButton_Pressed);
			}
			if(this.UseBucketButton != null)
			{
				this.UseBucketButton.Pressed -= new EventHandler(UseBucketButton_Pressed);
			}
			if(this.BackButton != null)
			{
				this.BackButton.Pressed -= new EventHandler(BackButton_Pressed);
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

            // The handlers show their next form before calling this, so a form is already visible
            // when this one closes.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #region Add controls and define their apperance and behavior functions.

        private void LabelSettings()
		{
            // Draws straight onto the form graphics rather than through a label control. The
            // position is the form location plus the tracking label offsets, and the font size is
            // scaled with AdjustToScreenSize.
            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
		}

        private void SetButtonRectangles()
        {
            // Select sits in the bottom-right corner. Each later button goes one width plus one
            // gap further left. Example with Location.X 0, window width 800, button width 100,
            // side distance 10 and gap 5: Select is at 690, New at 585, Delete at 480 and Use at
            // 375.
            this.SelectButtonRectangle = new Rectangle(this.Location.X + this.mainMenuForm.graphicParameters.MenuWindowSizeGet.Width - this.mainMenuForm.graphicParameters.SelectButtonWidth - this.mainMenuForm.graphicParameters.SelectButtonDistanceFromSide,
                        this.Location.Y + this.mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - this.mainMenuForm.graphicParameters.SelectButtonHeight - this.mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom,
                        this.mainMenuForm.graphicParameters.SelectButtonWidth,
                        this.mainMenuForm.graphicParameters.SelectButtonHeight);

            this.NewBucketButtonRectangle = new Rectangle(this.SelectButtonRectangle.X - this.SelectButtonRectangle.Width - this.mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                         this.SelectButtonRectangle.Y,
                         this.mainMenuForm.graphicParameters.SelectButtonWidth,
                         this.mainMenuForm.graphicParameters.SelectButtonHeight);

            this.DeleteBucketButtonRectangle = new Rectangle(this.NewBucketButtonRectangle.X - this.NewBucketButtonRectangle.Width - this.mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                        this.SelectButtonRectangle.Y,
                        this.mainMenuForm.graphicParameters.SelectButtonWidth,
                        this.mainMenuForm.graphicParameters.SelectButtonHeight);

            this.UseBucketButtonRectangle = new Rectangle(this.DeleteBucketButtonRectangle.X - this.DeleteBucketButtonRectangle.Width - this.mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                        this.DeleteBucketButtonRectangle.Y,
                        this.mainMenuForm.graphicParameters.SelectButtonWidth,
                        this.mainMenuForm.graphicParameters.SelectButtonHeight);

            // Back is anchored at the bottom left, using its own width, height and offsets rather
            // than the Select button sizes.
            this.BackButtonRectangle = new Rectangle(this.Location.X + this.mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                        this.Location.Y + this.mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - this.mainMenuForm.graphicParameters.MenuBackButtonHeight - this.mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                        this.mainMenuForm.graphicParameters.MenuBackButtonWidth,
                        this.mainMenuForm.graphicParameters.MenuBackButtonHeight);
            this.bButtonRectanglesSet = true;
        }

        private void ButtonSettings()
		{
            // Positions are computed on the first call only. Later calls reuse them.
            if(!this.bButtonRectanglesSet)
            {
                this.SetButtonRectangles();
            }

			// Select needs at least one bucket to open. An existing button is shown again.
			// Otherwise a new one is made by the factory and its handler is subscribed, so the
			// handler is attached only once per button.
			if(this.mainMenuForm.ex.NumberOfBuckets() > 0)
			{
				if(this.Controls.Contains(this.SelectButton))
				{
					this.SelectButton.Visible = true;
					this.SelectButton.BringToFront();
				}
				else
				{
					this.SelectButton = this.mainMenuForm.gmc.buttonMet.GetRegularViewButton(this.mainMenuForm, this);
					this.SelectButton.Pressed += new EventHandler(SelectButton_Pressed);
					this.SelectButton.BringToFront();
				}
			}
			else if(this.Controls.Contains(this.SelectButton))
			{
				this.SelectButton.Visible = false;
			}

            if (this.AvailableBucketsListBox != null)
            {
                // New is shown while the item count is at most one less than the limit. For
                // example, with a limit of 10 it is visible for 0 to 9 items and hidden at 10. The
                // == 0 clause keeps it visible on an empty list even when the limit is 0 or less.
                if (this.AvailableBucketsListBox.NumberOfItems == 0 || this.AvailableBucketsListBox.NumberOfItems <= this.iMaxAllowableNumberOfBuckets - 1)
                {
                    if (this.Controls.Contains(this.NewBucketButton))
                    {
                        this.NewBucketButton.Visible = true;
                        this.NewBucketButton.BringToFront();
                    }
                    else
                    {
                        this.NewBucketButton = this.mainMenuForm.gmc.buttonMet.GetRegularNewButton(this.mainMenuForm, this);
                        this.NewBucketButton.Pressed += new EventHandler(NewBucketButton_Pressed);
                        this.NewBucketButton.BringToFront();
                    }
                }
                else if (this.Controls.Contains(this.NewBucketButton))
                {
                    this.NewBucketButton.Visible = false;
                }
            }

            // Delete follows the same rule as Select: at least one bucket must exist.
            if (this.mainMenuForm.ex.NumberOfBuckets() > 0)
			{
				if(this.Controls.Contains(this.DeleteBucketButton))
				{
					this.DeleteBucketButton.Visible = true;
					this.DeleteBucketButton.BringToFront();
				}
				else
				{
					this.DeleteBucketButton = this.mainMenuForm.gmc.buttonMet.GetRegularDeleteButton(this.mainMenuForm, this);
					this.DeleteBucketButton.Pressed += new EventHandler(DeleteBucketButton_Pressed);
					this.DeleteBucketButton.BringToFront();
				}
			}
			else if(this.Controls.Contains(this.DeleteBucketButton))
			{
				this.DeleteBucketButton.Visible = false;
			}

			// Use appears only with two or more buckets. With a single bucket there is no other
			// bucket to switch to.
			if(this.mainMenuForm.ex.NumberOfBuckets() > 1)
			{
				if(this.Controls.Contains(this.UseBucketButton))
				{
					this.UseBucketButton.Visible = true;
					this.UseBucketButton.BringToFront();
				}
				else
				{
					this.UseBucketButton = this.mainMenuForm.gmc.buttonMet.GetRegularUseButton(this.mainMenuForm, this);
					this.UseBucketButton.Pressed += new EventHandler(UseBucketButton_Pressed);
					this.UseBucketButton.BringToFront();
				}
			}
			else if(this.Controls.Contains(this.UseBucketButton))
			{
				this.UseBucketButton.Visible = false;
			}

			// Back is always shown. Unlike the others, a newly created Back button is not brought
			// to the front.
			if(this.Controls.Contains(this.BackButton))
			{
				this.BackButton.Visible = true;
				this.BackButton.BringToFront();
			}
			else
			{
				this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
				this.BackButton.Pressed += new EventHandler(BackButton_Pressed);
			}
		}
        
        /// <summary>
        /// Loads the names, count and current bucket from ex, chooses a list box heading, adds one
        /// item per name and decides which item starts selected.
        /// </summary>
        private void ListBoxSettings()
		{
            // Getting strings in class BucketStorageAndUse from stored information in the internal buffer here.
            this.mainMenuForm.ex.GetAllBucketNames(ref this.sBucketNames);

            // The count and current bucket are snapshots. The button handlers work from these
            // values until the form is rebuilt.
            this.iNumberOfExistingBuckets = this.mainMenuForm.ex.NumberOfBuckets();
            this.sCurrentBucket = this.mainMenuForm.ex.ReadCurrentBucket();

            // If either the names or the current bucket is null, the list box gets an empty
            // heading and only the placeholder text, and it is drawn without any items.
            if (this.sBucketNames == null || this.sCurrentBucket == null)
            {
                this.AvailableBucketsListBox = new OneColumnListBox(this, "", this.noBucketText, this.mainMenuForm);
            }
            else if (this.sBucketNames.Length >= 1 && this.sExcavatorOwningBucket == this.mainMenuForm.ex.TemporaryExcavatorNameString)
            {
                this.AvailableBucketsListBox = new OneColumnListBox(this, UsefulStringMethods.GetBucketText(this.mainMenuForm) + ":", this.noBucketText, this.mainMenuForm);
            }
            else if (this.sBucketNames.Length >= 1 && this.sExcavatorOwningBucket != this.mainMenuForm.ex.TemporaryExcavatorNameString)
            {
                this.AvailableBucketsListBox = new OneColumnListBox(this, UsefulStringMethods.GetBucketOfText(this.mainMenuForm) + " " + "'" + this.sExcavatorOwningBucket + "':", this.noBucketText, this.mainMenuForm);
            }

            if (this.sBucketNames == null || this.sCurrentBucket == null)
            {
                this.AvailableBucketsListBox.DrawListBox();
            }
            else
            {
                for (int i = 0; i < this.sBucketNames.Length; i++)
                {
                    // Coordinate-controlled buckets get a suffix appended to their display text.
                    // Item text can therefore differ from the stored name, so handlers look names
                    // up in sBucketNames by index.
                    if (this.mainMenuForm.ex.ReadCoordinateControlledBucket(this.sBucketNames[i]))
                    {
                        AvailableBucketsListBox.AddItem(this.sBucketNames[i] + AllTextStrings_NotNeedingTranslation.ApprovedCoordinateControl);
                    }
                    else
                    {
                        this.AvailableBucketsListBox.AddItem(this.sBucketNames[i]);
                    }
                }

                if (this.sBucketNames.Length != 0)
                {
                    // With several items, the item whose name equals the current bucket becomes
                    // both chosen and selected. If no name matches, the list box keeps its own
                    // default selection.
                    if (this.AvailableBucketsListBox.NumberOfItems > 1)
                    {
                        for (int j = 0; j < this.AvailableBucketsListBox.NumberOfItems; j++)
                        {
                            if (sBucketNames[j] == this.sCurrentBucket)
                            {
                                this.AvailableBucketsListBox.ChosenItem = j;
                                this.AvailableBucketsListBox.SelectedIndex = j;
                            }
                        }
                    }
                    else
                    {
                        // A single item is simply selected at index 0.
                        this.AvailableBucketsListBox.SelectedIndex = 0;
                    }

                    // When the form is reached from EnterBucketForm, the passed index overrides
                    // the selection above. For example, a stored index of 3 with only 3 items is
                    // out of range and falls back to 0.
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
                    // This is the non-null empty array case. No heading branch created a list box,
                    // so one with the placeholder is made here before drawing.
                    if (this.AvailableBucketsListBox == null)
                    {
                        this.AvailableBucketsListBox = new OneColumnListBox(this, "", this.noBucketText, this.mainMenuForm);
                    }
                    this.AvailableBucketsListBox.DrawListBox();
                }
            }
		}

		#endregion

        #region Event handlers.

        /// <summary>
        /// Method that defines what happens when the Select button is pressed.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The event parameters.</param>
        /// <remarks>
        /// The form showing the selected bucket is displayed.
        /// </remarks>
        private void SelectButton_Pressed(object sender, EventArgs e)
        {          
			// Tested against the snapshot count, so the selected index is expected to point into
			// sBucketNames.
			if(this.iNumberOfExistingBuckets > 0)
			{
				this.Enabled = false;

                // Passes the selected bucket name and its list index along with the excavator
                // name.
                EnterBucketForm enterBucketForm = new EnterBucketForm(this.mainMenuForm, this.sExcavatorOwningBucket, this.sBucketNames[this.AvailableBucketsListBox.SelectedIndex], 0, this.AvailableBucketsListBox.SelectedIndex);
                enterBucketForm.Visible = true;
				enterBucketForm.Activate();

                // The next form is already visible and active before this one is torn down.
                this.DisposeAndClose();
			}
        }

        /// <summary>
        /// Method that defines what happens when the new button is pressed.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The event parameters.</param>
        /// <remarks>
        /// The first step in creating the new bucket is displayed.
        /// </remarks>
        private void NewBucketButton_Pressed(object sender, EventArgs e)
        {
			// Below the limit, the first wizard step opens and this form closes. At exactly the
			// limit, a notice form opens and this form stays open and enabled. Above the limit,
			// nothing happens.
			if(this.iNumberOfExistingBuckets < this.iMaxAllowableNumberOfBuckets)
			{
				this.Enabled = false;
				Forms.Settings.BucketSettings.NewBucket.NewBucketWizard_Step1_BucketNameForm newBucketWizard_Step1_BucketNameForm = new Forms.Settings.BucketSettings.NewBucket.NewBucketWizard_Step1_BucketNameForm(this.mainMenuForm, this.sExcavatorOwningBucket);
				newBucketWizard_Step1_BucketNameForm.Visible = true;
				newBucketWizard_Step1_BucketNameForm.Activate();
                this.DisposeAndClose();
			}
			else if(this.iNumberOfExistingBuckets == this.iMaxAllowableNumberOfBuckets)
			{
				Forms.Settings.BucketSettings.NewBucket.TooManyExistingBucketsForm tooManyExistingBucketsForm = new Forms.Settings.BucketSettings.NewBucket.TooManyExistingBucketsForm(this.mainMenuForm);
				tooManyExistingBucketsForm.Visible = true;
				tooManyExistingBucketsForm.Activate();			
			}
		}

        /// <summary>
        /// Method that defines what happens when the delete bucket button is pressed.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The event parameters.</param>
        /// <remarks>
        /// The delete bucket yes/no form is displayed.
        /// </remarks>
        private void DeleteBucketButton_Pressed(object sender, EventArgs e)
        {
			if(this.iNumberOfExistingBuckets > 0)
			{
                // Opens the yes/no form for the selected bucket name, then closes this form. This
                // form is not disabled first.
                Forms.Settings.BucketSettings.DeleteBucket.DeleteBucketYesNoForm deleteBucketYesNoForm = new Forms.Settings.BucketSettings.DeleteBucket.DeleteBucketYesNoForm(this.mainMenuForm, this.sExcavatorOwningBucket, this.sBucketNames[this.AvailableBucketsListBox.SelectedIndex]);
                deleteBucketYesNoForm.Visible = true;
				deleteBucketYesNoForm.Activate();
                this.DisposeAndClose();
			}
        }

        /// <summary>
        /// Method that defines what happens when the use now button is pressed.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The event parameters.</param>
        /// <remarks>
        /// The selected bucket is used.
        /// </remarks>
        private async void UseBucketButton_Pressed(object sender, EventArgs e)
        {
            // The wait is inside the try, so the finally always releases the semaphore and a later
            // press is never left waiting.
            try
            {
                await this.semaphoreUseBucketButton.WaitAsync();

                // The form stays disabled after this handler ends. The confirmation form is given
                // this form as its first argument.
                this.Enabled = false;

                // The store and sensor steps run only when there are several items. With one item,
                // sCurrentBucket stays as ListBoxSettings read it.
                if (this.AvailableBucketsListBox.NumberOfItems > 1)
                {
                    // The bucket is stored only when the selection differs from the current one.
                    // The value is then read back from ex, so sCurrentBucket holds what ex
                    // actually kept.
                    if (this.sBucketNames[this.AvailableBucketsListBox.SelectedIndex] != this.sCurrentBucket)
                    {
                        this.mainMenuForm.ex.StoreCurrentBucket(this.sBucketNames[this.AvailableBucketsListBox.SelectedIndex]);
                        this.sCurrentBucket = this.mainMenuForm.ex.ReadCurrentBucket();
                        this.AvailableBucketsListBox.ChosenItem = this.AvailableBucketsListBox.SelectedIndex;
                    }
                    try
                    {
                        // Tilt and drill buckets are treated alike. Sensor six is written with the
                        // negation of that flag.
                        var newBucketType = this.mainMenuForm.ex.ReadTypeOfBucket(this.sBucketNames[this.AvailableBucketsListBox.SelectedIndex]);
                        bool typeOfBucketIsTiltOrTiltDrill = ((newBucketType == TypeOfBucketEnum.tilt) || (newBucketType == TypeOfBucketEnum.drill)) ? true : false;

                        this.mainMenuForm.ex.WriteSensorDisabledOrEnabled(6, !typeOfBucketIsTiltOrTiltDrill);
                        if ((newBucketType == TypeOfBucketEnum.tilt) || (newBucketType == TypeOfBucketEnum.drill))
                        {
                            // The flag is computed before the assignment, so registration runs
                            // only when sensor six changes type to the tilt bucket sensor.
                            bool dirtySensorSix = !(mainMenuForm.serialPortSupervisor.SensorSixIs == TorlaLin.Sensor.enumTypeOfSensor.TiltBucketSensor);
                            mainMenuForm.serialPortSupervisor.SensorSixIs = TorlaLin.Sensor.enumTypeOfSensor.TiltBucketSensor;
                            if (dirtySensorSix)
                            {
                                // Registers entity to ensure sensor registered with wired sensor logic
                                await mainMenuForm.serialPortSupervisor?.WiredSensorLogic?.RegisterSensorEntitiesAsync();
                            }
                        }

                    }
                    catch (Exception err)
                    {
                        // Any exception from reading the bucket type or updating the sensor is
                        // written to the console and swallowed, so the calibration stop and
                        // confirmation still follow.
                        Console.WriteLine(err);
                    }
                }

                // Hoping this will help with serial port set cobwebs
                this.mainMenuForm.serialPortSupervisor.StopSensorCalibration();

                // The confirmation shows sCurrentBucket whether or not a new bucket was stored,
                // together with the Choose text.
                new TellThingsHaveBeenChosenForm(this, this.mainMenuForm, this.sCurrentBucket, this.mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();

            }
            finally
            {
                // Releasing here, rather than after the last statement, keeps an exception from
                // leaving the semaphore taken and blocking every later press.
                this.semaphoreUseBucketButton.Release();
            }
        }

        /// <summary>
        /// Method that defines what happens when the back button is pressed.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The event parameters.</param>
        /// <remarks>
        /// The settings form is shown.
        /// </remarks>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
			// The form is disabled first so no other button can act while the settings form opens
			// and this one is torn down.
			this.Enabled = false;
            new SettingsForm(mainMenuForm) { Visible = true }.Activate();
            
			this.DisposeAndClose();
        }

		#endregion

        /// <summary>
        /// Method that cleans up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose, then lets the base form
            // release the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // autoScaleDimensions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            // 
            // BucketSettingsForm
            // 
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "BucketSettingsForm";
            this.Text = "BucketSettingsForm";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
