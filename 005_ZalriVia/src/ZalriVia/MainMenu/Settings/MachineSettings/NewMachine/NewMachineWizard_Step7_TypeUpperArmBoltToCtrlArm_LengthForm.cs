/*
 * Shows one step of a machine-setup flow in which the user enters a single length into a
 * Calculator, then routes the result onward according to which of seven constructors opened the
 * form. Each constructor records its origin in ClassCreatedBy, and that value later chooses the
 * starting text, the button set, the labels, the previous and next form, and whether
 * StoreValuesToBeStored writes the value through mainMenuForm.ex. Wizard and summary origins keep
 * the entered text in the shared NewMachineWizard_TemporaryStore, while the enter-machine,
 * troubleshoot and single-value origins write it to a stored machine record. When the bucket
 * sensor sits directly on the bucket, the default and entire-machine origins pass over the step
 * through GoForwardFromStart, moving in the direction held in bGoingBack. Plus and minus presses
 * on the calculator swap the illustration, and leaving through GoBack or an accepted GoForward
 * ends in DisposeAndClose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using OpenNETCF.WindowsCE.Forms;

namespace ZalriVia.MainMenu.Settings.MachineSettings.NewMachine
{
    /// <summary>
    /// For installing the excavator.
    /// </summary>
    internal class NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm : ZalriViaForm
    {
        #region Fields

        /// <summary>
        /// Set only by GoForwardFromStart. It tells GoForward to blank the entered text and to skip
        /// both the range check and showing the next form, because the step is being passed over
        /// without ever being displayed.
        /// </summary>
        private bool bGoForwardFromStart;
        /// <summary>
        /// Sign last chosen with the calculator's plus or minus button. It starts positive to match
        /// the first picture, and DetailsButton_Pressed hands it to the details form.
        /// </summary>
        private bool bPositive = true;
        /// <summary>
        /// Upper bound for the warning check in GoForward. The raw value 1 is converted once by
        /// Return_Right_MeasUnit in AddControlsAndCreateObjects before GoForward compares against
        /// it.
        /// </summary>
        private double dMaxValueBeforeWarning = 1;
        /// <summary>
        /// Lower bound for the same check; it starts at the double default of zero and is converted
        /// alongside the maximum.
        /// </summary>
        private double dMinValueBeforeWarning;
        /// <summary>
        /// Released only in Dispose(bool), which skips it while it is null.
        /// </summary>
        private IContainer
            components;

        /// <summary>
        /// Button that opens calculator input. NavigationButtonSettings creates it for every
        /// origin, but a step passed over through GoForwardFromStart never creates it, so it stays
        /// null there.
        /// </summary>
        private PictureBoxButton

            CalculatorButton;
        /// <summary>
        /// Destination chosen by GoForward for the current origin. On an in-range value it is shown
        /// straight away; otherwise it is hidden and handed to ValueCorrectYesNoForm together with
        /// this form.
        /// </summary>
        private ZalriVia.GraphicClasses.ZalriViaForm
            NextForm;

        /// <summary>
        /// Shared wizard state. It is null for the enter-machine, single-value and troubleshoot
        /// constructors, which is why BackButton_Pressed and GoForward test it before setting
        /// bGoingBack.
        /// </summary>
        private NewMachineWizard_TemporaryStore
            newMachineWizard_TemporaryStore;

        /// <summary>
        /// Name of the machine whose stored Control_X value is read at start and written on save.
        /// The enter-machine and troubleshoot constructors supply it; the single-value origin fills
        /// it in AddControlsAndCreateObjects.
        /// </summary>
        private string
            sCurrentExcavatorName;

        /// <summary>
        /// Records which constructor ran; every later switch in this form keys on it, so a new
        /// origin needs a case in each of them.
        /// </summary>
        private
            enumClassCreatedBy ClassCreatedBy;

        /// <summary>
        /// Holds the entered text that GoForward parses and stores. AddControlsAndCreateObjects
        /// creates a full one; GoForwardFromStart creates a bare one only so GoForward has text to
        /// read.
        /// </summary>
        private Calculator
            calculator;

        /// <summary>
        /// Navigation buttons. Whether they are wizard back/next or cancel/save depends on
        /// ClassCreatedBy, but the same fields and handlers serve both kinds.
        /// </summary>
        private PictureBoxButton
            BackButton,
            NextButton,
            DetailsButton;

        /// <summary>
        /// Passed through unchanged to the summary, step 6, step 8 and DiggingWarningsForm
        /// constructors for the origins that came through the digging warnings.
        /// </summary>
        private string
            sDiggingWindowToEnter;

        /// <summary>
        /// Index handed back to WrongMeasurementTest1Form when the troubleshoot origin leaves,
        /// whether through back or save.
        /// </summary>
        private int
            iSelectedIndexFromTroubleShoot;

        /// <summary>
        /// Illustration painted by DrawPicture. It is replaced whenever the sign changes and
        /// disposed in DisposeAndClose.
        /// </summary>
        private Bitmap
            MessageBitmap;

        /// <summary>
        /// One member per constructor. Constructor22 marks the summary origin that also carries a
        /// digging-window string.
        /// </summary>
        private enum enumClassCreatedBy
        {
            /// <summary>
            /// Default wizard entry. It and Constructor4 are the only origins that get wizard
            /// back/next buttons, a step counter and the skip when the sensor is on the bucket.
            /// </summary>
            Constructor1_Default,
            Constructor2_AccessedFromNewMachineWizard_Summary,
            Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm,
            Constructor3_AccessedFromEnterMachineForm,
            Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing,
            Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing,
            Constructor6_AccesedFromTroubleShootWizard
        }

        #endregion Fields 

        #region Methods

        /// <summary>
        /// Standard designer disposal. The bitmap, buttons and calculator this form creates are
        /// released separately in DisposeAndClose, not here.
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
        /// For installing the excavator.
        /// </summary>
        internal
            NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm(
            MainMenuForm mainMenuFormIncoming,
            NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming)
        {
            // The origin is set first because AddControlsAndCreateObjects and GoForwardFromStart,
            // called at the end of this constructor, both switch on it.
            this.ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;

            this.newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

            // With the sensor mounted directly on the bucket, the step is passed over: no controls
            // are built, and the flow continues to the neighboring step in the direction stored in
            // the wizard state.
            if (this.newMachineWizard_TemporaryStore.BucketSensorPlaceMent ==
                mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
            {
                this.GoForwardFromStart();
            }
            else
            {
                // Normal path: build the calculator, buttons, labels and picture, and wait for the
                // user.
                this.AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Summary origin. The bool only separates this overload from the default one and is never
        /// read. There is no sensor check, so the form is always shown, and both exits return to
        /// the summary.
        /// </summary>
        internal
            NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm(
            MainMenuForm mainMenuFormIncoming,
            NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming,
            bool bDummyBoolUsedToSeparateConstructors)
        {
            this.ClassCreatedBy =
                enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary;
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;

            this.newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Summary origin reached through the digging warnings. Only the parameter order separates
        /// it from the other overloads, and the digging-window string is passed back to the summary
        /// on either exit.
        /// </summary>
        internal
            NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm(
            NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming,
            string sDiggingWindowToEnterIncoming,
            MainMenuForm mainMenuFormIncoming)
        {
            this.ClassCreatedBy =
                enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm;
            this.InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;

            this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

            this.newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Enter-machine origin. There is no wizard store, so the start value is read from the
        /// named machine's stored Control_X, and a save writes it back there.
        /// </summary>
        internal
            NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm(
            MainMenuForm mainMenuFormIncoming,
            string sCurrentExcavatorNameIncoming)
        {
            this.ClassCreatedBy = enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm;
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;

            this.sCurrentExcavatorName = sCurrentExcavatorNameIncoming;

            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Entire-machine-missing origin from the digging warnings. It behaves like the default
        /// wizard step, including the skip for a sensor on the bucket, but passes the
        /// digging-window string to step 6 and step 8.
        /// </summary>
        internal
            NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm(
            MainMenuForm mainMenuFormIncoming,
            NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming,
            bool bDummyBoolUsedToSeparateConstructors,
            string sDiggingWindowToEnterIncoming)
        {
            this.ClassCreatedBy =
                enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing;
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;

            this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

            this.newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

            if (this.newMachineWizard_TemporaryStore.BucketSensorPlaceMent ==
                mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
            {
                this.GoForwardFromStart();
            }
            else
            {
                this.AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Single-value-missing origin. It receives neither a store nor a machine name; writes go
        /// to the current excavator, and both exits lead back to a rebuilt DiggingWarningsForm.
        /// </summary>
        internal
            NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm(
            MainMenuForm mainMenuFormIncoming,
            bool bDummyBoolUsedToSeparateConstructors,
            string sDiggingWindowToEnterIncoming)
        {
            this.ClassCreatedBy =
                enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing;
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;

            this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Troubleshoot origin. Like the enter-machine origin it edits a named machine directly,
        /// but both exits lead to WrongMeasurementTest1Form with the stored index.
        /// </summary>
        internal
            NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm(
            MainMenuForm mainMenuFormIncoming,
            int iSelectedIndexIncoming,
            string sCurrentExcavatorNameIncoming)
        {
            this.ClassCreatedBy =
                enumClassCreatedBy.Constructor6_AccesedFromTroubleShootWizard;
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;

            this.iSelectedIndexFromTroubleShoot = iSelectedIndexIncoming;

            this.sCurrentExcavatorName = sCurrentExcavatorNameIncoming;

            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Builds the calculator, seeds its text, creates buttons and labels, hooks the sign events
        /// and draws the first picture. On OutOfMemoryException it releases the picture box and the
        /// back and next buttons, forces a collection and calls itself again from the start.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // Harvester mode takes a ready-made meter calculator with plus/minus support from
                // the shared calculator methods; other modes build one directly, using the number
                // of decimals configured for machine measurements.
                if (UsefulBoolMethods.IsHarvester((mainMenuForm.gpsOrRegularModeEnum)))
                {
                    this.calculator = this.mainMenuForm.gmc.calculatorMet.GetMeterPlussMinusCalculator(this);
                }
                else
                {
                    this.calculator = new Calculator(this, true, false, 1, this.mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, this.mainMenuForm);
                }

                // The thresholds are converted here, before any GoForward, so the range check
                // compares the entered number against limits in the unit Return_Right_MeasUnit
                // returns.
                this.dMaxValueBeforeWarning =
                    mainMenuForm.ex.Return_Right_MeasUnit(
                        (float)this.dMaxValueBeforeWarning);

                this.dMinValueBeforeWarning =
                    mainMenuForm.ex.Return_Right_MeasUnit(
                        (float)this.dMinValueBeforeWarning);

                // Chooses the starting text and then applies the standard window settings and
                // buttons. Every branch ends the same way; only the source of the start value
                // differs.
                switch (ClassCreatedBy)
                {
                    // Origins that share a wizard store start from its LengthControlX, so
                    // returning to this step shows whatever text an earlier pass through GoForward
                    // saved there.
                    case enumClassCreatedBy.Constructor1_Default:
                        {
                            calculator.Text = newMachineWizard_TemporaryStore.LengthControlX;
                            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                            this.NavigationButtonSettings();
                            break;
                        }
                    case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                        {
                            calculator.Text = newMachineWizard_TemporaryStore.LengthControlX;
                            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                            this.NavigationButtonSettings();
                            break;
                        }
                    case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                        {
                            calculator.Text = newMachineWizard_TemporaryStore.LengthControlX;
                            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                            this.NavigationButtonSettings();
                            break;
                        }
                    // Both named-machine origins start from the value stored for
                    // sCurrentExcavatorName rather than from a wizard store, which they do not
                    // have.
                    case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    case enumClassCreatedBy.Constructor6_AccesedFromTroubleShootWizard:
                        {
                            // The stored number is converted to text and reformatted to three
                            // decimals before it is put into the calculator.
                            calculator.Text =
                                UsefulStringMethods.ReturnStringWithThreeDecimals(
                                mainMenuForm.ex.ReadControl_X(this.sCurrentExcavatorName).ToString());
                            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                            this.NavigationButtonSettings();
                            break;
                        }
                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                        {
                            calculator.Text = newMachineWizard_TemporaryStore.LengthControlX;
                            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                            this.NavigationButtonSettings();
                            break;
                        }
                    case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                        {
                            // This origin receives no name, so the current excavator's name is
                            // copied into the field here; the calculator text is left as created.
                            this.sCurrentExcavatorName = this.mainMenuForm.ex.GetCurrentExcavatorName;
                            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                            this.NavigationButtonSettings();
                            break;
                        }
                }

                // Labels are drawn here and again at the end by DrawPicture, after the picture has
                // been chosen.
                this.LabelSettings();

                // The sign events are hooked only after the calculator exists. DisposeAndClose
                // removes these same handlers.
                this.calculator.MinusButtonPressed +=
                    new Calculator.MinusButtonPressedEventHandler(
                    calculator_MinusButtonPressed);

                this.calculator.PlussButtonPressed +=
                    new Calculator.PlussButtonPressedEventHandler(
                    calculator_PlussButtonPressed);

                // Harvester mode composes its arrow picture in code; other modes load a fixed
                // positive-sign image. Either way the first picture matches bPositive's starting
                // value of true.
                if (UsefulBoolMethods.IsHarvester((this.mainMenuForm.gpsOrRegularModeEnum)))
                {
                            this.DrawPositive();
                }
                else
                {
                    this.MessageBitmap =
                        CalriLio.PNGImageNamed.CTRL_X_Pluss_ZoomIn_398x400();
                }

                this.DrawPicture();
            }
            catch (OutOfMemoryException e)
            {
                // The user is told about the failure and the retry before anything is released.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage "
                    + "and restart AddControlsAndCreateObjects().");

                // Shows the managed heap size before collection, read without forcing a collection
                // first.
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() ="
                    + GC.GetTotalMemory(false).ToString());

                // Only the picture box and the back and next buttons are released before the
                // retry; the retry creates the calculator and buttons again.
                this.PictureBox_ZalriViaForm.Dispose();

                // Null checks are needed because the exception can occur before
                // NavigationButtonSettings has created the buttons.
                if (this.BackButton != null)
                {
                    this.BackButton.Dispose();
                }

                if (this.NextButton != null)
                {
                    this.NextButton.Dispose();
                }

                // Collect, then wait for finalizers, so memory held by finalizable objects is
                // returned before the retry allocates again.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                e.ToString();

                // The retry starts over from the beginning, including calculator creation and the
                // threshold conversion.
                this.AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Harvester mode only: rebuilds the boom-offset picture with an arrow in the positive
        /// direction. The arrow runs from (225,120) down to (225,150), 30 pixels, and each end is
        /// marked by a red line from X 175 to X 275.
        /// </summary>
        private void DrawPositive()
        {
            if (UsefulBoolMethods.IsHarvester(
                (this.mainMenuForm.gpsOrRegularModeEnum)))
            {
                this.MessageBitmap =
                    CalriLio.PNGImageNamed.HarvesterOffsetFromRotatingBoom();

                // The Graphics draws onto the freshly loaded bitmap and is disposed at the end of
                // the method.
                Graphics graph = Graphics.FromImage(this.MessageBitmap);

                // The loaded image is cleared to gray and the top view drawn over it at the
                // origin, so the result is the top view plus the arrow.
                graph.Clear(Color.Gray);

                graph.DrawImage(CalriLio.PNGImageNamed.HarvesterFromTop(), 0, 0);

                // Screen Y grows downward, so the end point 30 pixels below the start makes the
                // arrow point down for the positive sign.
                Point p2 = new Point(225, 150);
                Point p1 = new Point(225, 120);

                this.mainMenuForm.gmc.graphBitmapMet.DrawRedArrow(p1, p2, graph);

                // Each marker is 100 pixels wide, centered on the arrow's X of 225, one at the end
                // point and one at the start.
                graph.DrawLine(new Pen(Color.Red, 2), p2.X - 50, p2.Y, p2.X + 50, p2.Y);
                graph.DrawLine(new Pen(Color.Red, 2), p1.X - 50, p1.Y, p1.X + 50, p1.Y);

                graph.Dispose();
            }
        }

        /// <summary>
        /// Mirror of DrawPositive: the arrow starts at the same (225,120) but ends at (225,90), 30
        /// pixels up, and the end marker moves with it.
        /// </summary>
        private void DrawNegative()
        {
            if (UsefulBoolMethods.IsHarvester(
                (this.mainMenuForm.gpsOrRegularModeEnum)))
            {
                    this.MessageBitmap =
                        CalriLio.PNGImageNamed.HarvesterOffsetFromRotatingBoom();

                Graphics graph = Graphics.FromImage(this.MessageBitmap);

                graph.Clear(Color.Gray);

                graph.DrawImage(CalriLio.PNGImageNamed.HarvesterFromTop(), 0, 0);

                // Only the end point differs from DrawPositive; the start marker stays at Y 120.
                Point p2 = new Point(225, 90);
                Point p1 = new Point(225, 120);

                this.mainMenuForm.gmc.graphBitmapMet.DrawRedArrow(p1, p2, graph);

                graph.DrawLine(new Pen(Color.Red, 2), p2.X - 50, p2.Y, p2.X + 50, p2.Y);
                graph.DrawLine(new Pen(Color.Red, 2), p1.X - 50, p1.Y, p1.X + 50, p1.Y);

                graph.Dispose();
            }
        }

        /// <summary>
        /// Plus pressed: record the positive sign, rebuild or reload the picture for the current
        /// mode, and redraw labels and picture.
        /// </summary>
        private void calculator_PlussButtonPressed(object sender, EventArgs e)
        {
            this.bPositive = true;

            if (UsefulBoolMethods.IsHarvester(
                (this.mainMenuForm.gpsOrRegularModeEnum)))
            {
                this.DrawPositive();
            }
            else
            {
                // Non-harvester modes use a fixed image for the plus sign.
                this.MessageBitmap =
                    CalriLio.PNGImageNamed.CTRL_X_Pluss_ZoomIn_398x400();
            }

            // Redrawing also repaints the labels, because DrawPicture calls LabelSettings first.
            this.DrawPicture();
        }

        /// <summary>
        /// Minus pressed: same steps as the plus handler, with the negative sign and the minus
        /// picture.
        /// </summary>
        private void calculator_MinusButtonPressed(object sender, EventArgs e)
        {
            this.bPositive = false;

            if (UsefulBoolMethods.IsHarvester(
                (this.mainMenuForm.gpsOrRegularModeEnum)))
            {
                this.DrawNegative();
            }
            else
            {
                // Non-harvester modes use a fixed image for the minus sign.
                this.MessageBitmap =
                    CalriLio.PNGImageNamed.CTRL_X_Minus_ZoomIn_400x400();
            }

            this.DrawPicture();
        }

        /// <summary>
        /// Releases the bitmap, picture box, calculator and buttons, removes every handler this
        /// form attached, then closes and disposes the form. Each step is null-checked, because a
        /// step passed over through GoForwardFromStart has no buttons and no bitmap.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if(MessageBitmap != null)
            MessageBitmap.Dispose();
            if(PictureBox_ZalriViaForm != null)
            PictureBox_ZalriViaForm.Dispose();

            if (this.calculator != null)
                this.calculator.Dispose();

            if (this.BackButton != null)
                this.BackButton.Dispose();

            if (this.NextButton != null)
                this.NextButton.Dispose();

            if (this.DetailsButton != null)
                this.DetailsButton.Dispose();
            
            #region new15102012 to avoid closed but not disposed windows
            // Removing with a new delegate instance works because C# delegates compare equal when
            // their target and method match.
            if (this.calculator != null)
                this.calculator.MinusButtonPressed -=
                    new Calculator.MinusButtonPressedEventHandler(
                    calculator_MinusButtonPressed);

            if (this.calculator != null)
                this.calculator.PlussButtonPressed -=
                    new Calculator.PlussButtonPressedEventHandler(
                    calculator_PlussButtonPressed);

            // The calculator button is subscribed in NavigationButtonSettings for every shown
            // origin, so its handler is removed here as well.
            if (this.CalculatorButton != null)
                this.CalculatorButton.Pressed -=
                    new EventHandler(this.CalculatorButton_Pressed);

            if (this.BackButton != null)
                this.BackButton.Pressed -=
                    new EventHandler(this.BackButton_Pressed);

            if (this.NextButton != null)
                this.NextButton.Pressed -=
                    new EventHandler(this.NextButton_Pressed);

            if (this.DetailsButton != null)
                this.DetailsButton.Pressed -=
                    new EventHandler(this.DetailsButton_Pressed);

            #endregion

            // Handlers are removed a second time behind the same null checks; removing a delegate
            // that is no longer subscribed has no effect.
            if (this.BackButton != null)
                this.BackButton.Pressed -=
                    new EventHandler(this.BackButton_Pressed);

            if (this.NextButton != null)
                this.NextButton.Pressed -=
                    new EventHandler(this.NextButton_Pressed);

            if (this.DetailsButton != null)
                this.DetailsButton.Pressed -=
                    new EventHandler(this.DetailsButton_Pressed);

            // The calculator button is released here, along with another round over the other
            // controls, still behind null checks.
            if (this.CalculatorButton != null)
                this.CalculatorButton.Dispose();
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();

            if (this.calculator != null)
                this.calculator.Dispose();

            if (this.BackButton != null)
                this.BackButton.Dispose();

            if (this.NextButton != null)
                this.NextButton.Dispose();

            if (this.DetailsButton != null)
                this.DetailsButton.Dispose();

            if (this.MessageBitmap != null)
                this.MessageBitmap.Dispose();

            // Closing comes last, after every owned resource has been released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #endregion Methods 

        /// <summary>
        /// Sets DPI auto-scaling at 96 dpi, enables scrolling and fixes a 638 by 455 client area;
        /// the text and pictures are drawn at run time by LabelSettings and DrawPicture.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // NewMachineWizard_Step7_TypeLowerArmBoltToCtrlArm_LengthForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NewMachineWizard_Step7_TypeLowerArmBoltToCtrlArm_LengthForm";
            this.Text = "NewMachineWizard_Step7_TypeLowerArmBoltToCtrlArm_LengthForm";
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Draws the form's text: the machine-mode line for every origin, a step counter for the
        /// two wizard origins, and the instruction text for the current mode.
        /// </summary>
        private void LabelSettings()
        {
            switch (this.ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    {
                        // The mode line is placed relative to the form's Location, offset by the
                        // tracking-label distances from the side and the top.
                        this.Graphics_ZalriViaForm.DrawString(
                            mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                            new SolidBrush(
                            this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            this.Location.X
                            + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                            this.Location.Y
                            + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                        
                        // The counter depends on how many articulated parts the machine has: none
                        // gives 7/11, boom or arm alone gives 8/12, and both give 9/13, one extra
                        // step for each part.
                        if (!newMachineWizard_TemporaryStore.MachineHasArticBoom && !newMachineWizard_TemporaryStore.MachineHasArticArm)
                        {
                            // The counter's right edge sits a fixed distance from the screen's
                            // right border: X is the screen width minus the scaled sum of that
                            // distance and the label width.
                            this.Graphics_ZalriViaForm.DrawString(
                                "7/11",
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                new SolidBrush(
                                this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                (float)(mainMenuForm.ComputerScreenResolution.Width
                                - SizeAndLocationClass.AdjustToScreenSize(
                                mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
                                mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)),
                                (float)(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop));
                        }
                        else if (newMachineWizard_TemporaryStore.MachineHasArticBoom && !newMachineWizard_TemporaryStore.MachineHasArticArm)
                        {
                            this.Graphics_ZalriViaForm.DrawString(
                               "8/12",
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                new SolidBrush(
                                this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                (float)(mainMenuForm.ComputerScreenResolution.Width
                                - SizeAndLocationClass.AdjustToScreenSize(
                                mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
                                mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)),
                                (float)(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop));
                        }
                        else if (!newMachineWizard_TemporaryStore.MachineHasArticBoom && newMachineWizard_TemporaryStore.MachineHasArticArm)
                        {
                            this.Graphics_ZalriViaForm.DrawString(
                               "8/12",
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                new SolidBrush(
                                this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                (float)(mainMenuForm.ComputerScreenResolution.Width
                                - SizeAndLocationClass.AdjustToScreenSize(
                                mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
                                mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)),
                                (float)(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop));
                        }
                        else if (newMachineWizard_TemporaryStore.MachineHasArticBoom && newMachineWizard_TemporaryStore.MachineHasArticArm)
                        {
                            this.Graphics_ZalriViaForm.DrawString(
                               "9/13",
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                new SolidBrush(
                                this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                (float)(mainMenuForm.ComputerScreenResolution.Width
                                - SizeAndLocationClass.AdjustToScreenSize(
                                mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
                                mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)),
                                (float)(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop));
                        }
                        break;
                    }
                // Summary and named-machine origins show only the mode line, with no step counter.
                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                    {
                        this.Graphics_ZalriViaForm.DrawString(
                        mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(
                            this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        this.Location.X
                            + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        this.Location.Y
                            + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                        break;
                    }
                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                    {
                        this.Graphics_ZalriViaForm.DrawString(
                            mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                            new SolidBrush(
                            this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            this.Location.X
                            + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                            this.Location.Y
                            + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                        break;
                    }
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    {
                        this.Graphics_ZalriViaForm.DrawString(
                            mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                            new SolidBrush(
                            this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            this.Location.X
                            + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                            this.Location.Y
                            + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                        break;
                    }
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                    {
                        this.Graphics_ZalriViaForm.DrawString(
                            mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                            new SolidBrush(
                            this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            this.Location.X
                            + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                            this.Location.Y
                            + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                        // Same counter as the default origin, since this origin also moves between
                        // step 6 and step 8.
                        if (!newMachineWizard_TemporaryStore.MachineHasArticBoom && !newMachineWizard_TemporaryStore.MachineHasArticArm)
                        {
                            this.Graphics_ZalriViaForm.DrawString(
                                                        "7/11",
                                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                        new SolidBrush(
                                                        this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                        (float)(mainMenuForm.ComputerScreenResolution.Width
                                                        - SizeAndLocationClass.AdjustToScreenSize(
                                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
                                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)),
                                                        (float)(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop));
                        }
                        else if (newMachineWizard_TemporaryStore.MachineHasArticBoom && !newMachineWizard_TemporaryStore.MachineHasArticArm)
                        {
                            this.Graphics_ZalriViaForm.DrawString(
                               "8/12",
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                new SolidBrush(
                                this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                (float)(mainMenuForm.ComputerScreenResolution.Width
                                - SizeAndLocationClass.AdjustToScreenSize(
                                mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
                                mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)),
                                (float)(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop));
                        }
                        else if (!newMachineWizard_TemporaryStore.MachineHasArticBoom && newMachineWizard_TemporaryStore.MachineHasArticArm)
                        {
                            this.Graphics_ZalriViaForm.DrawString(
                               "8/12",
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                new SolidBrush(
                                this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                (float)(mainMenuForm.ComputerScreenResolution.Width
                                - SizeAndLocationClass.AdjustToScreenSize(
                                mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
                                mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)),
                                (float)(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop));
                        }
                        else if (newMachineWizard_TemporaryStore.MachineHasArticBoom && newMachineWizard_TemporaryStore.MachineHasArticArm)
                        {
                            this.Graphics_ZalriViaForm.DrawString(
                               "9/13",
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                new SolidBrush(
                                this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                (float)(mainMenuForm.ComputerScreenResolution.Width
                                - SizeAndLocationClass.AdjustToScreenSize(
                                mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
                                mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)),
                                (float)(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop));
                        }
                        break;
                    }
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    {
                        this.Graphics_ZalriViaForm.DrawString(
                            mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                            new SolidBrush(
                            this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            this.Location.X
                            + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                            this.Location.Y
                            + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                        break;
                    }
                case enumClassCreatedBy.Constructor6_AccesedFromTroubleShootWizard:
                    {
                        this.Graphics_ZalriViaForm.DrawString(
                            mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                            new SolidBrush(
                            this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            this.Location.X
                            + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                            this.Location.Y
                            + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                        break;
                    }
            }

            // Harvester mode draws Machine_LengthBoomOff_X, other modes
            // Machine_LengthUpperArmBoltToCtrlArm. The text box's top is the tracking label's top
            // distance plus its height plus the gap below it, and its size is the
            // next-to-calculator label size, all scaled to the screen.
            if (UsefulBoolMethods.IsHarvester(
                (this.mainMenuForm.gpsOrRegularModeEnum)))
            {
                this.Graphics_ZalriViaForm.DrawString(
                            this.mainMenuForm.allTextStrings.Machine_LengthBoomOff_X,
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                            new SolidBrush(
                                mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                            SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                            mainMenuForm.graphicParameters.FormTrackingLabelHeight
                            + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop +

                            mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,

                            mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                            mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
            }
            else
            {
                this.Graphics_ZalriViaForm.DrawString(
                this.mainMenuForm.allTextStrings.Machine_LengthUpperArmBoltToCtrlArm,
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                new SolidBrush(
                    this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                    this.mainMenuForm.graphicParameters.FormTrackingLabelHeight
                    + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop +

                    this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                    this.mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                    this.mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
            }
        }

        /// <summary>
        /// Creates the calculator button and the back, next and details buttons for the origin, and
        /// subscribes each one's Pressed handler.
        /// </summary>
        private void NavigationButtonSettings()
        {
            Point location = this.Location;

            Rectangle rect1 = new Rectangle(
                location.X + this.mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                this.Location.Y
                + this.mainMenuForm.graphicParameters.MenuWindowSizeGet.Height
                - this.mainMenuForm.graphicParameters.MenuBackButtonHeight
                - this.mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                this.mainMenuForm.graphicParameters.MenuBackButtonWidth,
                this.mainMenuForm.graphicParameters.MenuBackButtonHeight);

            Rectangle rect2 = new Rectangle(
                rect1.X + rect1.Width +
                this.mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                rect1.Y,
                this.mainMenuForm.graphicParameters.SelectButtonWidth,
                this.mainMenuForm.graphicParameters.SelectButtonHeight);

            Rectangle rect3 = new Rectangle(
                rect2.X + rect2.Width +
                this.mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                rect2.Y,
                this.mainMenuForm.graphicParameters.SelectButtonWidth,
                this.mainMenuForm.graphicParameters.SelectButtonHeight);

            Rectangle rect4 = new Rectangle(
                rect3.X + rect3.Width +
                this.mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                rect3.Y,
                this.mainMenuForm.graphicParameters.SelectButtonWidth,
                this.mainMenuForm.graphicParameters.SelectButtonHeight);
            #region basic buttons
            // The calculator button is created the same way for every origin.
            this.CalculatorButton =
                this.mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(
                this.mainMenuForm, this);
            this.CalculatorButton.Pressed +=
                new EventHandler(this.CalculatorButton_Pressed);

            // Only the default and entire-machine-missing origins get wizard back/next buttons;
            // every other origin gets cancel and a save button in the calculator style. All are
            // stored in the same BackButton and NextButton fields, so the same handlers serve both
            // kinds.
            switch (this.ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    {
                        this.BackButton =
                            this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(
                            this.mainMenuForm, this);

                        this.BackButton.Pressed +=
                            new EventHandler(this.BackButton_Pressed);

                        this.NextButton =
                            this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(
                            this.mainMenuForm, this);

                        this.NextButton.Pressed +=
                            new EventHandler(this.NextButton_Pressed);

                        this.DetailsButton =
                            this.mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(
                            this.mainMenuForm, this);

                        this.DetailsButton.Pressed +=
                            new EventHandler(this.DetailsButton_Pressed);

                        break;
                    }
                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                    {
                        this.BackButton =
                            this.mainMenuForm.gmc.buttonMet.GetCancelButton(
                            this.mainMenuForm, this);

                        this.BackButton.Pressed +=
                            new EventHandler(this.BackButton_Pressed);

                        this.NextButton =
                            this.mainMenuForm.gmc.buttonMet.GetSaveButton(
                            this.mainMenuForm, this,
                            ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);

                        this.NextButton.Pressed +=
                            new EventHandler(this.NextButton_Pressed);

                        this.DetailsButton =
                            this.mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(
                            this.mainMenuForm, this);

                        this.DetailsButton.Pressed +=
                            new EventHandler(this.DetailsButton_Pressed);

                        break;
                    }
                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                    {
                        this.BackButton =
                            this.mainMenuForm.gmc.buttonMet.GetCancelButton(
                            this.mainMenuForm, this);

                        this.BackButton.Pressed +=
                            new EventHandler(this.BackButton_Pressed);

                        this.NextButton =
                            this.mainMenuForm.gmc.buttonMet.GetSaveButton(
                            this.mainMenuForm, this,
                            ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);

                        this.NextButton.Pressed +=
                            new EventHandler(this.NextButton_Pressed);

                        this.DetailsButton =
                            this.mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(
                            this.mainMenuForm, this);

                        this.DetailsButton.Pressed +=
                            new EventHandler(this.DetailsButton_Pressed);
                        break;
                    }
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    {
                        this.BackButton =
                            this.mainMenuForm.gmc.buttonMet.GetCancelButton(
                            this.mainMenuForm, this);

                        this.BackButton.Pressed +=
                            new EventHandler(this.BackButton_Pressed);

                        this.NextButton =
                            this.mainMenuForm.gmc.buttonMet.GetSaveButton(
                            this.mainMenuForm, this,
                            ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);

                        this.NextButton.Pressed +=
                            new EventHandler(this.NextButton_Pressed);

                        this.DetailsButton =
                            this.mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(
                            this.mainMenuForm, this);

                        this.DetailsButton.Pressed +=
                            new EventHandler(this.DetailsButton_Pressed);
                        break;
                    }
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                    {
                        this.BackButton =
                            this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(
                            this.mainMenuForm, this);

                        this.BackButton.Pressed +=
                            new EventHandler(this.BackButton_Pressed);

                        this.NextButton =
                            this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(
                            this.mainMenuForm, this);

                        this.NextButton.Pressed +=
                            new EventHandler(this.NextButton_Pressed);

                        this.DetailsButton =
                            this.mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(
                            this.mainMenuForm, this);

                        this.DetailsButton.Pressed +=
                            new EventHandler(this.DetailsButton_Pressed);

                        break;
                    }
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    {
                        this.BackButton =
                            this.mainMenuForm.gmc.buttonMet.GetCancelButton(
                            this.mainMenuForm, this);

                        this.BackButton.Pressed +=
                            new EventHandler(this.BackButton_Pressed);

                        this.NextButton =
                            this.mainMenuForm.gmc.buttonMet.GetSaveButton(
                            this.mainMenuForm, this,
                            ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);

                        this.NextButton.Pressed +=
                            new EventHandler(this.NextButton_Pressed);

                        this.DetailsButton =
                            this.mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(
                            this.mainMenuForm, this);

                        this.DetailsButton.Pressed +=
                            new EventHandler(this.DetailsButton_Pressed);
                        break;
                    }
                case enumClassCreatedBy.Constructor6_AccesedFromTroubleShootWizard:
                    {
                        this.BackButton =
                            this.mainMenuForm.gmc.buttonMet.GetCancelButton(
                            this.mainMenuForm, this);

                        this.BackButton.Pressed +=
                            new EventHandler(this.BackButton_Pressed);

                        this.NextButton =
                            this.mainMenuForm.gmc.buttonMet.GetSaveButton(
                            this.mainMenuForm, this,
                            ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);

                        this.NextButton.Pressed +=
                            new EventHandler(this.NextButton_Pressed);

                        this.DetailsButton =
                            this.mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(
                            this.mainMenuForm, this);

                        this.DetailsButton.Pressed +=
                            new EventHandler(this.DetailsButton_Pressed);
                        break;
                    }
            }
            #endregion
        }

        /// <summary>
        /// Passes over this step without showing it. A bare calculator is created so GoForward has
        /// text to read, and the direction follows bGoingBack in the store, which back presses set
        /// and GoForward clears.
        /// </summary>
        private void GoForwardFromStart()
        {
            // Must be set before GoForward runs, so it blanks the text and leaves showing and
            // closing to this method.
            bGoForwardFromStart = true;
            this.calculator = new Calculator(this, false, false, 1, this.mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, this.mainMenuForm);
            // Going back reuses GoBack, which also closes this form.
            if (newMachineWizard_TemporaryStore.bGoingBack)
            {
                this.GoBack();
            }
            else
            {
                // Here GoForward only builds NextForm and stores the blank text, because
                // bGoForwardFromStart skips its range check and showing; this method then shows
                // the next form and closes itself.
                this.GoForward();
                try
                {
                // An ObjectDisposedException from the next form is caught and ignored so this form
                // still closes.
                NextForm.Visible = true;
                NextForm.Activate();
                }
                catch (ObjectDisposedException e) { e.ToString(); }

                // This instance never ran AddControlsAndCreateObjects, so DisposeAndClose relies
                // on its null checks here.
                this.DisposeAndClose();
            }
        }

        /// <summary>
        /// Disables this form, then starts calculator input with this.calculator, whose Text
        /// GoForward later reads.
        /// </summary>
        private void CalculatorButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            this.mainMenuForm.StartCentimterCalculator(this, this.calculator);
        }

        /// <summary>
        /// Marks the direction as backward in the shared store when there is one, so a step passed
        /// over through GoForwardFromStart keeps going backward too.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            if (newMachineWizard_TemporaryStore != null)
            {
                newMachineWizard_TemporaryStore.bGoingBack = true;
            }

            this.GoBack();

        }

        /// <summary>
        /// Opens the form that comes before this one for the current origin and then closes this
        /// one. Every origin has a case, so DisposeAndClose always follows the showing of some
        /// form.
        /// </summary>
        private void GoBack()
        {
            switch (this.ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    {
                        // The lower-arm step comes before this one with or without an articulated
                        // arm.
                        NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm nextForm =
                            new NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm(
                            this.mainMenuForm, newMachineWizard_TemporaryStore);

                        nextForm.Visible = true;
                        nextForm.Activate();
                        break;
                    }
                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                    {
                        // Summary origin: a fresh summary is built from the same store, so it
                        // shows what was kept there, without the text typed in this visit.
                        NewMachineWizard_Summary nextForm =
                            new NewMachineWizard_Summary(
                            this.mainMenuForm, newMachineWizard_TemporaryStore, 9);

                        nextForm.Visible = true; nextForm.Activate();
                        break;
                    }
                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                    {
                        NewMachineWizard_Summary nextForm =
                            new NewMachineWizard_Summary(
                            this.newMachineWizard_TemporaryStore,
                            this.sDiggingWindowToEnter,
                            9,
                            this.mainMenuForm);

                        nextForm.Visible = true; nextForm.Activate();
                        break;
                    }
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    {
                        
                        // Enter-machine origin returns to the enter-machine form for the same
                        // machine name.
                        ZalriVia.MainMenu.Settings.MachineSettings.EnterMachine.EnterMachineForm nextForm =
                            new ZalriVia.MainMenu.Settings.MachineSettings.EnterMachine.EnterMachineForm(
                            this.mainMenuForm, this.sCurrentExcavatorName, 9, true);
                        
                        nextForm.Visible = true; nextForm.Activate();
                        break;
                    }
                case enumClassCreatedBy.Constructor6_AccesedFromTroubleShootWizard:
                    {
                        // Troubleshoot origin returns to the test form with the index it came
                        // with.
                        ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ExcavatorTest2Wizard.
                            WrongMeasurementTest1Form nextForm =
                            new ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ExcavatorTest2Wizard.
                                WrongMeasurementTest1Form(this.mainMenuForm, this.iSelectedIndexFromTroubleShoot);

                        nextForm.Visible = true; nextForm.Activate();
                        break;
                    }
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                    {
                        // Goes back to step 6 through its overload that carries the digging-window
                        // string.
                        NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm nextForm =
                            new NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm(
                            this.mainMenuForm, newMachineWizard_TemporaryStore, false,
                            this.sDiggingWindowToEnter);

                        nextForm.Visible = true;
                        nextForm.Activate();
                        break;
                    }
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    {
                        // The warnings form is rebuilt from a fresh
                        // CheckExcavatorSettingsOKBeforeDigging result rather than reused.
                        Form nextForm =
                        new ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm(
                            this.mainMenuForm,
                            mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm),
                            this.sDiggingWindowToEnter);

                        // Errors while showing are ignored so DisposeAndClose still runs.
                        try
                        {
                            nextForm.Visible = true;
                            nextForm.Activate();
                        }
                        catch { }
                        break;
                    }
            }

            // Runs for every origin, including when GoForwardFromStart goes back.
            this.DisposeAndClose();
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // The Next and Save buttons share this handler; what happens depends only on
            // ClassCreatedBy.
            this.GoForward();
        }

        /// <summary>
        /// Reads the entered value, builds the next form for the origin, then either stores and
        /// moves on or asks for confirmation. The outer switch only groups origins; in each group
        /// only the inner cases that match the outer labels can run.
        /// </summary>
        private void GoForward()
        {
            if (newMachineWizard_TemporaryStore != null)
            {
                // Forward direction is recorded so a step passed over through GoForwardFromStart
                // keeps going forward.
                newMachineWizard_TemporaryStore.bGoingBack = false;
            }
            // A zero entry is normalized to the text "0" before parsing and storing.
            if (calculator.EnteredNumberIsZero)
            {
                calculator.Text = "0";
            }
            Double g_NewValue;	// The value to be checked user input Warning

            // Parsed before the text may be cleared; the number is used only by the range check
            // further down.
            g_NewValue =
                ZalriVia_ConvertClass.ToDouble(this.calculator.Text);

            // For a step passed over, this makes the store's LengthControlX an empty string.
            if (bGoForwardFromStart)
            {
                calculator.Text = "";
            }
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                    switch (this.ClassCreatedBy)
                    {
                        // The default origin keeps the text in the store and moves on to step 8.
                        case enumClassCreatedBy.Constructor1_Default:
                            {
                                newMachineWizard_TemporaryStore.LengthControlX =
                                    calculator.Text;

                                NextForm = new
                                    NewMachineWizard_Step8_TypeLinkLengthForm(
                                    this.mainMenuForm,
                                    this.newMachineWizard_TemporaryStore);

                                break;
                            }
                        case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                            {
                                newMachineWizard_TemporaryStore.LengthControlX =
                                    calculator.Text;

                                NextForm = new
                                    NewMachineWizard_Summary(
                                    this.mainMenuForm,
                                    this.newMachineWizard_TemporaryStore, 9);

                                break;
                            }
                        case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                            {
                                newMachineWizard_TemporaryStore.LengthControlX =
                                    calculator.Text;

                                NextForm = new
                                    NewMachineWizard_Summary(
                                    newMachineWizard_TemporaryStore,
                                    this.sDiggingWindowToEnter,
                                    9,
                                    this.mainMenuForm);

                                break;
                            }
                        case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                            {
                                NextForm = new
                                    ZalriVia.MainMenu.Settings.MachineSettings.EnterMachine.EnterMachineForm
                                    (this.mainMenuForm, this.sCurrentExcavatorName, 9, true);

                                break;
                            }
                        case enumClassCreatedBy.Constructor6_AccesedFromTroubleShootWizard:
                            {
                                NextForm =
                                    new ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ExcavatorTest2Wizard.
                                        WrongMeasurementTest1Form(this.mainMenuForm, this.iSelectedIndexFromTroubleShoot);
                                break;
                            }
                        // The entire-machine origin also keeps the text in the store and moves on
                        // to step 8, carrying the digging-window string.
                        case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                            {
                                newMachineWizard_TemporaryStore.LengthControlX =
                                        calculator.Text;

                                NextForm = new
                                    NewMachineWizard_Step8_TypeLinkLengthForm(
                                    this.mainMenuForm,
                                    this.newMachineWizard_TemporaryStore,
                                    false,
                                    this.sDiggingWindowToEnter);

                                break;
                            }
                        case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                            {
                                NextForm =
                                    new ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm(
                                        this.mainMenuForm,
                                        mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm),
                                        this.sDiggingWindowToEnter);
                                break;
                            }
                    }
                    // The range check passes when |min| ≤ |value| ≤ |max|. With converted limits
                    // of 1 and 0, for example, 0.85 passes, while 1.2 and -1.2 both fail.
                    if (!bGoForwardFromStart)
                    {
                        if ((Math.Abs(g_NewValue) <= Math.Abs(dMaxValueBeforeWarning)) &&
                            (Math.Abs(dMinValueBeforeWarning) <= Math.Abs(g_NewValue)))
                        {
                            // Values are stored before the next form's UpdateValues runs and
                            // before it is shown.
                            this.StoreValuesToBeStored();

                            try
                            {
                                // Failures while updating or showing the next form are ignored so
                                // this form still closes.
                                NextForm.UpdateValues(); NextForm.Visible = true; NextForm.Activate();
                            }
                            catch { }

                            // This form closes only on an in-range value; otherwise it stays open
                            // behind the confirmation form.
                            this.DisposeAndClose();
                        }
                        else
                        {
                            try
                            {
                                // The next form is kept hidden while the confirmation form is
                                // open.
                                NextForm.Visible = false;
                            }
                            catch { }

                            // The flag compares signed values: 1.2 against a max of 1 gives true,
                            // and -1.2 gives false although both fail the range check.
                            ValueCorrectYesNoForm nextForm =
                                new ValueCorrectYesNoForm(this, this.NextForm,
                                (g_NewValue > dMaxValueBeforeWarning), mainMenuForm);

                            nextForm.Visible = true;
                            nextForm.Activate();
                        }
                    }
                    break;
                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                case enumClassCreatedBy.Constructor6_AccesedFromTroubleShootWizard:
                    // Save-style origins: the summary origins update the store copy, while the
                    // enter-machine, single-value and troubleshoot origins leave the store alone
                    // and rely on StoreValuesToBeStored to write the machine record.
                    switch (this.ClassCreatedBy)
                    {
                        case enumClassCreatedBy.Constructor1_Default:
                            {
                                newMachineWizard_TemporaryStore.LengthControlX =
                                    calculator.Text;

                                NextForm = new
                                    NewMachineWizard_Step8_TypeLinkLengthForm(
                                    this.mainMenuForm,
                                    this.newMachineWizard_TemporaryStore);

                                break;
                            }
                        case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                            {
                                newMachineWizard_TemporaryStore.LengthControlX =
                                    calculator.Text;

                                NextForm = new
                                    NewMachineWizard_Summary(
                                    this.mainMenuForm,
                                    this.newMachineWizard_TemporaryStore, 9);

                                break;
                            }
                        case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                            {
                                newMachineWizard_TemporaryStore.LengthControlX =
                                    calculator.Text;

                                NextForm = new
                                    NewMachineWizard_Summary(
                                    newMachineWizard_TemporaryStore,
                                    this.sDiggingWindowToEnter,
                                    9,
                                    this.mainMenuForm);

                                break;
                            }
                        case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                            {
                                NextForm = new
                                    ZalriVia.MainMenu.Settings.MachineSettings.EnterMachine.EnterMachineForm
                                    (this.mainMenuForm, this.sCurrentExcavatorName, 9, true);

                                break;
                            }
                        case enumClassCreatedBy.Constructor6_AccesedFromTroubleShootWizard:
                            {
                                NextForm =
                                    new ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ExcavatorTest2Wizard.
                                        WrongMeasurementTest1Form(this.mainMenuForm, this.iSelectedIndexFromTroubleShoot);
                                break;
                            }
                        case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                            {
                                newMachineWizard_TemporaryStore.LengthControlX =
                                        calculator.Text;

                                NextForm = new
                                    NewMachineWizard_Step8_TypeLinkLengthForm(
                                    this.mainMenuForm,
                                    this.newMachineWizard_TemporaryStore,
                                    false,
                                    this.sDiggingWindowToEnter);

                                break;
                            }
                        case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                            {
                                NextForm =
                                    new ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm(
                                        this.mainMenuForm,
                                        mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm),
                                        this.sDiggingWindowToEnter);
                                break;
                            }
                    }
                    // Same range check and branching as the wizard group.
                    if (!bGoForwardFromStart)
                    {
                        if ((Math.Abs(g_NewValue) <= Math.Abs(dMaxValueBeforeWarning)) &&
                            (Math.Abs(dMinValueBeforeWarning) <= Math.Abs(g_NewValue)))
                        {
                            this.StoreValuesToBeStored();

                            try
                            {
                                NextForm.UpdateValues(); NextForm.Visible = true; NextForm.Activate();
                            }
                            catch { }
                            // As in the wizard group, closing follows only the in-range branch.
                            this.DisposeAndClose();
                        }
                        else
                        {
                            try
                            {
                                NextForm.Visible = false;
                            }
                            catch { }
                            // As in the wizard group, the flag compares signed values.
                            ValueCorrectYesNoForm nextForm =
                                new ValueCorrectYesNoForm(this, this.NextForm,
                                (g_NewValue > dMaxValueBeforeWarning), mainMenuForm);
                            nextForm.Visible = true;
                            nextForm.Activate();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Disables this form and opens the details form, passing bPositive so it reflects the sign
        /// last chosen.
        /// </summary>
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            ZalriVia.MainMenu.Settings.MachineSettings.NewMachineDetails.UpperArmBoltToCtrlArm_DetailsForm detailsForm =
                new ZalriVia.MainMenu.Settings.MachineSettings.NewMachineDetails.UpperArmBoltToCtrlArm_DetailsForm(
                this.mainMenuForm, this, "", bPositive);

            detailsForm.Visible = true; detailsForm.Activate();
        }

        /// <summary>
        /// Writes the value for origins tied to a stored machine. Enter-machine and troubleshoot
        /// write to sCurrentExcavatorName and single-value writes to the current excavator, each
        /// storing the calculator text and then setting the Control_X flag to true. Entire-machine
        /// has an empty case, and the wizard and summary origins have none, so they write nothing
        /// here and the value stays in the store.
        /// </summary>
        internal override void StoreValuesToBeStored()
        {
            switch (this.ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    {
                        this.mainMenuForm.ex.WriteControl_X(
                            this.sCurrentExcavatorName,
                            this.calculator.Text);

                        break;
                    }
                case enumClassCreatedBy.Constructor6_AccesedFromTroubleShootWizard:
                    {
                        this.mainMenuForm.ex.WriteControl_X(
                            this.sCurrentExcavatorName,
                            this.calculator.Text);

                        break;
                    }
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    {
                        // This origin reads the current excavator name again rather than the field
                        // set in AddControlsAndCreateObjects.
                        this.mainMenuForm.ex.WriteControl_X(
                            this.mainMenuForm.ex.GetCurrentExcavatorName,
                            this.calculator.Text);

                        break;
                    }
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                    {
                        break;
                    }
            }

            // After the value, the same machine is marked as having Control_X set; this switch
            // covers the same origins as the first one.
            switch (this.ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    {
                        this.mainMenuForm.ex.WriteControl_X_Set(
                        this.sCurrentExcavatorName, true);
                        break;
                    }
                case enumClassCreatedBy.Constructor6_AccesedFromTroubleShootWizard:
                    {
                        this.mainMenuForm.ex.WriteControl_X_Set(
                        this.sCurrentExcavatorName, true);
                        break;
                    }
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    {
                        this.mainMenuForm.ex.WriteControl_X_Set(
                        this.mainMenuForm.ex.GetCurrentExcavatorName, true);
                        break;
                    }
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Redraws the labels first, then paints MessageBitmap onto the form's graphics through the
        /// shared plus/minus picture routine.
        /// </summary>
        private void DrawPicture()
        {
            this.LabelSettings();

            this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture
            (this.MessageBitmap, this.Graphics_ZalriViaForm);


            // The picture box is refreshed so the new drawing appears at once.
            this.PictureBox_ZalriViaForm.Refresh();
        }
    }
}
