/*
 * Shows one step that asks for the arm laser sensor's first distance and reads it from an
 * on-screen calculator. Five constructors each store a different ClassCreatedBy value, and that
 * value decides the step label, the buttons, and where Back and Next lead. Each constructor calls
 * AddControlsAndCreateObjects last, which builds the calculator, fills in any stored value,
 * creates the buttons and draws the labels and picture on the form's shared graphics surface. Next
 * either keeps the value in the wizard's temporary store and opens the Y-position form, or writes
 * it through mainMenuForm.ex and returns to the form the user came from. Every path that leaves
 * the form calls DisposeAndClose after the next form is shown.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using System.ComponentModel;
using IxraVoCE;
using BridaRaSelectorCE;
using ZalriViaIOMethodsCE;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.Sensor.SerialPortIO;
using CalriLio;
using TalraZo;

namespace ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard
{
    class NewSensorWizard_ArmLaserSensorPositionForm_X : ZalriViaForm
    {
        private Container components = null;
        private PictureBoxButton CalculatorButton;
        /// <summary>
        /// The picture drawn beside the calculator. It starts as the "Pluss" image, and the
        /// calculator's Pluss and Minus events swap it before redrawing.
        /// </summary>
        private Bitmap MessageBitmap;
        private PictureBoxButton DetailsButton;
        /// <summary>
        /// Only constructors 1, 2 and 4 set this field. In the other modes it stays null, and only
        /// the Back and Next branches for those three modes read it.
        /// </summary>
        private NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStore;
        /// <summary>
        /// Depending on the mode, this holds either a wizard Next button or a Save button; both are
        /// wired to NextButton_Pressed.
        /// </summary>
        private PictureBoxButton NextButton;
        private PictureBoxButton BackButton;
        /// <summary>
        /// Has one value for each constructor. The stored value chooses the step label in
        /// LabelSettings, the button set in ButtonSettings, and the targets of Back and Next.
        /// </summary>
        enum enumClassCreatedBy
        {
            Constructor1_Step1_SensorTypeForm,
            Constructor2_ReplaceExistingSensorForm,
            Constructor3_EnterSensorForm,
            Constructor4_DigWarnFormWizard,
            Constructor5_DigWarnFormSingleValue
        }
        /// <summary>
        /// Set once in a constructor before AddControlsAndCreateObjects runs, because
        /// ButtonSettings and LabelSettings switch on it while the form is being built.
        /// </summary>
        enumClassCreatedBy ClassCreatedBy;
        /// <summary>
        /// Created in AddControlsAndCreateObjects. Its Text is the value Next reads or stores, and
        /// its Pluss and Minus events select which image is shown.
        /// </summary>
        ZalriVia.GraphicClasses.Calculator calculator;
        /// <summary>
        /// Disposes the designer container only when called with disposing true, then leaves the
        /// rest of the cleanup to the base form.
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
        #endregion
        /// <summary>
        /// Disables this form before handing it and the calculator to mainMenuForm to start the
        /// centimetre calculator, so this form's buttons can't be pressed while that runs. This
        /// form does not re-enable itself.
        /// </summary>
        private void CalculatorButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            mainMenuForm.StartCentimterCalculator(this, calculator);
        }
        /// <summary>
        /// Mode 1: the first wizard path, which has a temporary store. Next stores the value in the
        /// store and moves on to the Y form; Back returns to the sensor type form.
        /// </summary>
        internal NewSensorWizard_ArmLaserSensorPositionForm_X(MainMenuForm mainMenuFormIncoming, NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStoreIncoming)
            : base()
        {
            InitializeComponent();
            ClassCreatedBy =
                enumClassCreatedBy.Constructor1_Step1_SensorTypeForm;
            mainMenuForm = mainMenuFormIncoming;
            this.newSensorWizard_TemporaryStore = newSensorWizard_TemporaryStoreIncoming;
            // Called last because it reads mainMenuForm and ClassCreatedBy, which the lines above
            // set.
            AddControlsAndCreateObjects();
        }
        /// <summary>
        /// Mode 2: the replace-existing-sensor path. The bool parameter only selects this overload;
        /// its value is not read.
        /// </summary>
        internal NewSensorWizard_ArmLaserSensorPositionForm_X(MainMenuForm mainMenuFormIncoming, NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStoreIncoming, bool bDummyBool)
            : base()
        {
            InitializeComponent();
            ClassCreatedBy =
                enumClassCreatedBy.Constructor2_ReplaceExistingSensorForm;
            mainMenuForm = mainMenuFormIncoming;
            this.newSensorWizard_TemporaryStore = newSensorWizard_TemporaryStoreIncoming;
            AddControlsAndCreateObjects();
        }
        /// <summary>
        /// Mode 3: no temporary store. Next writes the value straight through mainMenuForm.ex and
        /// reopens EnterSensorForm.
        /// </summary>
        internal NewSensorWizard_ArmLaserSensorPositionForm_X(MainMenuForm mainMenuFormIncoming)
            : base()
        {
            InitializeComponent();
            ClassCreatedBy =
                enumClassCreatedBy.Constructor3_EnterSensorForm;
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }
        /// <summary>
        /// Mode 4: the digging-warnings wizard path. The string parameter only selects this
        /// overload; its value is not read.
        /// </summary>
        internal NewSensorWizard_ArmLaserSensorPositionForm_X(MainMenuForm mainMenuFormIncoming, NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStoreIncoming, string sDummyString)
            : base()
        {
            InitializeComponent();
            ClassCreatedBy =
                enumClassCreatedBy.Constructor4_DigWarnFormWizard;
            mainMenuForm = mainMenuFormIncoming;
            this.newSensorWizard_TemporaryStore = newSensorWizard_TemporaryStoreIncoming;
            AddControlsAndCreateObjects();
        }
        /// <summary>
        /// Mode 5: edits a single value from the digging warnings with no temporary store. The
        /// string parameter only selects the overload.
        /// </summary>
        internal NewSensorWizard_ArmLaserSensorPositionForm_X(MainMenuForm mainMenuFormIncoming, string sDummy)
            : base()
        {
            InitializeComponent();
            ClassCreatedBy =
                enumClassCreatedBy.Constructor5_DigWarnFormSingleValue;
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Builds the calculator, prefills it, applies the window settings, then creates the
        /// buttons and draws the labels and picture. The window settings are applied before
        /// anything is drawn on Graphics_ZalriViaForm.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            // If this try block fails with OutOfMemoryException, the catch below runs the whole
            // build again from the start.
            try
            {
                // The "Pluss" image is the default until the calculator raises its Minus event.
                MessageBitmap = (Bitmap)
                    PNGImageNamed.
                    Length_BucketBolt_LaserSensor_Pluss_428x400();
                // The calculator is owned by this form. Its decimal count comes from the
                // machine-measurement setting in graphicParameters.
                calculator = new ZalriVia.GraphicClasses.Calculator(
                    (ZalriViaForm)this,
                    false,
                    false,
                    1,
                    mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements,
                    mainMenuForm);
                // Both handlers swap MessageBitmap and redraw. DisposeAndClose removes them again.
                calculator.PlussButtonPressed += new Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed);
                calculator.MinusButtonPressed += new Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed);

                #region Write default text to calculator, if there is a value already.

                // Prefills the calculator only when the stored flag for the current excavator is
                // true. Otherwise the calculator starts empty, so a stale distance is never shown
                // as a default.
                if (mainMenuForm.ex.ReadLaserSensor_FirstDistanceValuesStored(
                    mainMenuForm.ex.GetCurrentExcavatorName) == true)
                {
                    // Formats the stored distance as a string with 3 decimals through the helper
                    // before showing it.
                    calculator.Text =
                        UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                        mainMenuForm.ex.ReadLaserSensor_FirstDistance(
                        mainMenuForm.ex.GetCurrentExcavatorName).ToString(),
                        3);
                }
                else
                {
                    calculator.Text = "";
                }

                #endregion

                #region WindowMet
                mainMenuForm.gmc.windowMet.
                    SetStandardWindowSettings((ZalriViaForm)this);
                #endregion
                #region Buttons

                // Must come after ClassCreatedBy is set, because the button set depends on the
                // mode.
                ButtonSettings();

                #endregion
                #region Labels

                LabelSettings();

                #endregion
                #region Pictures

                // DrawPicture redraws the labels itself before it draws the image, so the image is
                // placed after the text.
                DrawPicture();

                #endregion

            }
            catch (OutOfMemoryException)
            {
                // Shows the exception and the memory in use, disposes the picture box, forces a
                // garbage collection and waits for finalizers. It then calls this method again
                // from the top, which rebuilds the calculator and buttons.
                MessageBox.Show(
                    "OutOfMemoryException caught! Attempting to " +
                    "collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show(
                    ("TotalMemory usage [bytes] prior to GC.Collect() =" +
                    GC.GetTotalMemory(false).ToString()));
                PictureBox_ZalriViaForm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Switches to the "Minus" image and redraws labels and picture, so the picture matches the
        /// sign the calculator reports.
        /// </summary>
        private void calculator_MinusButtonPressed(object sender, EventArgs e)
        {
            MessageBitmap = (Bitmap)
            PNGImageNamed.Length_BucketBolt_LaserSensor_Minus_428x400();
            DrawPicture();
        }

        /// <summary>
        /// Switches back to the "Pluss" image and redraws, in the same way as the Minus handler.
        /// </summary>
        private void calculator_PlussButtonPressed(object sender, EventArgs e)
        {
            MessageBitmap = (Bitmap)
            PNGImageNamed.Length_BucketBolt_LaserSensor_Pluss_428x400();
            DrawPicture();
        }

        /// <summary>
        /// Frees the bitmap, picture box, buttons and calculator and removes this form's event
        /// handlers, then closes the form. Each step checks for null, so the method can also run
        /// when AddControlsAndCreateObjects stopped partway.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (MessageBitmap != null) { MessageBitmap.Dispose(); }
            #region PictureBoxes
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            #endregion
            #region Buttons
            if (DetailsButton != null) { DetailsButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            #endregion
            #region Controls
            if (calculator != null) { calculator.Dispose(); }
            // Removing the handlers lets the calculator stop calling this form once it is closing.
            if (calculator != null) { calculator.PlussButtonPressed -= new Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed); }
            if (calculator != null) { calculator.MinusButtonPressed -= new Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed); }
            #endregion

            #region Button Events

            if (CalculatorButton != null) { CalculatorButton.Pressed -= new EventHandler(CalculatorButton_Pressed); }
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (NextButton != null) { NextButton.Pressed -= new EventHandler(NextButton_Pressed); }
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (NextButton != null) { NextButton.Pressed -= new EventHandler(NextButton_Pressed); }
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (NextButton != null) { NextButton.Pressed -= new EventHandler(NextButton_Pressed); }
            if (DetailsButton != null) { DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed); }
            if (CalculatorButton != null) { CalculatorButton.Dispose(); }

            #endregion
            #region PictureBoxes
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            #endregion
            #region Pictureboxes
            if (MessageBitmap != null) { MessageBitmap.Dispose(); }
            #endregion
            #region Buttons
            if (DetailsButton != null) { DetailsButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            #endregion
            #region Controls
            if (calculator != null) { calculator.Dispose(); }
            #endregion
            
            // Runs last, after every resource the form holds has been released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Draws text straight onto Graphics_ZalriViaForm rather than using label controls, so
        /// anything else drawn on that surface must be redrawn after this runs.
        /// </summary>
        private void LabelSettings()
        {
            // Draws the current machine mode text at the form's location plus the tracking-label
            // offsets from graphicParameters.
            Graphics_ZalriViaForm.DrawString(
                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(
                mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(
                mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                (float)(this.Location.X +
                mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide),
                (float)(this.Location.Y +
                mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));

            // Draws the wizard step counter in the top right: "2/4" for modes 1 and 4, "3/5" for
            // mode 2, and nothing for modes 3 and 5.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Step1_SensorTypeForm:
                    // X is the screen width minus the scaled side distance plus label width. With
                    // a width of 800 and a scaled sum of 120, the text starts at x = 680, so it
                    // keeps a fixed gap from the right edge.
                    Graphics_ZalriViaForm.DrawString(
                        "2/4",
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                        new SolidBrush(
                        mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        (float)(mainMenuForm.ComputerScreenResolution.Width -
                        SizeAndLocationClass.AdjustToScreenSize(
                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
                        mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth,
                        false)),
                        (float)(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop));
                    break;
                case enumClassCreatedBy.Constructor2_ReplaceExistingSensorForm:
                    Graphics_ZalriViaForm.DrawString(
                        "3/5",
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                        new SolidBrush(
                        mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        (float)(mainMenuForm.ComputerScreenResolution.Width -
                        SizeAndLocationClass.AdjustToScreenSize(
                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
                        mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth,
                        false)),
                        (float)(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop));
            
                    break;
                case enumClassCreatedBy.Constructor4_DigWarnFormWizard:
                    Graphics_ZalriViaForm.DrawString(
                        "2/4",
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                        new SolidBrush(
                        mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        (float)(mainMenuForm.ComputerScreenResolution.Width -
                        SizeAndLocationClass.AdjustToScreenSize(
                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
                        mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth,
                        false)),
                        (float)(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop));
                    break;
            }


            // Draws the instruction text inside a scaled rectangle placed below the tracking
            // label. Its top is the tracking-label height plus its top distance plus the gap, and
            // its size is the width and height set for labels next to the calculator.
            Graphics_ZalriViaForm.DrawString(
                mainMenuForm.allTextStrings.Sensor_ArmLaserSensorPostito__FirstLength,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                new SolidBrush(
                mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(
                new RectangleF(
                (float)
                mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                (float)(
                mainMenuForm.graphicParameters.FormTrackingLabelHeight +
                mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop +
                mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel),
                mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
        }

        /// <summary>
        /// Creates the calculator, back, next and details buttons for the current mode and attaches
        /// their Pressed handlers. The buttons come from mainMenuForm.gmc.buttonMet.
        /// </summary>
        private void ButtonSettings()
        {
            Rectangle rectangleButton1;
            Rectangle rectangleButton2;
            Rectangle rectangleButton3;

            #region CalculatorAndBackButton

            Point ControlThing = this.Location;

            rectangleButton1 = new Rectangle(
                ControlThing.X +
                mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                this.Location.Y +
                mainMenuForm.graphicParameters.MenuWindowSizeGet.Height -
                mainMenuForm.graphicParameters.MenuBackButtonHeight -
                mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                mainMenuForm.graphicParameters.MenuBackButtonWidth,
                mainMenuForm.graphicParameters.MenuBackButtonHeight);

            rectangleButton2 = new Rectangle(
                rectangleButton1.X +
                rectangleButton1.Width +
                mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                rectangleButton1.Y,
                mainMenuForm.graphicParameters.SelectButtonWidth,
                mainMenuForm.graphicParameters.SelectButtonHeight);

            rectangleButton3 = new Rectangle(
                rectangleButton2.X +
                rectangleButton2.Width +
                mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                rectangleButton2.Y,
                mainMenuForm.graphicParameters.SelectButtonWidth,
                mainMenuForm.graphicParameters.SelectButtonHeight);


            Rectangle rectangleButton4 = new Rectangle(
                rectangleButton3.X +
                rectangleButton3.Width +
                mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                rectangleButton3.Y,
                mainMenuForm.graphicParameters.SelectButtonWidth,
                mainMenuForm.graphicParameters.SelectButtonHeight);

            // The calculator button is created in every mode.
            CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(
                mainMenuForm, this);
            CalculatorButton.Pressed += new EventHandler(CalculatorButton_Pressed);

            // Chooses the back and next button styles. Mode 4 uses a regular Back button with a
            // wizard Next; modes 1 and 2 use a wizard Back with a wizard Next; modes 3 and 5 use a
            // regular Back with a calculator Save button.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor4_DigWarnFormWizard:
                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);

                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    NextButton.Pressed += new EventHandler(NextButton_Pressed);
                    break;
                case enumClassCreatedBy.Constructor1_Step1_SensorTypeForm:
                case enumClassCreatedBy.Constructor2_ReplaceExistingSensorForm:
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    // In modes 1 and 2 the Back button exists and has its handler attached but is
                    // hidden, so the user can't press it.
                    BackButton.Visible = false;

                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    NextButton.Pressed += new EventHandler(NextButton_Pressed);
                    break;
                case enumClassCreatedBy.Constructor3_EnterSensorForm:
                case enumClassCreatedBy.Constructor5_DigWarnFormSingleValue:
                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);

                    // In the single-value modes the next slot becomes a Save button, which matches
                    // Next writing the value immediately in those modes.
                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(
                        mainMenuForm, this,
                        ButtonSettingsMethods.SaveButtonTypes.Calculator);
                    NextButton.Pressed += new EventHandler(NextButton_Pressed);

                    break;
            }

            // The details button is created in every mode.
            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
            DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);

            #endregion
        }

        /// <summary>
        /// Disables this form, opens the form this one was reached from (chosen by mode), and then
        /// closes this form.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Step1_SensorTypeForm:
                    NewSensorWizard_Step1_SensorTypeForm sensorTypeForm =
                        new NewSensorWizard_Step1_SensorTypeForm(mainMenuForm);
                    sensorTypeForm.Show();
                    sensorTypeForm.Activate();

                    DisposeAndClose();
                    break;
                // Builds the replace form for an arm laser sensor, passing the same temporary
                // store on so the wizard data stays with it.
                case enumClassCreatedBy.Constructor2_ReplaceExistingSensorForm:
                    NewSensorWizard_ReplaceExistingSensorForm replaceExistingSensorForm =
                        new NewSensorWizard_ReplaceExistingSensorForm(mainMenuForm,
                        newSensorWizard_TemporaryStore,
                        SerialPortIO.enumTypeOfSensor.ArmLaserSensor, true);
                    replaceExistingSensorForm.Show();
                    replaceExistingSensorForm.Activate();

                    DisposeAndClose();
                    break;
                case enumClassCreatedBy.Constructor3_EnterSensorForm:

                    ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor.EnterSensorForm enterSensorForm =
                        new ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor.
                        EnterSensorForm(mainMenuForm,
                        SerialPortIO.enumTypeOfSensor.ArmLaserSensor);
                    enterSensorForm.Show();
                    enterSensorForm.Activate();

                    DisposeAndClose();
                    break;
                // Modes 4 and 5 both return to DiggingWarningsForm, which is built with the result
                // of the excavator settings check at the time Back is pressed.
                case enumClassCreatedBy.Constructor4_DigWarnFormWizard:
                case enumClassCreatedBy.Constructor5_DigWarnFormSingleValue:

                    {
                        ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm
                            DiggingWarningsForm = new ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm(
                            mainMenuForm,
                            mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(
                        mainMenuForm),
                            "");

                        // Exceptions from showing the warnings form are ignored, so
                        // DisposeAndClose below still runs.
                        try
                        {
                            DiggingWarningsForm.Show();
                            DiggingWarningsForm.Activate();
                        }
                        catch { }

                        DisposeAndClose();
                        break;
                    }
            }
        }

        /// <summary>
        /// Refuses a zero value. Otherwise it either stores the value for the next wizard step
        /// (modes 1, 2, 4) or saves it at once (modes 3, 5), then opens the next form.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            // The zero check uses the calculator's own EnteredNumberIsZero, so an empty entry is
            // only let through if the calculator does not report it as zero.
            if (calculator.EnteredNumberIsZero == false)
            {
                switch (ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_Step1_SensorTypeForm:
                        #region Proceed to Position window2 if new sensor selected.
                        {
                            // Converts the calculator text to a float with ZalriVia_ConvertClass
                            // and keeps it in the temporary store. Nothing is written to the
                            // excavator settings yet.
                            newSensorWizard_TemporaryStore.FirstDistance =
                                ZalriVia_ConvertClass.ToSingle(calculator.Text);

                            // The Y form constructor overload mirrors this form's: (form, store)
                            // here, (form, store, false) for mode 2, and (form, store, "") for
                            // mode 4. That way the Y form picks up the same path.
                            NewSensorWizard_ArmLaserSensorPositionForm_Y
                                NewSensorWizard_ArmLaserSensorPositionForm_Y =
                                new NewSensorWizard_ArmLaserSensorPositionForm_Y(
                                mainMenuForm,
                                newSensorWizard_TemporaryStore);
                            NewSensorWizard_ArmLaserSensorPositionForm_Y.Activate();
                            NewSensorWizard_ArmLaserSensorPositionForm_Y.Show();
                            DisposeAndClose();
                            break;
                        }
                        #endregion

                    case enumClassCreatedBy.Constructor2_ReplaceExistingSensorForm:
                        #region Proceed to Position window2 if new sensor selected.
                        {
                            newSensorWizard_TemporaryStore.FirstDistance =
                                ZalriVia_ConvertClass.ToSingle(calculator.Text);

                            NewSensorWizard_ArmLaserSensorPositionForm_Y
                                NewSensorWizard_ArmLaserSensorPositionForm_Y =
                                new NewSensorWizard_ArmLaserSensorPositionForm_Y(
                                mainMenuForm,
                                newSensorWizard_TemporaryStore,
                                false);
                            NewSensorWizard_ArmLaserSensorPositionForm_Y.Activate();
                            NewSensorWizard_ArmLaserSensorPositionForm_Y.Show();
                            DisposeAndClose();
                            break;
                        }
                        #endregion
                    case enumClassCreatedBy.Constructor3_EnterSensorForm:
                        {
                            // The single-value modes save the raw calculator text for the current
                            // excavator and then set the stored flag. This is the flag
                            // AddControlsAndCreateObjects checks before prefilling.
                            mainMenuForm.ex.
                                WriteLaserSensor_FirstDistance(
                                mainMenuForm.ex.GetCurrentExcavatorName,
                                calculator.Text);
                            mainMenuForm.ex.WriteLaserSensor_FirstDistanceValuesStored(true);


                            ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor.EnterSensorForm enterSensorForm =
                                new ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor.
                                EnterSensorForm(mainMenuForm,
                                SerialPortIO.enumTypeOfSensor.ArmLaserSensor);
                            enterSensorForm.Show();
                            enterSensorForm.Activate();

                            DisposeAndClose();
                            break;
                        }
                    case enumClassCreatedBy.Constructor4_DigWarnFormWizard:

                        #region Proceed to Position window2 if new sensor selected.
                        {
                            newSensorWizard_TemporaryStore.FirstDistance =
                                ZalriVia_ConvertClass.ToSingle(calculator.Text);

                            NewSensorWizard_ArmLaserSensorPositionForm_Y
                                NewSensorWizard_ArmLaserSensorPositionForm_Y =
                                new NewSensorWizard_ArmLaserSensorPositionForm_Y(
                                mainMenuForm,
                                newSensorWizard_TemporaryStore,
                                "");
                            NewSensorWizard_ArmLaserSensorPositionForm_Y.Activate();
                            NewSensorWizard_ArmLaserSensorPositionForm_Y.Show();
                            DisposeAndClose();
                            break;
                        }
                    #endregion
                    case enumClassCreatedBy.Constructor5_DigWarnFormSingleValue:
                        {
                            mainMenuForm.ex.
                                WriteLaserSensor_FirstDistance(
                                mainMenuForm.ex.GetCurrentExcavatorName,
                                calculator.Text);
                            mainMenuForm.ex.WriteLaserSensor_FirstDistanceValuesStored(true);

                            // After saving, the warnings form is rebuilt with a fresh settings
                            // check, so it reflects the value just written.
                            ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm
                            DiggingWarningsForm = new ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm(
                            mainMenuForm,
                            mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(
                        mainMenuForm),
                            "");

                        try
                        {
                            DiggingWarningsForm.Show();
                            DiggingWarningsForm.Activate();
                        }
                        catch { }

                            DisposeAndClose();
                            break;
                        }
                }
            }
            else
            {
                // The form stays disabled, and ValueCanNotBeZeroForm receives this form so it can
                // act on it. Nothing is stored or opened.
                ValueCanNotBeZeroForm ValueCanNotBeZeroForm = new ValueCanNotBeZeroForm(this, mainMenuForm);
                ValueCanNotBeZeroForm.Activate();
                ValueCanNotBeZeroForm.Show();
            }
        }

        /// <summary>
        /// Disables this form and opens the first-laser-length details form with this form as its
        /// caller. This form is not closed.
        /// </summary>
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            ZalriVia.MainMenu.Settings.SensorSettings.DetailWindows.FirstLaserLengthDetailsForm detailsForm =
                new ZalriVia.MainMenu.Settings.SensorSettings.DetailWindows.
                FirstLaserLengthDetailsForm(
                mainMenuForm,
                this,
                "");
            detailsForm.Show();
            detailsForm.Activate();
        }

        /// <summary>
        /// Redraws the labels first and then the current MessageBitmap onto the shared graphics
        /// surface. It then refreshes the picture box so the new drawing appears on screen.
        /// </summary>
        private void DrawPicture()
        {
            LabelSettings();

            mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(
                MessageBitmap,
                Graphics_ZalriViaForm);

            PictureBox_ZalriViaForm.Refresh();
        }
    }
}
