/*
 * Shows a wizard page saying that the bucket name the user chose already exists for the owning
 * excavator, and asks for another name. Each of the five constructors records its caller in
 * ClassCreatedBy and stores the data that caller supplies, then calls AddControlsAndCreateObjects.
 * That method applies the standard window settings, creates the OK button and draws the labels
 * onto the form's graphics. The recorded caller decides whether a "1/5" step counter is drawn and
 * which NewBucketWizard_Step1_BucketNameForm overload OK opens, and this form then tears itself
 * down through DisposeAndClose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Settings.BucketSettings.EnterBucket;
using TorlaLin.Forms.MainMenu;
using ZalriVia.MainMenu.Settings.BucketSettings.NewBucket;
using ZalriVia;

namespace TorlaLin.Forms.Settings.BucketSettings.NewBucket
{
    public partial class NewBucketWizard_Step1b_BucketNameAlreadyExistsForm : ZalriViaForm
    {
        #region enums
        /// <summary>
        /// Records which constructor built the form; LabelSettings and OKButton_Pressed both switch
        /// on it. A new entry without cases in both would draw only the message and leave OK doing
        /// nothing.
        /// </summary>
        private enum enumClassCreatedBy
        {
            Constructor1_Default,
            Constructor2_AccessedFromNewBucketWizard_SummaryLengths,
            Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm,
            Constructor3_AccessedFromEnterBucketForm,
            Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing
        }
        #endregion

        #region variables

        /// <summary>
        /// Shown between single quotes in the message text; every constructor overwrites this empty
        /// default.
        /// </summary>
        private string sBucketNameWhichAlreadyExits = "";
        /// <summary>
        /// Passed through GetOnlyMachineNames for the message, and handed back to the bucket-name
        /// form on the default, enter-bucket and entire-bucket-missing paths.
        /// </summary>
        private string sExcavatorOwningBucket;

        /// <summary>
        /// Assigned only by the two constructors that take a store; OK hands it on unchanged to the
        /// bucket-name form.
        /// </summary>
        private NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStore;
        
        /// <summary>
        /// Assigned only by the enter-bucket constructor, which passes it back when OK is pressed.
        /// </summary>
        private string sCurrentBucketName;
        /// <summary>
        /// Assigned only by the enter-bucket constructor; OKButton_Pressed passes zeros instead of
        /// this value.
        /// </summary>
        private int iAvailableBucketsListBoxSelectedIndex;
        /// <summary>
        /// Set as the first step of each constructor so the drawing in AddControlsAndCreateObjects
        /// already sees the right caller.
        /// </summary>
        private enumClassCreatedBy ClassCreatedBy;

        #region controls

        /// <summary>
        /// Created in ButtonSettings, so it stays null until AddControlsAndCreateObjects has run;
        /// the dispose paths check for that.
        /// </summary>
        private PictureBoxButton OKButton;

        #endregion

        /// <summary>
        /// Assigned only by the two constructors reached through the digging warnings form, and
        /// otherwise null; OK passes it back so the bucket-name form receives it.
        /// </summary>
        private string sDiggingWindowToEnter;

        #endregion

        /// <summary>
        /// InitializeComponent runs before any field is set, and AddControlsAndCreateObjects runs
        /// last because the drawing reads mainMenuForm, the excavator name and the existing bucket
        /// name.
        /// </summary>
        public NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(MainMenu.MainMenuForm mainMenuFormIncoming, string sExcavatorOwningBucketIncoming, string sBucketNameWhichAlreadyExitsIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;

            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;

            sBucketNameWhichAlreadyExits = sBucketNameWhichAlreadyExitsIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// AddControlsAndCreateObjects() is called from the constructor
        /// </summary>
        public NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(MainMenu.MainMenuForm mainMenuFormIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, string sBucketNameWhichAlreadyExitsIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths;

            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;

            sBucketNameWhichAlreadyExits = sBucketNameWhichAlreadyExitsIncoming;

            // Reads the excavator name from the store, so a null store throws
            // NullReferenceException here before anything is drawn.
            sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// The excavator name is copied out of the store here, and the message text is built from it.
        /// </summary>
        public NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, string sDiggingWindowToEnterIncoming, string sBucketNameWhichAlreadyExitsIncoming, MainMenu.MainMenuForm mainMenuFormIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm;

            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;

            // Same dependency on a non-null store as the other store constructor; the name is read
            // before the digging window is recorded, but neither step depends on the other.
            sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;

            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

            sBucketNameWhichAlreadyExits = sBucketNameWhichAlreadyExitsIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Used when the clash is found from the enter-bucket form; it keeps the current bucket
        /// name so OK can reopen the bucket-name form with it.
        /// </summary>
        public NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(MainMenu.MainMenuForm mainMenuFormIncoming, string sExcavatorOwningBucketIncoming, string sCurrentBucketNameIncoming, int iAvailableBucketsListBoxSelectedIndexIncoming, string sBucketNameWhichAlreadyExitsIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm;

            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            sCurrentBucketName = sCurrentBucketNameIncoming;
            iAvailableBucketsListBoxSelectedIndex = iAvailableBucketsListBoxSelectedIndexIncoming;

            sBucketNameWhichAlreadyExits = sBucketNameWhichAlreadyExitsIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Differs from the other four-argument constructor only in taking the excavator name as a
        /// string instead of a store, which is what overload resolution picks between.
        /// </summary>
        public NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(string sExcavatorOwningBucketIncoming, string sDiggingWindowToEnterIncoming, string sBucketNameWhichAlreadyExitsIncoming, MainMenu.MainMenuForm mainMenuFormIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing;

            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

            sBucketNameWhichAlreadyExits = sBucketNameWhichAlreadyExitsIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Called last by every constructor; the order matters because LabelSettings draws nothing
        /// useful until the window settings have been applied.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();

                LabelSettings();
            }
            catch (OutOfMemoryException e)
            {
                // On OutOfMemoryException the user gets two message boxes, the second reporting
                // GC.GetTotalMemory(false) before collection.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                // The picture box and any button already created are disposed so that the retry
                // can build them again.
                PictureBox_ZalriViaForm.Dispose();
                if (OKButton != null)
                    OKButton.Dispose();

                // WaitForPendingFinalizers runs after Collect so that finalized objects are
                // released before the retry allocates again.
                GC.Collect();
                GC.WaitForPendingFinalizers();

                e.ToString();

                // The retry calls this same method, so each further OutOfMemoryException repeats
                // the whole cleanup and another attempt.
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Unhooks the OK handler, disposes the picture box and button, then hands the form itself
        /// to CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
            if (OKButton != null)
                OKButton.Dispose();

            // Removing the handler keeps a later Pressed event from reaching this form once it is
            // closed.
            if (OKButton != null)
                this.OKButton.Pressed -= this.OKButton_Pressed;

            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
            if (OKButton != null)
                OKButton.Dispose();

            // Runs last, after the child controls have been released.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        #region label settings

        /// <summary>
        /// Draws straight onto Graphics_ZalriViaForm rather than adding Label controls; the case
        /// chosen decides which header texts appear before the shared message.
        /// </summary>
        private void LabelSettings()
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    // Draws the current machine's mode text at the form's Location, offset by the
                    // tracking-label distances from the side and top.
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    // The step counter is right-aligned against the screen. For example, on a
                    // 1920-pixel-wide screen where the adjusted distance plus label width came to
                    // 200, the text starts at x = 1720.
                    Graphics_ZalriViaForm.DrawString("1/5", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
                // The two store-based paths and the enter-bucket path draw only the tracking
                // label, with no step counter.
                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                // Same two header labels as the default path, including the "1/5" counter.
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    Graphics_ZalriViaForm.DrawString("1/5", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
            }

            // Joins the localised texts as: ABucketNamed, the name in single quotes,
            // alreadyExistsFor, the machine names, a full stop, then PleaseTypeDifferentName. For
            // example, with the name Alpha the text reads [ABucketNamed] 'Alpha'
            // [alreadyExistsFor] [machines]. [PleaseTypeDifferentName]. It wraps inside a
            // rectangle whose top sits at 100 before screen adjustment.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.BucketWizard_ABucketNamed + " '" + sBucketNameWhichAlreadyExits + "' " + mainMenuForm.allTextStrings.BucketWizard_alreadyExistsFor + " " + ZalriVia.UsefulStringMethods.GetOnlyMachineNames(sExcavatorOwningBucket) + ". " + mainMenuForm.allTextStrings.Wizard_PleaseTypeDifferentName, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 100, mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
        }

        #endregion

        #region buttons settings

        private void ButtonSettings()
        {
            // The OK button comes from the shared button helper with the localised OK caption; it
            // is stored in the field so the dispose paths can release it.
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            // Subscribed here and removed in DisposeAndClose.
            OKButton.Pressed += this.OKButton_Pressed;
        }

        /// <summary>
        /// Each case rebuilds the bucket-name form with the data its constructor stored, shows and
        /// activates it, and only then disposes this form.
        /// </summary>
        private void OKButton_Pressed(object sender, EventArgs e)
        {
            //Go Back To BucketNameForm, for replacing the BucketName
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    //Go Back To NewBucketWizard_Step1BucketNameForm, for replacing the BucketName
                    NewBucketWizard_Step1_BucketNameForm view0 = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm,  sExcavatorOwningBucket);
                    // The new form is made visible and activated before this form is closed.
                    view0.Visible = true;
                    view0.Activate();

                    // Closes this form only after the bucket-name form is on screen.
                    DisposeAndClose();
                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                    //Go Back To NewBucketWizard_Step1BucketNameForm, for replacing the BucketName
                    NewBucketWizard_Step1_BucketNameForm view0_2 = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, newBucketWizard_TemporaryStore);
                    view0_2.Visible = true;
                    view0_2.Activate();

                    DisposeAndClose();
                    break;
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                    //Go Back To NewBucketWizard_Step1BucketNameForm, for replacing the BucketName
                    NewBucketWizard_Step1_BucketNameForm view0_22 = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, newBucketWizard_TemporaryStore, sDiggingWindowToEnter);
                    view0_22.Visible = true;
                    view0_22.Activate();

                    DisposeAndClose();
                    break;

                // The enter-bucket path passes the excavator name and current bucket name, plus
                // two zero arguments.
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                    //Go Back To NewBucketWizard_Step1BucketNameForm, for replacing the BucketName
                    NewBucketWizard_Step1_BucketNameForm view0_3 = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, sExcavatorOwningBucket, sCurrentBucketName, 0, 0);
                    view0_3.Visible = true;
                    view0_3.Activate();

                    DisposeAndClose();
                    break;

                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    //Go Back To NewBucketWizard_Step1BucketNameForm, for replacing the BucketName
                    NewBucketWizard_Step1_BucketNameForm view0_4 = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, sExcavatorOwningBucket, sDiggingWindowToEnter);
                    view0_4.Visible = true;
                    view0_4.Activate();

                    DisposeAndClose();
                    break;

                // Reached only if ClassCreatedBy holds a value with no case; the form then stays
                // open.
                default:
                    break;
            }
        }

        #endregion
    }
}
