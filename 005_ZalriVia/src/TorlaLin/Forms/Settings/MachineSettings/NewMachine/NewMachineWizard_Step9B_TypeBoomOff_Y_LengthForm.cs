/*
 * Runs one step of the machine-setup flow: the user types a length into an on-screen calculator,
 * sees an illustration chosen by machine mode, and the value is checked and passed on. Each of the
 * six constructors records its entry point in ClassCreatedBy, and the later methods switch on that
 * value. AddControlsAndCreateObjects fills the calculator, NavigationButtonSettings picks either
 * wizard Back/Next buttons or Cancel/Save buttons, and GoForward and GoBack choose the next form.
 * Wizard and summary entries keep the value in a shared NewMachineWizard_TemporaryStore, while the
 * EnterMachine and single-value entries write it by excavator name through StoreValuesToBeStored.
 * Two constructors can skip the step during construction, moving forward or back depending on
 * bGoingBack.
 */
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.MachineSettings.EnterMachine;
using TorlaLin.Forms.Settings.MachineSettings.NewMachineDetails;
using System;
using System.Drawing;
using System.Windows.Forms;
using static ZalriVia.Presentation.Components.ImageFileRetriever;
using ZalriVia.GraphicClasses;


namespace TorlaLin.Forms.Settings.MachineSettings.NewMachine
{
    /// <summary>
    /// Derives from ZalriViaForm. It uses the inherited mainMenuForm, Graphics_ZalriViaForm,
    /// Bitmap_ZalriViaForm and PictureBox_ZalriViaForm without declaring them, and overrides
    /// AddControlsAndCreateObjects, DisposeAndClose and StoreValuesToBeStored.
    /// </summary>
    public class NewMachineWizard_Step9B_TypeBoomOff_Y_LengthForm : ZalriViaForm
    {
        //class createdby constants
        enum enumClassCreatedBy
        {
            /// <summary>
            /// Each constructor stores exactly one of these values in ClassCreatedBy, and every
            /// later switch treats it as the entry point. Adding an entry point means adding a case
            /// to the switches in AddControlsAndCreateObjects, LabelSettings,
            /// NavigationButtonSettings, GoBack, GoForward and, if the value is written directly,
            /// StoreValuesToBeStored.
            /// </summary>
            Constructor1_Default,
            Constructor2_AccessedFromNewMachineWizard_Summary,
            Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm,
            Constructor3_AccessedFromEnterMachineForm,
            Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing,
            Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing
        }

        //class objects
        PictureBoxButton CalculatorButton;
        /// <summary>
        /// Built by GoForward before the entered value is range-checked, so it exists whether or
        /// not the value is accepted. NextButton_Pressed then either shows it or hides it and hands
        /// it to ValueCorrectYesNoForm.
        /// </summary>
        ZalriViaForm NextForm;
        /// <summary>
        /// Null for Constructor3 and Constructor5, which never assign it. Code that reads it
        /// without a check runs only in cases whose constructor set it, and BackButton_Pressed and
        /// GoForward check it for null before setting bGoingBack.
        /// </summary>
        NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStore;
        /// <summary>
        /// Set by Constructor3, or in the Constructor5 branch of AddControlsAndCreateObjects from
        /// GetCurrentExcavatorName. It is used to read the starting value, write the saved value
        /// and reopen EnterMachineForm.
        /// </summary>
        string sCurrentExcavatorName;
        enumClassCreatedBy ClassCreatedBy;
        /// <summary>
        /// Holds the entered text that GoForward and StoreValuesToBeStored read. It is created in
        /// every branch of AddControlsAndCreateObjects and also in GoForwardFromStart, because the
        /// skip path reaches GoForward without ever calling AddControlsAndCreateObjects.
        /// </summary>
        Calculator calculator;
        PictureBoxButton BackButton;
        PictureBoxButton NextButton;
        PictureBoxButton DetailsButton;
        /// <summary>
        /// Only the digging-warnings entry points (Constructor22, Constructor4, Constructor5) set
        /// this. It is passed unchanged to the summary, Step9A, Step9C or DiggingWarningsForm that
        /// opens next.
        /// </summary>
        string sDiggingWindowToEnter;


