/*
 * Lets the user enter one length value for canal or wall digging through a calculator control,
 * either as one step of a wizard or as a single edit reached from a settings list or a summary.
 * The PreviousForm value passed in by the caller splits almost every method into two paths. Wizard
 * callers keep the value in a SetParametersTemporarilyClass object that travels from form to form,
 * while settings and summary callers read the stored value when the form opens and write it back
 * through mainMenuForm.ex on Next. Construction stores the inputs, applies the standard window
 * settings and then runs AddControlsAndCreateObjects, which creates the calculator, prefills it,
 * builds the buttons and draws the labels and the picture. Each navigation handler opens the
 * following form first and then calls DisposeAndClose on this one.
 */
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using ZalriVia;

namespace TorlaLin.Forms.Digging.SetDiggingParametersWizard
{
    /// <summary>
    /// The base class ZalriViaForm supplies mainMenuForm, Graphics_ZalriViaForm and
    /// PictureBox_ZalriViaForm. The text here is drawn with DrawString onto Graphics_ZalriViaForm
    /// rather than placed in label controls, and the picture box is refreshed at the end of
    /// DrawPicture so the drawing appears.
    /// </summary>
    public class SetLengthCanalFloor : ZalriViaForm
    {
        /// <summary>
        /// This is the digging mode chosen by the caller. Only CanalDigging and WallDigging get a
        /// mode label, an instruction, a picture and a saved result; for the other modes those
        /// switches do nothing.
        /// </summary>
        private ZalriVia.Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
        /// <summary>
        /// The illustration chosen in DrawPicture from the sign of a grade value. It stays null
        /// until DrawPicture assigns it, which is why DisposeAndClose checks it before disposing.
        /// </summary>
        private Bitmap MessageBitmap;
        /// <summary>
        /// The index handed back to DiggingSettingsForm by both Back and Next. Only the second
        /// constructor sets it, so after the first constructor it keeps the default value 0.
        /// </summary>
        private int iFirstSelectedIndexDiggSett;
        /// <summary>
        /// Holds the number being edited. AddControlsAndCreateObjects prefills its Text,
        /// CalculatorButton_Pressed hands it to the plus/minus calculator form, and
        /// NextButton_Pressed reads it both for the zero check and as the value to keep.
        /// </summary>
        private ZalriVia.GraphicClasses.Calculator calculator;
        /// <summary>
        /// ButtonSettings creates BackButton and NextButton only for the PreviousForm values its
        /// switch lists. For any other value both stay null, and the null checks in DisposeAndClose
        /// allow for that.
        /// </summary>
        private Controls.PictureBoxButton BackButton;
        private Controls.PictureBoxButton NextButton;
        /// <summary>
        /// Read through mainMenuForm.ex each time AddControlsAndCreateObjects runs. Together with
        /// bCompassInSystem, this flag chooses which step string LabelSettings draws at the top
        /// right.
        /// </summary>
        private bool bLaserSensorInSystem;
        private bool bCompassInSystem;
        private System.Drawing.Size PictureSize;
        private System.Drawing.Point pPictureLocation;
        /// <summary>
        /// On the wizard path this object is passed to SetGradeZForm and
        /// SetHeightProfileStartProfileFloorl. A value written into it here is therefore still
        /// there when the user moves forward or back. The second constructor creates a fresh
        /// instance instead of receiving one.
        /// </summary>
        private SetParametersTemporarilyClass setParametersTemporarilyClass;
        /// <summary>
        /// Records which form opened this one. Every switch in the class branches on it, and the
        /// same value is passed on to whichever form is opened next, so the whole chain keeps one
        /// caller context.
        /// </summary>
        private PreviousForm previousFormEnum;
        private Controls.PictureBoxButton CalculatorButton;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Wizard constructor. It receives the shared SetParametersTemporarilyClass from the
        /// previous wizard step and leaves iFirstSelectedIndexDiggSett at its default. mainMenuForm
        /// must be assigned before SetStandardWindowSettings and AddControlsAndCreateObjects,
        /// because both dereference it.
        /// </summary>
        public SetLengthCanalFloor(Forms.MainMenu.MainMenuForm mainMenuFormIncoming,
                                   ZalriVia.Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming,
                                   SetParametersTemporarilyClass setParametersTemporarilyClassIncoming,
                                   PreviousForm previousFormEnumIncoming)
        {
            InitializeComponent();

            // Klassenvariablen initialisieren
            mainMenuForm = mainMenuFormIncoming;
            previousFormEnum = previousFormEnumIncoming;
            setParametersTemporarilyClass = setParametersTemporarilyClassIncoming;

            // Gelerntes weitertragen, um alle Formen immer neu mit dem aktuellen, einheitlichen Wert aufbauen zu können
            topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;

            // mainMenuForm in der Klasse einstellen
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // AddControlsAndCreateObjects reads mainMenuForm, previousFormEnum,
            // topLevelDiggingModeEnum and setParametersTemporarilyClass. It must stay the last
            // call, after every one of those fields has been assigned above.
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Settings and summary constructor. It keeps the list index so that Back and Next can pass
        /// it on to DiggingSettingsForm. It creates its own temporary parameter object instead of
        /// receiving one.
        /// </summary>
        public SetLengthCanalFloor(Forms.MainMenu.MainMenuForm mainMenuFormIncoming,
                                   ZalriVia.Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming,
                                   int iFirstSelectedIndexDiggSettIncoming,
                                   PreviousForm previousFormIncoming)
        {
            InitializeComponent();

            // Klassenvariablen initialisieren
            mainMenuForm = mainMenuFormIncoming;
            previousFormEnum = previousFormIncoming;
            // On the settings and summary path, the prefill and the save go through
            // mainMenuForm.ex instead of this object. Creating it anyway means that a wizard
            // PreviousForm value passed to this constructor reads and writes an empty object
            // instead of dereferencing null.
            setParametersTemporarilyClass = new SetParametersTemporarilyClass();

            // Setting values to class variables
            previousFormEnum = previousFormIncoming;
            // This index is never changed inside this form; it is only carried through and handed
            // to DiggingSettingsForm when the user leaves.
            iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;

            // Gelerntes weitertragen, um alle Formen immer neu mit dem aktuellen, einheitlichen Wert aufbauen zu können
            topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;

            // mainMenuForm in der Klasse einstellen
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Tears the form down in fixed steps: it disposes the calculator, the buttons, the picture
        /// box and the bitmap, unhooks the Pressed handlers, and finally hands the form to
        /// UseFulDisposeMethods.CloseAndDispose. Each member is checked for null first, so the
        /// method can run even when AddControlsAndCreateObjects stopped partway. Callers open their
        /// next form before calling this method.
        /// </summary>
        public override void DisposeAndClose()
        {
            // 1. Calculator Objekte disablen
            if (CalculatorButton != null)
                CalculatorButton.Dispose();
            if (calculator != null)
                calculator.Dispose();


            // 2. Buttonobjekte disablen
            if (BackButton != null)
                BackButton.Dispose();
            if (NextButton != null)
                NextButton.Dispose();


            // 3. UI Objekte disablen
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
            if (MessageBitmap != null)
                MessageBitmap.Dispose();


            // 4. PfostenEvents disablen
            if (BackButton != null)
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            // Removing with a new EventHandler instance works because delegate equality compares
            // the target object and the method. The fresh delegate therefore matches the one added
            // in ButtonSettings and detaches it.
            if (NextButton != null)
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);


            // 5. restliche Button Events disablen
            if (BackButton != null)
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            if (NextButton != null)
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            // CalculatorButton is unhooked only in this step. It is always created by
            // ButtonSettings, whatever the caller, so after a complete setup this check passes.
            if (CalculatorButton != null)
                CalculatorButton.Pressed -= new EventHandler(CalculatorButton_Pressed);


            // 6. allUI Objekte disablen
            if (MessageBitmap != null)
                MessageBitmap.Dispose();
            if (calculator != null)
                calculator.Dispose();
            if (BackButton != null)
                BackButton.Dispose();
            if (NextButton != null)
                NextButton.Dispose();
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
            // The call after this block closes and disposes the form itself, so nothing on this
            // form may be touched once DisposeAndClose returns. The handlers that call it make it
            // their last action.
            if (CalculatorButton != null)
                CalculatorButton.Dispose();


            // 7. WindowClosing Event disablen und Fenster schließen
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Builds the form's content in a fixed order. The sensor flags are read first because
        /// LabelSettings depends on them. The calculator is created before the switch because the
        /// switch writes its Text. Then come the buttons, the labels and the picture. Only
        /// OutOfMemoryException is caught; any other exception propagates to the constructor that
        /// called this method.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // Local variables
                // PictureBox (Location on form and size)
                pPictureLocation = new Point(10, 110);          // location of the picturebox on the form
                PictureSize = new Size(340, 250);               // size of the picture

                // SensorIncluded (Read values from File)
                bLaserSensorInSystem = mainMenuForm.ex.ReadLaserIncluded();
                bCompassInSystem = mainMenuForm.ex.ReadCompassIncluded();

                // Calculator
                calculator = new ZalriVia.GraphicClasses.Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsLengths, mainMenuForm);

                // Dependent on where this form has been called from
                switch (previousFormEnum)
                {
                    // MechineSettings, MachineParameters
                    case PreviousForm.MainMenuFormWizard:
                    case PreviousForm.DiggingSettingsWizard:
                    case PreviousForm.newDiggingsSettingsWizard:
                        // Wizard callers prefill from the shared temporary object. A value that
                        // NextButton_Pressed stored there on an earlier pass through this form
                        // reappears, copied as text with no number conversion.
                        calculator.Text = setParametersTemporarilyClass.WidthCanalFloor;
                        break;
                    // MechineSettings, NewMachine
                    case PreviousForm.DiggingSettings:
                    case PreviousForm.WizardDiggingSettingsSummary:
                    case PreviousForm.MainMenuWizardSummary:
                    case PreviousForm.newDiggingsSettingsWizardSummary:
                        // Settings and summary callers prefill from the stored digging settings,
                        // chosen by mode. For a mode other than CanalDigging or WallDigging, the
                        // calculator keeps whatever text its constructor gave it.
                        switch (topLevelDiggingModeEnum)
                        {
                            // Case CanalDigging
                            case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                                // C# evaluates arguments from left to right.
                                // ReturnPath_CanalDigging therefore fills
                                // mainMenuForm.ex.bLengthMeasurement through its out parameter
                                // before that field is read as the second argument of
                                // DigSet_ReturnFloatValue. The float is turned into text with
                                // ToString, which uses the current culture; for example, 12.5
                                // appears as "12,5" under a culture that uses a decimal comma.
                                calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                break;

                            // Case WallDigging
                            case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                                // Same read as the canal case, but the path comes from
                                // ReturnPath_WallDigging with the same argument 11. The same
                                // left-to-right evaluation fills bLengthMeasurement before it is
                                // used.
                                calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                break;
                        }

                        break;
                }

                // DrawPicture calls LabelSettings again before it draws the bitmap. The same
                // strings are therefore drawn onto Graphics_ZalriViaForm a second time, at the
                // same positions.
                ButtonSettings();
                LabelSettings();
                DrawPicture();
            }
            // Catch OutOfMemoryException and restart if possible.
            catch (System.OutOfMemoryException exOOM)
            {
                // The handler shows two message boxes, the second with the managed heap size
                // before collection. It then forces a full collection, waits for pending
                // finalizers, and runs this whole method again from the start. If the retry also
                // runs out of memory, it lands in this same handler and starts another round.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                exOOM.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Draws all text for the form in two parts. The first is a top-left mode string, plus, for
        /// wizard callers, a top-right step string chosen from the two sensor flags. The second is
        /// a centred instruction chosen only by the mode. Settings and summary callers get the mode
        /// string but no step string.
        /// </summary>
        private void LabelSettings()
        {
            // 1. Label oben links (Modus)
            switch (topLevelDiggingModeEnum)
            {
                case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                    switch (previousFormEnum)
                    {
                        // MechineSettings MechineParameters
                        case PreviousForm.MainMenuFormWizard:
                            // The mode string is placed at the form's own Location plus fixed
                            // offsets from graphicParameters. For example, with the form at X = 0
                            // and FormTrackingLabelDistanceFromSide = 10, it starts at x = 10.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // Step string table for this case: compass and laser give "5/8",
                            // compass only gives "4/7", laser only gives "5/7", and neither gives
                            // "4/6".
                            if (bCompassInSystem)
                            {
                                // Unlike the mode string, the step string is positioned from the
                                // screen width, not from the form's Location. x =
                                // ComputerScreenResolution.Width minus the scaled (distance from
                                // side + label width). For example, a width of 800 and a scaled
                                // sum of 150 give x = 650. The y value comes straight from
                                // WizardWindowNumberLabelDistanceFromTop, without scaling.
                                if (bLaserSensorInSystem)
                                    Graphics_ZalriViaForm.DrawString("5/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                else
                                    Graphics_ZalriViaForm.DrawString("4/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                if (bLaserSensorInSystem)
                                    Graphics_ZalriViaForm.DrawString("5/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                else
                                    Graphics_ZalriViaForm.DrawString("4/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            break;

                        // MechineParameters machineparameters Wizard
                        case PreviousForm.newDiggingsSettingsWizard:
                            // newDiggingsSettingsWizard draws the same mode string and the same
                            // four-entry step table as MainMenuFormWizard in canal mode.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (bCompassInSystem)
                            {
                                if (bLaserSensorInSystem)
                                    Graphics_ZalriViaForm.DrawString("5/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                else
                                    Graphics_ZalriViaForm.DrawString("4/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                if (bLaserSensorInSystem)
                                    Graphics_ZalriViaForm.DrawString("5/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                else
                                    Graphics_ZalriViaForm.DrawString("4/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            break;

                        // MechineSettings NerMachine
                        case PreviousForm.DiggingSettings:
                            // From here to the end of this switch, each settings and summary
                            // caller draws only the mode string. No step string appears for these
                            // callers.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;

                        // MechineSetting MachineParameters Summary
                        case PreviousForm.WizardDiggingSettingsSummary:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;

                        // MainMenu machineparameter Summary
                        case PreviousForm.MainMenuWizardSummary:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;

                        // MechineSetting MachineParameters newDigSetWizard Summary
                        case PreviousForm.newDiggingsSettingsWizardSummary:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                    }

                    break;

                // 27.05.2016: Case WallDigging (neu)
                case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                    switch (previousFormEnum)
                    {
                        // MechineSettings MechineParameters
                        case PreviousForm.MainMenuFormWizard:
                        // In wall mode, MainMenuFormWizard and newDiggingsSettingsWizard share one
                        // case. It uses the same step table as the canal wizard cases: "5/8",
                        // "4/7", "5/7" or "4/6".
                        case PreviousForm.newDiggingsSettingsWizard:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (bCompassInSystem)
                            {
                                if (bLaserSensorInSystem)
                                    Graphics_ZalriViaForm.DrawString("5/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                else
                                    Graphics_ZalriViaForm.DrawString("4/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                if (bLaserSensorInSystem)
                                    Graphics_ZalriViaForm.DrawString("5/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                else
                                    Graphics_ZalriViaForm.DrawString("4/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            break;

                        // MechineParameters machineparameters Wizard
                        case PreviousForm.DiggingSettingsWizard:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // In wall mode, DiggingSettingsWizard has its own table: compass and
                            // laser give "4/7", compass only gives "3/6", laser only gives "4/6",
                            // and neither gives "3/5".
                            if (bCompassInSystem)
                            {
                                if (bLaserSensorInSystem)
                                    Graphics_ZalriViaForm.DrawString("4/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                else
                                    Graphics_ZalriViaForm.DrawString("3/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                if (bLaserSensorInSystem)
                                    Graphics_ZalriViaForm.DrawString("4/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                else
                                    Graphics_ZalriViaForm.DrawString("3/5", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            break;

                        // MechineSettings NerMachine
                        case PreviousForm.DiggingSettings:
                            // The settings and summary callers in wall mode match the canal ones
                            // and draw only the mode string.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;

                        // MechineSetting MachineParameters Summary
                        case PreviousForm.WizardDiggingSettingsSummary:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;

                        // MainMenu machineparameter Summary
                        case PreviousForm.MainMenuWizardSummary:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;

                        // MechineSetting MachineParameters newDigSetWizard Summary
                        case PreviousForm.newDiggingsSettingsWizardSummary:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                    }

                    break;
            }

            // 2. Label in der Mitte (Anweisung)
            switch (topLevelDiggingModeEnum)
            {
                // The instruction is drawn into a rectangle at (10, 40), sized from
                // NextToCalculatorLabelWidth and NextToCalculatorLabelHeight, with the whole
                // rectangle passed through AdjustToScreenSize. Drawing into a RectangleF makes
                // GDI+ wrap the text inside it. Modes other than canal and wall draw no
                // instruction.
                case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                    {
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_EnterLengthCanalFloor, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));

                        break;
                    }

                case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                    {
                        // Wall mode uses the Digging_EnterLengthWallFloor text from allTextStrings
                        // instead of the canal text. The position, font and colour are the same.
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_EnterLengthWallFloor, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                        break;
                    }
            }
        }

        /// <summary>
        /// Creates the three buttons through mainMenuForm.gmc.buttonMet and hooks their Pressed
        /// events. Which Back and Next buttons are made depends on the caller. Each button is
        /// assigned to a field so that DisposeAndClose can later unhook and dispose it.
        /// </summary>
        private void ButtonSettings()
        {
            Rectangle BackButtonRectangle;
            Rectangle NextButtonRectangle;
            Rectangle CalculatorButtonRectangle;
            Rectangle AutomonButtonRectangle;

            BackButtonRectangle = new Rectangle(Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);
            NextButtonRectangle = new Rectangle(BackButtonRectangle.X + BackButtonRectangle.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, BackButtonRectangle.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
            CalculatorButtonRectangle = new Rectangle(NextButtonRectangle.X + NextButtonRectangle.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, NextButtonRectangle.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
            AutomonButtonRectangle = new Rectangle(CalculatorButtonRectangle.X + CalculatorButtonRectangle.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, CalculatorButtonRectangle.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);

            switch (previousFormEnum)
            {
                // MechineSettings MachineParameters Summary
                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    {
                        // Settings and summary callers get the regular back button and a save
                        // button of the Calculator type. Both are wired to the same handlers that
                        // the wizard buttons use.
                        BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                        BackButton.Pressed += new EventHandler(BackButton_Pressed);

                        // 13/10/16 Neue Variante: Softtastatur
                        NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);

                        NextButton.Pressed += new EventHandler(NextButton_Pressed);

                        break;
                    }

                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    // Wizard callers get the wizard back and next buttons. NextButton_Pressed then
                    // branches on previousFormEnum again to decide whether to move on or to save.
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    NextButton.Pressed += new EventHandler(NextButton_Pressed);
                    break;
            }

            // 10/10/16 30/03/17: Calculator, nur drei Button Layout fuer alle Seiten implementiert
            CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
            // CalculatorButton is created outside the switch, so it exists for every caller. Its
            // handler is attached exactly once per run of ButtonSettings.
            CalculatorButton.Pressed += new EventHandler(CalculatorButton_Pressed);
        }

        /// <summary>
        /// Opens the plus/minus calculator form and passes it this form and the calculator object.
        /// Edits made there therefore act on the same calculator whose Text NextButton_Pressed
        /// later reads. This form is hidden and disabled first, so only the new form takes input.
        /// It is not disposed, and nothing here makes it visible again.
        /// </summary>
        private void CalculatorButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            Visible = false;

            // 03.10.2016: Neu plussmindsCalculator
            new ZalriVia.MainMenu.PlussMinusCalculatorForm(mainMenuForm, this, calculator, true, ZalriVia.MainMenu.PlussMinusCalculatorForm.TypeOfValue.LengthCanalFloor) { Visible = true }.Activate();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabling first stops a second press from opening a second form while this one is
            // still open.
            Enabled = false;

            // Dependent on where this form has been called from
            switch (previousFormEnum)
            {
                // Go back to SetGradeZForm
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    // Wizard callers return to SetGradeZForm with the same temporary object, so
                    // earlier wizard entries carry back. The current calculator text is not
                    // written into that object on Back.
                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum) { Visible = true }.Activate();
                    break;

                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    // Settings and summary callers return to DiggingSettingsForm without storing
                    // anything. The value currently in the calculator is dropped.
                    new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum) { Visible = true }.Activate();
                    break;
            }

            // Dispose and close this form
            DisposeAndClose();
        }

        /// <summary>
        /// Validates the entered value and then either hands it to the next wizard step or stores
        /// it and returns to the settings form. When the value is zero, it keeps this form open and
        /// shows a message form instead.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // When the value is zero, the else branch runs: nothing is stored, no navigation
            // happens, and DisposeAndClose is not called.
            if (calculator.EnteredNumberIsZero == false)
            {
                Enabled = false;
                switch (previousFormEnum)
                {
                    // From MechineParameters
                    case PreviousForm.MainMenuFormWizard:
                    case PreviousForm.DiggingSettingsWizard:
                    case PreviousForm.newDiggingsSettingsWizard:
                        switch (topLevelDiggingModeEnum)
                        {
                            // In the wizard branch, these modes match a case that does nothing.
                            // Execution still reaches DisposeAndClose after the switch, so this
                            // form closes without another form opening.
                            case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                                break;

                            case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                                break;

                            case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                                break;

                            case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                                break;

                            case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                                break;

                            case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                            case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                                // The text is written to the same WidthCanalFloor property that
                                // AddControlsAndCreateObjects prefills from. Returning to this
                                // form with the same object therefore shows the text again
                                // unchanged.
                                setParametersTemporarilyClass.WidthCanalFloor = calculator.Text;
                                // The next wizard form receives the same temporary object and
                                // previousFormEnum, which keeps the wizard context intact.
                                new SetHeightProfileStartProfileFloorl(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum) { Visible = true }.Activate();
                                break;
                        }

                        break;

                    // MechineSettings NewMachine
                    case PreviousForm.DiggingSettings:
                    case PreviousForm.WizardDiggingSettingsSummary:
                    case PreviousForm.MainMenuWizardSummary:
                    case PreviousForm.newDiggingsSettingsWizardSummary:
                        switch (topLevelDiggingModeEnum)
                        {
                            // Case CanalDigging
                            case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                                // The text is stored at the same path, built from 11, that
                                // AddControlsAndCreateObjects reads for the prefill. A later visit
                                // from a settings or summary caller therefore shows this value.
                                // bLengthMeasurement is filled by ReturnPath_CanalDigging before
                                // it is passed, for the same left-to-right reason as in the
                                // prefill.
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                                break;

                            // Case WallDigging
                            case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                                // Wall mode stores at the path from ReturnPath_WallDigging(11,
                                // ...), which matches the wall prefill read.
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                                break;

                            // For these modes, no length is stored. The bool write and the return
                            // to DiggingSettingsForm below still run.
                            case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                                break;
                            case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                                break;
                            case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                                break;
                            case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                                break;
                            case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                                break;
                        }

                        // For every mode on this path, the value false is written at the path from
                        // ReturnPath_SharedDiggingSettings with argument 13. This happens after
                        // the length has been stored and before DiggingSettingsForm is opened.
                        mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                        // DiggingSettingsForm receives the index kept by the second constructor,
                        // together with the caller and the mode.
                        new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum) { Visible = true }.Activate();

                        break;
                }

                // Dispose and close this form
                DisposeAndClose();
            }
            else
            {
                // This form is disabled and passed as the first argument to ValueCanNotBeZeroForm.
                // It stays open with the calculator text unchanged.
                Enabled = false;
                new TorlaLin.Forms.Settings.MachineSettings.NewMachine.ValueCanNotBeZeroForm(this, mainMenuForm) { Visible = true }.Activate();
            }
        }

        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Chooses MessageBitmap from the mode and from the sign of a grade value, then redraws the
        /// labels, draws the bitmap onto Graphics_ZalriViaForm and refreshes the picture box.
        /// Settings and summary callers take the grade from stored settings. Wizard callers parse
        /// it from setParametersTemporarilyClass.GradeZValue.
        /// </summary>
        private void DrawPicture()
        {
            float fHeightGradeFloor;
            switch (previousFormEnum)
            {
                // From NewMachine UNCHANGED!
                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    // Here the grade is read with DigSet_ReturnFloatValue from the path built from
                    // 7, and only its sign is used.
                    switch (topLevelDiggingModeEnum)
                    {
                        // Case CanalDigging
                        case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                            // info: Canal picture

                            if (mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) < 0)
                            {
                                // Height of Grade A2 is negative, detail A2 on main view should be displayed


                                MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Canal_BottomLength_Illustration_340x250();
                            }
                            else
                            {
                                // Height of Grade A2 is positive, detail A2 on detail view should be displayed


                                MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Canal_BottomLength_Illustration_340x250();
                            }

                            // In canal mode, both branches above assign the same 340x250
                            // bottom-length illustration, so the grade sign does not change the
                            // picture.
                            break;

                        // Case WallDigging
                        case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                            // info: Wall picture

                            if (mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) < 0)
                            {
                                // Height of Grade A2 is negative, detail A2 on main view should be displayed

                                MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Canal_BottomLength_Illustration_340x250();
                            }
                            else
                            {
                                // Height of Grade A2 is positive, detail A2 on detail view should be displayed

                                MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Canal_Upper_Illustration_480x360();
                            }

                            // In wall mode, a negative grade selects the 340x250 bottom-length
                            // illustration, and zero or positive selects the 480x360 upper
                            // illustration. For example, -0.2 gives the bottom-length picture and
                            // 0 gives the upper one.
                            break;
                    }

                    break;

                // From MechineParameters UNCHANGED
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    // Temporarily Variable
                    fHeightGradeFloor = 0f;

                    // Wizard callers have no stored grade to read, so the grade is parsed from the
                    // text in the temporary object. fHeightGradeFloor starts at 0 in case no mode
                    // case assigns it.
                    switch (topLevelDiggingModeEnum)
                    {
                        // info: 'Case CanalDigging
                        case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                            // info: Canal picture

                            // Resolve string format issues in the data that has been read
                            // reason: The data file has been corrupted by some means or other.

                            // Attempt a conversion of strings to single.
                            try
                            {
                                // A FormatException from the conversion is caught and the value
                                // set to 0. For example, "abc" becomes 0, which is not below 0, so
                                // the non-negative branch is taken. Only FormatException is caught
                                // here.
                                fHeightGradeFloor = ZalriVia.ZalriVia_ConvertClass.ToSingle(setParametersTemporarilyClass.GradeZValue);
                            }
                            // Handle bad string input conversion
                            catch (System.FormatException exFE)
                            {
                                exFE.ToString();

                                // Set value to zero
                                fHeightGradeFloor = 0;
                            }

                            // As on the settings path, both canal branches assign the same
                            // bottom-length illustration.
                            if (fHeightGradeFloor < 0)
                            {
                                // Height of Grade A2 is negative, detail A2 on main view should be displayed


                                MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Canal_BottomLength_Illustration_340x250();
                            }
                            else
                            {
                                // Height of Grade A2 is positive, detail A2 on detail view should be displayed


                                MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Canal_BottomLength_Illustration_340x250();
                            }

                            break;

                        // info: 'Case WallDigging
                        case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                            // info: Wall picture

                            // Resolve string format issues in the data that has been read
                            // reason: The data file has been corrupted by some means or other.

                            // Attempt a conversion of strings to single.
                            try
                            {
                                fHeightGradeFloor = ZalriVia.ZalriVia_ConvertClass.ToSingle(setParametersTemporarilyClass.GradeZValue);
                            }
                            // Handle bad string input conversion
                            catch (System.FormatException exFE)
                            {
                                exFE.ToString();

                                // Set value to zero
                                fHeightGradeFloor = 0;
                            }

                            // In wall mode, the sign rule matches the settings path: below 0 gives
                            // the bottom-length picture, and 0 or above, including unparsable
                            // text, gives the upper picture.
                            if (fHeightGradeFloor < 0)
                            {
                                // Height of Grade A2 is negative, detail A2 on main view should be displayed

                                MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Canal_BottomLength_Illustration_340x250();
                            }
                            else
                            {
                                // Height of Grade A2 is positive, detail A2 on detail view should be displayed

                                MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Canal_Upper_Illustration_480x360();
                            }

                            break;
                    }

                    break;
            }

            // The labels are drawn onto the same Graphics_ZalriViaForm just before the bitmap, so
            // both appear together after the refresh below.
            LabelSettings();

            // draw it on the graphics object
            mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(MessageBitmap, Graphics_ZalriViaForm);
            // Refresh makes the picture box repaint, so the drawing on Graphics_ZalriViaForm
            // becomes visible.
            PictureBox_ZalriViaForm.Refresh();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The components container is released only when disposing is true. base.Dispose runs in
        /// both cases.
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
        /// Sets DPI-based autoscaling with 96 as the design DPI, turns on scrolling and sets a
        /// client size of 638 by 455 before any window settings or drawing are applied. It adds no
        /// child controls.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(96f, 96f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            AutoScroll = true;
            ClientSize = new Size(638, 455);
            Name = "SetSecondGradeProfile";
            Text = "SetSecondGradeProfile";
            ResumeLayout(false);
        }

        #endregion
    }
}
