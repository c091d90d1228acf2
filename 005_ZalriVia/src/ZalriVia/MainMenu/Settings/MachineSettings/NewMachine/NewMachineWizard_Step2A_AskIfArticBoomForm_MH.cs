/*
 * Runs the new-machine wizard step that asks whether the machine has an articulated boom or, for
 * doser modes, whether the GNSS antennas sit on the machine body or on the blade. Each of six
 * constructors records its caller in ClassCreatedBy and then either writes zero defaults into the
 * shared NewMachineWizard_TemporaryStore and moves on at once through GoToBoom, or builds the
 * question screen with AddControlsAndCreateObjects, which creates buttons in ButtonSettings and
 * draws text in LabelSettings. The button handlers write the answer to the temporary store or, for
 * the EnterMachine and digging-warning callers, straight to the saved machine through
 * mainMenuForm.ex. They may also change mainMenuForm.gpsOrRegularModeEnum, then open the next form
 * chosen by ClassCreatedBy and close this one through DisposeAndClose. Every constructor sets
 * ClassCreatedBy as its first statement, because GoToBoom, which some constructors call before
 * returning, switches on it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using TorlaLin.Enums;

using ZalriViaIOMethods;

using ZalriVia;
using ZalriVia.GraphicClasses.NewGraphicClasses;

using ZalriVia.Business.Kinematics;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.MachineSettings.NewMachine;
using TorlaLin.Forms.Settings.BucketSettings.NewBucket;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;


namespace ZalriVia.MainMenu.Settings.MachineSettings.NewMachine
{
     public partial class NewMachineWizard_Step2A_AskIfArticBoomForm : TorlaLin.Forms.ZalriViaForm
    {


        /// <summary>
        /// Wizard answers shared with the forms before and after this step; it is handed on
        /// unchanged to whichever form opens next. Constructor3 and Constructor5 never assign it,
        /// so on those paths it stays null, the Set* helpers return without writing, and answers go
        /// to the saved machine instead.
        /// </summary>
        NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStore;

        /// <summary>
        /// Name of the saved machine being edited. Only Constructor3 assigns it, and only the
        /// Constructor3 branches use it, to read and write that machine's articulated boom values
        /// and to reopen EnterMachineForm for the same machine; on every other path it stays empty.
        /// </summary>
        string sCurrentExcavatorName = "";

        /// <summary>
        /// One member per constructor. The value decides which form follows in GoToBoom and in each
        /// handler, whether a wizard back button or a cancel button is made, and whether the "2/11"
        /// step counter is drawn.
        /// </summary>
        enum enumClassCreatedBy
        { 
            Constructor1_Default,
            Constructor2_AccessedFromNewMachineWizard_Summary,
            Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm,
            Constructor3_AccessedFromEnterMachineForm,
            Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing, 
            Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing
        }

        /// <summary>
        /// Each constructor overwrites this default before InitializeComponent, so the value is
        /// already correct when GoToBoom or AddControlsAndCreateObjects switch on it later in the
        /// same constructor.
        /// </summary>
        enumClassCreatedBy ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;

        /// <summary>
        /// These four buttons are created only in ButtonSettings. When a constructor skips the
        /// question they are never made and remain null, which is why DisposeAndClose and the
        /// out-of-memory cleanup test each one before use.
        /// </summary>
        TorlaLin.Controls.PictureBoxButton ArticBoomButton;
        TorlaLin.Controls.PictureBoxButton StandardBoomButton;
        TorlaLin.Controls.PictureBoxButton BackButton;
        TorlaLin.Controls.PictureBoxButton DetailsButton;


        /// <summary>
        /// Name of the digging window to go back to, passed unchanged to DiggingWarningsForm,
        /// BucketSensorDireclyOnBucketForm, NewMachineWizard_Summary and
        /// NewMachineWizard_Step1_MachineNameForm. Constructor22, Constructor4 and Constructor5 set
        /// it; for the other callers it stays empty.
        /// </summary>
        string sDiggingWindowToEnter = "";

       
        /// <summary>
        /// Holds the form that GoToBoom opens; the button handlers keep their next forms in local
        /// variables instead.
        /// </summary>
        TorlaLin.Forms.ZalriViaForm NextForm;
         

        /// <summary>
        /// Default entry used while stepping through the wizard in order. Wheel loader and
        /// harvester modes, demo or real, need no boom question, so the store is zeroed and
        /// GoToBoom opens the boom length step at once; every other mode, dosers and dredgers
        /// included, reaches the default branch and gets the question screen.
        /// </summary>
        internal NewMachineWizard_Step2A_AskIfArticBoomForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor1_Default; 

            // InitializeComponent runs before any branch below, so the form has its designer size
            // and DPI scaling even on the paths where GoToBoom closes it before it is ever shown.
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;

            this.newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

            // The current machine mode decides whether the question is asked at all. Each demo
            // mode is listed beside its real counterpart and takes exactly the same branch.
            switch (mainMenuForm.gpsOrRegularModeEnum)
            {
                case GNSSMode.WheelLoader:
                case GNSSMode.DemoWheelLoader:
                    SetValuesWheelLoader();

                    GoToBoom();
                    break;

                case GNSSMode.Harvester:
                case GNSSMode.DemoHarvester:
                    SetValuesHarvester();

                    GoToBoom();
                    break;

                default :
                    AddControlsAndCreateObjects();
                    break;

            }
        }//End of internal NewMachineWizard_Step2A_AskIfArticBoomForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming) :
        
        
        /// <summary>
        /// Zeroes the arm, articulated arm, boom offset and linkage lengths, sets the bucket sensor
        /// placement to the directly-on-bucket value read from mainMenuForm.ex, and clears both
        /// articulation flags. The lengths are written as the text "0". Returns without writing
        /// anything when there is no store.
        /// </summary>
        void SetValuesWheelLoader()
        {
            if (newMachineWizard_TemporaryStore == null) return;
            newMachineWizard_TemporaryStore.ArmLength = "0";
            newMachineWizard_TemporaryStore.ArticArmLength = "0";
            newMachineWizard_TemporaryStore.BoomOff_X_Length = "0";
            newMachineWizard_TemporaryStore.BoomOff_Y_Length = "0";
            newMachineWizard_TemporaryStore.BoomOff_Z_Length = "0";

            newMachineWizard_TemporaryStore.BucketSensorPlaceMent = mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket ;


            newMachineWizard_TemporaryStore.LengthControlX = "0";
            newMachineWizard_TemporaryStore.LengthCtrl = "0";
            newMachineWizard_TemporaryStore.LengthLink = "0";
            newMachineWizard_TemporaryStore.LengthLowerArmBoltToCtrlArm = "0";

            newMachineWizard_TemporaryStore.MachineHasArticBoom = false;
            newMachineWizard_TemporaryStore.MachineHasArticArm = false;
        } //End of void SetValuesWheelLoader()

        /// <summary>
        /// Writes the same defaults as SetValuesWheelLoader; ArticBoomButton_Pressed calls it after
        /// switching a blade or roof doser to the roof-antenna mode.
        /// </summary>
        void SetValuesDoserAntennaOnRoof()
        {
            if (newMachineWizard_TemporaryStore == null) return;

            newMachineWizard_TemporaryStore.ArmLength = "0";
            newMachineWizard_TemporaryStore.ArticArmLength = "0";
            newMachineWizard_TemporaryStore.BoomOff_X_Length = "0";
            newMachineWizard_TemporaryStore.BoomOff_Y_Length = "0";
            newMachineWizard_TemporaryStore.BoomOff_Z_Length = "0";

            newMachineWizard_TemporaryStore.BucketSensorPlaceMent = mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket ;


            newMachineWizard_TemporaryStore.LengthControlX = "0";
            newMachineWizard_TemporaryStore.LengthCtrl = "0";
            newMachineWizard_TemporaryStore.LengthLink = "0";
            newMachineWizard_TemporaryStore.LengthLowerArmBoltToCtrlArm = "0";

            newMachineWizard_TemporaryStore.MachineHasArticBoom = false;
            newMachineWizard_TemporaryStore.MachineHasArticArm = false;
        } //End of void SetValuesDoserAntennaOnRoof()

        /// <summary>
        /// Writes the same zero lengths, on-bucket sensor placement and cleared flags; both answer
        /// handlers call it for back-tool dosers, whichever of the two buttons was pressed.
        /// </summary>
        void SetValuesDoserAntennaOnRoofWithBackTool()
        {
            if (newMachineWizard_TemporaryStore == null) return;

            newMachineWizard_TemporaryStore.ArmLength = "0";
            newMachineWizard_TemporaryStore.ArticArmLength = "0";
            newMachineWizard_TemporaryStore.BoomOff_X_Length = "0";
            newMachineWizard_TemporaryStore.BoomOff_Y_Length = "0";
            newMachineWizard_TemporaryStore.BoomOff_Z_Length = "0";

            newMachineWizard_TemporaryStore.BucketSensorPlaceMent = mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket;


            newMachineWizard_TemporaryStore.LengthControlX = "0";
            newMachineWizard_TemporaryStore.LengthCtrl = "0";
            newMachineWizard_TemporaryStore.LengthLink = "0";
            newMachineWizard_TemporaryStore.LengthLowerArmBoltToCtrlArm = "0";

            newMachineWizard_TemporaryStore.MachineHasArticBoom = false;
            newMachineWizard_TemporaryStore.MachineHasArticArm = false;
        } //End of void SetValuesDoserAntennaOnRoofWithBackTool()

        /// <summary>
        /// Writes the same defaults as SetValuesWheelLoader. For a dredger whose answer is yes,
        /// ArticBoomButton_Pressed sets MachineHasArticBoom to true after this call, because the
        /// helper clears it.
        /// </summary>
        void SetValuesDredger()
        {
            if (newMachineWizard_TemporaryStore == null) return;
            newMachineWizard_TemporaryStore.ArmLength = "0";
            newMachineWizard_TemporaryStore.ArticArmLength = "0";
            newMachineWizard_TemporaryStore.BoomOff_X_Length = "0";
            newMachineWizard_TemporaryStore.BoomOff_Y_Length = "0";
            newMachineWizard_TemporaryStore.BoomOff_Z_Length = "0";

            newMachineWizard_TemporaryStore.BucketSensorPlaceMent = mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket;


            newMachineWizard_TemporaryStore.LengthControlX = "0";
            newMachineWizard_TemporaryStore.LengthCtrl = "0";
            newMachineWizard_TemporaryStore.LengthLink = "0";
            newMachineWizard_TemporaryStore.LengthLowerArmBoltToCtrlArm = "0";

            newMachineWizard_TemporaryStore.MachineHasArticBoom = false;
            newMachineWizard_TemporaryStore.MachineHasArticArm = false;
        } //End of void SetValuesDredger()
        /// <summary>
        /// Differs from the other Set* helpers only in the bucket sensor placement, which takes the
        /// control-arm value from mainMenuForm.ex instead of the directly-on-bucket value.
        /// </summary>
        void SetValuesHarvester()
        {
            if (newMachineWizard_TemporaryStore == null) return;
            newMachineWizard_TemporaryStore.ArmLength = "0";
            newMachineWizard_TemporaryStore.ArticArmLength = "0";
            newMachineWizard_TemporaryStore.BoomOff_X_Length = "0";
            newMachineWizard_TemporaryStore.BoomOff_Y_Length = "0";
            newMachineWizard_TemporaryStore.BoomOff_Z_Length = "0";

            newMachineWizard_TemporaryStore.BucketSensorPlaceMent = mainMenuForm.ex.BucketSensorPlacementControlArm;


            newMachineWizard_TemporaryStore.LengthControlX = "0";
            newMachineWizard_TemporaryStore.LengthCtrl = "0";
            newMachineWizard_TemporaryStore.LengthLink = "0";
            newMachineWizard_TemporaryStore.LengthLowerArmBoltToCtrlArm = "0";

            newMachineWizard_TemporaryStore.MachineHasArticBoom = false;
            newMachineWizard_TemporaryStore.MachineHasArticArm = false;
            
        } //End of void SetValuesHarvester()
        /// <summary>
        /// Writes the same defaults as SetValuesWheelLoader; used for plain doser modes in the
        /// constructors and after the blade answer in StandardBoomButton_Pressed.
        /// </summary>
        void SetValuesDoser()
        {
            if (newMachineWizard_TemporaryStore == null) return;
            newMachineWizard_TemporaryStore.ArmLength = "0";
            newMachineWizard_TemporaryStore.ArticArmLength = "0";
            newMachineWizard_TemporaryStore.BoomOff_X_Length = "0";
            newMachineWizard_TemporaryStore.BoomOff_Y_Length = "0";
            newMachineWizard_TemporaryStore.BoomOff_Z_Length = "0";

            newMachineWizard_TemporaryStore.BucketSensorPlaceMent = mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket ;


            newMachineWizard_TemporaryStore.LengthControlX = "0";
            newMachineWizard_TemporaryStore.LengthCtrl = "0";
            newMachineWizard_TemporaryStore.LengthLink = "0";
            newMachineWizard_TemporaryStore.LengthLowerArmBoltToCtrlArm = "0";

            newMachineWizard_TemporaryStore.MachineHasArticBoom = false;
            newMachineWizard_TemporaryStore.MachineHasArticArm = false;
        }
        /// <summary>
        /// Writes the same values again; the constructors call it for doser modes with the antennas
        /// on the back tool.
        /// </summary>
        void SetValuesDrainPlow()
        {
            if (newMachineWizard_TemporaryStore == null) return;
            newMachineWizard_TemporaryStore.ArmLength = "0";
            newMachineWizard_TemporaryStore.ArticArmLength = "0";
            newMachineWizard_TemporaryStore.BoomOff_X_Length = "0";
            newMachineWizard_TemporaryStore.BoomOff_Y_Length = "0";
            newMachineWizard_TemporaryStore.BoomOff_Z_Length = "0";

            newMachineWizard_TemporaryStore.BucketSensorPlaceMent = mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket;


            newMachineWizard_TemporaryStore.LengthControlX = "0";
            newMachineWizard_TemporaryStore.LengthCtrl = "0";
            newMachineWizard_TemporaryStore.LengthLink = "0";
            newMachineWizard_TemporaryStore.LengthLowerArmBoltToCtrlArm = "0";

            newMachineWizard_TemporaryStore.MachineHasArticBoom = false;
            newMachineWizard_TemporaryStore.MachineHasArticArm = false;
        }
        /// <summary>
        /// Leaves this step without asking and opens the form that follows for the current caller,
        /// then closes this form through DisposeAndClose. It runs from the constructors before the
        /// form is shown, and from the doser and dredger branches of both answer handlers after the
        /// answer has been written.
        /// </summary>
        void GoToBoom()
        { 
            switch (ClassCreatedBy)
            { 
                default : break;
                case enumClassCreatedBy.Constructor1_Default : 
                    // In wizard order the next form is the boom length step, given the same store.
                    NextForm = new NewMachineWizard_Step3a_TypeBoomLengthForm(mainMenuForm,newMachineWizard_TemporaryStore);
                    NextForm.Activate();
                    NextForm.Visible = true;

                    DisposeAndClose();


                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary: 
                    // Returns to the summary with 0 as its third argument; the answer and Back
                    // handlers pass 2 on the same route.
                    NextForm = new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, 0);
                    NextForm.Activate();
                    NextForm.Visible = true;

                    DisposeAndClose();

                    break;

                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                    // Returns to the summary through the overload that takes the store first; here
                    // an empty digging window string is passed, while the handlers pass
                    // sDiggingWindowToEnter.
                    NextForm = new NewMachineWizard_Summary(newMachineWizard_TemporaryStore,
                        "", 0, mainMenuForm);
                    NextForm.Activate();
                    NextForm.Visible = true;
                    DisposeAndClose();


                    break;

                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    // Reopens the machine editor for sCurrentExcavatorName with 0 and false; the
                    // standard-boom answer and Back reopen it with 2 and true.
                    NextForm = new TorlaLin.Forms.Settings.MachineSettings.EnterMachine.EnterMachineForm(
                        mainMenuForm, sCurrentExcavatorName, 0, false);
                    NextForm.Activate();
                    NextForm.Visible = true;
                    DisposeAndClose();
                    break;


                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing: 
                    // Uses the four-argument constructor of the boom length step, with false and
                    // an empty digging window string.
                    NextForm = new NewMachineWizard_Step3a_TypeBoomLengthForm(mainMenuForm,
                        newMachineWizard_TemporaryStore, false, "");
                    NextForm.Activate();
                    NextForm.Visible = true;

                    DisposeAndClose();



                    break;
            }  //End of switch (ClassCreatedBy)
        } //End of void GoToBoom() 


        /// <summary>
        /// Constructor 2 
        /// </summary>
        internal NewMachineWizard_Step2A_AskIfArticBoomForm(MainMenuForm mainMenuFormIncoming,
            NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors)
        {
            // Entry from the wizard summary. Compared with Constructor1, plain doser and back-tool
            // doser modes also skip the question, and for this caller GoToBoom sends every skipped
            // mode straight back to the summary.
            ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary; 
            
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;

            this.newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

            switch (mainMenuForm.gpsOrRegularModeEnum)
            { 
                case GNSSMode.WheelLoader:
                case GNSSMode.DemoWheelLoader:
                    SetValuesWheelLoader();

                    GoToBoom();
                    break;

                case GNSSMode.Harvester:
                case GNSSMode.DemoHarvester:
                    SetValuesHarvester();

                    GoToBoom();
                    break;

                case GNSSMode.DemoDoser:
                case GNSSMode.Doser:
                    SetValuesDoser();

                    GoToBoom();
                    break;

                case GNSSMode.DoserWithAntennasOnBackTool:
                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                    SetValuesDrainPlow();

                    GoToBoom();

                    break;

                default :
                    AddControlsAndCreateObjects();
                    break;

            }
        }//End of internal NewMachineWizard_Step2A_AskIfArticBoomForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors) :
        
        /// <summary>
        /// Entry from the summary reached through the digging warnings. The mode handling is the
        /// same as Constructor2; sDiggingWindowToEnter is kept so the handlers can pass it to the
        /// summary and bucket sensor forms they open.
        /// </summary>
        internal NewMachineWizard_Step2A_AskIfArticBoomForm(NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming,
            string sDiggingWindowToEnterIncoming, MainMenuForm mainMenuFormIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm;

            InitializeComponent();


            this.mainMenuForm = mainMenuFormIncoming;


            this.newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming ;

            switch (mainMenuForm.gpsOrRegularModeEnum)
            {
                case GNSSMode.WheelLoader:
                case GNSSMode.DemoWheelLoader:
                    SetValuesWheelLoader();

                    GoToBoom();
                    break;


                case GNSSMode.Harvester:
                case GNSSMode.DemoHarvester:
                    SetValuesHarvester();

                    GoToBoom();
                    break;

                case GNSSMode.DemoDoser:
                case GNSSMode.Doser:
                    SetValuesDoser();

                    GoToBoom();
                    break;

                case GNSSMode.DoserWithAntennasOnBackTool:
                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                    SetValuesDrainPlow();

                    GoToBoom();

                    break;
                default :
                    AddControlsAndCreateObjects();
                    break;
            }
        } //End of internal NewMachineWizard_Step2A_AskIfArticBoomForm(NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, string sDiggingWindowToEnterIncoming, MainMenuForm mainMenuFormIncoming)


        /// <summary>
        /// Entry from EnterMachineForm for an existing machine. The temporary store is not set, so
        /// the Set* helpers called below leave it untouched.
        /// </summary>
        internal NewMachineWizard_Step2A_AskIfArticBoomForm(MainMenuForm mainMenuFormIncoming, string sCurrentExcavatorNameIncoming)
        { 
            // Alone with Constructor5, this entry also skips the question for dredger modes; for
            // this caller GoToBoom returns to EnterMachineForm for the same machine name.
            ClassCreatedBy = enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm;

            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;

            sCurrentExcavatorName = sCurrentExcavatorNameIncoming;
            
            switch (mainMenuForm.gpsOrRegularModeEnum)
            {
                case GNSSMode.WheelLoader:
                case GNSSMode.DemoWheelLoader:
                    SetValuesWheelLoader();

                    GoToBoom();
                    break;

                case GNSSMode.Dredger:
                case GNSSMode.DemoDredger:
                    SetValuesDredger();

                    GoToBoom();
                    break;

                case GNSSMode.Harvester:
                case GNSSMode.DemoHarvester:
                    SetValuesHarvester();

                    GoToBoom();
                    break;

                case GNSSMode.DemoDoser:
                case GNSSMode.Doser:
                    SetValuesDoser();

                    GoToBoom();
                    break;

                case GNSSMode.DoserWithAntennasOnBackTool:
                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                    SetValuesDrainPlow();

                    GoToBoom();

                    break;

                default:
                    AddControlsAndCreateObjects();
                    break;

            }
        }//End of       internal NewMachineWizard_Step2A_AskIfArticBoomForm(MainMenuForm mainMenuFormIncoming, string sCurrentExcavatorNameIncoming)

        /// <summary>
        /// Walks the wizard in order like Constructor1 but carries sDiggingWindowToEnter and opens
        /// the digging-warning overloads of the next forms. The boolean parameter is never read in
        /// the body. Skipped modes match Constructor2, and GoToBoom then opens the boom length
        /// step.
        /// </summary>
        internal NewMachineWizard_Step2A_AskIfArticBoomForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming,
             bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing; 

            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming; 

            this.newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
            
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;


            switch (mainMenuForm.gpsOrRegularModeEnum)
            {
                case GNSSMode.WheelLoader:
                case GNSSMode.DemoWheelLoader:
                    SetValuesWheelLoader();

                    GoToBoom();
                    break;


                case GNSSMode.Harvester:
                case GNSSMode.DemoHarvester:
                    SetValuesHarvester();

                    GoToBoom();
                    break;

                case GNSSMode.DemoDoser:
                case GNSSMode.Doser:
                    SetValuesDoser();

                    GoToBoom();
                    break;

                case GNSSMode.DoserWithAntennasOnBackTool:
                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                    SetValuesDrainPlow();

                    GoToBoom();

                    break;

                default:
                    AddControlsAndCreateObjects();
                    break;
            }
        }//End of  internal NewMachineWizard_Step2A_AskIfArticBoomForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming,
        //         bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)

        internal NewMachineWizard_Step2A_AskIfArticBoomForm(MainMenuForm mainMenuFormIncoming,
             bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)
        {
            // Entry with no store, whose answers are written to the current saved machine named by
            // mainMenuForm.ex. Like Constructor3 it also skips the question for dredger modes; the
            // boolean parameter is never read.
            ClassCreatedBy = enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing; 

            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming; 


            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;


            switch (mainMenuForm.gpsOrRegularModeEnum)
            {
                case GNSSMode.WheelLoader:
                case GNSSMode.DemoWheelLoader:
                    SetValuesWheelLoader();

                    GoToBoom();
                    break;

                case GNSSMode.Dredger:
                case GNSSMode.DemoDredger:
                    SetValuesDredger();

                    GoToBoom();
                    break;


                case GNSSMode.Harvester:
                case GNSSMode.DemoHarvester:
                    SetValuesHarvester();

                    GoToBoom();
                    break;

                case GNSSMode.DemoDoser:
                case GNSSMode.Doser:
                    SetValuesDoser();

                    GoToBoom();
                    break;

                case GNSSMode.DoserWithAntennasOnBackTool:
                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                    SetValuesDrainPlow();

                    GoToBoom();

                    break;

                default:
                    AddControlsAndCreateObjects();
                    break;
            }
        }//End of  internal NewMachineWizard_Step2A_AskIfArticBoomForm(MainMenuForm mainMenuFormIncoming,
         //        bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)              

        public override  void AddControlsAndCreateObjects()
        {
            // The whole build is wrapped so that an OutOfMemoryException raised while creating
            // images and controls is caught, the objects made so far are freed, and the build is
            // tried again.
            try
            {
                // OriginalMode records the mode as it stood when the question was put, before any
                // doser answer rewrites mainMenuForm.gpsOrRegularModeEnum; BackButton_Pressed
                // restores it from here. Without a store, as for Constructor3 and Constructor5,
                // nothing is recorded and Back leaves the mode as it is.
                if (newMachineWizard_TemporaryStore != null) 
                {
                    newMachineWizard_TemporaryStore.OriginalMode = mainMenuForm.gpsOrRegularModeEnum  ;
                }

                // All six callers get the same window settings and the same call to
                // ButtonSettings, which itself varies by caller. A value outside the six listed
                // cases would skip both and reach only LabelSettings.
                switch(ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_Default :
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                        ButtonSettings();

                        break;

                    case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                        ButtonSettings();
                        break;

                    case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                        ButtonSettings();
                        break;

                    case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                        ButtonSettings();
                        break;

                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing: 
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                        ButtonSettings();
                        break;

                    case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing: 
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                        ButtonSettings();
                        break;

                }//End of  switch (ClassCreatedBy)


               
                // Called after the switch and for every caller, so the mode text and the question
                // are drawn whichever caller built the form.
                LabelSettings();
            }//End of try
            catch (OutOfMemoryException oomE)
            {
                // Each catch shows two message boxes, frees the picture box and any buttons
                // already made, forces a full collection and waits for pending finalizers, then
                // calls this method again. Each further OutOfMemoryException repeats the same
                // cycle, with no count kept of the attempts.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false));

                // Buttons not yet created are null at this point and are skipped by the checks
                // that follow.
                this.PictureBox_ZalriViaForm.Dispose();

                if (ArticBoomButton   != null) 
                {
                    ArticBoomButton.Dispose();

                }

                 
                 
                if (StandardBoomButton != null)
                {
                    StandardBoomButton.Dispose();

                } // if (StandardBoomButton   != null) 
 
                if (BackButton != null)
                {
                    BackButton.Dispose();

                }


                if (DetailsButton != null)
                {
                    DetailsButton.Dispose();

                }


                // Collecting and then waiting for pending finalizers lets the finalizers of the
                // objects just disposed run before the retry begins allocating again.
                System.GC.Collect();

                // wait for garbage collection to complete
                System.GC.WaitForPendingFinalizers();

                oomE.ToString();    // does nothing, just lets me set a breakpoint

                // The retry runs ButtonSettings again, which creates fresh buttons and subscribes
                // the handlers to those new instances.
                AddControlsAndCreateObjects();
                

            }//End of catch (OutOfMemoryException oomE)
        }//End of internal override void AddControlsAndCreateObjects()


        /// <summary>
        /// Releases the picture box and the four buttons, detaches the Pressed handlers and finally
        /// closes the form through UseFulDisposeMethods.CloseAndDispose. Every step tests for null,
        /// because on the skip paths GoToBoom calls this from inside a constructor, before
        /// ButtonSettings has created any button.
        /// </summary>
        public override void  DisposeAndClose()
        {
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            

            if (ArticBoomButton  != null) 
            {
                ArticBoomButton.Dispose();

            }
            
            if (StandardBoomButton    != null) 
            {
                StandardBoomButton.Dispose();
            }

            if (BackButton    != null) 
            {
                BackButton.Dispose();
            }

            if (DetailsButton != null)
            {
                DetailsButton.Dispose();
            }



            if (ArticBoomButton   != null) 
            {
                ArticBoomButton.Pressed -= ArticBoomButton_Pressed;
            }
            
            if ( StandardBoomButton != null)
            {
                StandardBoomButton.Pressed -= StandardBoomButton_Pressed;
            }

            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }

            if (DetailsButton != null)
            {
                DetailsButton.Pressed -= DetailsButton_Pressed;
            }



             

            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }

            if (DetailsButton != null)
            {
                DetailsButton.Pressed -= DetailsButton_Pressed;
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            

            if (ArticBoomButton  != null) 
            {
                ArticBoomButton.Dispose();

            }
            
            if (StandardBoomButton    != null) 
            {
                StandardBoomButton.Dispose();
            }

            if (BackButton    != null) 
            {
                BackButton.Dispose();
            }

            if (DetailsButton != null)
            {
                DetailsButton.Dispose();
            }

            // The form itself is closed and disposed last, after its picture box and buttons have
            // been dealt with.
            UseFulDisposeMethods.CloseAndDispose(this);
            
        } //End of internal override void  DisposeAndClose()
    
        /// <summary>
        /// Draws text directly onto Graphics_ZalriViaForm instead of using label controls. Every
        /// path draws the current machine mode, but the step counter "2/11" is drawn only for
        /// Constructor1 and Constructor4, the two paths that walk the wizard in order.
        /// </summary>
        void LabelSettings()
        {
            // Each case draws the current machine mode at the top left, offset from this.Location
            // by the tracking-label side and top distances, in a 10-point font passed through
            // AdjustToScreenSize.
            switch (ClassCreatedBy)
            { 
                case enumClassCreatedBy.Constructor1_Default :
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc .getStringsMethods .GetModeCurrentMachine (mainMenuForm),
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                    this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                    this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                
                    // The counter's x is measured from the right edge of the screen: the screen
                    // width minus the side distance plus label width, scaled by
                    // AdjustToScreenSize. If that scaled sum were 100 on a 1024-pixel-wide screen,
                    // the counter would start at x = 924. Its y is the top distance, not scaled.
                    Graphics_ZalriViaForm.DrawString("2/11",
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                    mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
                    mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                    mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);





                   
              
                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary: 
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                    this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                    this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);


                   
                
                
                    break;

                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm: 
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                    this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                    this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                   
                    
                    break;


                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm : 
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                    this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                    this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                
                
                    break;

                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                    this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                    this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                
                
                    
                    Graphics_ZalriViaForm.DrawString("2/11",
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                    mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
                    mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                    mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                
                
                    break;


                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing: 
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                    this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                    this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                
                
                    
                    break;

                 
            }


            // For doser modes the screen asks where the GPS antennas are fastened instead of the
            // articulated boom question. The four checks are the same as the doser test in
            // ButtonSettings, so the question text and the labels on the two answer buttons always
            // match.
            if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum) || 
                UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.gpsOrRegularModeEnum) ||
                UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.gpsOrRegularModeEnum) ||
                UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.gpsOrRegularModeEnum))
            {
                // The text box starts at the side distance plus iPixelsToAddToSetToSenter and at y
                // 60, with the calculator-label width and height; the whole rectangle is scaled by
                // AdjustToScreenSize.
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.MachineWizard_WhereAreGPSFastened,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide + (float)mainMenuForm.iPixelsToAddToSetToSenter,
                    60, mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                    mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
            }
            else
            {
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.MachineWizard_QuestionArticBoom,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide + (float)mainMenuForm.iPixelsToAddToSetToSenter,
                    60, mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                    mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
            }

            
        } //End of private void  LabelSettings()

        
        /// <summary>
        /// Creates the two answer buttons, a back or cancel button and a details button, and
        /// subscribes each one's Pressed event to its handler in this class.
        /// </summary>
        void ButtonSettings()
        {
            // For dosers the two answer buttons carry text instead of pictures: ArticBoomButton
            // becomes the machine-body answer and StandardBoomButton the blade answer, and the
            // handlers read the presses that way.
            if (UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.gpsOrRegularModeEnum) || 
                UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum) || 
                UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.gpsOrRegularModeEnum) || 
                UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.gpsOrRegularModeEnum))
            {
                ArticBoomButton = mainMenuForm.gmc.buttonMet.GetSimilarAsYesButtonWithText(mainMenuForm, this, mainMenuForm.allTextStrings.Machine_Body);
                
                ArticBoomButton.Pressed += ArticBoomButton_Pressed ;

                StandardBoomButton = mainMenuForm.gmc.buttonMet.GetSimilarAsNoButtonWithText(mainMenuForm, this, mainMenuForm.allTextStrings.Bucket_Blade);
                StandardBoomButton.Pressed += StandardBoomButton_Pressed  ;

            }
            else
            {
                // For every other mode the answer buttons show an excavator picture with an
                // articulated boom and one with a normal boom.
                ArticBoomButton =  mainMenuForm.gmc.buttonMet.GetLargeButtonWithImage(this, ButtonSettingsMethods.LargeButtonType.ArticBoomButton,
                    CalriLio.PNGImageNamed.Excavator_wArticBoom_NoArm_290x203());
                
                ArticBoomButton.Pressed += ArticBoomButton_Pressed ;


                StandardBoomButton = mainMenuForm.gmc.buttonMet.GetLargeButtonWithImage(this, ButtonSettingsMethods.LargeButtonType.BoomButton, 
                    CalriLio.PNGImageNamed.Excavator_wNormalBoom_NoArm_290x182());
                StandardBoomButton.Pressed += StandardBoomButton_Pressed ;
            }


            Point pPoint = this.Location ;
            Rectangle rBackButtonRectangle = new Rectangle (pPoint.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight -
                mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, mainMenuForm.graphicParameters.MenuBackButtonWidth,
                mainMenuForm.graphicParameters.MenuBackButtonHeight);
            
            Rectangle rRectangle = new Rectangle (210,this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight -
                mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, mainMenuForm.graphicParameters.SelectButtonWidth,
                mainMenuForm.graphicParameters.SelectButtonHeight);


            // Constructor1 and Constructor4, which walk the wizard in order, get a wizard back
            // button; the other callers get a cancel button. Both are wired to BackButton_Pressed,
            // which returns each caller to where it came from.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default :
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing: 
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += BackButton_Pressed;

                    DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
                    DetailsButton.Pressed += DetailsButton_Pressed;

                    
                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary: 
                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing: 



                    BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
                    BackButton .Pressed += BackButton_Pressed;
                    DetailsButton  = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
                    DetailsButton .Pressed += DetailsButton_Pressed;

                    
                    break;

            }


             


            // Hides the details button for blade, roof and roof-with-back-tool dosers; a doser
            // with antennas on the back tool alone is not in this test and keeps the button. This
            // runs after the switch, so DetailsButton has been created for each of the six
            // callers.
            if (UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.gpsOrRegularModeEnum) || 
                UsefulBoolMethods.IsDoserWithAntennaOnRoof (mainMenuForm.gpsOrRegularModeEnum) || 
                UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.gpsOrRegularModeEnum)) 
            {
                DetailsButton.Visible = false;
            }


        } //End of private void ButtonSettings()


       /// <summary>
       /// Handles the yes answer, or the machine-body answer for dosers. The doser and dredger
       /// branches write their values, finish through GoToBoom and return early; every other mode
       /// branches by caller and ends with DisposeAndClose.
       /// </summary>
       void ArticBoomButton_Pressed(object sender, EventArgs e)
        {
            // Blade or roof dosers become roof-antenna dosers. IsDemoOr2D keeps demo machines in
            // the demo variant, so a demo blade doser becomes DoserWithAntennasOnRoofDemo and a
            // real one DoserWithAntennasOnRoof.
            if (UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.gpsOrRegularModeEnum) ||
                UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum))
            {
                if (UsefulBoolMethods.IsDemoOr2D(mainMenuForm.gpsOrRegularModeEnum))
                {
                    mainMenuForm.gpsOrRegularModeEnum = GNSSMode.DoserWithAntennasOnRoofDemo;
                }
                else
                {
                    mainMenuForm.gpsOrRegularModeEnum = GNSSMode.DoserWithAntennasOnRoof;
                }


                SetValuesDoserAntennaOnRoof();



                // GoToBoom closes this form itself, so the return keeps the DisposeAndClose at the
                // end of the method from running on this path.
                GoToBoom();

                return; 

            }
            else if (UsefulBoolMethods.IsDoserWithAntennaOnBackTool(this.mainMenuForm.gpsOrRegularModeEnum) ||
                UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(this.mainMenuForm.gpsOrRegularModeEnum))
            {
                // Back-tool and roof-with-back-tool dosers both become roof-with-back-tool dosers,
                // again keeping demo and 2D machines in the demo variant.
                if (UsefulBoolMethods.IsDemoOr2D(mainMenuForm.gpsOrRegularModeEnum))
                {
                    mainMenuForm.gpsOrRegularModeEnum = GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo;
                }
                else
                {
                    mainMenuForm.gpsOrRegularModeEnum = GNSSMode.DoserWithAntennasOnRoofWithBackTool;
                }


                SetValuesDoserAntennaOnRoofWithBackTool();



                GoToBoom();

                return; 

            } //End of else if (UsefulBoolMethods.IsDoserWithAntennaOnBackTool(this.mainMenuForm.gpsOrRegularModeEnum))
            else if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
            {
                // The helper first clears both articulation flags, so setting MachineHasArticBoom
                // to true must come after it for the answer to stick.
                SetValuesDredger();

                newMachineWizard_TemporaryStore.MachineHasArticBoom = true;

                GoToBoom();

                return; 

            }

            // Constructor5 writes the answer to the current machine and returns to the digging
            // warnings.
            switch (ClassCreatedBy)
            { 
                case enumClassCreatedBy.Constructor1_Default :


                    // In wizard order the articulated boom flag is set, the articulated arm flag
                    // and its length are cleared, and the wizard continues at the bucket sensor
                    // step.
                    newMachineWizard_TemporaryStore.MachineHasArticBoom = true;

                    newMachineWizard_TemporaryStore.MachineHasArticArm = false;
                    newMachineWizard_TemporaryStore.ArticArmLength = "0";

                    BucketSensorDireclyOnBucketForm bucketSensorDireclyOnBucketForm
                        = new BucketSensorDireclyOnBucketForm(mainMenuForm,newMachineWizard_TemporaryStore);
                    
                    bucketSensorDireclyOnBucketForm.Visible = true;
                    bucketSensorDireclyOnBucketForm .Activate();
                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary: 

                    // From the summary only the flag changes; the articulated boom length form
                    // opens next so that a length can be entered for the boom just marked as
                    // articulated.
                    newMachineWizard_TemporaryStore.MachineHasArticBoom = true;

                    NewMachineWizard_Step3b_TypeArticBoomLengthForm  newMachineWizard_Step3b_TypeArticBoomLengthForm;

                    newMachineWizard_Step3b_TypeArticBoomLengthForm = new NewMachineWizard_Step3b_TypeArticBoomLengthForm(
                        mainMenuForm, newMachineWizard_TemporaryStore, false);

                    newMachineWizard_Step3b_TypeArticBoomLengthForm.Visible = true ;
                    newMachineWizard_Step3b_TypeArticBoomLengthForm.Activate();

                    break;

                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    // The answer goes straight to the saved machine. Its stored articulated boom
                    // length is then read, and any negative value is overwritten with "-100"
                    // before the length form opens: a stored -5 becomes -100, while 0 or a
                    // positive length is kept.
                    mainMenuForm.ex.WriteArticBoomBool(sCurrentExcavatorName, true);
                    float fArticBoomLength = 0;
                    
                    fArticBoomLength = mainMenuForm.ex.ReadArticBoomLength(sCurrentExcavatorName, mainMenuForm);

                    if (fArticBoomLength < 0) mainMenuForm.ex.WriteArticBoomLength(sCurrentExcavatorName, "-100");
                    NewMachineWizard_Step3b_TypeArticBoomLengthForm newMachineWizard_Step3b_TypeArticBoomLengthForm2;

                    newMachineWizard_Step3b_TypeArticBoomLengthForm2 = new NewMachineWizard_Step3b_TypeArticBoomLengthForm(
                        mainMenuForm, sCurrentExcavatorName);

                    newMachineWizard_Step3b_TypeArticBoomLengthForm2.Visible = true ;
                    newMachineWizard_Step3b_TypeArticBoomLengthForm2.Activate();


                    break;

                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:

                    // Sets the same two flags as Constructor1 but leaves ArticArmLength untouched,
                    // then opens the digging-window overload of the bucket sensor form.
                    newMachineWizard_TemporaryStore.MachineHasArticBoom = true;
                    newMachineWizard_TemporaryStore.MachineHasArticArm = false;
                    BucketSensorDireclyOnBucketForm bucketSensorDireclyOnBucketForm22;

                    bucketSensorDireclyOnBucketForm22 = new BucketSensorDireclyOnBucketForm(newMachineWizard_TemporaryStore, 
                        sDiggingWindowToEnter, mainMenuForm);
                    
                    bucketSensorDireclyOnBucketForm22.Visible = true;
                    
                    bucketSensorDireclyOnBucketForm22.Activate();
                    break;

               
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing: 

                    // Same store changes as Constructor1, but the bucket sensor form is opened
                    // through the overload that carries false and sDiggingWindowToEnter.
                    newMachineWizard_TemporaryStore.MachineHasArticBoom = true;

                    newMachineWizard_TemporaryStore.MachineHasArticArm = false;
                    newMachineWizard_TemporaryStore.ArticArmLength = "0";

                    BucketSensorDireclyOnBucketForm bucketSensorDireclyOnBucketForm4;
                    
                    
                    bucketSensorDireclyOnBucketForm4 = new BucketSensorDireclyOnBucketForm(mainMenuForm, 
                        newMachineWizard_TemporaryStore, false, sDiggingWindowToEnter);
                    
                    bucketSensorDireclyOnBucketForm4.Visible = true;
                    bucketSensorDireclyOnBucketForm4 .Activate();
                    break;

                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    // The answer is written to the machine that mainMenuForm.ex reports as
                    // current. The warnings form is then rebuilt with a
                    // CheckExcavatorSettingsOKBeforeDigging result computed after that write.
                    mainMenuForm.ex.WriteArticBoomBool(mainMenuForm.ex.GetCurrentExcavatorName, true);
                    TorlaLin.Forms.Digging.DiggingWarningsForm diggingWarningsForm5;

                    diggingWarningsForm5 = new TorlaLin.Forms.Digging.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm),
                        this.sDiggingWindowToEnter);

                    try //Because the user might press instruct or impact
                    {
                        diggingWarningsForm5.Visible = true;
                        diggingWarningsForm5.Activate();
                    } //End of try
                    catch
                    { }

                    break;
            }  //End of  switch (ClassCreatedBy)

            // Reached only from the caller switch above; by now the next form is already visible.
            DisposeAndClose();
        }  //End of void ArticBoomButton_Pressed(object sender, EventArgs e)


       /// <summary>
       /// Handles the no answer, or the blade answer for dosers, with the same shape as
       /// ArticBoomButton_Pressed: doser and dredger branches finish through GoToBoom and return
       /// early, the rest branch by caller and end with DisposeAndClose.
       /// </summary>
       void StandardBoomButton_Pressed(object sender, EventArgs e)
        {
            if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum)  ||
              UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.gpsOrRegularModeEnum))
            {
                // Roof or blade dosers become plain dosers; for example a demo roof doser becomes
                // DemoDoser, and a real one becomes Doser.
                if (UsefulBoolMethods.IsDemoOr2D(mainMenuForm.gpsOrRegularModeEnum))
                {
                    mainMenuForm.gpsOrRegularModeEnum = GNSSMode.DemoDoser;
                }
                else
                {
                    mainMenuForm.gpsOrRegularModeEnum = GNSSMode.Doser;
                }


                SetValuesDoser();



                GoToBoom();

                return; 

            }
            else if (UsefulBoolMethods.IsDoserWithAntennaOnBackTool(this.mainMenuForm.gpsOrRegularModeEnum) ||
                UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool (this.mainMenuForm.gpsOrRegularModeEnum))
            {
                // Back-tool and roof-with-back-tool dosers both become back-tool dosers. The
                // helper called next writes the same values that the machine-body answer writes
                // for these modes.
                if (UsefulBoolMethods.IsDemoOr2D(mainMenuForm.gpsOrRegularModeEnum))
                {
                    mainMenuForm.gpsOrRegularModeEnum = GNSSMode.DoserWithAntennasOnBackToolDemo;
                }
                else
                {
                    mainMenuForm.gpsOrRegularModeEnum = GNSSMode.DoserWithAntennasOnBackTool;
                }


                SetValuesDoserAntennaOnRoofWithBackTool();



                GoToBoom();

                return; 

            } //End of else if (UsefulBoolMethods.IsDoserWithAntennaOnBackTool(this.mainMenuForm.gpsOrRegularModeEnum))
            else if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
            {
                // The helper leaves MachineHasArticBoom false, which already records this answer,
                // so no further flag is set here.
                SetValuesDredger();

                GoToBoom();

                return; 

            }

            switch (ClassCreatedBy)
            { 
                case enumClassCreatedBy.Constructor1_Default :
                    // Clears the articulated boom flag and its length along with the articulated
                    // arm values, then continues at the bucket sensor step as in wizard order.
                    newMachineWizard_TemporaryStore.MachineHasArticBoom = false;
                    newMachineWizard_TemporaryStore.ArticBoomLength = "0";

                    newMachineWizard_TemporaryStore.ArticArmLength = "0";



                    newMachineWizard_TemporaryStore.MachineHasArticArm = false;

                    BucketSensorDireclyOnBucketForm bucketSensorDireclyOnBucketForm;
                    
                    bucketSensorDireclyOnBucketForm = new BucketSensorDireclyOnBucketForm(mainMenuForm, newMachineWizard_TemporaryStore);
                    
                    bucketSensorDireclyOnBucketForm.Visible = true;
                    bucketSensorDireclyOnBucketForm.Activate();
                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary: 
                    // Only the flag is cleared on the way back to the summary; ArticBoomLength
                    // keeps whatever the store held.
                    newMachineWizard_TemporaryStore.MachineHasArticBoom = false;

                    NewMachineWizard_Summary newMachineWizard_Summary;
                    
                    newMachineWizard_Summary = new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, 2);
                    

                    newMachineWizard_Summary.Visible = true; 
                    newMachineWizard_Summary.Activate();
                    break;

                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                    newMachineWizard_TemporaryStore.MachineHasArticBoom = false;
                    newMachineWizard_TemporaryStore.MachineHasArticArm = false;


                    NewMachineWizard_Summary newMachineWizard_Summary22;

                    newMachineWizard_Summary22 = new NewMachineWizard_Summary(newMachineWizard_TemporaryStore, 
                        sDiggingWindowToEnter, 2, mainMenuForm);
                    
                    newMachineWizard_Summary22.Visible = true;
                    newMachineWizard_Summary22.Activate();
                    break;

                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:

                    // The answer goes to the saved machine, and EnterMachineForm reopens with 2
                    // and true; no length form follows, as there is no articulated boom to
                    // measure.
                    mainMenuForm.ex.WriteArticBoomBool(sCurrentExcavatorName, false);
                    TorlaLin.Forms.Settings.MachineSettings.EnterMachine.EnterMachineForm enterMachineForm3;
                    

                    enterMachineForm3 = new TorlaLin.Forms.Settings.MachineSettings.EnterMachine.EnterMachineForm(
                        mainMenuForm, sCurrentExcavatorName, 2, true);
                   
                    
                    enterMachineForm3.Visible = true;
                    enterMachineForm3.Activate();
                    break;

                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing: 

                    // Clears both articulation flags and both articulated lengths before the
                    // digging-window overload of the bucket sensor form opens.
                    newMachineWizard_TemporaryStore.MachineHasArticBoom = false;
                    newMachineWizard_TemporaryStore.MachineHasArticArm = false;

                    newMachineWizard_TemporaryStore.ArticBoomLength = "0";
                    newMachineWizard_TemporaryStore.ArticArmLength = "0";
                    
                    BucketSensorDireclyOnBucketForm bucketSensorDireclyOnBucketForm4;
                    
                    bucketSensorDireclyOnBucketForm4 = new BucketSensorDireclyOnBucketForm(mainMenuForm, newMachineWizard_TemporaryStore,
                        false, sDiggingWindowToEnter);


                    bucketSensorDireclyOnBucketForm4.Visible = true;
                    bucketSensorDireclyOnBucketForm4.Activate();
                    break;

                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing: 
                    // The same route as the yes answer for this caller, writing false to the
                    // current machine before the warnings are checked again.
                    mainMenuForm.ex.WriteArticBoomBool(mainMenuForm.ex.GetCurrentExcavatorName, false);
                    TorlaLin.Forms.Digging.DiggingWarningsForm diggingWarningsForm;
                        

                    diggingWarningsForm = new TorlaLin.Forms.Digging.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm),
                        this.sDiggingWindowToEnter);
                    

                    try //Because the user might press instruct or impact
                    {
                        diggingWarningsForm.Visible = true;
                        diggingWarningsForm.Activate();
                    } //End of try
                    catch
                    { }
                    
                    break;
            }  //End of switch (ClassCreatedBy)

            DisposeAndClose();
        } //End of  void StandardBoomButton_Pressed(object sender, EventArgs e)

       /// <summary>
       /// Leaves the step without answering: restores the recorded mode when there is a store,
       /// opens the form the caller came from, and closes this one.
       /// </summary>
       void BackButton_Pressed(object sender, EventArgs e)
        {
            if (newMachineWizard_TemporaryStore != null)
            {
                // Puts back the mode recorded in AddControlsAndCreateObjects, so any mode change
                // made since then does not survive a Back press.
                mainMenuForm.gpsOrRegularModeEnum = newMachineWizard_TemporaryStore.OriginalMode;
            }

            switch (ClassCreatedBy)
            { 
                case enumClassCreatedBy.Constructor1_Default:
                    NewMachineWizard_Step1_MachineNameForm newMachineWizard_Step1_MachineNameForm;
                    
                    // Goes back to the machine name step with the same store, so the answers
                    // already given are carried along.
                    newMachineWizard_Step1_MachineNameForm = new NewMachineWizard_Step1_MachineNameForm(mainMenuForm,
                        newMachineWizard_TemporaryStore, false);
                    
                    newMachineWizard_Step1_MachineNameForm.Visible = true;
                    newMachineWizard_Step1_MachineNameForm.Activate();
                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary: 
                    NewMachineWizard_Summary newMachineWizard_Summary;
                    
                    newMachineWizard_Summary = new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, 2);
                    

                    newMachineWizard_Summary.Visible = true; 
                    newMachineWizard_Summary.Activate();
                    break;

                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                    NewMachineWizard_Summary newMachineWizard_Summary22;

                    newMachineWizard_Summary22 = new NewMachineWizard_Summary(newMachineWizard_TemporaryStore, 
                        sDiggingWindowToEnter, 2, mainMenuForm);
                    
                    newMachineWizard_Summary22.Visible = true;
                    newMachineWizard_Summary22.Activate();
                    break;

                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    TorlaLin.Forms.Settings.MachineSettings.EnterMachine.EnterMachineForm enterMachineForm3;

                    enterMachineForm3 = new TorlaLin.Forms.Settings.MachineSettings.EnterMachine.EnterMachineForm(mainMenuForm, 
                        sCurrentExcavatorName,  2, true);
                    
                    enterMachineForm3.Visible = true;
                    enterMachineForm3.Activate();
                    break;

                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing: 

                    NewMachineWizard_Step1_MachineNameForm newMachineWizard_Step1_MachineNameForm4;

                    newMachineWizard_Step1_MachineNameForm4 = new NewMachineWizard_Step1_MachineNameForm(mainMenuForm, 
                        sDiggingWindowToEnter, newMachineWizard_TemporaryStore);
                    
                    newMachineWizard_Step1_MachineNameForm4.Visible = true;
                    newMachineWizard_Step1_MachineNameForm4.Activate();
                    break;

                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing: 
                    // Back from this caller still writes false to the current machine's
                    // articulated boom flag, the same value the standard-boom answer writes,
                    // before the warnings are checked again.
                    mainMenuForm.ex.WriteArticBoomBool(mainMenuForm.ex.GetCurrentExcavatorName, false);
                    TorlaLin.Forms.Digging.DiggingWarningsForm diggingWarningsForm;

                    diggingWarningsForm = new TorlaLin.Forms.Digging.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm),
                    this.sDiggingWindowToEnter);
                    
                    try //Because the user might press instruct or impact
                    {
                        diggingWarningsForm.Visible = true;
                        diggingWarningsForm.Activate();
                    } //End of try
                    catch
                    { }


                    break;
            }  //End of switch (ClassCreatedBy)

            DisposeAndClose();
        }  //End of void BackButton_Pressed(object sender, EventArgs e)
    
        /// <summary>
        /// Opens the details form for this step, passing this form and an empty string. This form
        /// is disabled rather than closed, so its buttons cannot be pressed while the details are
        /// shown; nothing in this class sets Enabled back to true.
        /// </summary>
        void DetailsButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            TorlaLin.Forms.Settings.MachineSettings.NewMachineDetails.AskIfArticBoom_DetailsForm askIfArticBoom_DetailsForm;

            askIfArticBoom_DetailsForm = new TorlaLin.Forms.Settings.MachineSettings.NewMachineDetails.AskIfArticBoom_DetailsForm(
                mainMenuForm, this, "");
            
            
            askIfArticBoom_DetailsForm.Visible = true;
            askIfArticBoom_DetailsForm.Activate();


            
        }
            
    }  //End of NewMachineWizard_Step2A_AskIfArticBoomForm
    
    
    
}
