/*
 * Collects one boom length through an on-screen calculator and sends it either into a new-machine
 * wizard's shared store or straight into the saved machine settings. Each of the seven
 * constructors records in ClassCreatedBy which path opened the form, keeps only the context that
 * path needs, and then calls AddControlsAndCreateObjects. Every later step switches on
 * ClassCreatedBy: prefilling the calculator, choosing the buttons, the picture and the labels,
 * picking the form Back returns to, and picking the form Next moves on to. Next rejects zero, then
 * checks the value against a min/max warning range. Inside the range it saves through
 * StoreValuesToBeStored and shows the next form; outside it, a ValueCorrectYesNoForm is shown in
 * front of the already built next form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.VariousAdditionalObjects;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods;
using ZalriVia.MainMenu.Settings.MachineSettings.EnterMachine;
using CalriLio;

namespace ZalriVia.MainMenu.Settings.MachineSettings.NewMachine
{
    /// <summary>
    /// One calculator-entry window shared by the wizard, summary, machine editing, digging warnings
    /// and troubleshoot flows; its behaviour is chosen entirely by ClassCreatedBy, which is set
    /// before InitializeComponent in every constructor.
    /// </summary>
    internal class NewMachineWizard_Step3b_TypeArticBoomLengthForm : ZalriViaForm
    {
        /// <summary>
        /// Records which constructor built the form. Every switch in this class branches on it, so
        /// adding a value here means adding a case to each switch, or that path silently does
        /// nothing there.
        /// </summary>
        enum enumClassCreatedBy
        {
            Constructor1_Default,
            Constructor2_AccessedFromNewMachineWizard_Summary,
            Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm,
            Constructor3_AccessedFromStep2_via_EnterMachineForm,
            Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing,
            Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing,
            Constructor6_AccessedFromTroubleshootform
        };
        /// <summary>
        /// Set once per constructor and never changed afterwards; AddControlsAndCreateObjects,
        /// LabelSettings, the button handlers and StoreValuesToBeStored all read it.
        /// </summary>
        enumClassCreatedBy ClassCreatedBy;

        private System.ComponentModel.IContainer components = null;
        private ZalriVia.GraphicClasses.PictureBoxButton CalculatorButton;
        private ZalriVia.GraphicClasses.ZalriViaForm NextForm;
        private ZalriVia.GraphicClasses.PictureBoxButton DetailsButton;
        /// <summary>
        /// Shared wizard state passed in by the caller. Only constructors 1, 2, 22 and 4 set it,
        /// and it is read only in branches for those four paths; on the other paths it stays null.
        /// </summary>
        private NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStore;
        /// <summary>
        /// Machine whose stored length is read and written on the constructor 3 and 6 paths.
        /// </summary>
        private string sCurrentExcavatorName;
        /// <summary>
        /// Index handed over by the troubleshoot flow and passed back unchanged to whichever
        /// troubleshoot form follows this one.
        /// </summary>
        private int iSelectedIndexFromTroubleShoot;
        /// <summary>
        /// Digging window name carried through the 22, 4 and 5 paths so the forms reached from here
        /// can keep returning toward digging.
        /// </summary>
        private string sDiggingWindowToEnter;
        private Calculator calculator;
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        /// <summary>
        /// Upper bound of the plausible range; an entered value whose magnitude exceeds it triggers
        /// the confirmation form instead of saving directly. It starts at 10 and is converted to
        /// the current measuring unit in AddControlsAndCreateObjects.
        /// </summary>
        private double dMaxValueBeforeWarning = 10;
        /// <summary>
        /// Lower bound of the same range, starting at 1 and converted the same way; a magnitude
        /// below it also triggers the confirmation form.
        /// </summary>
        private double dMinValueBeforeWarning = 1;

        /// <summary>
        /// Default wizard entry, reached from the previous wizard step; Back and Next stay inside
        /// the wizard sequence.
        /// </summary>
        internal NewMachineWizard_Step3b_TypeArticBoomLengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// The unused bool only gives this constructor a different signature from the default one;
        /// it marks the return-to-summary path.
        /// </summary>
        internal NewMachineWizard_Step3b_TypeArticBoomLengthForm(MainMenuForm mainMenuFormIncoming,
                                            NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming,
                                            bool bDummyBoolUsedToSeparateConstructors)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
            AddControlsAndCreateObjects();
        }
        /// <summary>
        /// Separated from the other constructors by parameter order, with the store first and the
        /// string second; used when the summary was reached from the digging warnings form.
        /// </summary>
        internal NewMachineWizard_Step3b_TypeArticBoomLengthForm(NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming,
                                            string sDiggingWindowToEnterIncoming, MainMenuForm mainMenuFormIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            AddControlsAndCreateObjects();
        }
        /// <summary>
        /// Edits an existing machine by name, so no wizard store is supplied and the value is
        /// written straight to the machine in StoreValuesToBeStored.
        /// </summary>
        internal NewMachineWizard_Step3b_TypeArticBoomLengthForm(MainMenuForm mainMenuFormIncoming,
                                                    string sCurrentExcavatorNameIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor3_AccessedFromStep2_via_EnterMachineForm;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sCurrentExcavatorName = sCurrentExcavatorNameIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Wizard path entered from the digging warnings form when the whole machine is missing; it
        /// behaves like the default path but carries sDiggingWindowToEnter forward.
        /// </summary>
        internal NewMachineWizard_Step3b_TypeArticBoomLengthForm(MainMenuForm mainMenuFormIncoming,
                                        NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming,
                                        bool bDummyBoolUsedToSeparateConstructors,
                                        string sDiggingWindowToEnterIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            AddControlsAndCreateObjects();
        }
        /// <summary>
        /// Entered from the digging warnings form to fill in one missing value of the current
        /// machine; neither a store nor a machine name is given.
        /// </summary>
        internal NewMachineWizard_Step3b_TypeArticBoomLengthForm(MainMenuForm mainMenuFormIncoming, bool bDummyBoolUsedToSeparateConstructors,
            string sDiggingWindowToEnterIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Entered from the troubleshoot flow; it keeps the selected index so Back and Next can
        /// return there.
        /// </summary>
        internal NewMachineWizard_Step3b_TypeArticBoomLengthForm(MainMenuForm mainMenuFormIncoming,
                                                    int iSelectedIndexIncoming, string sCurrentExcavatorNameIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor6_AccessedFromTroubleshootform;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            iSelectedIndexFromTroubleShoot = iSelectedIndexIncoming;
            sCurrentExcavatorName = sCurrentExcavatorNameIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Standard designer dispose; the controls added at runtime are released separately in
        /// DisposeAndClose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only sets the base form properties; every visible control is created afterwards in
        /// AddControlsAndCreateObjects.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // NewMachineWizard_TypeArticBoomLengthForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NewMachineWizard_TypeArticBoomLengthForm";
            this.Text = "NewMachineWizard_TypeArticBoomLengthForm";
            this.ResumeLayout(false);

        }

        //Not in Visual Studio Designer Generated code
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // Converts the default bounds into the user's measuring unit through a float, so
                // the range check in NextButton_Pressed compares values that are in the same unit
                // as the calculator text.
                dMaxValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMaxValueBeforeWarning);
                dMinValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMinValueBeforeWarning);
                // Every branch creates the calculator with the same arguments; the branches differ
                // only in what text is placed in it first.
                switch (ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_Default:
                        //Text is already ""
                        calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        break;
                    case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                        calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        // Summary paths prefill with the string already held in the store, so the
                        // user edits the earlier wizard entry.
                        calculator.Text = newMachineWizard_TemporaryStore.ArticBoomLength;
                        break;
                    case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:  
                        calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        calculator.Text = newMachineWizard_TemporaryStore.ArticBoomLength;
                        break;
                    case enumClassCreatedBy.Constructor3_AccessedFromStep2_via_EnterMachineForm:
                    case enumClassCreatedBy.Constructor6_AccessedFromTroubleshootform:
                        calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        // Prefills only when the current excavator has the articulated-boom flag
                        // set and a stored length above zero; for example, a stored 0 leaves the
                        // field empty rather than showing "0".
                        if (mainMenuForm.ex.GetCurrentExcavatorArticBoomBool(mainMenuForm) && mainMenuForm.ex.ReadArticBoomLength(sCurrentExcavatorName,mainMenuForm) > 0)
                        {
                            calculator.Text = mainMenuForm.ex.ReadArticBoomLength(sCurrentExcavatorName,mainMenuForm).ToString();
                        }
                        else
                         {calculator.Text = "";}
                        break;
                    // A machine that is entirely missing has nothing to prefill, so the field
                    // starts empty.
                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                        calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        calculator.Text = "";
                        break;
                    // Likewise starts empty, because the value being asked for is the one that is
                    // missing.
                    case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                        calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        calculator.Text = "";
                        break;
                }

                // Window settings and buttons are set up before anything is drawn on
                // Graphics_ZalriViaForm.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                // Buttons are created here, after the standard window settings are applied and
                // before any drawing.
                NavigationButtonSettings();

                // In dredger mode, the Step2/EnterMachine path shows the dredger length picture
                // and every other path shows the boom picture; outside dredger mode the
                // articulated boom picture is always used. LabelSettings makes the same choice for
                // the instruction text.
                if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
                {
                    if (ClassCreatedBy == enumClassCreatedBy.Constructor3_AccessedFromStep2_via_EnterMachineForm)
                    {
                        mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(PNGImageNamed.Dredger_Length(), Graphics_ZalriViaForm);
                    }
                    else//In all other cases it's the Boom length
                    {
                        mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(PNGImageNamed.BoomLength_Illustration_SideView_355x249(), Graphics_ZalriViaForm);
                    }
                }
                else
                {
                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(PNGImageNamed.ArticBoomLength_Illustration_347x270(), Graphics_ZalriViaForm);
                }
                // Labels are drawn after the picture onto the same Graphics_ZalriViaForm surface.
                LabelSettings();
            }
            catch (OutOfMemoryException ex)
            {
                // On OutOfMemoryException it reports current memory use, forces a full collection
                // with finalizers, and then runs the whole setup again.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                AddControlsAndCreateObjects();
            }
        }

        //Not in Visual Studio Designer Generated code
        internal override void DisposeAndClose()
        {
            // Releases the runtime controls and the calculator, detaches the Pressed handlers
            // added in NavigationButtonSettings, and then closes the form. Each step is
            // null-guarded because a control may not exist if setup stopped early.
            if (DetailsButton != null) { DetailsButton.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (calculator != null) { calculator.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            if (CalculatorButton != null) { CalculatorButton.Pressed -= new System.EventHandler(this.CalculatorButton_Pressed); }
            if (BackButton != null) { BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed); }
            if (BackButton != null) { BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed); }
            if (NextButton != null) { NextButton.Pressed -= new System.EventHandler(this.NextButton_Pressed); }
            if (NextButton != null) { NextButton.Pressed -= new System.EventHandler(this.NextButton_Pressed); }
            if (DetailsButton != null) { DetailsButton.Pressed -= new System.EventHandler(this.DetailsButton_Pressed); }
            if (CalculatorButton != null) { CalculatorButton.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (DetailsButton != null) { DetailsButton.Dispose(); }
            if (calculator != null) { calculator.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            // Closing comes last, after the child controls and handlers have been released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        //Not in Visual Studio Designer Generated code
        private void LabelSettings()
        {
            // Every path draws the current-machine mode string at the tracking label offset from
            // the form location. Only the two wizard paths (1 and 4) also draw a position marker.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                    // The marker text depends on whether the wizard store says the machine has an
                    // articulated arm: "4/12" without one, "5/13" with one.
                    if (newMachineWizard_TemporaryStore.MachineHasArticArm == false)
                    {
                        // The x position is the screen width minus the scaled side distance plus
                        // label width, which right-aligns the marker; the y position is used
                        // unscaled.
                        Graphics_ZalriViaForm.DrawString("4/12", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    else if (newMachineWizard_TemporaryStore.MachineHasArticArm == true)
                    {
                        Graphics_ZalriViaForm.DrawString("5/13", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                case enumClassCreatedBy.Constructor3_AccessedFromStep2_via_EnterMachineForm:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    
                    // Same marker logic as the default path, because this is the wizard sequence
                    // entered from digging warnings.
                    if (newMachineWizard_TemporaryStore.MachineHasArticArm == false)
                    {
                        Graphics_ZalriViaForm.DrawString("4/12", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    else if (newMachineWizard_TemporaryStore.MachineHasArticArm == true)
                    {
                        Graphics_ZalriViaForm.DrawString("5/13", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    break;
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                case enumClassCreatedBy.Constructor6_AccessedFromTroubleshootform:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
            }
            // Picks the instruction text to match the picture chosen in
            // AddControlsAndCreateObjects.
            if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
            {
                if (ClassCreatedBy == enumClassCreatedBy.Constructor3_AccessedFromStep2_via_EnterMachineForm)
                {
                    // The text rectangle's top is the tracking label's height plus its top
                    // distance plus a gap, so the instruction sits under the tracking label. The
                    // whole rectangle is scaled to the screen.
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_LengthDredger, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                }
                else//In all other cases it's the Boom length
                {
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_LengthBoom, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                }
            }
            else
            {
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_LengthArticBoom, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
            }
            
            
        }
        
        //Not in Visual Studio Designer Generated code
        private void NavigationButtonSettings()
        {
            //Back buttons to the left, Next buttons to the right

            Rectangle Rectangle_BackButton = new Rectangle(Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);
            Rectangle Rectangle_CalculatorButton = new Rectangle(Rectangle_BackButton.X + Rectangle_BackButton.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, Rectangle_BackButton.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
            Rectangle Rectangle_CameraButton = new Rectangle(Rectangle_CalculatorButton.X + Rectangle_CalculatorButton.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, Rectangle_CalculatorButton.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
            Rectangle Rectangle_NextButton = new Rectangle(Rectangle_CameraButton.X + Rectangle_CameraButton.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, Rectangle_CameraButton.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
            
            // The calculator button's placement comes from GetRegularCalculatorButton; pressing it
            // opens the calculator for this form's calculator object.
            CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
            CalculatorButton.Pressed += new System.EventHandler(this.CalculatorButton_Pressed);

            // The two wizard paths get a wizard Back button and every other path gets a Cancel
            // button. Both are wired to BackButton_Pressed, whose own switch decides where to go.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm,(ZalriViaForm)this);
                    BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);
                    break;
                //calculator NextButton on Step3b constructor 3, the one enters the value into the machine, not part of the wizard_______________________________
                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                case enumClassCreatedBy.Constructor3_AccessedFromStep2_via_EnterMachineForm:
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                case enumClassCreatedBy.Constructor6_AccessedFromTroubleshootform:
                    BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
                    BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);
                    break;
                //--------------------------------------------------------------------------------------------------------------------------------------------
            }
            
            // The wizard paths get a wizard Next button; paths that edit existing data get a
            // calculator-type Save button. Both run NextButton_Pressed.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    NextButton.Pressed += new System.EventHandler(this.NextButton_Pressed);
                    break;
                //calculator NextButton on Step3b constructor 3, the one enters the value into the machine, not part of the wizard___________________________
                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                case enumClassCreatedBy.Constructor3_AccessedFromStep2_via_EnterMachineForm:
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                case enumClassCreatedBy.Constructor6_AccessedFromTroubleshootform:
                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
                    NextButton.Pressed += new System.EventHandler(this.NextButton_Pressed);
                    break;
                //-------------------------------------------------------------------------------------------------------------------------------------------
            }
            // The Details button opens the articulated boom length details form.
            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
            DetailsButton.Pressed += new System.EventHandler(this.DetailsButton_Pressed);
        }

        //Not in Visual Studio Designer Generated code
        private void CalculatorButton_Pressed(object sender, EventArgs e)
        {
            // This form is disabled before it and its calculator are handed to
            // StartCentimterCalculator.
            this.Enabled = false;
            mainMenuForm.StartCentimterCalculator(this, calculator);
        }
        //Not in Visual Studio Designer Generated code
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            // This form is disabled and passed to the details form along with an empty string.
            this.Enabled = false;
            ZalriVia.MainMenu.Settings.MachineSettings.NewMachineDetails.ArticBoom_ArticBoomLength_DetailsForm showDetailsForm = 
                new ZalriVia.MainMenu.Settings.MachineSettings.NewMachineDetails.ArticBoom_ArticBoomLength_DetailsForm(mainMenuForm, this, "");
            showDetailsForm.Visible = true;
            showDetailsForm.Activate();
        }
        //Not in Visual Studio Designer Generated code
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Builds and shows the form that preceded this one on the current path, then always
            // closes this form.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    NewMachineWizard_Step3a_TypeBoomLengthForm createdForm = new NewMachineWizard_Step3a_TypeBoomLengthForm(mainMenuForm, newMachineWizard_TemporaryStore);
                    createdForm.Visible = true;
                    createdForm.Activate();
                    break;
                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                    // Returns to the summary using the same constructor arguments that Next uses
                    // on this path.
                    NewMachineWizard_Summary createdNewMachineWizard_Summary = new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore,3);
                    createdNewMachineWizard_Summary.Visible = true;
                    createdNewMachineWizard_Summary.Activate();
                    break;
                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                    // Cancelling from the digging-warnings summary path clears MachineHasArticBoom
                    // in the store before the summary is shown again.
                    newMachineWizard_TemporaryStore.MachineHasArticBoom = false;
                    NewMachineWizard_Summary createdNewMachineWizard_Summary_ = new NewMachineWizard_Summary(newMachineWizard_TemporaryStore, sDiggingWindowToEnter,3, mainMenuForm);
                    createdNewMachineWizard_Summary_.Visible = true;
                    createdNewMachineWizard_Summary_.Activate();
                    break;
                case enumClassCreatedBy.Constructor3_AccessedFromStep2_via_EnterMachineForm:
                    Settings.MachineSettings.EnterMachine.EnterMachineForm createdEnterMachineForm = new Settings.MachineSettings.EnterMachine.EnterMachineForm(mainMenuForm, sCurrentExcavatorName,3,true);
                    createdEnterMachineForm.Visible = true;
                    createdEnterMachineForm.Activate();
                    break;
                case enumClassCreatedBy.Constructor6_AccessedFromTroubleshootform:
                    // A static MainMenuForm flag chooses between the two troubleshoot
                    // destinations; NextButton_Pressed makes the same choice.
                    if(MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket)
                    {ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.Verify_Wizard.ShowWhereToGoWhenDirectlyOnBucket createdShowWhereToGoWhenDirectlyOnBucket = new ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.Verify_Wizard.ShowWhereToGoWhenDirectlyOnBucket(mainMenuForm,iSelectedIndexFromTroubleShoot);
                        createdShowWhereToGoWhenDirectlyOnBucket.Visible = true;
                        createdShowWhereToGoWhenDirectlyOnBucket.Activate();
                    }
                    else
                    {
                        ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ArticBoom_BB_ABB_TestWizard.WrongMeasurementArticBoom_BB_ABB_TestForm wrongMeasurementArticBoom = new ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ArticBoom_BB_ABB_TestWizard.WrongMeasurementArticBoom_BB_ABB_TestForm(mainMenuForm,iSelectedIndexFromTroubleShoot);
                        wrongMeasurementArticBoom.Visible = true;
                        wrongMeasurementArticBoom.Activate();
                    }
                    break;
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                    // Goes back to Step3a through its digging-warnings overload, so the digging
                    // window name stays on the path.
                    NewMachineWizard_Step3a_TypeBoomLengthForm backCreatedLengthForm = new NewMachineWizard_Step3a_TypeBoomLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false, sDiggingWindowToEnter);
                    backCreatedLengthForm.Visible = true;
                    backCreatedLengthForm.Activate();
                    break;
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    //Go back to Digging window form directly because we have already gone through the story
                    bool bDummydetermineMandatoryCheckingsOK = mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm);
                    ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm diggingWarningsFormBackCreatedForm = new SharedFormsDiggingWindows.DiggingWarningsForm(mainMenuForm, bDummydetermineMandatoryCheckingsOK, sDiggingWindowToEnter);
                    // Any exception while showing the warnings form is ignored, and this form is
                    // still closed below.
                    try { diggingWarningsFormBackCreatedForm.Visible = true; diggingWarningsFormBackCreatedForm.Activate(); }
                    catch { }
                    break;
            }
            this.DisposeAndClose();
        }

        //Not in Visual Studio Designer Generated code
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // The zero check runs first. A zero value never reaches the range check, and it
            // disables this form behind ValueCanNotBeZeroForm.
            if (calculator.EnteredNumberIsZero == false)
            {
                // The parsed value is used only for the range comparison; what gets stored is
                // always the calculator text itself.
                double dValueEntered = ZalriVia_ConvertClass.ToDouble(calculator.Text);
                //This is to determine next form
                switch (ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_Default:
                        // In dredger mode the default wizard skips to the link length step
                        // (Step8); otherwise it continues to the arm length step (Step4a),
                        // whatever the entered value.
                        if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
                        {
                            newMachineWizard_TemporaryStore.ArticBoomLength = calculator.Text;
                            NextForm = new NewMachineWizard_Step8_TypeLinkLengthForm(mainMenuForm, newMachineWizard_TemporaryStore);
                        }
                        else if (Math.Abs(dValueEntered) <= Math.Abs(dMaxValueBeforeWarning) &&
                        Math.Abs(dMinValueBeforeWarning) <= Math.Abs(dValueEntered))
                        {
                            newMachineWizard_TemporaryStore.ArticBoomLength = calculator.Text;
                            NextForm = new NewMachineWizard_Step4a_TypeArmLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false);
                        }
                        else
                        {
                            newMachineWizard_TemporaryStore.ArticBoomLength = calculator.Text;
                            NextForm = new NewMachineWizard_Step4a_TypeArmLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false);
                        }
                        break;
                    case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                        newMachineWizard_TemporaryStore.ArticBoomLength = calculator.Text;
                        NextForm = new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, 3);
                        break;
                    case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                        newMachineWizard_TemporaryStore.ArticBoomLength = calculator.Text;
                        NextForm = new NewMachineWizard_Summary(newMachineWizard_TemporaryStore, sDiggingWindowToEnter,3, mainMenuForm);
                        break;
                    // The edit path does not touch a store; the value reaches the machine only
                    // through StoreValuesToBeStored when it is inside the range.
                    case enumClassCreatedBy.Constructor3_AccessedFromStep2_via_EnterMachineForm:
                        NextForm = new Settings.MachineSettings.EnterMachine.EnterMachineForm(mainMenuForm, sCurrentExcavatorName,3,true);
                        break;
                    case enumClassCreatedBy.Constructor6_AccessedFromTroubleshootform:
                        if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket)
                        {NextForm = new ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.Verify_Wizard.ShowWhereToGoWhenDirectlyOnBucket(mainMenuForm, iSelectedIndexFromTroubleShoot);}
                        else{NextForm = new ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ArticBoom_BB_ABB_TestWizard.WrongMeasurementArticBoom_BB_ABB_TestForm(mainMenuForm,iSelectedIndexFromTroubleShoot);}
                        break;
                    // The store is written first; then, as on the default path, dredger mode goes
                    // to Step8 and other modes go to Step4a, both through their digging-window
                    // overloads.
                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                        newMachineWizard_TemporaryStore.ArticBoomLength = calculator.Text;
                        if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
                        {NextForm = new NewMachineWizard_Step8_TypeLinkLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false, sDiggingWindowToEnter);}
                        else{NextForm = new NewMachineWizard_Step4a_TypeArmLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false, sDiggingWindowToEnter);}
                        break;
                    case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                        // As in BackButton_Pressed, the settings check runs again when the next
                        // warnings form is created.
                        bool bDummydetermineMandatoryCheckingsOK = mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm);
                        NextForm = new SharedFormsDiggingWindows.DiggingWarningsForm(mainMenuForm, bDummydetermineMandatoryCheckingsOK, sDiggingWindowToEnter);
                        break;
                }
                // Compares magnitudes against the converted bounds. For example, with bounds 1 and
                // 10: 5 or -5 passes, 0.5 fails as too small, and 12 fails as too large.
                if (Math.Abs(dValueEntered) <= Math.Abs(dMaxValueBeforeWarning) &&
                Math.Abs(dMinValueBeforeWarning) <= Math.Abs(dValueEntered))
                {
                    // Saving to the machine happens only on this branch. Wizard paths have already
                    // written to the store in the switch above, even when the warning branch is
                    // taken.
                    StoreValuesToBeStored();
                    try
                    {
                        // Refreshes the next form's values before showing it; any exception here
                        // is swallowed and this form still closes.
                        NextForm.UpdateValues();
                        NextForm.Visible = true;
                        NextForm.Activate();
                    }
                    catch { }
                    DisposeAndClose();
                }
                else
                {
                    // The next form exists but stays hidden. ValueCorrectYesNoForm receives this
                    // form, the next form, and true when the value is above the maximum or false
                    // when it is below the minimum.
                    NextForm.Visible = false;
                    ValueCorrectYesNoForm CreatedValueCorrectYesNoForm = new ValueCorrectYesNoForm(this, NextForm, dValueEntered > dMaxValueBeforeWarning, mainMenuForm);
                    CreatedValueCorrectYesNoForm.Visible = true;
                    CreatedValueCorrectYesNoForm.Activate();
                }
            }
            else
            {
                this.Enabled = false;
                ValueCanNotBeZeroForm createdValueCanNotBeZeroForm = new ValueCanNotBeZeroForm(this, mainMenuForm);
                createdValueCanNotBeZeroForm.Visible = true;
                createdValueCanNotBeZeroForm.Activate();
            }
        }

        //Not in Visual Studio Designer Generated code
        internal override void StoreValuesToBeStored()
        {
            // Only the paths that edit existing machine data write here. Wizard and summary paths
            // keep their value in the store and have nothing to save at this point.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor3_AccessedFromStep2_via_EnterMachineForm:
                case enumClassCreatedBy.Constructor6_AccessedFromTroubleshootform:
                    // Writes the calculator text for the machine named when the form was opened.
                    mainMenuForm.ex.WriteArticBoomLength(sCurrentExcavatorName, calculator.Text);
                    break;
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    // This path was given no machine name, so the current excavator's name is
                    // used.
                    mainMenuForm.ex.WriteArticBoomLength(mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);
                    break;
            }
        }
    }
}
