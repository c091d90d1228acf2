/*
 * Shows a notice that the typed bucket name is already taken for a machine, then reopens the
 * bucket-name step of the wizard with the data it was given. Each of the five constructors records
 * which screen opened it in ClassCreatedBy, stores the fields that path needs, and then calls
 * AddControlsAndCreateObjects. That method applies the standard window settings, creates the OK
 * button and draws the text onto Graphics_ZalriViaForm. LabelSettings and OKButton_Pressed both
 * switch on ClassCreatedBy, so the tag chosen at construction decides what is drawn and which
 * NewBucketWizard_Step1_BucketNameForm constructor runs when OK is pressed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GraphicClasses;


namespace ZalriVia.MainMenu.Settings.BucketSettings.NewBucket
{
    /// <summary>
    /// Tells the user that a bucket with the chosen name already exists.
    /// </summary>
    internal class NewBucketWizard_Step1b_BucketNameAlreadyExistsForm : ZalriViaForm
    {
        #region Variables

        /// <summary>
        /// Created in ButtonSettings; its Pressed handler is the only way to leave this screen, and
        /// DisposeAndClose unhooks it.
        /// </summary>
        private PictureBoxButton OKButton;
        private Container components = null;

        /// <summary>
        /// Machine string shown in the message after UsefulStringMethods.GetOnlyMachineNames, and
        /// handed back to the step-1 form in the Constructor1, Constructor3 and Constructor4 paths;
        /// the two temporary-store constructors copy it from NameOfExcavatorOwningBucket instead.
        /// </summary>
        private string sExcavatorOwningBucket;
        /// <summary>
        /// Assigned only by the two constructors that take a temporary store, and forwarded
        /// unchanged to the step-1 form in those two modes; otherwise it stays null.
        /// </summary>
        private NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStore;

        /// <summary>
        /// Readonly and assigned only by the enter-bucket constructor; it is passed back to the
        /// step-1 form on that path.
        /// </summary>
        private readonly string sCurrentBucketName;
        /// <summary>
        /// Assigned only by the enter-bucket constructor.
        /// </summary>
        private int iAvailableBucketsListBoxSelectedIndex;

        /// <summary>
        /// One value per constructor. Both switches below branch on it and have no default, so a
        /// new constructor needs a value here plus cases in LabelSettings and OKButton_Pressed, or
        /// OK would do nothing and no tracking label would be drawn.
        /// </summary>
        private enum enumClassCreatedBy
        {
            Constructor1_Default,
            Constructor2_AccessedFromNewBucketWizard_SummaryLengths,
            Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm,
            Constructor3_AccessedFromEnterBucketForm,
            Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing
        }

        /// <summary>
        /// Set as the first statement of every constructor, before AddControlsAndCreateObjects
        /// reads it through LabelSettings.
        /// </summary>
        private readonly enumClassCreatedBy ClassCreatedBy;

        /// <summary>
        /// Assigned only by the Constructor22 and Constructor4 constructors, and forwarded to the
        /// step-1 form on those paths.
        /// </summary>
        private string sDiggingWindowToEnter;

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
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
            // NewBucketWizard_Step1b_BucketNameAlreadyExistsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NewBucketWizard_Step1b_BucketNameAlreadyExistsForm";
            this.Text = "NewBucketWizard_Step1b_BucketNameAlreadyExistsForm";

            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Shown in quotes inside the message; every constructor overwrites this empty default
        /// before AddControlsAndCreateObjects draws the text.
        /// </summary>
        private string sBucketNameWhichAlreadyExits = "";

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        internal NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(MainMenuForm mainMenuFormIncoming,
            string sExcavatorOwningBucketIncoming, string sBucketNameWhichAlreadyExitsIncoming)
        {

            ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;


            // Runs before AddControlsAndCreateObjects, so the standard window settings applied
            // there are set after the designer defaults.
            InitializeComponent();

            // Must be assigned before AddControlsAndCreateObjects, which dereferences mainMenuForm
            // for the window settings, the button, the fonts and the strings.
            mainMenuForm = mainMenuFormIncoming;

            sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            sBucketNameWhichAlreadyExits = sBucketNameWhichAlreadyExitsIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        internal NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(MainMenuForm mainMenuFormIncoming,
            NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, string sBucketNameWhichAlreadyExitsIncoming)
        {

            ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths;


            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;

            sBucketNameWhichAlreadyExits = sBucketNameWhichAlreadyExitsIncoming;

            // Reads through the store right away, so this constructor needs a non-null store.
            sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        internal NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming,
            string sDiggingWindowToEnterIncoming, string sBucketNameWhichAlreadyExitsIncoming, MainMenuForm mainMenuFormIncoming)
        {

            ClassCreatedBy = enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm;

            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            // Same requirement as the other store-based constructor: the store must be non-null
            // because its machine name is read at once.
            sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

            sBucketNameWhichAlreadyExits = sBucketNameWhichAlreadyExitsIncoming;

            AddControlsAndCreateObjects();

        }

        /// <summary>
        /// Constructor
        /// </summary>
        internal NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(MainMenuForm mainMenuFormIncoming,
                string sExcavatorOwningBucketIncoming, string sCurrentBucketNameIncoming,
                int iAvailableBucketsListBoxSelectedIndexIncoming, string sBucketNameWhichAlreadyExitsIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm;


            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            sCurrentBucketName = sCurrentBucketNameIncoming;
            // Kept from the caller together with the current bucket name on the enter-bucket path.
            iAvailableBucketsListBoxSelectedIndex = iAvailableBucketsListBoxSelectedIndexIncoming;
            sBucketNameWhichAlreadyExits = sBucketNameWhichAlreadyExitsIncoming;

            AddControlsAndCreateObjects();

        }

        /// <summary>
        /// Constructor
        /// </summary>
        internal NewBucketWizard_Step1b_BucketNameAlreadyExistsForm(string sExcavatorOwningBucketIncoming, string sDiggingWindowToEnterIncoming, string sBucketNameWhichAlreadyExitsIncoming,
            MainMenuForm mainMenuFormIncoming)
        {

            ClassCreatedBy = enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing;


            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

            sBucketNameWhichAlreadyExits = sBucketNameWhichAlreadyExitsIncoming;

            AddControlsAndCreateObjects();


        }

        #endregion

        #region Form stuff

        /// <summary>
        /// The order is window settings, then the button, then the drawn text. On
        /// OutOfMemoryException it shows two message boxes, the second with the GC.GetTotalMemory
        /// reading. It then disposes the background picture box and the button if one exists,
        /// forces a collection and waits for finalizers, and calls itself again. Each further
        /// OutOfMemoryException repeats this cycle.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            // if there are catastrophical memore failures, try to recover
            try
            {
                // set standard dimensions and positions of main form
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();

                LabelSettings();

            }
            catch (OutOfMemoryException e)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                // Cleanup prior to restart.
                PictureBox_ZalriViaForm.Dispose();
                // The button is null when the exception happened before ButtonSettings finished.
                if (OKButton != null) { OKButton.Dispose(); }
                GC.Collect();
                GC.WaitForPendingFinalizers();
                string sError = e.ToString();

                AddControlsAndCreateObjects();
            }

        }

        /// <summary>
        /// Releases the background picture box and the OK button, removes the Pressed handler, then
        /// hands the form to UseFulDisposeMethods.CloseAndDispose.
        /// </summary>
        internal override void DisposeAndClose()
        {

            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

            if (OKButton != null)
            {
                OKButton.Dispose();
            }

            if (OKButton != null) { OKButton.Pressed -= new EventHandler(OKButton_Pressed); }

            // pictureBox with background image
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

            if (OKButton != null)
            {
                OKButton.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Every mode draws the machine-mode line, offset from the form's own Location by the
        /// tracking-label margins. Only the Constructor1 and Constructor4 modes also draw the "1/5"
        /// step counter. The explanatory message is drawn for all modes after the switch.
        /// </summary>
        private void LabelSettings()
        {

            switch (ClassCreatedBy)
            {

                case enumClassCreatedBy.Constructor1_Default:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(
                        FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),

                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                    // The counter's x is the screen width minus the scaled sum of side distance
                    // and label width; for example, a width of 1024 and a scaled sum of 150 give x
                    // = 874. Its y is the unscaled top distance.
                    Graphics_ZalriViaForm.DrawString("1/5", SizeAndLocationClass.AdjustToScreenSize(
                        FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(
                        FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),

                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                    break;

                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(
                        FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),

                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                    break;

                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(
                        FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),

                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                    break;

                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(
                        FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),

                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                    Graphics_ZalriViaForm.DrawString("1/5", SizeAndLocationClass.AdjustToScreenSize(
                        FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

                    break;
            }

            // Builds the message from the localized strings: the bucket-name phrase, the name in
            // single quotes, the already-exists phrase, the machine names, a full stop and the
            // retype request. It is drawn with a 20pt font into a rectangle whose top is fixed at
            // 100 before screen scaling.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.BucketWizard_ABucketNamed + " '" + sBucketNameWhichAlreadyExits + "' " +
                mainMenuForm.allTextStrings.BucketWizard_alreadyExistsFor + " " +
                UsefulStringMethods.GetOnlyMachineNames(sExcavatorOwningBucket) + ". " +
                mainMenuForm.allTextStrings.Wizard_PleaseTypeDifferentName,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 100,
                mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));

        }
        /// <summary>
        /// Gets the standard OK button from buttonMet, labelled with Navigation_OK, and wires its
        /// Pressed event; DisposeAndClose removes that handler again.
        /// </summary>
        private void ButtonSettings()
        {

            // OK button (checkmark)
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new EventHandler(OKButton_Pressed);

        }
        #endregion

        #region Private button methods

        /// <summary>
        /// Each case builds the step-1 form with the constructor that matches how this screen was
        /// opened, passing the same store, machine or window name it received. It makes the new
        /// form visible and active before this form is closed, so the screen is never empty between
        /// steps.
        /// </summary>
        private void OKButton_Pressed(object sender, System.EventArgs e)
        {

            switch (ClassCreatedBy)
            {

                case enumClassCreatedBy.Constructor1_Default:
                    NewBucketWizard_Step1_BucketNameForm newBucketWizard_Step1_BucketNameForm =
                        new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, sExcavatorOwningBucket);
                    newBucketWizard_Step1_BucketNameForm.Visible = true;
                    newBucketWizard_Step1_BucketNameForm.Activate();
                    DisposeAndClose();
                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                    NewBucketWizard_Step1_BucketNameForm newBucketWizard_Step1_BucketNameForm2 =
                        new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, newBucketWizard_TemporaryStore);
                    newBucketWizard_Step1_BucketNameForm2.Visible = true;
                    newBucketWizard_Step1_BucketNameForm2.Activate();
                    DisposeAndClose();
                    break;

                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                    NewBucketWizard_Step1_BucketNameForm newBucketWizard_Step1_BucketNameForm22 =
                        new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, newBucketWizard_TemporaryStore, sDiggingWindowToEnter);
                    newBucketWizard_Step1_BucketNameForm22.Visible = true;
                    newBucketWizard_Step1_BucketNameForm22.Activate();
                    DisposeAndClose();
                    break;

                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                    NewBucketWizard_Step1_BucketNameForm newBucketWizard_Step1_BucketNameForm3 =
                        new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, sExcavatorOwningBucket, sCurrentBucketName, 0, 0);
                    newBucketWizard_Step1_BucketNameForm3.Visible = true;
                    newBucketWizard_Step1_BucketNameForm3.Activate();
                    DisposeAndClose();
                    break;

                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:

                    NewBucketWizard_Step1_BucketNameForm newBucketWizard_Step1_BucketNameForm4 =
                        new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, sExcavatorOwningBucket, sDiggingWindowToEnter);
                    newBucketWizard_Step1_BucketNameForm4.Visible = true;
                    newBucketWizard_Step1_BucketNameForm4.Activate();
                    DisposeAndClose();
                    break;
            }

        }

        #endregion

    }
}
