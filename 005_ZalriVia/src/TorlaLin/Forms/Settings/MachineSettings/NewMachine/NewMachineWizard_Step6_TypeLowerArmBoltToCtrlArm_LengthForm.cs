/*
 * Shows one page where the user enters a single length on an on-screen calculator beside an
 * illustration, reachable through seven entry paths. Each constructor records its path in
 * ClassCreatedBy, and the setup, label, button, back, forward and store methods switch on it to
 * choose the preloaded value, buttons, page counter, next form and write target. Wizard paths copy
 * the text into the shared NewMachineWizard_TemporaryStore in GoForward; other paths write through
 * WriteLowerArmBoltToCtrlArm_Length in StoreValuesToBeStored. Two constructors can skip the page
 * entirely through GoForwardFromStart.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TorlaLin;
using TorlaLin.Controls;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.MachineSettings.EnterMachine;
using TorlaLin.Forms.Settings.MachineSettings.NewMachineDetails;
using TorlaLin.Forms.Troubleshooting;
using TorlaLin.Forms.Troubleshooting.SecondExcavatorTestWizard;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Management;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Settings.MachineSettings.NewMachine;
using Microsoft.DirectX;
using System.Xml.Resolvers;
using System.ComponentModel.Design;
using System.Security.Principal;
using System.Diagnostics.Eventing.Reader;
using System.Diagnostics.PerformanceData;
using System.Linq.Expressions;
using System.Net.Sockets;
using System.Net.Security;
using System.CodeDom.Compiler;
using System.Resources;
using System.Security.Policy;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Security;
using ZalriVia.Presentation.Components;
using ZalriVia.MainMenu.Settings.MachineSettings.NewMachineDetails;
using ZalriVia;


namespace TorlaLin.Forms.Settings.MachineSettings.NewMachine
{
    /// <summary>
    /// Derives from ZalriViaForm, which supplies mainMenuForm, PictureBox_ZalriViaForm and
    /// Graphics_ZalriViaForm used throughout; labels and pictures are drawn onto that surface
    /// rather than added as designer controls.
    /// </summary>
    public class NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm : ZalriViaForm
    {
        /// <summary>
        /// Created on every path in NavigationButtonSettings; pressing it opens calculator input
        /// through CalculatorButton_Pressed.
        /// </summary>
        Controls.PictureBoxButton CalculatorButton;
       /// <summary>
       /// Holds the typed value as text; GoForward copies its Text into the store,
       /// NextButton_Pressed parses it and StoreValuesToBeStored writes it. It is created in
       /// AddControlsAndCreateObjects or, on the skip path, in GoForwardFromStart, so it exists
       /// before any of those reads.
       /// </summary>
       ZalriVia.GraphicClasses.Calculator calculator;
        /// <summary>
        /// Form to open after this one, chosen by GoForward from ClassCreatedBy. It is built before
        /// the range check, so for an out-of-range value it already exists and is hidden and handed
        /// to ValueCorrectYesNoForm.
        /// </summary>
        ZalriViaForm NextForm;
        /// <summary>
        /// Lower and upper bounds of the accepted range start at 0 and 1 and are passed through
        /// Return_Right_MeasUnit in AddControlsAndCreateObjects before any comparison.
        /// </summary>
        double dMinValueBeforeWarning = 0;
        /// <summary>
        /// An entry whose absolute value exceeds this opens the confirm form, with the above-max
        /// flag set only when the signed entry is greater than this bound.
        /// </summary>
        double dMaxValueBeforeWarning = 1;

        /// <summary>
        /// Shared state carried between wizard steps. Only the Default, Summary,
        /// Summary-via-warnings and EntireMachineMissing constructors set it; on the enter-machine,
        /// single-value and troubleshooting paths it stays null, which is why BackButton_Pressed
        /// and GoForward test it before writing bGoingBack.
        /// </summary>
        NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStore;
        /// <summary>
        /// Machine whose saved length is read and written on the EnterMachineForm and
        /// troubleshooting paths; the SingleValueMissing path fills it from GetCurrentExcavatorName
        /// in AddControlsAndCreateObjects.
        /// </summary>
        string sCurrentExcavatorName;

        Controls.PictureBoxButton BackButton;
        Controls.PictureBoxButton NextButton;
        Controls.PictureBoxButton DetailsButton;
        /// <summary>
        /// Set only on the troubleshooting path and passed back unchanged to
        /// WrongMeasurementTest1Form whichever way the user leaves.
        /// </summary>
        int iSelectedIndexFromTroubleShoot;
        /// <summary>
        /// Set on the three paths that involve DiggingWarningsForm and passed on unchanged to the
        /// Summary, Step5, Step7 or DiggingWarningsForm that follows.
        /// </summary>
        string sDiggingWindowToEnter;
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Entry path, assigned as the first statement of every constructor so that every later
        /// switch, including those run from inside the constructor, sees the right case.
        /// </summary>
        enumClassCreatedBy ClassCreatedBy;

        /// <summary>
        /// One value per constructor; the constructors differ only by parameter types and order,
        /// and their bool parameters exist only to give each a distinct signature and are not read.
        /// </summary>
        private enum enumClassCreatedBy { Constructor1_Default, Constructor2_AccessedFromNewMachineWizard_Summary, Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm, Constructor3_AccessedFromEnterMachineForm, Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing, Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing, Constructor6_AccesedFromTroubleShootWizard }

        /// <summary>
        /// Default wizard entry. mainMenuForm and the store are assigned before the placement
        /// check, because the check and every method it leads to read them. When
        /// BucketSensorPlaceMent equals BucketSensorPlacementDirectlyOnBucket the page is never
        /// built: GoForwardFromStart passes straight on to the next or previous step and closes
        /// this form from inside the constructor.
        /// </summary>
        public NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

            if (newMachineWizard_TemporaryStore.BucketSensorPlaceMent == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
            {
                GoForwardFromStart();
            }
            else
            {
                AddControlsAndCreateObjects();
            }
        }
        //Constructor2_AccessedFromNewMachineWizard_Summary
        public NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors)
        {
            // Opened from the wizard summary to change this one value; there is no placement check
            // here, so the page is shown even when the default entry would skip it.
            ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary;
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
            AddControlsAndCreateObjects();
        }

        //Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm
        public NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm(NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, string sDiggingWindowToEnterIncoming, MainMenuForm mainMenuFormIncoming)
        {
            // Same role as the summary constructor, but also keeps sDiggingWindowToEnter so GoBack
            // and GoForward can rebuild the summary with it; the parameter order (store, string,
            // form) is what tells it apart.
            ClassCreatedBy = enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm;

            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            this.newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
            AddControlsAndCreateObjects();
        }

        //Constructor3_AccessedFromEnterMachineForm
        public NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm(MainMenuForm mainMenuFormIncoming, string sCurrentExcavatorNameIncoming)
        {
            // Edits a saved machine by name outside the wizard; no store is set, so the value is
            // preloaded from ReadLowerArmBoltToCtrlArm_Length and saved by StoreValuesToBeStored.
            ClassCreatedBy = enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm;
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            sCurrentExcavatorName = sCurrentExcavatorNameIncoming;

            AddControlsAndCreateObjects();
        }

        //Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing
        public NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)
        {
            // Wizard run started from DiggingWarningsForm; it behaves like the default
            // constructor, including the skip check, but carries sDiggingWindowToEnter on to Step5
            // or Step7.
            ClassCreatedBy = enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing;
            
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            this.newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
            // Same skip check as the default constructor, so this path also passes over the page
            // in either direction.
            if (newMachineWizard_TemporaryStore.BucketSensorPlaceMent == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
            {
                GoForwardFromStart();
            }
            else
            {
                AddControlsAndCreateObjects();
            }
        }

        //Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing
        public NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm(MainMenuForm mainMenuFormIncoming, bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)
        {
            // Started from DiggingWarningsForm for this single value; neither store nor machine
            // name is passed, the name is looked up in AddControlsAndCreateObjects, and both exits
            // lead to DiggingWarningsForm.
            ClassCreatedBy = enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing;

            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            AddControlsAndCreateObjects();
        }

        //Constructor6_AccesedFromTroubleShootWizard
        public NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm(MainMenuForm mainMenuFormIncoming, int iSelectedIndexIncoming, string sCurrentExcavatorNameIncoming)
        {
            // Started from the troubleshooting wizard with the list index to return to; loads and
            // saves the value like the EnterMachineForm path.
            ClassCreatedBy = enumClassCreatedBy.Constructor6_AccesedFromTroubleShootWizard;
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            iSelectedIndexFromTroubleShoot = iSelectedIndexIncoming;
            sCurrentExcavatorName = sCurrentExcavatorNameIncoming;
            AddControlsAndCreateObjects();
        }

        #region public override void AddControlsAndCreateObjects()
        /// <summary>
        /// Builds the page for the current path: converts the warning range, creates the
        /// calculator, preloads it, applies window settings, creates the buttons, draws the
        /// illustration and finally the labels. Every case creates the calculator before
        /// NavigationButtonSettings, so the handlers wired there find it in place.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // Both bounds go through Return_Right_MeasUnit via float, so the comparison in
                // NextButton_Pressed uses the converted numbers.
                dMaxValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMaxValueBeforeWarning);
                dMinValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMinValueBeforeWarning);

                switch (ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_Default:
                        calculator = new ZalriVia.GraphicClasses.Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        // Wizard paths preload whatever text the store already holds, which
                        // GoForward wrote on an earlier pass through this step.
                        calculator.Text = newMachineWizard_TemporaryStore.LengthLowerArmBoltToCtrlArm;

                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();

                        LengthIllustrationPBSettings();
                        break;

                    case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                        calculator = new ZalriVia.GraphicClasses.Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        calculator.Text = newMachineWizard_TemporaryStore.LengthLowerArmBoltToCtrlArm;

                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();

                        LengthIllustrationPBSettings();
                        break;

                    case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                        calculator = new ZalriVia.GraphicClasses.Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        calculator.Text = newMachineWizard_TemporaryStore.LengthLowerArmBoltToCtrlArm;

                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();

                        LengthIllustrationPBSettings();
                        break;

                    // The two saved-machine paths share one setup.
                    case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    case enumClassCreatedBy.Constructor6_AccesedFromTroubleShootWizard:
                        calculator = new ZalriVia.GraphicClasses.Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);

                        // Only a positive saved value is shown; for 0 or a negative result the
                        // calculator keeps the text it was created with. When the test passes, the
                        // value is read a second time to format it with ToString.
                        if (mainMenuForm.ex.ReadLowerArmBoltToCtrlArm_Length(sCurrentExcavatorName) > 0) calculator.Text = mainMenuForm.ex.ReadLowerArmBoltToCtrlArm_Length(sCurrentExcavatorName).ToString();

                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();

                        LengthIllustrationPBSettings();
                        break;

                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                        calculator = new ZalriVia.GraphicClasses.Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        calculator.Text = newMachineWizard_TemporaryStore.LengthLowerArmBoltToCtrlArm;

                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();

                        LengthIllustrationPBSettings();
                        break;

                    case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:

                        // This path gets no name from its constructor, so the current machine's
                        // name is fetched here; the calculator is not preloaded on this path.
                        sCurrentExcavatorName = mainMenuForm.ex.GetCurrentExcavatorName;

                        calculator = new ZalriVia.GraphicClasses.Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);

                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();

                        LengthIllustrationPBSettings();

                        break;
                }

                // Labels are drawn after the switch on every path, on top of what the case has
                // drawn.
                LabelSettings();
            }
            catch (OutOfMemoryException oe)
            {
                // The user sees two message boxes, the second with GC.GetTotalMemory(false), the
                // current managed-heap estimate taken without forcing a collection.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));

                // The drawing surface and any buttons already created are released before
                // collecting so their memory can be reclaimed; the button null checks cover a
                // failure that happened before NavigationButtonSettings created them.
                PictureBox_ZalriViaForm.Dispose();
                if (BackButton != null)
                    BackButton.Dispose();
                if (NextButton != null)
                    NextButton.Dispose();
                if (DetailsButton != null)
                    DetailsButton.Dispose();




                //force garbage collect here
                GC.Collect();
                // After collection and pending finalizers the whole method runs again from the
                // top, recreating the calculator and buttons.
                GC.WaitForPendingFinalizers();

                oe.ToString();
                AddControlsAndCreateObjects();
            }
        }

        #endregion

        #region public override void DisposeAndClose()
        /// <summary>
        /// Releases the calculator, picture surface and buttons, detaches the button handlers, then
        /// closes through CloseAndDispose. Every member is null-checked because on the skip path in
        /// GoForwardFromStart only the calculator exists when this runs.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.PictureBox_ZalriViaForm != null) this.PictureBox_ZalriViaForm.Dispose();
            if (calculator != null) calculator.Dispose();
            if (this.BackButton != null) this.BackButton.Dispose();
            if (this.NextButton != null) this.NextButton.Dispose();
            if (this.DetailsButton != null) this.DetailsButton.Dispose();

            // Removing with a new EventHandler works because delegates compare equal by target and
            // method, so the handler attached in NavigationButtonSettings is the one removed.
            if (this.CalculatorButton != null) CalculatorButton.Pressed -= new EventHandler(CalculatorButton_Pressed);
            if (this.BackButton != null) this.BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            if (this.NextButton != null) this.NextButton.Pressed -= new EventHandler(this.NextButton_Pressed);
            if (this.DetailsButton != null) this.DetailsButton.Pressed -= new EventHandler(this.DetailsButton_Pressed);

            if (this.BackButton != null) this.BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            if (this.NextButton != null) this.NextButton.Pressed -= new EventHandler(this.NextButton_Pressed);
            if (this.DetailsButton != null) this.DetailsButton.Pressed -= new EventHandler(this.DetailsButton_Pressed);

            if (this.CalculatorButton != null) CalculatorButton.Dispose();
            if (this.PictureBox_ZalriViaForm != null) this.PictureBox_ZalriViaForm.Dispose();
            if (calculator != null) calculator.Dispose();
            if (this.BackButton != null) this.BackButton.Dispose();
            if (this.NextButton != null) this.NextButton.Dispose();
            if (this.DetailsButton != null) this.DetailsButton.Dispose();

            // Closing comes last, after all owned objects have been released.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }


        #endregion

        #region private void LengthIllustrationPBSettings()
        /// <summary>
        /// Draws the picture beside the calculator. For harvester modes it marks the measured span
        /// on a retrieved bitmap before drawing it; for other modes a fixed image is drawn
        /// unchanged.
        /// </summary>
        private void LengthIllustrationPBSettings()
        {
            if (ZalriVia.UsefulBoolMethods.IsHarvester(mainMenuForm.SelectedMode))
            {
                Bitmap imgFirstBodyPart = ImageFileRetriever.HarvesterFirstBodyPart();

                Graphics foregroundGraph = Graphics.FromImage(imgFirstBodyPart);
                // Arrow and guide lines share X 155; the span runs from Y 125 to Y 150, which is
                // 25 pixels on the bitmap.
                Point PictureBoxPB_No1_Start = new Point(155, 150);
                Point PictureBoxPB_No1_End = new Point(155, 125);

                mainMenuForm.gmc.graphBitmapMet.DrawRedArrow(PictureBoxPB_No1_End, PictureBoxPB_No1_Start, foregroundGraph);

                // Two red guide lines, 2 pixels wide, mark the ends of the span: each runs from X
                // 155-50=105 to 155+150=305, one at Y 150 and one at Y 125.
                foregroundGraph.DrawLine(new Pen(Color.Red, 2), PictureBoxPB_No1_Start.X - 50, PictureBoxPB_No1_Start.Y, PictureBoxPB_No1_Start.X + 150, PictureBoxPB_No1_Start.Y);
                foregroundGraph.DrawLine(new Pen(Color.Red, 2), PictureBoxPB_No1_Start.X - 50, PictureBoxPB_No1_End.Y, PictureBoxPB_No1_Start.X + 150, PictureBoxPB_No1_End.Y);

                // The marked bitmap is drawn onto the form before it and its Graphics are
                // disposed, since drawing needs the bitmap still alive.
                mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(imgFirstBodyPart, this.Graphics_ZalriViaForm);

                imgFirstBodyPart.Dispose();
                foregroundGraph.Dispose();
            }
            else
            {
                // Non-harvester modes draw the retrieved image directly with no added markings.
                mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(ImageFileRetriever.LowerArmBoltToContBolt_BothBolts_540x395(), this.Graphics_ZalriViaForm);
            }
        }


        #endregion

        #region private void LabelSettings()
        /// <summary>
        /// Draws all text onto Graphics_ZalriViaForm: a tracking line from GetModeCurrentMachine at
        /// the top left for every path, a step counter only on the two wizard paths, and an
        /// instruction text chosen by mode.
        /// </summary>
        private void LabelSettings()
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:

                    // Tracking text is placed at this.Location offset by
                    // FormTrackingLabelDistanceFromSide and FormTrackingLabelDistanceFromTop, in
                    // the 10pt font.
                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                          this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                    // The counter depends on how many of the two articulation flags are set: none
                    // gives 6/11, exactly one gives 7/12, both give 8/13, so each articulated part
                    // adds one step before this page and one in total. The four branches cover
                    // every combination, so exactly one draws. X is the screen width minus the
                    // scaled side distance plus label width, measuring from the right edge.
                    if (newMachineWizard_TemporaryStore.MachineHasArticBoom == false && newMachineWizard_TemporaryStore.MachineHasArticArm == false)
                        this.Graphics_ZalriViaForm.DrawString("6/11", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == true && newMachineWizard_TemporaryStore.MachineHasArticArm == false)
                        this.Graphics_ZalriViaForm.DrawString("7/12", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == false && newMachineWizard_TemporaryStore.MachineHasArticArm == true)
                        this.Graphics_ZalriViaForm.DrawString("7/12", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == true && newMachineWizard_TemporaryStore.MachineHasArticArm == true)
                        this.Graphics_ZalriViaForm.DrawString("8/13", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

                    break;

                // Editing paths draw only the tracking text; the step counter is left out.
                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                          this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;

                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                          this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;

                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                          this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;

                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                          this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                    // Same counter as the default path.
                    if (newMachineWizard_TemporaryStore.MachineHasArticBoom == false && newMachineWizard_TemporaryStore.MachineHasArticArm == false)
                        this.Graphics_ZalriViaForm.DrawString("6/11", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == true && newMachineWizard_TemporaryStore.MachineHasArticArm == false)
                        this.Graphics_ZalriViaForm.DrawString("7/12", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == false && newMachineWizard_TemporaryStore.MachineHasArticArm == true)
                        this.Graphics_ZalriViaForm.DrawString("7/12", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == true && newMachineWizard_TemporaryStore.MachineHasArticArm == true)
                        this.Graphics_ZalriViaForm.DrawString("8/13", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

                    break;

                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                          this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;

                case enumClassCreatedBy.Constructor6_AccesedFromTroubleShootWizard:
                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                          this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
            }


            // The instruction text depends only on mode: harvester modes show
            // Machine_LengthBoomOff_Y, others Machine_LengthLowerArmBoltToCtrlArm, matching the
            // picture chosen in LengthIllustrationPBSettings.
            if (ZalriVia.UsefulBoolMethods.IsHarvester(mainMenuForm.SelectedMode))
            {
                // The text box sits below the tracking label: its top is FormTrackingLabelHeight +
                // FormTrackingLabelDistanceFromTop +
                // TellWhatToDoLabelDistanceFromFormTrackingLabel, for example 20 + 10 + 15 = 45
                // before AdjustToScreenSize scales the rectangle.
                this.Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y,
                                                      SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                      SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                                                               mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                                                                                               mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
            }
            else
            {
                this.Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_LengthLowerArmBoltToCtrlArm,
                                                      SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                      SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, //distance from left
                                                                                               mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, //distance from top
                                                                                               mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
            }
        }


        #endregion

        #region private void NavigationButtonSettings()
        /// <summary>
        /// Creates and wires the calculator button and three navigation buttons. The Default and
        /// EntireMachineMissing paths get wizard Back and Next; every other path gets Cancel and a
        /// calculator-style Save, stored in the same BackButton and NextButton fields and wired to
        /// the same handlers, so what they do is decided in GoBack and GoForward by ClassCreatedBy.
        /// </summary>
        private void NavigationButtonSettings()
        {
            var BackButtonRect = new Rectangle(this.Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                                  mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);
            var SecondButtonRect = new Rectangle(BackButtonRect.X + BackButtonRect.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, BackButtonRect.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
            var ThirdButtonRect = new Rectangle(SecondButtonRect.X + SecondButtonRect.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, SecondButtonRect.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
            var FourthButtonRect = new Rectangle(ThirdButtonRect.X + ThirdButtonRect.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, ThirdButtonRect.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);

            // The calculator button is made for every path, before the switch.
            CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
            CalculatorButton.Pressed += new EventHandler(CalculatorButton_Pressed);

            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);

                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    NextButton.Pressed += new EventHandler(this.NextButton_Pressed);

                    // Each case assigns all three navigation fields, so after this method they are
                    // non-null on every path.
                    DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
                    DetailsButton.Pressed += new EventHandler(this.DetailsButton_Pressed);

                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                case enumClassCreatedBy.Constructor6_AccesedFromTroubleShootWizard:
                    BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);

                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
                    NextButton.Pressed += new EventHandler(this.NextButton_Pressed);

                    DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
                    DetailsButton.Pressed += new EventHandler(this.DetailsButton_Pressed);
                    break;

                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);

                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    NextButton.Pressed += new EventHandler(this.NextButton_Pressed);

                    DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
                    DetailsButton.Pressed += new EventHandler(this.DetailsButton_Pressed);
                    break;
            }
        }
        #endregion

        #region private void BackButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Marks the store as moving backward before leaving, so a step that skips itself, as
        /// GoForwardFromStart does here, keeps going back instead of forward. The store is null on
        /// the non-wizard paths, hence the check.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            if (newMachineWizard_TemporaryStore != null) newMachineWizard_TemporaryStore.bGoingBack = true;
            // GoBack also closes this form.
            GoBack();
        }
        #endregion

        #region private void GoBack()
        /// <summary>
        /// Opens the form this path came from and then closes this one: Step5 for the two wizard
        /// paths, the summary for the two summary paths, EnterMachineForm,
        /// WrongMeasurementTest1Form, or a freshly checked DiggingWarningsForm. Nothing entered is
        /// written here.
        /// </summary>
        private void GoBack()
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    // Step 5 comes before this step with or without an articulated arm.
                    {
                        NewMachineWizard_Step5_TypeCtrlLengthForm cForm = new NewMachineWizard_Step5_TypeCtrlLengthForm(mainMenuForm, newMachineWizard_TemporaryStore);
                        try
                        {
                            cForm.Visible = true;
                            cForm.Activate();
                        }
                        catch
                        {
                        }
                    }
                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                    // The summary is reopened with 8, the same argument GoForward passes, so
                    // cancel and save lead to the same summary form.
                    NewMachineWizard_Summary form = new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, 8) { Visible = true };
                    form.Activate();
                    break;

                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                    NewMachineWizard_Summary form222 = new NewMachineWizard_Summary(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, 8, mainMenuForm) { Visible = true };
                    form222.Activate();
                    break;

                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    // Same EnterMachineForm arguments as GoForward, so cancel and save return to
                    // the same place; only StoreValuesToBeStored makes the difference.
                    EnterMachineForm form222552 = new EnterMachineForm(mainMenuForm, sCurrentExcavatorName, 8, true) { Visible = true };
                    form222552.Activate();
                    break;

                case enumClassCreatedBy.Constructor6_AccesedFromTroubleShootWizard:
                    WrongMeasurementTest1Form form222552552 = new WrongMeasurementTest1Form(mainMenuForm, this.iSelectedIndexFromTroubleShoot) { Visible = true };
                    form222552552.Activate();
                    break;

                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:

                    {
                        // The EntireMachineMissing path returns to Step5 with
                        // sDiggingWindowToEnter so the rest of that run keeps it.
                        NewMachineWizard_Step5_TypeCtrlLengthForm cForm = new NewMachineWizard_Step5_TypeCtrlLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, sDiggingWindowToEnter);
                        cForm.Visible = true;
                        cForm.Activate();
                    }
                    break;

                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    // Warnings are computed again at this moment, and the warnings form is rebuilt
                    // from them.
                    string[] sExcavatorWarnings = mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm);

                    DiggingWarningsForm dwForm = new DiggingWarningsForm(mainMenuForm, sExcavatorWarnings, sDiggingWindowToEnter);
                    // Any exception while showing the previous form is swallowed so that the close
                    // below still runs.
                    try
                    {
                        dwForm.Visible = true;
                        dwForm.Activate();
                    }
                    catch
                    {
                    }
                    break;
            }
            // Reached after every case that does not throw, so Back or Cancel ends with this form
            // closed.
            this.DisposeAndClose();



        }
        #endregion

        #region private void NextButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Validates and commits the entry. A zero entry disables this form and opens
        /// ValueCanNotBeZeroForm. Otherwise GoForward runs first, which on wizard paths already
        /// copies the text into the store and builds NextForm; only then is the value
        /// range-checked.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            if (!calculator.EnteredNumberIsZero)
            {
                double dEnteredNumber = ZalriVia.ZalriVia_ConvertClass.ToDouble(calculator.Text);
                GoForward();

                // The check uses absolute values: with bounds 0 and 1, entries 0.75 and -0.5 pass,
                // while 2.5 and -2 do not.
                if (Math.Abs(dEnteredNumber) >= Math.Abs(dMinValueBeforeWarning) && Math.Abs(dEnteredNumber) <= Math.Abs(dMaxValueBeforeWarning))
                {
                    // The store step runs before UpdateValues, so the next form refreshes after
                    // this path's write has happened.
                    StoreValuesToBeStored();
                    NextForm.UpdateValues();
                    NextForm.Visible = true;
                    NextForm.Activate();
                    this.DisposeAndClose();
                }
                else
                {
                    // Out of range: this form stays open, the already-built NextForm is hidden,
                    // and the confirm form receives both plus whether the signed entry is above
                    // the upper bound, true for 2.5 with bound 1 and false for -2.
                    NextForm.Visible = false;
                    ValueCorrectYesNoForm cvForm = new ValueCorrectYesNoForm(this, NextForm, (dEnteredNumber > dMaxValueBeforeWarning), mainMenuForm) { Visible = true };
                    cvForm.Activate();
                }
            }
            else
            {
                // Disabled while the zero message is shown; nothing is built or stored on this
                // branch.
                this.Enabled = false;
                ValueCanNotBeZeroForm f = new ValueCanNotBeZeroForm(this, mainMenuForm) { Visible = true };
                f.Activate();
            }
        }
        #endregion

        #region private void GoForwardFromStart()
        /// <summary>
        /// Skip path used by the default and EntireMachineMissing constructors instead of building
        /// the page. A calculator is created first because GoForward reads calculator.Text; no
        /// buttons or pictures are made, so on the forward branch the calculator's text at creation
        /// is what gets copied into the store.
        /// </summary>
        private void GoForwardFromStart()
        {
            calculator = new ZalriVia.GraphicClasses.Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
            // When going back, GoBack opens the previous step and closes this form, so nothing
            // below runs.
            if (newMachineWizard_TemporaryStore.bGoingBack) GoBack();
            else
            {
                GoForward();
                // The next form may already have closed itself during construction, as this form
                // does on the skip path; it is then not shown (ZalriViaForm.SetVisibleCore), and
                // this form still closes.
                try
                {
                    NextForm.Visible = true;
                    NextForm.Activate();
                }
                catch (ObjectDisposedException ex)
                {
                    ex.ToString();
                }
                // Closes on the forward skip path; on the back path GoBack has already closed it.
                this.DisposeAndClose();
            }
        }
        #endregion

        #region private void GoForward()
        /// <summary>
        /// Resets bGoingBack, then builds NextForm for the path and, on the four wizard and summary
        /// paths, copies the entered text into LengthLowerArmBoltToCtrlArm. The enter-machine,
        /// troubleshooting and single-value paths write nothing here; their value is saved by
        /// StoreValuesToBeStored.
        /// </summary>
        private void GoForward()
        {
            if (newMachineWizard_TemporaryStore != null) newMachineWizard_TemporaryStore.bGoingBack = false;
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    newMachineWizard_TemporaryStore.LengthLowerArmBoltToCtrlArm = calculator.Text;
                    // The negative flag is cleared regardless of the typed text.
                    newMachineWizard_TemporaryStore.LengthLowerArmBoltToCtrlArm_IsNegative = false;

                    // The default path moves on to Step7 with the same store.
                    NextForm = new NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm(mainMenuForm, newMachineWizard_TemporaryStore);
                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                    newMachineWizard_TemporaryStore.LengthLowerArmBoltToCtrlArm = calculator.Text;
                    newMachineWizard_TemporaryStore.LengthLowerArmBoltToCtrlArm_IsNegative = false;

                    // The summary path returns to the summary after saving into the store.
                    NextForm = new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, 8);

                    break;

                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                    newMachineWizard_TemporaryStore.LengthLowerArmBoltToCtrlArm = calculator.Text;
                    newMachineWizard_TemporaryStore.LengthLowerArmBoltToCtrlArm_IsNegative = false;

                    NextForm = new NewMachineWizard_Summary(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, 8, mainMenuForm);
                    break;

                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    NextForm = new EnterMachineForm(mainMenuForm, sCurrentExcavatorName, 8, true);
                    break;

                case enumClassCreatedBy.Constructor6_AccesedFromTroubleShootWizard:
                    NextForm = new WrongMeasurementTest1Form(mainMenuForm, this.iSelectedIndexFromTroubleShoot);
                    break;

                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                    newMachineWizard_TemporaryStore.LengthLowerArmBoltToCtrlArm = calculator.Text;
                    newMachineWizard_TemporaryStore.LengthLowerArmBoltToCtrlArm_IsNegative = false;

                    // Step7 gets the same false and sDiggingWindowToEnter pair that this form's
                    // EntireMachineMissing constructor takes.
                    NextForm = new NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false, sDiggingWindowToEnter);
                    break;

                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    // The warnings list is checked again to build the form shown after saving.
                    string[] sExcavatorWarnings = mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm);

                    NextForm = new DiggingWarningsForm(mainMenuForm, sExcavatorWarnings, sDiggingWindowToEnter);
                    break;

            }
        }
        #endregion

        #region private void DetailsButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Disables this form and opens the details page for this measurement, passing this form
        /// and sStartingValue; this form stays open underneath.
        /// </summary>
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            string sStartingValue = "";
            this.Enabled = false;
            LowerArmBoltToCtrlArm_DetailsForm ldForm = new LowerArmBoltToCtrlArm_DetailsForm(mainMenuForm, this, sStartingValue);
            ldForm.Activate();
            ldForm.Visible = true;
        }


        #endregion

        #region public override void StoreValuesToBeStored()
        /// <summary>
        /// Writes the entry straight to the saved machine only on the enter-machine,
        /// troubleshooting and single-value paths; wizard and summary paths keep it in the store
        /// from GoForward and need nothing here. NextButton_Pressed calls it when the value is in
        /// range; being public, other forms can call it too.
        /// </summary>
        public override void StoreValuesToBeStored()
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    mainMenuForm.ex.WriteLowerArmBoltToCtrlArm_Length(sCurrentExcavatorName, calculator.Text);
                    break;

                case enumClassCreatedBy.Constructor6_AccesedFromTroubleShootWizard:
                    mainMenuForm.ex.WriteLowerArmBoltToCtrlArm_Length(sCurrentExcavatorName, calculator.Text);
                    break;

                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    // Reads the current machine name again rather than using
                    // sCurrentExcavatorName, though AddControlsAndCreateObjects set that field
                    // from the same source.
                    mainMenuForm.ex.WriteLowerArmBoltToCtrlArm_Length(mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);
                    break;
            }
        }
        #endregion

        #region Dispose()
        /// <summary>
        /// Standard designer override: releases components when disposing, then lets the base form
        /// clean up.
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
        /// Designer setup: DPI-based auto scaling at 96 dpi, scrolling enabled and a 638x455 client
        /// area; it adds no controls, as everything else is drawn or created in code.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // NewMachineWizard_Step6_TypeUpperArmBoltToCtrlArm_LengthForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NewMachineWizard_Step6_TypeUpperArmBoltToCtrlArm_LengthForm";
            this.Text = "NewMachineWizard_Step6_TypeUpperArmBoltToCtrlArm_LengthForm";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Disables this form and hands it to StartCentimterCalculator together with the same
        /// calculator object that GoForward and NextButton_Pressed read.
        /// </summary>
        private void CalculatorButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            mainMenuForm.StartCentimterCalculator(this, this.calculator);
        }
        #endregion
    }
}
