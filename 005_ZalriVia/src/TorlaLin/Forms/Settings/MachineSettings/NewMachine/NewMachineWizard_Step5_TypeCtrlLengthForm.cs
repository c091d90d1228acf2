/*
 * Shows one page of a machine setup flow where the user types the Ctrl length (in harvester mode,
 * the value labelled Machine_LengthBoomOff_Z) into an on-screen calculator. The page then routes
 * the user onward or back according to which of nine constructors created it. Each constructor
 * records its origin in ClassCreatedBy, and AddControlsAndCreateObjects, NavigationButtonSettings,
 * LabelSettings, GoForward, GoBack and StoreValuesToBeStored all switch on that value, so a new
 * entry path needs a case in each switch. Wizard origins keep the typed text in a shared
 * NewMachineWizard_TemporaryStore, while the EnterMachineForm, digging-warnings and
 * troubleshooting origins write it through mainMenuForm.ex.WriteCtrlLength. When the store says
 * the bucket sensor sits directly on the bucket, the page is skipped during construction and the
 * flow continues in the direction held in bGoingBack. GoForward always builds the next form before
 * it is shown, and this form then closes itself through DisposeAndClose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia;
using ZalriVia.Presentation.Components;

namespace TorlaLin.Forms.Settings.MachineSettings.NewMachine
{
	/// <summary>
	/// mainMenuForm, Graphics_ZalriViaForm, PictureBox_ZalriViaForm and the overridden virtual
	/// methods are not declared in this class, so they come from ZalriViaForm or its bases; the
	/// page draws its text and pictures onto that shared Graphics_ZalriViaForm surface rather than
	/// using label controls.
	/// </summary>
	public class NewMachineWizard_Step5_TypeCtrlLengthForm : ZalriViaForm
	{

		#region Declarations

			/// <summary>
			/// Opens the main menu's calculator for this form; it is hooked in
			/// NavigationButtonSettings and unhooked in DisposeAndClose.
			/// </summary>
			private TorlaLin.Controls.PictureBoxButton CalculatorButton;
			/// <summary>
			/// Built by GoForward and shown by NextButton_Pressed or GoForwardFromStart; it is null
			/// until GoForward has run a case that assigns it.
			/// </summary>
			private ZalriViaForm NextForm;
			/// <summary>
			/// Lower bound of the no-warning range; it starts at 0 and is converted with
			/// Return_Right_MeasUnit in AddControlsAndCreateObjects before NextButton_Pressed
			/// compares against it.
			/// </summary>
			private double dMinValueBeforeWarning;
			/// <summary>
			/// Opens CtrlLength_DetailsForm; it is created for every origin in
			/// NavigationButtonSettings, but stays null when the constructor skips the page.
			/// </summary>
			TorlaLin.Controls.PictureBoxButton DetailsButton;
			/// <summary>
			/// Shared state of the new-machine flow, handed from form to form. It is null for the
			/// EnterMachineForm, single-value and troubleshooting origins, whose paths through this
			/// class touch it only behind null checks.
			/// </summary>
			NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStore;
			/// <summary>
			/// Machine name used to read and write the Ctrl length for the EnterMachineForm and
			/// troubleshooting origins; it is null for the others.
			/// </summary>
			string sCurrentExcavatorName;
			/// <summary>
			/// Value received from the digging-related callers and handed on unchanged to the
			/// summary, Step4a, Step6 and DiggingWarningsForm constructors; this class never
			/// inspects it.
			/// </summary>
			string sDiggingWindowToEnter;
			/// <summary>
			/// One member per constructor. The member decides the buttons, the labels, the initial
			/// calculator text, where Back and Next lead and whether StoreValuesToBeStored writes
			/// anything.
			/// </summary>
			enum enumClassCreatedBy {Constructor1a_Default_NoArticArm,Constructor1b_Default_ArticArm, Constructor2_AccessedFromNewMachineWizard_Summary, Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm, Constructor3_AccessedFromEnterMachineForm,Constructor4a_AccessedFromDiggingWarningsFormWizard_NoArticArm,Constructor4b_AccessedFromDiggingWarningsFormWizard_ArticArm, Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing, Constructor6_AccessedFromTroubleShootWizard}
			/// <summary>
			/// Set as the first statement of each constructor and never changed afterwards.
			/// </summary>
			NewMachineWizard_Step5_TypeCtrlLengthForm.enumClassCreatedBy ClassCreatedBy;
			/// <summary>
			/// Holds the typed length as text. It is created either in AddControlsAndCreateObjects
			/// or in GoForwardFromStart, never in both for one construction.
			/// </summary>
			ZalriVia.GraphicClasses.Calculator calculator;
			/// <summary>
			/// Shows as Back for wizard origins and as Cancel otherwise; in both cases it calls
			/// BackButton_Pressed.
			/// </summary>
			TorlaLin.Controls.PictureBoxButton BackButton;
			/// <summary>
			/// Shows as Next for wizard origins and as Save otherwise; in both cases it calls
			/// NextButton_Pressed.
			/// </summary>
			TorlaLin.Controls.PictureBoxButton NextButton;
			/// <summary>
			/// List position received from the troubleshooting flow and passed back unchanged to
			/// WrongMeasurementTest1Form, whichever direction the user leaves in.
			/// </summary>
			int iSelectedIndexTroubleShoot;



			/// <summary>
			/// Upper bound of the no-warning range; it holds 1 until the unit conversion in
			/// AddControlsAndCreateObjects.
			/// </summary>
			private double dMaxValueBeforeWarning = 1;

			/// <summary>
			/// Required designer variable.
			/// </summary>
			private System.ComponentModel.Container components = null;
		#endregion

		#region void CalculatorButton_Pressed(object sender, EventArgs e)
		/// <summary>
		/// Disables this form while the main menu runs its calculator against this form and its
		/// calculator; this class itself never sets Enabled back to true.
		/// </summary>
		private void CalculatorButton_Pressed(object sender, EventArgs e)
		{
			Enabled = false;
			mainMenuForm.StartCentimterCalculator(this, calculator);
		}
		#endregion

		#region public NewMachineWizard_Step5_TypeCtrlLengthForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming)
		/// <summary>
		/// Entry for the regular forward path of the new-machine flow (origin 1a). mainMenuForm and
		/// the store must be set before the placement check, because GoForwardFromStart reads both.
		/// When the bucket sensor is directly on the bucket, the page is never built, and it hands
		/// on and closes inside this constructor.
		/// </summary>
		public NewMachineWizard_Step5_TypeCtrlLengthForm(
			TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, 
			NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming)
		{
			// The origin is recorded before anything else, because every later switch, including
			// those reached from GoForwardFromStart, depends on it.
			ClassCreatedBy = enumClassCreatedBy.Constructor1a_Default_NoArticArm;

			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;
			newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

			// Placement directly on the bucket skips this step: GoForwardFromStart continues in
			// the flow's current direction without creating buttons or drawing anything.
			if (newMachineWizard_TemporaryStore.BucketSensorPlaceMent == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
			{
				GoForwardFromStart();
			}	
			else
			{
				AddControlsAndCreateObjects();
			}
		
		}
		#endregion

		#region public NewMachineWizard_Step5_TypeCtrlLengthForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors)
		/// <summary>
		/// Same as the two-argument constructor except that it records origin 1b; the bool is never
		/// read and only selects this overload. Origins 1a and 1b take the same route through every
		/// switch, so the two differ only in the stored ClassCreatedBy value.
		/// </summary>
		public NewMachineWizard_Step5_TypeCtrlLengthForm(
			TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, 
			NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, 
			bool bDummyBoolUsedToSeparateConstructors)
		{
			ClassCreatedBy = enumClassCreatedBy.Constructor1b_Default_ArticArm;

			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;
			newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

			// Same placement skip as the two-argument constructor.
			if (newMachineWizard_TemporaryStore.BucketSensorPlaceMent == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
			{
				GoForwardFromStart();
			}	
			else
			{
				AddControlsAndCreateObjects();
			}		
		}
		#endregion

		#region public NewMachineWizard_Step5_TypeCtrlLengthForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors, bool bDummyBoolUsedToSeparateConstructors2)
		/// <summary>
		/// Entry from NewMachineWizard_Summary (origin 2). Unlike the default wizard constructors,
		/// it always builds the page without the placement check. Neither bool is read.
		/// </summary>
		public NewMachineWizard_Step5_TypeCtrlLengthForm(
			TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, 
			NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming,
			bool bDummyBoolUsedToSeparateConstructors,
			bool bDummyBoolUsedToSeparateConstructors2)
		{
			ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary;

			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;

			newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

			

			// The page is always built here, so Cancel and Save are always created for this
			// origin.
			AddControlsAndCreateObjects();
		}
		#endregion

		#region public NewMachineWizard_Step5_TypeCtrlLengthForm(NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, string sDiggingWindowToEnterIncoming, bool bDummyBoolUsedToSeparateConstructors, bool bDummyBoolUsedToSeparateConstructors2, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
		/// <summary>
		/// Entry from the summary on the digging-warnings route (origin 22). The parameter order,
		/// with the store first and mainMenuForm last, is what separates this overload from the
		/// others. It keeps sDiggingWindowToEnter so that both Back and Next can pass it to
		/// NewMachineWizard_Summary.
		/// </summary>
		public NewMachineWizard_Step5_TypeCtrlLengthForm(
			NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, 
			string sDiggingWindowToEnterIncoming,
			bool bDummyBoolUsedToSeparateConstructors,
			bool bDummyBoolUsedToSeparateConstructors2,
			TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
		{
			ClassCreatedBy = enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm;

			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;

			newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
			sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

			AddControlsAndCreateObjects();
		}
		#endregion

		#region public NewMachineWizard_Step5_TypeCtrlLengthForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, string sCurrentExcavatorNameIncoming)
		/// <summary>
		/// Entry from EnterMachineForm (origin 3). No store is given, so the length is read from
		/// and saved to the machine named by sCurrentExcavatorNameIncoming.
		/// </summary>
		public NewMachineWizard_Step5_TypeCtrlLengthForm(
					TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, 
			string sCurrentExcavatorNameIncoming)
		{
			ClassCreatedBy = enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm;

			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;

			// This name is the only key this origin has for ReadCtrlLength and WriteCtrlLength.
			sCurrentExcavatorName = sCurrentExcavatorNameIncoming;




			AddControlsAndCreateObjects();
		}
		#endregion

		#region public NewMachineWizard_Step5_TypeCtrlLengthForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, string sDiggingWindowToEnterIncoming)
		/// <summary>
		/// Wizard entry on the digging-warnings route (origin 4a). It behaves like the two-argument
		/// constructor, including the placement skip, and also keeps sDiggingWindowToEnter for the
		/// Step4a and Step6 forms it leads to.
		/// </summary>
		public NewMachineWizard_Step5_TypeCtrlLengthForm(
			TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, 
			NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming,
			string sDiggingWindowToEnterIncoming)
		{
			ClassCreatedBy = enumClassCreatedBy.Constructor4a_AccessedFromDiggingWarningsFormWizard_NoArticArm;

			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;

			newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
			sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

			// GoForwardFromStart relies on sDiggingWindowToEnter already being set, because
			// GoForward passes it on to Step6.
			if (newMachineWizard_TemporaryStore.BucketSensorPlaceMent == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
			{
				GoForwardFromStart();
			}	
			else
			{
				AddControlsAndCreateObjects();
			}
		
		}
		#endregion

		#region public NewMachineWizard_Step5_TypeCtrlLengthForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)
		/// <summary>
		/// Same as the three-argument digging-route constructor but records origin 4b; the bool
		/// only selects this overload, and 4a and 4b follow the same route in every switch.
		/// </summary>
		public NewMachineWizard_Step5_TypeCtrlLengthForm(
			TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, 
			NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming,
			bool bDummyBoolUsedToSeparateConstructors,
			string sDiggingWindowToEnterIncoming)
		{
			ClassCreatedBy = enumClassCreatedBy.Constructor4b_AccessedFromDiggingWarningsFormWizard_ArticArm;

			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;

			newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
			sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

			if (newMachineWizard_TemporaryStore.BucketSensorPlaceMent == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
			{
				GoForwardFromStart();
			}	
			else
			{
				AddControlsAndCreateObjects();
			}
		
		}
		#endregion

		#region public NewMachineWizard_Step5_TypeCtrlLengthForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)
		/// <summary>
		/// Entry from DiggingWarningsForm for origin 5. No store and no machine name are given, so
		/// StoreValuesToBeStored writes to the machine returned by GetCurrentExcavatorName, and
		/// both Back and Next lead to a fresh DiggingWarningsForm.
		/// </summary>
		public NewMachineWizard_Step5_TypeCtrlLengthForm(
			TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, 
			bool bDummyBoolUsedToSeparateConstructors,
			string sDiggingWindowToEnterIncoming)
		{
			ClassCreatedBy = enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing;

			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;

			// sCurrentExcavatorName stays null for this origin, which is why saving uses
			// GetCurrentExcavatorName instead.
			sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

			AddControlsAndCreateObjects();		
		}
		#endregion

		#region public NewMachineWizard_Step5_TypeCtrlLengthForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, string sCurrentExcavatorNameIncoming, int iPreviousSelectedIndexIncoming)
		/// <summary>
		/// Entry from the troubleshooting flow (origin 6). It reads and saves the length for the
		/// named machine, and it keeps the caller's selected index so WrongMeasurementTest1Form can
		/// be reopened with it whichever button is pressed.
		/// </summary>
		public NewMachineWizard_Step5_TypeCtrlLengthForm(
			TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, 
			string sCurrentExcavatorNameIncoming,
			int iPreviousSelectedIndexIncoming)
		{
			ClassCreatedBy = enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard;

			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;

			sCurrentExcavatorName = sCurrentExcavatorNameIncoming;

			// This index is not used for drawing; it is only stored so it can be passed back.
			iSelectedIndexTroubleShoot = iPreviousSelectedIndexIncoming;


			AddControlsAndCreateObjects();
		}
		#endregion

		#region public override  void AddControlsAndCreateObjects()
		/// <summary>
		/// This builds the calculator, converts the warning bounds, creates the buttons, draws the
		/// picture and draws the labels, in that order. LabelSettings runs last and draws onto
		/// Graphics_ZalriViaForm.
		/// </summary>
		public override  void AddControlsAndCreateObjects()
		{
			// An OutOfMemoryException raised anywhere while building or drawing the page goes to
			// the catch below, which runs this method again from the top.
			try
			{

            // Every case converts both warning bounds with Return_Right_MeasUnit and builds the
            // calculator with the same arguments; the cases differ only in where the initial text
            // comes from.
            switch (ClassCreatedBy)
            {

                #region 1a: enumClassCreatedBy.Constructor1a_Default_NoArticArm
                case enumClassCreatedBy.Constructor1a_Default_NoArticArm:
                    // The bound is narrowed to float for the conversion, so the converted value
                    // carries float precision when stored back into the double.
                    dMaxValueBeforeWarning =mainMenuForm.ex.Return_Right_MeasUnit ((float)dMaxValueBeforeWarning );
				    dMinValueBeforeWarning =mainMenuForm.ex.Return_Right_MeasUnit ((float)dMinValueBeforeWarning );
					calculator = new ZalriVia.GraphicClasses.Calculator(
						this, 
						false, 
						false,
						1  ,
						mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements,
						mainMenuForm);
				
					// Prefills from the store, which GoForward writes before leaving this page, so
					// the last entry reappears when the page is opened again.
					calculator.Text = newMachineWizard_TemporaryStore.LengthCtrl;				
				break;
                #endregion

                #region 1b: enumClassCreatedBy.Constructor1b_Default_ArticArm
                case enumClassCreatedBy.Constructor1b_Default_ArticArm:	
                    // Identical to origin 1a.
                    dMaxValueBeforeWarning =mainMenuForm.ex.Return_Right_MeasUnit ((float)dMaxValueBeforeWarning );
				    dMinValueBeforeWarning =mainMenuForm.ex.Return_Right_MeasUnit ((float)dMinValueBeforeWarning );
					calculator = new ZalriVia.GraphicClasses.Calculator(
						this, 
						false, 
						false,
						1  , 
						mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements,
						mainMenuForm);
				
					calculator.Text = newMachineWizard_TemporaryStore.LengthCtrl;				
				break;
                #endregion

                #region 2: enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary
                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:	
                    // The summary origins prefill from the store in the same way as the wizard
                    // origins.
                    dMaxValueBeforeWarning =mainMenuForm.ex.Return_Right_MeasUnit ((float)dMaxValueBeforeWarning );
				    dMinValueBeforeWarning =mainMenuForm.ex.Return_Right_MeasUnit ((float)dMinValueBeforeWarning );
					calculator = new ZalriVia.GraphicClasses.Calculator(
						this, 
						false, 
						false,	
						1  , 
						mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements,
						mainMenuForm);
				
					calculator.Text = newMachineWizard_TemporaryStore.LengthCtrl;				
				break;
                #endregion

                #region 22: enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm
                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                    dMaxValueBeforeWarning =mainMenuForm.ex.Return_Right_MeasUnit ((float)dMaxValueBeforeWarning );
				    dMinValueBeforeWarning =mainMenuForm.ex.Return_Right_MeasUnit ((float)dMinValueBeforeWarning );
					calculator = new ZalriVia.GraphicClasses.Calculator(
						this, 
						false, 
						false,	
						1  ,
						mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements,	
						mainMenuForm);
				
					calculator.Text = newMachineWizard_TemporaryStore.LengthCtrl;				
				break;
                #endregion

                #region 3: enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    dMaxValueBeforeWarning =mainMenuForm.ex.Return_Right_MeasUnit ((float)dMaxValueBeforeWarning );
				    dMinValueBeforeWarning =mainMenuForm.ex.Return_Right_MeasUnit ((float)dMinValueBeforeWarning );
					calculator = new ZalriVia.GraphicClasses.Calculator(
						this, 
						false, 
						false,
						1  , 
						mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements,
						mainMenuForm);

					// A stored length of zero or less leaves the calculator empty instead of
					// showing the number. ReadCtrlLength is called again to get the value as text,
					// so a stored 0.85 shows as its ToString text while 0 shows nothing.
					if (mainMenuForm.ex.ReadCtrlLength (sCurrentExcavatorName) > 0)
						calculator.Text = mainMenuForm.ex.ReadCtrlLength (sCurrentExcavatorName).ToString();
					else
						calculator.Text = "";
				
				break;
                #endregion

                #region 4a: enumClassCreatedBy.Constructor4a_AccessedFromDiggingWarningsFormWizard_NoArticArm
                case enumClassCreatedBy.Constructor4a_AccessedFromDiggingWarningsFormWizard_NoArticArm:
                    dMaxValueBeforeWarning =mainMenuForm.ex.Return_Right_MeasUnit ((float)dMaxValueBeforeWarning );
				    dMinValueBeforeWarning =mainMenuForm.ex.Return_Right_MeasUnit ((float)dMinValueBeforeWarning );
					calculator = new ZalriVia.GraphicClasses.Calculator(
						this, 
						false, 
						false,
						1  , 
						mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements,
						mainMenuForm);
				
					calculator.Text = newMachineWizard_TemporaryStore.LengthCtrl;				
				break;
                #endregion

                #region 4b: enumClassCreatedBy.Constructor4b_AccessedFromDiggingWarningsFormWizard_ArticArm
                case enumClassCreatedBy.Constructor4b_AccessedFromDiggingWarningsFormWizard_ArticArm:
                    dMaxValueBeforeWarning =mainMenuForm.ex.Return_Right_MeasUnit ((float)dMaxValueBeforeWarning );
				    dMinValueBeforeWarning =mainMenuForm.ex.Return_Right_MeasUnit ((float)dMinValueBeforeWarning );
					calculator = new ZalriVia.GraphicClasses.Calculator(
						this, 
						false, 
						false,
						1  , 
						mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements,
						mainMenuForm);
				
					calculator.Text = newMachineWizard_TemporaryStore.LengthCtrl;				
				break;
                #endregion

                #region 5: enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    dMaxValueBeforeWarning =mainMenuForm.ex.Return_Right_MeasUnit ((float)dMaxValueBeforeWarning );
				    dMinValueBeforeWarning =mainMenuForm.ex.Return_Right_MeasUnit ((float)dMinValueBeforeWarning );
					calculator = new ZalriVia.GraphicClasses.Calculator(
						this, 
						false, 
						false,
						1  , 
						mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements,
						mainMenuForm);
				
				// No prefill for this origin, so the calculator starts with whatever its
				// constructor gives it.
				break;
                #endregion

                #region 6: enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard
                case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
                    dMaxValueBeforeWarning =mainMenuForm.ex.Return_Right_MeasUnit ((float)dMaxValueBeforeWarning );
				    dMinValueBeforeWarning =mainMenuForm.ex.Return_Right_MeasUnit ((float)dMinValueBeforeWarning );
					calculator = new ZalriVia.GraphicClasses.Calculator(
						this, 
						false, 
						false,
						1  , 
						mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements,
						mainMenuForm);

					// Same prefill rule as the EnterMachineForm origin, keyed by the
					// troubleshooting machine name.
					if (mainMenuForm.ex.ReadCtrlLength (sCurrentExcavatorName) > 0)
						calculator.Text = mainMenuForm.ex.ReadCtrlLength (sCurrentExcavatorName).ToString();
					else
						calculator.Text = "";				
				break;
                #endregion

                #region default
                // Each of the nine enum members has a case, so this is reached only for a value
                // outside them, and calculator would then stay null.
                default:

				break;
                #endregion

            }

		



				// This runs before the buttons are created and before anything is drawn onto
				// Graphics_ZalriViaForm.
				mainMenuForm.gmc.windowMet.SetStandardWindowSettings( this);
				// Creates and hooks the buttons for this origin before the picture and labels are
				// drawn.
				NavigationButtonSettings();



				// Harvester mode draws its own measuring marks onto a loaded bitmap; other modes
				// draw a ready-made illustration.
				if(mainMenuForm.SelectedMode.IsHarvester())
				{
					Bitmap harvesterPic = ImageFileRetriever.HarvesterFirstBodyPart();
					Graphics g = Graphics.FromImage(harvesterPic);
					// The two marks sit 115 pixels apart (270 - 155) on the row y = 150. Each
					// vertical line runs from y = 50 to y = 250, and the arrow is drawn from the
					// right mark to the left one.
					Point p1 = new Point (155, 150);
					Point p2 = new Point (270, 150);
					mainMenuForm.gmc.graphBitmapMet.DrawRedArrow(p2,p1, g);
					g.DrawLine(new Pen(Color.Red,2), p1.X, p1.Y - 100 , p1.X, p1.Y + 100 );
					g.DrawLine(new Pen(Color.Red,2), p2.X, p1.Y - 100 , p2.X, p1.Y + 100 );




					// The marked bitmap is copied onto the form surface before the bitmap and its
					// Graphics are disposed; disposing either one first would break the draw.
					mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(harvesterPic ,Graphics_ZalriViaForm);
					harvesterPic.Dispose();
					g.Dispose();




				}
				else
				mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(ImageFileRetriever.ControlArmLength_Illustration_263x270() ,Graphics_ZalriViaForm);


				// Labels are drawn last, so they appear over the picture wherever the two overlap.
				LabelSettings();


			}
			catch(System.OutOfMemoryException  ex)
			{
				// Two message boxes report the failure and the memory in use, then a full
				// collection and a finalizer wait run before the recursive retry. Each further
				// failure repeats the same cycle.
				System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
				System.GC.Collect();
				System.GC.WaitForPendingFinalizers();
				ex.ToString();
				AddControlsAndCreateObjects();       

			}
		}
		#endregion

		
		#region public override  void DisposeAndClose()
		/// <summary>
		/// Releases the page's controls, unhooks the button handlers and closes the form through
		/// UseFulDisposeMethods.CloseAndDispose. Every step is guarded by a null check because the
		/// buttons are not created on every path: when the constructor skips the page, no button
		/// exists, yet DisposeAndClose still runs from GoForwardFromStart or GoBack.
		/// </summary>
		public override  void DisposeAndClose()
		{
				if (DetailsButton != null) {
					// The details button is released before the picture box and the calculator.
					DetailsButton.Dispose();
				}
				if ( PictureBox_ZalriViaForm != null)
				{
					PictureBox_ZalriViaForm.Dispose();
				}
				if (calculator != null) {
						calculator.Dispose();
					}

					if (BackButton != null) {
						BackButton.Dispose();
					}
					if (NextButton != null) {
						NextButton.Dispose();
					}
					if (CalculatorButton != null)
					{
						// Unhooking the handlers stops a later Pressed event from reaching a form
						// that is closing.
						CalculatorButton.Pressed-=new EventHandler(CalculatorButton_Pressed);
					}
					if (BackButton != null)
					{
						BackButton.Pressed-=new EventHandler(BackButton_Pressed);
					}
					if (NextButton != null)
					{
						NextButton.Pressed-=new EventHandler(NextButton_Pressed);
					}

					if (BackButton != null)
					{
						BackButton.Pressed-=new EventHandler(BackButton_Pressed);
					}
					if (NextButton != null)
					{
						NextButton.Pressed-=new EventHandler(NextButton_Pressed);
					}
					if (DetailsButton != null)
					{
						DetailsButton.Pressed-=new EventHandler(DetailsButton_Pressed);
					}

						if (CalculatorButton!= null) {
							CalculatorButton.Dispose();
						}





			// The picture box is released once more before the final close.
			if ( PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}		
				if (DetailsButton != null) {
					DetailsButton.Dispose();
				}
				if (calculator != null) {
						calculator.Dispose();
					}

					if (BackButton != null) {
						BackButton.Dispose();
					}
					if (NextButton != null) {
						NextButton.Dispose();
					}

			// Closing comes last, after all the controls this page owns have been released.
			UseFulDisposeMethods.CloseAndDispose(this);
		}
		#endregion

		#region private void LabelSettings()
		/// <summary>
		/// Draws text straight onto Graphics_ZalriViaForm: the current-machine line for every
		/// origin, a step counter for wizard origins only, and then the instruction text.
		/// </summary>
		private void LabelSettings()
		{
			switch(ClassCreatedBy)
			   {

                #region 1a: enumClassCreatedBy.Constructor1a_Default_NoArticArm
                case enumClassCreatedBy.Constructor1a_Default_NoArticArm:
					// The current-machine line is placed at the form's Location plus the
					// tracking-label offsets.
					Graphics_ZalriViaForm.DrawString (mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
						FontClass.Font_Regular_10f.AdjustToScreenSize(),
						new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor)				,
						Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
						Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

							// The step counter depends on the store's two flags: neither set gives
							// 5/11, exactly one gives 6/12, and both give 7/13, so the four
							// branches cover every combination. For example, MachineHasArticBoom
							// true with MachineHasArticArm false shows 6/12.
							if (newMachineWizard_TemporaryStore.MachineHasArticBoom == false && newMachineWizard_TemporaryStore.MachineHasArticArm == false)
							{	
								// X is the screen width minus the screen-adjusted sum of the side
								// distance and the label width, which keeps the counter a fixed
								// distance from the right edge; Y is used without adjustment.
								Graphics_ZalriViaForm.DrawString ("5/11", 
									FontClass.Font_Regular_16f.AdjustToScreenSize(),
									new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor)				,
									mainMenuForm.ComputerScreenResolution.Width- (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),	
									mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);	
							}							
							else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == true && newMachineWizard_TemporaryStore.MachineHasArticArm == false)
							{	
								Graphics_ZalriViaForm.DrawString ("6/12", 
									FontClass.Font_Regular_16f.AdjustToScreenSize(),
									new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor)				,
									mainMenuForm.ComputerScreenResolution.Width-(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),	
									mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);	
							}		
							else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == false && newMachineWizard_TemporaryStore.MachineHasArticArm == true)
							{	
								Graphics_ZalriViaForm.DrawString ("6/12", 
									FontClass.Font_Regular_16f.AdjustToScreenSize(),
									new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor)				,
									mainMenuForm.ComputerScreenResolution.Width-(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),	
									mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);	
							}
							else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == true && newMachineWizard_TemporaryStore.MachineHasArticArm == true)
							{	
								Graphics_ZalriViaForm.DrawString ("7/13", 
									FontClass.Font_Regular_16f.AdjustToScreenSize(),
									new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor)				,
									mainMenuForm.ComputerScreenResolution.Width-(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),	
									mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);	
							}

                break;
                #endregion

                #region 1b: enumClassCreatedBy.Constructor1b_Default_ArticArm
                case enumClassCreatedBy.Constructor1b_Default_ArticArm:
					// Same labels as origin 1a, including the step counter.
					Graphics_ZalriViaForm.DrawString (mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
						FontClass.Font_Regular_10f.AdjustToScreenSize(),
						new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor)				,
						Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
						Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

							if (newMachineWizard_TemporaryStore.MachineHasArticBoom == false && newMachineWizard_TemporaryStore.MachineHasArticArm == false)
							{	
								Graphics_ZalriViaForm.DrawString ("5/11", 
									FontClass.Font_Regular_16f.AdjustToScreenSize(),
									new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor)				,
									mainMenuForm.ComputerScreenResolution.Width- (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),	
									mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);	
							}							
							else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == true && newMachineWizard_TemporaryStore.MachineHasArticArm == false)
							{	
								Graphics_ZalriViaForm.DrawString ("6/12", 
									FontClass.Font_Regular_16f.AdjustToScreenSize(),
									new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor)				,
									mainMenuForm.ComputerScreenResolution.Width-(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),	
									mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);	
							}		
							else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == false && newMachineWizard_TemporaryStore.MachineHasArticArm == true)
							{	
								Graphics_ZalriViaForm.DrawString ("6/12", 
									FontClass.Font_Regular_16f.AdjustToScreenSize(),
									new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor)				,
									mainMenuForm.ComputerScreenResolution.Width-(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),	
									mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);	
							}
							else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == true && newMachineWizard_TemporaryStore.MachineHasArticArm == true)
							{	
								Graphics_ZalriViaForm.DrawString ("7/13", 
									FontClass.Font_Regular_16f.AdjustToScreenSize(),
									new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor)				,
									mainMenuForm.ComputerScreenResolution.Width-(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),	
									mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);	
							}

			 
                 break;
                #endregion

                #region 2: enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary
                // Origins that return to a summary or another form show only the machine line,
                // with no step counter.
                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
					Graphics_ZalriViaForm.DrawString (mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
						FontClass.Font_Regular_10f.AdjustToScreenSize(),
						new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor)				,
						Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
						Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                break;
                #endregion

                #region 22: enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm
                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:

					Graphics_ZalriViaForm.DrawString (mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
						FontClass.Font_Regular_10f.AdjustToScreenSize(),
						new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor)				,
						Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
						Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                break;
                #endregion

                #region 3: enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:

					Graphics_ZalriViaForm.DrawString (mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
						FontClass.Font_Regular_10f.AdjustToScreenSize(),
						new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor)				,
						Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
						Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                break;
                #endregion

                #region 4a: enumClassCreatedBy.Constructor4a_AccessedFromDiggingWarningsFormWizard_NoArticArm
                case enumClassCreatedBy.Constructor4a_AccessedFromDiggingWarningsFormWizard_NoArticArm:
					// The digging-route wizard origins show the same counter as the regular wizard
					// origins, because the flags come from the same store.
					Graphics_ZalriViaForm.DrawString (mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
						FontClass.Font_Regular_10f.AdjustToScreenSize(),
						new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor)				,
						Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
						Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

							if (newMachineWizard_TemporaryStore.MachineHasArticBoom == false && newMachineWizard_TemporaryStore.MachineHasArticArm == false)
							{	
								Graphics_ZalriViaForm.DrawString ("5/11", 
									FontClass.Font_Regular_16f.AdjustToScreenSize(),
									new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor)				,
									mainMenuForm.ComputerScreenResolution.Width- (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),	
									mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);	
							}							
							else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == true && newMachineWizard_TemporaryStore.MachineHasArticArm == false)
							{	
								Graphics_ZalriViaForm.DrawString ("6/12", 
									FontClass.Font_Regular_16f.AdjustToScreenSize(),
									new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor)				,
									mainMenuForm.ComputerScreenResolution.Width-(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),	
									mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);	
							}		
							else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == false && newMachineWizard_TemporaryStore.MachineHasArticArm == true)
							{	
								Graphics_ZalriViaForm.DrawString ("6/12", 
									FontClass.Font_Regular_16f.AdjustToScreenSize(),
									new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor)				,
									mainMenuForm.ComputerScreenResolution.Width-(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),	
									mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);	
							}
							else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == true && newMachineWizard_TemporaryStore.MachineHasArticArm == true)
							{	
								Graphics_ZalriViaForm.DrawString ("7/13", 
									FontClass.Font_Regular_16f.AdjustToScreenSize(),
									new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor)				,
									mainMenuForm.ComputerScreenResolution.Width-(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),	
									mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);	
							}

                 break;
                #endregion

                #region 4b: enumClassCreatedBy.Constructor4b_AccessedFromDiggingWarningsFormWizard_ArticArm
                case enumClassCreatedBy.Constructor4b_AccessedFromDiggingWarningsFormWizard_ArticArm:
					Graphics_ZalriViaForm.DrawString (mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
						FontClass.Font_Regular_10f.AdjustToScreenSize(),
						new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor)				,
						Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
						Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

						// Same counter rule as above.
						if (newMachineWizard_TemporaryStore.MachineHasArticBoom == false && newMachineWizard_TemporaryStore.MachineHasArticArm == false)
						{	
							Graphics_ZalriViaForm.DrawString ("5/11", 
								FontClass.Font_Regular_16f.AdjustToScreenSize(),
								new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor)				,
								mainMenuForm.ComputerScreenResolution.Width- (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),	
								mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);	
						}							
						else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == true && newMachineWizard_TemporaryStore.MachineHasArticArm == false)
						{	
							Graphics_ZalriViaForm.DrawString ("6/12", 
								FontClass.Font_Regular_16f.AdjustToScreenSize(),
								new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor)				,
								mainMenuForm.ComputerScreenResolution.Width-(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),	
								mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);	
						}		
						else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == false && newMachineWizard_TemporaryStore.MachineHasArticArm == true)
						{	
							Graphics_ZalriViaForm.DrawString ("6/12", 
								FontClass.Font_Regular_16f.AdjustToScreenSize(),
								new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor)				,
								mainMenuForm.ComputerScreenResolution.Width-(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),	
								mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);	
						}
						else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == true && newMachineWizard_TemporaryStore.MachineHasArticArm == true)
						{	
							Graphics_ZalriViaForm.DrawString ("7/13", 
								FontClass.Font_Regular_16f.AdjustToScreenSize(),
								new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor)				,
								mainMenuForm.ComputerScreenResolution.Width-(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),	
								mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);	
						}

                 break;
                #endregion

                #region 5: enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:

					Graphics_ZalriViaForm.DrawString (mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
						FontClass.Font_Regular_10f.AdjustToScreenSize(),
						new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor)				,
						Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
						Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                break;
                #endregion

                #region 6: enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard
                case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
					// The troubleshooting origin shows only the machine line.
					Graphics_ZalriViaForm.DrawString (mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
						FontClass.Font_Regular_10f.AdjustToScreenSize(),
						new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor)				,
						Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
						Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                break;
                #endregion

            }



			// Harvester mode shows Machine_LengthBoomOff_Z and every other mode shows
			// Machine_LengthCtrl, both wrapped in the same rectangle. The rectangle's top is the
			// tracking label's height plus its top distance plus the gap between the two labels,
			// and the whole rectangle is scaled by AdjustToScreenSize.
			if( mainMenuForm.SelectedMode.IsHarvester())
				Graphics_ZalriViaForm.DrawString 
					(mainMenuForm.allTextStrings.Machine_LengthBoomOff_Z,
					FontClass.Font_Regular_20f.AdjustToScreenSize(),
					new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
					new RectangleF (mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
					(mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop+  mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel),
					mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,mainMenuForm.graphicParameters.NextToCalculatorLabelHeight).AdjustToScreenSize());

			else Graphics_ZalriViaForm.DrawString 
				(mainMenuForm.allTextStrings.Machine_LengthCtrl,
				FontClass.Font_Regular_20f.AdjustToScreenSize(),
				new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
				new RectangleF (mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
					 (mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop+  mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel),
					 mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,mainMenuForm.graphicParameters.NextToCalculatorLabelHeight).AdjustToScreenSize());
		}
		#endregion	

		#region private void NavigationButtonSettings()
		/// <summary>
		/// Creates the calculator, back, next and details buttons and hooks their Pressed events.
		/// The button factories receive this form, and the origin decides which back and next
		/// buttons appear.
		/// </summary>
		private void NavigationButtonSettings()
		{

			#region - Rectangle for NavigationButtons -
			Rectangle BackButtonRectangle = new Rectangle(
				Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
				Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height- mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,	
				mainMenuForm.graphicParameters.MenuBackButtonWidth,
				mainMenuForm.graphicParameters.MenuBackButtonHeight);

			Rectangle NextButtonRec =new Rectangle(
				BackButtonRectangle.X + BackButtonRectangle.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
				BackButtonRectangle.Y,
				mainMenuForm.graphicParameters.SelectButtonWidth,
				mainMenuForm.graphicParameters.SelectButtonHeight);

			Rectangle CalculatorButtonRec =new Rectangle(
				NextButtonRec.X + NextButtonRec.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
				NextButtonRec.Y,
				mainMenuForm.graphicParameters.SelectButtonWidth,
				mainMenuForm.graphicParameters.SelectButtonHeight);

			Rectangle DetailsButtonRec =new Rectangle(
				CalculatorButtonRec.X + CalculatorButtonRec.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
				CalculatorButtonRec.Y,
				mainMenuForm.graphicParameters.SelectButtonWidth,
				mainMenuForm.graphicParameters.SelectButtonHeight);
			#endregion





				// The calculator button is the same for every origin.
				CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
				CalculatorButton.Pressed+=new EventHandler(CalculatorButton_Pressed);
				switch(ClassCreatedBy)
				{



                #region enumClassCreatedBy.Constructor1a_Default_NoArticArm, enumClassCreatedBy.Constructor1b_Default_ArticArm,enumClassCreatedBy.Constructor4a_AccessedFromDiggingWarningsFormWizard_NoArticArm,enumClassCreatedBy.Constructor4b_AccessedFromDiggingWarningsFormWizard_ArticArm:
                // Wizard origins get Back and a calculator-style Next, stepping through the flow
                // one page at a time.
                case enumClassCreatedBy.Constructor1a_Default_NoArticArm:
				case enumClassCreatedBy.Constructor1b_Default_ArticArm:
				case enumClassCreatedBy.Constructor4a_AccessedFromDiggingWarningsFormWizard_NoArticArm:
				case enumClassCreatedBy.Constructor4b_AccessedFromDiggingWarningsFormWizard_ArticArm:
					BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton( mainMenuForm, this);
					BackButton.Pressed+=new EventHandler(BackButton_Pressed);

					NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator( mainMenuForm, this);
					NextButton.Pressed+=new EventHandler(NextButton_Pressed);
                break;
                #endregion

                #region enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary,enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm,enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm,enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing,enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
                // Single-value origins get Cancel and Save instead. These use the same handlers,
                // so Cancel runs GoBack and Save runs the range check followed by
                // StoreValuesToBeStored.
                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
				case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm :
				case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm :
				case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing :
				case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard :

					BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton( mainMenuForm, this);
					BackButton.Pressed+=new EventHandler(BackButton_Pressed);

					// The Calculator save type is passed to GetSaveButton because this page takes
					// its input through the calculator.
					NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
					NextButton.Pressed+=new EventHandler(NextButton_Pressed);
                break;
                #endregion

            }



				// The details button is created after the origin-specific pair for every origin.
				DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
				DetailsButton.Pressed+=new EventHandler(DetailsButton_Pressed);		

			
		}
		#endregion	

		#region private void GoForwardFromStart()
		/// <summary>
		/// Handles a skipped page during construction. It builds a calculator holding the stored
		/// text so that GoForward, which reads calculator.Text, copies the same text back into the
		/// store; it then continues in the flow's current direction.
		/// </summary>
		private void GoForwardFromStart()
		{
			calculator = new ZalriVia.GraphicClasses.Calculator(
				this, 
				false, 
				false,
				1  , 
				mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements,
				mainMenuForm);
				
			calculator.Text = newMachineWizard_TemporaryStore.LengthCtrl;	

			// When bGoingBack is false, the user is moving forward: the next form is created and
			// shown and this one closes. When it is true, as set by a Back press, the flow
			// continues backwards to the previous form instead.
			if(newMachineWizard_TemporaryStore.bGoingBack==false)
			{
				GoForward();
				// If the next form is already disposed when it is shown, the
				// ObjectDisposedException is ignored and this form still closes.
				try
				{
					NextForm.Visible=true;
					NextForm.Activate();
				}
				catch(ObjectDisposedException ex)
				{
					ex.ToString();
				}
				DisposeAndClose();
			}
			else
			 {
				 // GoBack ends with DisposeAndClose, so both branches close this form.
				 GoBack();
			 }
		}
		#endregion

		#region private void BackButton_Pressed(object sender, EventArgs e)
		/// <summary>
		/// Records the backward direction in the shared store before GoBack builds the previous
		/// form. A page that skips itself in its constructor, as this one does in
		/// GoForwardFromStart, reads that flag to decide which way to continue.
		/// </summary>
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			if (newMachineWizard_TemporaryStore != null)	{newMachineWizard_TemporaryStore.bGoingBack = true;}
			GoBack();
		}
		#endregion

		#region private void GoBack()
		/// <summary>
		/// Builds and shows the form that comes before this page for the recorded origin, then
		/// closes this page. The wizard and digging-route cases choose the Step4a overload from
		/// MachineHasArticBoom, not from whether the origin was 1a or 1b, or 4a or 4b.
		/// </summary>
		private void GoBack()
		{
			switch(ClassCreatedBy)
			{
                #region enumClassCreatedBy.Constructor1a_Default_NoArticArm
                case enumClassCreatedBy.Constructor1a_Default_NoArticArm:
				case enumClassCreatedBy.Constructor1b_Default_ArticArm:
					// For example, origin 1a with MachineHasArticBoom true still opens the
					// three-argument Step4a form.
					if(newMachineWizard_TemporaryStore.MachineHasArticBoom == true)
					{
						NewMachineWizard_Step4a_TypeArmLengthForm form = new NewMachineWizard_Step4a_TypeArmLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false);
						form.Visible = true;
						form.Activate();
					}	
					else
					{
						NewMachineWizard_Step4a_TypeArmLengthForm form = new NewMachineWizard_Step4a_TypeArmLengthForm(mainMenuForm, newMachineWizard_TemporaryStore);
						form.Visible = true;
						form.Activate();
					}
                break;
                #endregion

                #region enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary
                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:

					// Passes the same 7 that GoForward passes for this origin, so Cancel and Save
					// rebuild the summary with the same arguments.
					NewMachineWizard_Summary form2 = new
						NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, 7);
					form2.Visible = true;
					form2.Activate();
                break;
                #endregion

                #region enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm
                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:

					NewMachineWizard_Summary form22 = new
						NewMachineWizard_Summary(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, 7,mainMenuForm);

					form22.Visible = true;
					form22.Activate();
                break;
                #endregion

                #region enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:

					// Opens EnterMachineForm with the same arguments GoForward uses, so Cancel and
					// Save both return there; only Save writes the value first.
					TorlaLin.Forms.Settings.MachineSettings.EnterMachine.EnterMachineForm form3 =new
						TorlaLin.Forms.Settings.MachineSettings.EnterMachine.EnterMachineForm(mainMenuForm, sCurrentExcavatorName, 7, true);
					form3.Visible = true;
					form3.Activate();
                break;
                #endregion

                #region enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
                case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:

					// Same target as GoForward for this origin, with the selected index handed
					// back.
					TorlaLin.Forms.Troubleshooting.SecondExcavatorTestWizard.WrongMeasurementTest1Form form6 =new
						TorlaLin.Forms.Troubleshooting.SecondExcavatorTestWizard.WrongMeasurementTest1Form(mainMenuForm, iSelectedIndexTroubleShoot);
					form6.Visible = true;
					form6.Activate();
                break;
                #endregion

                #region enumClassCreatedBy.Constructor4a_AccessedFromDiggingWarningsFormWizard_NoArticArm
                case enumClassCreatedBy.Constructor4a_AccessedFromDiggingWarningsFormWizard_NoArticArm:
				case enumClassCreatedBy.Constructor4b_AccessedFromDiggingWarningsFormWizard_ArticArm:
					// Same choice as in the regular wizard case, but the Step4a overloads also
					// receive sDiggingWindowToEnter.
					if(newMachineWizard_TemporaryStore.MachineHasArticBoom == true)
					{
						NewMachineWizard_Step4a_TypeArmLengthForm form4a = new NewMachineWizard_Step4a_TypeArmLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false,sDiggingWindowToEnter);
						form4a.Visible = true;
						form4a.Activate();
						
					}	
					else
					{
						NewMachineWizard_Step4a_TypeArmLengthForm form4a = new NewMachineWizard_Step4a_TypeArmLengthForm(mainMenuForm, newMachineWizard_TemporaryStore,sDiggingWindowToEnter);
						form4a.Visible = true;
						form4a.Activate();				
					}
					break;

                #endregion

                #region enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
					{		
						// A fresh DiggingWarningsForm is built from a new
						// CheckExcavatorSettingsOKBeforeDigging result, so it reflects the
						// settings at the moment Cancel is pressed; any exception raised while
						// showing it is ignored.
						TorlaLin.Forms.Digging.DiggingWarningsForm diggingWarningsForm = new 
							TorlaLin.Forms.Digging.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);	
						try
						{
							diggingWarningsForm.Visible=true;
							diggingWarningsForm.Activate();						
						}	
						catch
						{				
		
						}						
					}	
                break;
                #endregion

            }

			// Runs for every origin after the switch, including the path reached from
			// GoForwardFromStart.
			DisposeAndClose();
		}
		#endregion

		#region private void NextButton_Pressed(object sender, EventArgs e)
		/// <summary>
		/// Checks the typed value and hands it on. A zero entry opens ValueCanNotBeZeroForm
		/// instead. Otherwise GoForward builds the next form before the range check and, for wizard
		/// and summary origins, writes the text into the store, so the store already holds the
		/// value even when the warning dialog opens.
		/// </summary>
		private void NextButton_Pressed(object sender, EventArgs e)
		{
			if(calculator.EnteredNumberIsZero == false)
			{
				double dCtrl = ZalriVia_ConvertClass.ToDouble (calculator.Text);
				GoForward();
				// Both checks compare absolute values, so the sign is ignored: with converted
				// bounds of 0 and 1, an entry of 0.8 or -0.8 passes, while 1.5 fails.
				if  ( (System.Math.Abs(dCtrl) <= System.Math.Abs(dMaxValueBeforeWarning)) && (System.Math.Abs(dMinValueBeforeWarning) <= System.Math.Abs(dCtrl)) )
				{
					// In range: the value is saved for single-value origins, the next form is
					// refreshed from current data and shown, and this page closes.
					StoreValuesToBeStored();
					NextForm.UpdateValues();
					NextForm.Visible=true;
					NextForm.Activate();		
					DisposeAndClose();
				}
				else 
				{					
					NextForm.Visible=false;
					// Out of range: the next form stays built but hidden, and
					// ValueCorrectYesNoForm receives this form, the hidden next form and whether
					// the entry was above the maximum. That flag compares the signed value, so
					// with a maximum of 1, an entry of 1.5 gives true while -1.5 gives false.
					ValueCorrectYesNoForm valueCorrectYesNoForm = new ValueCorrectYesNoForm(this, NextForm, dCtrl > dMaxValueBeforeWarning, mainMenuForm);
					valueCorrectYesNoForm.Visible=true;
					valueCorrectYesNoForm.Activate();				
				}			
			}		
			else 
			{
				// This form stays disabled while the zero warning is open; this class itself never
				// enables it again.
				Enabled = false;
				ValueCanNotBeZeroForm valueCanNotBeZeroForm = 
					new ValueCanNotBeZeroForm(this,  mainMenuForm);
				valueCanNotBeZeroForm.Visible = true;
				valueCanNotBeZeroForm.Activate();
			}
			
		}
		#endregion
		
		#region private void GoForward()
		/// <summary>
		/// Marks the direction as forward, then builds NextForm for the current origin without
		/// showing it; wizard and summary origins copy the calculator text into the store first.
		/// Showing the next form and closing this one are left to the callers.
		/// </summary>
		private void GoForward()
		{
			// The null check covers the origins that were given no store.
			if (newMachineWizard_TemporaryStore != null)	{newMachineWizard_TemporaryStore.bGoingBack = false;}
			switch(ClassCreatedBy)
			{

					
                #region enumClassCreatedBy.Constructor1a_Default_NoArticArm,enumClassCreatedBy.Constructor1b_Default_ArticArm:
                case enumClassCreatedBy.Constructor1a_Default_NoArticArm:
				case enumClassCreatedBy.Constructor1b_Default_ArticArm :
				{
					// Written before Step6 is built, so the store handed to it already holds the
					// new value.
					newMachineWizard_TemporaryStore.LengthCtrl = calculator.Text;

					NextForm = new
						NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm(
						mainMenuForm, newMachineWizard_TemporaryStore);
				}
				break;
                #endregion

                #region enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
				{
					newMachineWizard_TemporaryStore.LengthCtrl = calculator.Text;

					NextForm =	new NewMachineWizard_Summary(
						mainMenuForm, newMachineWizard_TemporaryStore, 7);

				}
				break;
                #endregion

                #region enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:

                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm :
				{
					newMachineWizard_TemporaryStore.LengthCtrl = calculator.Text;

					NextForm =	new
						NewMachineWizard_Summary(newMachineWizard_TemporaryStore, 
						sDiggingWindowToEnter, 7,mainMenuForm);
					
				}
				break;
                #endregion

                #region enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
                case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard :
				{
					// The troubleshooting, EnterMachineForm and single-value origins write nothing
					// here; their value is saved by StoreValuesToBeStored once the range check
					// passes.
					NextForm =	new TorlaLin.Forms.Troubleshooting.SecondExcavatorTestWizard.WrongMeasurementTest1Form(mainMenuForm, iSelectedIndexTroubleShoot);
				}
				break;
                #endregion

                #region enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm :

				// The same EnterMachineForm arguments as in GoBack.
				NextForm = new TorlaLin.Forms.Settings.MachineSettings.EnterMachine.EnterMachineForm(mainMenuForm, sCurrentExcavatorName, 7, true);
					break;

                #endregion

                #region enumClassCreatedBy.Constructor4a_AccessedFromDiggingWarningsFormWizard_NoArticArm,enumClassCreatedBy.Constructor4b_AccessedFromDiggingWarningsFormWizard_ArticArm:
                case enumClassCreatedBy.Constructor4a_AccessedFromDiggingWarningsFormWizard_NoArticArm:
				case enumClassCreatedBy.Constructor4b_AccessedFromDiggingWarningsFormWizard_ArticArm :
					{
						newMachineWizard_TemporaryStore.LengthCtrl = calculator.Text;

						NextForm =
							new NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false, sDiggingWindowToEnter);
					
					}
					break;
                #endregion

                #region enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
					{ 
						NextForm =
							new TorlaLin.Forms.Digging.DiggingWarningsForm(mainMenuForm,
							mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);	
						break;
					}
                #endregion

                // Reached only for a ClassCreatedBy value outside the enum members; NextForm then
                // keeps its previous value, which is null on first use.
                default:
					return;
            }



		}
		#endregion

		#region private void DetailsButton_Pressed(object sender, EventArgs e)
		/// <summary>
		/// Disables this form and opens the details page, passing this form and an empty string;
		/// this class itself never enables the form again.
		/// </summary>
		private void DetailsButton_Pressed(object sender, EventArgs e)
		{
			Enabled = false;
			TorlaLin.Forms.Settings.MachineSettings.NewMachineDetails.CtrlLength_DetailsForm ctrlLength_DetailsForm = new
				TorlaLin.Forms.Settings.MachineSettings.NewMachineDetails.CtrlLength_DetailsForm(mainMenuForm, this, "");
			ctrlLength_DetailsForm.Visible = true;
			ctrlLength_DetailsForm.Activate();
		}
		#endregion

		#region public override  void StoreValuesToBeStored()
		/// <summary>
		/// Writes the calculator text through WriteCtrlLength for the three origins that edit a
		/// single value outside the wizard. Wizard and summary origins are not handled here because
		/// GoForward has already put the text in the store. In this class it is called only from
		/// NextButton_Pressed, after the value proves non-zero and within the warning range.
		/// </summary>
		public override  void StoreValuesToBeStored()
		{
			
			switch(ClassCreatedBy)
			{
                #region enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
						// Saved under the name received from EnterMachineForm.
						mainMenuForm.ex.WriteCtrlLength(sCurrentExcavatorName, calculator.Text);
					break;
                #endregion

                #region enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
                case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
					// Saved under the name received from the troubleshooting flow.
					mainMenuForm.ex.WriteCtrlLength(sCurrentExcavatorName, calculator.Text);
                break;
                #endregion

                #region enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
					// This origin has no machine name of its own, so it writes to the name that
					// GetCurrentExcavatorName returns.
					mainMenuForm.ex.WriteCtrlLength(mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);
                break;
                #endregion

            }

		}
		#endregion

















		#region Windows Form Designer generated code


		#region protected override void Dispose( bool disposing )
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose; the base class finishes
			// in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion



		#region private void InitializeComponent()
		/// <summary>
		/// Sets only DPI scaling, scrolling, the client size and the names; all visible content is
		/// created later in code.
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
		#endregion


	}

}
