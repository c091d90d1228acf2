/*
 * Shows an on-screen keyboard form where the user types a bucket name, and routes the result
 * according to which of five entry paths opened the form. Each constructor stores its arguments
 * and records its path in ClassCreatedBy, then calls AddControlsAndCreateObjects. That method,
 * NavigationButtonSettings and LabelSettings switch on that value to pick the keyboard prefill,
 * the button types and the labels drawn. NextButton_Pressed rejects empty text, then does one of
 * three things: opens the name-exists form for a duplicate, writes the name into the shared
 * NewBucketWizard_TemporaryStore and opens the next wizard form, or renames an existing bucket.
 * BackButton_Pressed reopens the calling form, and both handlers then release this form through
 * DisposeAndClose.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.Settings;

namespace ZalriVia.MainMenu.Settings.BucketSettings.NewBucket
{
	/// <summary>
	/// Summary description for NewBucketWizard_Step1.
	/// </summary>
	internal class NewBucketWizard_Step1_BucketNameForm : ZalriVia.GraphicClasses.ZalriViaForm
	{
        #region variable declartions

        /// <summary>
        /// Prompt text passed to the KeyBoard constructor. It is read from
        /// mainMenuForm.allTextStrings in AddControlsAndCreateObjects rather than here, because
        /// mainMenuForm is not yet assigned when field initialisers run. In dredger mode the
        /// general name string replaces the bucket prompt.
        /// </summary>
        private string keyBoardInitialText = "";

        /// <summary>
        /// enum to system know how the new class has been created
        /// </summary>
        private enum enumClassCreatedBy
        {
            /// <summary>
            /// Default path, from the first constructor: a brand-new bucket whose name starts empty
            /// and whose temporary store is created by this form.
            /// </summary>
            Constructor1_Default,
            /// <summary>
            /// Second constructor: editing the name of a bucket already being built, with the
            /// caller's temporary store passed in.
            /// </summary>
            Constructor2_AccessedFromNewBucketWizard_SummaryLengths,
            /// <summary>
            /// Constructor with the store plus a digging-window name. It behaves like Constructor2,
            /// but the digging-window name is carried forward through the summary.
            /// </summary>
            Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm,
            /// <summary>
            /// Third constructor: renaming a bucket that already exists. This path has no temporary
            /// store and changes the stored bucket directly.
            /// </summary>
            Constructor3_AccessedFromEnterBucketForm,
            /// <summary>
            /// Fourth constructor: a new bucket started from the digging warnings. It is like the
            /// default path, but the digging-window name is passed along to the later wizard forms.
            /// </summary>
            Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing
        };

        /// <summary>
        /// Name of the excavator the bucket belongs to. Constructors 1, 3 and 4 take it as an
        /// argument, and constructor 2 copies it from the store. The Constructor22 path leaves it
        /// null and hands the store onward instead.
        /// </summary>
        private string sExcavatorOwningBucket;

        /// <summary>
        /// Bucket data carried between wizard steps. Paths 2 and 22 receive it from the caller, and
        /// paths 1 and 4 get a new one in AddControlsAndCreateObjects. Path 3 leaves it null, which
        /// is why NextButton_Pressed tests for null before setting bGoingBack.
        /// </summary>
        private NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStore;

        /// <summary>
        /// Variables created to store above values as the form is created with several constructors
        /// </summary>
        private string sCurrentBucketName;
        /// <summary>
        /// Only the third constructor sets this. It is handed back unchanged to EnterBucketForm on
        /// both Back and Next, so that form can restore its list selection.
        /// </summary>
        private int iAvailableBucketsListBoxSelectedIndex;

        /// <summary>
        /// The enum tells the system how the form is created. 
        /// </summary>
        private enumClassCreatedBy ClassCreatedBy;

        #region controls declaration
        /// <summary>
        /// BackButton and NextButton are not built by InitializeComponent. NavigationButtonSettings
        /// creates them, so both stay null until AddControlsAndCreateObjects has run, and
        /// DisposeAndClose checks for null before disposing them.
        /// </summary>
        private ZalriVia.GraphicClasses.PictureBoxButton BackButton;
        private ZalriVia.GraphicClasses.PictureBoxButton NextButton;
        /// <summary>
        /// Holds the typed name. NextButton_Pressed reads keyBoard.Text and
        /// keyBoard.InitialLabelText, so the keyboard must exist before either button can be
        /// pressed.
        /// </summary>
        private ZalriVia.GraphicClasses.KeyBoard keyBoard;
        #endregion controls declaration

        /// <summary>
        /// Set only by the Constructor22 and fourth constructors. It is forwarded to the summary,
        /// name-exists, type-of-bucket, length-web and digging-warnings forms so the chain keeps
        /// the window name across forms.
        /// </summary>
        private string sDiggingWindowToEnter;
        /// <summary>
        /// Set only by the third constructor and passed straight back to EnterBucketForm, together
        /// with the list-box index.
        /// </summary>
        private int iSelectedIndexEnterBucketForm;
        /// <summary>
        /// Designer container disposed in Dispose. InitializeComponent here never assigns it, so it
        /// stays null and the null check there skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion variable declartions


        #region overloaded constructors

        /// <summary>
        /// 1st constructor
        /// </summary>
        internal NewBucketWizard_Step1_BucketNameForm(MainMenuForm mainMenuFormIncoming, string sExcavatorOwningBucketIncoming)
		{
            // Set enum first
            ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;

			// Required for Windows Form Designer support
			InitializeComponent();

            // mainMenuForm is inherited from ZalriViaForm. It must be set before
            // AddControlsAndCreateObjects, which reads its text strings, mode, graphic parameters
            // and button factory.
            mainMenuForm = mainMenuFormIncoming;
            sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;

            // Called last, because it switches on ClassCreatedBy and uses mainMenuForm. This path
            // creates no store here; the Constructor1_Default case creates a new one.
            AddControlsAndCreateObjects();
		}

        /// <summary>
        /// 2nd Constructor
        /// </summary>
        internal NewBucketWizard_Step1_BucketNameForm(MainMenuForm mainMenuFormIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming)
        {
            // Set enum first
            ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths;
            
            // Required for Windows Form Designer support
            InitializeComponent();

            // Same order as the first constructor: ClassCreatedBy, then the designer setup, then
            // the fields, then the controls.
            mainMenuForm = mainMenuFormIncoming;
            // The caller's store object is kept, not copied, so the BucketName written in
            // NextButton_Pressed is seen by the summary it returns to.
            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;

            // The owner is read from the incoming store, so this constructor needs a non-null
            // store or a NullReferenceException is thrown here.
            sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;

            // Builds the keyboard prefilled with the store's BucketName, with a Cancel button and
            // a Save button.
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// //Spin off - 2nd Constructor - accessed from newBucketWizard_TemporaryStore_SummaryLengths via the DiggingWarningsForm
        /// </summary>
        internal NewBucketWizard_Step1_BucketNameForm(MainMenuForm mainMenuFormIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, string sDiggingWindowToEnterIncoming)
        {
            // Set enum first
            ClassCreatedBy = enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm;

            // Required for Windows Form Designer support
            InitializeComponent();

            // This constructor takes no owner argument, so sExcavatorOwningBucket keeps its
            // default null value.
            mainMenuForm = mainMenuFormIncoming;
            // The same store object is later passed to the summary form, together with
            // sDiggingWindowToEnter.
            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            // Kept so the summary opened by Next or Back uses the same digging-window name.
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

            // Prefills the keyboard from the store's BucketName, as the second path does.
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// 3rd Constructor - called from the enterbucketform -> pressing add bucket
        /// </summary>
        internal NewBucketWizard_Step1_BucketNameForm(MainMenuForm mainMenuFormIncoming, string sExcavatorOwningBucketIncoming, string sCurrentBucketNameIncoming, int iAvailableBucketsListBoxSelectedIndexIncoming, int iSelectedIndexEnterBucketFormIncoming)
        {
            // Set enum first
            ClassCreatedBy = enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm;
            
            // Required for Windows Form Designer support
            InitializeComponent();

            // The rename path stores the current bucket name and both list indices. These are
            // enough to rebuild EnterBucketForm on Back or after a rename.
            mainMenuForm = mainMenuFormIncoming;
            iSelectedIndexEnterBucketForm = iSelectedIndexEnterBucketFormIncoming;
            sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            // The name before editing. The keyboard is prefilled with it, and NextButton_Pressed
            // compares the edited text with it to decide whether anything changed.
            sCurrentBucketName = sCurrentBucketNameIncoming;
            iAvailableBucketsListBoxSelectedIndex = iAvailableBucketsListBoxSelectedIndexIncoming;

            // No temporary store is created on this path, because the rename goes straight to
            // ChangeBucketName.
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// 4th Constructor - called from the EntireBucketMissingshownwindow
        /// </summary>
        internal NewBucketWizard_Step1_BucketNameForm(MainMenuForm mainMenuFormIncoming, string sExcavatorOwningBucketIncoming, string sDiggingWindowToEnterIncoming)
        {
            // Set enum first
            ClassCreatedBy = enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing;

            // Required for Windows Form Designer support
            InitializeComponent();

            // New-bucket path opened from the digging warnings. It stores the owner and the window
            // name, but no store, which AddControlsAndCreateObjects creates.
            mainMenuForm = mainMenuFormIncoming;
            sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

            // Builds a blank keyboard, a Cancel button and a wizard Next button.
            AddControlsAndCreateObjects();
        }

        #endregion overloaded constructors

        /// <summary>
        /// Creates the keyboard, applies the standard window settings, builds the buttons and draws
        /// the labels, in that order. The work is chosen by ClassCreatedBy, which the constructor
        /// has already set.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            // The prompt defaults to the bucket-name text. It is replaced when IsDredger reports
            // true for the current mode.
            keyBoardInitialText = mainMenuForm.allTextStrings.BucketWizard_TypeBucketName;
            if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
            {
                keyBoardInitialText = mainMenuForm.allTextStrings.String_Name;
            }

            // Only OutOfMemoryException is caught. Any other exception from control creation
            // reaches the constructor's caller.
            try
            {
                // Each case constructs a KeyBoard of the Regular type. The cases differ in whether
                // a store is created and in what text the keyboard starts with.
                switch (ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_Default:
                        {
                            // A new store for a brand-new bucket. NextButton_Pressed fills in its
                            // BucketName and NameOfExcavatorOwningBucket.
                            newBucketWizard_TemporaryStore = new NewBucketWizard_TemporaryStore();

                            // No Text is assigned on this path, so the keyboard begins with
                            // whatever the KeyBoard constructor sets.
                            keyBoard = new KeyBoard(this, keyBoardInitialText, mainMenuForm, ZalriVia.GraphicClasses.KeyBoard.TypeOfKeyBoard.Regular);

                            // Set standard window setting
                            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                            // Buttons are created after the window settings are applied to this
                            // form.
                            NavigationButtonSettings();
                        }
                        break;
                    case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                        {
                            // Editing from the summary. The keyboard is created first so that its
                            // Text can be set from the store.
                            keyBoard = new KeyBoard(this, keyBoardInitialText, mainMenuForm, ZalriVia.GraphicClasses.KeyBoard.TypeOfKeyBoard.Regular);
                            // Prefills the name already held in the store. Pressing Save without
                            // editing passes the duplicate check only if DoesBucketAlreadyExist
                            // reports false for that name.
                            keyBoard.Text = newBucketWizard_TemporaryStore.BucketName;

                            // Set standard window setting
                            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                            NavigationButtonSettings();
                        }
                        break;
                    case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                        {
                            keyBoard = new KeyBoard(this, keyBoardInitialText, mainMenuForm, ZalriVia.GraphicClasses.KeyBoard.TypeOfKeyBoard.Regular);
                            // Same prefill as the second path. The store came from the summary
                            // opened through the digging warnings.
                            keyBoard.Text = newBucketWizard_TemporaryStore.BucketName;

                            // Set standard window setting
                            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                            NavigationButtonSettings();
                        }
                        break;
                    case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                        {
                            keyBoard = new KeyBoard(this, keyBoardInitialText, mainMenuForm, ZalriVia.GraphicClasses.KeyBoard.TypeOfKeyBoard.Regular);
                            // The rename path shows the existing name. NextButton_Pressed treats
                            // text that matches exactly as "no change".
                            keyBoard.Text = sCurrentBucketName;

                            // Set standard window setting
                            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                            NavigationButtonSettings();
                        }
                        break;
                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                        {
                            // Like the default path, a new store is created because the
                            // digging-warnings caller passes none.
                            newBucketWizard_TemporaryStore = new NewBucketWizard_TemporaryStore();

                            keyBoard = new KeyBoard(this, keyBoardInitialText, mainMenuForm, ZalriVia.GraphicClasses.KeyBoard.TypeOfKeyBoard.Regular);

                            // Set standard window setting
                            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                            NavigationButtonSettings();
                        }
                        break;
                }

                // Labels are drawn on Graphics_ZalriViaForm after the window settings are applied,
                // so they use the final form Location.
                LabelSettings();
            }
            catch (OutOfMemoryException ex)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");

                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));

                // Releases the picture box and the buttons before collecting garbage, so their
                // resources can be reclaimed.
                this.PictureBox_ZalriViaForm.Dispose();
                if (this.BackButton != null) { this.BackButton.Dispose(); }
                if (this.NextButton != null) { this.NextButton.Dispose(); }

                // WaitForPendingFinalizers lets finalizers of the collected objects finish before
                // the controls are rebuilt.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();

                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Disposes the picture box, the buttons and the keyboard, detaches the button handlers,
        /// and finally closes the form through UseFulDisposeMethods.CloseAndDispose.
        /// </summary>
        internal override void DisposeAndClose()
        {
            // Each control is null-checked, because the OutOfMemoryException path or an early
            // failure can leave some of them uncreated.
            if (this.PictureBox_ZalriViaForm != null) { this.PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            if (keyBoard != null) { keyBoard.Dispose(); }

            // If statement to avoid too many event subscribers??
            if (BackButton != null)
            {
                // Removing a handler that is not attached does nothing, so these lines are
                // harmless when the handlers are absent.
                BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            }
            if (BackButton != null)
            {
                BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            }

            // If statement to avoid too many event subscribers??
            if (NextButton != null)
            {
                NextButton.Pressed -= new System.EventHandler(this.NextButton_Pressed);
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= new System.EventHandler(this.NextButton_Pressed);
            }

            if (this.PictureBox_ZalriViaForm != null) { this.PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            if (keyBoard != null) { keyBoard.Dispose(); }

            // Closing the form itself comes last, after its child controls have been released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Draws text directly onto Graphics_ZalriViaForm. Every path draws the machine-mode label.
        /// The default and fourth paths, which start a new bucket, also draw the "1/6" label when
        /// no tilt sensor is included.
        /// </summary>
        private void LabelSettings()
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    {
                        // The mode label sits at the form's Location plus fixed offsets. For
                        // example, Location.X 100 plus a side distance of 20 draws it at x = 120,
                        // which is why the window settings must already be applied.
                        this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                          SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                          new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                          this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                          this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                        // The "1/6" text is drawn only when ReadTiltSensorIncluded returns false.
                        // With a tilt sensor and the static flag set, NextButton_Pressed opens
                        // TypeOfBucketForm instead of the length form.
                        if (mainMenuForm.ex.ReadTiltSensorIncluded() == false)
                        {
                            // x is the screen width minus the adjusted sum of the side distance
                            // and the label width. For example, width 800 with 10 + 40 gives x =
                            // 750 if AdjustToScreenSize leaves 50 unchanged. y uses the top
                            // distance alone, without Location.Y.
                            this.Graphics_ZalriViaForm.DrawString("1/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                          new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                          mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                                          this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                        }
                    }
                    break;
                // Paths that return to a caller draw only the mode label, without a step number.
                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                    {
                        this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                          SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                          new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                          this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                          this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    }
                    break;
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                    {
                        this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                          SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                          new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                          this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                          this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    }
                    break;
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                    {
                        this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                          SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                          new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                          this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                          this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    }
                    break;
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    {
                        this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                          SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                          new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                          this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                          this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                        // Same step-label rule as the default path, since this path also begins
                        // the new-bucket sequence.
                        if (mainMenuForm.ex.ReadTiltSensorIncluded() == false)
                        {
                            this.Graphics_ZalriViaForm.DrawString("1/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                          new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                          mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                                          this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Creates BackButton and NextButton through the button factory on
        /// mainMenuForm.gmc.buttonMet and attaches both Pressed handlers. The button types depend
        /// on the entry path.
        /// </summary>
        private void NavigationButtonSettings()
        {
            Point p1 = this.Location;
            Rectangle BackbuttonLocation = new Rectangle(p1.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                                                          this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                                                          mainMenuForm.graphicParameters.MenuBackButtonWidth,
                                                          mainMenuForm.graphicParameters.MenuBackButtonHeight);

            // Only the default path gets the regular Back button. Every other path gets a Cancel
            // button, because BackButton_Pressed returns to the caller without writing the typed
            // text anywhere.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    {
                        // Create the button 
                        BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);

                        // Add 'click' event handler to 'BackButton'
                        this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);
                    }
                    break;
                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    {
                        // Create the button 
                        BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);

                        // Add 'click' event handler to 'BackButton'
                        this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);
                    }
                    break;
            }

            // Paths that start a new bucket (default and fourth) get the wizard Next button. Paths
            // that return to the summary or to EnterBucketForm get a Save button instead.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    {
                        // Next button to get to 'this.NewBucketWizard_Step2_LengthWebForm'
                        NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);

                        // Add 'click' event handler to 'Next'
                        this.NextButton.Pressed += new System.EventHandler(this.NextButton_Pressed);
                    }
                    break;
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    {
                        // Next button to get to 'this.NewBucketWizard_Step2_LengthWebForm'
                        NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);

                        // Add 'click' event handler to 'Next'
                        this.NextButton.Pressed += new System.EventHandler(this.NextButton_Pressed);
                    }
                    break;
                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                    {
                        // Save button to get to 'this.NewBucketWizard_Summary'
                        NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);

                        // Add 'click' event handler to 'Save'
                        this.NextButton.Pressed += new System.EventHandler(this.NextButton_Pressed);
                    }
                    break;
            }
        }

        /// <summary>
        /// Reopens the form this one was entered from, using the stored arguments and not the typed
        /// text, then closes this form. The edited name is therefore dropped on every path.
        /// </summary>
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    {
                        // Default path: goes back to the bucket settings list, and the new store
                        // is discarded.
                        BucketSettingsForm bucketSettingsForm = new BucketSettingsForm(mainMenuForm);
                        bucketSettingsForm.Visible = true;
                        bucketSettingsForm.Activate();
                    }
                    break;
                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                    {
                        // Returns to the summary with the unchanged store. BucketName still holds
                        // the name from before this form opened.
                        NewBucketWizard_Summary newBucketWizard_Summary = new NewBucketWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, 0);
                        newBucketWizard_Summary.Visible = true;
                        newBucketWizard_Summary.Activate();
                    }
                    break;
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                    {
                        // Same as the second path, but uses the summary constructor that also
                        // carries sDiggingWindowToEnter.
                        NewBucketWizard_Summary newBucketWizard_Summary = new NewBucketWizard_Summary(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, 0, mainMenuForm);
                        newBucketWizard_Summary.Visible = true;
                        newBucketWizard_Summary.Activate();
                    }
                    break;
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                    {
                        // Rebuilds EnterBucketForm with the original name and both saved indices,
                        // so its selection is restored.
                        ZalriVia.MainMenu.Settings.BucketSettings.EnterBucket.EnterBucketForm enterBucketForm = new ZalriVia.MainMenu.Settings.BucketSettings.EnterBucket.EnterBucketForm(mainMenuForm, sExcavatorOwningBucket, sCurrentBucketName, iSelectedIndexEnterBucketForm, iAvailableBucketsListBoxSelectedIndex);
                        enterBucketForm.Visible = true;
                        enterBucketForm.Activate();
                    }
                    break;
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    {
                        // A new DiggingWarningsForm is built, with the result of
                        // CheckExcavatorSettingsOKBeforeDigging evaluated at the moment Back is
                        // pressed.
                        ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm f = new ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);

                        try
                        {
                            f.Visible = true;
                            f.Activate();
                        }
                        catch
                        { }
                    }
                    break;
            }

            // Runs after the next form has been made visible, so this form is disposed only once
            // its replacement is shown.
            this.DisposeAndClose();
        }

        /// <summary>
        /// Validates the typed name and moves on according to the entry path. A duplicate name
        /// opens the name-exists form. Otherwise the name is stored and the next step opens, or, on
        /// the rename path, the bucket is renamed.
        /// </summary>
        private void NextButton_Pressed(object sender, System.EventArgs e)
        {
            // Bucket wizard needs this
            if (newBucketWizard_TemporaryStore != null) { newBucketWizard_TemporaryStore.bGoingBack = false; }

            // Text that is empty or equal to the keyboard's InitialLabelText is ignored, and the
            // form stays open. The bGoingBack reset above has already run by then, even when the
            // name is rejected.
            if (keyBoard.Text != keyBoard.InitialLabelText && keyBoard.Text != "")
            {
                // Each outer case first asks DoesBucketAlreadyExist about the typed text, except
                // the rename case, which first checks whether the name changed.
                switch (ClassCreatedBy)
                {
                    #region enumClassCreatedBy.Constructor1_Default

                    case enumClassCreatedBy.Constructor1_Default:
                        {
                            // For a new bucket, any existing bucket with this name stops the
                            // wizard and opens the name-exists form instead.
                            if (mainMenuForm.ex.DoesBucketAlreadyExist(keyBoard.Text))
                            {
                                switch (ClassCreatedBy)
                                {
                                    case enumClassCreatedBy.Constructor1_Default:
                                        {
                                            // The name-exists form receives the owner and the
                                            // rejected text. This form then closes.
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_BucketNameAlreadyExistsForm = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(mainMenuForm, sExcavatorOwningBucket, keyBoard.Text);
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Visible = true;
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                        }
                                        break;
                                    case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                                        {
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_BucketNameAlreadyExistsForm = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(mainMenuForm, newBucketWizard_TemporaryStore, keyBoard.Text);
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Visible = true;
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                        }
                                        break;
                                    case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                                        {
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_BucketNameAlreadyExistsForm = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, keyBoard.Text, mainMenuForm);
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Visible = true;
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                        }
                                        break;
                                    case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                                        {
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_BucketNameAlreadyExistsForm = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(mainMenuForm, sExcavatorOwningBucket, sCurrentBucketName, 0, keyBoard.Text);
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Visible = true;
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                        }
                                        break;
                                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                                        {
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_BucketNameAlreadyExistsForm = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(sExcavatorOwningBucket, sDiggingWindowToEnter, keyBoard.Text, mainMenuForm);
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Visible = true;
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                // The name and owner are written into the store, which the
                                // following wizard forms receive.
                                newBucketWizard_TemporaryStore.BucketName = keyBoard.Text;
                                newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket = sExcavatorOwningBucket;

                                // 1. Usual time
                                // 2. Bucket sensor only applies when tilt sensor is connected
                                if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket)
                                {
                                    // TypeOfBucketForm opens only when the static flag is set and
                                    // a tilt sensor is included. Flag set without a sensor opens
                                    // the length form, and flag clear also opens the length form.
                                    if (mainMenuForm.ex.ReadTiltSensorIncluded())
                                    {
                                        TypeOfBucketForm typeOfBucketForm = new TypeOfBucketForm(mainMenuForm, newBucketWizard_TemporaryStore);
                                        typeOfBucketForm.Visible = true;
                                        typeOfBucketForm.Activate();
                                    }
                                    else
                                    {
                                        try
                                        {
                                            // The store already holds the name and owner. If this
                                            // construction throws, the exception is discarded and
                                            // no length form appears, but DisposeAndClose still
                                            // runs.
                                            NewBucketWizard_Step2_LengthWebForm newBucketWizard_Step2_LengthWebForm = new NewBucketWizard_Step2_LengthWebForm(mainMenuForm, newBucketWizard_TemporaryStore);
                                            newBucketWizard_Step2_LengthWebForm.Visible = true;
                                            newBucketWizard_Step2_LengthWebForm.Activate();
                                        }
                                        catch { }
                                    }
                                }
                                else
                                {
                                    NewBucketWizard_Step2_LengthWebForm newBucketWizard_Step2_LengthWebForm = new NewBucketWizard_Step2_LengthWebForm(mainMenuForm, newBucketWizard_TemporaryStore);
                                    newBucketWizard_Step2_LengthWebForm.Visible = true;
                                    newBucketWizard_Step2_LengthWebForm.Activate();
                                }

                                // Closes this form after whichever next form was opened.
                                this.DisposeAndClose();
                            }
                            
                        }
                        break;

                    #endregion enumClassCreatedBy.Constructor1_Default

                    #region case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:


                    case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                        {
                            // For an edit from the summary, the typed name must still be unused
                            // before it replaces the store's name.
                            if (mainMenuForm.ex.DoesBucketAlreadyExist(keyBoard.Text))
                            {
                                switch (ClassCreatedBy)
                                {
                                    case enumClassCreatedBy.Constructor1_Default:
                                        {
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_BucketNameAlreadyExistsForm = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(mainMenuForm, sExcavatorOwningBucket, keyBoard.Text);
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Visible = true;
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                        }
                                        break;
                                    case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                                        {
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_BucketNameAlreadyExistsForm = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(mainMenuForm, newBucketWizard_TemporaryStore, keyBoard.Text);
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Visible = true;
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                        }
                                        break;
                                    case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                                        {
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_BucketNameAlreadyExistsForm = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, keyBoard.Text, mainMenuForm);
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Visible = true;
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                        }
                                        break;
                                    case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                                        {
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_BucketNameAlreadyExistsForm = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(mainMenuForm, sExcavatorOwningBucket, sCurrentBucketName, 0, keyBoard.Text);
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Visible = true;
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                        }
                                        break;
                                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                                        {
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_BucketNameAlreadyExistsForm = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(sExcavatorOwningBucket, sDiggingWindowToEnter, keyBoard.Text, mainMenuForm);
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Visible = true;
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                // Only BucketName changes, because the owner was already in the
                                // store this path received.
                                newBucketWizard_TemporaryStore.BucketName = keyBoard.Text;

                                // Goes back to the summary, passing the same store object with the
                                // new name.
                                NewBucketWizard_Summary newBucketWizard_Summary = new NewBucketWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, 0);
                                newBucketWizard_Summary.Visible = true;
                                newBucketWizard_Summary.Activate();
                                this.DisposeAndClose();
                            }
                        }
                        break;

                    #endregion enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths

                    #region case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:

                    case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                        {
                            // Same duplicate check as the second path, but the digging-window name
                            // is kept.
                            if (mainMenuForm.ex.DoesBucketAlreadyExist(keyBoard.Text))
                            {
                                switch (ClassCreatedBy)
                                {
                                    case enumClassCreatedBy.Constructor1_Default:
                                        {
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_BucketNameAlreadyExistsForm = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(mainMenuForm, sExcavatorOwningBucket, keyBoard.Text);
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Visible = true;
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                        }
                                        break;
                                    case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                                        {
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_BucketNameAlreadyExistsForm = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(mainMenuForm, newBucketWizard_TemporaryStore, keyBoard.Text);
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Visible = true;
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                        }
                                        break;
                                    case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                                        {
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_BucketNameAlreadyExistsForm = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, keyBoard.Text, mainMenuForm);
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Visible = true;
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                        }
                                        break;
                                    case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                                        {
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_BucketNameAlreadyExistsForm = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(mainMenuForm, sExcavatorOwningBucket, sCurrentBucketName, 0, keyBoard.Text);
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Visible = true;
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                        }
                                        break;
                                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                                        {
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_BucketNameAlreadyExistsForm = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(sExcavatorOwningBucket, sDiggingWindowToEnter, keyBoard.Text, mainMenuForm);
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Visible = true;
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                // The edited name replaces the previous one in the shared store.
                                newBucketWizard_TemporaryStore.BucketName = keyBoard.Text;

                                // The digging-window summary constructor is used here, so
                                // sDiggingWindowToEnter reaches the summary again.
                                NewBucketWizard_Summary newBucketWizard_Summary = new NewBucketWizard_Summary(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, 0, mainMenuForm);
                                newBucketWizard_Summary.Visible = true;
                                newBucketWizard_Summary.Activate();
                                this.DisposeAndClose();
                            }
                        }
                        break;

                    #endregion enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:

                    #region case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:

                    // Rename path: a name another bucket already uses is refused, and no change is
                    // written when the text equals the old name.
                    case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                        {
                            // The comparison is exact and case-sensitive. Text identical to the
                            // old name goes to the else branch, which writes nothing and reopens
                            // EnterBucketForm.
                            if (sCurrentBucketName != keyBoard.Text)
                            {
                                // A name that already exists is refused, unless
                                // stringEqualLowerCase reports it equal to the old name. In that
                                // case the rename continues even though DoesBucketAlreadyExist
                                // returned true.
                                if (mainMenuForm.ex.DoesBucketAlreadyExist(keyBoard.Text) && !UsefulBoolMethods.stringEqualLowerCase(sCurrentBucketName, keyBoard.Text))
                                {
                                    NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_BucketNameAlreadyExistsForm = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(mainMenuForm, sExcavatorOwningBucket, sCurrentBucketName, 0, keyBoard.Text);
                                    newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Visible = true;
                                    newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Activate();
                                    this.DisposeAndClose();
                                    // This return is required: without it, ChangeBucketName would
                                    // still run after the name-exists form opened and this form
                                    // was disposed.
                                    return;
                                }

                                // Renames the stored bucket from the old name to the typed one.
                                mainMenuForm.ex.ChangeBucketName(sCurrentBucketName, keyBoard.Text);
                                // The comparison uses the old name. If the value from
                                // ReadCurrentBucket equals it, the current-bucket setting is moved
                                // to the new name, so it keeps pointing at the same bucket.
                                if (sCurrentBucketName == mainMenuForm.ex.ReadCurrentBucket())
                                {
                                    mainMenuForm.ex.StoreCurrentBucket(keyBoard.Text);
                                }

                                // EnterBucketForm reopens with the new name and the saved indices.
                                ZalriVia.MainMenu.Settings.BucketSettings.EnterBucket.EnterBucketForm enterBucketForm = new ZalriVia.MainMenu.Settings.BucketSettings.EnterBucket.EnterBucketForm(mainMenuForm, sExcavatorOwningBucket, keyBoard.Text, iSelectedIndexEnterBucketForm, iAvailableBucketsListBoxSelectedIndex);
                                enterBucketForm.Visible = true;
                                enterBucketForm.Activate();

                                this.DisposeAndClose();
                            }
                            else
                            {
                                // Nothing changed, so EnterBucketForm reopens with the original
                                // name.
                                ZalriVia.MainMenu.Settings.BucketSettings.EnterBucket.EnterBucketForm enterBucketForm = new ZalriVia.MainMenu.Settings.BucketSettings.EnterBucket.EnterBucketForm(mainMenuForm, sExcavatorOwningBucket, sCurrentBucketName, iSelectedIndexEnterBucketForm, iAvailableBucketsListBoxSelectedIndex);
                                enterBucketForm.Visible = true;
                                enterBucketForm.Activate();

                                this.DisposeAndClose();
                            }
                        }
                        break;
                    #endregion enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm

                        #region case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:

                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                        {
                            // Same duplicate rule as the default path, for a new bucket started
                            // from the digging warnings.
                            if (mainMenuForm.ex.DoesBucketAlreadyExist(keyBoard.Text))
                            {
                                switch (ClassCreatedBy)
                                {
                                    case enumClassCreatedBy.Constructor1_Default:
                                        {
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_BucketNameAlreadyExistsForm = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(mainMenuForm, sExcavatorOwningBucket, keyBoard.Text);
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Visible = true;
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                        }
                                        break;
                                    case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                                        {
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_BucketNameAlreadyExistsForm = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(mainMenuForm, newBucketWizard_TemporaryStore, keyBoard.Text);
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Visible = true;
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                        }
                                        break;
                                    case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                                        {
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_BucketNameAlreadyExistsForm = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, keyBoard.Text, mainMenuForm);
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Visible = true;
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                        }
                                        break;
                                    case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                                        {
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_BucketNameAlreadyExistsForm = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(mainMenuForm, sExcavatorOwningBucket, sCurrentBucketName, 0, keyBoard.Text);
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Visible = true;
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                        }
                                        break;
                                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                                        {
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_BucketNameAlreadyExistsForm = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(sExcavatorOwningBucket, sDiggingWindowToEnter, keyBoard.Text, mainMenuForm);
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Visible = true;
                                            newBucketWizard_Step1b_BucketNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                // Fills the store created in AddControlsAndCreateObjects, just as
                                // the default path does.
                                newBucketWizard_TemporaryStore.BucketName = keyBoard.Text;
                                newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket = sExcavatorOwningBucket;

                                // 1. Usual time
                                // 2. Bucket sensor only applies when tilt sensor is connected
                                if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket)
                                {
                                    // Same choice as the default path, with the same flag and
                                    // sensor rule. Here the forms receive false and
                                    // sDiggingWindowToEnter in addition to the store.
                                    if (mainMenuForm.ex.ReadTiltSensorIncluded())
                                    {
                                        // The extra arguments carry the digging-window name into
                                        // the type-of-bucket step.
                                        TypeOfBucketForm typeOfBucketForm = new TypeOfBucketForm(mainMenuForm, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter);
                                        typeOfBucketForm.Visible = true;
                                        typeOfBucketForm.Activate();
                                    }
                                    else
                                    {
                                        try
                                        {
                                            // If the length form's constructor throws, the
                                            // exception is swallowed, and this form is still
                                            // closed below.
                                            NewBucketWizard_Step2_LengthWebForm newBucketWizard_Step2_LengthWebForm = new NewBucketWizard_Step2_LengthWebForm(mainMenuForm, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter);
                                            newBucketWizard_Step2_LengthWebForm.Visible = true;
                                            newBucketWizard_Step2_LengthWebForm.Activate();
                                        }
                                        catch { }
                                    }
                                }
                                else
                                {
                                    // Flag clear: goes straight to the length form, again carrying
                                    // sDiggingWindowToEnter.
                                    NewBucketWizard_Step2_LengthWebForm newBucketWizard_Step2_LengthWebForm = new NewBucketWizard_Step2_LengthWebForm(mainMenuForm, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter);
                                    newBucketWizard_Step2_LengthWebForm.Visible = true;
                                    newBucketWizard_Step2_LengthWebForm.Activate();
                                }

                                // Runs after any of the three branches above.
                                this.DisposeAndClose();
                            }
                        }
                        break;

                    #endregion case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                }
            }
        }

        #region dispose

		/// <summary>
		/// Called by Form disposal. The designer container is disposed only when disposing is true,
		/// meaning an explicit Dispose rather than finalisation.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

            // The base class is disposed after the container, whichever value disposing has.
            base.Dispose(disposing);
		}

		#endregion dispose

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// NewBucketWizard_Step1_BucketNameForm
			// 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "NewBucketWizard_Step1_BucketNameForm";
			this.Text = "NewBucketWizard_Step1_BucketNameForm";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