        /// <summary>
        /// Disables this form before handing it and the calculator to StartCentimterCalculator.
        /// Nothing in this class sets Enabled back to true.
        /// </summary>
        void CalculatorButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            mainMenuForm.StartCentimterCalculator(this, calculator);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// AddControlsAndCreateObjects overwrites both limits with the results of
        /// Return_Right_MeasUnit, so NextButton_Pressed compares the entered number against the
        /// converted values, not these literals.
        /// </summary>
        double dMaxValueBeforeWarning = 2.0; //2.0 meters
        double dMinValueBeforeWarning = 0.50; //0.5 meters

        /// <summary>
        /// Default wizard entry. If the skip condition holds, the step is never shown and the form
        /// is closed before the constructor returns; otherwise the full form is built.
        /// </summary>
        public NewMachineWizard_Step9B_TypeBoomOff_Y_LengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;

            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

            // The step is skipped only when there is no pitch/roll sensor and the mode is not a
            // wheel loader, doser, dredger or drain plow. For example, an excavator mode without
            // the sensor skips; the same mode with the sensor, or any drain plow mode, shows the
            // form.
            if ((!UsefulBoolMethods.PitchRollSensorIncluded(mainMenuForm)) && (!UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.SelectedMode)))
            {
                // AddControlsAndCreateObjects is not run on this path, so only the calculator
                // exists. DisposeAndClose is reached through GoBack or GoForwardFromStart itself.
                GoForwardFromStart();
            }
            else
            {
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Entered from the wizard summary. It never skips, shows Cancel/Save buttons, and returns
        /// to NewMachineWizard_Summary on both Back and Next.
        /// </summary>
        public NewMachineWizard_Step9B_TypeBoomOff_Y_LengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary;

            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Same flow as the summary entry, but keeps sDiggingWindowToEnter so the summary it
        /// reopens is built with the overload that carries it.
        /// </summary>
        public NewMachineWizard_Step9B_TypeBoomOff_Y_LengthForm(NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, string sDiggingWindowToEnterIncoming, MainMenuForm mainMenuFormIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm;

            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Edits an already saved machine by name. No temporary store is used: the value is read
        /// and written through ReadBoomOff_YLength and WriteBoomOff_YLength, and both buttons lead
        /// back to EnterMachineForm.
        /// </summary>
        public NewMachineWizard_Step9B_TypeBoomOff_Y_LengthForm(MainMenuForm mainMenuFormIncoming, string sCurrentExcavatorNameIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm;

            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sCurrentExcavatorName = sCurrentExcavatorNameIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Wizard entry from the digging warnings when a whole machine is missing. It uses the same
        /// skip rule as the default constructor but passes sDiggingWindowToEnter on to Step9A or
        /// Step9C.
        /// </summary>
        public NewMachineWizard_Step9B_TypeBoomOff_Y_LengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing;

            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

            // Same skip test as the default constructor. When it holds, the step closes itself
            // during construction and moves on according to bGoingBack.
            if ((!UsefulBoolMethods.PitchRollSensorIncluded(mainMenuForm)) && (!UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.SelectedMode)))
            {
                GoForwardFromStart();
            }
            else
            {
                AddControlsAndCreateObjects();
            }

            
        }

        /// <summary>
        /// Fixes one missing value for the current machine. No store and no excavator name are
        /// passed in; the name is fetched later in AddControlsAndCreateObjects, and both buttons
        /// reopen DiggingWarningsForm.
        /// </summary>
        public NewMachineWizard_Step9B_TypeBoomOff_Y_LengthForm(MainMenuForm mainMenuFormIncoming, bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing;

            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Builds the visible form in a fixed order: window settings, unit conversion of the
        /// limits, calculator and its starting text, buttons, labels, then the illustration. The
        /// picture box receives the bitmap only after all drawing is done.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                // Converts the limits in place so they match the unit the calculator value is
                // entered in before any comparison in NextButton_Pressed.
                dMaxValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMaxValueBeforeWarning);
                dMinValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMinValueBeforeWarning);

