/*
 * Lets the user type a bucket name on an on-screen keyboard, then passes that name to the next
 * screen, chosen by how this form was opened. Each of the five constructors records its route in
 * ClassCreatedBy, stores what that route needs and calls AddControlsAndCreateObjects. That method
 * switches on the route to build the keyboard and the Back/Next buttons and to draw the header
 * labels. Back returns to the screen the route came from. Next checks the text against existing
 * buckets through mainMenuForm.ex, then opens the name-already-exists form, the next wizard step,
 * the summary, or the bucket entry form after a rename. On each route the next form is opened
 * before DisposeAndClose closes this one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.BucketSettings.EnterBucket;
using ZalriVia.MainMenu.Settings.BucketSettings.NewBucket;
using ZalriVia;

namespace TorlaLin.Forms.Settings.BucketSettings.NewBucket
{
    /// <summary>
    /// Every handler below branches on ClassCreatedBy, so adding a route means adding a case to
    /// AddControlsAndCreateObjects, LabelSettings, NavigationButtonSettings, BackButton_Pressed and
    /// NextButton_Pressed. Where a route has no case, its buttons stay null, no label is drawn, and
    /// Back or Next falls through.
    /// </summary>
    public class NewBucketWizard_Step1_BucketNameForm : ZalriViaForm
    {
        /// <summary>
        /// One value per constructor. Routes 2 and 22 both come back from the wizard summary and
        /// differ only in whether a digging window name travels with them. Route 3 renames an
        /// existing bucket. Routes 1 and 4 start a new bucket.
        /// </summary>
        enum enumClassCreatedBy { Constructor1_Default, Constructor2_AccessedFromNewBucketWizard_SummaryLengths, Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm,
        Constructor3_AccessedFromEnterBucketForm, Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing
        };
        /// <summary>
        /// Set once, as the first statement of each constructor, and never changed afterwards. This
        /// is why each nested switch in NextButton_Pressed can only reach the case that matches its
        /// outer case.
        /// </summary>
        enumClassCreatedBy ClassCreatedBy;

        /// <summary>
        /// Excavator the bucket belongs to. It is passed on to the duplicate-name form, to
        /// EnterBucketForm, and into the store on routes 1 and 4. The route 22 constructor leaves
        /// it unset, and nothing on that route reads it.
        /// </summary>
        string sExcavatorOwningBucket;
        /// <summary>
        /// Carries the bucket name and owning excavator between wizard screens. Routes 1 and 4
        /// create it in AddControlsAndCreateObjects, and routes 2 and 22 receive it. On route 3 it
        /// stays null, which is why NextButton_Pressed null-checks it before touching bGoingBack.
        /// </summary>
        NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStore;
        /// <summary>
        /// Name of the bucket being renamed on route 3. It prefills the keyboard, and
        /// NextButton_Pressed compares the typed text against it to tell a rename from no change.
        /// </summary>
        string sCurrentBucketName;
        /// <summary>
        /// Route 3 only: the list box selection to restore in EnterBucketForm. It is handed back
        /// untouched whether the user renames, leaves the name unchanged, or presses Back.
        /// </summary>
        int iAvailableBucketsListBoxSelectedIndex;

        /// <summary>
        /// Regular back button on route 1 and cancel button on every other route. It is assigned
        /// and subscribed in NavigationButtonSettings and detached in DisposeAndClose.
        /// </summary>
        private PictureBoxButton BackButton;
        /// <summary>
        /// Wizard Next button on routes 1 and 4, and save button on routes 2, 22 and 3. Both kinds
        /// raise Pressed, which goes to NextButton_Pressed.
        /// </summary>
        private PictureBoxButton NextButton;
        /// <summary>
        /// On-screen keyboard whose Text is the typed name. NextButton_Pressed compares that text
        /// with InitialLabelText to tell whether anything was entered.
        /// </summary>
        private KeyBoard keyBoard;
        /// <summary>
        /// Prompt shown on the keyboard. It is the bucket prompt, or the generic name string when
        /// the machine is in a dredger mode.
        /// </summary>
        private string keyBoardInitialText = "";
        /// <summary>
        /// Digging window to go back to once the bucket exists. Routes 22 and 4 keep it and pass it
        /// on to every form they open, so the user can return there.
        /// </summary>
        string sDiggingWindowToEnter;
        /// <summary>
        /// Route 3 only: a second index handed back to EnterBucketForm. Note the argument order.
        /// The constructor takes the list box index first and this index second, but
        /// EnterBucketForm receives this one before the list box index.
        /// </summary>
        int iSelectedIndexEnterBucketForm;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Route 1, the start of the new-bucket wizard from bucket settings. The only input is the
        /// excavator that will own the bucket, and AddControlsAndCreateObjects creates a fresh
        /// temporary store.
        /// </summary>
        public NewBucketWizard_Step1_BucketNameForm(
            MainMenuForm mainMenuFormIncoming, string sExcavatorOwningBucketIncoming)
        {
            // Must be set before AddControlsAndCreateObjects runs, because that method and
            // everything it calls switch on it.
            ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;

            InitializeComponent();
            // Assigned before AddControlsAndCreateObjects, which reads text strings, mode, graphic
            // parameters and helpers through mainMenuForm straight away.
            mainMenuForm = mainMenuFormIncoming;

            sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Route 2, reached back from the wizard summary. The existing store is edited in place, so
        /// the keyboard starts with the name already stored, and saving returns to the summary.
        /// </summary>
        public NewBucketWizard_Step1_BucketNameForm(
            MainMenuForm mainMenuFormIncoming,
            NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths;

            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;

            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;

            // The excavator is taken from the store rather than passed separately. The store must
            // therefore be non-null here, or this line throws.
            sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Route 22, the same summary return as route 2 but for a wizard that began from the
        /// digging warnings. The digging window name is kept so the summary and duplicate-name
        /// forms can lead back to it.
        /// </summary>
        public NewBucketWizard_Step1_BucketNameForm(
            MainMenuForm mainMenuFormIncoming,
            NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming,
            string sDiggingWindowToEnterIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm;

            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;

            // The same store instance is shared with the summary that opened this form, so a name
            // saved here is visible to it when it is reopened.
            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;

            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Route 3: rename an existing bucket chosen in EnterBucketForm. No temporary store is
        /// used. The rename is written straight through mainMenuForm.ex in NextButton_Pressed.
        /// </summary>
        public NewBucketWizard_Step1_BucketNameForm(
            MainMenuForm mainMenuFormIncoming,
            string sExcavatorOwningBucketIncoming,
            string sCurrentBucketNameIncoming,
            int iAvailableBucketsListBoxSelectedIndexIncoming,
            int iSelectedIndexEnterBucketFormIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm;

            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            // Kept only so that Back, Next and the rename path can reopen EnterBucketForm with the
            // same selection.
            iSelectedIndexEnterBucketForm = iSelectedIndexEnterBucketFormIncoming;

            sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            sCurrentBucketName = sCurrentBucketNameIncoming;

            // Also passed back unchanged; nothing in this form reads or changes it.
            iAvailableBucketsListBoxSelectedIndex = iAvailableBucketsListBoxSelectedIndexIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Route 4: the digging warnings found no bucket at all, so a new one is created. It
        /// behaves like route 1 but carries the digging window name through every later step.
        /// </summary>
        public NewBucketWizard_Step1_BucketNameForm(MainMenuForm mainMenuFormIncoming, string sExcavatorOwningBucketIncoming,
            string sDiggingWindowToEnterIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing;

            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            // Stored so that Back can rebuild DiggingWarningsForm for the same window, and so that
            // the later wizard forms receive it.
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Builds the per-route controls, then draws the labels. Every constructor calls it last,
        /// once ClassCreatedBy, mainMenuForm and the route's fields are in place. The out-of-memory
        /// handler below calls it again.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            // Prompt text chosen before any keyboard is created, because each route passes it to
            // the KeyBoard constructor.
            keyBoardInitialText = mainMenuForm.allTextStrings.BucketWizard_TypeBucketName;

            // In a dredger mode the generic name string replaces the bucket prompt.
            if (ZalriVia.UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
                keyBoardInitialText = mainMenuForm.allTextStrings.String_Name;

            try
            {
                // Differences between routes: whether a store is created here (routes 1 and 4),
                // and what the keyboard is prefilled with. The store's name is used on routes 2
                // and 22, the current bucket name on route 3, and nothing on routes 1 and 4.
                switch (ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_Default:
                        {
                            // A new store for a new bucket. NextButton_Pressed fills in the name
                            // and excavator when the typed name is not taken.
                            newBucketWizard_TemporaryStore = new NewBucketWizard_TemporaryStore();

                            // Created with the prompt as its initial text. NextButton_Pressed
                            // ignores a press while the keyboard text is still that initial label.
                            keyBoard = new KeyBoard(this, keyBoardInitialText, mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);

                            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                            NavigationButtonSettings();
                        }
                        break;
                    case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                        {
                            keyBoard = new KeyBoard(this, keyBoardInitialText, mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);

                            // Prefills with the name saved earlier in the wizard, so Save without
                            // editing sends the same name back through the duplicate check.
                            keyBoard.Text = newBucketWizard_TemporaryStore.BucketName;

                            // Each route makes the same window and button calls; only the keyboard
                            // setup above differs.
                            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                            NavigationButtonSettings();
                        }
                        break;
                    case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                        {
                            keyBoard = new KeyBoard(this, keyBoardInitialText, mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);

                            // Same prefill as route 2. The store was created by the wizard run
                            // that led to the summary.
                            keyBoard.Text = newBucketWizard_TemporaryStore.BucketName;

                            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                            NavigationButtonSettings();
                        }
                        break;
                    case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                        {
                            keyBoard = new KeyBoard(this, keyBoardInitialText, mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);

                            // Prefilled with the old name. If the user saves without changing it,
                            // NextButton_Pressed sees equal strings and returns to EnterBucketForm
                            // without renaming.
                            keyBoard.Text = sCurrentBucketName;

                            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                            NavigationButtonSettings();
                        }
                        break;
                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                        {
                            // A fresh store, as on route 1. The keyboard below is not prefilled
                            // because no bucket name exists yet.
                            newBucketWizard_TemporaryStore = new NewBucketWizard_TemporaryStore();

                            keyBoard = new KeyBoard(this, keyBoardInitialText, mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);
                      
                            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                            NavigationButtonSettings();
                        }
                        break;
                    // Not reached through the shown constructors, since each one sets one of the
                    // five listed values.
                    default:

                        break;
                }
                // Runs after the switch for every route, so the header is drawn once the window
                // settings and buttons exist.
                LabelSettings();
            }//end try
            catch (System.OutOfMemoryException e)
            {
                // On an out-of-memory error the user is shown the managed heap size, and the
                // picture box and any buttons already made are disposed. Then a full collection
                // runs and the whole build is retried.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                // Called without a null check, unlike the buttons on the next lines, which may not
                // exist yet if the error came before NavigationButtonSettings.
                PictureBox_ZalriViaForm.Dispose();
                BackButton?.Dispose();
                NextButton?.Dispose();

                // Collect, then wait for finalizers, so that objects freed by the disposals above
                // are reclaimed before the retry allocates again.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();

                e.ToString();
                // Retries by calling itself, inside its own try. A second failure enters this
                // handler again, with no limit on the number of attempts.
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Tears the form down: disposes the drawing surface, buttons and keyboard, detaches the
        /// button handlers, then closes through CloseAndDispose. Every route calls it right after
        /// opening the next form.
        /// </summary>
        public override void DisposeAndClose()
        {
            // Null-conditional, because the out-of-memory path may already have disposed and
            // replaced parts of the form.
            PictureBox_ZalriViaForm?.Dispose();

            BackButton?.Dispose();
            NextButton?.Dispose();

            keyBoard?.Dispose();

            // Dispose does not clear the fields, so the buttons are still non-null here and the
            // handlers are removed even though the buttons were disposed above. Each removal is
            // written twice.
            if (BackButton != null)
                BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            if (BackButton != null)
                BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);

            if (NextButton != null)
                NextButton.Pressed -= new EventHandler(this.NextButton_Pressed);
            if (NextButton != null)
                NextButton.Pressed -= new EventHandler(this.NextButton_Pressed);

            // Repeats the disposal calls from the top of the method, now after the handlers have
            // been detached.
            PictureBox_ZalriViaForm?.Dispose();

            BackButton?.Dispose();
            NextButton?.Dispose();

            keyBoard?.Dispose();

            // Final step. Closing happens only after all owned controls have been disposed.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Draws the header text straight onto the form's graphics surface. Every route draws the
        /// machine mode string. Routes 1 and 4, the ones that start a new bucket, also draw the
        /// step counter.
        /// </summary>
        private void LabelSettings()
        {

            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    {
                        // The mode label sits at the form's Location plus the tracking-label
                        // offsets. The font is scaled by AdjustToScreenSize so it matches the
                        // screen resolution.
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                            new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                        // The "1/6" counter is drawn only when no tilt sensor is included. With a
                        // sensor, Next opens TypeOfBucketForm instead of the length step, and no
                        // counter is drawn here.
                        if (!mainMenuForm.ex.ReadTiltSensorIncluded())
                            Graphics_ZalriViaForm.DrawString("1/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    break;
                // Routes 2, 22 and 3 edit a name outside the linear wizard, so only the mode label
                // is drawn and no step counter.
                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                    {

                        Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                           new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    }
                    break;
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                    {
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                           new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    }
                    break;
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                    {
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                           new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    }
                    break;
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    {
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                           new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                        // Same counter rule as route 1, since route 4 also begins a new-bucket
                        // wizard.
                        if (!mainMenuForm.ex.ReadTiltSensorIncluded())
                            Graphics_ZalriViaForm.DrawString("1/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                 mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                 mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    break;
            }//end switch
        }//end LabelSettings

        /// <summary>
        /// Creates the Back and Next buttons for the route and subscribes their Pressed events.
        /// Routes 1 and 4 get wizard navigation; the editing routes get Cancel and Save.
        /// </summary>
        private void NavigationButtonSettings()
        {
            Rectangle BackButtonRect = new Rectangle(Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                                           Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                                           mainMenuForm.graphicParameters.MenuBackButtonWidth,
                                           mainMenuForm.graphicParameters.MenuBackButtonHeight);

            // Route 1 gets the regular back button because it returns to bucket settings. Every
            // other route gets Cancel, since Back there throws away the edit or the new bucket.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
                    break;
                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
                    break;
            }

            // Save is used where the name is written back to an existing store or bucket (routes
            // 2, 22 and 3). Next is used where more wizard steps follow (routes 1 and 4).
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
                    NextButton.Pressed += new EventHandler(this.NextButton_Pressed);
                    break;
                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
                    NextButton.Pressed += new EventHandler(this.NextButton_Pressed);
                    break;
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
                    NextButton.Pressed += new EventHandler(this.NextButton_Pressed);
                    break;
            }

        }//end NavigationButtonSettings

        /// <summary>
        /// Opens the screen the route came from, without storing the typed text, then closes this
        /// form. Nothing typed here reaches the store or the bucket list on this path.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    {
                        // Route 1 goes back to bucket settings; the freshly created store is
                        // discarded with this form.
                        BucketSettingsForm bucketSettingsForm = new BucketSettingsForm(mainMenuForm);
                        bucketSettingsForm.Visible = true;
                        bucketSettingsForm.Activate();
                    }
                    break;
                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                    {
                        // Back to the summary with the unchanged store. The 0 is the same value
                        // passed on every summary call in this form.
                        NewBucketWizard_Summary newBucketWizard_Summary_0 = new NewBucketWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, 0);

                        newBucketWizard_Summary_0.Visible = true;
                        newBucketWizard_Summary_0.Activate();
                    }
                    break;
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                    {
                        // The route 22 summary overload takes the store first and the digging
                        // window, so the summary can continue back to digging.
                        NewBucketWizard_Summary newBucketWizard_Summary_0 = new NewBucketWizard_Summary(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, 0, mainMenuForm);

                        newBucketWizard_Summary_0.Visible = true;
                        newBucketWizard_Summary_0.Activate();
                    }
                    break;
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                    {
                        // Reopens EnterBucketForm with the old name and both saved selection
                        // indices, so the list looks as it did before.
                        EnterBucketForm enterBucketForm_WinXP = new EnterBucketForm(
                         mainMenuForm, sExcavatorOwningBucket, sCurrentBucketName, iSelectedIndexEnterBucketForm, iAvailableBucketsListBoxSelectedIndex);

                        enterBucketForm_WinXP.Visible = true;
                        enterBucketForm_WinXP.Activate();
                    }
                    break;
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    {
                        // Rebuilds the warnings form with a fresh settings check for the same
                        // digging window, so it shows whatever is still missing.
                        DiggingWarningsForm diggingWarningsForm_WDG_WinCE
                            = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);

                        // Any exception while showing the warnings form is swallowed, and
                        // DisposeAndClose below still runs.
                        try
                        {
                            diggingWarningsForm_WDG_WinCE.Visible = true;
                            diggingWarningsForm_WDG_WinCE.Activate();
                        }
                        catch { };
                    }
                    break;
                default:
                    break;
            }//end switch             

            // Runs for every route after the previous screen has been shown.
            DisposeAndClose();
        }//end BackButton_Pressed

        /// <summary>
        /// Acts only on a real name. It checks for duplicates, stores or applies the name, opens
        /// the next screen, and closes this form. If the text is empty or still the prompt, nothing
        /// happens and the form stays open.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // Marks forward movement in the shared store. The store is null on route 3, hence the
            // check.
            if (newBucketWizard_TemporaryStore != null)
                newBucketWizard_TemporaryStore.bGoingBack = false;

            // For example, pressing Next straight away leaves Text equal to InitialLabelText, so
            // the press is ignored. Clearing the text to "" is ignored the same way.
            if (keyBoard.Text != keyBoard.InitialLabelText && !(keyBoard.Text == ""))
            {
                switch (ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_Default:
                        {
                            // Route 1: a name that already exists sends the user to the
                            // duplicate-name form rather than on to the next step.
                            if (mainMenuForm.ex.DoesBucketAlreadyExist(keyBoard.Text))
                            {
                                // ClassCreatedBy is still Constructor1_Default inside this outer
                                // case, so only the first case below can run. The others repeat
                                // the constructor calls used by the other routes.
                                switch (ClassCreatedBy)
                                {
                                    case enumClassCreatedBy.Constructor1_Default:
                                        {
                                            // The duplicate form gets the excavator and the
                                            // rejected name, so it can offer to retry from the
                                            // start of the wizard.
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_WinXP = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(
                                           mainMenuForm, sExcavatorOwningBucket, keyBoard.Text);

                                            newBucketWizard_Step1b_WinXP.Visible = true;
                                            newBucketWizard_Step1b_WinXP.Activate();

                                            DisposeAndClose();
                                        }
                                        return;
                                    case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                                        {
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_WinXP = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(
                                               mainMenuForm, newBucketWizard_TemporaryStore, keyBoard.Text);

                                            newBucketWizard_Step1b_WinXP.Visible = true;
                                            newBucketWizard_Step1b_WinXP.Activate();

                                            DisposeAndClose();
                                        }
                                        return;
                                    case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                                        {
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_WinXP = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(
                                              newBucketWizard_TemporaryStore, sDiggingWindowToEnter, keyBoard.Text, mainMenuForm);

                                            newBucketWizard_Step1b_WinXP.Visible = true;
                                            newBucketWizard_Step1b_WinXP.Activate();

                                            DisposeAndClose();
                                        }
                                        return;
                                    case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                                        {
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_WinXP = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(
                                            mainMenuForm, sExcavatorOwningBucket, sCurrentBucketName, 0, keyBoard.Text);

                                            newBucketWizard_Step1b_WinXP.Visible = true;
                                            newBucketWizard_Step1b_WinXP.Activate();

                                            DisposeAndClose();
                                        }
                                        return;
                                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                                        {
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_WinXP = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(
                                           sExcavatorOwningBucket, sDiggingWindowToEnter, keyBoard.Text, mainMenuForm);

                                            newBucketWizard_Step1b_WinXP.Visible = true;
                                            newBucketWizard_Step1b_WinXP.Activate();

                                            DisposeAndClose();
                                        }
                                        return;
                                    default:

                                        break;
                                }//end switch

                                return;
                            }
                            else
                            {
                                // The name is accepted, and the store now holds the name and the
                                // owning excavator for the later wizard steps.
                                newBucketWizard_TemporaryStore.BucketName = keyBoard.Text;
                                newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket = sExcavatorOwningBucket;

                                // A static switch on MainMenuForm decides whether the bucket-type
                                // choice can come next. Even with it on, a tilt sensor must also
                                // be included.
                                if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket)
                                {
                                    // With a tilt sensor, the next screen asks for the type of
                                    // bucket, and the store goes with it.
                                    if (mainMenuForm.ex.ReadTiltSensorIncluded())
                                    {
                                        TypeOfBucketForm typeOfBucketForm_WinXP = new TypeOfBucketForm(mainMenuForm, newBucketWizard_TemporaryStore);

                                        typeOfBucketForm_WinXP.Visible = true;
                                        typeOfBucketForm_WinXP.Activate();
                                    }
                                    else
                                    {
                                        // The length step is opened inside an empty catch, so a
                                        // failure while building or showing it is ignored and this
                                        // form still closes.
                                        try
                                        {
                                            NewBucketWizard_Step2_LengthWebForm newBucketWizard_Step2_LengthWebForm_WinXP =
                                                new NewBucketWizard_Step2_LengthWebForm(mainMenuForm, newBucketWizard_TemporaryStore);

                                            // Shown only if its constructor did not leave it
                                            // disposed. Otherwise nothing new is shown, and this
                                            // form still closes below.
                                            if (!(newBucketWizard_Step2_LengthWebForm_WinXP.IsDisposed))
                                            {
                                                newBucketWizard_Step2_LengthWebForm_WinXP.Visible = true;
                                                newBucketWizard_Step2_LengthWebForm_WinXP.Activate();
                                            }
                                        }
                                        catch
                                        { }
                                    }
                                }
                                else
                                {
                                    // With the static switch off, the length step follows
                                    // directly, with the same disposed check but no catch.
                                    NewBucketWizard_Step2_LengthWebForm newBucketWizard_Step2_LengthWebForm_WinXP = new NewBucketWizard_Step2_LengthWebForm(mainMenuForm, newBucketWizard_TemporaryStore);

                                    if (!(newBucketWizard_Step2_LengthWebForm_WinXP.IsDisposed))
                                    {
                                        newBucketWizard_Step2_LengthWebForm_WinXP.Visible = true;
                                        newBucketWizard_Step2_LengthWebForm_WinXP.Activate();
                                    }
                                }
                            }
                            // Reached only on the not-a-duplicate path, since the duplicate path
                            // returns from inside the switch.
                            DisposeAndClose();
                        }
                        break;
                    case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                        {
                            // Route 2: the typed name is checked the same way. The prefilled name
                            // is checked as well, so saving the stored name unchanged behaves the
                            // same as typing it anew.
                            if (mainMenuForm.ex.DoesBucketAlreadyExist(keyBoard.Text))
                            {
                                switch (ClassCreatedBy)
                                {
                                    case enumClassCreatedBy.Constructor1_Default:
                                        {
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_WinXP = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(
                                           mainMenuForm, sExcavatorOwningBucket, keyBoard.Text);

                                            newBucketWizard_Step1b_WinXP.Visible = true;
                                            newBucketWizard_Step1b_WinXP.Activate();

                                            DisposeAndClose();
                                        }
                                        return;
                                    case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                                        {
                                            // The only case reachable on route 2. It passes the
                                            // store, so the duplicate form can lead back to this
                                            // wizard state.
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_WinXP = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(
                                               mainMenuForm, newBucketWizard_TemporaryStore, keyBoard.Text);

                                            newBucketWizard_Step1b_WinXP.Visible = true;
                                            newBucketWizard_Step1b_WinXP.Activate();

                                            DisposeAndClose();
                                        }
                                        return;
                                    case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                                        {
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_WinXP = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(
                                              newBucketWizard_TemporaryStore, sDiggingWindowToEnter,keyBoard.Text, mainMenuForm);

                                            newBucketWizard_Step1b_WinXP.Visible = true;
                                            newBucketWizard_Step1b_WinXP.Activate();

                                            DisposeAndClose();
                                        }
                                        return;
                                    case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                                        {
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_WinXP = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(
                                            mainMenuForm, sExcavatorOwningBucket, sCurrentBucketName, 0, keyBoard.Text);

                                            newBucketWizard_Step1b_WinXP.Visible = true;
                                            newBucketWizard_Step1b_WinXP.Activate();

                                            DisposeAndClose();
                                        }
                                        return;
                                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                                        {
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_WinXP = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(
                                           sExcavatorOwningBucket, sDiggingWindowToEnter, keyBoard.Text, mainMenuForm);

                                            newBucketWizard_Step1b_WinXP.Visible = true;
                                            newBucketWizard_Step1b_WinXP.Activate();

                                            DisposeAndClose();
                                        }
                                        return;
                                    default:

                                        break;
                                }//end switch

                                return;
                            }
                            else
                            {
                                // Only the name is updated. The excavator in the store is left as
                                // it was when this form was opened.
                                newBucketWizard_TemporaryStore.BucketName = keyBoard.Text;

                                // Returns to the summary, which reads the updated name from the
                                // shared store.
                                NewBucketWizard_Summary newBucketWizard_Summary_0 = new NewBucketWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, 0);

                                newBucketWizard_Summary_0.Visible = true;
                                newBucketWizard_Summary_0.Activate();
                            }

                            // Closes after the summary is shown; the duplicate path returned
                            // earlier.
                            DisposeAndClose();
                        }
                        break;
                    case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                        {
                            // Route 22 follows route 2 but keeps the digging window name on both
                            // exits.
                            if (mainMenuForm.ex.DoesBucketAlreadyExist(keyBoard.Text))
                            {
                                switch (ClassCreatedBy)
                                {
                                    case enumClassCreatedBy.Constructor1_Default:
                                        {
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_WinXP = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(
                                           mainMenuForm, sExcavatorOwningBucket, keyBoard.Text);

                                            newBucketWizard_Step1b_WinXP.Visible = true;
                                            newBucketWizard_Step1b_WinXP.Activate();

                                            DisposeAndClose();
                                        }
                                        return;
                                    case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                                        {
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_WinXP = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(
                                               mainMenuForm, newBucketWizard_TemporaryStore, keyBoard.Text);

                                            newBucketWizard_Step1b_WinXP.Visible = true;
                                            newBucketWizard_Step1b_WinXP.Activate();

                                            DisposeAndClose();
                                        }
                                        return;
                                    case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                                        {
                                            // The only case reachable on route 22. The store and
                                            // digging window go to the duplicate form.
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_WinXP = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(
                                              newBucketWizard_TemporaryStore, sDiggingWindowToEnter, keyBoard.Text, mainMenuForm);

                                            newBucketWizard_Step1b_WinXP.Visible = true;
                                            newBucketWizard_Step1b_WinXP.Activate();

                                            DisposeAndClose();
                                        }
                                        return;
                                    case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                                        {
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_WinXP = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(
                                            mainMenuForm, sExcavatorOwningBucket, sCurrentBucketName, 0, keyBoard.Text);

                                            newBucketWizard_Step1b_WinXP.Visible = true;
                                            newBucketWizard_Step1b_WinXP.Activate();

                                            DisposeAndClose();
                                        }
                                        return;
                                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                                        {
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_WinXP = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(
                                           sExcavatorOwningBucket, sDiggingWindowToEnter, keyBoard.Text, mainMenuForm);

                                            newBucketWizard_Step1b_WinXP.Visible = true;
                                            newBucketWizard_Step1b_WinXP.Activate();

                                            DisposeAndClose();
                                        }
                                        return;
                                    default:

                                        break;
                                }//end switch

                                return;
                            }
                            else
                            {
                                // Only the name is updated in the store; the excavator field is
                                // left as it was.
                                newBucketWizard_TemporaryStore.BucketName = keyBoard.Text;

                                // The digging-window summary overload, so the wizard can return to
                                // digging when it finishes.
                                NewBucketWizard_Summary newBucketWizard_Summary_0 =
                                    new NewBucketWizard_Summary(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, 0, mainMenuForm);

                                newBucketWizard_Summary_0.Visible = true;
                                newBucketWizard_Summary_0.Activate();
                            }

                            DisposeAndClose();
                        }
                        break;
                    case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                        {
                            // Ordinal comparison: any character difference, including letter case,
                            // counts as a rename attempt.
                            if (sCurrentBucketName != keyBoard.Text)
                            {
                                // A taken name is rejected unless stringEqualLowerCase reports the
                                // typed name equal to the current one. Such a match skips the
                                // rejection and goes on to ChangeBucketName.
                                if (mainMenuForm.ex.DoesBucketAlreadyExist(keyBoard.Text) && !ZalriVia.UsefulBoolMethods.stringEqualLowerCase(sCurrentBucketName, keyBoard.Text))
                                {
                                    // Rejected rename: the duplicate form receives the old and
                                    // typed names, with 0 in the index position where
                                    // EnterBucketForm would get a selection.
                                    NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_WinXP = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(
                                    mainMenuForm, sExcavatorOwningBucket, sCurrentBucketName, 0, keyBoard.Text);

                                    newBucketWizard_Step1b_WinXP.Visible = true;
                                    newBucketWizard_Step1b_WinXP.Activate();

                                    DisposeAndClose();
                                    return;
                                }

                                // Renames the stored bucket before anything else, so the
                                // current-bucket check below compares the old name, which is what
                                // ReadCurrentBucket still returns.
                                mainMenuForm.ex.ChangeBucketName(sCurrentBucketName, keyBoard.Text);

                                // If the renamed bucket is the selected current bucket, the saved
                                // selection is moved to the new name, so it keeps pointing at this
                                // bucket.
                                if (sCurrentBucketName == mainMenuForm.ex.ReadCurrentBucket())
                                    mainMenuForm.ex.StoreCurrentBucket(keyBoard.Text);

                                // Reopens the bucket entry form on the new name, with the same
                                // selection indices.
                                EnterBucketForm enterBucketForm_WinXP = new EnterBucketForm(
                                     mainMenuForm, sExcavatorOwningBucket, keyBoard.Text, iSelectedIndexEnterBucketForm, iAvailableBucketsListBoxSelectedIndex);

                                enterBucketForm_WinXP.Visible = true;
                                enterBucketForm_WinXP.Activate();

                                DisposeAndClose();
                                return;
                            }
                            else
                            {
                                // Unchanged name: return to EnterBucketForm without writing
                                // anything.
                                EnterBucketForm enterBucketForm_WinXP = new EnterBucketForm(mainMenuForm,
                                    sExcavatorOwningBucket, sCurrentBucketName, iSelectedIndexEnterBucketForm, iAvailableBucketsListBoxSelectedIndex);

                                enterBucketForm_WinXP.Visible = true;
                                enterBucketForm_WinXP.Activate();
                                DisposeAndClose();
                            }
                        }
                        break;
                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                        {
                            // Route 4 follows route 1 but threads the digging window name through
                            // every form opened from here.
                            if (mainMenuForm.ex.DoesBucketAlreadyExist(keyBoard.Text))
                            {
                                switch (ClassCreatedBy)
                                {
                                    case enumClassCreatedBy.Constructor1_Default:
                                        {
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_WinXP = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(
                                           mainMenuForm, sExcavatorOwningBucket, keyBoard.Text);

                                            newBucketWizard_Step1b_WinXP.Visible = true;
                                            newBucketWizard_Step1b_WinXP.Activate();

                                            DisposeAndClose();
                                        }
                                        return;
                                    case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                                        {
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_WinXP = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(
                                               mainMenuForm, newBucketWizard_TemporaryStore, keyBoard.Text);

                                            newBucketWizard_Step1b_WinXP.Visible = true;
                                            newBucketWizard_Step1b_WinXP.Activate();

                                            DisposeAndClose();
                                        }
                                        return;
                                    case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                                        {
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_WinXP = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(
                                              newBucketWizard_TemporaryStore, sDiggingWindowToEnter, keyBoard.Text, mainMenuForm);

                                            newBucketWizard_Step1b_WinXP.Visible = true;
                                            newBucketWizard_Step1b_WinXP.Activate();

                                            DisposeAndClose();
                                        }
                                        return;
                                    case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                                        {
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_WinXP = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(
                                            mainMenuForm, sExcavatorOwningBucket, sCurrentBucketName, 0, keyBoard.Text);

                                            newBucketWizard_Step1b_WinXP.Visible = true;
                                            newBucketWizard_Step1b_WinXP.Activate();

                                            DisposeAndClose();
                                        }
                                        return;
                                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                                        {
                                            // The only case reachable on route 4. It uses the
                                            // overload that takes the excavator and the digging
                                            // window rather than a store.
                                            NewBucketWizard_Step1b_BucketNameAlreadyExistsForm newBucketWizard_Step1b_WinXP = new NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(
                                           sExcavatorOwningBucket, sDiggingWindowToEnter, keyBoard.Text, mainMenuForm);

                                            newBucketWizard_Step1b_WinXP.Visible = true;
                                            newBucketWizard_Step1b_WinXP.Activate();

                                            DisposeAndClose();
                                        }
                                        return;
                                    default:

                                        break;
                                }//end switch

                                return;
                            }
                            else
                            {
                                // As on route 1, the store receives the name and owning excavator
                                // before the next step reads them.
                                newBucketWizard_TemporaryStore.BucketName = keyBoard.Text;
                                newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket = sExcavatorOwningBucket;

                                // The same static switch and tilt-sensor rule as route 1. The
                                // false argument and the window name go to the TypeOfBucketForm
                                // and length-step overloads used by this route.
                                if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket)
                                {
                                    if (mainMenuForm.ex.ReadTiltSensorIncluded())
                                    {
                                        // Bucket-type step for the digging-warnings route, with
                                        // the store, false and the digging window.
                                        TypeOfBucketForm typeOfBucketForm_WinXP = new TypeOfBucketForm(mainMenuForm, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter);

                                        typeOfBucketForm_WinXP.Visible = true;
                                        typeOfBucketForm_WinXP.Activate();
                                    }
                                    else
                                    {
                                        // An empty catch here too. Unlike route 1, there is no
                                        // IsDisposed check before the length step is shown.
                                        try
                                        {
                                            NewBucketWizard_Step2_LengthWebForm newBucketWizard_Step2_LengthWebForm_WinXP =
                                            new NewBucketWizard_Step2_LengthWebForm(mainMenuForm, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter);

                                            newBucketWizard_Step2_LengthWebForm_WinXP.Visible = true;
                                            newBucketWizard_Step2_LengthWebForm_WinXP.Activate();
                                        }
                                        catch { };
                                    }
                                }
                                else
                                {
                                    // With the static switch off, the length step is opened
                                    // directly, with no catch and no IsDisposed check.
                                    NewBucketWizard_Step2_LengthWebForm newBucketWizard_Step2_LengthWebForm_WinXP =
                                            new NewBucketWizard_Step2_LengthWebForm(mainMenuForm, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter);

                                    newBucketWizard_Step2_LengthWebForm_WinXP.Visible = true;
                                    newBucketWizard_Step2_LengthWebForm_WinXP.Activate();
                                }
                            }
                            // Closes after the next wizard step has been opened; duplicates
                            // returned earlier.
                            DisposeAndClose();
                        }
                        break;
                    default:

                        break;
                }//end switch
            }
        }//end NextButton_Pressed

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal: designer components are released only on an explicit
            // Dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Always passed on to the base form, which releases the window.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            // 
            // NewBucketWizard_Step1_BucketNameForm
            // 
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NewBucketWizard_Step1_BucketNameForm";
            this.Text = "NewBucketWizard_Step1_BucketNameForm";
            this.ResumeLayout(false);

        }
        #endregion
    }//end class NewBucketWizard_Step1_BucketNameForm
}//end namespace TorlaLin.Forms.Settings.BucketSettings.NewBucket
