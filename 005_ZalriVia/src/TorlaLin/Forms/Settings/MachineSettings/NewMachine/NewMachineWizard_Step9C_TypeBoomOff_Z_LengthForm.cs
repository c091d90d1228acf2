/*
 * Lets the user enter one length value, stored as BoomOff_Z_Length, on a calculator, either as a
 * step of the new-machine wizard or as a single-value edit opened from the wizard summary, the
 * machine editor or the digging warnings. Each of the six constructors records its entry path in
 * ClassCreatedBy, and every later switch branches on it: initial text, labels, button set, back
 * target, forward target and what gets persisted. Constructors 1 and 4 skip the page for setups
 * without a pitch/roll sensor and for WheelLoader and Doser modes, passing straight through
 * GoForwardFromStart without building controls. Pressing Next parses the calculator text and
 * builds the next form, then either stores and shows it when the absolute value is inside the
 * warning range, or hands it to a yes/no confirmation form. Wizard paths keep the value in the
 * shared NewMachineWizard_TemporaryStore; the machine-editor and single-value paths write it
 * through mainMenuForm.ex in StoreValuesToBeStored.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Presentation.Components;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings;
using TorlaLin.Forms.Settings.MachineSettings.EnterMachine;
using TorlaLin.Forms.Settings.MachineSettings.NewMachineDetails;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.Settings.MachineSettings.NewMachineDetails;

namespace TorlaLin.Forms.Settings.MachineSettings.NewMachine
{
    public class NewMachineWizard_Step9C_TypeBoomOff_Z_LengthForm : ZalriViaForm
    {
        /// <summary>
        /// Created in NavigationButtonSettings for every known entry path, whatever the button set
        /// chosen there; its press hands the calculator to StartCentimterCalculator.
        /// </summary>
        Controls.PictureBoxButton CalculatorButton;
        /// <summary>
        /// The form shown after Next, built either by GoForward or by the minus branch of
        /// NextButton_Pressed; it stays null until one of them runs for a matching entry path.
        /// </summary>
        ZalriViaForm NextForm;
        /// <summary>
        /// Lower bound of the range check in NextButton_Pressed, starting at 0 and converted to the
        /// active measuring unit in AddControlsAndCreateObjects; values whose absolute size is
        /// below it trigger the confirmation form.
        /// </summary>
        double dMinValueBeforeWarning;
        /// <summary>
        /// Upper bound of the range check, starting at 1.0 and converted in
        /// AddControlsAndCreateObjects; it is also the signed comparison that sets the
        /// above-maximum flag passed to ValueCorrectYesNoForm.
        /// </summary>
        double dMaxValueBeforeWarning = 1.0;
        /// <summary>
        /// Shared wizard state; null for constructors 3 and 5, so code that reads it must stay on
        /// the wizard and summary paths or check for null as BackButton_Pressed and GoForward do.
        /// </summary>
        private NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStore;
        /// <summary>
        /// Machine whose stored value is read and written; set by constructor 3, or by
        /// AddControlsAndCreateObjects for constructor 5 from the current machine name.
        /// </summary>
        private string sCurrentExcavatorName;
        /// <summary>
        /// Set as the first statement of each constructor, before InitializeComponent, and never
        /// changed afterwards; every switch in the class reads it.
        /// </summary>
        private enumClassCreatedBy ClassCreatedBy;
        /// <summary>
        /// One member per constructor; the 22 member is the summary path that carries
        /// sDiggingWindowToEnter along so the summary can return to the digging warnings flow.
        /// </summary>
        private enum enumClassCreatedBy
        {
            Constructor1_Default,
            Constructor2_AccessedFromNewMachineWizard_Summary,
            Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm,
            Constructor3_AccessedFromEnterMachineForm,
            Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing,
            Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing,
        }
        /// <summary>
        /// Holds the entered text; built in AddControlsAndCreateObjects, or in GoForwardFromStart
        /// when the page is skipped, so GoForward can always read and write calculator.Text.
        /// </summary>
        private Calculator calculator;
        Controls.PictureBoxButton BackButton;
        Controls.PictureBoxButton NextButton;
        Controls.PictureBoxButton DetailsButton;
        /// <summary>
        /// Passed through unchanged to the summary, Step9B and DiggingWarningsForm constructors so
        /// those forms know which digging window to open afterwards.
        /// </summary>
        string sDiggingWindowToEnter;
        /// <summary>
        /// True after the calculator's minus button and false after its plus button; it picks the
        /// illustration and which branch of NextButton_Pressed parses the text.
        /// </summary>
        private bool bMinusButtonPressed;
        private System.ComponentModel.IContainer components;

        #region Constructors
        /// <summary>
        /// Wizard entry: shows the value held in the temporary store, then goes on to the summary
        /// or back to Step9B.
        /// </summary>
        public NewMachineWizard_Step9C_TypeBoomOff_Z_LengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming)

            //Constructor 1, for Wizard
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;

            // InitializeComponent sets the form size and scaling before any control or drawing
            // code touches the form.
            InitializeComponent(); //must be called
            mainMenuForm = mainMenuFormIncoming;
            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;            

            //No pitch and roll sensor=>No tilt measurements=>No z-measurements and no z-length
            if (!UsefulBoolMethods.PitchRollSensorIncluded(mainMenuForm) ||
                mainMenuForm.SelectedMode == GNSSMode.WheelLoader ||
                mainMenuForm.SelectedMode == GNSSMode.DemoWheelLoader ||
                mainMenuForm.SelectedMode == GNSSMode.Doser ||
                mainMenuForm.SelectedMode == GNSSMode.DemoDoser ||
                mainMenuForm.SelectedMode == GNSSMode.DoserWithAntennasOnBackTool ||
                mainMenuForm.SelectedMode == GNSSMode.DoserWithAntennasOnBackToolDemo ||
                mainMenuForm.SelectedMode == GNSSMode.DoserWithAntennasOnRoof ||
                mainMenuForm.SelectedMode == GNSSMode.DoserWithAntennasOnRoofDemo ||
                mainMenuForm.SelectedMode == GNSSMode.DoserWithAntennasOnRoofWithBackTool ||
                mainMenuForm.SelectedMode == GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo
                )
            {
                // The skipped page still has to hand the user to a neighbour form, so it forwards
                // or goes back at once; returning here leaves labels, buttons and the picture
                // uncreated.
                GoForwardFromStart();
                return;
            }

            //else
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Summary edit: the bool only selects this overload; the value is read from and written
        /// back to the temporary store, and Back or Save returns to the summary.
        /// </summary>
        public NewMachineWizard_Step9C_TypeBoomOff_Z_LengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors)

            //Constructor 2, for Wizard Summary form
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary;

            InitializeComponent(); //must be called
            mainMenuForm = mainMenuFormIncoming;
            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Summary edit reached from the digging warnings: the parameter order alone separates this
        /// overload from the others, and sDiggingWindowToEnter is kept for the summary it returns
        /// to.
        /// </summary>
        public NewMachineWizard_Step9C_TypeBoomOff_Z_LengthForm(NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, String sDiggingWindowToEnterIncoming, MainMenuForm mainMenuFormIncoming)

            //Constructor 22, for Wizard Summary form from digginh warning
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm;

            InitializeComponent(); //must be called
            mainMenuForm = mainMenuFormIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Machine-editor entry: no temporary store is given, so the value is read from and written
        /// to the stored machine named by sCurrentExcavatorName.
        /// </summary>
        public NewMachineWizard_Step9C_TypeBoomOff_Z_LengthForm(MainMenuForm mainMenuFormIncoming, string sCurrentExcavatorNameIncoming)

            //Constructor 3, for EnterMachineForm
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm;

            InitializeComponent(); //must be called
            mainMenuForm = mainMenuFormIncoming;
            sCurrentExcavatorName = sCurrentExcavatorNameIncoming;

            AddControlsAndCreateObjects();

        }

        /// <summary>
        /// Wizard started from the digging warnings because a whole machine is missing; it has the
        /// same skip rule as constructor 1 but returns to the Step9B overload that takes
        /// sDiggingWindowToEnter.
        /// </summary>
        public NewMachineWizard_Step9C_TypeBoomOff_Z_LengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)

            //Constructor 4, for DiggingWarningsForm
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing;

            InitializeComponent(); //must be called
            mainMenuForm = mainMenuFormIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

            //No pitch and roll sensor=>No tilt measurements=>No z-measurements and no z-length
            if (!UsefulBoolMethods.PitchRollSensorIncluded(mainMenuForm) ||
                mainMenuForm.SelectedMode == GNSSMode.WheelLoader ||
                mainMenuForm.SelectedMode == GNSSMode.DemoWheelLoader ||
                mainMenuForm.SelectedMode == GNSSMode.Doser ||
                mainMenuForm.SelectedMode == GNSSMode.DemoDoser ||
                mainMenuForm.SelectedMode == GNSSMode.DoserWithAntennasOnBackTool ||
                mainMenuForm.SelectedMode == GNSSMode.DoserWithAntennasOnBackToolDemo ||
                mainMenuForm.SelectedMode == GNSSMode.DoserWithAntennasOnRoofDemo ||
                mainMenuForm.SelectedMode == GNSSMode.DoserWithAntennasOnRoof ||
                mainMenuForm.SelectedMode == GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo ||
                mainMenuForm.SelectedMode == GNSSMode.DoserWithAntennasOnRoofWithBackTool
                )
            {
                GoForwardFromStart();
                return;
            }

            //else
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Single-value fix from the digging warnings: no store and no machine name are passed;
        /// AddControlsAndCreateObjects picks up the current machine name instead.
        /// </summary>
        public NewMachineWizard_Step9C_TypeBoomOff_Z_LengthForm(MainMenuForm mainMenuFormIncoming, bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)

            //Constructor 5, for DiggingWarningsForm
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing;

            InitializeComponent(); //must be called
            mainMenuForm = mainMenuFormIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

            AddControlsAndCreateObjects();
        }
        #endregion

        /// <summary>
        /// Builds the calculator, fills its initial text for the entry path, lays out window,
        /// buttons and illustration, and draws the labels; it assumes ClassCreatedBy and
        /// mainMenuForm are already set by a constructor.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            //
            //General
            //
            try
            {
                //save metric values, measuring units
                dMaxValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMaxValueBeforeWarning);
                // Both warning bounds are passed through Return_Right_MeasUnit here, so the range
                // check in NextButton_Pressed compares the entered number with bounds in the same
                // unit the calculator shows.
                dMinValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMinValueBeforeWarning);

                //Calculator for digits
                if (UsefulBoolMethods.IsHarvester(mainMenuForm.SelectedMode))
                    calculator = mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(this);
                else
                {
                    // The argument after the two flags differs from the one GoForwardFromStart
                    // uses (2 here, 1 there); the decimals count comes from graphicParameters.
                    calculator = new Calculator(this, true, false, 2, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                    // The plus and minus handlers keep bMinusButtonPressed and the illustration in
                    // step with the sign the user picks; DisposeAndClose detaches them again.
                    calculator.PlussButtonPressed += new Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed);
                    calculator.MinusButtonPressed += new Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed);
                }

                //Class creation from differen forms will give unique results:
                switch (ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_Default:
                        // Wizard path: the text comes straight from the temporary store, so
                        // returning to this step shows what was entered before.
                        calculator.Text = newMachineWizard_TemporaryStore.BoomOff_Z_Length;
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        LengthIllustrationPBSettings();
                        break;
                    case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                    case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                        // Both summary paths start from the temporary store value in the same way
                        // as the wizard path.
                        calculator.Text = newMachineWizard_TemporaryStore.BoomOff_Z_Length;
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        LengthIllustrationPBSettings();
                        break;
                    case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                        // Reads the saved number for the named machine and formats it with 3
                        // decimals via ReturnStringWithRightAmountOfDesimals before it goes into
                        // the calculator.
                        calculator.Text = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadBoomOff_ZLength(sCurrentExcavatorName).ToString(), 3);
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        LengthIllustrationPBSettings();
                        break;
                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                        calculator.Text = newMachineWizard_TemporaryStore.BoomOff_Z_Length;
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        LengthIllustrationPBSettings();
                        break;
                    case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                        // No initial text is set on this path; only the machine name is fetched so
                        // StoreValuesToBeStored and later reads target the current machine.
                        sCurrentExcavatorName = mainMenuForm.ex.GetCurrentExcavatorName;
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        LengthIllustrationPBSettings();
                        break;
                    default:
                        // An unknown path gets a calculator and labels but no window settings,
                        // buttons or illustration.
                        break;
                }
                // Drawn after the switch so the labels land on the window that
                // SetStandardWindowSettings prepared.
                LabelSettings();

            }
            catch (OutOfMemoryException ex)
            {
                
                // On an OutOfMemoryException the two message boxes show the exception notice and
                // the managed memory total before collection.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                // Frees the picture box and whichever navigation buttons already exist, then
                // forces a full collection and waits for finalizers before running the whole setup
                // again.
                this.PictureBox_ZalriViaForm.Dispose();
                if(BackButton != null) BackButton.Dispose();
                if (NextButton != null) NextButton.Dispose();
                if(DetailsButton != null) DetailsButton.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();//if for some strange reason the caught OOM exception crashes here => FAIL
                string exceptionContent = ex.ToString();
                // The retry re-enters this method from the top, so the unit conversion and
                // calculator creation run again.
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Detaches the calculator and button handlers, disposes the picture box, calculator and
        /// buttons, then closes the form through UseFulDisposeMethods.CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()
        {
            #region Remove all used items
            // On the skip path from GoForwardFromStart only the calculator has been created, so
            // each disposal and detach is guarded by a null check.
            if (this.PictureBox_ZalriViaForm != null) this.PictureBox_ZalriViaForm.Dispose();
            if (calculator != null) calculator.Dispose();
            if (BackButton != null) BackButton.Dispose();
            if (NextButton != null) NextButton.Dispose();
            if (DetailsButton != null) DetailsButton.Dispose();
            if(calculator != null) calculator.PlussButtonPressed -= new Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed);
            if(calculator != null) calculator.MinusButtonPressed -= new Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed);

            #endregion

            #region Remove all used items

            //stop listen for event
            if (calculator != null) calculator.PlussButtonPressed -= new Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed);
            if (calculator != null) calculator.MinusButtonPressed -= new Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed);

            if (calculator != null) calculator.PlussButtonPressed -= new Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed);
            if (calculator != null) calculator.MinusButtonPressed -= new Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed);

                //stop listen for event
            if (calculator != null) calculator.PlussButtonPressed -= new Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed);
            if (calculator != null) calculator.MinusButtonPressed -= new Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed);

            if (calculator != null) calculator.PlussButtonPressed -= new Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed);
            if (calculator != null) calculator.MinusButtonPressed -= new Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed);

            // The calculator button is detached and disposed only in this second block.
            if (CalculatorButton != null) CalculatorButton.Pressed -= new EventHandler(CalculatorButton_Pressed);
            if (BackButton != null) BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            if (NextButton != null) NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            if (DetailsButton != null) DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed);
            if (BackButton != null) BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            if (NextButton != null) NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            if (DetailsButton != null) DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed);

            //dispose
            if (CalculatorButton != null) CalculatorButton.Dispose();
            if (this.PictureBox_ZalriViaForm != null) this.PictureBox_ZalriViaForm.Dispose();
            if (calculator != null) calculator.Dispose();
            if (BackButton != null) BackButton.Dispose();
            if (NextButton != null) NextButton.Dispose();
            if (DetailsButton != null) DetailsButton.Dispose();
            #endregion

            // Closing comes last so every child object is released before the form itself is
            // disposed.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        #region User Interface Events

        /// <summary>
        /// The form is disabled before the separate calculator opens so it takes no input while the
        /// value is being typed there.
        /// </summary>
        private void CalculatorButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            mainMenuForm.StartCentimterCalculator(this, calculator);
        }

        void calculator_MinusButtonPressed(object sender, EventArgs e)
        {
            // Records the negative sign and redraws so the picture matches the sign the next Next
            // press will use.
            bMinusButtonPressed = true;
            LengthIllustrationPBSettings();
        }

        void calculator_PlussButtonPressed(object sender, EventArgs e)
        {
            // Records the positive sign and redraws the forward illustration.
            bMinusButtonPressed = false;
            LengthIllustrationPBSettings();
        }
        #endregion

        #region GUI settings
        /// <summary>
        /// Draws the sign-dependent sketch onto the form's graphics; harvester modes get a drawn
        /// overlay with red markers, other modes get one of two ready-made forward/backward images.
        /// </summary>
        private void LengthIllustrationPBSettings()
        {
            //for harvesters: show both positive and negative options
            if (UsefulBoolMethods.IsHarvester(mainMenuForm.SelectedMode))
            {

                if (!bMinusButtonPressed)
                {
                    // A fresh bitmap is retrieved, cleared to gray and then overdrawn with a
                    // second retrieved copy, so the picture starts from the base image every time.
                    Bitmap Picture = ImageFileRetriever.HarvesterOffsetFromRotatingBoom();
                    Graphics pictureGraphics = Graphics.FromImage(Picture);
                    pictureGraphics.Clear(Color.Gray);
                    pictureGraphics.DrawImage(ImageFileRetriever.HarvesterOffsetFromRotatingBoom(), 0, 0);

                    // Positive case: the markers stand at x 135 and 215, 80 pixels apart, at
                    // height 100.
                    Point pos_1 = new Point(135, 100);
                    Point pos_2 = new Point(215, 100);

                    // The arrow runs between the two marker points; the two lines span from y
                    // minus 50 to y plus 150, here from 50 to 250.
                    mainMenuForm.gmc.graphBitmapMet.DrawRedArrow(pos_2, pos_1, pictureGraphics);
                    pictureGraphics.DrawLine(new Pen(Color.Red, 2), pos_1.X, pos_1.Y - 50, pos_1.X, pos_1.Y + 150);
                    pictureGraphics.DrawLine(new Pen(Color.Red, 2), pos_2.X, pos_1.Y - 50, pos_2.X, pos_1.Y + 150);

                    // Copies the finished bitmap onto the form graphics, after which both the
                    // bitmap and its Graphics object are disposed.
                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(Picture, this.Graphics_ZalriViaForm);

                    Picture.Dispose();
                    pictureGraphics.Dispose();
                }
                else
                {
                    Bitmap Picture = ImageFileRetriever.HarvesterOffsetFromRotatingBoom();
                    Graphics pictureGraphics = Graphics.FromImage(Picture);
                    pictureGraphics.Clear(Color.Gray);
                    pictureGraphics.DrawImage(ImageFileRetriever.HarvesterOffsetFromRotatingBoom(), 0, 0);

                    // Negative case: markers at x 135 and 155, only 20 pixels apart, at height
                    // 150, so the lines run from y 100 to 300.
                    Point pos_1 = new Point(135, 150);
                    Point pos_2 = new Point(155, 150);

                    mainMenuForm.gmc.graphBitmapMet.DrawRedArrow(pos_2, pos_1, pictureGraphics);
                    pictureGraphics.DrawLine(new Pen(Color.Red, 2), pos_1.X, pos_1.Y - 50, pos_1.X, pos_1.Y + 150);
                    pictureGraphics.DrawLine(new Pen(Color.Red, 2), pos_2.X, pos_1.Y - 50, pos_2.X, pos_1.Y + 150);

                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(Picture, this.Graphics_ZalriViaForm);

                    Picture.Dispose();
                    pictureGraphics.Dispose();
                }
                // Refresh repaints the picture box so the redrawn harvester sketch is shown
                // immediately.
                PictureBox_ZalriViaForm.Refresh();
            }
            else
            {
                // Non-harvester modes switch between the forward and backward images according to
                // the last plus/minus press.
                if (!bMinusButtonPressed)
                    mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ImageFileRetriever.BoomOffset_Forward_Illustration_300x259(), this.Graphics_ZalriViaForm);
                else
                    mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ImageFileRetriever.BoomOffset_Backward_Illustration_300x261(), this.Graphics_ZalriViaForm);
            }
        }

        /// <summary>
        /// Draws the mode/current-machine line, an optional step counter and the instruction text
        /// directly onto the form graphics.
        /// </summary>
        private void LabelSettings()
        {
            #region Display "around current machine"
            // Every known path draws the same mode/current-machine text at the form location
            // offset by the tracking-label margins; only paths 1 and 4 add a step counter.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                    // The counter total grows by one for each articulation flag: neither flag
                    // gives "11/11", boom only or arm only gives "12/12", both give "13/13".
                    if (!newMachineWizard_TemporaryStore.MachineHasArticBoom && !newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        // The counter is right-aligned: its x is the screen width minus the scaled
                        // sum of the side distance and the label width.
                        Graphics_ZalriViaForm.DrawString("11/11",
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                            new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    else if (newMachineWizard_TemporaryStore.MachineHasArticBoom && !newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        Graphics_ZalriViaForm.DrawString("12/12",
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                            new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    else if (!newMachineWizard_TemporaryStore.MachineHasArticBoom && newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        Graphics_ZalriViaForm.DrawString("12/12",
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                            new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    else if (newMachineWizard_TemporaryStore.MachineHasArticBoom && newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        Graphics_ZalriViaForm.DrawString("13/13",
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                            new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    // The digging-warnings wizard path uses the same counter rules as the plain
                    // wizard path.
                    if (!newMachineWizard_TemporaryStore.MachineHasArticBoom && !newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        Graphics_ZalriViaForm.DrawString("11/11",
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                            new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    else if (newMachineWizard_TemporaryStore.MachineHasArticBoom && !newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        Graphics_ZalriViaForm.DrawString("12/12",
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                            new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    else if (!newMachineWizard_TemporaryStore.MachineHasArticBoom && newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        Graphics_ZalriViaForm.DrawString("12/12",
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                            new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    else if (newMachineWizard_TemporaryStore.MachineHasArticBoom && newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        Graphics_ZalriViaForm.DrawString("13/13",
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                            new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    break;
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                default:
                    break;
            }
            #endregion

            // The instruction text sits in a rectangle whose top is the tracking-label height plus
            // its top distance plus the gap to the instruction label, all scaled to the screen
            // size.
            this.Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_LengthBoomOff_Z,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
                        mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                        mainMenuForm.graphicParameters.FormTrackingLabelHeight +
                            mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop +
                                mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                            mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                            mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
        }

        /// <summary>
        /// Creates the navigation buttons and attaches their handlers; the set depends on whether
        /// the form is a wizard step or a single-value edit.
        /// </summary>
        private void NavigationButtonSettings()
        {
            Rectangle BackButtonRectangle = new Rectangle(
                                                    this.Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                                                    this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                                                    mainMenuForm.graphicParameters.MenuBackButtonWidth,
                                                    mainMenuForm.graphicParameters.MenuBackButtonHeight);
            Rectangle NextButtonRectangle = new Rectangle(
                                    BackButtonRectangle.X + BackButtonRectangle.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                                    BackButtonRectangle.Y,
                                    mainMenuForm.graphicParameters.SelectButtonWidth,
                                    mainMenuForm.graphicParameters.SelectButtonHeight);
            Rectangle CalculatorButtonRectangle = new Rectangle(
                                    NextButtonRectangle.X + NextButtonRectangle.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                                    NextButtonRectangle.Y,
                                    mainMenuForm.graphicParameters.SelectButtonWidth,
                                    mainMenuForm.graphicParameters.SelectButtonHeight);
            Rectangle DetailsButtonRectangle = new Rectangle(
                                    CalculatorButtonRectangle.X + CalculatorButtonRectangle.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                                    CalculatorButtonRectangle.Y,
                                    mainMenuForm.graphicParameters.SelectButtonWidth,
                                    mainMenuForm.graphicParameters.SelectButtonHeight);

            // The calculator button is created first, before the switch, so every known path has
            // it.
            CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(
                                    mainMenuForm,
                                    this);
            CalculatorButton.Pressed += CalculatorButton_Pressed;

            switch (ClassCreatedBy)
            {
                // Wizard paths get Back and Next buttons that continue the step sequence.
                case enumClassCreatedBy.Constructor1_Default:
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                    this.BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(
                                            mainMenuForm,
                                            this);
                    this.BackButton.Pressed += BackButton_Pressed;
                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(
                                           mainMenuForm,
                                           this);
                    NextButton.Pressed += NextButton_Pressed;

                    DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(
                                            mainMenuForm,
                                            this);

                    DetailsButton.Pressed += DetailsButton_Pressed;
                    break;
                // Edit paths get Cancel in the Back slot and Save in the Next slot; both still run
                // BackButton_Pressed and NextButton_Pressed.
                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    this.BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(
                            mainMenuForm,
                            this);
                    this.BackButton.Pressed += BackButton_Pressed;
                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(
                                           mainMenuForm,
                                           this,
                                           TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
                    NextButton.Pressed += NextButton_Pressed;
                    this.DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(
                                            mainMenuForm,
                                            this);
                    this.DetailsButton.Pressed += DetailsButton_Pressed;
                    break;
                // An unknown path leaves Back, Next and Details null; only the calculator button
                // exists.
                default:
                    break;
            }
        }
        #endregion

        #region Go forward and go back
        /// <summary>
        /// Runs from constructors 1 and 4 when the page is skipped: it goes back if the store says
        /// the user is moving backwards, otherwise forward, without showing this form.
        /// </summary>
        private void GoForwardFromStart()
        {
            // A calculator is needed even on the skip path because GoForward reads and writes
            // calculator.Text.
            calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);

            if (newMachineWizard_TemporaryStore.bGoingBack)
            {
                // GoBack opens the previous form and disposes this one itself.
                GoBack();
            }
            else
            {
                // GoForward sets NextForm for paths 1 and 4, the only paths that reach here, so it
                // can be shown directly; no range check or StoreValuesToBeStored runs on this
                // path.
                GoForward();
                NextForm.Visible = true;
                NextForm.Activate();
                DisposeAndClose();
            }
        }

        /// <summary>
        /// Leaves the page without storing the entered text; a null store (constructors 3 and 5)
        /// just skips the flag.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            if (newMachineWizard_TemporaryStore != null)
            {
                // GoForwardFromStart on a skipped page reads this flag to decide its direction,
                // and GoForward resets it to false.
                newMachineWizard_TemporaryStore.bGoingBack = true;
            }
            GoBack();
        }

        /// <summary>
        /// Opens the form that preceded this one for the current entry path, then disposes this
        /// form.
        /// </summary>
        void GoBack()
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    // Wizard path returns to the Y-length step using its plain wizard constructor.
                    new NewMachineWizard_Step9B_TypeBoomOff_Y_LengthForm(
                        mainMenuForm,
                        newMachineWizard_TemporaryStore)
                    { Visible = true }.Activate();
                    break;
                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                    // Returns to the summary, passing 13 as its third argument.
                    new NewMachineWizard_Summary(
                        mainMenuForm,
                        newMachineWizard_TemporaryStore,
                        13)
                    { Visible = true }.Activate();

                    break;
                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                    new NewMachineWizard_Summary(
                        newMachineWizard_TemporaryStore,
                        sDiggingWindowToEnter,
                        13,
                        mainMenuForm)
                    { Visible = true }.Activate();
                    break;
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    // Returns to the machine editor for the same machine, with the same arguments
                    // the Next path uses.
                    new EnterMachineForm(
                        mainMenuForm,
                        sCurrentExcavatorName,
                        13,
                        true)
                    { Visible = true }.Activate();
                    break;
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                    // Returns to the Y-length step through its digging-warnings overload, keeping
                    // sDiggingWindowToEnter.
                    NewMachineWizard_Step9B_TypeBoomOff_Y_LengthForm meas = new NewMachineWizard_Step9B_TypeBoomOff_Y_LengthForm(
                                                                            mainMenuForm,
                                                                            newMachineWizard_TemporaryStore,
                                                                            false,
                                                                            sDiggingWindowToEnter)
                    { Visible = true };
                    meas.Activate();
                    break;
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:

                    // A new DiggingWarningsForm is built with a fresh
                    // CheckExcavatorSettingsOKBeforeDigging result; showing it is wrapped so a
                    // failure there does not stop this form from closing.
                    DiggingWarningsForm form = new DiggingWarningsForm(
                        mainMenuForm,
                        mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm),
                        sDiggingWindowToEnter);
                    try
                    {
                        form.Visible = true;
                        form.Activate();
                    }
                    catch //may have been visited before, exception if still visible
                    {

                    }
                    break;
                default:
                    break;
            }

            // Runs for every path, including the unknown default, so this form is always released
            // on Back.
            DisposeAndClose();
        }

        /// <summary>
        /// Parses the entry, builds the next form, then either stores the value and moves on or
        /// asks for confirmation when the value is outside the warning range.
        /// </summary>
        void NextButton_Pressed(object sender, EventArgs e)
        {
            // Stays 0 whenever the text is too short to parse, and 0 then goes into the range
            // check.
            double dCalculatorValue = 0;
            //fix standard response if no value is entered
            if (calculator.EnteredNumberIsZero)
            {
                // An entry the calculator reports as zero is normalised to "0" so the length
                // checks below accept it and the parse gives 0.
                calculator.Text = "0";
            }
            if (!bMinusButtonPressed)
            {
                // The plus branch needs one character; GoForward then builds NextForm and, on the
                // wizard paths, writes the text into the temporary store before the range check.
                if (calculator.Text.Length >= 1)
                {
                    dCalculatorValue = ZalriVia.ZalriVia_ConvertClass.ToDouble(calculator.Text);
                    GoForward();
                }
            }
            else
            {
                // The minus branch needs at least two characters of text or a zero entry, where
                // the plus branch needs one. With fewer, nothing is parsed, dCalculatorValue stays 0 and NextForm
                // is not assigned in this call. This branch assigns NextForm through its own
                // switch instead of GoForward, so it skips GoForward's dozer reset and the
                // bGoingBack reset.
                if (calculator.Text.Length >= 2 || calculator.EnteredNumberIsZero)
                {
                    // Same per-path targets and temporary-store writes as GoForward, repeated here
                    // for the negative-sign case.
                    dCalculatorValue = ZalriVia.ZalriVia_ConvertClass.ToDouble(calculator.Text);
                    switch (ClassCreatedBy)
                    {
                        case enumClassCreatedBy.Constructor1_Default:
                            newMachineWizard_TemporaryStore.BoomOff_Z_Length = calculator.Text;

                            // Wizard path goes to the summary with 0 as its third argument.
                            NextForm = new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, 0);

                            break;
                        case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                            newMachineWizard_TemporaryStore.BoomOff_Z_Length = calculator.Text;

                            NextForm = new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, 13);

                            break;
                        case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                            newMachineWizard_TemporaryStore.BoomOff_Z_Length = calculator.Text;

                            NextForm = new NewMachineWizard_Summary(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, 13, mainMenuForm);

                            break;
                        case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                            // The editor path writes nothing here; StoreValuesToBeStored saves the
                            // value after the range check passes.
                            NextForm = new EnterMachineForm(
                                            mainMenuForm,
                                            sCurrentExcavatorName, 13,
                                            true);
                            break;
                        case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                            newMachineWizard_TemporaryStore.BoomOff_Z_Length = calculator.Text;

                            NextForm = new NewMachineWizard_Summary(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, 0, mainMenuForm);

                            break;
                        case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                            // The warnings form is built with a check result taken now, before
                            // StoreValuesToBeStored writes the value; NextForm.UpdateValues is
                            // called after the write.
                            NextForm = new DiggingWarningsForm(
                                mainMenuForm,
                                   mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm),
                                sDiggingWindowToEnter);
                            break;
                        default:
                            break;
                    }
                }
            }

            //value is correct
            if ((Math.Abs(dCalculatorValue) <= Math.Abs(dMaxValueBeforeWarning)) && (Math.Abs(dMinValueBeforeWarning) <= Math.Abs(dCalculatorValue)))
            {
                // Reached when the absolute value is between the absolute bounds; with bounds 0
                // and 1.0, an entry of -0.4 passes because 0 ≤ 0.4 ≤ 1.0.
                StoreValuesToBeStored();

                try
                {
                    // UpdateValues lets the next form refresh after the write above; any failure
                    // while showing it is swallowed and this form is still disposed.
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
                //invalid value found

                try
                {
                    // Out of range, for example 1.5 or -1.5 against a bound of 1.0: the next form
                    // is hidden and this form stays open for the confirmation dialog.
                    NextForm.Visible = false;
                }
                catch
                {

                }
                //prompt user for confirmation
                new ValueCorrectYesNoForm(
                        this,
                        NextForm,
                        dCalculatorValue > dMaxValueBeforeWarning,
                        mainMenuForm)
                { Visible = true }.Activate();

            }
        }

        /// <summary>
        /// Builds NextForm for the current entry path and copies the calculator text into the
        /// temporary store on the wizard and summary paths.
        /// </summary>
        private void GoForward()
        {
            GNSSMode OriginalMode;

            OriginalMode = mainMenuForm.SelectedMode;
            // Doser modes always store "0"; these modes skip the page in constructors 1 and 4, so
            // this matters on the summary, editor and single-value paths.
            if (OriginalMode == GNSSMode.Doser ||
               OriginalMode == GNSSMode.DemoDoser ||
               OriginalMode == GNSSMode.DoserWithAntennasOnBackTool ||
               OriginalMode == GNSSMode.DoserWithAntennasOnBackToolDemo ||
               OriginalMode == GNSSMode.DoserWithAntennasOnRoof ||
               OriginalMode == GNSSMode.DoserWithAntennasOnRoofDemo ||
               OriginalMode == GNSSMode.DoserWithAntennasOnRoofWithBackTool ||
               OriginalMode == GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo)
            {
                calculator.Text = "0";
            }

            if (newMachineWizard_TemporaryStore != null)
            {
                // Clears the backwards flag so later skipped pages move forward again.
                newMachineWizard_TemporaryStore.bGoingBack = false;
            }
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:

                    // The temporary store gets the raw calculator text, not the parsed number.
                    newMachineWizard_TemporaryStore.BoomOff_Z_Length = calculator.Text;

                    NextForm = new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, 0);

                    break;
                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                    newMachineWizard_TemporaryStore.BoomOff_Z_Length = calculator.Text;

                    NextForm = new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, 13);

                    break;
                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                    newMachineWizard_TemporaryStore.BoomOff_Z_Length = calculator.Text;

                    NextForm = new NewMachineWizard_Summary(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, 13, mainMenuForm);

                    break;
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    // The editor path writes nothing to storage here; StoreValuesToBeStored does
                    // it after the range check.
                    NextForm = new EnterMachineForm(
                                    mainMenuForm,
                                    sCurrentExcavatorName, 13,
                                    true);
                    break;
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                    newMachineWizard_TemporaryStore.BoomOff_Z_Length = calculator.Text;

                    // Digging-warnings wizard path goes to the summary overload that keeps
                    // sDiggingWindowToEnter, with 0 as the step argument.
                    NextForm = new NewMachineWizard_Summary(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, 0, mainMenuForm);

                    break;
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    // The single-value path goes back to a new DiggingWarningsForm built from a
                    // fresh settings check.
                    NextForm = new DiggingWarningsForm(
                        mainMenuForm,
                          mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm),
                        sDiggingWindowToEnter);
                    break;
                default:
                    break;
            }
        }

        void DetailsButton_Pressed(object sender, EventArgs e)
        {
            // This form is disabled while the details form, which receives a reference to it, is
            // open.
            this.Enabled = false;
            new BoomOff_Z_DetailsForm(
                mainMenuForm,
                this,
                "")
                { Visible = true }.Activate();
        }

        #endregion

        /// <summary>
        /// Persists the value for the two paths that edit a stored machine directly; wizard and
        /// summary paths rely on the temporary store written in GoForward or the minus branch.
        /// </summary>
        public override void StoreValuesToBeStored()
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    // Writes the raw calculator text for the machine named when the editor opened
                    // this form.
                    mainMenuForm.ex.WriteBoomOff_ZLength(sCurrentExcavatorName, calculator.Text);
                    break;
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    // Looks up the current machine name again rather than using the field set in
                    // AddControlsAndCreateObjects.
                    mainMenuForm.ex.WriteBoomOff_ZLength(mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on the managed path; the base form releases
            // the rest.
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
            this.SuspendLayout();
            // 
            // autoScaleDimensions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NewMachineWizard_Step11_TypeBoomOff_Z_LengthForm";
            this.Text = "NewMachineWizard_Step11_TypeBoomOff_Z_LengthForm";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
