/*
 * Shows a wizard screen saying that a machine name already exists, and when OK is pressed it
 * reopens the machine-name step of the wizard. Each of the five constructors records in
 * ClassCreatedBy which path built the form and stores the data that path supplies. Each one then
 * runs AddControlsAndCreateObjects, which applies the standard window settings, creates the OK
 * button and draws the labels. LabelSettings and OKButton_Pressed both switch on ClassCreatedBy,
 * so the constructor that was called decides which header is drawn and which
 * NewMachineWizard_Step1_MachineNameForm constructor receives which stored values. Once the next
 * form is visible and activated, DisposeAndClose releases this form's picture box and button and
 * closes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Drawing.Drawing2D;

using ZalriVia;


using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.MachineSettings;

using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace TorlaLin.Forms.Settings.MachineSettings.NewMachine
{
    public class NewMachineWizard_Step1b_MachineNameAlreadyExistsForm : ZalriViaForm
    {
        #region Local variables

        /// <summary>
        /// Only constructors 2 and 22 set this store, so on the other paths it stays null. Only the
        /// OK branches for those two paths read it.
        /// </summary>
        private NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStore;
        /// <summary>
        /// Only constructor 3 sets this name, and only the Constructor3 branch of OKButton_Pressed
        /// reads it.
        /// </summary>
        private string sCurrentExcavatorName;

        /// <summary>
        /// Each constructor sets this before any other step, and nothing changes it afterwards. It
        /// is the only input that selects the branch in LabelSettings and in OKButton_Pressed.
        /// </summary>
        private enumClassCreatedBy ClassCreatedBy;
        /// <summary>
        /// There is one member per constructor. Neither switch has a default case, so a new member
        /// without cases in both switches would get no header label and an OK button that does
        /// nothing.
        /// </summary>
        private enum enumClassCreatedBy
        {
            Constructor1_Default,
            Constructor2_AccessedFromNewMachineWizard_Summary,
            Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm,
            Constructor3_AccessedFromEnterMachineForm,
            Constructor4_AccessedFromDiggingWarningsForm
        }
        /// <summary>
        /// ButtonSettings creates this button during AddControlsAndCreateObjects. Before that it is
        /// null, which is why the cleanup code checks it first.
        /// </summary>
        private PictureBoxButton OKButton;

        /// <summary>
        /// Only constructors 22 and 4 set sDiggingWindowToEnter, and it is passed on to step one in
        /// those OK branches. All five constructors set sMachineNameWhichAlreadyExits, and
        /// LabelSettings shows it in the message.
        /// </summary>
        private string sDiggingWindowToEnter, sMachineNameWhichAlreadyExits;
        #endregion
        #region Components
        #endregion
        #region Constructors

        /// <summary>
        /// Designer container. InitializeComponent adds nothing to it, so Dispose only disposes it
        /// when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Constructor1_Default, NewMachineWizard_Step1b_MachineNameAlreadyExistsForm called from MainMenu.MachineMenu.Form_Goto_NewMachineWizard_Step1b_MachineNameAlreadyExistsFormb
        /// </summary>
        public NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(MainMenuForm mainMenuFormIncoming, string sMachineNameWhichAlreadyExitsIncoming)
        {
            // Has to be set before AddControlsAndCreateObjects runs, because LabelSettings reads
            // it while drawing.
            ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;

            InitializeComponent();
            // The menu form is stored before AddControlsAndCreateObjects because every step there,
            // from the window settings to the text strings and graphic parameters, is reached
            // through it.
            mainMenuForm = mainMenuFormIncoming;
            sMachineNameWhichAlreadyExits = sMachineNameWhichAlreadyExitsIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Constructor2_AccessedFromNewMachineWizard_Summary, NewMachineWizard_Step1b_MachineNameAlreadyExistsForm called from NewMachineWizard_Summary
        /// </summary>
        public NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, string sMachineNameWhichAlreadyExitsIncoming)
        {
            // Keeps the wizard's temporary store from the summary so that OK can hand the same
            // object back to step one instead of a new one.
            ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary;

            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

            sMachineNameWhichAlreadyExits = sMachineNameWhichAlreadyExitsIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm, NewMachineWizard_Step1b_MachineNameAlreadyExistsForm called from NewMachineWizard_Summary via DiggingWarningsForm
        /// </summary>
        public NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, string sDiggingWindowToEnterIncoming, string sMachineNameWhichAlreadyExitsIncoming, MainMenuForm mainMenuFormIncoming)
        {
            // Takes the store first and the menu form last. This parameter order gives the
            // overload a signature apart from constructors 2 and 4.
            ClassCreatedBy = enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm;

            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
            // The digging window name is only held here until OK passes it on to the step-one
            // form.
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

            sMachineNameWhichAlreadyExits = sMachineNameWhichAlreadyExitsIncoming;

            AddControlsAndCreateObjects();
        }


        /// <summary>
        /// Constructor3_AccessedFromEnterMachineForm, NewMachineWizard_Step1b_MachineNameAlreadyExistsForm called from EnterMachineForm.Btn_NewMachine_Pressed
        /// </summary>
        public NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(MainMenuForm mainMenuFormIncoming, string sCurrentExcavatorNameIncoming, string sMachineNameWhichAlreadyExitsIncoming)
        {
            // Takes the menu form and two strings; the first string is the current excavator name
            // that OK passes on to step one.
            ClassCreatedBy = enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm; 
            
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sCurrentExcavatorName = sCurrentExcavatorNameIncoming;

            sMachineNameWhichAlreadyExits = sMachineNameWhichAlreadyExitsIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Constructor4_AccessedFromDiggingWarningsForm, NewMachineWizard_Step1b_MachineNameAlreadyExistsForm called from MainMenuForm.GotoNewMachineWizard_WithSpecifiedDiggingWarning(string sDiggingWindowToEnter)
        /// </summary>
        public NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(MainMenuForm mainMenuFormIncoming, bool bDummyBool, string sDiggingWindowToEnterIncoming, string sMachineNameWhichAlreadyExitsIncoming)
        {
            // The bool parameter is what gives this overload a signature apart from constructor 3,
            // which also takes the menu form and two strings. Its value is not read.
            ClassCreatedBy = enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm;

            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

            sMachineNameWhichAlreadyExits = sMachineNameWhichAlreadyExitsIncoming;

            AddControlsAndCreateObjects();
        }
        #endregion
        #region AddControlsAndCreateObjects (#mcs#)

        /// <summary>
        /// Order matters: the window settings are applied first, then the OK button is created and
        /// wired, then LabelSettings draws onto Graphics_ZalriViaForm using the fields the
        /// constructor has set.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {

                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();

                LabelSettings();

            }
            catch (OutOfMemoryException oome)
            {
                // On OutOfMemoryException the method shows the total memory in two message boxes,
                // disposes the picture box and any button already created, and forces a garbage
                // collection with finalizers. It then calls itself to rebuild everything from the
                // start, and the nested call handles the same exception in the same way.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");

                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                PictureBox_ZalriViaForm.Dispose();
                if (OKButton != null) 
                { 
                    OKButton.Dispose(); 
                }

                GC.Collect();
                GC.WaitForPendingFinalizers();
                oome.ToString();

                AddControlsAndCreateObjects();
            }
        }
        #endregion
        #region DisposeAndClose (#mcs#)
        /// <summary>
        /// Called at the end of every OK branch, after the next step's form has been made visible
        /// and activated, so this form is only torn down once its replacement is showing.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (OKButton != null) 
            { 
                OKButton.Dispose(); 
            }

            if (OKButton != null) 
            { 
                // Detaching the handler means a later Pressed event from this button no longer
                // calls OKButton_Pressed on a form that has been closed.
                OKButton.Pressed -= new EventHandler(OKButton_Pressed); 
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (OKButton != null) 
            { 
                OKButton.Dispose(); 
            }
            // Last step: the shared helper closes and disposes the form itself once its drawn
            // parts have been released.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion
        #region Labels
        /// <summary>
        /// Every path draws the tracking label at the top. Paths 1 and 4 also draw the literal
        /// "1/11" near the right edge of the screen. After the switch, all paths draw the same
        /// message with the existing name.
        /// </summary>
        private void LabelSettings()
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    // The tracking text comes from GetModeCurrentMachine. It is placed at the
                    // form's own Location plus the side and top offsets in graphicParameters, and
                    // those offsets are added without screen scaling.
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                     new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                     Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                     Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                    // X is the screen width minus the scaled sum of the side distance and the
                    // label width. For example, with width 1920, distance 20 and label width 60,
                    // if scaling leaves 80 unchanged, X is 1840. Y uses the top distance unscaled.
                    Graphics_ZalriViaForm.DrawString("1/11",
                                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                     new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                     mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                                     mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

                    break;



                // Paths 2, 22 and 3 draw only the tracking label and no "1/11" text.
                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                     new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                     Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                     Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                    break;



                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                     new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                     Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                     Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                    break;




                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                      SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                      new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                      Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                      Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                    break;

                // Path 4 draws the same two labels as path 1.
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                      SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                      new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                      Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                      Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                    Graphics_ZalriViaForm.DrawString("1/11",
                                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                     new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                     mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                                     mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

                    break;
            }
            // The message is built in this order: the 'A machine named' text, the name wrapped in
            // single quotes after GetOnlyMachineNames has processed it, then the 'already exists'
            // text and the 'type a different name' text. Because it is drawn into a scaled
            // RectangleF that starts 100 units from the top, GDI+ wraps it to the rectangle's
            // width.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.MachineWizard_AMachineNamed + " '" + UsefulStringMethods.GetOnlyMachineNames(sMachineNameWhichAlreadyExits) + "' " + mainMenuForm.allTextStrings.MachineWizard_alreadyExists + mainMenuForm.allTextStrings.Wizard_PleaseTypeDifferentName,
                                             SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                             new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                             SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 100, mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
        }
        #endregion

        #region ButtonSettings

        private void ButtonSettings()
        {
            // The shared button helper builds the button with the localized OK text for this form.
            // The handler is attached at once, so OK responds as soon as the form is shown.
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this,mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new EventHandler(OKButton_Pressed);

        }

        /// <summary>
        /// Every branch opens the machine-name step with a different constructor and different
        /// data, then shows it, activates it and disposes this form. A ClassCreatedBy value with no
        /// case here would leave the form open and do nothing.
        /// </summary>
        private void OKButton_Pressed(object sender, EventArgs e)
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    NewMachineWizard_Step1_MachineNameForm newMachineWizard_Step1_MachineNameForm;
                    // Path 1 starts step one with a new, empty temporary store and passes false as
                    // the third argument.
                    newMachineWizard_Step1_MachineNameForm = new NewMachineWizard_Step1_MachineNameForm(mainMenuForm, new NewMachineWizard_TemporaryStore(), false);
                    newMachineWizard_Step1_MachineNameForm.Visible = true;
                    newMachineWizard_Step1_MachineNameForm.Activate();
                    DisposeAndClose();
                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                    NewMachineWizard_Step1_MachineNameForm newMachineWizard_Step1_MachineNameForm2;
                    // Path 2 passes back the store received from the summary rather than creating
                    // a new one.
                    newMachineWizard_Step1_MachineNameForm2 = new NewMachineWizard_Step1_MachineNameForm(mainMenuForm, newMachineWizard_TemporaryStore);
                    newMachineWizard_Step1_MachineNameForm2.Visible = true;
                    newMachineWizard_Step1_MachineNameForm2.Activate();
                    DisposeAndClose();
                    break;

                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                    NewMachineWizard_Step1_MachineNameForm newMachineWizard_Step1_MachineNameForm22;
                    // Path 22 passes the kept store, the digging window name and the menu form, in
                    // the same order its own constructor took them.
                    newMachineWizard_Step1_MachineNameForm22 = new NewMachineWizard_Step1_MachineNameForm(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, mainMenuForm);
                    newMachineWizard_Step1_MachineNameForm22.Visible = true;
                    newMachineWizard_Step1_MachineNameForm22.Activate();
                    DisposeAndClose();
                    break;

                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    NewMachineWizard_Step1_MachineNameForm newMachineWizard_Step1_MachineNameForm3;
                    // Path 3 passes only the current excavator name it received from its caller.
                    newMachineWizard_Step1_MachineNameForm3 = new NewMachineWizard_Step1_MachineNameForm(mainMenuForm, sCurrentExcavatorName);
                    newMachineWizard_Step1_MachineNameForm3.Visible = true;
                    newMachineWizard_Step1_MachineNameForm3.Activate();
                    DisposeAndClose();
                    break;

                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm:
                    NewMachineWizard_Step1_MachineNameForm newMachineWizard_Step1_MachineNameForm4;
                    // Path 4 passes the digging window name with a new, empty temporary store.
                    newMachineWizard_Step1_MachineNameForm4 = new NewMachineWizard_Step1_MachineNameForm(mainMenuForm, sDiggingWindowToEnter, new NewMachineWizard_TemporaryStore());
                    newMachineWizard_Step1_MachineNameForm4.Visible = true;
                    newMachineWizard_Step1_MachineNameForm4.Activate();
                    DisposeAndClose();
                    break;


            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are only released when disposing is true and the container
            // exists. The base class then disposes the form itself.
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
            //
            // NewMachineWizard_Step1b_MachineNameAlreadyExistsForm
            //
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NewMachineWizard_Step1b_MachineNameAlreadyExistsForm";
            this.Text = "NewMachineWizard_Step1b_MachineNameAlreadyExistsForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
