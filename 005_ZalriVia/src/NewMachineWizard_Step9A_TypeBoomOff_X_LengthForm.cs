/*
 * Collects one signed machine length, the BoomOff_X value, in an on-screen calculator and hands it
 * to the next screen of whichever flow opened the form. Each of the six constructors records its
 * origin in ClassCreatedBy, and every later switch branches on that value: control setup, labels,
 * buttons, back and forward navigation, and saving. AddControlsAndCreateObjects builds the
 * calculator, buttons, illustration and labels, and the calculator's plus and minus events track
 * the sign and redraw the illustration. A Next press parses the text and picks NextForm, then
 * checks the magnitude against the warning limits. It either shows NextForm and closes, or opens a
 * confirmation form. In the wizard and summary flows the value travels in the shared
 * NewMachineWizard_TemporaryStore, while the enter-machine and single-value flows write it to the
 * machine settings through mainMenuForm.ex.
 */
using System; using System.Drawing; using System.Collections; using System.Windows.Forms; using System.Data; using System.Threading; using System.Collections.Generic; using System.Text; using Microsoft.Win32; using ZalriVia.GraphicClasses; using ZalriVia.GraphicClasses.NewGraphicClasses; using System.IO; using System.Runtime.InteropServices; using OpenNETCF; using System.Text.RegularExpressions; using System.Reflection; using System.Xml; using System.Collections.Specialized; using TalraZo.Serialization; using System.Data.SqlClient; using ZalriVia.GnssPositioning; using ZalriVia.GnssPositioning.GPSExtension; using System.ComponentModel;using Microsoft.WindowsCE.Forms;using ZalriVia.MainMenu.Settings.MachineSettings.NewMachine;using ZalriVia.MainMenu.SharedFormsDiggingWindows;using ZalriVia.MainMenu.Settings.MachineSettings.NewMachineDetails;using ZalriVia.MainMenu.Settings.MachineSettings.EnterMachine;using ZalriVia.MainMenu;using ZalriVia.MainMenu.Settings.MachineSettings;using ZalriVia_2008;using ZalriVia.Popups;using ZalriVia.GraphicClasses.Interfaces;using ZalriVia.MainMenu.Settings;using NewNetDXF;namespace ZalriVia.MainMenu.Settings.MachineSettings.NewMachine{
    /// <summary>
    /// Overrides AddControlsAndCreateObjects, StoreValuesToBeStored and DisposeAndClose from
    /// ZalriViaForm. The form draws its text and illustration straight onto Graphics_ZalriViaForm
    /// instead of using label controls.
    /// </summary>
    internal class NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm : ZalriViaForm
    {
        /// <summary>
        /// Passed unchanged to every NewMachineWizard_Summary and EnterMachineForm this form opens,
        /// whether the user goes back or forward.
        /// </summary>
        private const int SummaryPointer_TypeBoomOff_X = 11;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created for every origin in NavigationButtonSettings. DisposeAndClose removes its
        /// handler and disposes it.
        /// </summary>
        private PictureBoxButton CalculatorButton;
        /// <summary>
        /// The screen shown after a Next press. GoForward or the minus branch of NextButton_Pressed
        /// builds it before it is made visible, and it goes to ValueCorrectYesNoForm when the entry
        /// falls outside the warning limits.
        /// </summary>
        private ZalriViaForm NextForm;
        /// <summary>
        /// Lower magnitude bound for an entry that passes without a warning. It starts at 0 and is
        /// converted to the current measuring unit in AddControlsAndCreateObjects.
        /// </summary>
        private double dMinValueBeforeWarning;
        /// <summary>
        /// Shared wizard state. It stays null for the enter-machine and single-value constructors,
        /// so those paths never read or write it, and the code that may run on them checks it for
        /// null first.
        /// </summary>
        private NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStore;
        /// <summary>
        /// Machine whose saved length is read and written on the enter-machine path. The
        /// single-value path fills it from mainMenuForm.ex.GetCurrentExcavatorName.
        /// </summary>
        private string sCurrentExcavatorName;
        /// <summary>
        /// One value per constructor. The chosen value decides the calculator's start text, the
        /// button set, the labels, the back target, the next target and whether the value is
        /// written to the machine settings.
        /// </summary>
        private enum enumClassCreatedBy { Constructor1_Default, Constructor2_AccessedFromNewMachineWizard_Summary, Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm, Constructor3_AccessedFromEnterMachineForm, Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing, Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing };
        /// <summary>
        /// Set as the first statement of every constructor, before InitializeComponent and
        /// AddControlsAndCreateObjects, so every switch that follows sees the right origin.
        /// </summary>
        private enumClassCreatedBy ClassCreatedBy;
        /// <summary>
        /// Holds the entered text and sign. AddControlsAndCreateObjects creates it, and
        /// GoForwardFromStart creates it with different arguments when the screen is skipped,
        /// because GoForward reads calculator.Text on both routes.
        /// </summary>
        private Calculator calculator;
        /// <summary>
        /// In the wizard paths this is a wizard back button, in the correction paths a cancel
        /// button; both call BackButton_Pressed.
        /// </summary>
        private PictureBoxButton BackButton;
        /// <summary>
        /// In the wizard paths this is a wizard next button, in the correction paths a save button;
        /// both call NextButton_Pressed.
        /// </summary>
        private PictureBoxButton NextButton;
        private PictureBoxButton DetailsButton;
        /// <summary>
        /// Digging window name carried by the paths that start from the digging warnings. It is
        /// passed to every Summary, Step8, Step9B and DiggingWarningsForm constructor those paths
        /// open.
        /// </summary>
        private string sDiggingWindowToEnter;
        /// <summary>
        /// Set true by the calculator's minus button and false by its plus button. It starts false,
        /// so a new form shows the plus illustration, and Next takes the one-character branch until
        /// minus is pressed.
        /// </summary>
        private bool bMinusButtonPressed;

        #region  Dispose
        /// <summary>
        /// Designer dispose. It releases only the components container; DisposeAndClose releases
        /// the buttons, calculator and picture box.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region  Designer generated code

        /// <summary>
        /// Sets only DPI scaling, scrolling and the client size. AddControlsAndCreateObjects adds
        /// every visible element later.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // NewMachineWizard_Step9_TypeBoomOff_X_LengthForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NewMachineWizard_Step9_TypeBoomOff_X_LengthForm";
            this.Text = "NewMachineWizard_Step9_TypeBoomOff_X_LengthForm";
            this.ResumeLayout(false);

        }
        #endregion


        #region CalculatorButton_Pressed
        /// <summary>
        /// Disables this form first so its own buttons take no input, then hands the form and its
        /// calculator to the main form's centimetre calculator.
        /// </summary>
        private void CalculatorButton_Pressed(object sender, System.EventArgs e)
        {
            this.Enabled = false;
            mainMenuForm.StartCentimterCalculator(this, calculator);
        }
        #endregion
        /// <summary>
        /// Upper magnitude bound for an entry that passes without a warning. It starts at 1 and is
        /// converted to the current measuring unit in AddControlsAndCreateObjects before
        /// NextButton_Pressed compares anything against it.
        /// </summary>
        private double dMaxValueBeforeWarning = 1;


        #region constructor 1 = default
        /// <summary>
        /// Normal forward entry into the wizard. When the machine has no pitch/roll sensor the
        /// screen is never built: GoForwardFromStart moves on in the direction the wizard was
        /// already going and closes this form.
        /// </summary>
        internal NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;

            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;

            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
            if (!UsefulBoolMethods.PitchRollSensorIncluded(mainMenuForm))
            {
                GoForwardFromStart();
            }
            else
            {
                AddControlsAndCreateObjects();
            }
        }
        #endregion

        #region constructor 2 = overload from summary
        /// <summary>
        /// Opened from the wizard summary to change this one value. The bool only separates this
        /// signature from the others, and no sensor check is made, so the screen always appears.
        /// </summary>
        internal NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary;

            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
            
            AddControlsAndCreateObjects();
        }
        #endregion

        #region constructor 22 = handling incomplete machine data constructor
        /// <summary>
        /// Reached from the summary through the digging warnings. It keeps sDiggingWindowToEnter so
        /// that the summary reopened on Back or Next receives it again.
        /// </summary>
        internal NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm(NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, string sDiggingWindowToEnterIncoming, MainMenuForm mainMenuFormIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm;

            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            
            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

            AddControlsAndCreateObjects();
        }
        #endregion

        #region constructor 3 = overload for number correction from enter machine form
        /// <summary>
        /// Corrects the saved value of an existing machine. No temporary store is used: the
        /// calculator starts from the stored length, and saving writes through mainMenuForm.ex for
        /// sCurrentExcavatorName.
        /// </summary>
        internal NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm(MainMenuForm mainMenuFormIncoming, string sCurrentExcavatorNameIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm;

            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            sCurrentExcavatorName = sCurrentExcavatorNameIncoming;
            
            AddControlsAndCreateObjects();
        }
        #endregion

        #region constructor 4 = overload from diggingwarningsform when entire machine config parameters are missing
        /// <summary>
        /// Runs the full wizard from the digging warnings. Like constructor 1 it skips the screen
        /// when no pitch/roll sensor is included, but every form it opens also receives
        /// sDiggingWindowToEnter.
        /// </summary>
        internal NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing;

            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            
            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
            if (!UsefulBoolMethods.PitchRollSensorIncluded(mainMenuForm))
            {
                GoForwardFromStart();
            }
            else
            {
                AddControlsAndCreateObjects();
            }
        }
        #endregion

        #region constructor 5 = overload from diggingwarningsform, handling when single value is missing
        /// <summary>
        /// Fills a single missing value from the digging warnings. There is no temporary store, the
        /// machine name is fetched in AddControlsAndCreateObjects, and the calculator's start text
        /// is left as the calculator sets it.
        /// </summary>
        internal NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm(MainMenuForm mainMenuFormIncoming, bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing;

            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

            AddControlsAndCreateObjects();
        }
        #endregion

        #region AddControlsAndCreateObjects
        /// <summary>
        /// Builds the screen for the current origin in a fixed order: convert the warning limits,
        /// create the calculator and subscribe to its sign events, fill the start text, apply the
        /// standard window settings, create the buttons, draw the illustration, and finally draw
        /// the labels. The illustration starts in its plus form, because bMinusButtonPressed is
        /// still false when it is first drawn.
        /// </summary>
        internal override void AddControlsAndCreateObjects()

        {
        try
        {
        // Converts both warning limits with Return_Right_MeasUnit; the casts narrow the double
        // values to float before conversion.
        dMaxValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMaxValueBeforeWarning);
        dMinValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMinValueBeforeWarning);
        // The six cases build the same calculator and differ in where the start text comes from:
        // the temporary store for the wizard and summary paths, the saved machine value for the
        // enter-machine path, and no assignment at all for the single-value path.
        switch (ClassCreatedBy)
            {
            case enumClassCreatedBy.Constructor1_Default:

                calculator = new Calculator(this, true, false, 2, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                // Subscribing to plus and minus keeps bMinusButtonPressed and the illustration in
                // step with the sign chosen in the calculator. DisposeAndClose removes these
                // handlers again.
                calculator.PlussButtonPressed += new Calculator.PlussButtonPressedEventHandler(this.calculator_PlussButtonPressed);
                calculator.MinusButtonPressed += new Calculator.MinusButtonPressedEventHandler(this.calculator_MinusButtonPressed);
                // Shows whatever the wizard stored before, so going back and forward through the
                // wizard keeps the value entered earlier.
                calculator.Text = newMachineWizard_TemporaryStore.BoomOff_X_Length;

                // Applied after the calculator exists and before the buttons and drawings are
                // added.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                NavigationButtonSettings();
                LengthIllustrationPBSettings();

                break;
            case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:

                calculator = new Calculator(this, true, false, 2, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                calculator.PlussButtonPressed += new Calculator.PlussButtonPressedEventHandler(this.calculator_PlussButtonPressed);
                calculator.MinusButtonPressed += new Calculator.MinusButtonPressedEventHandler(this.calculator_MinusButtonPressed);
                calculator.Text = newMachineWizard_TemporaryStore.BoomOff_X_Length;

                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                NavigationButtonSettings();
                LengthIllustrationPBSettings();

                break;
            case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:

                calculator = new Calculator(this, true, false, 2, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                calculator.PlussButtonPressed += new Calculator.PlussButtonPressedEventHandler(this.calculator_PlussButtonPressed);
                calculator.MinusButtonPressed += new Calculator.MinusButtonPressedEventHandler(this.calculator_MinusButtonPressed);
                calculator.Text = newMachineWizard_TemporaryStore.BoomOff_X_Length;

                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                NavigationButtonSettings();
                LengthIllustrationPBSettings();

                break;
            case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:

                calculator = new Calculator(this, true, false, 2, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                calculator.PlussButtonPressed += new Calculator.PlussButtonPressedEventHandler(this.calculator_PlussButtonPressed);
                calculator.MinusButtonPressed += new Calculator.MinusButtonPressedEventHandler(this.calculator_MinusButtonPressed);
                // Reads the stored length for the named machine and shows its text form; this path
                // has no temporary store to read from.
                calculator.Text = mainMenuForm.ex.ReadBoomOff_XLength(sCurrentExcavatorName).ToString();

                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                NavigationButtonSettings();
                LengthIllustrationPBSettings();

                break;
            case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:

                calculator = new Calculator(this, true, false, 2, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                calculator.PlussButtonPressed += new Calculator.PlussButtonPressedEventHandler(this.calculator_PlussButtonPressed);
                calculator.MinusButtonPressed += new Calculator.MinusButtonPressedEventHandler(this.calculator_MinusButtonPressed);
                calculator.Text = newMachineWizard_TemporaryStore.BoomOff_X_Length;

                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                NavigationButtonSettings();
                LengthIllustrationPBSettings();

                break;
            case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:

                // This path gets no machine name from its caller, so it uses the current machine.
                // StoreValuesToBeStored reads the current machine name again when saving.
                sCurrentExcavatorName = mainMenuForm.ex.GetCurrentExcavatorName;

                calculator = new Calculator(this, true, false, 2, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                calculator.PlussButtonPressed += new Calculator.PlussButtonPressedEventHandler(this.calculator_PlussButtonPressed);
                calculator.MinusButtonPressed += new Calculator.MinusButtonPressedEventHandler(this.calculator_MinusButtonPressed);
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                NavigationButtonSettings();
                LengthIllustrationPBSettings();

                break;
            }

            // Runs for every origin once the switch is done; LabelSettings branches on
            // ClassCreatedBy itself to choose which labels to draw.
            LabelSettings();
        }
        catch (OutOfMemoryException e)
        {
        // On OutOfMemoryException the form shows the memory in use, disposes the picture box and
        // any buttons already created, forces a full collection and waits for finalizers, then
        // runs this whole method again from the top.
        MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
        MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString() );
            PictureBox_ZalriViaForm.Dispose();

        if (BackButton != null) BackButton.Dispose();





        if (NextButton != null) NextButton.Dispose();

        if (DetailsButton != null) DetailsButton.Dispose();






            GC.Collect();
            GC.WaitForPendingFinalizers();

            e.ToString();
            // Starts over from the limit conversion with the same ClassCreatedBy.
            AddControlsAndCreateObjects();
        }
        }
        #endregion

        #region DisposeAndClose
        /// <summary>
        /// Releases everything the form owns, then closes it through
        /// UseFulDisposeMethods.CloseAndDispose. Every member is null-checked because the
        /// sensor-skipping constructors reach this method through GoForwardFromStart without having
        /// created any buttons.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (calculator != null) calculator.Dispose();

            if (BackButton != null) BackButton.Dispose();

            if (NextButton != null) NextButton.Dispose();


            if (DetailsButton != null) DetailsButton.Dispose();


            // Removing a delegate that is not attached does not throw in C#, so these removals run
            // the same way for every origin.
            if (calculator != null) calculator.PlussButtonPressed -= new Calculator.PlussButtonPressedEventHandler(this.calculator_PlussButtonPressed);
            if (calculator != null) calculator.MinusButtonPressed -= new Calculator.MinusButtonPressedEventHandler(this.calculator_MinusButtonPressed);
            
            if (calculator != null) calculator.PlussButtonPressed -= new Calculator.PlussButtonPressedEventHandler(this.calculator_PlussButtonPressed);
            if (calculator != null) calculator.MinusButtonPressed -= new Calculator.MinusButtonPressedEventHandler(this.calculator_MinusButtonPressed);
            if (calculator != null) calculator.PlussButtonPressed -= new Calculator.PlussButtonPressedEventHandler(this.calculator_PlussButtonPressed);
            if (calculator != null) calculator.MinusButtonPressed -= new Calculator.MinusButtonPressedEventHandler(this.calculator_MinusButtonPressed);
            if (calculator != null) calculator.PlussButtonPressed -= new Calculator.PlussButtonPressedEventHandler(this.calculator_PlussButtonPressed);
            if (calculator != null) calculator.MinusButtonPressed -= new Calculator.MinusButtonPressedEventHandler(this.calculator_MinusButtonPressed);
            if (calculator != null) calculator.PlussButtonPressed -= new Calculator.PlussButtonPressedEventHandler(this.calculator_PlussButtonPressed);
            if (calculator != null) calculator.MinusButtonPressed -= new Calculator.MinusButtonPressedEventHandler(this.calculator_MinusButtonPressed);
            
            // Handlers are detached before the buttons are disposed, so no Pressed event reaches
            // this form afterwards.
            if (CalculatorButton != null) CalculatorButton.Pressed -= new System.EventHandler(this.CalculatorButton_Pressed);

            if (BackButton != null) BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);

            if (NextButton != null) NextButton.Pressed -= new System.EventHandler(this.NextButton_Pressed);


            if (DetailsButton != null) DetailsButton.Pressed -= new System.EventHandler(this.DetailsButton_Pressed);


            if (BackButton != null) BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            
            if (NextButton != null) NextButton.Pressed -= new System.EventHandler(this.NextButton_Pressed);
            

            if (DetailsButton != null) DetailsButton.Pressed -= new System.EventHandler(this.DetailsButton_Pressed);
            if (CalculatorButton != null) CalculatorButton.Dispose();
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (calculator != null) calculator.Dispose();

            if (BackButton != null) BackButton.Dispose();

            if (NextButton != null) NextButton.Dispose();



            if (DetailsButton != null) DetailsButton.Dispose();






            // Runs last, after every member above has been released.
            UseFulDisposeMethods.CloseAndDispose(this);


        }
        #endregion

        #region calculator_MinusButtonPressed
        /// <summary>
        /// Records the negative sign and redraws the illustration in its minus form. The next Next
        /// press then needs at least two characters, the sign and a digit.
        /// </summary>
        private void calculator_MinusButtonPressed(object sender, System.EventArgs e)
        {
            bMinusButtonPressed = true;
            LengthIllustrationPBSettings();
        }
        #endregion

        #region calculator_PlussButtonPressed
        /// <summary>
        /// Records the positive sign and redraws the illustration in its plus form, so one
        /// character is enough again.
        /// </summary>
        private void calculator_PlussButtonPressed(object sender, System.EventArgs e)
        {
            bMinusButtonPressed = false;
            LengthIllustrationPBSettings();
        }
        #endregion

        #region LengthIllustrationPBSettings
        /// <summary>
        /// Draws the sign-dependent picture beside the calculator. In harvester mode it paints the
        /// harvester image on a gray background and marks a span with a red arrow between two
        /// vertical red lines. In other modes it shows a ready-made right or left boom offset
        /// image.
        /// </summary>
        private void LengthIllustrationPBSettings()
        {
        if (UsefulBoolMethods.IsHarvester(mainMenuForm.gpsOrRegularModeEnum))
        {
        if (!bMinusButtonPressed)
        {
            // The returned bitmap is the drawing surface and is disposed below. Clearing it to
            // gray and then drawing the image onto it gives a gray background wherever the image
            // is transparent.
            Bitmap bmpTemp = CalriLio.PNGImageNamed.HarvesterOffsetFromRotatingBoom();
            Graphics _graphics = Graphics.FromImage(bmpTemp);
            _graphics.Clear(Color.Gray);
            _graphics.DrawImage(CalriLio.PNGImageNamed.HarvesterOffsetFromRotatingBoom(), 0, 0);

            // Plus case: the arrow spans x 125 to x 135 at y 150, a 10-pixel mark on the left side
            // of x 135.
            Point _pointStart = new Point(135, 150);
            Point _pointStop = new Point(125, 150);
            mainMenuForm.gmc.graphBitmapMet.DrawRedArrow(_pointStop, _pointStart, _graphics);
            // Both red lines run from y 100 to y 300 (150 − 50 and 150 + 150), one at x 135 and
            // one at the arrow's other end, so together they bracket the arrow.
            _graphics.DrawLine(new Pen(Color.Red, 2), _pointStart.X, _pointStart.Y - 50, _pointStart.X, _pointStart.Y + 150);
            _graphics.DrawLine(new Pen(Color.Red, 2), _pointStop.X, _pointStart.Y - 50, _pointStop.X, _pointStart.Y + 150);

            // The finished bitmap goes to the main form's drawing helper. Then the bitmap and its
            // Graphics are disposed, since a new one is built on every sign change.
            mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(bmpTemp, Graphics_ZalriViaForm);

            bmpTemp.Dispose();
            _graphics.Dispose();

        }
        else
        {
            Bitmap bmpTemp = CalriLio.PNGImageNamed.HarvesterOffsetFromRotatingBoom();
            Graphics _graphics = Graphics.FromImage(bmpTemp);
            _graphics.Clear(Color.Gray);
            _graphics.DrawImage(CalriLio.PNGImageNamed.HarvesterOffsetFromRotatingBoom(), 0, 0);

            // Minus case: the same drawing, but the span reaches to x 155, so the 20-pixel mark
            // lies on the right side of x 135.
            Point _pointStart = new Point(135, 150);
            Point _pointStop = new Point(155, 150);
            mainMenuForm.gmc.graphBitmapMet.DrawRedArrow(_pointStop, _pointStart, _graphics);
            _graphics.DrawLine(new Pen(Color.Red, 2), _pointStart.X, _pointStart.Y - 50, _pointStart.X, _pointStart.Y + 150);
            _graphics.DrawLine(new Pen(Color.Red, 2), _pointStop.X, _pointStart.Y - 50, _pointStop.X, _pointStart.Y + 150);

            mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(bmpTemp, Graphics_ZalriViaForm);

            bmpTemp.Dispose();
            _graphics.Dispose();
        }
        // Refreshes the picture box only in harvester mode, after the custom drawing is done.
        PictureBox_ZalriViaForm.Refresh();
            }
        else
        {
            // Non-harvester modes use the fixed 280x263 images: the right-hand illustration for
            // plus, the left-hand one for minus.
            if (!bMinusButtonPressed){
                    mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(CalriLio.PNGImageNamed.BoomOffset_Right_Illustration_280x263(), Graphics_ZalriViaForm);
                }
            else
            {
                    mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(CalriLio.PNGImageNamed.BoomOffset_Left_Illustration_280x263(), Graphics_ZalriViaForm);
                }
            }
        }
        #endregion

        #region LabelSettings
        /// <summary>
        /// Draws the text labels directly on Graphics_ZalriViaForm. Every origin gets the current
        /// machine mode near the top left, the wizard paths (constructors 1 and 4) also get a step
        /// counter near the top right, and every origin gets the prompt for the current mode.
        /// </summary>
        private void LabelSettings()
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:

                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                    // The counter depends on the articulated boom and arm flags. Neither flag
                    // gives 9/11, exactly one gives 10/12, and both give 11/13, so each flag that
                    // is set adds one to both numbers.
                    if (!newMachineWizard_TemporaryStore.MachineHasArticBoom && !newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        Graphics_ZalriViaForm.DrawString("9/11", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    else
                        if (newMachineWizard_TemporaryStore.MachineHasArticBoom && !newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        Graphics_ZalriViaForm.DrawString("10/12", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    else
                        if (!newMachineWizard_TemporaryStore.MachineHasArticBoom && newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        Graphics_ZalriViaForm.DrawString("10/12", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    else
                        if (newMachineWizard_TemporaryStore.MachineHasArticBoom && newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        Graphics_ZalriViaForm.DrawString("11/13", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }

                    break;
                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                    break;
                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                    break;
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                    // Same counter rule as the default path: 9/11, 10/12 or 11/13 depending on how
                    // many of the two flags are set.
                    if (!newMachineWizard_TemporaryStore.MachineHasArticBoom && !newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        Graphics_ZalriViaForm.DrawString("9/11", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    else
                        if (newMachineWizard_TemporaryStore.MachineHasArticBoom && !newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        Graphics_ZalriViaForm.DrawString("10/12", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    else
                        if (!newMachineWizard_TemporaryStore.MachineHasArticBoom && newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        Graphics_ZalriViaForm.DrawString("10/12", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    else
                        if (newMachineWizard_TemporaryStore.MachineHasArticBoom && newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        Graphics_ZalriViaForm.DrawString("11/13", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    break;
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                    break;

            }
            // Harvester mode labels the value with Machine_LengthBoomOff_Z, all other modes with
            // Machine_LengthBoomOff_X. The text box sits below the mode label, at the label's
            // height plus its top distance plus the configured gap.
            if (UsefulBoolMethods.IsHarvester(mainMenuForm.gpsOrRegularModeEnum))
            {
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_LengthBoomOff_Z, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                    SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                               mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                                               mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                                               mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
            }
            else
            {
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_LengthBoomOff_X, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                    SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                               mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                                               mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                                               mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
            }
        }
        #endregion

        #region NavigationButtonSettings
        /// <summary>
        /// Creates the calculator button for every origin, and the back, next and details buttons
        /// for the current one. The wizard paths (1 and 4) get wizard Back and Next buttons, and
        /// the correction paths (2, 22, 3 and 5) get Cancel and Save. Both sets use the same
        /// Pressed handlers, so GoBack and NextButton_Pressed decide what a press does, not the
        /// button type.
        /// </summary>
        private void NavigationButtonSettings()
        {
            Point _standardLocation = Location;
            Rectangle ButtonLeft = new Rectangle(_standardLocation.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                                                 this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                                                 mainMenuForm.graphicParameters.MenuBackButtonWidth,
                                                 mainMenuForm.graphicParameters.MenuBackButtonHeight);
            Rectangle ButtonMiddle = new Rectangle(ButtonLeft.X + ButtonLeft.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                                                   ButtonLeft.Y,
                                                   mainMenuForm.graphicParameters.SelectButtonWidth,
                                                   mainMenuForm.graphicParameters.SelectButtonHeight);
            Rectangle ButtonRight1 = new Rectangle(ButtonMiddle.X + ButtonMiddle.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                                                   ButtonMiddle.Y,
                                                   mainMenuForm.graphicParameters.SelectButtonWidth,
                                                   mainMenuForm.graphicParameters.SelectButtonHeight);
            Rectangle ButtonRight2 = new Rectangle(ButtonRight1.X + ButtonRight1.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                                                   ButtonRight1.Y,
                                                   mainMenuForm.graphicParameters.SelectButtonWidth,
                                                   mainMenuForm.graphicParameters.SelectButtonHeight);

            // Created before the switch so every origin has it.
            CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
            CalculatorButton.Pressed += new System.EventHandler(CalculatorButton_Pressed);

            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                BackButton.Pressed += new System.EventHandler(BackButton_Pressed);
                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    NextButton.Pressed += new System.EventHandler(NextButton_Pressed);
                    DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
                    DetailsButton.Pressed += new System.EventHandler(DetailsButton_Pressed); break;
                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
                BackButton.Pressed += new System.EventHandler(BackButton_Pressed);
                    // The Calculator save-button variant is requested because this Save button
                    // sits beside the calculator.
                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
                    NextButton.Pressed += new System.EventHandler(NextButton_Pressed);
                    DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
                    DetailsButton.Pressed += new System.EventHandler(DetailsButton_Pressed); break;

                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                BackButton.Pressed += new System.EventHandler(BackButton_Pressed);
                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    NextButton.Pressed += new System.EventHandler(NextButton_Pressed);
                    DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
                    DetailsButton.Pressed += new System.EventHandler(DetailsButton_Pressed); break;

            }

            }
        #endregion

        #region GoForwardFromStart
        /// <summary>
        /// Passes through the screen without showing it when no pitch/roll sensor is included. A
        /// calculator is still created because GoForward reads calculator.Text. bGoingBack decides
        /// the direction: back reopens the previous step, otherwise the next form is built and
        /// shown and this form closes.
        /// </summary>
        private void GoForwardFromStart()
        {
            calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);

            // bGoingBack holds the direction of the last Back or Next press in the wizard, so a
            // skipped screen keeps the user moving the same way.
            if (newMachineWizard_TemporaryStore.bGoingBack)
            {
                // GoBack opens the previous screen and closes this form itself, so this branch
                // needs no DisposeAndClose.
                GoBack();
            }
            else
            {
                GoForward();

                try
                {
                    // If the next form is already disposed when it is shown, the exception is
                    // ignored and this form still closes.
                    NextForm.Visible = true;
                    NextForm.Activate();
                }
                catch (ObjectDisposedException e)
                {
                    e.ToString();
                }

                DisposeAndClose();
            }
        }
        #endregion

        #region BackButton_Pressed
        /// <summary>
        /// Marks the wizard as moving backwards so that a following skipped screen also moves
        /// backwards. The store is null on the enter-machine and single-value paths, hence the
        /// check.
        /// </summary>
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            if (newMachineWizard_TemporaryStore != null)
            {
                newMachineWizard_TemporaryStore.bGoingBack = true;
            }
            GoBack();
        }
        #endregion

        #region GoBack
        /// <summary>
        /// Opens the screen this form was reached from, then closes this one. The wizard paths
        /// return to the link length step (path 4 also passes sDiggingWindowToEnter), the summary
        /// paths to the summary, the enter-machine path to EnterMachineForm, and the single-value
        /// path to a new DiggingWarningsForm.
        /// </summary>
        private void GoBack()
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:

                    NewMachineWizard_Step8_TypeLinkLengthForm _newMachineWizard_Step_TypeLinkLengthForm = new NewMachineWizard_Step8_TypeLinkLengthForm(mainMenuForm, newMachineWizard_TemporaryStore);
                    _newMachineWizard_Step_TypeLinkLengthForm.Visible = true;
                    _newMachineWizard_Step_TypeLinkLengthForm.Activate();

                    break;
                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:

                    NewMachineWizard_Summary _newMachineWizard_Summary = new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, SummaryPointer_TypeBoomOff_X);
                    _newMachineWizard_Summary.Visible = true;
                    _newMachineWizard_Summary.Activate();

                    break;
                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:

                    NewMachineWizard_Summary _newMachineWizard_Summary2 = new NewMachineWizard_Summary(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, SummaryPointer_TypeBoomOff_X, mainMenuForm);
                    _newMachineWizard_Summary2.Visible = true;
                    _newMachineWizard_Summary2.Activate();

                    break;
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:

                    Settings.MachineSettings.EnterMachine.EnterMachineForm _enterMachineForm = new Settings.MachineSettings.EnterMachine.EnterMachineForm(mainMenuForm, sCurrentExcavatorName, SummaryPointer_TypeBoomOff_X, true);
                    _enterMachineForm.Visible = true;
                    _enterMachineForm.Activate();

                    break;
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:

                    NewMachineWizard_Step8_TypeLinkLengthForm _newMachineWizard_Step_TypeLinkLengthForm4 = new NewMachineWizard_Step8_TypeLinkLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false, sDiggingWindowToEnter);
                    _newMachineWizard_Step_TypeLinkLengthForm4.Visible = true;
                    _newMachineWizard_Step_TypeLinkLengthForm4.Activate();

                    break;
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    // The settings check runs again at this moment, so the warnings form reflects
                    // the values saved so far.
                    DiggingWarningsForm _diggingWarningsForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
                    // Any exception while showing the warnings form is ignored, and this form
                    // closes afterwards either way.
                    try
                    {
                        _diggingWarningsForm.Visible = true;
                        _diggingWarningsForm.Activate();
                    }
                    catch { }
                    break;
            }
            // Runs for every origin, after the previous screen has been made visible.
            DisposeAndClose();
        }
        #endregion

        #region NextButton_Pressed
        /// <summary>
        /// Validates and submits the entered length. First NextForm is chosen: an unsigned or zero
        /// entry goes through GoForward, and a negative one through the switch below, which builds
        /// the same targets and writes the same store field but leaves bGoingBack as it is. Then
        /// text that is too short ends the press, an entry inside the warning limits is saved and
        /// NextForm shown, and anything else opens ValueCorrectYesNoForm.
        /// </summary>
        private void NextButton_Pressed(object sender, System.EventArgs e)
        {
            // Stays 0 when the text is too short; such an entry is not accepted below.
            double dNumber = 0;

            // A zero entry becomes the text "0", and the zero check below then takes the
            // one-character branch even after minus was pressed, so a zero never needs a sign.
            if (calculator.EnteredNumberIsZero) calculator.Text = "0";

            if (!bMinusButtonPressed || calculator.EnteredNumberIsZero)
            {
                // Without a sign one character is enough, for example "5", which parses to 5.
                if (calculator.Text.Length >= 1)
                {
                    dNumber = ZalriVia_ConvertClass.ToDouble(calculator.Text);

                    GoForward();

                }
            }
            else
            {
                //Has minus sign in notation
                if (calculator.Text.Length >= 2)
                {
                    dNumber = ZalriVia_ConvertClass.ToDouble(calculator.Text);

                    // Picks the same targets as GoForward. The enter-machine and single-value
                    // paths only set NextForm here; StoreValuesToBeStored writes their value
                    // later.
                    switch (ClassCreatedBy)
                    {
                        case enumClassCreatedBy.Constructor1_Default:
                            newMachineWizard_TemporaryStore.BoomOff_X_Length = calculator.Text;
                            NextForm = new NewMachineWizard_Step9B_TypeBoomOff_Y_LengthForm(mainMenuForm, newMachineWizard_TemporaryStore);
                            break;
                        case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                            newMachineWizard_TemporaryStore.BoomOff_X_Length = calculator.Text;
                            NextForm = new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, SummaryPointer_TypeBoomOff_X);
                            break;
                        case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                            newMachineWizard_TemporaryStore.BoomOff_X_Length = calculator.Text;
                            NextForm = new NewMachineWizard_Summary(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, SummaryPointer_TypeBoomOff_X, mainMenuForm);
                            break;
                        case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:

                            NextForm = new Settings.MachineSettings.EnterMachine.EnterMachineForm(mainMenuForm, sCurrentExcavatorName, SummaryPointer_TypeBoomOff_X, true);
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
            }

            // Ends the press with nothing changed when the text is too short: at least 2
            // characters for a non-zero negative entry, 1 otherwise. For example, "-" after minus
            // returns here, while "-3" continues.
            if (calculator.Text.Length < (bMinusButtonPressed && !calculator.EnteredNumberIsZero ? 2 : 1)) return;

            // Compares magnitudes, so the sign does not matter. With limits of 0 and 1, both "0.4"
            // and "-0.4" pass, while "1.5" and "-1.5" go to the confirmation form.
            if (Math.Abs(dNumber) <= Math.Abs(dMaxValueBeforeWarning) && Math.Abs(dMinValueBeforeWarning) <= Math.Abs(dNumber))
            {
                // Only the enter-machine and single-value paths write anything here; the wizard
                // and summary paths already put the text into the temporary store.
                StoreValuesToBeStored();

                try
                {
                    // UpdateValues runs before the next form becomes visible. Any exception here
                    // is ignored, and this form still closes.
                    NextForm.UpdateValues();
                    NextForm.Visible = true;
                    NextForm.Activate();
                }
                catch { }

                DisposeAndClose();
            }
            else
            {
                // The next form is hidden, and this form stays open behind ValueCorrectYesNoForm,
                // which receives both forms and the direction of the deviation.
                try { NextForm.Visible = false; }
                catch { }
                bool bTooBig;
                // Compares the signed number with the maximum, so bTooBig is true only for an
                // entry above the maximum: 1.5 against 1 gives true, and -1.5 gives false.
                if (dNumber > dMaxValueBeforeWarning) bTooBig = true; else bTooBig = false;

                ValueCorrectYesNoForm valueCorrectYesNoForm = new ValueCorrectYesNoForm(this, NextForm, bTooBig, mainMenuForm);
                valueCorrectYesNoForm.Visible = true;
                valueCorrectYesNoForm.Activate();
            }
        }
        #endregion

        #region GoForward
        /// <summary>
        /// Chooses NextForm for the current origin, and for the wizard and summary paths copies the
        /// calculator text into the temporary store. It shows and closes nothing; its callers do
        /// that after their own checks.
        /// </summary>
        private void GoForward()
        {
            // Clears the going-back flag so that a skipped screen after this one moves forward;
            // the null check is needed because two paths have no store.
            if (newMachineWizard_TemporaryStore != null)
            {
                newMachineWizard_TemporaryStore.bGoingBack = false;
            }
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    newMachineWizard_TemporaryStore.BoomOff_X_Length = calculator.Text;
        NextForm = new NewMachineWizard_Step9B_TypeBoomOff_Y_LengthForm(mainMenuForm, newMachineWizard_TemporaryStore);
                    break;
                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                    newMachineWizard_TemporaryStore.BoomOff_X_Length = calculator.Text;
                    NextForm = new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, SummaryPointer_TypeBoomOff_X);
                    break;
                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                    newMachineWizard_TemporaryStore.BoomOff_X_Length = calculator.Text;
                    NextForm = new NewMachineWizard_Summary(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, SummaryPointer_TypeBoomOff_X, mainMenuForm);
                    break;
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:

                    // This path keeps the value out of any store here; it is written to the named
                    // machine by StoreValuesToBeStored.
                    NextForm = new Settings.MachineSettings.EnterMachine.EnterMachineForm(mainMenuForm, sCurrentExcavatorName, SummaryPointer_TypeBoomOff_X, true);
                    break;
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                    newMachineWizard_TemporaryStore.BoomOff_X_Length = calculator.Text;
                    NextForm = new NewMachineWizard_Step9B_TypeBoomOff_Y_LengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false, sDiggingWindowToEnter);
                    break;
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    // The settings check runs now, before StoreValuesToBeStored saves the new
                    // value.
                    NextForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
                    break;
            }
        }
        #endregion

        #region DetailsButton_Pressed
        /// <summary>
        /// Disables this form, then opens BoomOff_X_DetailsForm with a reference to this form.
        /// </summary>
        private void DetailsButton_Pressed(object sender, System.EventArgs e)
        {
            this.Enabled = false;
            BoomOff_X_DetailsForm boomOff_X_DetailsForm = new BoomOff_X_DetailsForm(mainMenuForm, this, "");
            boomOff_X_DetailsForm.Visible = true;
            boomOff_X_DetailsForm.Activate();
        }
        #endregion

        #region StoreValuesToBeStored
        /// <summary>
        /// Writes the entered text to the saved machine settings only on the enter-machine path
        /// (the named machine) and the single-value path (the current machine). The other paths
        /// already hold the value in the temporary store, so this method does nothing for them.
        /// </summary>
        internal override void StoreValuesToBeStored()
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    break;
                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                    break;
                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                    break;
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    mainMenuForm.ex.WriteBoomOff_XLength(sCurrentExcavatorName, calculator.Text);
                    break;
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                    break;
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    mainMenuForm.ex.WriteBoomOff_XLength(mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);
                    break;

            }
        }
        #endregion

    }
}
