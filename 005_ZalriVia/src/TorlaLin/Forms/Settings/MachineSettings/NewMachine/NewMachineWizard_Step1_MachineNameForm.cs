/*
 * Step one of the new-machine wizard: the user types a machine name on an on-screen keyboard, and
 * the form then moves on to the next step, back to the summary, or, when opened from the machine
 * entry form, saves a copy of the current machine under the new name. Each constructor records
 * where the form was opened from in ClassCreatedBy, and every later decision switches on it: which
 * buttons and labels appear, what text the keyboard starts with, and where Back and Next lead. On
 * Next, the typed name gets a marker string for the selected mode put in front of it, and
 * GetUnecessaryOutOfString strips these markers out again whenever a name is shown for editing.
 * Every navigation path opens the next form first and then calls DisposeAndClose on this one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Enums;
using TorlaLin.Forms.Settings.Backup_Import.ImportExcavator;
using TorlaLin.Forms.Digging;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Settings.MachineSettings.EnterMachine;
using ZalriVia.MainMenu.Settings.MachineSettings.NewMachine;
using ZalriVia;

namespace TorlaLin.Forms.Settings.MachineSettings.NewMachine
{
    /// <summary>
    /// NewMachineWizard_Step1_MachineNameForm
    /// </summary>
    public partial class NewMachineWizard_Step1_MachineNameForm : ZalriViaForm
    {
        #region Global variables

        /// <summary>
        /// Name and settings of the machine being built, handed from step to step. The same object
        /// is passed on to the summary, to the name-exists form and to step 2A, so a name written
        /// here is visible to them. It stays null when the form is opened from the machine entry
        /// form (constructor 3).
        /// </summary>
        NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStore;

        #region Class created by enum
        /// <summary>
        /// Records which constructor built the form. AddControlsAndCreateObjects, LabelSettings,
        /// NavigationButtonSettings and both button handlers switch on it to choose their
        /// behaviour.
        /// </summary>
        enum enumClassCreatedBy
        {
            Constructor1_Default,
            Constructor2_AccessedFromNewMachineWizard_Summary,
            Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm,
            Constructor3_AccessedFromEnterMachineForm,
            Constructor4_AccessedFromDiggingWarningsForm    
        }
        /// <summary>
        /// Every constructor overwrites this value before InitializeComponent, so the default only
        /// matters if a new constructor forgets to set it.
        /// </summary>
        enumClassCreatedBy ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;
        #endregion

        // From enterMachine, using gear wheel
        string sCurrentExcavatorName;

        // Bottons
        PictureBoxButton BackButton;
        /// <summary>
        /// Depending on where the form was opened from, this holds either a wizard Next button or a
        /// Save button; both kinds are wired to NextButton_Pressed.
        /// </summary>
        PictureBoxButton NextButton;

        // For entering name
        KeyBoard keyBoard;

        // For navigation
        string sDiggingWindowToEnter;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor 1
        /// </summary>
        /// <param name="mainMenuFormIncoming"></param>
        public NewMachineWizard_Step1_MachineNameForm(
            MainMenuForm mainMenuFormIncoming, 
            NewMachineWizard_TemporaryStore newMachineWizardIncoming, bool DummyBool)
        {
            // This must be set before AddControlsAndCreateObjects runs, because that method and
            // all the methods it calls branch on it.
            ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;

            // The designer only sets scaling, size and title. All buttons and the keyboard are
            // built afterwards in AddControlsAndCreateObjects, which needs mainMenuForm, so that
            // field is assigned first.
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.newMachineWizard_TemporaryStore = newMachineWizardIncoming;
            // DummyBool is never read. It only exists so that this overload has a different
            // signature from constructor 2, which takes the same MainMenuForm and store arguments.
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Constructor 2
        /// </summary>
        /// <param name="mainMenuFormIncoming"></param>
        public NewMachineWizard_Step1_MachineNameForm(MainMenuForm mainMenuFormIncoming, 
            NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming)
        {
            // Opened from the wizard summary, so Back returns to the summary and Next saves the
            // name straight back into it.
            ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary;

            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Constructor 22
        /// </summary>
        /// <param name="mainMenuFormIncoming"></param>
        public NewMachineWizard_Step1_MachineNameForm(NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming,
            string sDiggingWindowToEnterIncoming, MainMenuForm mainMenuFormIncoming)
        {
            // The parameter order (store, string, menu) keeps this overload apart from constructor
            // 4, which takes the same three types in another order.
            ClassCreatedBy = enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm;

            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
            // The name of the digging window is only carried along here, so that it can be handed
            // back to the summary or to the name-exists form.
            this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Constructor 3
        /// </summary>
        /// <param name="mainMenuFormIncoming"></param>
        public NewMachineWizard_Step1_MachineNameForm(MainMenuForm mainMenuFormIncoming, 
            string sCurrentExcavatorNameIncoming)
        {
            // Opened from the machine entry form to rename or copy the current machine. The wizard
            // store is left null, and only the Constructor3 branches use this form's fields, none
            // of which touch the store.
            ClassCreatedBy = enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm;

            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            // The current machine name is shown in the keyboard for editing. It is also compared
            // with the new text on Next, and used as the copy source in CopyInNew.
            this.sCurrentExcavatorName = sCurrentExcavatorNameIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Constructor 4
        /// </summary>
        /// <param name="mainMenuFormIncoming"></param>
        public NewMachineWizard_Step1_MachineNameForm(MainMenuForm mainMenuFormIncoming, string sDiggingWindowToEnterIncoming, NewMachineWizard_TemporaryStore newMachineTempStoreIncoming)
        {
            // Opened from the digging warnings form to start a new machine. This behaves like
            // constructor 1, but it also keeps the digging window name so the flow can go back to
            // digging.
            ClassCreatedBy = enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm;

            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            this.newMachineWizard_TemporaryStore = newMachineTempStoreIncoming;
            AddControlsAndCreateObjects();
        }
        #endregion

        #region AddControlsAndCreateObjects()
        #region Sub methods for AddControlsAndCreateObjects
        /// <summary>
        /// AddControlsAndCreateObjects()
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            // If any creation step runs out of memory, the catch block below runs a garbage
            // collection and then builds the whole form again.
            try
            {
                // Standard window settings are applied before the buttons are built, because
                // NavigationButtonSettings reads this form's Location.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                // Buttons are created and subscribed first. The keyboard and the labels come after
                // them.
                NavigationButtonSettings();

                // Picks the keyboard's starting text for the origin of the form: the stored wizard
                // name, the current machine name, or the prompt text.
                switch (ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_Default:

                        // Check if name is ""
                        if (newMachineWizard_TemporaryStore.MachineName == "")
                        {
                            // An empty stored name is replaced by the prompt text before the
                            // keyboard is built. This writes the prompt into the shared store
                            // itself, not only into the keyboard.
                            newMachineWizard_TemporaryStore.MachineName = mainMenuForm.allTextStrings.MachineWizard_TypeMachineName;
                        }


                        // In the default and digging-warnings flows the keyboard is built from the
                        // stored name, which is the prompt text when no name has been typed yet.
                        keyBoard = new KeyBoard(this, newMachineWizard_TemporaryStore.MachineName, mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);
                        break;

                    case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:

                        // In the summary flows the keyboard is built with the prompt text, and the
                        // stored name is then put into Text, so the user edits the name that is
                        // already there.
                        keyBoard = new KeyBoard(this, mainMenuForm.allTextStrings.MachineWizard_TypeMachineName, mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);
                        keyBoard.Text = newMachineWizard_TemporaryStore.MachineName;
                        break;

                    case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:

                        keyBoard = new KeyBoard(this, mainMenuForm.allTextStrings.MachineWizard_TypeMachineName, mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);
                        keyBoard.Text = newMachineWizard_TemporaryStore.MachineName;
                        break;

                    case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:

                        keyBoard = new KeyBoard(this, mainMenuForm.allTextStrings.MachineWizard_TypeMachineName, mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);
                        // The name of the machine being renamed is put into the keyboard.
                        // GetUnecessaryOutOfString below removes any mode markers from it.
                        keyBoard.Text = sCurrentExcavatorName;
                        break;

                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm:

                        // Check if name is ""
                        if (newMachineWizard_TemporaryStore.MachineName == "")
                        {
                            // Same empty-name handling as the default case: the prompt text is
                            // written into the shared store.
                            newMachineWizard_TemporaryStore.MachineName = mainMenuForm.allTextStrings.MachineWizard_TypeMachineName;
                        }


                        keyBoard = new KeyBoard(this, newMachineWizard_TemporaryStore.MachineName, mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);
                        break;
                }


                // Names that went through NextButton_Pressed before carry a mode marker at the
                // front. This strips it so the user only sees and edits the plain name.
                GetUnecessaryOutOfString();


                // The labels are drawn last, once the window settings have been applied.
                LabelSettings();
            }
            catch (OutOfMemoryException f)
            {
                // The first box shows a fixed message. The second shows GC.GetTotalMemory(false),
                // the managed heap size measured before the collection runs.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");

                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                // GC.Collect followed by GC.WaitForPendingFinalizers frees what it can and lets
                // the finalizers finish before the retry.
                GC.Collect();

                GC.WaitForPendingFinalizers();

                f.ToString();

                // Runs the whole method again from the start, so the window settings, the buttons
                // and the keyboard are created again.
                AddControlsAndCreateObjects();
            }
        }
        #endregion

        #region GetUnecessaryOutOfString()
        /// <summary>
        /// Removes each of the six mode marker strings wherever it appears in the keyboard text. A
        /// name with no marker in it is left unchanged.
        /// </summary>
        private void GetUnecessaryOutOfString()
        {
            // Example: if Next was pressed in BackHoe2D mode on the name "North", the text reads
            // "sBackHoe#@¤String" + "North", and this line gives back "North".
            keyBoard.Text = keyBoard.Text.Replace("sBackHoe#@¤String", "");
            keyBoard.Text = keyBoard.Text.Replace("sWheelLoader#@¤String", "");
            keyBoard.Text = keyBoard.Text.Replace("sDoser#@¤String", "");
            keyBoard.Text = keyBoard.Text.Replace("sDrainPlow#@¤String", "");
            keyBoard.Text = keyBoard.Text.Replace("sDredger#@¤String", "");
            keyBoard.Text = keyBoard.Text.Replace("sHarvester#@¤String", "");
        }
        #endregion

        #region DisposeAndClose()
        /// <summary>
        /// Frees this form's images, buttons and keyboard, removes the button handlers and closes
        /// the form. Every navigation path calls it after the next form has been shown.
        /// </summary>
        public override void DisposeAndClose()
        {
            // Remove images

            if (PictureBox_ZalriViaForm != null)
            {
                // PictureBox_ZalriViaForm is not created in this file; the null check covers the
                // case where it was never set.
                PictureBox_ZalriViaForm.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (NextButton != null)
            {
                NextButton.Dispose();
            }
            
            if (keyBoard != null)
            {
                keyBoard.Dispose();
            }
            // Event Handler
            if (BackButton != null)
            {
                // The handlers are removed by value, since a new EventHandler for the same method
                // compares equal to the one that was added.
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (NextButton != null)
            {
                NextButton.Dispose();
            }
            if (keyBoard != null)
            {
                keyBoard.Dispose();
            }
            // The shared helper from the ZalriVia namespace closes this form and disposes it.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

        #region LabelSettings()
        /// <summary>
        /// Draws the mode/current-machine tracking label at the top left in every case. Only the
        /// two flows that start a new machine (default and digging warnings) also draw the "1/11"
        /// step counter.
        /// </summary>
        private void LabelSettings()
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                // The drawing goes onto the graphics object from the base form, not onto a
                // control, so the labels are only painted once here, when the form is built.
                Graphics g = Graphics_ZalriViaForm;

                // Current excavtor tracking label
                g.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                    Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                    Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                // The step counter is placed from the right edge: x = screen width −
                // scaled(distance from side + label width). Example: with a width of 1024 and a
                // scaled sum of 144, the text starts at x = 880. The y value is used unscaled.
                g.DrawString("1/11",
                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                   new SolidBrush(Color.FromArgb(mainMenuForm.graphicParameters.FormTrackingLabelForeColor.ToArgb())),
                   mainMenuForm.ComputerScreenResolution.Width - (float)SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;

                // The summary and machine-entry flows only show the tracking label, because in
                // them the form is an edit screen and not a wizard step.
                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:

                     g = Graphics_ZalriViaForm;

                    // Current excavtor tracking label
                    g.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;

                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:

                     g = Graphics_ZalriViaForm;

                    // Current excavtor tracking label
                    g.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;

                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:

                     g = Graphics_ZalriViaForm;

                    // Current excavtor tracking label
                    g.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;

                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm:
                    g = Graphics_ZalriViaForm;

                    // Current excavtor tracking label
                    g.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                    // Same step counter as the default case, drawn at the same position.
                    g.DrawString("1/11",
                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                   new SolidBrush(Color.FromArgb(mainMenuForm.graphicParameters.FormTrackingLabelForeColor.ToArgb())),
                   mainMenuForm.ComputerScreenResolution.Width - (float)SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
            }
        }
        #endregion

        #region NavigationButtonSettings()
        /// <summary>
        /// Builds Back and Next for the origin of the form and subscribes both handlers. Because
        /// ClassCreatedBy is set in every constructor, exactly one case in each switch runs.
        /// </summary>
        private void NavigationButtonSettings()
        {
            Rectangle BackButtonRectangle = new Rectangle(
                     Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                    Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                    mainMenuForm.graphicParameters.MenuBackButtonWidth,
                    mainMenuForm.graphicParameters.MenuBackButtonHeight);
            // Only a fresh wizard start gets a regular Back button. Every other origin gets a
            // Cancel button, because Back there drops the edit and returns to the screen that
            // opened this form.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:

                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm:


                    // The Cancel-style button is still wired to BackButton_Pressed, which decides
                    // where to return based on ClassCreatedBy.
                    BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    break;
            }

            Rectangle NextButtonRectangle = new Rectangle(
                    Location.X + mainMenuForm.graphicParameters.MenuWindowSizeGet.Width - mainMenuForm.graphicParameters.SelectButtonWidth - mainMenuForm.graphicParameters.SelectButtonDistanceFromSide,
                  Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.SelectButtonHeight - mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom,
                  mainMenuForm.graphicParameters.SelectButtonWidth,
                  mainMenuForm.graphicParameters.SelectButtonHeight);

            // The flows that create a new machine (default and digging warnings) get a wizard Next
            // button. The flows that edit an existing name get a Save button.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm:

                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
                    NextButton.Pressed += new EventHandler(NextButton_Pressed);
                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:

                    // A Save button is used where Next writes the name straight back to the
                    // summary or makes a renamed copy, instead of moving on to step 2A.
                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
                    NextButton.Pressed += new EventHandler(NextButton_Pressed);
                    break;
            }
        }
        #endregion
        #endregion

        #region BackButton_Pressed
        /// <summary>
        /// BackButton_Pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Opens the screen that opened this form, without saving the typed name, then closes
            // this form.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
   

                    // A fresh wizard start goes back to the machine settings menu.
                    MachineSettingsForm f = new MachineSettingsForm(mainMenuForm);
                    f.Visible = true;
                    f.Activate();
                    break;
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:


                    // Returns to the machine entry form with the original, unchanged name.
                    EnterMachineForm f2 = new EnterMachineForm(mainMenuForm, sCurrentExcavatorName, 0, true);
                    f2.Visible = true;
                    f2.Activate();
                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:


                    // Returns to the summary with the store unchanged; Back does not copy the
                    // keyboard text into the store.
                    NewMachineWizard_Summary f22 = new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, 0);
                    f22.Visible = true;
                    f22.Activate();
                    break;

                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:


                    // This summary overload also receives the digging window name, so the summary
                    // can continue towards digging.
                    NewMachineWizard_Summary f222 = new NewMachineWizard_Summary(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, 0, mainMenuForm);
                    f222.Visible = true;
                    f222.Activate();
                    break;

                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm:

                    // The settings check runs again here, and its result is handed to the warnings
                    // form that is rebuilt.
                    DiggingWarningsForm f2222 = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
                    // Errors while showing the warnings form are swallowed, so DisposeAndClose
                    // below still runs.
                    try
                    {
                        f2222.Visible = true;
                        f2222.Activate();
                    }
                    catch
                    {

                    }
                    break;
            }
            
            // Runs on every path, after the next form has been shown.
            DisposeAndClose();

            
        }
        #endregion

        #region NextButton pressed
        /// <summary>
        /// NextButton_Pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // Nothing happens when the text is empty or still equals the keyboard's initial label
            // text. The user must type a real name before anything is checked or saved.
            if (keyBoard.Text != keyBoard.InitialLabelText && keyBoard.Text != "")
            {
                // The mode selected in the main menu decides which marker is put in front of the
                // name. Modes not listed in this switch leave the name without a marker.
                GNSSMode GNSSModePressedOnMenu = mainMenuForm.SelectedMode;
                switch (GNSSModePressedOnMenu)
                {
                    #region Backhoe2D
                    case GNSSMode.BackHoe2D:
                        // Example: in BackHoe2D mode, "North" becomes "sBackHoe#@¤String" +
                        // "North". All existence checks and saves below then use this prefixed
                        // text.
                        keyBoard.Text = "sBackHoe#@¤String" + keyBoard.Text;
                        break;
                    #endregion

                    #region WheelLoader,DemoWheelLoader
                    case GNSSMode.WheelLoader:
                    case GNSSMode.DemoWheelLoader:

                        // The wheel loader mode and its demo share one marker, so a demo machine
                        // and a real machine with the same name collide.
                        keyBoard.Text = "sWheelLoader#@¤String" + keyBoard.Text;
                        break;
                    #endregion

                    #region Dredger,DemoDredger
                    case GNSSMode.Dredger:
                    case GNSSMode.DemoDredger:

                        keyBoard.Text = "sDredger#@¤String" + keyBoard.Text;
                        break;
                    #endregion

                    #region Harvester,DemoHarvester
                    case GNSSMode.Harvester:
                    case GNSSMode.DemoHarvester:

                        keyBoard.Text = "sHarvester#@¤String" + keyBoard.Text;
                        break;
                    #endregion


                    #region Doser, Doser with demo
                    // All four roof/standard doser variants, demo or not, share the doser marker.
                    case GNSSMode.DemoDoser:
                    case GNSSMode.Doser:
                    case GNSSMode.DoserWithAntennasOnRoof:
                    case GNSSMode.DoserWithAntennasOnRoofDemo:

                        keyBoard.Text = "sDoser#@¤String" + keyBoard.Text;
                        break;
                    #endregion

                    #region Doser with plow on back
                    // Doser variants that have a tool on the back use a different marker from the
                    // plain dosers.
                    case GNSSMode.DoserWithAntennasOnBackTool:
                    case GNSSMode.DoserWithAntennasOnBackToolDemo:
                    case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                    case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:

                        keyBoard.Text = "sDrainPlow#@¤String" + keyBoard.Text;
                        break;
                    #endregion
                }
                // What happens next depends on the origin of the form. In each case the prefixed
                // name is first checked against the existing machines.
                switch (ClassCreatedBy)
                {
                    #region Default
                    case enumClassCreatedBy.Constructor1_Default:


                        // This one is for creating a new machine with all default values

                        #region Check if excavator name already exists
                        if (mainMenuForm.ex.DoesExcavatorAlreadyExist(keyBoard.Text))
                        {
                            switch (ClassCreatedBy)
                            {
                                case enumClassCreatedBy.Constructor1_Default:
                                    // The name already exists, so the flow branches to the
                                    // name-exists screen and hands it the prefixed name and
                                    // whatever context this origin carries.
                                    NewMachineWizard_Step1b_MachineNameAlreadyExistsForm f = new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(mainMenuForm, keyBoard.Text);
                                    f.Visible = true;
                                    f.Activate();
                                    DisposeAndClose();
                                    break;

                                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                                    NewMachineWizard_Step1b_MachineNameAlreadyExistsForm f22 = new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(mainMenuForm, newMachineWizard_TemporaryStore, keyBoard.Text);
                                    f22.Visible = true;
                                    f22.Activate();
                                    DisposeAndClose();
                                    break;

                                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                                    NewMachineWizard_Step1b_MachineNameAlreadyExistsForm f222 = new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, keyBoard.Text, mainMenuForm);
                                    f222.Visible = true;
                                    f222.Activate();
                                    DisposeAndClose();
                                    break;

                                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                                    NewMachineWizard_Step1b_MachineNameAlreadyExistsForm f2222 = new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(mainMenuForm, sCurrentExcavatorName, keyBoard.Text);
                                    f2222.Visible = true;
                                    f2222.Activate();
                                    DisposeAndClose();
                                    break;

                                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm:
                                    NewMachineWizard_Step1b_MachineNameAlreadyExistsForm f22222 = new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(mainMenuForm, sDiggingWindowToEnter, keyBoard.Text);
                                    f22222.Visible = true;
                                    f22222.Activate();
                                    DisposeAndClose();
                                    break;
                            }
                          
                        }
                        #endregion
                        else
                        {

                            // Only a name that does not exist yet is stored in the shared wizard
                            // object. The stored name includes the mode marker.
                            newMachineWizard_TemporaryStore.MachineName = keyBoard.Text;

                            // The wizard moves on to step 2A with the same store.
                            NewMachineWizard_Step2A_AskIfArticBoomForm f2 = new NewMachineWizard_Step2A_AskIfArticBoomForm(mainMenuForm, newMachineWizard_TemporaryStore);
                            // Errors while showing step 2A are swallowed, so this form is still
                            // disposed.
                            try
                            {
                                f2.Visible = true;
                                f2.Activate();
                            }
                            catch
                            {

                            }

                            DisposeAndClose();

                            
                        }
                        break;
                    #endregion

                    #region From summary
                    case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:


                        // From the summary, the same existence check applies before the name is
                        // written back.
                        if (mainMenuForm.ex.DoesExcavatorAlreadyExist(keyBoard.Text))
                        {
                            switch (ClassCreatedBy)
                            {
                                case enumClassCreatedBy.Constructor1_Default:
                                    NewMachineWizard_Step1b_MachineNameAlreadyExistsForm f = new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(mainMenuForm, keyBoard.Text);
                                    f.Visible = true;
                                    f.Activate();
                                    DisposeAndClose();
                                    break;

                                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                                    NewMachineWizard_Step1b_MachineNameAlreadyExistsForm f22 = new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(mainMenuForm, newMachineWizard_TemporaryStore, keyBoard.Text);
                                    f22.Visible = true;
                                    f22.Activate();
                                    DisposeAndClose();
                                    break;

                                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                                    NewMachineWizard_Step1b_MachineNameAlreadyExistsForm f222 = new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, keyBoard.Text, mainMenuForm);
                                    f222.Visible = true;
                                    f222.Activate();
                                    DisposeAndClose();
                                    break;

                                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                                    NewMachineWizard_Step1b_MachineNameAlreadyExistsForm f2222 = new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(mainMenuForm, sCurrentExcavatorName, keyBoard.Text);
                                    f2222.Visible = true;
                                    f2222.Activate();
                                    DisposeAndClose();
                                    break;

                                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm:
                                    NewMachineWizard_Step1b_MachineNameAlreadyExistsForm f22222 = new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(mainMenuForm, sDiggingWindowToEnter, keyBoard.Text);
                                    f22222.Visible = true;
                                    f22222.Activate();
                                    DisposeAndClose();
                                    break;
                            }

                        }
                        else
                        {
                            // On success the new name replaces the one in the store, and the
                            // summary is reopened to show it.
                            newMachineWizard_TemporaryStore.MachineName = keyBoard.Text;
                            // This summary overload has no digging context.
                            NewMachineWizard_Summary f2 = new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, 0);
                            f2.Visible = true;
                            f2.Activate();

                            DisposeAndClose();
                        }
                        break;
                    #endregion

                    #region From summary via digging warnings form
                    case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:


                        // Same check as in the summary flow, but the digging window name is
                        // carried back to the summary.
                        if (mainMenuForm.ex.DoesExcavatorAlreadyExist(keyBoard.Text))
                        {
                            switch (ClassCreatedBy)
                            {
                                case enumClassCreatedBy.Constructor1_Default:
                                    NewMachineWizard_Step1b_MachineNameAlreadyExistsForm f = new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(mainMenuForm, keyBoard.Text);
                                    f.Visible = true;
                                    f.Activate();
                                    DisposeAndClose();
                                    break;

                                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                                    NewMachineWizard_Step1b_MachineNameAlreadyExistsForm f22 = new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(mainMenuForm, newMachineWizard_TemporaryStore, keyBoard.Text);
                                    f22.Visible = true;
                                    f22.Activate();
                                    DisposeAndClose();
                                    break;

                                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                                    NewMachineWizard_Step1b_MachineNameAlreadyExistsForm f222 = new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, keyBoard.Text, mainMenuForm);
                                    f222.Visible = true;
                                    f222.Activate();
                                    DisposeAndClose();
                                    break;

                                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                                    NewMachineWizard_Step1b_MachineNameAlreadyExistsForm f2222 = new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(mainMenuForm, sCurrentExcavatorName, keyBoard.Text);
                                    f2222.Visible = true;
                                    f2222.Activate();
                                    DisposeAndClose();
                                    break;

                                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm:
                                    NewMachineWizard_Step1b_MachineNameAlreadyExistsForm f22222 = new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(mainMenuForm, sDiggingWindowToEnter, keyBoard.Text);
                                    f22222.Visible = true;
                                    f22222.Activate();
                                    DisposeAndClose();
                                    break;
                            }

                        }
                        else
                        {
                            newMachineWizard_TemporaryStore.MachineName = keyBoard.Text;
                            // The summary overload that takes the digging window name, so the
                            // digging flow can go on from the summary.
                            NewMachineWizard_Summary f2 = new NewMachineWizard_Summary(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, 0, mainMenuForm);
                            f2.Visible = true;
                            f2.Activate();

                            DisposeAndClose();
                        }
                        break;
                    #endregion

                    #region From enter machine
                    case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:


                        // The keyboard text now carries the mode marker. If it equals the name
                        // passed in, nothing is saved and the machine entry form is reopened with
                        // that name.
                        if (this.sCurrentExcavatorName != this.keyBoard.Text)
                        {
                            // Un like in other forms, it does save here!
                            if (this.CopyInNew())
                            {

                                // The copy succeeded and became the current machine, so the
                                // machine entry form is opened on the new, prefixed name.
                                EnterMachineForm f2 = new EnterMachineForm(mainMenuForm, this.keyBoard.Text, 0, true);
                                f2.Visible = true;
                                f2.Activate();

                                DisposeAndClose();
                            }
                            else
                            {
                                // CopyInNew refused or failed and has already shown an error form.
                                // Stripping the marker keeps the text clean, so pressing Next
                                // again does not stack a second marker in front of the name.
                                GetUnecessaryOutOfString();
                            }
                        }
                        else
                        {
                            // The name is unchanged, so the entry form simply reopens on the
                            // original name.
                            EnterMachineForm f2 = new EnterMachineForm(mainMenuForm, this.sCurrentExcavatorName, 0, true);
                            f2.Visible = true;
                            f2.Activate();

                            DisposeAndClose();
                        }
                        break;
                    #endregion

                    #region From digging warnings form
                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm:
                    // The same existence check as in the default flow. On success it goes to step
                    // 2A with the digging context.
                    if (mainMenuForm.ex.DoesExcavatorAlreadyExist(keyBoard.Text))
                    {
                        switch (ClassCreatedBy)
                        {
                            case enumClassCreatedBy.Constructor1_Default:
                                NewMachineWizard_Step1b_MachineNameAlreadyExistsForm f = new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(mainMenuForm, keyBoard.Text);
                                f.Visible = true;
                                f.Activate();
                                    DisposeAndClose();
                                    break;

                            case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                                NewMachineWizard_Step1b_MachineNameAlreadyExistsForm f22 = new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(mainMenuForm, newMachineWizard_TemporaryStore, keyBoard.Text);
                                f22.Visible = true;
                                f22.Activate();
                                    DisposeAndClose();
                                    break;

                            case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                                NewMachineWizard_Step1b_MachineNameAlreadyExistsForm f222 = new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, keyBoard.Text, mainMenuForm);
                                f222.Visible = true;
                                f222.Activate();
                                    DisposeAndClose();
                                    break;

                            case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                                NewMachineWizard_Step1b_MachineNameAlreadyExistsForm f2222 = new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(mainMenuForm, sCurrentExcavatorName, keyBoard.Text);
                                f2222.Visible = true;
                                f2222.Activate();
                                    DisposeAndClose();
                                    break;

                            case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm:
                                // The name-exists form is opened through its overload with a true
                                // flag plus the digging window name, which differs from the
                                // default flow.
                                NewMachineWizard_Step1b_MachineNameAlreadyExistsForm f22222 = new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(mainMenuForm, true, sDiggingWindowToEnter, keyBoard.Text);
                                f22222.Visible = true;
                                f22222.Activate();
                                DisposeAndClose();
                                break;
                        }

                    }
                        else
                        {
                            newMachineWizard_TemporaryStore.MachineName = keyBoard.Text;

                            // Step 2A receives false and the digging window name, so that it
                            // continues in digging-warnings mode.
                            NewMachineWizard_Step2A_AskIfArticBoomForm f2 = new NewMachineWizard_Step2A_AskIfArticBoomForm(mainMenuForm, newMachineWizard_TemporaryStore, false, sDiggingWindowToEnter);
                            try
                            {
                                f2.Visible = true;
                                f2.Activate();
                            }
                            catch
                            {

                            }
                            DisposeAndClose();
                        }
                        break;
                        #endregion
                }
            }
        }
        #endregion

        #region CheckIfIdenticalName()
        /// <summary>
        /// CheckIfIdenticalName()
        /// </summary>
        /// <param name="sExcavatorsOnThisMachine"></param>
        /// <param name="sNameToCompareWith"></param>
        /// <returns></returns>
        private bool CheckIfIdenticalName(string[] sExcavatorsOnThisMachine, string sNameToCompareWith)
        {
            // Returns true only when an entry in the list equals the name exactly; the comparison
            // is ordinal and case-sensitive.
            bool sNameAlreadyExists = false;
            // When the machine count is zero, the list is not scanned at all and the result is
            // false.
            if (mainMenuForm.ex.NumberOfMachines() == 0)
            {
                sNameAlreadyExists = false;
            }
            else
            {
                // A linear scan that stops at the first match. Example: with {"A", null, "B"} and
                // "B", it skips index 1 and returns true at index 2.
                for (int t = 0; t < sExcavatorsOnThisMachine.Length; t++)
                {
                    if (sExcavatorsOnThisMachine[t] != null)
                    {
                        // Null entries are skipped before the comparison. The compared name is the
                        // keyboard text including its mode marker.
                        if (sExcavatorsOnThisMachine[t] == sNameToCompareWith)
                        {
                            sNameAlreadyExists = true;
                            break;
                        }
                    }

                }
            }

            // An empty list, a count of zero, or no match all give false.
            return sNameAlreadyExists;
        }
        #endregion

        #region CopyInNew()
        /// <summary>
        /// CopyInNew()
        /// </summary>
        /// <returns></returns>
        private bool CopyInNew()
        {
            // The form is disabled first so that no second press can start another copy. On the
            // false paths below it is also hidden while the error form is shown.
            this.Enabled = false;
            // When the machine limit is reached, nothing is copied; the error form is opened with
            // its limit flag set.
            if (mainMenuForm.ex.NumberOfMachines() >= mainMenuForm.ex.MaxAllowableNumberOfMachines)
            {

                // The error form gets a reference to this form, which it can use to come back to
                // it.
                ExcavatorExistsForm f = new ExcavatorExistsForm(this, mainMenuForm, true);
                f.Visible = true;
                f.Activate();
                this.Visible = false;
                return false;

            }
            else
            {
                // Starts as an empty array; GetAllMachinesNames fills it through the ref
                // parameter.
                string[] sExcavatorsOnThisMachine = new string[0];

                // Get all names
                mainMenuForm.ex.GetAllMachinesNames(ref sExcavatorsOnThisMachine);

                // Check if the name already exists
                bool sNameAlreadyExists = this.CheckIfIdenticalName(sExcavatorsOnThisMachine, keyBoard.Text);

                // A duplicate name is refused with the same error form, this time without the
                // limit flag.
                if (sNameAlreadyExists == true)
                {
                 
                    // This form is hidden and false is returned, so the caller strips the marker
                    // and stays on this step.
                    ExcavatorExistsForm f = new ExcavatorExistsForm(this, mainMenuForm);
                    f.Visible = true;
                    f.Activate();

                    this.Visible = false;
                    return false;
                }
                else       // If there is no identical name. Then change it accordingly
                {
                    // This writes the new machine file with the new name, i.e. should be a duplicate of the present one
                    if (
                        mainMenuForm.ex.CopyExcavatorFromCurrentToNew(keyBoard.Text, sCurrentExcavatorName)
                        )
                    {



                        // Set the just saved excavator to be the current one
                        mainMenuForm.ex.StoreCurrentExcavator(keyBoard.Text, mainMenuForm.SelectedMode);



                        // Set this excavator to be the current one!
                        mainMenuForm.ex.ChangeCurrentExcavatorName(keyBoard.Text);
                        // The steps below run only after the copy succeeded, and their order
                        // matters: the current machine is stored and renamed before its values are
                        // checked, its mode is written, and the sensor calibration is stopped.
                        mainMenuForm.ControlAndChangeValuesIfNecesaryContXAndLaser(keyBoard.Text);
                        // Reads the mode of the new current machine and writes it back under the
                        // same name, which keeps the copied machine's mode stored under its new
                        // name.
                        mainMenuForm.ex.WriteMode(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.Read_Mode(mainMenuForm.ex.GetCurrentExcavatorName));
                        // Calibration is stopped last, once the new machine has been made current.
                        mainMenuForm.serialPortSupervisor.StopSensorCalibration();


                    }
                    else
                    {
                        // The copy itself failed, so the same error form is shown and false is
                        // returned.
                        ExcavatorExistsForm f = new ExcavatorExistsForm(this, mainMenuForm);
                        f.Visible = true;
                        f.Activate();

                        this.Visible = false;
                        return false;
                    }
                }
            }
            // Reached only after a successful copy; the caller then opens the entry form on the
            // new name.
            return true;
        }
        #endregion
    }
}
