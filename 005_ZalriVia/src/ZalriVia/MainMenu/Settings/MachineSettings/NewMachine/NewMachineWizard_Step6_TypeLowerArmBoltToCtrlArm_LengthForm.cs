/*
 * Collects one length, from the lower arm bolt to the control arm bolt, through a Calculator, and
 * sends it back along whichever of seven entry routes opened the form. Each constructor records
 * its route in ClassCreatedBy. AddControlsAndCreateObjects then prefills the calculator, draws the
 * picture and labels, and creates the buttons, and every later handler switches on that same
 * route. Next rejects zero, calls GoForward to write the text into the shared
 * NewMachineWizard_TemporaryStore and build the following form, and checks the value against
 * warning bounds. StoreValuesToBeStored then writes to ex for the routes that edit a saved
 * machine. Back sets bGoingBack and GoBack reopens the earlier form. When the bucket sensor sits
 * directly on the bucket, constructors 1 and 4 skip the step in whichever direction bGoingBack
 * shows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using ZalriVia.GraphicClasses;
using System.ComponentModel;
using ZalriVia;
using ZalriViaClasses;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;


namespace ZalriVia.MainMenu.Settings.MachineSettings.NewMachine
{
	
	/// <summary>
	/// Callers construct this form; on leaving, a handler creates, shows and activates the
	/// following form, then DisposeAndClose releases this one.
	/// </summary>
	internal class NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm : ZalriViaForm
	{
		private IContainer components = null;
		private PictureBoxButton CalculatorButton;
		
		/// <summary>
		/// Set by GoForward to the form that follows this step; NextButton_Pressed and
		/// GoForwardFromStart show it, so GoForward must run before either touches it. The local
		/// variables named NextForm in GoBack hide this field and leave it unset.
		/// </summary>
		ZalriViaForm NextForm;
		
		/// <summary>
		/// Warning bounds start as 0 and 1 until AddControlsAndCreateObjects passes both through
		/// Return_Right_MeasUnit. NextButton_Pressed compares absolute values against them, so the
		/// sign of an entry does not change the range test.
		/// </summary>
		private double dMinValueBeforeWarning = 0;
		private double dMaxValueBeforeWarning = 1;
		
		/// <summary>
		/// Shared store that carries answers between wizard steps. Only constructors 1, 2, 22 and 4
		/// set it, so code reached by routes 3, 5 and 6 must cope with it being null, as the checks
		/// in BackButton_Pressed and GoForward do.
		/// </summary>
		NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStore;
		
		/// <summary>
		/// Machine whose saved length is read and written on routes 3 and 6; route 5 fills it from
		/// GetCurrentExcavatorName in AddControlsAndCreateObjects.
		/// </summary>
		string sCurrentExcavatorName;
		
		/// <summary>
		/// AddControlsAndCreateObjects, LabelSettings, NavigationButtonSettings, GoBack, GoForward
		/// and StoreValuesToBeStored all switch on this value, so a new entry route needs a case in
		/// each of them.
		/// </summary>
		enumClassCreatedBy ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;
		
		/// <summary>
		/// One value per constructor. Constructors with similar parameter lists are told apart by a
		/// dummy bool or by parameter order, and the value set here decides where Back and Next
		/// lead.
		/// </summary>
		private enum enumClassCreatedBy
		{
			Constructor1_Default = 0,
			Constructor2_AccessedFromNewMachineWizard_Summary = 1,
			Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm = 2,
			Constructor3_AccessedFromEnterMachineForm = 3,
			Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing = 4,
			Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing = 5,
			Constructor6_AccesedFromTroubleShootWizard = 6,
		};

		
		/// <summary>
		/// Holds the typed length as text. It is created in every AddControlsAndCreateObjects case
		/// and in GoForwardFromStart, and GoForward and StoreValuesToBeStored read it through
		/// calculator.Text.
		/// </summary>
		private Calculator calculator;
		private PictureBoxButton BackButton;
		private PictureBoxButton NextButton;
		private PictureBoxButton DetailsButton;
		
		/// <summary>
		/// Index passed in by the troubleshoot route and handed back unchanged to
		/// WrongMeasurementTest1Form on both Back and Next.
		/// </summary>
		int iSelectedIndexFromTroubleShoot;
		
		/// <summary>
		/// Forwarded unchanged to the summary, step 5, step 7 or DiggingWarningsForm on the digging
		/// routes; this form itself never inspects it.
		/// </summary>
		string sDiggingWindowToEnter;
		
		/// <summary>
		/// Default wizard route. If the stored bucket sensor placement equals
		/// BucketSensorPlacementDirectlyOnBucket, GoForwardFromStart leaves the step at once and no
		/// buttons or drawings are made. Otherwise the normal setup runs.
		/// </summary>
		internal NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming)
        {
			ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;
            InitializeComponent();
			
			//Creating links
			mainMenuForm = mainMenuFormIncoming;
			// Must be assigned before the placement test below, which reads the store.
			newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
			
			if (newMachineWizard_TemporaryStore.BucketSensorPlaceMent == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
			{
				GoForwardFromStart();
			}
			else
			{
				AddControlsAndCreateObjects();
			}
        }
		/// <summary>
		/// Reached from the summary to change this single value. It does no skip check, Next and
		/// Cancel both return to NewMachineWizard_Summary, and the bool only selects this overload
		/// and is never read.
		/// </summary>
		internal NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors)
        {
			ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary;
            InitializeComponent();
			
			//Creating links
			mainMenuForm = mainMenuFormIncoming;
			newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

			AddControlsAndCreateObjects();
        }
		/// <summary>
		/// Like the summary route, but it also carries sDiggingWindowToEnter so the summary it
		/// returns to receives it. Parameter order alone tells this overload apart from the others.
		/// </summary>
		internal NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm(NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, string sDiggingWindowToEnterIncoming, MainMenuForm mainMenuFormIncoming)
        {
			ClassCreatedBy = enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm;
            InitializeComponent();
			
			//Creating links
			mainMenuForm = mainMenuFormIncoming;
			sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
			newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

			AddControlsAndCreateObjects();
        }
		
		/// <summary>
		/// Edits the length of a saved machine named by sCurrentExcavatorName. No store is set, so
		/// the value only reaches ex through StoreValuesToBeStored.
		/// </summary>
		internal NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm(MainMenuForm mainMenuFormIncoming, string sCurrentExcavatorNameIncoming)
        {
			ClassCreatedBy = enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm;
            InitializeComponent();
			
			//Creating links
			mainMenuForm = mainMenuFormIncoming;
			sCurrentExcavatorName = sCurrentExcavatorNameIncoming;
			
			AddControlsAndCreateObjects();
        }
		/// <summary>
		/// Digging-warnings route for a machine with no settings. It runs the full wizard like
		/// constructor 1, with the same bucket-sensor skip, and forwards sDiggingWindowToEnter to
		/// the steps before and after.
		/// </summary>
		internal NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)
        {
			ClassCreatedBy = enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing;
            InitializeComponent();
			
			//Creating links
			mainMenuForm = mainMenuFormIncoming;
			sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
			newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
			if (newMachineWizard_TemporaryStore.BucketSensorPlaceMent == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
			{
				GoForwardFromStart();
			}
			else
			{
				AddControlsAndCreateObjects();
			}
        }
		/// <summary>
		/// Digging-warnings route for one missing value. No store and no machine name are passed:
		/// AddControlsAndCreateObjects fetches the current machine name, and Next writes the value
		/// and returns to DiggingWarningsForm.
		/// </summary>
		internal NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm(MainMenuForm mainMenuFormIncoming, bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)
        {
			ClassCreatedBy = enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing;
            InitializeComponent();
			
			//Creating links
			mainMenuForm = mainMenuFormIncoming;
			sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
			
			AddControlsAndCreateObjects();
        }

		/// <summary>
		/// Troubleshoot route. Like the saved-machine route, it prefills from and writes to the
		/// named machine, and both Back and Next open WrongMeasurementTest1Form with the same
		/// selected index.
		/// </summary>
		internal NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm(MainMenuForm mainMenuFormIncoming, int iSelectedIndexIncoming, string sCurrentExcavatorNameIncoming)
        {
			ClassCreatedBy = enumClassCreatedBy.Constructor6_AccesedFromTroubleShootWizard;
            InitializeComponent();
			
			//Creating links
			mainMenuForm = mainMenuFormIncoming;
			iSelectedIndexFromTroubleShoot = iSelectedIndexIncoming;
			sCurrentExcavatorName = sCurrentExcavatorNameIncoming;
			AddControlsAndCreateObjects();
        }

		/// <summary>
		/// Builds the calculator, standard window settings, buttons and picture for the route in
		/// ClassCreatedBy, and then LabelSettings draws the text once the switch has finished.
		/// </summary>
		internal override void AddControlsAndCreateObjects()
		{
			try
			{
				// Converts the two bounds to the current measurement unit before any comparison.
				// The float cast limits them to single precision.
				dMaxValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMaxValueBeforeWarning);
				dMinValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMinValueBeforeWarning);
				switch (ClassCreatedBy)
				{
					case enumClassCreatedBy.Constructor1_Default:
						// Prefills the calculator from the store, so reopening this step shows the
						// length entered earlier.
						calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
						calculator.Text = newMachineWizard_TemporaryStore.LengthLowerArmBoltToCtrlArm;
						
						mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
						NavigationButtonSettings();
						LengthIllustrationPBSettings();
						break;
					case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
						calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
						
						calculator.Text = newMachineWizard_TemporaryStore.LengthLowerArmBoltToCtrlArm;
						
						mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
						NavigationButtonSettings();
						LengthIllustrationPBSettings();
						break;
					case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
						calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
						calculator.Text = newMachineWizard_TemporaryStore.LengthLowerArmBoltToCtrlArm;
						
						mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
						NavigationButtonSettings();
						LengthIllustrationPBSettings();
						break;
					case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
						calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
						// Only a saved length above 0 is shown, so a zero or missing value leaves
						// the calculator at its initial text instead of displaying 0. The value is
						// read a second time to format it.
						if (mainMenuForm.ex.ReadLowerArmBoltToCtrlArm_Length(sCurrentExcavatorName)>0)
						{
							calculator.Text = mainMenuForm.ex.ReadLowerArmBoltToCtrlArm_Length(sCurrentExcavatorName).ToString();
						}
						
						mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
						NavigationButtonSettings();
						LengthIllustrationPBSettings();
						break;
					case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
						calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
						calculator.Text = newMachineWizard_TemporaryStore.LengthLowerArmBoltToCtrlArm;
						
						mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
						NavigationButtonSettings();
						LengthIllustrationPBSettings();
						break;
					case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
						// This route gets no machine name from its caller, so the current one is
						// taken here; the calculator is not prefilled.
						sCurrentExcavatorName = mainMenuForm.ex.GetCurrentExcavatorName;
						calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
						
						mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
						NavigationButtonSettings();
						LengthIllustrationPBSettings();
						break;
					case enumClassCreatedBy.Constructor6_AccesedFromTroubleShootWizard:
						calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
						// Same prefill rule as the saved-machine route: only a saved length above
						// 0 is shown.
						if (mainMenuForm.ex.ReadLowerArmBoltToCtrlArm_Length(sCurrentExcavatorName)>0)
						{
							calculator.Text = mainMenuForm.ex.ReadLowerArmBoltToCtrlArm_Length(sCurrentExcavatorName).ToString();
						}
						
						mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
						NavigationButtonSettings();
						LengthIllustrationPBSettings();
						break;
				}
				LabelSettings();
			}
			catch (System.OutOfMemoryException ex)
			{
				// On OutOfMemoryException the code shows two message boxes and disposes the drawn
				// picture and any buttons already made. It then forces a full garbage collection,
				// waits for finalizers and runs the whole setup again from the top.
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() ="+GC.GetTotalMemory(false));

				PictureBox_ZalriViaForm.Dispose();
				if (BackButton != null) {BackButton.Dispose();}
				if (NextButton != null) {NextButton.Dispose();}
				if (DetailsButton != null) {DetailsButton.Dispose();}
				GC.Collect();
				GC.WaitForPendingFinalizers();
				ex.ToString();
				AddControlsAndCreateObjects();
			}
		}
		
		/// <summary>
		/// Releases the picture, calculator and buttons, detaches the Pressed handlers, then hands
		/// the form to UseFulDisposeMethods.CloseAndDispose. Each step checks for null because the
		/// skip path through GoForwardFromStart reaches here without any buttons created.
		/// </summary>
		internal override void DisposeAndClose()
		{
			if (PictureBox_ZalriViaForm != null) {PictureBox_ZalriViaForm.Dispose();}
			if (calculator != null) {calculator.Dispose();}
			if (BackButton != null) {BackButton.Dispose();}
			if (NextButton != null) {NextButton.Dispose();}
			if (DetailsButton != null) {DetailsButton.Dispose();}

			if (CalculatorButton != null) {CalculatorButton.Pressed -= new System.EventHandler(this.CalculatorButton_Pressed);}
			if (BackButton != null) {this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);}
			if (NextButton != null) {NextButton.Pressed -= new System.EventHandler(this.NextButton_Pressed);}
			if (DetailsButton != null) {DetailsButton.Pressed -= new System.EventHandler(this.DetailsButton_Pressed);}
			
			if (BackButton != null) {BackButton.Pressed -= new EventHandler(BackButton_Pressed);}
			if (NextButton != null) {NextButton.Pressed -= new EventHandler(NextButton_Pressed);}
			if (DetailsButton != null) {DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed);}


			if (CalculatorButton != null) {CalculatorButton.Dispose();}
			if (PictureBox_ZalriViaForm != null) {PictureBox_ZalriViaForm.Dispose();}
			if (calculator != null) {calculator.Dispose();}
			if (BackButton != null) {BackButton.Dispose();}
			if (NextButton != null) {NextButton.Dispose();}
			if (DetailsButton != null) {DetailsButton.Dispose();}
			UseFulDisposeMethods.CloseAndDispose(this);
		}
		
		/// <summary>
		/// Draws the picture next to the calculator. Harvesters get a marked copy of the first body
		/// part image; other machines get the stock bolt-to-bolt picture unchanged.
		/// </summary>
		private void LengthIllustrationPBSettings()
		{
			if (UsefulBoolMethods.IsHarvester(mainMenuForm.gpsOrRegularModeEnum))
			{
				Bitmap HarvesterPath = CalriLio.PNGImageNamed.HarvesterFirstBodyPart();
				
				Graphics g = System.Drawing.Graphics.FromImage(HarvesterPath);

				
				// Two points 25 pixels apart vertically at x 155; the red arrow runs between y 125
				// and y 150.
				Point PointIllustration2 = new System.Drawing.Point(155,150);
				Point PointIllustration1 = new System.Drawing.Point(155,125);


				mainMenuForm.gmc.graphBitmapMet.DrawRedArrow(PointIllustration1, PointIllustration2, g);
				Pen DrawingPen = new Pen(Color.Red, 2);
				
				// Horizontal guide lines at y 150 and y 125 bracket the arrow ends, each running
				// from x 105 (155 − 50) to x 305 (155 + 150).
				g.DrawLine(DrawingPen, PointIllustration2.X - 50, PointIllustration2.Y, PointIllustration2.X + 150, PointIllustration2.Y);
				g.DrawLine(DrawingPen, PointIllustration2.X - 50, PointIllustration1.Y, PointIllustration2.X + 150, PointIllustration1.Y);
				mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(HarvesterPath, Graphics_ZalriViaForm);
				// The bitmap and its Graphics are disposed straight after DrawCalculatorPicture,
				// so that call must be finished with the image by the time it returns.
				HarvesterPath.Dispose();
				g.Dispose();
			}
			else
			{
				mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(CalriLio.PNGImageNamed.LowerArmBoltToContBolt_BothBolts_540x395(), Graphics_ZalriViaForm);
			}
		}
		/// <summary>
		/// Draws the machine mode text at the form's top-left offset and a step counter only for
		/// the full-wizard routes 1 and 4. It then draws the instruction text below the tracking
		/// label.
		/// </summary>
		private void LabelSettings()
		{
			switch (ClassCreatedBy)
			{	
				case enumClassCreatedBy.Constructor1_Default:
					Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
					// The counter follows the articulated flags: neither set gives 6/11, exactly
					// one gives 7/12, and both give 8/13. Each flag that is set raises both
					// numbers by one.
					if (newMachineWizard_TemporaryStore.MachineHasArticBoom == false && newMachineWizard_TemporaryStore.MachineHasArticArm == false)
					{
						// The counter is right-aligned by subtracting the scaled side distance
						// plus label width from the screen width; the top offset is used unscaled.
						Graphics_ZalriViaForm.DrawString("6/11", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
					}
					else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == true && newMachineWizard_TemporaryStore.MachineHasArticArm == false)
					{
						Graphics_ZalriViaForm.DrawString("7/12", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
					}
					else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == false && newMachineWizard_TemporaryStore.MachineHasArticArm == true)
					{
						Graphics_ZalriViaForm.DrawString("7/12", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
					}
					else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == true && newMachineWizard_TemporaryStore.MachineHasArticArm == true)
					{
						Graphics_ZalriViaForm.DrawString("8/13", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
					}
					break;
				// The summary, saved-machine, single-value and troubleshoot routes draw only the
				// mode text, with no step counter.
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
					
					if (newMachineWizard_TemporaryStore.MachineHasArticBoom == false && newMachineWizard_TemporaryStore.MachineHasArticArm == false)
					{
						Graphics_ZalriViaForm.DrawString("6/11", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
					}
					else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == true && newMachineWizard_TemporaryStore.MachineHasArticArm == false)
					{
						Graphics_ZalriViaForm.DrawString("7/12", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
					}
					else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == false && newMachineWizard_TemporaryStore.MachineHasArticArm == true)
					{
						Graphics_ZalriViaForm.DrawString("7/12", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
					}
					else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == true && newMachineWizard_TemporaryStore.MachineHasArticArm == true)
					{
						Graphics_ZalriViaForm.DrawString("8/13", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
					}
					break;
				case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
					Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
					break;
				case enumClassCreatedBy.Constructor6_AccesedFromTroubleShootWizard:
					Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
					break;
			}
			// Harvesters get the Machine_LengthBoomOff_Y instruction and other machines get
			// Machine_LengthLowerArmBoltToCtrlArm, matching the picture chosen in
			// LengthIllustrationPBSettings. The rectangle's top is the tracking label's height
			// plus its top distance plus the gap, and the whole rectangle is then scaled to the
			// screen.
			if (UsefulBoolMethods.IsHarvester(mainMenuForm.gpsOrRegularModeEnum))
			{
				
				Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y,
			                                 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
			                                 SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
					mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
					mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
					mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
					mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
			}
			else
			{
				Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_LengthLowerArmBoltToCtrlArm,
			                                 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
			                                 SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
					mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
					mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
					mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
					mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
			}
		}
		
		/// <summary>
		/// The calculator button is made on every route. The other three buttons depend on whether
		/// the form runs inside the wizard or edits a single value.
		/// </summary>
		private void NavigationButtonSettings()
		{
			CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm,this);
			CalculatorButton.Pressed += new System.EventHandler(this.CalculatorButton_Pressed);
			
			switch (ClassCreatedBy)
			{	
				// Full-wizard routes get Back and Next, and Next leads on to step 7.
				case enumClassCreatedBy.Constructor1_Default:
				case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
					BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm,this);
					this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);
					
					NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm,this);
					NextButton.Pressed += new System.EventHandler(this.NextButton_Pressed);
					DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm,this);
					DetailsButton.Pressed += new System.EventHandler(this.DetailsButton_Pressed);
					break;
				// Single-value routes get Cancel and Save in the same BackButton and NextButton
				// fields, so one pair of handlers serves both button sets.
				case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
				case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
				case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
				case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
				case enumClassCreatedBy.Constructor6_AccesedFromTroubleShootWizard:
					BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm,this);
					this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);
					
					NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm,this, GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
					NextButton.Pressed += new System.EventHandler(this.NextButton_Pressed);
					DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm,this);
					DetailsButton.Pressed += new System.EventHandler(this.DetailsButton_Pressed);
					break;
			}
			
		}
		
		/// <summary>
		/// Sets bGoingBack before leaving, so a form that skips itself through GoForwardFromStart
		/// keeps moving back rather than forward. Routes without a store do not set the flag.
		/// </summary>
		private void BackButton_Pressed(object sender, System.EventArgs e)
		{
			if (newMachineWizard_TemporaryStore != null) {newMachineWizard_TemporaryStore.bGoingBack = true;}
			
			GoBack();
		}
		
		private void CalculatorButton_Pressed(object sender, System.EventArgs e)
		{
			// Disables this form before handing it and the calculator to StartCentimterCalculator.
			this.Enabled = false;
			mainMenuForm.StartCentimterCalculator(this, calculator);
		}
		
		/// <summary>
		/// Opens the form this step was entered from, chosen by route, then disposes this one. Back
		/// stores nothing, so text typed here is not kept, while the store keeps what it held
		/// before.
		/// </summary>
		private void GoBack()
		{
			switch (ClassCreatedBy)
			{	
				case enumClassCreatedBy.Constructor1_Default:
					// Step 5 comes before this step with or without an articulated arm.
					{
						// Declared inside its own block, so this local hides the NextForm field.
						NewMachineWizard_Step5_TypeCtrlLengthForm NextForm = new NewMachineWizard_Step5_TypeCtrlLengthForm(mainMenuForm, newMachineWizard_TemporaryStore);
						
						// Any exception from Visible or Activate is swallowed here, so
						// DisposeAndClose below still runs.
						try
						{
							NextForm.Visible = true; NextForm.Activate();
						} catch {}
					}
					break;
				case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
					// Passes the same number 8 that GoForward uses, so Cancel and Save both land
					// on the same summary view.
					NewMachineWizard_Summary nextForm2 = new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, 8);
					nextForm2.Visible = true;
					nextForm2.Activate();
					break;
				case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
					NewMachineWizard_Summary nextForm22 = new NewMachineWizard_Summary(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, 8, mainMenuForm);
					nextForm22.Visible = true;
					nextForm22.Activate();
					break;
				case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
					ZalriVia.MainMenu.Settings.MachineSettings.EnterMachine.EnterMachineForm nextFormDP = new ZalriVia.MainMenu.Settings.MachineSettings.EnterMachine.EnterMachineForm(mainMenuForm, sCurrentExcavatorName, 8, true);
					nextFormDP.Visible = true;
					nextFormDP.Activate();
					break;
				case enumClassCreatedBy.Constructor6_AccesedFromTroubleShootWizard:
					ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ExcavatorTest2Wizard.WrongMeasurementTest1Form nextFormTS = new ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ExcavatorTest2Wizard.WrongMeasurementTest1Form(mainMenuForm, iSelectedIndexFromTroubleShoot);
					nextFormTS.Visible = true;
					nextFormTS.Activate();
					break;
				case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
					{
						NewMachineWizard_Step5_TypeCtrlLengthForm NextForm = new NewMachineWizard_Step5_TypeCtrlLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, sDiggingWindowToEnter);
						
						NextForm.Visible = true; NextForm.Activate();
					}
					break;
				case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
					// Builds a new DiggingWarningsForm from a new
					// CheckExcavatorSettingsOKBeforeDigging result instead of reusing an earlier
					// one.
					DiggingWarningsForm diggingWarningsForm = new ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
					try
					{
						diggingWarningsForm.Visible = true;
						diggingWarningsForm.Activate();
					} catch {}
					break;
			}
			DisposeAndClose();
		}
		
		/// <summary>
		/// Rejects a zero entry; otherwise it builds the next form through GoForward and tests the
		/// value against the warning bounds. Example, if the bounds stay 0 and 1 after conversion:
		/// 0.8 passes both tests and is stored, while 1.5 and −1.5 both fail the upper test.
		/// </summary>
		private void NextButton_Pressed(object sender, System.EventArgs e)
		{
			if(!calculator.EnteredNumberIsZero)
			{
				double dValue = ZalriViaClasses.ZalriVia_ConvertClass.ToDouble(calculator.Text);
				
				
				// GoForward runs before the range test, so on store routes the typed text is
				// already in the store and NextForm exists even when the value is then questioned.
				GoForward();
				if (Math.Abs(dValue) <= Math.Abs(dMaxValueBeforeWarning) && Math.Abs(dMinValueBeforeWarning) <= Math.Abs(dValue))
				{
					// In range: writes the value where the route needs it, refreshes the next form
					// with UpdateValues, shows it and closes this one.
					StoreValuesToBeStored();
					NextForm.UpdateValues();
					NextForm.Visible = true;
					NextForm.Activate();
					
					DisposeAndClose();
				}
				else
				{
					// Out of range: the next form stays hidden, and ValueCorrectYesNoForm receives
					// this form, that hidden form and whether the value lies above the upper
					// bound. For 1.5 the flag is true; for −1.5 it is false even though the
					// absolute value is too large.
					NextForm.Visible = false;

					ValueCorrectYesNoForm valueCorrectYesNoForm = new ValueCorrectYesNoForm(this, NextForm, (dValue > dMaxValueBeforeWarning), mainMenuForm);
					
					valueCorrectYesNoForm.Visible = true;
					valueCorrectYesNoForm.Activate();
				}
			}
			else
			{
				// Zero entry: this form is disabled and handed to ValueCanNotBeZeroForm, and
				// nothing is stored or built.
				this.Enabled = false;
				ValueCanNotBeZeroForm valueCanNotBeZeroForm = new ValueCanNotBeZeroForm(this, mainMenuForm);
				valueCanNotBeZeroForm.Visible = true;
				valueCanNotBeZeroForm.Activate();
			}
		}
		
		
		
		
		/// <summary>
		/// Reached only from constructors 1 and 4, before any controls exist. A calculator is still
		/// created because GoForward reads calculator.Text, and the direction follows bGoingBack,
		/// so a wizard moving backwards passes this step the same way.
		/// </summary>
		private void GoForwardFromStart()
		{
			calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
			
			if (newMachineWizard_TemporaryStore.bGoingBack)
			{
				GoBack();
			}
			else
			{
				GoForward();
				try
				{
					// An ObjectDisposedException from showing the next form is ignored, so
					// DisposeAndClose still runs.
					NextForm.Visible = true; NextForm.Activate();
				} catch (ObjectDisposedException ex)
				{ex.ToString();}
				DisposeAndClose();
			}
		}
		/// <summary>
		/// Clears bGoingBack, then per route writes the entered text into the store where one is
		/// used and sets NextForm. Every store route also records that the length is not negative.
		/// </summary>
		private void GoForward()
		{
			if (newMachineWizard_TemporaryStore != null) {newMachineWizard_TemporaryStore.bGoingBack = false;}
			
			switch (ClassCreatedBy)
			{	
				case enumClassCreatedBy.Constructor1_Default:
					newMachineWizard_TemporaryStore.LengthLowerArmBoltToCtrlArm = calculator.Text;
					newMachineWizard_TemporaryStore.LengthLowerArmBoltToCtrlArm_IsNegative = false;
					NextForm = new NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm(mainMenuForm, newMachineWizard_TemporaryStore);
					break;
				case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
					newMachineWizard_TemporaryStore.LengthLowerArmBoltToCtrlArm = calculator.Text;
					newMachineWizard_TemporaryStore.LengthLowerArmBoltToCtrlArm_IsNegative = false;
					NextForm = new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, 8);
					break;
				case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
					newMachineWizard_TemporaryStore.LengthLowerArmBoltToCtrlArm = calculator.Text;
					newMachineWizard_TemporaryStore.LengthLowerArmBoltToCtrlArm_IsNegative = false;
					NextForm = new NewMachineWizard_Summary(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, 8, mainMenuForm);
					break;
				// The saved-machine, troubleshoot and single-value routes leave the store alone;
				// their value reaches ex only through StoreValuesToBeStored.
				case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
					NextForm = new ZalriVia.MainMenu.Settings.MachineSettings.EnterMachine.EnterMachineForm(mainMenuForm, sCurrentExcavatorName, 8, true);
					break;
				case enumClassCreatedBy.Constructor6_AccesedFromTroubleShootWizard:
					NextForm = new ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ExcavatorTest2Wizard.WrongMeasurementTest1Form(mainMenuForm, iSelectedIndexFromTroubleShoot);
					break;
				case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
					newMachineWizard_TemporaryStore.LengthLowerArmBoltToCtrlArm = calculator.Text;
					newMachineWizard_TemporaryStore.LengthLowerArmBoltToCtrlArm_IsNegative = false;
					NextForm = new NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false, sDiggingWindowToEnter);
					break;
				case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
					// Built here, before NextButton_Pressed calls StoreValuesToBeStored, so
					// CheckExcavatorSettingsOKBeforeDigging is evaluated before the new length is
					// written; UpdateValues is called on it after the write.
					NextForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
					break;
			}
		}
		
		/// <summary>
		/// Disables this form and opens the lower-arm details form, passing this form and an empty
		/// string.
		/// </summary>
		private void DetailsButton_Pressed(object sender, System.EventArgs e)
		{
			this.Enabled = false;
			ZalriVia.MainMenu.Settings.MachineSettings.NewMachineDetails.LowerArmBoltToCtrlArm_DetailsForm lowerArmBoltToCtrlArm_DetailsFormFormSummary = new ZalriVia.MainMenu.Settings.MachineSettings.NewMachineDetails.LowerArmBoltToCtrlArm_DetailsForm(mainMenuForm, this, "");
			lowerArmBoltToCtrlArm_DetailsFormFormSummary.Activate();
			lowerArmBoltToCtrlArm_DetailsFormFormSummary.Visible = true;
		}
		
		#region Disposing
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Releases only the designer container; controls built at run time are released by
			// DisposeAndClose.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}
		#endregion
		#region " Windows Form Designer generated code "

		/// <summary>
		/// Sets DPI auto scaling at 96 and a 638 by 455 client area; everything visible is drawn
		/// later by AddControlsAndCreateObjects.
		/// </summary>
		private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// NewMachineWizard_Step6_TypeUpperArmBoltToCtrlArm_LengthForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "NewMachineWizard_Step6_TypeUpperArmBoltToCtrlArm_LengthForm";
			this.Text = "NewMachineWizard_Step6_TypeUpperArmBoltToCtrlArm_LengthForm";
			this.ResumeLayout(false);
		}
		#endregion

		#region Saving
			/// <summary>
			/// Writes the value to ex only for routes that edit a saved machine. Routes 3 and 6 use
			/// sCurrentExcavatorName, route 5 asks for the current machine name at write time, and
			/// route 4 has an empty case. Routes 1, 2 and 22 have no case and rely on the store
			/// write in GoForward.
			/// </summary>
			internal override void StoreValuesToBeStored()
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
					
						mainMenuForm.ex.WriteLowerArmBoltToCtrlArm_Length(mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);
						break;
					case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
						break;
				}
			}
			#endregion
	} // ...class
} // Namespace
