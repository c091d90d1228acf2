/*
 * Shows a one-column list of bucket types (regular, tilt, drill) and saves the user's choice,
 * either into a shared new-bucket wizard store or straight to storage for an existing bucket. Each
 * of the five constructors records its entry path in ClassCreatedBy, copies its inputs into fields
 * and then calls AddControlsAndCreateObjects. That method applies the window settings, creates the
 * navigation buttons, draws the mode label and fills the list. ClassCreatedBy then decides which
 * buttons appear, which row starts selected, where the Next choice is written, which form follows
 * Next and which form Back reopens.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using ZalriVia;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms;
using TorlaLin.Forms.Settings.BucketSettings.NewBucket;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.Settings.BucketSettings.NewBucket
{
	internal class TypeOfBucketForm : TorlaLin.Forms.ZalriViaForm
	{
		/// <summary>
		/// Row indexes map to TypeOfBucketEnum in both directions: 0 is Regular, 1 is tilt and 2 is
		/// drill. Reading and writing the type depend on that order, so rows must not be reordered.
		/// </summary>
		private TorlaLin.DrawingClasses.GraphicClasses.OneColumnListBox BucketSensorPlacementListBox;		
		private TorlaLin.Controls.PictureBoxButton BackButton;
		private TorlaLin.Controls.PictureBoxButton NextButton;
		private TorlaLin.Controls.PictureBoxButton DetailsButton;
		/// <summary>
		/// Shared wizard state that is passed on to the following forms. It stays null when
		/// constructor 3 builds the form, so that path reads and writes the bucket type through
		/// mainMenuForm.ex instead.
		/// </summary>
		private NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStore;
		/// <summary>
		/// Selection index received from EnterBucketForm. It is only carried along and handed back
		/// when that form is rebuilt.
		/// </summary>
		private int iAvailableBucketsListBoxSelectedIndex = 0;
		private string sExcavatorOwningBucket;
		private string sBucketName;
		/// <summary>
		/// Form to continue with after Next, picked per entry path. It is passed to
		/// TellThingsHaveBeenChosenForm rather than shown by this form.
		/// </summary>
		private TorlaLin.Forms.ZalriViaForm NextForm;		
		/// <summary>
		/// Second index received from EnterBucketForm and passed back to it unchanged.
		/// </summary>
		private int iSelectedIndexEnterBucketForm = 0;
		
		/// <summary>
		/// Records which constructor built the form. Every later switch in the class branches on
		/// this value, so a new entry path needs a case in each switch.
		/// </summary>
		private enum enumClassCreatedBy { Constructor1_Default, Constructor2_AccessedFromNewBucketWizard_SummaryLengths, Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm, Constructor3_AccessedFromEnterBucketForm, Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing };		
		private enumClassCreatedBy ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;


		// Default Constructor
		internal TypeOfBucketForm(MainMenuForm mainMenuFormIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming) 
		{
			// Must be set before AddControlsAndCreateObjects, because the button, label and list
			// setup all read ClassCreatedBy.
			ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
			// The owning machine name and bucket name come from the store here, whereas
			// constructor 3 receives them as arguments.
			sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
			sBucketName = newBucketWizard_TemporaryStore.BucketName;
			AddControlsAndCreateObjects();
		}// End TypeOfBucketForm Constructor1_Default


		
		// Constructor called from SummaryLengthForm during new bucket wizard.
		// TypeOfBucketForm is called to give the user a chance to go back and select a different type of bucket.
		// This means the excavator configuration would need to be altered.
		internal TypeOfBucketForm(MainMenuForm mainMenuFormIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors) 
		{
			ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths;
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
			sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
			sBucketName = newBucketWizard_TemporaryStore.BucketName;
			AddControlsAndCreateObjects();
		}// End TypeOfBucketForm Constructor2_AccessedFromNewBucketWizard_SummaryLengths



		// Constructor called from SummaryLengthForm during new bucket wizard via DiggingWarningsForm.
		// TypeOfBucketForm is called to give the user a chance to go back and select a different type of bucket.
		// This means the excavator configuration would need to be altered.
		internal TypeOfBucketForm(NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, string sDiggingWindowToEnterIncoming, MainMenuForm mainMenuFormIncoming) 
		{
			// The digging-window string is accepted only so this overload's signature differs from
			// the others; the body does not read it.
			ClassCreatedBy = enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm;
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
			sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
			sBucketName = newBucketWizard_TemporaryStore.BucketName;
			AddControlsAndCreateObjects();
		}// End TypeOfBucketForm Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm



		// Constructor 3 accessed from EnterBucketForm
		internal TypeOfBucketForm(MainMenuForm mainMenuFormIncoming, string sExcavatorOwningBucketIncoming, string sBucketNameIncoming, int iAvailableBucketsListBoxSelectedIndexIncoming, int iSelectedIndexEnterBucketFormIncoming) 		
		{
			// No wizard store is passed on this path, so newBucketWizard_TemporaryStore stays
			// null. The bucket type is therefore loaded and saved by bucket name.
			ClassCreatedBy = enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm;
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			// Both EnterBucketForm indexes are kept so that Back and Next can rebuild that form in
			// its previous state.
			iSelectedIndexEnterBucketForm = iSelectedIndexEnterBucketFormIncoming;
			sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
			sBucketName = sBucketNameIncoming;
			iAvailableBucketsListBoxSelectedIndex = iAvailableBucketsListBoxSelectedIndexIncoming;
			AddControlsAndCreateObjects();
		}// End TypeOfBucketForm Constructor3_AccessedFromEnterBucketForm


		// Constructor 4 accessed from DiggingWarningsForm.CheckEsdLineError
		internal TypeOfBucketForm(MainMenuForm mainMenuFormIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming) 
		{
			// The dummy bool and string give this overload a distinct signature from constructors
			// 2 and 22.
			ClassCreatedBy = enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing;
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
			sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
			sBucketName = newBucketWizard_TemporaryStore.BucketName;
			AddControlsAndCreateObjects();
		}// End TypeOfBucketForm Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing



		// Declare all the settings for this screen
		private void LabelSettings()
		{
			// All five cases draw the same label, so only an unlisted enum value (the default
			// branch) leaves it undrawn.
			switch (ClassCreatedBy)
			{
				default:
					break;
				case enumClassCreatedBy.Constructor1_Default:
					// Draws the current machine mode text with a screen-scaled font. Its position
					// is the form's Location offset by the tracking-label distances from the side
					// and top.
					Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
					break;
				case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
					Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),  new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
					break;
				case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
					Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),  new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
					break;
				case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
					Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
					break;
				case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
					Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
					break;
			}//End switch(ClassCreatedBy)
		}// End LabelSettings




		public override void AddControlsAndCreateObjects()
		{
			// Window settings are applied first, because the buttons, label and list are placed
			// relative to the form that this call sets up.
			try
			{
				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
				NavigationButtonSettings();
				LabelSettings();
				BucketSensorPlacementListBoxSettings();
			}//End try
			
			catch (OutOfMemoryException ex)
			{
				// On an out-of-memory failure, the picture box and the Back and Next buttons are
				// disposed, garbage collection and pending finalizers are forced, and the whole
				// setup then starts again in a nested call. Any further failure is handled the
				// same way one level deeper.
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
				this.PictureBox_ZalriViaForm.Dispose();
				if (BackButton != null) { BackButton.Dispose(); }
				if (NextButton != null) { NextButton.Dispose(); }
				GC.Collect();
				GC.WaitForPendingFinalizers();
				string str = ex.ToString();
				AddControlsAndCreateObjects();
			}//End catch
		}// End AddControlsAndCreateObjects



		#region Navigation Buttons
		// ----------------------------------------------------------------------------------------------------------
		// NavigationButtonSettings
		// ----------------------------------------------------------------------------------------------------------
		private void NavigationButtonSettings()
		{
			// Back Button
			Rectangle rectBackButton = new Rectangle(base.Location.X+mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide, Location.Y+mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight-mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,mainMenuForm.graphicParameters.MenuBackButtonWidth,mainMenuForm.graphicParameters.MenuBackButtonHeight);
			
			// OK Button
			Rectangle rectOKButton = new Rectangle(base.Location.X+mainMenuForm.graphicParameters.MenuWindowSizeGet.Width-mainMenuForm.graphicParameters.SelectButtonWidth-mainMenuForm.graphicParameters.SelectButtonDistanceFromSide, base.Location.Y+mainMenuForm.graphicParameters.MenuWindowSizeGet.Height-mainMenuForm.graphicParameters.SelectButtonHeight-mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);

			// Details Button
			Rectangle rectDetailsButton = new Rectangle(rectOKButton.X - 140, rectOKButton.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);


			// Wizard paths 1 and 4 get the wizard Back and Next buttons. Paths 2, 22 and 3 get
			// Cancel and Use buttons instead. Every listed path wires the same three handlers.
			switch (ClassCreatedBy)
			{
				default:
					break;
				case enumClassCreatedBy.Constructor1_Default:
					// Create Back Button
					BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
					BackButton.Pressed += new EventHandler(BackButton_Pressed);
					// Create OK Button
					NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm,this);
					NextButton.Pressed += new EventHandler(NextButton_Pressed);	
					// Create Details Button
					DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
					DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);	
					// The Details button is created and wired but kept hidden, so its handler only
					// runs if something makes the button visible.
					DetailsButton.Visible = false;
					break;
				case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
				case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
				case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
					// Create Back Button
					BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm,this);
					BackButton.Pressed += new EventHandler(BackButton_Pressed);
					// Create OK Button
					NextButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
					NextButton.Pressed += new EventHandler(NextButton_Pressed);	
					// Create Details Button
					DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
					DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);	
					DetailsButton.Visible = false;
					break;
				case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
					// Create Back Button
					BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
					BackButton.Pressed += new EventHandler(BackButton_Pressed);
					// Create OK Button
					NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm,this);
					NextButton.Pressed += new EventHandler(NextButton_Pressed);	
					// Create Details Button
					DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
					DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);	
					DetailsButton.Visible = false;
					break;
			}//End switch(ClassCreatedBy)
		}
		#endregion Navigation Buttons




		#region OneColumnListBox
		private void BucketSensorPlacementListBoxSettings()
		{
			
			// The list takes its title and the text for an empty list from the shared string
			// table.
			BucketSensorPlacementListBox = new TorlaLin.DrawingClasses.GraphicClasses.OneColumnListBox(this, mainMenuForm.allTextStrings.Bucket_TypeOfBucketList, mainMenuForm.allTextStrings.Bucket_NoBucketsText, mainMenuForm);	
			// Regular is added first on every machine, which puts it at index 0.
			BucketSensorPlacementListBox.AddItem((mainMenuForm.allTextStrings.Bucket_BucketTypeRegular));
			// On a doser with its antenna on the roof, only Regular is offered. An excavator adds
			// tilt at 1 and drill at 2, and a wheel loader adds tilt at 1. Any other machine also
			// gets only Regular.
			if(!UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum))
			{
				if(UsefulBoolMethods.IsExcavator(mainMenuForm.gpsOrRegularModeEnum))
                {                    
					BucketSensorPlacementListBox.AddItem((mainMenuForm.allTextStrings.Bucket_BucketTypeTilt));
					BucketSensorPlacementListBox.AddItem((mainMenuForm.allTextStrings.Bucket_BucketTypeDrill));    
				}//End if(UsefulBoolMethods.IsExcavator(mainMenuForm.gpsOrRegularModeEnum))

                else if (UsefulBoolMethods.IsWheelLoader(mainMenuForm.gpsOrRegularModeEnum))
                {
					BucketSensorPlacementListBox.AddItem((mainMenuForm.allTextStrings.Bucket_BucketTypeTilt));
                }//End else if (UsefulBoolMethods.IsWheelLoader(mainMenuForm.gpsOrRegularModeEnum))
			}//End if(!UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum))

			switch(ClassCreatedBy)
			{
				// For an existing bucket, CheckRightBox reads the stored type into ChosenItem, and
				// that value then becomes the visible selection.
				case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
					CheckRightBox();
					BucketSensorPlacementListBox.SelectedIndex = BucketSensorPlacementListBox.ChosenItem;
					break;
				default:
					// Wizard paths preselect the store's current type, so returning to this form
					// keeps the earlier choice; for example, tilt selects row 1. Any other enum
					// value leaves the list's own default selection in place.
					switch(newBucketWizard_TemporaryStore.BucketType)
					{
						case TypeOfBucketEnum.Regular:
							BucketSensorPlacementListBox.SelectedIndex = 0;
							break;
						case TypeOfBucketEnum.tilt:
							BucketSensorPlacementListBox.SelectedIndex = 1;
							break;
						case TypeOfBucketEnum.drill:
							BucketSensorPlacementListBox.SelectedIndex = 2;
							break;
					}//End switch(newBucketWizard_TemporaryStore.BucketType)
					break;
			}//End switch(ClassCreatedBy)
		}// End BucketSensorPlacementListBoxSettings
		#endregion OneColumnListBox




		#region Buttons
		private void NextButton_Pressed(object sender, EventArgs e)
		{
			// The store is null on the EnterBucketForm path, so it is checked before the flag is
			// reset.
			if(newBucketWizard_TemporaryStore != null)
			{
				newBucketWizard_TemporaryStore.bGoingBack = false;
			}//End if(newBucketWizard_TemporaryStore != null)
			switch(ClassCreatedBy)
			{
				case enumClassCreatedBy.Constructor1_Default:
					// Maps the selected row back to a type. Index 3 is treated as Regular, and any
					// index outside 0 to 3 leaves BucketType unchanged.
					switch(BucketSensorPlacementListBox.SelectedIndex)
					{
						case 0:
						case 3:
							newBucketWizard_TemporaryStore.BucketType = TypeOfBucketEnum.Regular;
							break;
						case 1:
							newBucketWizard_TemporaryStore.BucketType = TypeOfBucketEnum.tilt;
							break;
						case 2:
							newBucketWizard_TemporaryStore.BucketType = TypeOfBucketEnum.drill;
							break;
					}//End switch(BucketSensorPlacementListBox.SelectedIndex)
					// On the first pass through the wizard, the next step is the length form,
					// which receives the updated store.
					NextForm = new NewBucketWizard_Step2_LengthWebForm(mainMenuForm, newBucketWizard_TemporaryStore);
					break;				
				case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
					switch(BucketSensorPlacementListBox.SelectedIndex)
					{
						case 0:
						case 3:
							newBucketWizard_TemporaryStore.BucketType = TypeOfBucketEnum.Regular;
							break;
						case 1:
							newBucketWizard_TemporaryStore.BucketType = TypeOfBucketEnum.tilt;
							break;
						case 2:
							newBucketWizard_TemporaryStore.BucketType = TypeOfBucketEnum.drill;
							break;
					}//End switch(BucketSensorPlacementListBox.SelectedIndex)
					// Returns to the wizard summary with 11. Back on this path passes 1 instead.
					NextForm = new NewBucketWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, 11);
					break;				
				case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
					switch(BucketSensorPlacementListBox.SelectedIndex)
					{
						case 0:
						case 3:
							newBucketWizard_TemporaryStore.BucketType = TypeOfBucketEnum.Regular;
							break;
						case 1:
							newBucketWizard_TemporaryStore.BucketType = TypeOfBucketEnum.tilt;
							break;
						case 2:
							newBucketWizard_TemporaryStore.BucketType = TypeOfBucketEnum.drill;
							break;
					}//End switch(BucketSensorPlacementListBox.SelectedIndex)
					// Uses the summary overload that takes the store first, matching the path that
					// arrived through the digging warnings form.
					NextForm = new NewBucketWizard_Summary(newBucketWizard_TemporaryStore, "", 11, mainMenuForm);
					break;					
				case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
					// With no wizard store on this path, the chosen type is written straight to
					// storage under sBucketName.
					switch(BucketSensorPlacementListBox.SelectedIndex)
					{
						case 0:
						case 3:
							mainMenuForm.ex.WriteTypeOfBucket(sBucketName, TypeOfBucketEnum.Regular);
							break;
						case 1:
							mainMenuForm.ex.WriteTypeOfBucket(sBucketName, TypeOfBucketEnum.tilt);
							break;
						case 2:
							mainMenuForm.ex.WriteTypeOfBucket(sBucketName, TypeOfBucketEnum.drill);
							break;
					}//End switch(BucketSensorPlacementListBox.SelectedIndex)
					// The two saved indexes are passed back in the same order that
					// BackButton_Pressed uses, so EnterBucketForm reopens as it was left.
					NextForm = new TorlaLin.Forms.Settings.BucketSettings.EnterBucket.EnterBucketForm(mainMenuForm, sExcavatorOwningBucket, sBucketName, iSelectedIndexEnterBucketForm, iAvailableBucketsListBoxSelectedIndex);
					break;
				case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
					switch(BucketSensorPlacementListBox.SelectedIndex)
					{
						case 0:
						case 3:
							newBucketWizard_TemporaryStore.BucketType = TypeOfBucketEnum.Regular;
							break;
						case 1:
							newBucketWizard_TemporaryStore.BucketType = TypeOfBucketEnum.tilt;
							break;
						case 2:
							newBucketWizard_TemporaryStore.BucketType = TypeOfBucketEnum.drill;
							break;
					}//End switch(BucketSensorPlacementListBox.SelectedIndex)
					// Continues into the length step through its four-argument overload, the one
					// used for the entire-bucket-missing path.
					NextForm = new NewBucketWizard_Step2_LengthWebForm(mainMenuForm, newBucketWizard_TemporaryStore, false, "");
					break;
			}//End switch(ClassCreatedBy)
			
			// Hands NextForm, this form and the chosen row's text to a confirmation form. This
			// handler neither disables nor closes this form.
			new TellThingsHaveBeenChosenForm(this,NextForm, mainMenuForm, BucketSensorPlacementListBox.ItemName(BucketSensorPlacementListBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose){Visible = true}.Activate();

		}// End NextButton_Pressed
		


		private void DetailsButton_Pressed(object sender, EventArgs e)
		{
			// Disables this form while the details form is open. The details form receives this
			// form and the current row index.
			this.Enabled = false;
			TorlaLin.Forms.Settings.BucketSettings.NewBucketDetails.BucketSensorPlacement_DetailsForm BucketSensorPlacement_DetailsFormInstance = new TorlaLin.Forms.Settings.BucketSettings.NewBucketDetails.BucketSensorPlacement_DetailsForm(mainMenuForm, this, BucketSensorPlacementListBox.SelectedIndex);
			BucketSensorPlacement_DetailsFormInstance.Activate();
			BucketSensorPlacement_DetailsFormInstance.Visible = true;
		}// End DetailsButton_Pressed
		



		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// Disables the form first so it ignores further input while the previous form is built
			// and shown.
			this.Enabled = false;
			switch(ClassCreatedBy)
			{
				case enumClassCreatedBy.Constructor1_Default:
					// Restarts the wizard at the bucket name step for the owning machine. The
					// entire-bucket-missing path uses the overload with an extra empty string.
					new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, sExcavatorOwningBucket){Visible = true}.Activate();
					break;
				case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
					// Goes back to the summary with 1, without saving the list selection into the
					// store.
					new NewBucketWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, 1){Visible = true}.Activate();
					break;
				case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
					new NewBucketWizard_Summary(newBucketWizard_TemporaryStore, "", 1, mainMenuForm){Visible = true}.Activate();
					break;
				case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
					// Rebuilds EnterBucketForm with the original indexes and writes nothing, which
					// makes Back act as a cancel on this path.
					new TorlaLin.Forms.Settings.BucketSettings.EnterBucket.EnterBucketForm(mainMenuForm, sExcavatorOwningBucket, sBucketName, iSelectedIndexEnterBucketForm, iAvailableBucketsListBoxSelectedIndex){Visible = true}.Activate();
					break;
				case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
					new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, sExcavatorOwningBucket, "" ){Visible = true}.Activate();
					break;	
			}//End switch(ClassCreatedBy)
			// This form is closed only after the previous form has been made visible.
			DisposeAndClose();
		}// End private void BackButton_Pressed
		
		
		// Deactivate anything that isn't being used anymore
		public override void DisposeAndClose()
		{
			// The null checks let this run even if setup stopped before some controls were
			// created. Unsubscribing with a new delegate instance works because C# matches
			// delegate removal on target and method. The form itself is closed and disposed last.
			if(BucketSensorPlacementListBox != null) {BucketSensorPlacementListBox.Dispose();}
			if(PictureBox_ZalriViaForm != null) {PictureBox_ZalriViaForm.Dispose();}
			if(BackButton != null) {BackButton.Dispose();}
			if(NextButton != null) {NextButton.Dispose();}
			if(DetailsButton != null) {DetailsButton.Dispose();}
			if(BackButton !=null){BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);}
			if(NextButton !=null){NextButton.Pressed -= new System.EventHandler(this.NextButton_Pressed);}
			if(DetailsButton !=null){DetailsButton.Pressed -= new System.EventHandler(this.DetailsButton_Pressed);}
			if(BackButton != null) {BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);}
			if(NextButton != null) {NextButton.Pressed -= new System.EventHandler(this.NextButton_Pressed);}
			if(DetailsButton != null) {DetailsButton.Pressed -= new System.EventHandler(this.DetailsButton_Pressed);}
			if(BucketSensorPlacementListBox != null) {BucketSensorPlacementListBox.Dispose();}
			if(PictureBox_ZalriViaForm != null) {PictureBox_ZalriViaForm.Dispose();}
			if(BackButton != null) {BackButton.Dispose();}
			if(NextButton != null) {NextButton.Dispose();}
			if(DetailsButton != null) {DetailsButton.Dispose();}
			UseFulDisposeMethods.CloseAndDispose(this);
		}// End DisposeAndClose




		/// <summary>
		/// Reads the stored type for sBucketName into ChosenItem: tilt gives 1, drill gives 2, and
		/// Regular or any other value gives 0.
		/// </summary>
		private void CheckRightBox()
		{
			if(mainMenuForm.ex.ReadTypeOfBucket(sBucketName) == TypeOfBucketEnum.tilt)
			{
				BucketSensorPlacementListBox.ChosenItem = 1;
				return;
			}//End if(mainMenuForm.ex.ReadTypeOfBucket(sBucketName) == TypeOfBucketEnum.tilt)

			if(mainMenuForm.ex.ReadTypeOfBucket(sBucketName) == TypeOfBucketEnum.drill)
			{
				BucketSensorPlacementListBox.ChosenItem = 2;
				return;
			}//End if(mainMenuForm.ex.ReadTypeOfBucket(sBucketName) == TypeOfBucketEnum.drill)
			
			BucketSensorPlacementListBox.ChosenItem = 0;

		}// End CheckRightBox
		#endregion Buttons



        #region ZalriVia generated Code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing){if( disposing && (components != null)) {	components.Dispose();}
		// Disposes the designer's components container and then runs the base form disposal.
		base.Dispose( disposing );}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{this.SuspendLayout();
			// 
			// TypeOfBucketForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "TypeOfBucketForm";
			this.Text = "TypeOfBucketForm";
			this.ResumeLayout(false);
		}


		#region ZalriVia Generated Declarations
		/// <summary>
		/// Container for designer-created components, disposed in Dispose(bool) when it is not
		/// null.
		/// </summary>
		private System.ComponentModel.IContainer components; // Required by Designer
		#endregion

		#endregion
        #endregion ZalriVia generated code
	}// End TypeOfBucketForm
}// End ZalriVia.MainMenu.Settings.BucketSettings.NewBucket