                // The wizard and summary entries start the calculator with the text kept in the
                // temporary store. Constructor3 starts from the saved machine value, and
                // Constructor5 keeps whatever text the new Calculator starts with.
                switch (ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_Default:
                        calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        calculator.Text = newMachineWizard_TemporaryStore.BoomOff_Y_Length;
                        break;

                    case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                        calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        calculator.Text = newMachineWizard_TemporaryStore.BoomOff_Y_Length;
                        break;

                    case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                        calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        calculator.Text = newMachineWizard_TemporaryStore.BoomOff_Y_Length;
                        break;

                    case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                        calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        // Only a positive saved value is shown. For example, a stored 1.2 appears
                        // as "1.2", while 0 or a negative number leaves the field empty for the
                        // user to fill in.
                        if (mainMenuForm.ex.ReadBoomOff_YLength(sCurrentExcavatorName) > 0)
                        {
                            calculator.Text = mainMenuForm.ex.ReadBoomOff_YLength(sCurrentExcavatorName).ToString();
                        }
                        else
                        {
                            calculator.Text = "";
                        }
                        NavigationButtonSettings();
                        break;

                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                        calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        calculator.Text = newMachineWizard_TemporaryStore.BoomOff_Y_Length;
                        break;

                    case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                        // The name is read here because Constructor5 receives none.
                        // StoreValuesToBeStored later asks GetCurrentExcavatorName again instead
                        // of using this field.
                        sCurrentExcavatorName = mainMenuForm.ex.GetCurrentExcavatorName;
                        calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        break;
                }
                // Runs for every entry point. The button pair it creates depends on
                // ClassCreatedBy.
                NavigationButtonSettings();
                LabelSettings();


