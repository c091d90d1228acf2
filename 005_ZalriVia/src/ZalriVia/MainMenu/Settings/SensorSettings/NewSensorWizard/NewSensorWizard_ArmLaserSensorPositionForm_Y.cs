/*
 * Collects one laser-sensor distance through an on-screen calculator and writes it when Next or
 * Save is pressed. The constructor that built the form sets ClassCreatedBy, and that value decides
 * four things: the step counter that is drawn, which Back and Next buttons appear, which form Back
 * returns to, and what Next writes before it opens the following form. The calculator starts with
 * the stored second distance when its stored flag is set. Its plus and minus buttons swap the
 * bitmap and the bPositvie flag, and that flag is later handed to the details form. Every exit
 * path opens the next form first and then calls DisposeAndClose.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using Microsoft.WindowsCE.Forms;
using System.Windows.Forms;
using ZalriVia.Sensor.Excavator;
using ZalriVia.GraphicClasses;
using ZalriVia.Symbols;
using ZalriVia.PreDiggingForm;
using System.Drawing.Imaging;
using ZalriVia.CoordinateSystem;
using ZalriVia.MainMenu;
using ZalriVia.MainMenu.Settings;
using ZalriVia.MainMenu.Settings.SensorSettings;
using ZalriVia.MainMenu.Settings.AdvancedSettings;
using ZalriVia.MainMenu.Settings.NetworkSettings;
using ZalriVia.MainMenu.CoordinateSystemSettings.ComplexCoordianteSystemSettings;
using ZalriVia.MainMenu.CoordinateSystemSettings;
using ZalriVia.MainMenu.Settings.AdvancedSettings.BucketSettings;
using ZalriVia.MainMenu.Settings.GeneralSettings;
using ZalriVia.MainMenu.LicenceSettings;
using ZalriVia.MainMenu.SofwareUpdate;
using ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor;
using ZalriVia.MainMenu.Settings.AdvancedSettings.SpecialCaseSettings;
using ZalriVia.MainMenu.Settings.SensorSettings.DetailWindows;
using ZalriVia.DisplayFormToDriver;
using ZalriVia.MainMenu.DiggingFormBeginLine;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;

namespace ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard
{
    internal class NewSensorWizard_ArmLaserSensorPositionForm_Y : ZalriViaForm
    {
        /// <summary>
        /// Records which constructor built the form. LabelSettings, ButtonSettings,
        /// BackButton_Pressed and NextButton_Pressed all switch on it to choose the step label, the
        /// buttons and where navigation leads.
        /// </summary>
        private enum enumClassCreatedBy
        {
            Constructor1_Step1_SensorTypeForm,
            Constructor2_ReplaceExistingSensorForm,
            Constructor3_EnterSensorForm,
            FromDigWarnFormWizard,
            FromDigWarnFormSingleValue
        }

        private IContainer components;

        /// <summary>
        /// Created in ButtonSettings on every path. Pressing it hands the calculator to
        /// mainMenuForm.StartCentimterCalculator.
        /// </summary>
        private PictureBoxButton CalculatorButton;
        /// <summary>
        /// The picture that DrawPicture paints. It is replaced with the plus or minus variant
        /// whenever the calculator's sign buttons are pressed.
        /// </summary>
        private Bitmap MessageBitmap;
        /// <summary>
        /// Only the constructors that take a store set this field; the other two leave it null.
        /// Their Back and Next branches never read it: those branches go to EnterSensorForm or
        /// DiggingWarningsForm and write calculator.Text directly.
        /// </summary>
        private NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStore;

        private PictureBoxButton NextButton;
        private PictureBoxButton BackButton;

        private PictureBoxButton DetailsButton;

        /// <summary>
        /// Assigned before AddControlsAndCreateObjects runs, because ButtonSettings and
        /// LabelSettings read it while the form is being built.
        /// </summary>
        private enumClassCreatedBy ClassCreatedBy;

        /// <summary>
        /// Starts true to match the plus bitmap that AddControlsAndCreateObjects loads first. The
        /// sign handlers keep the flag and the bitmap in step, and DetailsButton_Pressed passes it
        /// on.
        /// </summary>
        private bool bPositvie = true;
        private Calculator calculator;

        /// <summary>
        /// Disposes the designer container when disposing, then defers to the base form.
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
        /// Only sets 96-DPI auto scaling, scrolling and a 638x455 client size. No controls are
        /// added here; they come from AddControlsAndCreateObjects.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "NewSensorWizard_ArmLaserSensorPositionForm";
            this.Text = "NewSensorWizard_ArmLaserSensorPositionForm";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Disables this form so it takes no input while the calculator is open. Nothing in this
        /// file sets Enabled back to true.
        /// </summary>
        private void CalculatorButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            mainMenuForm.StartCentimterCalculator(this, calculator);
        }

        /// <summary>
        /// Wizard path reached from the sensor-type step. It draws "2/4", uses the wizard Back and
        /// Next buttons, and Next ends in SensorSettingsForm.
        /// </summary>
        internal NewSensorWizard_ArmLaserSensorPositionForm_Y(MainMenuForm mainMenuFormIncoming, NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStoreIncoming)
        {
            InitializeComponent();
            this.ClassCreatedBy = enumClassCreatedBy.Constructor1_Step1_SensorTypeForm;

            mainMenuForm = mainMenuFormIncoming;
            this.newSensorWizard_TemporaryStore = newSensorWizard_TemporaryStoreIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// bDummyBool only selects this overload and its value is never read. This is the
        /// replace-sensor path: it draws "3/5", and Next ends in SensorSettingsForm.
        /// </summary>
        internal NewSensorWizard_ArmLaserSensorPositionForm_Y(MainMenuForm mainMenuFormIncoming, NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStoreIncoming, bool bDummyBool)
        {
            InitializeComponent();
            this.ClassCreatedBy = enumClassCreatedBy.Constructor2_ReplaceExistingSensorForm;

            mainMenuForm = mainMenuFormIncoming;
            this.newSensorWizard_TemporaryStore = newSensorWizard_TemporaryStoreIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Single-value edit reached from EnterSensorForm. There is no temporary store, no step
        /// label is drawn, a Save button is used, and both Back and Save return to EnterSensorForm.
        /// </summary>
        internal NewSensorWizard_ArmLaserSensorPositionForm_Y(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            this.ClassCreatedBy = enumClassCreatedBy.Constructor3_EnterSensorForm;

            mainMenuForm = mainMenuFormIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// sDummyString only distinguishes this overload. It is the wizard path started from the
        /// digging warnings: it draws "2/4", and Next ends in DiggingWarningsForm.
        /// </summary>
        internal NewSensorWizard_ArmLaserSensorPositionForm_Y(MainMenuForm mainMenuFormIncoming, NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStoreIncoming, string sDummyString)
        {
            InitializeComponent();
            this.ClassCreatedBy = enumClassCreatedBy.FromDigWarnFormWizard;

            mainMenuForm = mainMenuFormIncoming;
            this.newSensorWizard_TemporaryStore = newSensorWizard_TemporaryStoreIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// sDummy only selects this overload. It is the single-value edit reached from the digging
        /// warnings; there is no store and no step label.
        /// </summary>
        internal NewSensorWizard_ArmLaserSensorPositionForm_Y(MainMenuForm mainMenuFormIncoming, string sDummy)
        {
            InitializeComponent();
            this.ClassCreatedBy = enumClassCreatedBy.FromDigWarnFormSingleValue;

            mainMenuForm = mainMenuFormIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Builds the calculator, buttons and drawing. The caller must already have set
        /// mainMenuForm and ClassCreatedBy. LabelSettings runs here and runs again inside
        /// DrawPicture, because DrawPicture repaints the labels each time.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // The plus image is loaded first so the picture agrees with bPositvie's initial
                // value of true.
                this.MessageBitmap = CalriLio.PNGImageNamed.ArmLaser_Ctrl_X_Pluss_ZoomIn_512x400();


                // The decimal count shown in the calculator comes from graphicParameters.
                calculator = new Calculator(this, true, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);

                // The calculator is prefilled only when the second distance is flagged as stored.
                // Otherwise it starts empty rather than showing a number that was never entered.
                if (mainMenuForm.ex.ReadLaserSensor_SecondDistanceValuesStored(mainMenuForm.ex.GetCurrentExcavatorName))
                {
                    // The stored value is converted to a string and passed with a decimal count of
                    // 3 before it is shown.
                    calculator.Text = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadLaserSensor_SecondDistance(mainMenuForm.ex.GetCurrentExcavatorName).ToString(), 3);
                }
                else
                {
                    calculator.Text = "";
                }

                // Standard window settings are applied before the buttons and labels are
                // positioned and drawn.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();

                // The sign handlers are attached after the initial text is set, and before the
                // first DrawPicture call.
                calculator.MinusButtonPressed += new Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed);
                calculator.PlussButtonPressed += new Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed);

                DrawPicture();

            }
            catch (OutOfMemoryException oomEx)
            {
                // On OutOfMemoryException this shows two message boxes, the second with the
                // current managed heap size. It then disposes the picture box, forces a collection
                // and waits for finalizers, and calls AddControlsAndCreateObjects again. Another
                // OutOfMemoryException repeats the same cycle.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                PictureBox_ZalriViaForm.Dispose();

                GC.Collect();
                GC.WaitForPendingFinalizers();

                oomEx.ToString();
                AddControlsAndCreateObjects();

            }
        }

        /// <summary>
        /// Marks the entry as positive, loads the plus bitmap and repaints both the labels and the
        /// picture.
        /// </summary>
        void calculator_PlussButtonPressed(object sender, EventArgs e)
        {
            this.bPositvie = true;

            MessageBitmap = CalriLio.PNGImageNamed.ArmLaser_Ctrl_X_Pluss_ZoomIn_512x400();
            DrawPicture();
        }

        /// <summary>
        /// Marks the entry as negative, loads the minus bitmap and repaints, mirroring the plus
        /// handler.
        /// </summary>
        void calculator_MinusButtonPressed(object sender, EventArgs e)
        {
            this.bPositvie = false;

            MessageBitmap = CalriLio.PNGImageNamed.ArmLaser_Ctrl_X_Minus_ZoomIn_512x400();
            DrawPicture();
        }

        /// <summary>
        /// Tears down the picture box, buttons, calculator and bitmap, detaches every handler this
        /// form attached, and finally closes through UseFulDisposeMethods.CloseAndDispose. The null
        /// checks let it run even if construction stopped before every control existed. Every
        /// navigation branch calls it after the next form has been made visible.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (DetailsButton != null) { DetailsButton.Dispose(); }

            if (calculator != null) { calculator.Dispose(); }
            if (MessageBitmap != null) { MessageBitmap.Dispose(); }

            //events
            if (calculator != null) { calculator.MinusButtonPressed -= new Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed); }
            if (calculator != null) { calculator.PlussButtonPressed -= new Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed); }
            if (CalculatorButton != null) { CalculatorButton.Pressed -= new EventHandler(CalculatorButton_Pressed); }
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (NextButton != null) { NextButton.Pressed -= new EventHandler(NextButton_Pressed); }
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (NextButton != null) { NextButton.Pressed -= new EventHandler(NextButton_Pressed); }
            if (DetailsButton != null) { DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed); }

            if (CalculatorButton != null) { CalculatorButton.Dispose(); }
            if (MessageBitmap != null) { MessageBitmap.Dispose(); }

            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (DetailsButton != null) { DetailsButton.Dispose(); }

            if (calculator != null) { calculator.Dispose(); }


            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Text is drawn directly onto Graphics_ZalriViaForm rather than placed in label controls.
        /// That is why DrawPicture calls this again before painting the bitmap: otherwise the text
        /// would be lost. The machine-mode line is placed at the form's location plus the
        /// tracking-label offsets.
        /// </summary>
        private void LabelSettings()
        {
            this.Graphics_ZalriViaForm.DrawString(
                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            // Only the wizard paths show a step counter. Constructor3_EnterSensorForm and
            // FromDigWarnFormSingleValue match no case here, so no counter is drawn for them.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Step1_SensorTypeForm:
                case enumClassCreatedBy.FromDigWarnFormWizard:
                    // The counter is right-aligned. Its x is the screen width minus the scaled sum
                    // of the side distance and the label width; with an 800-pixel screen and a
                    // scaled sum of 120, x is 680. The top distance is used without scaling.
                    this.Graphics_ZalriViaForm.DrawString("2/4", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)),
                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
                case enumClassCreatedBy.Constructor2_ReplaceExistingSensorForm:
                    // The replace-sensor path has one more step than the new-sensor wizard, so it
                    // shows "3/5" at the same position.
                    this.Graphics_ZalriViaForm.DrawString("3/5", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)),
                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
            }

            // The instruction text wraps inside a rectangle that is scaled as a whole. The
            // rectangle's top is the tracking label's height plus its top distance plus the gap
            // between the two labels.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Sensor_ArmLaserSensorPostito__SecondLength, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(
                new RectangleF(
                    mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                    mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                    mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                    mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
        }

        private void ButtonSettings()
        {
            Rectangle r1; Rectangle r2; Rectangle r3; Rectangle r4;
            Point FormLocation = Location;

            r1 = new Rectangle(FormLocation.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                mainMenuForm.graphicParameters.MenuBackButtonWidth,
                mainMenuForm.graphicParameters.MenuBackButtonHeight);
            r2 = new Rectangle(r1.X + r1.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, r1.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
            r3 = new Rectangle(r2.X + r2.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, r2.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
            r4 = new Rectangle(r3.X + r3.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, r3.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);

            // The calculator button is the same on every path and is attached before the
            // path-specific buttons are created.
            CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
            CalculatorButton.Pressed += new EventHandler(CalculatorButton_Pressed);

            // Wizard paths get wizard Back and Next buttons. The single-value paths get a regular
            // Back button and a calculator-type Save button. Both pairs are stored in BackButton
            // and NextButton and share one pair of handlers, which branch on ClassCreatedBy.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Step1_SensorTypeForm:
                case enumClassCreatedBy.Constructor2_ReplaceExistingSensorForm:
                case enumClassCreatedBy.FromDigWarnFormWizard:
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);

                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    NextButton.Pressed += new EventHandler(NextButton_Pressed);

                    break;
                case enumClassCreatedBy.Constructor3_EnterSensorForm:
                case enumClassCreatedBy.FromDigWarnFormSingleValue:
                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);

                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
                    NextButton.Pressed += new EventHandler(NextButton_Pressed);
                    break;
            }

            // The details button is present on every path.
            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
            DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);
        }

        /// <summary>
        /// Disables this form and opens SecondLaserLengthDetailsForm with this form and the current
        /// sign flag, so the details match the sign the user chose.
        /// </summary>
        void DetailsButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            SecondLaserLengthDetailsForm secondLaserLengthDetailsForm = new SecondLaserLengthDetailsForm(mainMenuForm, this, "", bPositvie);
            secondLaserLengthDetailsForm.Visible = true;
            secondLaserLengthDetailsForm.Activate();
        }

        /// <summary>
        /// Each branch builds and shows the previous form before disposing this one. Nothing
        /// entered in the calculator is written on the way back.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Step1_SensorTypeForm:
                    // The same temporary store is passed back, so the values gathered earlier in
                    // the wizard carry over to the previous step.
                    NewSensorWizard_ArmLaserSensorPositionForm_X newSensorWizard_ArmLaserSensorPositionForm_X = new NewSensorWizard_ArmLaserSensorPositionForm_X(mainMenuForm, newSensorWizard_TemporaryStore);
                    newSensorWizard_ArmLaserSensorPositionForm_X.Visible = true;
                    newSensorWizard_ArmLaserSensorPositionForm_X.Activate();
                    DisposeAndClose();
                    return;
                case enumClassCreatedBy.Constructor2_ReplaceExistingSensorForm:
                    // The bool overload of the previous form keeps the replace-sensor flow; the
                    // chosen overload mirrors how this form itself was created.
                    NewSensorWizard_ArmLaserSensorPositionForm_X newSensorWizard_ArmLaserSensorPositionForm_XCase2 = new NewSensorWizard_ArmLaserSensorPositionForm_X(mainMenuForm, newSensorWizard_TemporaryStore, false);
                    newSensorWizard_ArmLaserSensorPositionForm_XCase2.Activate();
                    newSensorWizard_ArmLaserSensorPositionForm_XCase2.Visible = true;
                    DisposeAndClose();
                    return;
                case enumClassCreatedBy.Constructor3_EnterSensorForm:
                    EnterSensorForm enterSensorForm = new EnterSensorForm(mainMenuForm, Sensor.SerialPortIO.enumTypeOfSensor.ArmLaserSensor);
                    enterSensorForm.Visible = true;
                    enterSensorForm.Activate();
                    DisposeAndClose();
                    return;
                case enumClassCreatedBy.FromDigWarnFormSingleValue:
                    // The warnings form receives the current result of
                    // CheckExcavatorSettingsOKBeforeDigging. Any exception from showing it is
                    // swallowed so that DisposeAndClose still runs.
                    DiggingWarningsForm diggingWarningsForm = new SharedFormsDiggingWindows.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
                    try
                    {
                        diggingWarningsForm.Visible = true;
                        diggingWarningsForm.Activate();
                    }
                    catch { }
                    DisposeAndClose();
                    break;
                case enumClassCreatedBy.FromDigWarnFormWizard:
                    // The string overload keeps the previous step inside the digging-warnings
                    // wizard flow.
                    NewSensorWizard_ArmLaserSensorPositionForm_X newSensorWizard_ArmLaserSensorPositionForm_XCase5 = new NewSensorWizard_ArmLaserSensorPositionForm_X(mainMenuForm, newSensorWizard_TemporaryStore, "");
                    newSensorWizard_ArmLaserSensorPositionForm_XCase5.Visible = true;
                    newSensorWizard_ArmLaserSensorPositionForm_XCase5.Activate();
                    DisposeAndClose();
                    break;
            }
        }

        /// <summary>
        /// Disabling the form first prevents a second press from running the writes again while the
        /// next form opens.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            // When the calculator reports a zero entry, its text is set to "0" before anything is
            // converted or written.
            if (calculator.EnteredNumberIsZero) { calculator.Text = "0"; }

            switch (this.ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Step1_SensorTypeForm:

                    // Both stored flags are set before the values are written. The first distance
                    // comes from the store, filled on the earlier step; the second is converted
                    // from the calculator and kept in the store before being written as a string.
                    mainMenuForm.ex.WriteLaserSensor_FirstDistanceValuesStored(true);
                    mainMenuForm.ex.WriteLaserSensor_SecondDistanceValuesStored(mainMenuForm.ex.GetCurrentExcavatorName, true);
                    this.newSensorWizard_TemporaryStore.SecondDistance = ZalriVia_ConvertClass.ToSingle(calculator.Text);
                    mainMenuForm.ex.WriteLaserSensor_FirstDistance(mainMenuForm.ex.GetCurrentExcavatorName, this.newSensorWizard_TemporaryStore.FirstDistance.ToString());
                    mainMenuForm.ex.WriteLaserSensor_SecondDistance(mainMenuForm.ex.GetCurrentExcavatorName, this.newSensorWizard_TemporaryStore.SecondDistance.ToString());

                    // Either result of the existence check leads to WindowToGoToInThisInstance.
                    if (mainMenuForm.ex.DoesSensorAlreadyExistInExcavator(this.newSensorWizard_TemporaryStore.SensorName))
                    {
                        WindowToGoToInThisInstance();
                        return;
                    }
                    WindowToGoToInThisInstance();
                    return;
                case enumClassCreatedBy.Constructor2_ReplaceExistingSensorForm:

                    // Same writes as the new-sensor wizard. Both outcomes of the existence check
                    // then go to ToTdoInCase2.
                    mainMenuForm.ex.WriteLaserSensor_FirstDistanceValuesStored(true);
                    mainMenuForm.ex.WriteLaserSensor_SecondDistanceValuesStored(mainMenuForm.ex.GetCurrentExcavatorName, true);
                    this.newSensorWizard_TemporaryStore.SecondDistance = ZalriVia_ConvertClass.ToSingle(calculator.Text);
                    mainMenuForm.ex.WriteLaserSensor_FirstDistance(mainMenuForm.ex.GetCurrentExcavatorName, newSensorWizard_TemporaryStore.FirstDistance.ToString());
                    mainMenuForm.ex.WriteLaserSensor_SecondDistance(mainMenuForm.ex.GetCurrentExcavatorName, this.newSensorWizard_TemporaryStore.SecondDistance.ToString());

                    if (mainMenuForm.ex.DoesSensorAlreadyExistInExcavator(this.newSensorWizard_TemporaryStore.SensorName))
                    {
                        ToTdoInCase2();
                        return;
                    }
                    ToTdoInCase2();
                    return;
                case enumClassCreatedBy.Constructor3_EnterSensorForm:
                    // The single-value paths write calculator.Text as it stands, without
                    // converting it to a float. The stored flag is set both before and after the
                    // value is written.
                    mainMenuForm.ex.WriteLaserSensor_SecondDistanceValuesStored(mainMenuForm.ex.GetCurrentExcavatorName, true);
                    mainMenuForm.ex.WriteLaserSensor_SecondDistance(mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);
                    mainMenuForm.ex.WriteLaserSensor_SecondDistanceValuesStored(mainMenuForm.ex.GetCurrentExcavatorName, true);

                    // Returns to EnterSensorForm for the arm laser sensor, so the user sees the
                    // updated entry list.
                    EnterSensorForm enterSensorForm = new EnterSensorForm(mainMenuForm, Sensor.SerialPortIO.enumTypeOfSensor.ArmLaserSensor);
                    enterSensorForm.Visible = true;
                    enterSensorForm.Activate();
                    DisposeAndClose();
                    return;
                case enumClassCreatedBy.FromDigWarnFormSingleValue:
                    mainMenuForm.ex.WriteLaserSensor_SecondDistanceValuesStored(mainMenuForm.ex.GetCurrentExcavatorName, true);
                    mainMenuForm.ex.WriteLaserSensor_SecondDistance(mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);
                    mainMenuForm.ex.WriteLaserSensor_SecondDistanceValuesStored(mainMenuForm.ex.GetCurrentExcavatorName, true);

                    // Any exception while showing the warnings form is ignored so that this form
                    // still closes.
                    DiggingWarningsForm diggingWarningsFormCase1 = new SharedFormsDiggingWindows.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
                    try
                    {
                        diggingWarningsFormCase1.Visible = true;
                        diggingWarningsFormCase1.Activate();
                    }
                    catch { }
                    DisposeAndClose();
                    break;
                case enumClassCreatedBy.FromDigWarnFormWizard:
                    // Same first- and second-distance writes as the other wizard paths.
                    mainMenuForm.ex.WriteLaserSensor_FirstDistanceValuesStored(true);
                    mainMenuForm.ex.WriteLaserSensor_SecondDistanceValuesStored(mainMenuForm.ex.GetCurrentExcavatorName, true);
                    this.newSensorWizard_TemporaryStore.SecondDistance = ZalriVia_ConvertClass.ToSingle(calculator.Text);
                    mainMenuForm.ex.WriteLaserSensor_FirstDistance(mainMenuForm.ex.GetCurrentExcavatorName, this.newSensorWizard_TemporaryStore.FirstDistance.ToString());
                    mainMenuForm.ex.WriteLaserSensor_SecondDistance(mainMenuForm.ex.GetCurrentExcavatorName, this.newSensorWizard_TemporaryStore.SecondDistance.ToString());

                    // If the arm laser sensor already reads as calibrated, this goes straight to
                    // the digging warnings without storing an uncalibrated sensor. Every other
                    // outcome of the nested checks ends in ThisInstanceAction.
                    if (mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmLaserSensorString))
                    {
                        DiggingWarningsForm diggingWarningsFormCase2 = new SharedFormsDiggingWindows.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
                        try
                        {
                            diggingWarningsFormCase2.Visible = true;
                            diggingWarningsFormCase2.Activate();
                        }
                        catch { }
                        DisposeAndClose();
                        return;
                    }
                    else
                    {
                        if (mainMenuForm.ex.DoesSensorAlreadyExistInExcavator(this.newSensorWizard_TemporaryStore.SensorName))
                        {
                            if (mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, this.newSensorWizard_TemporaryStore.SensorName))
                            {
                                ThisInstanceAction();
                                return;
                            }
                            ThisInstanceAction();
                            return;
                        }
                        ThisInstanceAction();
                        return;
                    }
            }
        }

        /// <summary>
        /// Stores the sensor of the store's type as uncalibrated, then opens the digging warnings
        /// built from a fresh settings check and disposes this form.
        /// </summary>
        private void ThisInstanceAction()
        {
            mainMenuForm.StoreUncalibratedSensorToHardDisk(this.newSensorWizard_TemporaryStore.SensorType);
            DiggingWarningsForm diggingWarningsFormCase2 = new SharedFormsDiggingWindows.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
            try
            {
                diggingWarningsFormCase2.Visible = true;
                diggingWarningsFormCase2.Activate();
            }
            catch { }
            DisposeAndClose();
        }

        /// <summary>
        /// Stores the sensor as uncalibrated, returns to SensorSettingsForm and closes this form.
        /// It runs the same steps as WindowToGoToInThisInstance.
        /// </summary>
        private void ToTdoInCase2()
        {
            mainMenuForm.StoreUncalibratedSensorToHardDisk(this.newSensorWizard_TemporaryStore.SensorType);
            SensorSettingsForm sensorSettingsForm = new SensorSettingsForm(mainMenuForm);
            sensorSettingsForm.Visible = true;
            sensorSettingsForm.Activate();
            DisposeAndClose();
        }
        
        /// <summary>
        /// Used by the new-sensor wizard path. It stores the uncalibrated sensor before opening
        /// SensorSettingsForm, so that form is created after the store call has run.
        /// </summary>
        private void WindowToGoToInThisInstance()
        {
            mainMenuForm.StoreUncalibratedSensorToHardDisk(this.newSensorWizard_TemporaryStore.SensorType);
            SensorSettingsForm sensorSettingsForm = new SensorSettingsForm(mainMenuForm);
            sensorSettingsForm.Visible = true;
            sensorSettingsForm.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Repaints the labels first, because the text lives only on the shared graphics. It then
        /// paints the current bitmap onto the same graphics and refreshes the picture box so the
        /// change shows. It is called once at startup and after each sign change.
        /// </summary>
        private void DrawPicture()
        {
            LabelSettings();

            mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(MessageBitmap, Graphics_ZalriViaForm);
            this.PictureBox_ZalriViaForm.Refresh();
        }
    }
}
