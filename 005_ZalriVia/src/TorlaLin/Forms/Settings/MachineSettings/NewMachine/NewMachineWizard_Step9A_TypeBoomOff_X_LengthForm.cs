/*
 * Collects one machine length, read from and written to BoomOff_X_Length, through an on-screen
 * calculator as one step of a multi-form machine-settings flow. Which of the six constructors
 * built the form is kept in ClassCreatedBy. Every setup, drawing, navigation and saving method
 * switches on it to decide where the starting value comes from, which buttons appear, where Back
 * and Next lead, and whether the value is written through mainMenuForm.ex or only into the shared
 * NewMachineWizard_TemporaryStore. A constructor calls InitializeComponent, stores its arguments,
 * then runs either AddControlsAndCreateObjects or, on two wizard paths without a pitch/roll
 * sensor, GoForwardFromStart, which passes straight on to the neighbouring form. Next compares the
 * entry against a min/max window before it shows the next form or a confirmation dialog, and the
 * exit paths all end in DisposeAndClose.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Presentation.Components;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.MachineSettings.EnterMachine;
using TorlaLin.Forms.Settings.MachineSettings.NewMachineDetails;
using ZalriVia.GraphicClasses;

namespace TorlaLin.Forms.Settings.MachineSettings.NewMachine
{
    public class NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm : ZalriViaForm
    {
        /// <summary>
        /// False while plus is the calculator's last pressed sign button, which is the default, and
        /// true after minus. It chooses the illustration drawn by LengthIllustrationPBSettings and
        /// the validation branch taken in NextButton_Pressed.
        /// </summary>
        private bool bMinusButtonPressed;
        /// <summary>
        /// Created in NavigationButtonSettings on every entry path. Pressing it hands this form's
        /// calculator to the main menu's centimetre calculator.
        /// </summary>
        private Controls.PictureBoxButton CalculatorButton;
        /// <summary>
        /// Form to open after this one. GoForward, or the minus branch of NextButton_Pressed,
        /// builds it first; it is shown either after the range check passes or through
        /// ValueCorrectYesNoForm when it fails.
        /// </summary>
        private ZalriViaForm NextForm;
        /// <summary>
        /// Lower bound of the range check in NextButton_Pressed. It starts at the default 0 and is
        /// passed through Return_Right_MeasUnit together with the upper bound in
        /// AddControlsAndCreateObjects.
        /// </summary>
        private double dMinValueBeforeWarning;
        /// <summary>
        /// Shared by the forms of the new-machine flow; it carries the entered length onward.
        /// Constructors 3 and 5 leave it null, so code reached from those paths either checks it
        /// for null or does not touch it.
        /// </summary>
        private readonly NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStore;
        /// <summary>
        /// Machine whose saved length is read and written when an existing machine is edited.
        /// Constructor 3 passes it in, and the single-value path fills it from the current machine
        /// during setup.
        /// </summary>
        private string sCurrentExcavatorName;

        /// <summary>
        /// Set once in each constructor. Every switch in the class branches on it, so a new entry
        /// path needs a case in each of them.
        /// </summary>
        private readonly enumClassCreatedBy ClassCreatedBy;
        
        /// <summary>
        /// Holds the edited value as text in Text. GoForward, NextButton_Pressed and
        /// StoreValuesToBeStored all read it from there.
        /// </summary>
        private Calculator calculator;
        private Controls.PictureBoxButton BackButton;
        private Controls.PictureBoxButton NextButton;
        private Controls.PictureBoxButton DetailsButton;

        /// <summary>
        /// Passed unchanged to the summary, next-step or warnings form on the paths that start from
        /// the digging warnings. The other constructors leave it null.
        /// </summary>
        private readonly string sDiggingWindowToEnter;

        /// <summary>
        /// Default wizard entry. Without a pitch/roll sensor the step is skipped:
        /// GoForwardFromStart moves on or back and closes this form before any controls are added.
        /// </summary>
        public NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;

            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
            if (!UsefulBoolMethods.PitchRollSensorIncluded(mainMenuForm))
            {
                GoForwardFromStart();
                return;
            }
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Reopened from the summary; the bool only keeps the signature distinct. There is no
        /// sensor check here, so the step is shown regardless of the sensor.
        /// </summary>
        public NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary;

            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Reopened from a summary that was itself reached from the digging warnings. It keeps the
        /// digging window name so Back and Save can return to that same summary.
        /// </summary>
        public NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm(NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, string sDiggingWindowToEnterIncoming, MainMenuForm mainMenuFormIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm;

            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;

            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Edits an existing machine by name. No temporary store is given, so the value is read
        /// from and written to that machine's saved settings.
        /// </summary>
        public NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm(MainMenuForm mainMenuFormIncoming, string sCurrentExcavatorNameIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm;

            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sCurrentExcavatorName = sCurrentExcavatorNameIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Wizard entry started from the digging warnings when a whole machine has to be entered.
        /// Like the default constructor, it skips the step through GoForwardFromStart when no
        /// pitch/roll sensor is included.
        /// </summary>
        public NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing;

            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
            if (!UsefulBoolMethods.PitchRollSensorIncluded(mainMenuForm))
            {
                GoForwardFromStart();
                return;
            }
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Opened from the digging warnings to enter just this one value for the current machine.
        /// Neither a store nor a machine name is given.
        /// </summary>
        public NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm(MainMenuForm mainMenuFormIncoming, bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing;

            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Disables this form while the main menu runs its centimetre calculator on this form's
        /// calculator.
        /// </summary>
        private void CalculatorButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            mainMenuForm.StartCentimterCalculator(this, calculator);
        }

        /// <summary>
        /// Builds the calculator, buttons, illustration and labels for the entry path in
        /// ClassCreatedBy. Each case subscribes the plus/minus handlers before
        /// NavigationButtonSettings and LengthIllustrationPBSettings run, and LabelSettings draws
        /// last, after the switch.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // Both warning bounds go through Return_Right_MeasUnit as floats, and the results
                // are stored back in the double fields that NextButton_Pressed compares against.
                dMaxValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMaxValueBeforeWarning);
                dMinValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMinValueBeforeWarning);
                switch (ClassCreatedBy)
                {
                    // All six cases create the calculator with identical arguments. They differ
                    // only in where the starting text comes from.
                    case enumClassCreatedBy.Constructor1_Default:

                        calculator = new Calculator(this, true, false, 2, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        calculator.PlussButtonPressed += calculator_PlussButtonPressed;
                        calculator.MinusButtonPressed += calculator_MinusButtonPressed;
                        // Wizard path: the calculator starts from whatever length the temporary
                        // store already holds, so moving back and forth keeps the entry.
                        calculator.Text = newMachineWizard_TemporaryStore.BoomOff_X_Length;

                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        LengthIllustrationPBSettings();
                        break;

                    case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:

                        calculator = new Calculator(this, true, false, 2, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        calculator.PlussButtonPressed += calculator_PlussButtonPressed;
                        calculator.MinusButtonPressed += calculator_MinusButtonPressed;

                        calculator.Text = newMachineWizard_TemporaryStore.BoomOff_X_Length;

                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        LengthIllustrationPBSettings();
                        break;

                    case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:

                        calculator = new Calculator(this, true, false, 2, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        calculator.PlussButtonPressed += calculator_PlussButtonPressed;
                        calculator.MinusButtonPressed += calculator_MinusButtonPressed;

                        calculator.Text = newMachineWizard_TemporaryStore.BoomOff_X_Length;

                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        LengthIllustrationPBSettings();
                        break;

                    case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:

                        calculator = new Calculator(this, true, false, 2, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        calculator.PlussButtonPressed += calculator_PlussButtonPressed;
                        calculator.MinusButtonPressed += calculator_MinusButtonPressed;
                        // Existing machine: the calculator starts from the length saved for that
                        // machine, converted to text.
                        calculator.Text = mainMenuForm.ex.ReadBoomOff_XLength(sCurrentExcavatorName).ToString();

                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        LengthIllustrationPBSettings();
                        break;

                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:

                        calculator = new Calculator(this, true, false, 2, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        calculator.PlussButtonPressed += calculator_PlussButtonPressed;
                        calculator.MinusButtonPressed += calculator_MinusButtonPressed;
                        calculator.Text = newMachineWizard_TemporaryStore.BoomOff_X_Length;

                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        LengthIllustrationPBSettings();
                        break;

                    case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:

                        // Single-value path: the current machine's name is taken now so later
                        // saving and navigation can use it. The calculator text is not preset on
                        // this path.
                        sCurrentExcavatorName = mainMenuForm.ex.GetCurrentExcavatorName;
                        calculator = new Calculator(this, true, false, 2, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        calculator.PlussButtonPressed += calculator_PlussButtonPressed;
                        calculator.MinusButtonPressed += calculator_MinusButtonPressed;

                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        LengthIllustrationPBSettings();
                        break;
                }
                LabelSettings();
            }
            catch (OutOfMemoryException ex)
            {
                // On OutOfMemoryException the user sees two message boxes, the picture box and
                // navigation buttons are disposed, and a full garbage collection with pending
                // finalizers is forced. The whole setup then runs again through a recursive call
                // to this method.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                PictureBox_ZalriViaForm.Dispose();
                BackButton?.Dispose();
                NextButton?.Dispose();
                DetailsButton?.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Tears down the form: it disposes the picture box, calculator and buttons, detaches every
        /// handler this class attached, disposes them again, and then lets UseFulDisposeMethods
        /// close the form. An ObjectDisposedException ends the remaining steps and is only written
        /// to the console.
        /// </summary>
        public override void DisposeAndClose()
        {
            try
            {
                PictureBox_ZalriViaForm?.Dispose();

                calculator?.Dispose();
                BackButton?.Dispose();
                NextButton?.Dispose();
                DetailsButton?.Dispose();

                // Detaching still works after Dispose because the fields keep their references.
                // The null checks cover forms closed before NavigationButtonSettings ran, such as
                // the skipped step in GoForwardFromStart, where only the calculator exists and
                // none of its events were subscribed.
                if (calculator != null) calculator.PlussButtonPressed -= calculator_PlussButtonPressed;
                if (calculator != null) calculator.MinusButtonPressed -= calculator_MinusButtonPressed;
                if (calculator != null) calculator.PlussButtonPressed -= calculator_PlussButtonPressed;
                if (calculator != null) calculator.MinusButtonPressed -= calculator_MinusButtonPressed;
                if (calculator != null) calculator.PlussButtonPressed -= calculator_PlussButtonPressed;
                if (calculator != null) calculator.MinusButtonPressed -= calculator_MinusButtonPressed;
                if (calculator != null) calculator.PlussButtonPressed -= calculator_PlussButtonPressed;
                if (calculator != null) calculator.MinusButtonPressed -= calculator_MinusButtonPressed;
                if (calculator != null) calculator.PlussButtonPressed -= calculator_PlussButtonPressed;
                if (calculator != null) calculator.MinusButtonPressed -= calculator_MinusButtonPressed;

                if (CalculatorButton != null) CalculatorButton.Pressed -= CalculatorButton_Pressed;

                if (BackButton != null) BackButton.Pressed -= BackButton_Pressed;
                if (NextButton != null) NextButton.Pressed -= NextButton_Pressed;
                if (DetailsButton != null) DetailsButton.Pressed -= DetailsButton_Pressed;

                if (BackButton != null) BackButton.Pressed -= BackButton_Pressed;
                if (NextButton != null) NextButton.Pressed -= NextButton_Pressed;
                if (DetailsButton != null) DetailsButton.Pressed -= DetailsButton_Pressed;


                CalculatorButton?.Dispose();
                PictureBox_ZalriViaForm?.Dispose();

                calculator?.Dispose();
                BackButton?.Dispose();
                NextButton?.Dispose();
                DetailsButton?.Dispose();


                UseFulDisposeMethods.CloseAndDispose(this);
            }
            catch (ObjectDisposedException ex)
            {
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Minus pressed: the illustration is redrawn for the opposite direction, and Next then
        /// needs at least two characters.
        /// </summary>
        private void calculator_MinusButtonPressed(object sender, EventArgs e)
        {
            bMinusButtonPressed = true;
            LengthIllustrationPBSettings();
        }

        /// <summary>
        /// Plus pressed: the default direction is restored and the illustration is redrawn.
        /// </summary>
        private void calculator_PlussButtonPressed(object sender, EventArgs e)
        {
            bMinusButtonPressed = false;
            LengthIllustrationPBSettings();
        }

        /// <summary>
        /// Draws the picture beside the calculator for the current direction. Harvester modes get a
        /// composed bitmap with a red arrow; other modes get one of two fixed illustrations, right
        /// for plus and left for minus.
        /// </summary>
        private void LengthIllustrationPBSettings()
        {
            if (UsefulBoolMethods.IsHarvester(mainMenuForm.SelectedMode))
            {
                Bitmap bitmap;
                Graphics graphics;
                // Plus: the arrow runs from x 125 toward x 135 at y 150. Vertical red lines at
                // both x values span y 100 to y 300 (150 − 50 to 150 + 150).
                if (!bMinusButtonPressed)
                {
                    // The harvester image is fetched twice: once as the bitmap to draw on, and
                    // once as the image painted onto it after the gray clear.
                    bitmap = ImageFileRetriever.HarvesterOffsetFromRotatingBoom();
                    graphics = Graphics.FromImage(bitmap);
                    graphics.Clear(Color.Gray);
                    graphics.DrawImage(ImageFileRetriever.HarvesterOffsetFromRotatingBoom(), 0, 0);

                    var point = new Point(135, 150);
                    var point2 = new Point(125, 150);
                    mainMenuForm.gmc.graphBitmapMet.DrawRedArrow(point2, point, graphics);
                    graphics.DrawLine(new Pen(Color.Red, 2f), point.X, point.Y - 50, point.X, point.Y + 150);
                    graphics.DrawLine(new Pen(Color.Red, 2f), point2.X, point.Y - 50, point2.X, point.Y + 150);

                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(bitmap, Graphics_ZalriViaForm);
                    // The bitmap and its Graphics are disposed only after DrawCalculatorPicture
                    // has painted the result onto the form's graphics.
                    bitmap.Dispose();
                    graphics.Dispose();
                }
                else
                {
                    // Minus: the same picture, but the arrow starts at x 155, so it points from
                    // the right toward x 135. The lines then sit at x 135 and x 155.
                    bitmap = ImageFileRetriever.HarvesterOffsetFromRotatingBoom();
                    graphics = Graphics.FromImage(bitmap);
                    graphics.Clear(Color.Gray);
                    graphics.DrawImage(ImageFileRetriever.HarvesterOffsetFromRotatingBoom(), 0, 0);

                    var point = new Point(135, 150);
                    var point2 = new Point(155, 150);
                    mainMenuForm.gmc.graphBitmapMet.DrawRedArrow(point2, point, graphics);
                    graphics.DrawLine(new Pen(Color.Red, 2f), point.X, point.Y - 50, point.X, point.Y + 150);
                    graphics.DrawLine(new Pen(Color.Red, 2f), point2.X, point.Y - 50, point2.X, point.Y + 150);

                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(bitmap, Graphics_ZalriViaForm);
                    bitmap.Dispose();
                    graphics.Dispose();
                }
                // Only the harvester branch refreshes the picture box after drawing.
                PictureBox_ZalriViaForm.Refresh();
            }
            else if (!bMinusButtonPressed)
            {
                // Non-harvester with plus selected: the right-hand offset illustration.
                mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ImageFileRetriever.BoomOffset_Right_Illustration_280x263(), Graphics_ZalriViaForm);
            }
            else
            {
                // Non-harvester with minus selected: the left-hand offset illustration.
                mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ImageFileRetriever.BoomOffset_Left_Illustration_280x263(), Graphics_ZalriViaForm);
            }
        }

        /// <summary>
        /// Draws text directly onto Graphics_ZalriViaForm: the current machine mode line on every
        /// path, a step counter on the two wizard paths, and the instruction beside the calculator.
        /// </summary>
        private void LabelSettings()
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:

                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    // Step counter: an articulated boom or an articulated arm each add one to both
                    // the position and the total. No articulation gives 9/11, either one alone
                    // gives 10/12, and both give 11/13.
                    if (!newMachineWizard_TemporaryStore.MachineHasArticBoom && !newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        Graphics_ZalriViaForm.DrawString("9/11", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    else if (newMachineWizard_TemporaryStore.MachineHasArticBoom && !newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        Graphics_ZalriViaForm.DrawString("10/12", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    else if (!newMachineWizard_TemporaryStore.MachineHasArticBoom && newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        Graphics_ZalriViaForm.DrawString("10/12", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    else if (newMachineWizard_TemporaryStore.MachineHasArticBoom && newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        Graphics_ZalriViaForm.DrawString("11/13", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }


                    break;


                // The summary, enter-machine and single-value paths draw only the mode line, with
                // no step counter.
                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:

                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                    break;

                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:

                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                    break;


                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:

                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;


                // This path gets the same counter as the default path, with the same four flag
                // combinations.
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:

                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    if (!newMachineWizard_TemporaryStore.MachineHasArticBoom && !newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        Graphics_ZalriViaForm.DrawString("9/11", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    else if (newMachineWizard_TemporaryStore.MachineHasArticBoom && !newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        Graphics_ZalriViaForm.DrawString("10/12", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    else if (!newMachineWizard_TemporaryStore.MachineHasArticBoom && newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        Graphics_ZalriViaForm.DrawString("10/12", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    else if (newMachineWizard_TemporaryStore.MachineHasArticBoom && newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        Graphics_ZalriViaForm.DrawString("11/13", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    break;


                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:

                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
            }

            // Harvester modes draw a different instruction string from the text resources. Both
            // cases use the same rectangle, placed below the tracking label.
            if (UsefulBoolMethods.IsHarvester(mainMenuForm.SelectedMode))
            {
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_LengthBoomOff_Z, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
            }
            else
            {
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_LengthBoomOff_X, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
            }
        }

        /// <summary>
        /// Creates the calculator button, then either wizard Back/Next buttons or Cancel/Save
        /// buttons. In both cases BackButton and NextButton hold them and feed the same handlers,
        /// so navigation differs only through the switches in GoBack and NextButton_Pressed.
        /// </summary>
        private void NavigationButtonSettings()
        {
            var point = new Rectangle(Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);
            var point2 = new Rectangle(point.X + point.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, point.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
            var point3 = new Rectangle(point2.X + point2.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, point2.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
            var rectangle = new Rectangle(point3.X + point3.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, point3.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);

            // The calculator button is created before the path-specific buttons, on every path.
            CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
            CalculatorButton.Pressed += CalculatorButton_Pressed;

            switch (ClassCreatedBy)
            {
                // Wizard paths: Back goes to the previous step and Next continues to the following
                // one.
                case enumClassCreatedBy.Constructor1_Default:
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:

                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += BackButton_Pressed;

                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    NextButton.Pressed += NextButton_Pressed;

                    DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
                    DetailsButton.Pressed += DetailsButton_Pressed;
                    break;


                // Single-edit paths: Back acts as Cancel and Next as Save. Both still run through
                // BackButton_Pressed and NextButton_Pressed.
                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:

                    BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
                    BackButton.Pressed += BackButton_Pressed;

                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
                    NextButton.Pressed += NextButton_Pressed;

                    DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
                    DetailsButton.Pressed += DetailsButton_Pressed;
                    break;
            }
        }

        /// <summary>
        /// Skips this step without showing it. A calculator is still created, with different
        /// arguments from the visible form, because GoForward reads calculator.Text. bGoingBack in
        /// the store picks the direction: when going back, GoBack opens the previous form and
        /// closes this one; otherwise NextForm is built, shown and this form closed.
        /// </summary>
        private void GoForwardFromStart()
        {
            calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
            if (newMachineWizard_TemporaryStore.bGoingBack)
            {
                GoBack();
                return;
            }
            GoForward();
            // NextForm may already be disposed when it is shown; in that case it is not shown
            // and this form still closes.
            try
            {
                NextForm.Visible = true;
                NextForm.Activate();
            }
            catch (ObjectDisposedException ex)
            {
                ex.ToString();
            }
            DisposeAndClose();
        }

        /// <summary>
        /// Writes the value to saved machine settings only on the two paths that edit an existing
        /// machine. The wizard and summary paths keep it in the temporary store, where GoForward or
        /// NextButton_Pressed put it.
        /// </summary>
        public override void StoreValuesToBeStored()
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:

                    // Writes under the machine name passed to constructor 3.
                    mainMenuForm.ex.WriteBoomOff_XLength(sCurrentExcavatorName, calculator.Text);
                    break;

                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:

                    // Looks up the current machine name at save time instead of reading the field.
                    mainMenuForm.ex.WriteBoomOff_XLength(mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);
                    break;
            }
        }

        /// <summary>
        /// Records the direction in the shared store; GoForwardFromStart reads this flag to choose
        /// between going back and going on. The store is null on the enter-machine and single-value
        /// paths, hence the check.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            if (newMachineWizard_TemporaryStore != null) newMachineWizard_TemporaryStore.bGoingBack = true;
            GoBack();
        }

        /// <summary>
        /// Opens the form this path came from, then closes this one. Nothing is copied from the
        /// calculator here, so Back and Cancel discard the current entry.
        /// </summary>
        private void GoBack()
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:

                    new NewMachineWizard_Step8_TypeLinkLengthForm(mainMenuForm, newMachineWizard_TemporaryStore){Visible = true}.Activate();
                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:

                    // The summary is rebuilt from the temporary store, which still holds the value
                    // from before this form opened.
                    new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, 11){Visible = true}.Activate();
                    break;

                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:

                    new NewMachineWizard_Summary(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, 11, mainMenuForm){Visible = true}.Activate();
                    break;

                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:

                    // Cancel reopens the machine form without writing the entered length.
                    new EnterMachineForm(mainMenuForm, sCurrentExcavatorName, 11, true){Visible = true}.Activate();
                    break;

                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:

                    new NewMachineWizard_Step8_TypeLinkLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false, sDiggingWindowToEnter){Visible = true}.Activate();
                    break;

                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:

                    // The current machine's settings are rechecked before the warnings form opens.
                    // Any exception while showing it is swallowed, so this form still closes.
                    var form = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
                    try
                    {
                        form.Visible = true;
                        form.Activate();
                    }
                    catch
                    {
                    }

                    break;
            }
            DisposeAndClose();
        }

        /// <summary>
        /// Upper bound of the range check. It starts at 1, and AddControlsAndCreateObjects converts
        /// it.
        /// </summary>
        private double dMaxValueBeforeWarning = 1;

        /// <summary>
        /// Validates the entry and moves on. The text is parsed and NextForm is built. If the
        /// value's magnitude lies between the bounds' magnitudes, the value is saved where needed,
        /// NextForm is updated and shown, and this form closes. Otherwise NextForm is hidden and
        /// ValueCorrectYesNoForm asks the user, with this form left open.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            double dValueToBeChecked = 0;
            // A zero entry is normalised to "0". It also sends a minus-selected entry through the
            // plus branch.
            if (calculator.EnteredNumberIsZero)
            {
                calculator.Text = "0";
            }
            // With plus selected or a zero entry, one character is enough and GoForward both stores
            // the text and builds NextForm. With minus selected, at least two characters are needed
            // before the value is read. Below that length nothing happens and the form stays open.
            if (!bMinusButtonPressed || calculator.EnteredNumberIsZero)
            {
                if (calculator.Text.Length >= 1)
                {
                    dValueToBeChecked = ZalriVia_ConvertClass.ToDouble(calculator.Text);
                    GoForward();
                }
            }
            else if (calculator.Text.Length >= 2)
            {
                // The minus branch builds NextForm with the same per-path switch as GoForward, but
                // it leaves bGoingBack in the store unchanged.
                dValueToBeChecked = ZalriVia_ConvertClass.ToDouble(calculator.Text);
                switch (ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_Default:

                        // Wizard and summary cases store the text before building the form that
                        // will display it.
                        newMachineWizard_TemporaryStore.BoomOff_X_Length = calculator.Text;
                        NextForm = new NewMachineWizard_Step9B_TypeBoomOff_Y_LengthForm(mainMenuForm, newMachineWizard_TemporaryStore);
                        break;

                    case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:

                        newMachineWizard_TemporaryStore.BoomOff_X_Length = calculator.Text;
                        NextForm = new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, 11);
                        break;

                    case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:

                        newMachineWizard_TemporaryStore.BoomOff_X_Length = calculator.Text;
                        NextForm = new NewMachineWizard_Summary(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, 11, mainMenuForm);
                        break;

                    case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:

                        // The enter-machine path stores nothing here; StoreValuesToBeStored writes
                        // the value after the range check.
                        NextForm = new EnterMachineForm(mainMenuForm, sCurrentExcavatorName, 11, true);
                        break;

                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:

                        newMachineWizard_TemporaryStore.BoomOff_X_Length = calculator.Text;
                        NextForm = new NewMachineWizard_Step9B_TypeBoomOff_Y_LengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false, sDiggingWindowToEnter);
                        break;

                    case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:

                        NextForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
                        break;
                }
            }
            else
            {
                return;
            }
            // Magnitudes are compared, so the sign does not matter. With bounds 0 and 1, an entry
            // of -0.5 passes (0 ≤ 0.5 ≤ 1), while 1.2 fails and opens the dialog.
            if (Math.Abs(dValueToBeChecked) <= Math.Abs(dMaxValueBeforeWarning) && Math.Abs(dMinValueBeforeWarning) <= Math.Abs(dValueToBeChecked))
            {
                StoreValuesToBeStored();
                try
                {
                    // Any exception from updating or showing NextForm is swallowed, so this form
                    // still closes.
                    NextForm.UpdateValues();
                    NextForm.Visible = true;
                    NextForm.Activate();
                }
                catch
                {
                }
                DisposeAndClose();
                return;
            }
            try
            {
                // NextForm stays hidden while the dialog is open. The dialog receives both this
                // form and NextForm.
                NextForm.Visible = false;
            }
            catch
            {
            }
            // The third argument is true only when the signed value exceeds the upper bound. A
            // value too small, or a large negative one such as -1.5, passes false.
            var dialog = new ValueCorrectYesNoForm(this, NextForm, dValueToBeChecked > dMaxValueBeforeWarning, mainMenuForm);
            dialog.Visible = true;
            dialog.Activate();
        }

        /// <summary>
        /// Clears the going-back flag, then builds NextForm for the current path. The wizard and
        /// summary paths copy calculator.Text into the temporary store first; the enter-machine and
        /// single-value paths do not, which leaves saving to StoreValuesToBeStored. It never shows
        /// NextForm itself; callers do that.
        /// </summary>
        private void GoForward()
        {
            if (newMachineWizard_TemporaryStore != null) newMachineWizard_TemporaryStore.bGoingBack = false;
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:

                    newMachineWizard_TemporaryStore.BoomOff_X_Length = calculator.Text;
                    NextForm = new NewMachineWizard_Step9B_TypeBoomOff_Y_LengthForm(mainMenuForm, newMachineWizard_TemporaryStore);
                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:

                    newMachineWizard_TemporaryStore.BoomOff_X_Length = calculator.Text;
                    NextForm = new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, 11);
                    break;

                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:

                    newMachineWizard_TemporaryStore.BoomOff_X_Length = calculator.Text;
                    NextForm = new NewMachineWizard_Summary(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, 11, mainMenuForm);
                    break;

                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:

                    NextForm = new EnterMachineForm(mainMenuForm, sCurrentExcavatorName, 11, true);
                    break;

                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:

                    newMachineWizard_TemporaryStore.BoomOff_X_Length = calculator.Text;
                    NextForm = new NewMachineWizard_Step9B_TypeBoomOff_Y_LengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false, sDiggingWindowToEnter);
                    break;

                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:

                    NextForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
                    break;
            }
        }

        /// <summary>
        /// Disables this form and opens the details form for this value, passing this form and an
        /// empty string.
        /// </summary>
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            new BoomOff_X_DetailsForm(mainMenuForm, this, ""){Visible = true}.Activate();
        }



        /// <summary>
        /// One value per constructor. Each constructor sets it once, and every switch in the class
        /// reads it.
        /// </summary>
        private enum enumClassCreatedBy
        {
            Constructor1_Default,
            Constructor2_AccessedFromNewMachineWizard_Summary,
            Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm,
            Constructor3_AccessedFromEnterMachineForm,
            Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing,
            Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Standard designer cleanup: the container is disposed only on an explicit Dispose
			// call, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NewMachineWizard_Step9_TypeBoomOff_X_LengthForm";
            this.Text = "NewMachineWizard_Step9_TypeBoomOff_X_LengthForm";
			this.ResumeLayout(false);
		}
		#endregion
	} //end public class NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm : ZalriViaForm

} //end namespace TorlaLin.Forms.Settings.MachineSettings.NewMachine