                // Chooses one illustration by mode. Wheel loaders and roof-antenna dosers share
                // HeightToBoomPinWheelLoader, blade and back-tool antenna dosers use DZ_Height,
                // harvesters get a composed picture, and every other mode falls to the default
                // illustration.
                if ((mainMenuForm.SelectedMode == GNSSMode.DemoWheelLoader) || (mainMenuForm.SelectedMode == GNSSMode.WheelLoader))
                {
                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(HeightToBoomPinWheelLoader(), Graphics_ZalriViaForm);
                }
                else if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode))
                {
                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(HeightToBoomPinWheelLoader(), Graphics_ZalriViaForm);
                }
                else if (UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.SelectedMode))
                {
                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(HeightToBoomPinWheelLoader(), Graphics_ZalriViaForm);
                }
                else if (UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.SelectedMode))
                {
                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(DZ_Height(), Graphics_ZalriViaForm);
                }
                else if (UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.SelectedMode))
                {
                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(DZ_Height(), Graphics_ZalriViaForm);
                }
                else if (UsefulBoolMethods.IsHarvester(mainMenuForm.SelectedMode))
                {
                    // Draws onto a bitmap returned by HarvesterOffsetFromRotatingBoom: the bitmap
                    // is cleared to gray, a freshly returned copy of the illustration is drawn
                    // over it, and red markings are added on top.
                    Bitmap illustrationcopy = HarvesterOffsetFromRotatingBoom();
                    Graphics grapcopy = Graphics.FromImage(illustrationcopy);
                    grapcopy.Clear(Color.Gray);
                    grapcopy.DrawImage(HarvesterOffsetFromRotatingBoom(), 0, 0);

                    // The arrow runs from the pin at (150,72) down to (150,100). Each red line
                    // spans 100 pixels to either side, from x 50 to x 250, one at y 100 and one at
                    // y 72, so they bound the 28-pixel height the arrow covers.
                    Point location = new Point(150, 100);
                    Point pinLocation = new Point(150, 72);

                    mainMenuForm.gmc.graphBitmapMet.DrawRedArrow(pinLocation, location, grapcopy);
                    grapcopy.DrawLine(new Pen(Color.Red, 2), location.X - 100, location.Y, location.X + 100, location.Y);
                    grapcopy.DrawLine(new Pen(Color.Red, 2), pinLocation.X - 100, pinLocation.Y, pinLocation.X + 100, pinLocation.Y);

                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(illustrationcopy, Graphics_ZalriViaForm);

                    // Both are disposed only after DrawCalculatorPicture has drawn the composed
                    // bitmap onto Graphics_ZalriViaForm.
                    illustrationcopy.Dispose();
                    grapcopy.Dispose();
                }
                else
                {
                    // Used for every mode not matched above, including all excavator modes.
                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(HeightToBoomPin_Illustration_355x270(), Graphics_ZalriViaForm);
                }

              

                // Assigned and refreshed only after the labels and illustration have been drawn,
                // so the picture box shows the finished image in one step.
                PictureBox_ZalriViaForm.Image = Bitmap_ZalriViaForm;
                PictureBox_ZalriViaForm.Refresh();
            }
            catch (OutOfMemoryException oomex) //Additional code if OutOfMemoryException is thrown.
            {
                // On OutOfMemoryException, shows the current memory use, disposes the picture box
                // and any buttons, forces a full collection, and then runs the whole setup again
                // from the beginning.
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();

                if (BackButton != null)
                { BackButton.Dispose(); }
                if (NextButton != null)
                { NextButton.Dispose(); }
                GC.Collect();
                // Waiting for pending finalizers after the collection lets them finish before the
                // retry starts allocating again.
                GC.WaitForPendingFinalizers();
                string sExceptionString = oomex.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Releases everything this form may have created and then closes it. Every member is
        /// null-checked because the skip path creates only the calculator.
        /// </summary>
        public override void DisposeAndClose()
        {

            if (DetailsButton != null)
            {
                DetailsButton.Dispose();
            }

            if (PictureBox_ZalriViaForm != null)
            { PictureBox_ZalriViaForm.Dispose(); }

            if (calculator != null)
            { calculator.Dispose(); }
            if (BackButton != null)
            { BackButton.Dispose(); }
            if (NextButton != null)
            { NextButton.Dispose(); }

            if (CalculatorButton != null)
            {
                // Removing the handlers keeps the buttons from calling back into this form once it
                // is closed.
                CalculatorButton.Pressed -= CalculatorButton_Pressed;
            }
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= NextButton_Pressed;
            }

            if (BackButton != null)        
            { BackButton.Pressed -= BackButton_Pressed; }
            if (NextButton != null)
            { NextButton.Pressed -= NextButton_Pressed; }
            
            if (DetailsButton != null)
            {
                DetailsButton.Pressed -= DetailsButton_Pressed;
            }

            if (CalculatorButton != null)
            { CalculatorButton.Dispose(); }
            if (PictureBox_ZalriViaForm != null)
            { PictureBox_ZalriViaForm.Dispose(); }
            if (calculator != null)
            { calculator.Dispose(); }
            if (BackButton != null)
            { BackButton.Dispose(); }
            if (NextButton != null)
            { NextButton.Dispose(); }
            if (DetailsButton != null)
            { DetailsButton.Dispose(); }

            // Closing and final disposal of the form itself go through CloseAndDispose as the last
            // step, after its controls are released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Draws two texts: the current machine mode near the top left, and below it an instruction
        /// line chosen by mode. The wizard entries (Constructor1 and Constructor4) also get a step
        /// counter at the top right.
        /// </summary>
        void LabelSettings()
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                        // The counter depends on the articulated boom and arm flags. Neither gives
                        // "10/11", exactly one gives "11/12", and both give "12/13"; for example,
                        // boom true and arm false shows "11/12".
                        if (newMachineWizard_TemporaryStore.MachineHasArticBoom == false && newMachineWizard_TemporaryStore.MachineHasArticArm == false)
                        {
                            // The x-position is the screen width minus the scaled sum of the
                            // label's side distance and its width, which right-aligns the counter.
                            Graphics_ZalriViaForm.DrawString("10/11", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                        }
                        else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == true && newMachineWizard_TemporaryStore.MachineHasArticArm == false)
                        {
                            Graphics_ZalriViaForm.DrawString("11/12", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                        }
                        else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == false && newMachineWizard_TemporaryStore.MachineHasArticArm == true)
                        {
                            Graphics_ZalriViaForm.DrawString("11/12", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                        }
                        else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == true && newMachineWizard_TemporaryStore.MachineHasArticArm == true)
                        {
                            Graphics_ZalriViaForm.DrawString("12/13", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                        }
                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;

                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;

                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;

                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                        if (newMachineWizard_TemporaryStore.MachineHasArticBoom == false && newMachineWizard_TemporaryStore.MachineHasArticArm == false)
                        {
                            Graphics_ZalriViaForm.DrawString("10/11", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                        }
                        else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == true && newMachineWizard_TemporaryStore.MachineHasArticArm == false)
                        {
                            Graphics_ZalriViaForm.DrawString("11/12", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                        }
                        else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == false && newMachineWizard_TemporaryStore.MachineHasArticArm == true)
                        {
                            Graphics_ZalriViaForm.DrawString("11/12", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                        }
                        else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == true && newMachineWizard_TemporaryStore.MachineHasArticArm == true)
                        {
                            Graphics_ZalriViaForm.DrawString("12/13", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                        }
                    break;
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;

                default:
                    break;
            }

            // Doser and drain plow modes, demo modes included, get their own height instruction.
            // Every other mode gets the length instruction.
            switch (mainMenuForm.SelectedMode)
            {
                case GNSSMode.Doser:
                case GNSSMode.DemoDoser:
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_HeightDoser, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                    break;

                case GNSSMode.DrainPlow:
                case GNSSMode.DemoDrainPlow:
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_HeightDrainPlow, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                    break;

                default:
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                    break;
            }
        }

        /// <summary>
        /// Creates the calculator, back, next and details buttons through buttonMet, which takes
        /// the form and its main menu, and wires their Pressed handlers.
        /// </summary>
        void NavigationButtonSettings()
        {
            //define drawing rectangles for buttons
            Rectangle ButtonBack = new Rectangle(Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                                                 Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                                                 mainMenuForm.graphicParameters.MenuBackButtonWidth,
                                                 mainMenuForm.graphicParameters.MenuBackButtonHeight);

            Rectangle ShortDetailsButton = new Rectangle(ButtonBack.X + ButtonBack.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                                               ButtonBack.Y,
                                               mainMenuForm.graphicParameters.SelectButtonWidth,
                                               mainMenuForm.graphicParameters.SelectButtonHeight);

            Rectangle ButtonNext = new Rectangle(ShortDetailsButton.X + ShortDetailsButton.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, 
                                                 ButtonBack.Y, 
                                                 mainMenuForm.graphicParameters.SelectButtonWidth, 
                                                 mainMenuForm.graphicParameters.SelectButtonHeight);

            Rectangle ButtonCalculater = new Rectangle(ButtonNext.X + ButtonNext.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                                                       ShortDetailsButton.Y,
                                                       mainMenuForm.graphicParameters.SelectButtonWidth,
                                                       mainMenuForm.graphicParameters.SelectButtonHeight);

            // Created for every entry point, unlike the back and next buttons, which depend on the
            // entry point.
            CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);

            CalculatorButton.Pressed += CalculatorButton_Pressed;

            switch (ClassCreatedBy)
            {
                // Only the wizard entries get Back/Next. Every other entry edits a single value
                // and gets Cancel/Save, but both pairs route to BackButton_Pressed and
                // NextButton_Pressed.
                case enumClassCreatedBy.Constructor1_Default:
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                        BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                        BackButton.Pressed += BackButton_Pressed;

                        NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                        NextButton.Pressed += NextButton_Pressed;
                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                        BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this); 
                        BackButton.Pressed += BackButton_Pressed;

                        NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
                        NextButton.Pressed += NextButton_Pressed;
                    break;
            }
            // Created for every entry point and opens BoomOff_Y_DetailsForm.
            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
            DetailsButton.Pressed += DetailsButton_Pressed;
        }

        /// <summary>
        /// Handles a skipped step without showing this form. It continues in the direction the
        /// wizard was already moving, so Back from the following step passes over this one as well.
        /// </summary>
        private void GoForwardFromStart()
        {
            // GoForward copies calculator.Text into the store for the wizard entries. The
            // calculator must exist here, or that read would hit a null calculator.
            calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);

            // When bGoingBack is true, GoBack opens the previous step and calls DisposeAndClose
            // itself.
            if (newMachineWizard_TemporaryStore.bGoingBack)
            {
                GoBack();
            }
            else
            {
                GoForward();
                try
                {
                    // NextForm may already have closed itself during construction, as this form
                    // does when it skips. A disposed form is then not shown
                    // (ZalriViaForm.SetVisibleCore).
                    NextForm.Visible = true;
                    NextForm.Activate();
                }
                catch (ObjectDisposedException odlex)
                {
                    odlex.ToString();
                }
                // This form is closed only after the next form has been shown or has turned out to
                // be disposed.
                DisposeAndClose();
            }
        }

        /// <summary>
        /// Sets bGoingBack before navigating, so a previous step that checks it on construction, as
        /// this form does in GoForwardFromStart, also moves backward.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            if (newMachineWizard_TemporaryStore != null)
            { newMachineWizard_TemporaryStore.bGoingBack = true; }
            GoBack();
        }

        /// <summary>
        /// Opens the form that comes before this step for the current entry point and then closes
        /// this one. For the Cancel entry points nothing is written, so the value entered here is
        /// dropped.
        /// </summary>
        private void GoBack()
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                        // Dredgers go to Step9A like excavators; the other wheel loader, doser and
                        // drain plow modes go back to Step3a. For example, a wheel loader returns
                        // to Step3a, and a dredger or excavator returns to Step9A.
                        if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.SelectedMode) && (!(UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))))
                        {
                            NewMachineWizard_Step3a_TypeBoomLengthForm newMachineWizard_Step3a_TypeBoomLengthForm = new NewMachineWizard_Step3a_TypeBoomLengthForm(mainMenuForm, newMachineWizard_TemporaryStore);
                            newMachineWizard_Step3a_TypeBoomLengthForm.Visible = true;
                            newMachineWizard_Step3a_TypeBoomLengthForm.Activate();
                        }
                        else
                        {
                            NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm newMachineWizard_Step9A_TypeBoomOff_X_LengthForm = new NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm(mainMenuForm, newMachineWizard_TemporaryStore);
                            newMachineWizard_Step9A_TypeBoomOff_X_LengthForm.Visible = true;
                            newMachineWizard_Step9A_TypeBoomOff_X_LengthForm.Activate();
                        }
                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                        NewMachineWizard_Summary newMachineWizard_Summary = new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, 12);
                        newMachineWizard_Summary.Visible = true;
                        newMachineWizard_Summary.Activate();
                    break;

                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                        NewMachineWizard_Summary newMachineWizard_Summary_3 = new NewMachineWizard_Summary(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, 12, mainMenuForm);
                        newMachineWizard_Summary_3.Visible = true;
                        newMachineWizard_Summary_3.Activate();
                    break;

                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                        // Built with the same arguments GoForward uses, so Cancel and Save land on
                        // the same form; only Save writes the value first.
                        EnterMachineForm enterMachineForm = new EnterMachineForm(mainMenuForm, sCurrentExcavatorName, 12, true);
                        enterMachineForm.Visible = true;
                        enterMachineForm.Activate();
                    break;

                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                        if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.SelectedMode) && (!(UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))))
                        {
                            NewMachineWizard_Step3a_TypeBoomLengthForm newMachineWizard_Step3a_TypeBoomLengthForm_2 = new NewMachineWizard_Step3a_TypeBoomLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false, "");
                            newMachineWizard_Step3a_TypeBoomLengthForm_2.Visible = true;
                            newMachineWizard_Step3a_TypeBoomLengthForm_2.Activate();
                        }
                        else
                        {
                            NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm newMachineWizard_Step9A_TypeBoomOff_X_LengthForm_2 = new NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false, sDiggingWindowToEnter);
                            newMachineWizard_Step9A_TypeBoomOff_X_LengthForm_2.Visible = true;
                            newMachineWizard_Step9A_TypeBoomOff_X_LengthForm_2.Activate();
                        }
                    break;

                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                        // The warnings form is built with a fresh
                        // CheckExcavatorSettingsOKBeforeDigging result, taken after this step has
                        // done its work.
                        DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
                        try
                        {
                            diggingWarningsForm.Visible = true;
                            diggingWarningsForm.Activate();
                        }
                        catch
                        {
                        }
                    break;

                default:
                    break;
            }
            // Runs for every entry point, including the default case, so this form always closes
            // after GoBack.
            DisposeAndClose();
        }

        /// <summary>
        /// Disables this form while the details form is open and passes this form to it along with
        /// an empty string.
        /// </summary>
        private void DetailsButton_Pressed(object sender, System.EventArgs e)
        {
            Enabled = false;
            BoomOff_Y_DetailsForm boomOff_YDetailsForm = new BoomOff_Y_DetailsForm(mainMenuForm, this, "");
            boomOff_YDetailsForm.Visible = true;
            boomOff_YDetailsForm.Activate();
        }

        /// <summary>
        /// Rejects zero and otherwise prepares the next form. It moves on at once if the value lies
        /// within the limits, or else hides the next form and asks for confirmation.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            if (!calculator.EnteredNumberIsZero) //not zero
            {
                // Converts the calculator text once; the same number is used for the range test
                // and for the above-maximum flag.
                double textValue = ZalriVia_ConvertClass.ToDouble(calculator.Text);

                // Runs before the range check. For the wizard entries this means the store already
                // holds the entered text, and NextForm is built, even when the value is out of
                // range.
                GoForward();

                // Compares absolute values, so the sign is ignored. With the 0.5 and 2.0 limits,
                // -1.0 and 1.5 are accepted, while 0.3 and 2.5 go to the confirmation form.
                if ((System.Math.Abs(textValue) <= System.Math.Abs(dMaxValueBeforeWarning)) && (System.Math.Abs(dMinValueBeforeWarning) <= System.Math.Abs(textValue)))
                {
                    // The value is written before UpdateValues is called, so for Constructor3 and
                    // Constructor5 the update runs after WriteBoomOff_YLength, even though
                    // NextForm was constructed earlier.
                    StoreValuesToBeStored();
                    try
                    {
                        NextForm.UpdateValues();
                        NextForm.Visible = true;
                        NextForm.Activate();
                    }
                    catch
                    {
                    }
                    DisposeAndClose();
                }
                else
                {
                    try
                    {
                        // The next form already exists, so it is hidden while
                        // ValueCorrectYesNoForm asks for confirmation.
                        NextForm.Visible = false;
                    }
                    catch
                    {
                    }
                    // The flag is true only when the signed value is above the maximum. For
                    // example, 2.5 gives true, while 0.3 and -3.0 both give false.
                    ValueCorrectYesNoForm valueCorrectYesNoForm = new ValueCorrectYesNoForm(this, NextForm, (textValue > dMaxValueBeforeWarning), mainMenuForm);
                    valueCorrectYesNoForm.Visible = true;
                    valueCorrectYesNoForm.Activate();
                }
            }
            else //calculator value equals zero, not accepted
            {
                // Zero is refused before GoForward runs, so no next form is built and nothing is
                // stored. This form stays disabled under ValueCanNotBeZeroForm.
                Enabled = false;
                ValueCanNotBeZeroForm valueCanNotBeZeroForm = new ValueCanNotBeZeroForm(this, mainMenuForm);
                valueCanNotBeZeroForm.Visible = true;

                valueCanNotBeZeroForm.Activate();
            }
        }

        /// <summary>
        /// Clears bGoingBack, copies the calculator text into the store for the wizard and summary
        /// entries, and builds NextForm for the current entry point. It neither shows that form nor
        /// closes this one.
        /// </summary>
        private void GoForward()
        {
            if (newMachineWizard_TemporaryStore != null)
            { newMachineWizard_TemporaryStore.bGoingBack = false; }
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                            // The text is stored as the calculator holds it, without conversion.
                            // Step9C or the summary reads it from the shared store.
                            newMachineWizard_TemporaryStore.BoomOff_Y_Length = calculator.Text;
                            NextForm = new NewMachineWizard_Step9C_TypeBoomOff_Z_LengthForm(mainMenuForm, newMachineWizard_TemporaryStore);
                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                            newMachineWizard_TemporaryStore.BoomOff_Y_Length = calculator.Text;
                            NextForm = new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, 12);
                    break;

                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                            newMachineWizard_TemporaryStore.BoomOff_Y_Length = calculator.Text;
                            NextForm = new NewMachineWizard_Summary(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, 12, mainMenuForm);
                    break;
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                        // No write happens here for this entry. The saved machine is updated only
                        // in StoreValuesToBeStored, after the range check.
                        NextForm = new EnterMachineForm(mainMenuForm, sCurrentExcavatorName, 12, true);
                    break;

                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                            newMachineWizard_TemporaryStore.BoomOff_Y_Length = calculator.Text;
                           NextForm = new NewMachineWizard_Step9C_TypeBoomOff_Z_LengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false, sDiggingWindowToEnter);
                    break;

                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                        // The warnings check runs when NextForm is built, which is before
                        // StoreValuesToBeStored writes the new value in NextButton_Pressed.
                        NextForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Writes the value directly only for the two entry points without a temporary store. The
        /// wizard and summary entries do nothing here because GoForward has already copied the text
        /// into the store.
        /// </summary>
        public override void StoreValuesToBeStored()
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                        mainMenuForm.ex.WriteBoomOff_YLength(sCurrentExcavatorName, calculator.Text);
                    break;

                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    // The excavator name is read again here rather than taken from
                    // sCurrentExcavatorName, which AddControlsAndCreateObjects filled with the
                    // same call.
                    mainMenuForm.ex.WriteBoomOff_YLength(mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Standard designer disposal of the components container, followed by the base
        /// ZalriViaForm disposal.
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
        /// Designer setup: DPI-based auto-scaling, auto-scroll, and a 638 by 455 client size before
        /// AddControlsAndCreateObjects applies the standard window settings.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // NewMachineWizard_Step10_TypeBoomOff_Y_LengthForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NewMachineWizard_Step10_TypeBoomOff_Y_LengthForm";
            this.Text = "NewMachineWizard_Step10_TypeBoomOff_Y_LengthForm";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
