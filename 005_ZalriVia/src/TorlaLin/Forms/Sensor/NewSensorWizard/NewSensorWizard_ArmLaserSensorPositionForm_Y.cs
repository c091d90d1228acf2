/*
 * Collects the second distance for an arm laser sensor through a calculator, showing a plus or a
 * minus picture depending on which sign button the calculator last raised. The constructor that
 * was used is recorded in ClassCreatedBy, and that value then picks the step label, the kind of
 * Back and Next buttons, where Back goes, and how Next saves the value and which form opens next.
 * On Next the value is written through mainMenuForm.ex for the current excavator, and in the
 * wizard paths it also goes into the shared NewSensorWizard_TemporaryStore before the uncalibrated
 * sensor is saved. Every navigation shows the next form first and only then calls DisposeAndClose
 * on this one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.Sensor;
using ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard;

namespace TorlaLin.Forms.Sensor.NewSensorWizard
{
    /// <summary>
    /// Holds a PictureBox Control created in code, PictureBox_ZalriViaForm
    /// </summary>
	public class NewSensorWizard_ArmLaserSensorPositionForm_Y : ZalriViaForm
	{

        #region NewSensorWizard_ArmLaserSensorPositionForm Controls/Objects and Constructors
        /// <summary>
        /// Records which caller created the form. Each constructor sets exactly one of these
        /// values, and LabelSettings, ButtonSettings, BackButton_Pressed and NextButton_Pressed all
        /// switch on it.
        /// </summary>
        enum enumClassCreatedBy { Constructor1_Step1_SensorTypeForm, Constructor2_ReplaceExistingSensorForm, Constructor3_EnterSensorForm, FromDigWarnFormWizard, FromDigWarnFormSingleValue };
        /// <summary>
        /// Set in every constructor before AddControlsAndCreateObjects runs, because that method
        /// reads it through ButtonSettings and LabelSettings.
        /// </summary>
        private NewSensorWizard_ArmLaserSensorPositionForm_Y.enumClassCreatedBy ClassCreatedBy;

        /// <summary>
        /// Created in every path by ButtonSettings. Pressing it hands the calculator to
        /// mainMenuForm for input.
        /// </summary>
        private PictureBoxButton CalculatorButton;
        /// <summary>
        /// The picture drawn under the calculator. It starts as the plus image and is swapped by
        /// the plus and minus handlers.
        /// </summary>
        private Bitmap MessageBitmap;

        /// <summary>
        /// Holds the entered distance in its Text property. NextButton_Pressed reads that Text to
        /// save the value.
        /// </summary>
        private ZalriVia.GraphicClasses.Calculator calculator;

        /// <summary>
        /// Only constructors 1, 2 and 4 set this. For constructors 3 and 5 it stays null, and none
        /// of their Back or Next paths read it.
        /// </summary>
        private NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStore;

        private PictureBoxButton NextButton;
        private PictureBoxButton BackButton;
        private PictureBoxButton DetailsButton;

        private IContainer components;

        
        // Constructor1
        public NewSensorWizard_ArmLaserSensorPositionForm_Y(MainMenu.MainMenuForm mainMenuFormIncoming, NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStoreIncoming)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            // Constructor 1 is the normal new-sensor wizard path: Next stores the sensor and opens
            // SensorSettingsForm.
            ClassCreatedBy = enumClassCreatedBy.Constructor1_Step1_SensorTypeForm;
            mainMenuForm = mainMenuFormIncoming;
            newSensorWizard_TemporaryStore = newSensorWizard_TemporaryStoreIncoming;
            // mainMenuForm has to be assigned before this call, because
            // AddControlsAndCreateObjects dereferences it right away.
            AddControlsAndCreateObjects();
        }

        // Constructor2
        public NewSensorWizard_ArmLaserSensorPositionForm_Y(MainMenu.MainMenuForm mainMenuFormIncoming, NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStoreIncoming, bool bDummyBool)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            // The bool parameter is never read; it only lets this overload be chosen for the
            // replace-existing-sensor path.
            ClassCreatedBy = enumClassCreatedBy.Constructor2_ReplaceExistingSensorForm;
            mainMenuForm = mainMenuFormIncoming;
            newSensorWizard_TemporaryStore = newSensorWizard_TemporaryStoreIncoming;
            // Same setup as constructor 1. The replace path differs only in where Back and Next
            // lead.
            AddControlsAndCreateObjects();
        }

        // Constructor3
        public NewSensorWizard_ArmLaserSensorPositionForm_Y(MainMenu.MainMenuForm mainMenuFormIncoming)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            // Constructor 3 takes no temporary store. Next writes the calculator text straight
            // through mainMenuForm.ex and returns to EnterSensorForm.
            ClassCreatedBy = enumClassCreatedBy.Constructor3_EnterSensorForm;
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }

        // Constructor4
        public NewSensorWizard_ArmLaserSensorPositionForm_Y(MainMenu.MainMenuForm mainMenuFormIncoming, NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStoreIncoming, string sDummyString)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            // The string parameter is never read; it only selects this overload for the wizard
            // that was started from the digging warnings.
            ClassCreatedBy = enumClassCreatedBy.FromDigWarnFormWizard;
            mainMenuForm = mainMenuFormIncoming;
            newSensorWizard_TemporaryStore = newSensorWizard_TemporaryStoreIncoming;
            AddControlsAndCreateObjects();
        }

        // Constructor5
        public NewSensorWizard_ArmLaserSensorPositionForm_Y(MainMenu.MainMenuForm mainMenuFormIncoming, string sDummy)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            // The string parameter only selects this overload. This single-value path edits just
            // the second distance and then returns to the digging warnings.
            ClassCreatedBy = enumClassCreatedBy.FromDigWarnFormSingleValue;
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Builds the picture, the calculator, the buttons and the labels, and subscribes to the
        /// calculator's sign events. ClassCreatedBy and mainMenuForm must already be set.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // The plus image is loaded first, which matches the initial value true of
                // bPositvie.
                MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.ArmLaser_Ctrl_X_Pluss_ZoomIn_512x400();
                // The calculator is built with this form, mainMenuForm, and the number of decimals
                // that graphicParameters sets for machine measurements.
                calculator = new ZalriVia.GraphicClasses.Calculator(this as ZalriViaForm, true, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                
                // Pre-fills the calculator with the second distance already saved for the current
                // excavator, but only when its stored flag is set. The value is passed through the
                // helper with 3 as the decimal count.
                if (mainMenuForm.ex.ReadLaserSensor_SecondDistanceValuesStored(mainMenuForm.ex.GetCurrentExcavatorName))
                {
                    calculator.Text = ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                        mainMenuForm.ex.ReadLaserSensor_SecondDistance(mainMenuForm.ex.GetCurrentExcavatorName).ToString(), 3);
                }
                else
                {
                    // With no saved value the calculator starts empty.
                    calculator.Text = "";
                }

                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this as ZalriViaForm);

                
                // Buttons come before labels here. DrawPicture below also calls LabelSettings
                // again, so the labels are drawn once more together with the picture.
                ButtonSettings();
                LabelSettings();

                // These subscriptions are removed again in DisposeAndClose.
                calculator.MinusButtonPressed += calculator_MinusButtonPressed;
                calculator.PlussButtonPressed += calculator_PlussButtonPressed;
                
                // The first drawing of the picture, once all controls exist.
                DrawPicture();
            }
            catch (OutOfMemoryException convEx)
            {
                // On OutOfMemoryException the method reports memory use, disposes the picture box,
                // forces a collection, waits for finalizers and then calls itself again. It has no
                // retry count, so a repeated failure repeats the whole cycle.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                convEx.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// True after the calculator raises PlussButtonPressed and false after MinusButtonPressed.
        /// DetailsButton_Pressed passes it to the details form.
        /// </summary>
        private bool bPositvie = true;
        /// <summary>
        /// Switches to the plus picture and redraws it.
        /// </summary>
        private void calculator_PlussButtonPressed(object sender, EventArgs e)
        {
            bPositvie = true;
            MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.ArmLaser_Ctrl_X_Pluss_ZoomIn_512x400();
            DrawPicture();
        }

        /// <summary>
        /// Switches to the minus picture and redraws it.
        /// </summary>
        private void calculator_MinusButtonPressed(object sender, EventArgs e)
        {
            bPositvie = false;
            MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.ArmLaser_Ctrl_X_Minus_ZoomIn_512x400();
            DrawPicture();
        }


        /// <summary>
        /// Disposes the controls and the bitmap, removes the event subscriptions and closes the
        /// form through the shared helper. Every step is guarded by a null check, so it can be
        /// called whether or not AddControlsAndCreateObjects got as far as creating each member.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (DetailsButton != null) { DetailsButton.Dispose(); }
            if (calculator != null) { calculator.Dispose(); }
            if (MessageBitmap != null) { MessageBitmap.Dispose(); }
            if(calculator != null){calculator.MinusButtonPressed -= calculator_MinusButtonPressed;}
            if(calculator != null){calculator.PlussButtonPressed -= calculator_PlussButtonPressed;}
            if (CalculatorButton != null) { CalculatorButton.Pressed -= CalculatorButton_Pressed; }
            if (BackButton != null) { BackButton.Pressed -= BackButton_Pressed; }
            if (NextButton != null) { NextButton.Pressed -= NextButton_Pressed; }
            if (BackButton != null) { BackButton.Pressed -= BackButton_Pressed; }
            if (NextButton != null) { NextButton.Pressed -= NextButton_Pressed; }
            if (DetailsButton != null) { DetailsButton.Pressed -= DetailsButton_Pressed; }
            if (CalculatorButton != null) { CalculatorButton.Dispose(); }
            if (MessageBitmap != null) { MessageBitmap.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (DetailsButton != null) { DetailsButton.Dispose(); }
            if (calculator != null) { calculator.Dispose(); }
            // The shared helper closes and disposes the form itself. It is called last, after
            // every member has been handled.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion NewSensorWizard_ArmLaserSensorPositionForm Controls/Objects and Constructors

        #region Visual Appearance
        /// <summary>
        /// Draws directly onto Graphics_ZalriViaForm rather than creating label controls. It draws
        /// the current machine mode at the top left, an optional step counter, and the instruction
        /// text in a scaled rectangle below the tracking label.
        /// </summary>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                ZalriVia.SizeAndLocationClass.AdjustToScreenSize(DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                (Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide),
                (Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));

            // Only the wizard paths show a step counter. Constructors 1 and 4 show "2/4",
            // constructor 2 shows "3/5", and constructors 3 and 5 match no case, so they draw no
            // counter.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Step1_SensorTypeForm:
                case enumClassCreatedBy.FromDigWarnFormWizard:
                    // The X position is measured from the right edge: screen width minus the
                    // scaled sum of the label's side distance and its width, so the label's right
                    // edge sits that side distance from the screen edge.
                    Graphics_ZalriViaForm.DrawString("2/4", ZalriVia.SizeAndLocationClass.AdjustToScreenSize(DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        (mainMenuForm.ComputerScreenResolution.Width - ZalriVia.SizeAndLocationClass.AdjustToScreenSize(
                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
                            mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)),
                        (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop));
                    break;

                case enumClassCreatedBy.Constructor2_ReplaceExistingSensorForm:
                    Graphics_ZalriViaForm.DrawString("3/5", ZalriVia.SizeAndLocationClass.AdjustToScreenSize(DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        (mainMenuForm.ComputerScreenResolution.Width - ZalriVia.SizeAndLocationClass.AdjustToScreenSize(
                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
                            mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)),
                        (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop));
                    break;
            }

            //row2
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Sensor_ArmLaserSensorPostito__SecondLength,
                 ZalriVia.SizeAndLocationClass.AdjustToScreenSize(DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_20f),
                 new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                 ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                     (mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel), mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
              
        }

        private void ButtonSettings()
        {
            Rectangle Rect_Button1 = new Rectangle(
            (Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide),
            (Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height -
            mainMenuForm.graphicParameters.MenuBackButtonHeight -
            mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom),
            mainMenuForm.graphicParameters.MenuBackButtonWidth,
            mainMenuForm.graphicParameters.MenuBackButtonHeight);

            Rectangle rect_Button2 = new Rectangle((Rect_Button1.X + Rect_Button1.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons),
                                                    Rect_Button1.Y,
                                                    mainMenuForm.graphicParameters.SelectButtonWidth,
                                                    mainMenuForm.graphicParameters.SelectButtonHeight);

            Rectangle rect_Button3 = new Rectangle((rect_Button2.X + rect_Button2.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons),
                                                    rect_Button2.Y,
                                                    mainMenuForm.graphicParameters.SelectButtonWidth,
                                                    mainMenuForm.graphicParameters.SelectButtonHeight);

            Rectangle rect_Button4 = new Rectangle((rect_Button3.X + rect_Button3.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons),
                                                    rect_Button3.Y,
                                                    mainMenuForm.graphicParameters.SelectButtonWidth,
                                                    mainMenuForm.graphicParameters.SelectButtonHeight);

            // The calculator button is created whatever the creator. Only Back and Next depend on
            // ClassCreatedBy.
            CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
            CalculatorButton.Pressed += new EventHandler(CalculatorButton_Pressed);

            // Wizard paths get the wizard Back and Next buttons. Standalone edits get a regular
            // Back button and a calculator Save button. The Save button is still stored in
            // NextButton, so NextButton_Pressed serves both kinds.
            switch (ClassCreatedBy)
            {
                    case enumClassCreatedBy.Constructor1_Step1_SensorTypeForm:
                    case enumClassCreatedBy.Constructor2_ReplaceExistingSensorForm:
                    case enumClassCreatedBy.FromDigWarnFormWizard:
                        BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this as ZalriViaForm);
                        BackButton.Pressed += new EventHandler(BackButton_Pressed);

                        NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                        NextButton.Pressed += new EventHandler(NextButton_Pressed);
                    break;

                    case enumClassCreatedBy.Constructor3_EnterSensorForm:
                    case enumClassCreatedBy.FromDigWarnFormSingleValue:
                        BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                        BackButton.Pressed += new EventHandler(BackButton_Pressed);

                        NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
                        NextButton.Pressed += new EventHandler(NextButton_Pressed);
                    break;
            }
            // The details button is added in every path.
            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
            DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);
        }
        #endregion Visual Appearance


        #region Button Events and Sequence
        /// <summary>
        /// Disables this form before passing it and the calculator to mainMenuForm's calculator.
        /// Nothing in this form turns Enabled back on.
        /// </summary>
        private void CalculatorButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            mainMenuForm.StartCentimterCalculator(this, calculator);
        }
        /// <summary>
        /// Opens the second-length details window with the current sign, so it matches the plus or
        /// minus picture shown here. This form is disabled but stays open.
        /// </summary>
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            DetailWindows.SecondLaserLengthDetailsForm secondLaserLengthDetailsForm = new DetailWindows.SecondLaserLengthDetailsForm(mainMenuForm, this, "", bPositvie);
            secondLaserLengthDetailsForm.Visible = true;
            secondLaserLengthDetailsForm.Activate();
        }
        /// <summary>
        /// Goes back according to the creator. Wizard paths rebuild the X form with the same
        /// temporary store and the matching overload, so the earlier entries are kept. Constructor
        /// 3 returns to EnterSensorForm for the arm laser sensor, and constructor 5 returns to the
        /// digging warnings. Nothing is saved on Back.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            switch(ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Step1_SensorTypeForm:
                    // Although the variable is named _Y, it holds the X form, which is the
                    // previous wizard step. The two-argument overload matches constructor 1.
                    NewSensorWizard_ArmLaserSensorPositionForm_X newSensorWizard_ArmLaserSensorPositionForm_Y = new NewSensorWizard_ArmLaserSensorPositionForm_X(mainMenuForm, newSensorWizard_TemporaryStore);
                    newSensorWizard_ArmLaserSensorPositionForm_Y.Visible = true;
                    newSensorWizard_ArmLaserSensorPositionForm_Y.Activate();
                    DisposeAndClose();
                    break;

                case enumClassCreatedBy.Constructor2_ReplaceExistingSensorForm:
                    // The bool overload of the X form is used here, which keeps the
                    // replace-existing-sensor path on the way back.
                    NewSensorWizard_ArmLaserSensorPositionForm_X newSensorWizard_ArmLaserSensorPositionForm_YZ = new NewSensorWizard_ArmLaserSensorPositionForm_X(mainMenuForm, newSensorWizard_TemporaryStore, false);
                    newSensorWizard_ArmLaserSensorPositionForm_YZ.Activate();
                    newSensorWizard_ArmLaserSensorPositionForm_YZ.Visible = true;
                    DisposeAndClose();
                    break;

                
                // A standalone edit begun from EnterSensorForm returns there for the arm laser
                // sensor type.
                case enumClassCreatedBy.Constructor3_EnterSensorForm:
                    EnterSensor.EnterSensorForm enterSensorForm = new EnterSensor.EnterSensorForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.ArmLaserSensor);
                    enterSensorForm.Visible = true;
                    enterSensorForm.Activate();
                    DisposeAndClose();
                    break;

                case enumClassCreatedBy.FromDigWarnFormSingleValue:
                    // The settings check runs when the warnings form is built. Any exception from
                    // showing that form is swallowed, and this form closes either way.
                    Digging.DiggingWarningsForm diggingWarningsForm = new Digging.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");

                    try
                    {
                        diggingWarningsForm.Visible = true;
                        diggingWarningsForm.Activate();
                    }
                    catch
                    {
                    }
                    DisposeAndClose();
                    break;


                // The string overload of the X form keeps the path that started from the digging
                // warnings.
                case enumClassCreatedBy.FromDigWarnFormWizard:
                    NewSensorWizard_ArmLaserSensorPositionForm_X newSensorWizard_ArmLaserSensorPositionForm_X =
                        new NewSensorWizard_ArmLaserSensorPositionForm_X(mainMenuForm, newSensorWizard_TemporaryStore, "");

                    newSensorWizard_ArmLaserSensorPositionForm_X.Visible = true;
                    newSensorWizard_ArmLaserSensorPositionForm_X.Activate();

                    DisposeAndClose();
                    break;
            }
        }
        /// <summary>
        /// Saves the entered distance and moves on. The form is disabled first so it cannot take
        /// more presses while the next form is being opened.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;

            // When the calculator reports a zero entry, its text is replaced with "0", so the
            // conversion and the writes below get a plain zero.
            if (calculator.EnteredNumberIsZero)
            {
                calculator.Text = "0";
            }

            switch (ClassCreatedBy)
            {
                // Sets both stored flags, puts the converted value into the store, then writes
                // both distances for the current excavator. FirstDistance is written from the
                // store as it came from the earlier step. Both branches of the existence check
                // call the same method.
                case enumClassCreatedBy.Constructor1_Step1_SensorTypeForm: // General scenario 1
                    mainMenuForm.ex.WriteLaserSensor_FirstDistanceValuesStored(true);
                    mainMenuForm.ex.WriteLaserSensor_SecondDistanceValuesStored(mainMenuForm.ex.GetCurrentExcavatorName, true);
                    // The conversion has to come before the writes, because
                    // WriteLaserSensor_SecondDistance takes the store's Single value formatted
                    // with ToString, not the raw calculator text.
                    newSensorWizard_TemporaryStore.SecondDistance = ZalriVia.ZalriVia_ConvertClass.ToSingle(calculator.Text);

                    mainMenuForm.ex.WriteLaserSensor_FirstDistance(mainMenuForm.ex.GetCurrentExcavatorName, newSensorWizard_TemporaryStore.FirstDistance.ToString());
                    mainMenuForm.ex.WriteLaserSensor_SecondDistance(mainMenuForm.ex.GetCurrentExcavatorName, newSensorWizard_TemporaryStore.SecondDistance.ToString());

                    if (mainMenuForm.ex.DoesSensorAlreadyExistInExcavator(newSensorWizard_TemporaryStore.SensorName))
                    {
                        // the sensor name might be altered by mainMenuForm.StoreUncalibratedSensorToHardDisk since newSensorWizard_TemporaryStore.SensorName might already exist
                        WindowToGoToInThisInstance();
                    }
                    else
                    {
                        WindowToGoToInThisInstance();
                    }
                    break;

                
                // Performs the same writes as the first scenario, then both branches go to
                // ToTdoInCase2, which stores the sensor and opens SensorSettingsForm.
                case enumClassCreatedBy.Constructor2_ReplaceExistingSensorForm: // General scenario 2
                    mainMenuForm.ex.WriteLaserSensor_FirstDistanceValuesStored(true);
                    mainMenuForm.ex.WriteLaserSensor_SecondDistanceValuesStored(mainMenuForm.ex.GetCurrentExcavatorName, true);
                    newSensorWizard_TemporaryStore.SecondDistance = ZalriVia.ZalriVia_ConvertClass.ToSingle(calculator.Text);

                    mainMenuForm.ex.WriteLaserSensor_FirstDistance(mainMenuForm.ex.GetCurrentExcavatorName, newSensorWizard_TemporaryStore.FirstDistance.ToString());
                    mainMenuForm.ex.WriteLaserSensor_SecondDistance(mainMenuForm.ex.GetCurrentExcavatorName, newSensorWizard_TemporaryStore.SecondDistance.ToString());

                    if (mainMenuForm.ex.DoesSensorAlreadyExistInExcavator(newSensorWizard_TemporaryStore.SensorName))
                    {
                        // the sensor name might be altered by mainMenuForm.StoreUncalibratedSensorToHardDisk since newSensorWizard_TemporaryStore.SensorName might already exist
                        ToTdoInCase2();
                    }
                    else
                    {
                        ToTdoInCase2();
                    }
                    break;

                // The standalone edit writes calculator.Text as it stands, with no conversion and
                // no temporary store. The stored flag is written both before and after the
                // distance. Afterwards the form returns to EnterSensorForm.
                case enumClassCreatedBy.Constructor3_EnterSensorForm:
                    mainMenuForm.ex.WriteLaserSensor_SecondDistanceValuesStored(mainMenuForm.ex.GetCurrentExcavatorName, true);
                    mainMenuForm.ex.WriteLaserSensor_SecondDistance(mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);
                    mainMenuForm.ex.WriteLaserSensor_SecondDistanceValuesStored(mainMenuForm.ex.GetCurrentExcavatorName, true);
                    EnterSensor.EnterSensorForm enterSensorForm = new EnterSensor.EnterSensorForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.ArmLaserSensor);
                    enterSensorForm.Visible = true;
                    enterSensorForm.Activate();
                    DisposeAndClose();
                    break;

                // The same direct write as the EnterSensor path, followed by a return to the
                // digging warnings. Any exception from showing them is swallowed.
                case enumClassCreatedBy.FromDigWarnFormSingleValue:
                    mainMenuForm.ex.WriteLaserSensor_SecondDistanceValuesStored(mainMenuForm.ex.GetCurrentExcavatorName, true);
                    mainMenuForm.ex.WriteLaserSensor_SecondDistance(mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);
                    mainMenuForm.ex.WriteLaserSensor_SecondDistanceValuesStored(mainMenuForm.ex.GetCurrentExcavatorName, true);
                    Digging.DiggingWarningsForm diggingWarningsForm = new Digging.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
                    try
                    {
                        diggingWarningsForm.Visible = true;
                        diggingWarningsForm.Activate();
                    }
                    catch
                    {
                    }
                    DisposeAndClose();
                    break;

         
                // Performs the same writes as the first scenario. If the arm laser sensor already
                // reads as calibrated, it goes straight to the digging warnings without storing an
                // uncalibrated sensor. Otherwise every nested branch reaches ThisInstanceAction.
                case enumClassCreatedBy.FromDigWarnFormWizard:
                    mainMenuForm.ex.WriteLaserSensor_FirstDistanceValuesStored(true);
                    mainMenuForm.ex.WriteLaserSensor_SecondDistanceValuesStored(mainMenuForm.ex.GetCurrentExcavatorName,true);
                    newSensorWizard_TemporaryStore.SecondDistance = ZalriVia.ZalriVia_ConvertClass.ToSingle(calculator.Text);
                    
                    mainMenuForm.ex.WriteLaserSensor_FirstDistance(mainMenuForm.ex.GetCurrentExcavatorName, newSensorWizard_TemporaryStore.FirstDistance.ToString());
                    mainMenuForm.ex.WriteLaserSensor_SecondDistance(mainMenuForm.ex.GetCurrentExcavatorName, newSensorWizard_TemporaryStore.SecondDistance.ToString());

                    // The check uses the excavator's arm laser sensor name, not the name held in
                    // the temporary store.
                    if (mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmLaserSensorString))
                    {
                        Digging.DiggingWarningsForm diggingWarningsForm2 = new Digging.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
                        
                        try
                        {
                            diggingWarningsForm2.Visible = true;
                            diggingWarningsForm2.Activate();
                        }
                        catch
                        {
                        }
                        DisposeAndClose();
                    }
                    else
                    {
                        if (mainMenuForm.ex.DoesSensorAlreadyExistInExcavator(newSensorWizard_TemporaryStore.SensorName))
                        {
                            // the sensor name might be altered by mainMenuForm.StoreUncalibratedSensorToHardDisk since newSensorWizard_TemporaryStore.SensorName might already exist
                            if (mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, newSensorWizard_TemporaryStore.SensorName))
                            {
                                ThisInstanceAction();
                            }
                            else
                            {
                                ThisInstanceAction();
                            }
                        }
                        else
                        {
                            ThisInstanceAction();
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Stores the uncalibrated sensor and then opens the digging warnings. The store step comes
        /// first, before the warnings form is built and its settings check is evaluated.
        /// </summary>
        private void ThisInstanceAction()
        {
            // The stored sensor name may differ from the store's SensorName if the name already
            // exists.
            mainMenuForm.StoreUncalibratedSensorToHardDisk(newSensorWizard_TemporaryStore.SensorType);

            Digging.DiggingWarningsForm diggingWarningsForm = new Digging.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");

            try
            {
                diggingWarningsForm.Visible = true;
                diggingWarningsForm.Activate();
            }
            catch
            {
            }
            DisposeAndClose();
        }
        /// <summary>
        /// Ends the replace-existing-sensor path: it stores the uncalibrated sensor, opens
        /// SensorSettingsForm, then closes this form.
        /// </summary>
        private void ToTdoInCase2()
        {
            mainMenuForm.StoreUncalibratedSensorToHardDisk(newSensorWizard_TemporaryStore.SensorType);
            SensorSettingsForm sensorSettingsForm = new SensorSettingsForm(mainMenuForm);
            sensorSettingsForm.Visible = true;
            sensorSettingsForm.Activate();
            DisposeAndClose();
        }
        /// <summary>
        /// Ends the new-sensor path with the same steps as ToTdoInCase2: store, open
        /// SensorSettingsForm, close.
        /// </summary>
        private void WindowToGoToInThisInstance()
        {
            mainMenuForm.StoreUncalibratedSensorToHardDisk(newSensorWizard_TemporaryStore.SensorType); // SensorName might be altered for purpose of avoiding duplicate of Name
            SensorSettingsForm sensorSettingsForm = new SensorSettingsForm(mainMenuForm);
            sensorSettingsForm.Visible = true;
            sensorSettingsForm.Activate();
            DisposeAndClose();
        }
        #endregion Button Events and Sequence

        #region DrawPicture
        /// <summary>
        /// Redraws the labels and then the current plus or minus bitmap onto the form graphics,
        /// then refreshes. It runs at startup and after each sign change, so the labels are redrawn
        /// along with the picture.
        /// </summary>
        private void DrawPicture()
        {
            LabelSettings();
            // Draws whichever bitmap MessageBitmap holds at the moment, so the handlers must
            // assign MessageBitmap before calling this method.
            mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(MessageBitmap, Graphics_ZalriViaForm);
            // Refresh makes the picture box repaint at once, so the new drawing appears without
            // waiting for a later paint.
            PictureBox_ZalriViaForm.Refresh();
        }
        #endregion DrawPicture
        
        #region Hälsing
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is disposed only on an explicit dispose and when it exists.
			// The base class cleanup runs in every case.
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}
        #endregion Hälsing

        #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();

            // 
            // NewSensorWizard_ArmLaserSensorPositionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NewSensorWizard_ArmLaserSensorPositionForm";
            this.Text = "NewSensorWizard_ArmLaserSensorPositionForm";

            this.ResumeLayout(false);
		}
		#endregion Windows Form Designer generated code
	}
}
