/*
 * Shows one step of a digging-settings flow where the operator enters a trench width through a
 * Calculator, over an illustration and labels drawn straight onto the form's graphics. A
 * constructor stores the main menu, digging mode, shared parameter object and the PreviousForm
 * value, then AddControlsAndCreateObjects reads the laser and compass flags, builds the
 * calculator, buttons, labels and picture. PreviousForm picks both the buttons and where Back and
 * Next lead: wizard paths keep the width in the shared parameter object and move on, while
 * settings and summary paths write it straight to the parameter file and reopen
 * DiggingSettingsForm. Every navigation handler opens the next form before disposing this one.
 * AngleMustBeWrongForm is a separate one-button message form that hands control back to the form
 * that opened it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DataBaseOperations;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriViaCEHardware;
using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.SetDiggingParametersWizard
{
    /// <summary>
    /// Trench-width entry form; it either moves through the wizard or saves the width directly,
    /// depending on the PreviousForm value it was built with.
    /// </summary>
    class SetTrenchWidth : ZalriViaForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Illustration bitmap loaded by DrawPicture and disposed in DisposeAndClose.
        /// </summary>
        Bitmap MessageBitmap;
        /// <summary>
        /// Digging mode that decides, together with previousFormEnum, which Next button is created
        /// and which store or next form Next uses.
        /// </summary>
        Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
        PictureBoxButton CalculatorButton;
        /// <summary>
        /// Holds the width being edited; its Text is seeded from the shared parameter object and
        /// read back on Next, and the same instance is handed to the plus/minus calculator form.
        /// </summary>
        Calculator calculator;
        PictureBoxButton BackButton;
        PictureBoxButton NextButton;
        /// <summary>
        /// Hardware flags read once in AddControlsAndCreateObjects; LabelSettings uses them only to
        /// choose the step label text.
        /// </summary>
        bool bLaserSensorInSystem;
        bool bCompassInSystem;
        /// <summary>
        /// Selection index passed on to DiggingSettingsForm; only the second constructor sets it,
        /// so after the first constructor it keeps the int default of 0.
        /// </summary>
        int iFirstSelectedIndexDiggSett;
        System.Drawing.Size PictureSize;
        Point pPictureLocation;
        /// <summary>
        /// Parameter object shared by the wizard forms; it is passed forward to SetTrenchSideGrade
        /// and back to SetGradeZForm, so changes made here reach those forms.
        /// </summary>
        SetParametersTemporarilyClass setParametersTemporarilyClass;
        /// <summary>
        /// Identifies the form that opened this one; LabelSettings, ButtonSettings,
        /// BackButton_Pressed and NextButton_Pressed all branch on it.
        /// </summary>
        PreviousForm previousFormEnum;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in the shown InitializeComponent, so this branch only
            // runs if something else fills it.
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
            // SetTrenchWidth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "SetTrenchWidth";
            this.Text = "SetTrenchWidth";
            this.ResumeLayout(false);

        }

        #endregion

        #region Methods:

        /// <summary>
        /// Used when the caller already has a parameter object, as in the wizard paths;
        /// iFirstSelectedIndexDiggSett is not set here.
        /// </summary>
        internal SetTrenchWidth(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, SetParametersTemporarilyClass setParametersTemporarilyClassIncoming, PreviousForm previousFormEnumIncoming)
        {
            // InitializeComponent runs before the window settings so the designer size is applied
            // first and then overridden by SetStandardWindowSettings.
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            this.setParametersTemporarilyClass = setParametersTemporarilyClassIncoming;
            this.topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            previousFormEnum = previousFormEnumIncoming;
            //
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            // Must come after mainMenuForm and setParametersTemporarilyClass are assigned, because
            // it reads both.
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Used from the settings list: it starts with a fresh parameter object and keeps the list
        /// index so Back and Next can reopen DiggingSettingsForm at the same selection.
        /// </summary>
        internal SetTrenchWidth(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, int iFirstSelectedIndexDiggSettIncoming, PreviousForm previousFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            // A new object here means calculator.Text starts from whatever TrenchWidthValue a new
            // SetParametersTemporarilyClass holds, not from a value carried over from earlier
            // steps.
            setParametersTemporarilyClass = new SetParametersTemporarilyClass();
            this.topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
            previousFormEnum = previousFormIncoming;
            //
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Releases the buttons, calculator, picture box and bitmap, detaches the button handlers
        /// and then closes the form; each step checks for null because some buttons may not have
        /// been created.
        /// </summary>
        internal override void DisposeAndClose()
        {
            // Bitmaps etc.
            if (CalculatorButton != null)
            {
                CalculatorButton.Dispose();
            }
            if (calculator != null)
            {
                calculator.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (NextButton != null)
            {
                NextButton.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (MessageBitmap != null)
            {
                MessageBitmap.Dispose();
            }
            //
            if (BackButton != null)
            {
                // Removing through a new delegate instance works because delegates compare equal
                // when their target and method match, so this detaches the handler added in
                // ButtonSettings.
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }
            //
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
            if (CalculatorButton != null)
            {
                CalculatorButton.Pressed -= new EventHandler(CalculatorButton_Pressed);
            }
            if (MessageBitmap != null)
            {
                MessageBitmap.Dispose();
            }
            if (CalculatorButton != null)
            {
                CalculatorButton.Dispose();
            }
            if (calculator != null)
            {
                calculator.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (NextButton != null)
            {
                NextButton.Dispose();
            }
            // The form itself is closed and disposed only after its parts have been released.
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            //
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Builds the form in a fixed order: hardware flags, calculator, buttons, then labels and
        /// picture, because LabelSettings needs the flags and NextButton_Pressed needs the
        /// calculator.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                pPictureLocation = new System.Drawing.Point(10, 110);
                PictureSize = new System.Drawing.Size(340, 250);
                //
                bLaserSensorInSystem = mainMenuForm.ex.ReadLaserIncluded();
                bCompassInSystem = mainMenuForm.ex.ReadCompassIncluded();
                //
                calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsLengths, mainMenuForm);
                // Pre-fills the width from the shared parameter object, so returning to this step
                // shows the value entered before.
                calculator.Text = setParametersTemporarilyClass.TrenchWidthValue;
                //
                ButtonSettings();
                LabelSettings();
                DrawPicture();
            }
            catch (OutOfMemoryException ex)
            {
                // *************************
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                // GetTotalMemory(false) reports the size without forcing a collection first, so
                // the number shown is the usage before GC.Collect below.
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                // *************************
                GC.Collect();
                // After the collection and pending finalizers, the method calls itself, so every
                // step above runs again from the start; another OutOfMemoryException repeats the
                // same cycle.
                GC.WaitForPendingFinalizers();
                // *************************
                string s = ex.ToString();
                // *************************
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Draws the text labels onto Graphics_ZalriViaForm: the machine mode line for every listed
        /// path, a step label only on wizard paths, and the width instruction at a fixed point (10,
        /// 40) in 20pt for every path.
        /// </summary>
        void LabelSettings()
        {
            // Values of PreviousForm not listed below draw no mode line, but the instruction text
            // after the switch is still drawn.
            switch (previousFormEnum)
            {
                case PreviousForm.MainMenuFormWizard:
                    // The mode line is offset from the form's own Location by the tracking-label
                    // distances, so it follows the form if the form is moved.
                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)((this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop)));
                    // The step label depends only on the two hardware flags: with a compass it is
                    // "5/8" whether or not the laser is present, without a compass it is "5/7"
                    // with the laser and "4/6" without.
                    if (bCompassInSystem == true)
                    {
                        if (bLaserSensorInSystem == true)
                        {
                            // The x position counts back from the right screen edge: with a 800
                            // pixel wide screen and a scaled side distance plus label width of
                            // 120, the label starts at x = 680; y is the unscaled distance from
                            // the top.
                            this.Graphics_ZalriViaForm.DrawString("5/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop));
                        }
                        else
                        {
                            this.Graphics_ZalriViaForm.DrawString("5/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop));
                        }
                    }
                    else
                    {
                        if (bLaserSensorInSystem == true)
                        {
                            this.Graphics_ZalriViaForm.DrawString("5/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop));
                        }
                        else
                        {
                            this.Graphics_ZalriViaForm.DrawString("4/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop));
                        }
                    }
                    break;
                // Both wizard variants draw the same labels as the main-menu wizard path.
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)((this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop)));
                    if (bCompassInSystem == true)
                    {
                        if (bLaserSensorInSystem == true)
                        {
                            this.Graphics_ZalriViaForm.DrawString("5/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop));
                        }
                        else
                        {
                            this.Graphics_ZalriViaForm.DrawString("5/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop));
                        }
                    }
                    else
                    {
                        if (bLaserSensorInSystem == true)
                        {
                            this.Graphics_ZalriViaForm.DrawString("5/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop));
                        }
                        else
                        {
                            this.Graphics_ZalriViaForm.DrawString("4/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop));
                        }
                    }
                    break;
                // Settings and summary paths are not part of the step sequence, so only the mode
                // line is drawn, with no step label.
                case PreviousForm.DiggingSettings:
                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)((this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop)));
                    break;
                case PreviousForm.WizardDiggingSettingsSummary:
                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)((this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop)));
                    break;
                case PreviousForm.MainMenuWizardSummary:
                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)((this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop)));
                    break;
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)((this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop)));
                    break;
            }
            //
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_EnterTrenchWidth, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), (float)(10), (float)(40));
        }

        /// <summary>
        /// Creates the Back, Next/Save and calculator buttons through the shared button factory and
        /// hooks their Pressed events; which Back and Next variants are used depends on
        /// previousFormEnum and topLevelDiggingModeEnum.
        /// </summary>
        void ButtonSettings()
        {
            Point ParkFormLocationStandard = this.Location;
            Rectangle BackButtonRectangle = new Rectangle(ParkFormLocationStandard.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);
            Rectangle FirstSelectButtonRectangle = new Rectangle(BackButtonRectangle.X + BackButtonRectangle.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, BackButtonRectangle.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
            Rectangle SecondSelectButtonRectangle = new Rectangle(FirstSelectButtonRectangle.X + FirstSelectButtonRectangle.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, FirstSelectButtonRectangle.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
            Rectangle ThirdSelectButtonRectangle = new Rectangle(SecondSelectButtonRectangle.X + SecondSelectButtonRectangle.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, SecondSelectButtonRectangle.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
            //
            switch (previousFormEnum)
            {
                // Back and save
                case PreviousForm.DiggingSettings:
                // Opened from a settings list or a summary, the width is saved right away, so Next
                // is a Save button.
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    //
                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
                    NextButton.Pressed += new EventHandler(NextButton_Pressed);
                    break;
                // Back and next
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    // Wizard paths use the wizard Back button, which returns to the grade step in
                    // BackButton_Pressed.
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    // Modes not listed here, for example SingleGradeDigging, get no Next button;
                    // DisposeAndClose checks NextButton for null before using it.
                    switch (topLevelDiggingModeEnum)
                    {
                        // Plane digging has no later trench step, so it gets a Save button instead
                        // of Next.
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            // Back and save
                            NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
                            NextButton.Pressed += new EventHandler(NextButton_Pressed);
                            break;
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            // Back and next
                            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                            NextButton.Pressed += new EventHandler(NextButton_Pressed);
                            break;
                    }
                    break;
            }
            // New calculator button: 
            CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
            // The calculator button is added whatever path was taken above, so the value can
            // always be edited with the plus/minus form.
            CalculatorButton.Pressed += new EventHandler(CalculatorButton_Pressed);
        }

        /// <summary>
        /// Hands editing to PlussMinusCalculatorForm; this form is hidden and disabled rather than
        /// closed, and the new form receives both this form and the same calculator instance.
        /// </summary>
        void CalculatorButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            this.Visible = false;
            // The true argument and TypeOfValue.DitchWidth are passed on to the calculator form as
            // they stand.
            Form NewCheckValueForm = new PlussMinusCalculatorForm(mainMenuForm, this, calculator, true, PlussMinusCalculatorForm.TypeOfValue.DitchWidth);
            NewCheckValueForm.Visible = true;
            NewCheckValueForm.Activate();
        }

        /// <summary>
        /// Goes one step back: wizard paths reopen the grade form with the same parameter object,
        /// settings and summary paths reopen DiggingSettingsForm at the saved index.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabling first keeps a second press from opening another form while the next one is
            // being built.
            this.Enabled = false;
            switch (previousFormEnum)
            {
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    // Passing the same parameter object and previousFormEnum back keeps the values
                    // entered so far and the path the wizard is on.
                    Form NewSetProfileForm = new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
                    NewSetProfileForm.Visible = true;
                    NewSetProfileForm.Activate();
                    break;
                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    Form DiggingSettingsForm = new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
                    DiggingSettingsForm.Visible = true;
                    DiggingSettingsForm.Activate();
                    break;
            }
            // Runs after either branch, so this form is disposed once the previous form is shown;
            // a value of previousFormEnum not listed only closes it.
            DisposeAndClose();
        }

        /// <summary>
        /// Accepts the width only when the calculator value is not zero; wizard paths store it in
        /// the shared parameter object and go on, settings and summary paths write it to the
        /// parameter file and return to DiggingSettingsForm.
        /// </summary>
        void NextButton_Pressed(object sender, EventArgs e)
        {
            // The form stays disabled on the zero branch as well; ValueCanNotBeZeroForm receives
            // this form as a reference.
            this.Enabled = false;
            // The zero check uses the calculator's EnteredNumberIsZero flag, not a parse of
            // calculator.Text.
            if (calculator.EnteredNumberIsZero == false)
            {
                switch (previousFormEnum)
                {
                    case PreviousForm.MainMenuFormWizard:
                    case PreviousForm.DiggingSettingsWizard:
                    case PreviousForm.newDiggingsSettingsWizard:
                        switch (topLevelDiggingModeEnum)
                        {
                            // Only the trench modes have a side-grade step after the width, so
                            // only they open SetTrenchSideGrade.
                            case Possible_Projects_OneDTwoD.TrenchDigging:
                            case Possible_Projects_OneDTwoD.TrenchWithOffset:
                                // The width is kept as text in the shared object so
                                // SetTrenchSideGrade and later steps receive it without touching
                                // the parameter file.
                                setParametersTemporarilyClass.TrenchWidthValue = this.calculator.Text;
                                Form NewSetTrenchSideGrade = new SetTrenchSideGrade(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
                                NewSetTrenchSideGrade.Visible = true;
                                NewSetTrenchSideGrade.Activate();
                                break;
                            // For these modes nothing new is opened before this form is disposed;
                            // ProfileDigging is not listed and takes the same path.
                            case Possible_Projects_OneDTwoD.PlaneDigging:
                            case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            case Possible_Projects_OneDTwoD.DualGradeDigging:
                                break;
                        }
                        // Runs for every mode in the wizard branch, after any next form has been
                        // shown.
                        DisposeAndClose();
                        break;
                    // From the settings list or a summary the value is written at once instead of
                    // being passed on.
                    case PreviousForm.DiggingSettings:
                    case PreviousForm.WizardDiggingSettingsSummary:
                    case PreviousForm.MainMenuWizardSummary:
                    case PreviousForm.newDiggingsSettingsWizardSummary:
                        switch (topLevelDiggingModeEnum)
                        {
                            case Possible_Projects_OneDTwoD.TrenchDigging:
                                // Write width to parameter text file: 
                                {
                                    // Arguments run left to right, so ReturnPath_TrenchDigging
                                    // fills bLengthMeasurement through its out parameter before
                                    // the second argument reads it; the file path and that flag
                                    // both come from the same call.
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, this.calculator.Text);
                                }
                                break;
                            case Possible_Projects_OneDTwoD.TrenchWithOffset:
                                // Write width to parameter text file: 
                                {
                                    // Same write as for TrenchDigging, but the path comes from the
                                    // trench-with-offset settings.
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, this.calculator.Text);
                                }
                                break;
                            case Possible_Projects_OneDTwoD.PlaneDigging:
                            case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            case Possible_Projects_OneDTwoD.DualGradeDigging:
                                break;
                        }
                        {
                            // Written for every mode in this branch, including those that save no
                            // width, and it runs after the width write.
                            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                        }
                        // Go to next form:
                        Form NewDiggingSettingsForm = new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
                        // DiggingSettingsForm is shown before this form is disposed, with the same
                        // index, path and mode it was opened with.
                        NewDiggingSettingsForm.Visible = true;
                        NewDiggingSettingsForm.Activate();
                        DisposeAndClose();
                        break;
                }
            }
            else
            {
                // A zero width is rejected by opening ValueCanNotBeZeroForm, which gets this form
                // as its previous form; nothing is stored and this form is not disposed.
                Form NewForm = new ValueCanNotBeZeroForm(this, mainMenuForm);
                NewForm.Visible = true;
                NewForm.Activate();
            }
        }

        void DetailsButton_Pressed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Loads the illustration, draws the labels again and the picture onto the form's graphics,
        /// then refreshes the picture box so the drawing becomes visible.
        /// </summary>
        void DrawPicture()
        {
            // Any earlier bitmap in MessageBitmap is replaced without being disposed here;
            // DisposeAndClose releases only the last one.
            MessageBitmap = CalriLio.PNGImageNamed.TrenchWidth_Illustration_280x250();
            // This second call draws the same labels again onto the same graphics.
            LabelSettings();
            // The picture is drawn through the shared graphics helper into Graphics_ZalriViaForm,
            // not into a separate control.
            mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(MessageBitmap, Graphics_ZalriViaForm);
            //
            PictureBox_ZalriViaForm.Refresh();
        }
        #endregion
    }

    #region Form to put up if the value in sloping trench digging cross section is 90deg: 

    /// <summary>
    /// Message form with a single OK button; it shows the angle range text and, on OK, re-enables
    /// and shows the form that opened it before closing itself.
    /// </summary>
    class AngleMustBeWrongForm : ZalriViaForm
    {
        /// <summary>
        /// Only control on the form; created in ButtonSettings and released in DisposeAndClose.
        /// </summary>
        PictureBoxButton OKButton;
        /// <summary>
        /// Form to bring back on OK; its caller is expected to have disabled or hidden it before
        /// opening this one.
        /// </summary>
        ZalriViaForm PreviousForm;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Does not call InitializeComponent; the window comes from SetStandardWindowSettings
        /// inside AddControlsAndCreateObjects.
        /// </summary>
        internal AngleMustBeWrongForm(ZalriViaForm PreviousFormIncoming, MainMenuForm mainMenuFormIncoming)
        {
            mainMenuForm = mainMenuFormIncoming;
            this.PreviousForm = PreviousFormIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Window settings come first so the button and label are placed on a form that already has
        /// its standard size and graphics.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
            }
            catch (OutOfMemoryException ex)
            {
                // *************************
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                // Unlike SetTrenchWidth, this handler disposes the picture box before collecting
                // and then rebuilds everything, window settings included.
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                // *************************
                PictureBox_ZalriViaForm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                // *************************
                string s = ex.ToString();
                // *************************
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Releases the picture box and OK button, detaches the OK handler and closes the form; the
        /// null checks cover a build that failed before the button existed.
        /// </summary>
        internal override void DisposeAndClose()
        {
            // Controls and objects on the form
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (OKButton != null)
            {
                OKButton.Dispose();
            }
            //
            if (OKButton != null)
            {
                // A new delegate with the same target and method equals the one added in
                // ButtonSettings, so this detaches it.
                OKButton.Pressed -= new EventHandler(OKButton_Pressed);
            }
            //
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (OKButton != null)
            {
                OKButton.Dispose();
            }
            //
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Draws the range message in 20pt inside a rectangle below the tracking label area, scaled
        /// to the screen as a whole.
        /// </summary>
        void LabelSettings()
        {
            // The top edge adds up tracking-label height, its top distance, 60 and the gap to the
            // tracking label: with 20, 10 and 15 it lands at y = 105 before scaling.
            this.Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_TellAngleBetween_0_and_90, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF((float)(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide), (float)(mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60 + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel), mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
        }

        void ButtonSettings()
        {
            // The button caption comes from the shared text strings, so it follows the chosen
            // language.
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new EventHandler(OKButton_Pressed);
        }

        /// <summary>
        /// Restores the previous form before disposing this one, so the user is never left without
        /// an active form.
        /// </summary>
        void OKButton_Pressed(object sender, EventArgs e)
        {
            // Activate, Visible and Enabled are all set because the previous form may have been
            // hidden as well as disabled.
            PreviousForm.Activate();
            PreviousForm.Visible = true;
            PreviousForm.Enabled = true;
            DisposeAndClose();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in the shown code, so this check normally skips
            // straight to the base Dispose.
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
            // AngleMustBeWrongForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "AngleMustBeWrongForm";
            this.Text = "AngleMustBeWrongForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
    #endregion
}
