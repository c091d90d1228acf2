/*
 * Shows one screen where a single length is typed on a calculator, and reuses that screen from
 * several other screens. Each constructor records its caller in ClassCreatedBy, and every later
 * switch (prefill, labels, buttons, back, forward, store) branches on that value. On the wizard
 * paths the entered text is kept in a shared NewMachineWizard_TemporaryStore, while the
 * enter-machine, troubleshoot and digging-warnings paths write it through
 * mainMenuForm.ex.WriteCtrlLength. When the bucket sensor sits directly on the bucket, the wizard
 * constructors skip the screen in the direction of travel without building controls. Leaving by
 * Back, or by Next with an accepted value, shows the target form and then runs DisposeAndClose.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
namespace ZalriVia.MainMenu.Settings.MachineSettings.NewMachine
{
    /// <summary>
    /// Text and images are painted onto the inherited Graphics_ZalriViaForm, and buttons come from
    /// mainMenuForm.gmc.buttonMet, which receives this form. mainMenuForm is an inherited field
    /// that every constructor sets before AddControlsAndCreateObjects or GoForwardFromStart runs.
    /// </summary>
    class NewMachineWizard_Step5_TypeCtrlLengthForm : ZalriVia.GraphicClasses.ZalriViaForm
    {
        /// <summary>
        /// Opens the shared calculator. It is created in NavigationButtonSettings, so it stays null
        /// on the skip path through GoForwardFromStart.
        /// </summary>
        private ZalriVia.GraphicClasses.PictureBoxButton CalculatorButton;
        /// <summary>
        /// The form this screen leads to, built by GoForward according to ClassCreatedBy.
        /// NextButton_Pressed and GoForwardFromStart show it; after an out-of-range entry it stays
        /// hidden and is handed to ValueCorrectYesNoForm.
        /// </summary>
        private ZalriVia.GraphicClasses.ZalriViaForm NextForm;
        /// <summary>
        /// Bounds for the plausibility check in NextButton_Pressed, which compares absolute values.
        /// AddControlsAndCreateObjects passes both through mainMenuForm.ex.Return_Right_MeasUnit
        /// before they are used.
        /// </summary>
        double dMinValueBeforeWarning = 0.0; double dMaxValueBeforeWarning = 1.0;
        private ZalriVia.GraphicClasses.PictureBoxButton DetailsButton;

        /// <summary>
        /// Store shared between wizard steps. Constructors 3, 5 and 6 never set it, so it stays
        /// null for them; code on their paths either does not touch it or checks it for null first.
        /// </summary>
        private NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStore;

        /// <summary>
        /// Machine whose saved length is read and written on the constructor 3 and 6 paths.
        /// </summary>
        private string sCurrentExcavatorName;
        /// <summary>
        /// Passed on unchanged to the Summary, Step4a, Step6 or DiggingWarningsForm targets on the
        /// 22, 4a, 4b and 5 paths.
        /// </summary>
        private string sDiggingWindowToEnter;

        /// <summary>
        /// List index handed to WrongMeasurementTest1Form in both directions on the constructor 6
        /// path.
        /// </summary>
        private int iSelectedIndexTroubleShoot;
        /// <summary>
        /// Not assigned anywhere in this class; Dispose checks it for null before disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Records which constructor built the form. Prefill, labels, buttons, back and forward
        /// targets, and where the value is saved all switch on it. Within the 1a/1b pair and the
        /// 4a/4b pair, every switch in this class treats both members alike.
        /// </summary>
        enum enumClassCreatedBy
        {
            Constructor1a_Default_NoArticArm,
            Constructor1b_Default_ArticArm,
            Constructor2_AccessedFromNewMachineWizard_Summary,
            Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm,
            Constructor3_AccessedFromEnterMachineForm,

            Constructor4a_AccessedFromDiggingWarningsFormWizard_NoArticArm,
            Constructor4b_AccessedFromDiggingWarningsFormWizard_ArticArm,
            Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing,
            Constructor6_AccessedFromTroubleShootWizard
        };
        /// <summary>
        /// Set as the first statement of each constructor, so every method that switches on it sees
        /// the final value.
        /// </summary>
        private enumClassCreatedBy ClassCreatedBy;
        /// <summary>
        /// Holds the entered value as text, which GoForward, StoreValuesToBeStored and
        /// NextButton_Pressed read from calculator.Text. GoForwardFromStart also creates one even
        /// though no buttons exist on that path.
        /// </summary>
        private ZalriVia.GraphicClasses.Calculator calculator;
        /// <summary>
        /// Back on the wizard paths and Cancel on the others; both variants are wired to
        /// BackButton_Pressed.
        /// </summary>
        private ZalriVia.GraphicClasses.PictureBoxButton BackButton;
        /// <summary>
        /// Next on the wizard paths and Save on the others; both variants are wired to
        /// NextButton_Pressed.
        /// </summary>
        private ZalriVia.GraphicClasses.PictureBoxButton NextButton;

        /// <summary>
        /// Wizard entry (Constructor1a). If the store says the bucket sensor sits directly on the
        /// bucket, GoForwardFromStart moves on or back at once, and the constructor returns before
        /// any controls are built.
        /// </summary>
        internal NewMachineWizard_Step5_TypeCtrlLengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming)		//Constructor 1a
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor1a_Default_NoArticArm;

            InitializeComponent();



            mainMenuForm = mainMenuFormIncoming;

            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

            // This comparison decides whether the screen is built at all. Returning here leaves
            // CalculatorButton, BackButton, NextButton and DetailsButton null, and DisposeAndClose
            // handles that through its null checks.
            if (newMachineWizard_TemporaryStore.BucketSensorPlaceMent == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
            {
                GoForwardFromStart();
                return;
            }


            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Same as Constructor1a apart from the recorded caller. The bool only selects this
        /// overload and is never read.
        /// </summary>
        internal NewMachineWizard_Step5_TypeCtrlLengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors)		//Constructor 1b
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor1b_Default_ArticArm;

            InitializeComponent();



            mainMenuForm = mainMenuFormIncoming;

            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

            if (newMachineWizard_TemporaryStore.BucketSensorPlaceMent == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
            {
                GoForwardFromStart();
                return;
            }

            AddControlsAndCreateObjects();
        }


        /// <summary>
        /// Opened from the wizard summary. There is no skip check, so the screen is always built,
        /// and both Back and Next lead to the summary.
        /// </summary>
        internal NewMachineWizard_Step5_TypeCtrlLengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors, bool bDummyBoolUsedToSeparateConstructors2)		//Constructor 2
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary;

            InitializeComponent();



            mainMenuForm = mainMenuFormIncoming;

            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Like Constructor2, but it keeps sDiggingWindowToEnter so the summary it leads to is
        /// built with the overload that takes it. The two bools only select this overload.
        /// </summary>
        internal NewMachineWizard_Step5_TypeCtrlLengthForm(NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, string sDiggingWindowToEnterIncoming,
            bool bDummyBoolUsedToSeparateConstructors, bool bDummyBoolUsedToSeparateConstructors2, MainMenuForm mainMenuFormIncoming)		//Constructor 22
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm;

            InitializeComponent();


            mainMenuForm = mainMenuFormIncoming;

            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

            AddControlsAndCreateObjects();
        }


        /// <summary>
        /// Edit path from EnterMachineForm. There is no wizard store; the value is read from and
        /// written to mainMenuForm.ex for sCurrentExcavatorName.
        /// </summary>
        internal NewMachineWizard_Step5_TypeCtrlLengthForm(MainMenuForm mainMenuFormIncoming, string sCurrentExcavatorNameIncoming)		//Constructor 3
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm;

            InitializeComponent();



            mainMenuForm = mainMenuFormIncoming;

            sCurrentExcavatorName = sCurrentExcavatorNameIncoming;

            AddControlsAndCreateObjects();
        }



        /// <summary>
        /// Wizard path reached from the digging warnings. It keeps sDiggingWindowToEnter for the
        /// following steps and skips like Constructor1a when the sensor sits on the bucket.
        /// </summary>
        internal NewMachineWizard_Step5_TypeCtrlLengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming,
            string sDiggingWindowToEnterIncoming)		//Constructor 4a
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor4a_AccessedFromDiggingWarningsFormWizard_NoArticArm;

            InitializeComponent();



            mainMenuForm = mainMenuFormIncoming;

            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

            if (newMachineWizard_TemporaryStore.BucketSensorPlaceMent == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
            {
                GoForwardFromStart();
                return;
            }
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Counterpart of Constructor4a with a different recorded caller. The bool only selects the
        /// overload.
        /// </summary>
        internal NewMachineWizard_Step5_TypeCtrlLengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming,
            bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)		//Constructor 4b
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor4b_AccessedFromDiggingWarningsFormWizard_ArticArm;

            InitializeComponent();



            mainMenuForm = mainMenuFormIncoming;

            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

            if (newMachineWizard_TemporaryStore.BucketSensorPlaceMent == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
            {
                GoForwardFromStart();
                return;
            }
            AddControlsAndCreateObjects();
        }


        /// <summary>
        /// Opened from DiggingWarningsForm for one missing value. It has no store and no machine
        /// name: the value is written for mainMenuForm.ex.GetCurrentExcavatorName, and the
        /// calculator starts without prefilled text.
        /// </summary>
        internal NewMachineWizard_Step5_TypeCtrlLengthForm(MainMenuForm mainMenuFormIncoming,
            bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)		//Constructor 5
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing;

            InitializeComponent();



            mainMenuForm = mainMenuFormIncoming;

            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Troubleshoot path. It reads and writes the length for the named machine and remembers
        /// the index so WrongMeasurementTest1Form can be reopened with it.
        /// </summary>
        internal NewMachineWizard_Step5_TypeCtrlLengthForm(MainMenuForm mainMenuFormIncoming, string sCurrentExcavatorNameIncoming,
            int iPreviousSelectedIndexIncoming)		//Constructor 6
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard;

            InitializeComponent();



            mainMenuForm = mainMenuFormIncoming;

            sCurrentExcavatorName = sCurrentExcavatorNameIncoming;

            iSelectedIndexTroubleShoot = iPreviousSelectedIndexIncoming;

            AddControlsAndCreateObjects();
        }










        /// <summary>
        /// Builds the visible screen in a fixed order: convert the warning limits, create and
        /// prefill the calculator, apply the standard window settings, create the buttons, paint
        /// the illustration, then paint the labels. Every constructor that does not skip calls it
        /// as its last step.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // The limits start at 0.0 and 1.0. Each is cast to float and replaced by the
                // result of Return_Right_MeasUnit before NextButton_Pressed compares against it.
                dMaxValueBeforeWarning = 
																				mainMenuForm.ex.Return_Right_MeasUnit((float)dMaxValueBeforeWarning);

                dMinValueBeforeWarning = 
																				mainMenuForm.ex.Return_Right_MeasUnit((float)dMinValueBeforeWarning);

                // Every case builds the calculator with the same arguments and differs only in the
                // starting text. The wizard and summary paths take the store's LengthCtrl,
                // constructors 3 and 6 read the saved length, and constructor 5 leaves the text
                // unset.
                switch (ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1a_Default_NoArticArm:
                    case enumClassCreatedBy.Constructor1b_Default_ArticArm:

                        calculator = new ZalriVia.GraphicClasses.Calculator(this, false, false, 1, mainMenuForm.graphicParameters.
                            CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);

                        calculator.Text = newMachineWizard_TemporaryStore.LengthCtrl;
                        break;
                    case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:

                        calculator = new ZalriVia.GraphicClasses.Calculator(this, false, false, 1, mainMenuForm.graphicParameters.
                            CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);

                        calculator.Text = newMachineWizard_TemporaryStore.LengthCtrl;
                        break;
                    case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:

                        calculator = new ZalriVia.GraphicClasses.Calculator(this, false, false, 1, mainMenuForm.graphicParameters.
                            CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);

                        calculator.Text = newMachineWizard_TemporaryStore.LengthCtrl;
                        break;
                    case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:

                        calculator = new ZalriVia.GraphicClasses.Calculator(this, false, false, 1, mainMenuForm.graphicParameters.
                            CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        // A saved length of zero or less shows as an empty field. For example, a
                        // stored 12.5 appears as its ToString text, while 0 leaves the field
                        // empty. ReadCtrlLength is called twice, once for the test and once for
                        // the text.
                        if (mainMenuForm.ex.ReadCtrlLength(sCurrentExcavatorName) > 0)
                        {
                            calculator.Text = mainMenuForm.ex.ReadCtrlLength(sCurrentExcavatorName).ToString();
                        }
                        else
                        {
                            calculator.Text = "";
                        }
                        break;
                    case enumClassCreatedBy.Constructor4a_AccessedFromDiggingWarningsFormWizard_NoArticArm:
                    case enumClassCreatedBy.Constructor4b_AccessedFromDiggingWarningsFormWizard_ArticArm:

                        calculator = new ZalriVia.GraphicClasses.Calculator(this, false, false, 1, mainMenuForm.graphicParameters.
                            CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);

                        calculator.Text = newMachineWizard_TemporaryStore.LengthCtrl;
                        break;
                    case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:

                        calculator = new ZalriVia.GraphicClasses.Calculator(this, false, false, 1, mainMenuForm.graphicParameters.
                            CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        break;
                }

                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                // Buttons are created only on this path, so a form that takes the skip path
                // through GoForwardFromStart never has any.
                NavigationButtonSettings();
                // Harvester mode replaces the standard illustration with an annotated harvester
                // image; LabelSettings makes the same check to swap the instruction text.
                if (UsefulBoolMethods.IsHarvester(mainMenuForm.gpsOrRegularModeEnum))				///HARVESTER!!!!
                {
                    System.Drawing.Bitmap harvesterImage = CalriLio.PNGImageNamed.HarvesterFirstBodyPart();

                    Graphics graphics = System.Drawing.Graphics.FromImage(harvesterImage);

                    // DrawRedArrow receives these two points, which lie on the same row. Each x
                    // position also gets a 2-pixel red vertical line running from y 50 to y 250,
                    // marking a span of 270 − 155 = 115 pixels.
                    Point cylPoint = new Point(155, 150);
                    Point lowBoomPoint = new Point(270, 150);

                    mainMenuForm.gmc.graphBitmapMet.DrawRedArrow(lowBoomPoint, cylPoint, graphics);

                    graphics.DrawLine(new Pen(Color.Red, 2), cylPoint.X, cylPoint.Y - 100, cylPoint.X, cylPoint.Y + 100);

                    graphics.DrawLine(new Pen(Color.Red, 2), lowBoomPoint.X, cylPoint.Y - 100, lowBoomPoint.X, cylPoint.Y + 100);

                    // The annotated bitmap is painted onto Graphics_ZalriViaForm first; only then
                    // are the bitmap and its Graphics disposed.
                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(harvesterImage, Graphics_ZalriViaForm);

                    harvesterImage.Dispose();
                    graphics.Dispose();
                }																					///END HARVESTER!!!!
                else
                {
                    // All other modes show the control-arm illustration without annotations.
                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(CalriLio.PNGImageNamed.ControlArmLength_Illustration_263x270(), Graphics_ZalriViaForm);
                }
                // LabelSettings reads ClassCreatedBy and, on the wizard paths, the store's
                // articulation flags.
                LabelSettings();
            }
            catch (OutOfMemoryException oome)
            {
                // When an OutOfMemoryException occurs, the current total memory is shown, a full
                // collection and a wait for pending finalizers are forced, and the method is
                // called again from its start.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                oome.ToString();
                AddControlsAndCreateObjects();
            }
        }






																						/// <summary>
																						/// Releases the buttons, picture box and calculator,
																						/// detaches the button handlers, and closes the form
																						/// through UseFulDisposeMethods.CloseAndDispose. Each
																						/// member is null-checked because the skip path
																						/// through GoForwardFromStart reaches here with only
																						/// the calculator created.
																						/// </summary>
																						internal override void DisposeAndClose()
																						{
																							if (DetailsButton != null)
																							{
																								DetailsButton.Dispose();
																							}
																							if (PictureBox_ZalriViaForm != null)
																							{
																								PictureBox_ZalriViaForm.Dispose();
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

																							// Handlers are removed with new delegate instances.
																							// In C#, removal matches on target and method rather
																							// than on the instance, so these lines detach the
																							// handlers added in NavigationButtonSettings.
																							if (CalculatorButton != null)
																							{
																								CalculatorButton.Pressed -= new EventHandler(CalculatorButton_Pressed);
																							}
																							if (BackButton != null)
																							{
																								BackButton.Pressed -= new EventHandler(BackButton_Pressed);
																							}
																							if (NextButton != null)
																							{
																								NextButton.Pressed -= new EventHandler(NextButton_Pressed);
																							}
																							if (BackButton != null)
																							{
																								BackButton.Pressed -= new EventHandler(BackButton_Pressed);
																							}
																							if (NextButton != null)
																							{
																								NextButton.Pressed -= new EventHandler(NextButton_Pressed);
																							}
																							if (DetailsButton != null)
																							{
																								DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed);
																							}

																							if (CalculatorButton != null)
																							{
																								CalculatorButton.Dispose();
																							}
																							if (PictureBox_ZalriViaForm != null)
																							{
																								PictureBox_ZalriViaForm.Dispose();
																							}
																							if (DetailsButton != null)
																							{
																								DetailsButton.Dispose();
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
																							// The form itself is closed and disposed last, after
																							// its members have been released.
																							UseFulDisposeMethods.CloseAndDispose(this);
																						}





																						/// <summary>
																						/// Paints the text labels. The current machine mode
																						/// goes at the top left for every caller, a step
																						/// counter goes at the top right only on the 1a, 1b,
																						/// 4a and 4b paths, and the instruction text goes
																						/// below the mode line.
																						/// </summary>
																						private void LabelSettings()
																						{
																							switch (ClassCreatedBy)
																							{
																								case enumClassCreatedBy.Constructor1a_Default_NoArticArm:
																									// The mode line is placed at this.Location plus the
																									// tracking-label offsets, in a 10-point regular font
																									// scaled to the screen.
																									Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
																										SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
																										this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

																									// The counter depends on the store's two
																									// articulation flags. Neither set gives 5/11,
																									// exactly one gives 6/12, and both give 7/13, so
																									// each flag adds one to both numbers. The four
																									// branches cover every combination, so exactly one
																									// counter is drawn.
																									if (!newMachineWizard_TemporaryStore.MachineHasArticBoom &&
																										!newMachineWizard_TemporaryStore.MachineHasArticArm)
																									{
																										// The counter's x is the screen width minus the
																										// scaled sum of
																										// WizardWindowNumberLabelDistanceFromSide and
																										// WizardWindowNumberLabelWidth. For example, a
																										// 1024-wide screen with a scaled sum of 150 gives x
																										// = 874. The y offset is used unscaled.
																										Graphics_ZalriViaForm.DrawString("5/11",
																											SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
																											(float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
																											mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
																									}
																									else if (newMachineWizard_TemporaryStore.MachineHasArticBoom &&
																										!newMachineWizard_TemporaryStore.MachineHasArticArm)
																									{
																										Graphics_ZalriViaForm.DrawString("6/12",
																											SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
																											(float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
																											mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
																									}
																									else if (!newMachineWizard_TemporaryStore.MachineHasArticBoom &&
																										newMachineWizard_TemporaryStore.MachineHasArticArm)
																									{
																										Graphics_ZalriViaForm.DrawString("6/12",
																											SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
																											(float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
																											mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
																									}
																									else if (newMachineWizard_TemporaryStore.MachineHasArticBoom &&
																										newMachineWizard_TemporaryStore.MachineHasArticArm)
																									{
																										Graphics_ZalriViaForm.DrawString("7/13",
																											SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
																											(float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
																											mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
																									}

																									break;
																								// Draws exactly what the Constructor1a case draws,
																								// branch for branch.
																								case enumClassCreatedBy.Constructor1b_Default_ArticArm:
																									Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
																										SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
																										this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

																									if (!newMachineWizard_TemporaryStore.MachineHasArticBoom &&
																										!newMachineWizard_TemporaryStore.MachineHasArticArm)
																									{
																										Graphics_ZalriViaForm.DrawString("5/11",
																											SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
																											(float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
																											mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
																									}
																									else if (newMachineWizard_TemporaryStore.MachineHasArticBoom &&
																										!newMachineWizard_TemporaryStore.MachineHasArticArm)
																									{
																										Graphics_ZalriViaForm.DrawString("6/12",
																											SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
																											(float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
																											mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
																									}
																									else if (!newMachineWizard_TemporaryStore.MachineHasArticBoom &&
																										newMachineWizard_TemporaryStore.MachineHasArticArm)
																									{
																										Graphics_ZalriViaForm.DrawString("6/12",
																											SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
																											(float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
																											mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
																									}
																									else if (newMachineWizard_TemporaryStore.MachineHasArticBoom &&
																										newMachineWizard_TemporaryStore.MachineHasArticArm)
																									{
																										Graphics_ZalriViaForm.DrawString("7/13",
																											SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
																											(float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
																											mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
																									}
																									break;
																								// The summary, enter-machine, single-value and
																								// troubleshoot paths draw only the mode line, with
																								// no step counter.
																								case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
																									Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
																								SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
																								this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
																									break;
																								case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
																									Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
																								SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
																								this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
																									break;
																								case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
																									Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
																								SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
																								this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
																									break;

																								// The digging-warnings wizard paths draw the same
																								// counter as the plain wizard paths.
																								case enumClassCreatedBy.Constructor4a_AccessedFromDiggingWarningsFormWizard_NoArticArm:
																									Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
																										SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
																										this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

																									if (!newMachineWizard_TemporaryStore.MachineHasArticBoom &&
																										!newMachineWizard_TemporaryStore.MachineHasArticArm)
																									{
																										Graphics_ZalriViaForm.DrawString("5/11",
																											SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
																											(float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
																											mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
																									}
																									else if (newMachineWizard_TemporaryStore.MachineHasArticBoom &&
																										!newMachineWizard_TemporaryStore.MachineHasArticArm)
																									{
																										Graphics_ZalriViaForm.DrawString("6/12",
																											SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
																											(float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
																											mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
																									}
																									else if (!newMachineWizard_TemporaryStore.MachineHasArticBoom &&
																										newMachineWizard_TemporaryStore.MachineHasArticArm)
																									{
																										Graphics_ZalriViaForm.DrawString("6/12",
																											SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
																											(float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
																											mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
																									}
																									else if (newMachineWizard_TemporaryStore.MachineHasArticBoom &&
																										newMachineWizard_TemporaryStore.MachineHasArticArm)
																									{
																										Graphics_ZalriViaForm.DrawString("7/13",
																											SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
																											(float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
																											mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
																									}

																									break;
																								case enumClassCreatedBy.Constructor4b_AccessedFromDiggingWarningsFormWizard_ArticArm:
																									Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
																										SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
																										this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

																									if (!newMachineWizard_TemporaryStore.MachineHasArticBoom &&
																										!newMachineWizard_TemporaryStore.MachineHasArticArm)
																									{
																										Graphics_ZalriViaForm.DrawString("5/11",
																											SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
																											(float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
																											mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
																									}
																									else if (newMachineWizard_TemporaryStore.MachineHasArticBoom &&
																										!newMachineWizard_TemporaryStore.MachineHasArticArm)
																									{
																										Graphics_ZalriViaForm.DrawString("6/12",
																											SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
																											(float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
																											mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
																									}
																									else if (!newMachineWizard_TemporaryStore.MachineHasArticBoom &&
																										newMachineWizard_TemporaryStore.MachineHasArticArm)
																									{
																										Graphics_ZalriViaForm.DrawString("6/12",
																											SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
																											(float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
																											mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
																									}
																									else if (newMachineWizard_TemporaryStore.MachineHasArticBoom &&
																										newMachineWizard_TemporaryStore.MachineHasArticArm)
																									{
																										Graphics_ZalriViaForm.DrawString("7/13",
																											SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
																											(float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
																											mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
																									}

																									break;

																								case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
																									Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
																										SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
																										this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
																									break;

																								case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
																									Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
																										SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
																										this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
																									break;
																							}


																							// The instruction text goes into a rectangle below
																							// the tracking label. Its top is the tracking
																							// label's height plus its distance from the top plus
																							// the gap between the two labels, and the whole
																							// rectangle is scaled to the screen.
																							if (UsefulBoolMethods.IsHarvester(mainMenuForm.gpsOrRegularModeEnum))
																							{
																								// Harvester mode uses Machine_LengthBoomOff_Z from
																								// allTextStrings; all other modes use
																								// Machine_LengthCtrl.
																								Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_LengthBoomOff_Z, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
																									new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
																									SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
																									(mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop +
																									mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel),
																									mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
																							}																				///END HARVESTER!!!!																		
																							else
																							{
																								Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_LengthCtrl, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
																									new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
																									SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
																									(mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop +
																									mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel),
																									mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
																							}
																						}


																						/// <summary>
																						/// Creates the calculator, back or cancel, next or
																						/// save, and details buttons and subscribes to their
																						/// Pressed events. Wizard callers get wizard
																						/// back/next buttons and all others get cancel/save,
																						/// but both pairs call the same two handlers.
																						/// </summary>
																						private void NavigationButtonSettings()
																						{
																							Point Xy = this.Location;


																							Rectangle leftRect = new Rectangle(Xy.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
																								this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height -
																								mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
																								mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);

																							Rectangle middleRect = new Rectangle(leftRect.X + leftRect.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
																								leftRect.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);

																							Rectangle rightRect = new Rectangle(middleRect.X + middleRect.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
																								middleRect.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);

																							Rectangle rightRightRect = new Rectangle(rightRect.X + rightRect.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
																								rightRect.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);

																							// The calculator button is the same for every
																							// caller.
																							CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);

																							CalculatorButton.Pressed += new EventHandler(CalculatorButton_Pressed);

																							switch (ClassCreatedBy)
																							{
																								case enumClassCreatedBy.Constructor1a_Default_NoArticArm:
																								case enumClassCreatedBy.Constructor1b_Default_ArticArm:
																								case enumClassCreatedBy.Constructor4a_AccessedFromDiggingWarningsFormWizard_NoArticArm:
																								case enumClassCreatedBy.Constructor4b_AccessedFromDiggingWarningsFormWizard_ArticArm:
																									// Wizard paths: the pair steps backward and forward
																									// through the wizard.
																									BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);

																									BackButton.Pressed += new EventHandler(BackButton_Pressed);

																									NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);

																									NextButton.Pressed += new EventHandler(NextButton_Pressed);
																									break;

																								case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
																								case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
																								case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
																								case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
																								case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:

																									// Edit paths: the pair is cancel and save, but
																									// BackButton_Pressed and NextButton_Pressed still
																									// pick the target through GoBack and GoForward.
																									BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm,
																																					this);

																									BackButton.Pressed += new EventHandler(BackButton_Pressed);


																									NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this,
																																			ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);

																									NextButton.Pressed += new EventHandler(NextButton_Pressed);

																									break;
																							}

																							// The details button is created for every caller.
																							DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);

																							DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);
																						}


																						/// <summary>
																						/// Runs when this screen is skipped. The calculator
																						/// is created only so that GoForward can copy its
																						/// text, which is the store's own LengthCtrl, back
																						/// into the store unchanged. The direction comes from
																						/// the store's bGoingBack flag, which this class sets
																						/// true in BackButton_Pressed and false in GoForward.
																						/// </summary>
																						private void GoForwardFromStart()
																						{
																							calculator = new ZalriVia.GraphicClasses.Calculator(this, false, false, 1, mainMenuForm.graphicParameters.
   CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);

																							calculator.Text = newMachineWizard_TemporaryStore.LengthCtrl;

																							// Going back: GoBack opens the previous form and
																							// disposes this one itself.
																							if (newMachineWizard_TemporaryStore.bGoingBack)
																							{
																								GoBack();
																							}
																							else
																							{
																								// Going forward: GoForward clears bGoingBack and
																								// builds NextForm. A skipped screen gets no range
																								// check or yes/no prompt.
																								GoForward();

																								// An ObjectDisposedException raised while showing
																								// NextForm is caught, so DisposeAndClose below still
																								// runs.
																								try
																								{
																									NextForm.Visible = true;
																									NextForm.Activate();


																								}
																								catch (ObjectDisposedException ode)
																								{
																									ode.ToString();
																								}


																								// This runs inside the constructor, so the form is
																								// closed and disposed before its creator gets it
																								// back.
																								DisposeAndClose();
																							}
																						}



																						/// <summary>
																						/// Disables this form and passes it, with the
																						/// calculator, to
																						/// mainMenuForm.StartCentimterCalculator. This class
																						/// never sets Enabled back to true.
																						/// </summary>
																						private void CalculatorButton_Pressed(object sender, EventArgs e)
																						{
																							this.Enabled = false;

																							mainMenuForm.StartCentimterCalculator(this, calculator);
																						}

																						/// <summary>
																						/// Marks the wizard as moving backward before GoBack
																						/// runs, so a form of this class reached while
																						/// skipping reads true in GoForwardFromStart and
																						/// keeps going back. On the edit paths the store is
																						/// null and only GoBack runs.
																						/// </summary>
																						private void BackButton_Pressed(object sender, EventArgs e)
																						{
																							if (newMachineWizard_TemporaryStore != null)
																							{
																								newMachineWizard_TemporaryStore.bGoingBack = true;
																							}

																							GoBack();
																						}

																						/// <summary>
																						/// Opens the previous form for the current caller and
																						/// disposes this one. Constructor1b and 4b share the
																						/// cases of 1a and 4a.
																						/// </summary>
																						private void GoBack()
																						{
																							// Picks the previous form from ClassCreatedBy and
																							// shows it, then disposes this form, whatever the
																							// caller.
																							switch (ClassCreatedBy)
																							{
																								case enumClassCreatedBy.Constructor1a_Default_NoArticArm:
																								case enumClassCreatedBy.Constructor1b_Default_ArticArm:
																									// MachineHasArticBoom chooses which Step4a
																									// constructor is used; the overload with the extra
																									// false argument is taken when the flag is set.
																									if (newMachineWizard_TemporaryStore.MachineHasArticBoom)
																									{
																										NewMachineWizard_Step4a_TypeArmLengthForm step3WindowToGoTo = new NewMachineWizard_Step4a_TypeArmLengthForm(mainMenuForm,
																											newMachineWizard_TemporaryStore, false);
																										step3WindowToGoTo.Visible = true;
																										step3WindowToGoTo.Activate();
																									}
																									else
																									{
																										NewMachineWizard_Step4a_TypeArmLengthForm step3WindowToGoTo = new NewMachineWizard_Step4a_TypeArmLengthForm(mainMenuForm,
																											newMachineWizard_TemporaryStore);
																										step3WindowToGoTo.Visible = true;
																										step3WindowToGoTo.Activate();
																									}
																									break;

																								// Both summary paths go back to the summary, with or
																								// without sDiggingWindowToEnter.
																								case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
																									NewMachineWizard_Summary newMachineSummaryWindow = new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore,
																										7);
																									newMachineSummaryWindow.Visible = true;
																									newMachineSummaryWindow.Activate();
																									break;

																								case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
																									NewMachineWizard_Summary newMachineSummaryWindow2 = new NewMachineWizard_Summary(newMachineWizard_TemporaryStore,
																										sDiggingWindowToEnter, 7, mainMenuForm);
																									newMachineSummaryWindow2.Visible = true;
																									newMachineSummaryWindow2.Activate();
																									break;

																								// EnterMachineForm is reopened for the same machine.
																								case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:

																									ZalriVia.MainMenu.Settings.MachineSettings.EnterMachine.EnterMachineForm enterMachineWindow =
																										new ZalriVia.MainMenu.Settings.MachineSettings.EnterMachine.EnterMachineForm(mainMenuForm, sCurrentExcavatorName,
																										7, true);

																									enterMachineWindow.Visible = true;

																									enterMachineWindow.Activate();
																									break;
																								case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:

																									ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ExcavatorTest2Wizard.WrongMeasurementTest1Form wrongMeasursFormToGoTo =
																										new ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ExcavatorTest2Wizard.WrongMeasurementTest1Form(mainMenuForm,
																											iSelectedIndexTroubleShoot);
																									wrongMeasursFormToGoTo.Visible = true;
																									wrongMeasursFormToGoTo.Activate();
																									break;

																								case enumClassCreatedBy.Constructor4a_AccessedFromDiggingWarningsFormWizard_NoArticArm:
																								case enumClassCreatedBy.Constructor4b_AccessedFromDiggingWarningsFormWizard_ArticArm:

																									// Same choice as on the plain wizard paths, with
																									// sDiggingWindowToEnter added to either Step4a
																									// constructor.
																									if (newMachineWizard_TemporaryStore.MachineHasArticBoom)
																									{
																										NewMachineWizard_Step4a_TypeArmLengthForm step3WindowToGoTo = new NewMachineWizard_Step4a_TypeArmLengthForm(mainMenuForm,
																											newMachineWizard_TemporaryStore, false, sDiggingWindowToEnter);
																										step3WindowToGoTo.Visible = true;
																										step3WindowToGoTo.Activate();
																									}
																									else
																									{
																										NewMachineWizard_Step4a_TypeArmLengthForm step3WindowToGoTo = new NewMachineWizard_Step4a_TypeArmLengthForm(mainMenuForm,
																											newMachineWizard_TemporaryStore, sDiggingWindowToEnter);
																										step3WindowToGoTo.Visible = true;
																										step3WindowToGoTo.Activate();
																									}

																									break;

																								case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:

																									// A new DiggingWarningsForm is built from the result
																									// of calling CheckExcavatorSettingsOKBeforeDigging
																									// at this point.
																									ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm targetWindow =
																										new ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm(mainMenuForm,
																										mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);

																									// Any exception from showing it is swallowed, so
																									// DisposeAndClose still runs.
																									try
																									{
																										targetWindow.Visible = true;
																										targetWindow.Activate();
																									}
																									catch { }
																									break;
																							}

																							// Disposal comes after the target form has been
																							// built and shown, so mainMenuForm and the store are
																							// still intact while the target is built from them.
																							DisposeAndClose();
																						}



																						/// <summary>
																						/// Validates and commits the entry. A zero entry
																						/// opens ValueCanNotBeZeroForm and leaves this form
																						/// disabled. Otherwise GoForward builds NextForm
																						/// first, because both outcomes need it, and the
																						/// absolute value is then checked against the
																						/// converted limits.
																						/// </summary>
																						private void NextButton_Pressed(object sender, EventArgs e)
																						{
																							if (calculator.EnteredNumberIsZero == false)
																							{
																								double dEnteredValue = ZalriVia_ConvertClass.ToDouble(calculator.Text);

																								// GoForward runs before the range check, so on the
																								// wizard and summary paths the store's LengthCtrl
																								// already holds the new text even when the value is
																								// then questioned.
																								GoForward();

																								// Both sides compare absolute values. If the
																								// converted limits were 0 and 1, entries 0.45 and
																								// -0.45 would both pass, while 1.2 would fail the
																								// upper test.
																								if (Math.Abs(dEnteredValue) <= Math.Abs(dMaxValueBeforeWarning) &&
																											Math.Abs(dMinValueBeforeWarning) <= Math.Abs(dEnteredValue))								//WITHIN ACCEPTABLE LIMITS!!
																								{
																									// In range: the value is saved (only on the 3, 5 and
																									// 6 paths), NextForm is refreshed through
																									// UpdateValues and shown, and this form is closed,
																									// in that order.
																									StoreValuesToBeStored();

																									NextForm.UpdateValues();

																									NextForm.Visible = true;

																									NextForm.Activate();

																									DisposeAndClose();
																								}
																								else																		//NOT WITHIN ACCEPTABLE LIMITS!!
																								{
																									// Out of range: NextForm stays hidden and is handed,
																									// with this form, to ValueCorrectYesNoForm. The flag
																									// passed is true when the signed entry exceeds the
																									// upper limit, so 1.2 against a limit of 1 gives
																									// true and -1.2 gives false.
																									NextForm.Visible = false;

																									ValueCorrectYesNoForm valueNotCorrectOpenMachineWindow = new ValueCorrectYesNoForm(this, NextForm, (dEnteredValue > dMaxValueBeforeWarning),
																										mainMenuForm);


																									valueNotCorrectOpenMachineWindow.Visible = true;
																									valueNotCorrectOpenMachineWindow.Activate();
																								}
																							}
																							else																				//Value is zero! Chosen value entered is typically 0 so the user cannot move on since this value is obviously not
		//																	accepted!
																							{
																								// Zero entry: the form is disabled and
																								// ValueCanNotBeZeroForm receives it. Nothing is
																								// stored and no NextForm is built.
																								this.Enabled = false;
																								ValueCanNotBeZeroForm valueCanNotBeZeroForm = new ValueCanNotBeZeroForm(this, mainMenuForm);
																								valueCanNotBeZeroForm.Visible = true;
																								valueCanNotBeZeroForm.Activate();
																							}
																						}

																						/// <summary>
																						/// Builds NextForm for the current caller without
																						/// showing it. On the wizard and summary paths it
																						/// first copies calculator.Text into the store's
																						/// LengthCtrl; the 3, 5 and 6 paths leave saving to
																						/// StoreValuesToBeStored.
																						/// </summary>
																						private void GoForward()
																						{
																							// bGoingBack is cleared so that a following form of
																							// this class that skips itself moves forward.
																							if (newMachineWizard_TemporaryStore != null)
																							{
																								newMachineWizard_TemporaryStore.bGoingBack = false;
																							}

																							switch (ClassCreatedBy)
																							{
																								case enumClassCreatedBy.Constructor1a_Default_NoArticArm:
																								case enumClassCreatedBy.Constructor1b_Default_ArticArm:
																									newMachineWizard_TemporaryStore.LengthCtrl = calculator.Text;

																									// The plain wizard paths continue to Step6 with the
																									// shared store.
																									NextForm = new NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm(mainMenuForm,
																										newMachineWizard_TemporaryStore);
																									break;
																								case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
																									newMachineWizard_TemporaryStore.LengthCtrl = calculator.Text;

																									NextForm = new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore,
																										7);
																									break;
																								case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
																									newMachineWizard_TemporaryStore.LengthCtrl = calculator.Text;

																									NextForm = new NewMachineWizard_Summary(newMachineWizard_TemporaryStore, sDiggingWindowToEnter,
																										7, mainMenuForm);
																									break;
																								// The troubleshoot path goes to
																								// WrongMeasurementTest1Form with the remembered
																								// index, the same form GoBack opens.
																								case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
																									NextForm = new ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ExcavatorTest2Wizard
																										.WrongMeasurementTest1Form(mainMenuForm, iSelectedIndexTroubleShoot);
																									break;
																								// The enter-machine path goes to EnterMachineForm
																								// for the same machine, the same target as GoBack.
																								case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
																									NextForm = new ZalriVia.MainMenu.Settings.MachineSettings.EnterMachine.EnterMachineForm(mainMenuForm, sCurrentExcavatorName,
																										7, true);
																									break;
																								case enumClassCreatedBy.Constructor4a_AccessedFromDiggingWarningsFormWizard_NoArticArm:
																								case enumClassCreatedBy.Constructor4b_AccessedFromDiggingWarningsFormWizard_ArticArm:
																									newMachineWizard_TemporaryStore.LengthCtrl = calculator.Text;

																									NextForm = new NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm(mainMenuForm,
																										newMachineWizard_TemporaryStore, false, sDiggingWindowToEnter);
																									break;
																								// The single-value path builds a new
																								// DiggingWarningsForm from a fresh settings check,
																								// as GoBack does.
																								case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
																									NextForm = new ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm(mainMenuForm,
																										mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
																									break;
																							}
																						}

																						/// <summary>
																						/// Disables this form and opens
																						/// CtrlLength_DetailsForm, passing this form to it.
																						/// </summary>
																						private void DetailsButton_Pressed(object sender, EventArgs e)
																						{
																							this.Enabled = false;

																							ZalriVia.MainMenu.Settings.MachineSettings.NewMachineDetails.CtrlLength_DetailsForm detailsWindow = new
																								ZalriVia.MainMenu.Settings.MachineSettings.NewMachineDetails.CtrlLength_DetailsForm(mainMenuForm, this, "");
																							detailsWindow.Visible = true;
																							detailsWindow.Activate();
																						}

																						/// <summary>
																						/// Writes the entered text through
																						/// mainMenuForm.ex.WriteCtrlLength only on the 3, 5
																						/// and 6 paths. The wizard and summary paths do
																						/// nothing here, because GoForward has already put
																						/// the value into the store.
																						/// </summary>
																						internal override void StoreValuesToBeStored()
																						{
																							switch (ClassCreatedBy)
																							{
																								case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
																									mainMenuForm.ex.WriteCtrlLength(sCurrentExcavatorName, calculator.Text);
																									break;
																								case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
																									mainMenuForm.ex.WriteCtrlLength(sCurrentExcavatorName, calculator.Text);
																									break;
																								case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
																									// Constructor 5 has no machine name of its own, so
																									// it writes for
																									// mainMenuForm.ex.GetCurrentExcavatorName.
																									mainMenuForm.ex.WriteCtrlLength(mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);
																									break;
																							}
																						}



		#region Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is released only when disposing is true; the base form is
			// disposed in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // NewMachineWizard_Step5_TypeCtrlLengthForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NewMachineWizard_Step5_TypeCtrlLengthForm";
            this.Text = "NewMachineWizard_Step5_TypeCtrlLengthForm";
            this.ResumeLayout(false);
		}
		#endregion
	}
}
