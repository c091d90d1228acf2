/*
 * Collects one length for a bucket through an on-screen calculator and then routes the user on.
 * For a drill this is the length to the drill tip. Each of the eight constructors records an
 * enumClassCreatedBy value. Every later step switches on that value: prefilling the calculator,
 * choosing the navigation buttons, saving the value and picking the next or previous form. Wizard
 * entries carry a NewBucketWizard_TemporaryStore and put the entry into it, while entries that
 * edit an existing bucket have no store and write through mainMenuForm.ex. Each constructor sets
 * its fields before calling AddControlsAndCreateObjects, and leaving by Back or by an accepted
 * Next shows the target form before DisposeAndClose runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Sensor.NewSensorWizard;
using ZalriVia;
using ZalriVia.Presentation.Components;
using ZalriVia.MainMenu.Settings.BucketSettings.NewBucket;

namespace TorlaLin.Forms.Settings.BucketSettings.NewBucket
{
	/// <summary>
	/// The screen content is drawn onto the inherited Graphics_ZalriViaForm and shown through
	/// PictureBox_ZalriViaForm, not laid out as designer controls. The class overrides the base
	/// hooks for setup (AddControlsAndCreateObjects), teardown (DisposeAndClose) and saving
	/// (StoreValuesToBeStored).
	/// </summary>
	public class NewBucketWizard_Step3_LengthFrontForm : ZalriViaForm
	{
		/// <summary>
		/// Created in NavigationButtonSettings and wired to CalculatorButton_Pressed; it is
		/// unhooked and disposed in DisposeAndClose.
		/// </summary>
		private TorlaLin.Controls.PictureBoxButton CalculatorButton;

		/// <summary>
		/// Lower bound of the plausible range used by NextButton_Pressed. It stays 0 unless the
		/// mode is a dredger, and it is then passed through Return_Right_MeasUnit in
		/// AddControlsAndCreateObjects.
		/// </summary>
		private double dMinValueBeforeWarning;

		/// <summary>
		/// Target form chosen by NextButton_Pressed. In range it is shown right away; out of range
		/// it is handed, hidden, to ValueCorrectYesNoForm.
		/// </summary>
		private ZalriViaForm NextForm;

		/// <summary>
		/// Passed back to EnterBucketForm when this form leaves on the Constructor3 path.
		/// </summary>
		private string sExcavatorOwningBucket;

		/// <summary>
		/// Key for every read and write through mainMenuForm.ex (bucket type, front length, tilt
		/// lengths). Wizard entries copy it from the temporary store.
		/// </summary>
		private string sBucketName;

		/// <summary>
		/// Index received from the troubleshooting caller and handed unchanged to whichever
		/// troubleshooting form follows.
		/// </summary>
		private int iSelectedIndexFromTroubleShoot;

		/// <summary>
		/// Shared wizard state. Only the constructors that receive it set it (Constructor1, 2, 22
		/// and 4); for Constructor3, 5, 6 and AdjustableBucketSettingsForm it stays null, which is
		/// why BackButton_Pressed and the harvester branch check it.
		/// </summary>
		private NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStore;

		/// <summary>
		/// Set first in every constructor; every switch in the class branches on it.
		/// </summary>
		private NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy ClassCreatedBy;

		/// <summary>
		/// Holds the entered text. NextButton_Pressed reads it for the zero check, the range check
		/// and what is stored, and StoreValuesToBeStored writes it to the bucket.
		/// </summary>
		private ZalriVia.GraphicClasses.Calculator calculator;

		private TorlaLin.Controls.PictureBoxButton BackButton;

		private TorlaLin.Controls.PictureBoxButton NextButton;

		private TorlaLin.Controls.PictureBoxButton DetailsButton;

		/// <summary>
		/// Name of the digging window to return to. It is forwarded unchanged to the summary,
		/// warnings, width and calibration forms on the paths that came from the digging warnings.
		/// </summary>
		private string sDiggingWindowToEnter;

		/// <summary>
		/// List selection of the caller, given back to EnterBucketForm so it can reopen in the same
		/// state; AdjustableBucketSettingsForm sets it to 0.
		/// </summary>
		private int iAvailableBucketsListBoxSelectedIndex;

		/// <summary>
		/// Second selection index given back to EnterBucketForm together with
		/// iAvailableBucketsListBoxSelectedIndex.
		/// </summary>
		private int iSelectedIndexEnterBucketForm;

		/// <summary>
		/// Picture drawn beside the calculator. It is set only for Regular, tilt and drill buckets,
		/// and any other type leaves it null.
		/// </summary>
		private Bitmap MessageBitmap;

		/// <summary>
		/// Chosen bucket type. Wizard constructors take it from the store; the others read it from
		/// saved settings by bucket name.
		/// </summary>
		private TypeOfBucketEnum typeOfBucket;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Upper bound of the plausible range. It is 3.0 by default and 20.0 for dredgers, and it
		/// is then converted by Return_Right_MeasUnit.
		/// </summary>
		private double dMaxValueBeforeWarning = 3.0;

		/// <summary>
		/// Hands the calculator to the main menu's centimetre calculator. Nothing in this class
		/// sets Enabled back to true, so re-enabling this form is left to that code.
		/// </summary>
		private void CalculatorButton_Pressed(object sender, EventArgs e)
		{
			base.Enabled = false;
			mainMenuForm.StartCentimterCalculator(this, calculator);
		}

		/// <summary>
		/// Normal wizard step: type, owning machine and name come from the temporary store, and
		/// Back and Next lead to Step2 and Step4 or to calibration.
		/// </summary>
		public NewBucketWizard_Step3_LengthFrontForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming)
		{
			// ClassCreatedBy must be set before AddControlsAndCreateObjects, because its switches
			// choose the calculator prefill and the buttons.
			this.ClassCreatedBy = NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor1_Default;
			this.InitializeComponent();
			base.mainMenuForm = mainMenuFormIncoming;
			this.newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
			this.typeOfBucket = newBucketWizard_TemporaryStore.BucketType;
			this.sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
			this.sBucketName = newBucketWizard_TemporaryStore.BucketName;
			this.AddControlsAndCreateObjects();
		}

		/// <summary>
		/// The bool only selects this overload; its value is never read. This is reached from the
		/// summary's length list, and both Back and Next return to that summary.
		/// </summary>
		public NewBucketWizard_Step3_LengthFrontForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors)
		{
			this.ClassCreatedBy = NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths;
			this.InitializeComponent();
			base.mainMenuForm = mainMenuFormIncoming;
			this.newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
			this.typeOfBucket = newBucketWizard_TemporaryStore.BucketType;
			this.sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
			this.sBucketName = newBucketWizard_TemporaryStore.BucketName;
			this.AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Summary entry that keeps sDiggingWindowToEnter, so the summary can later return to the
		/// digging warnings. The parameter order alone tells it apart from the constructor above.
		/// </summary>
		public NewBucketWizard_Step3_LengthFrontForm(NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, string sDiggingWindowToEnterIncoming, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
		{
			this.ClassCreatedBy = NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm;
			this.InitializeComponent();
			base.mainMenuForm = mainMenuFormIncoming;
			this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
			this.newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
			this.typeOfBucket = newBucketWizard_TemporaryStore.BucketType;
			this.sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
			this.sBucketName = newBucketWizard_TemporaryStore.BucketName;
			this.AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Edits a saved bucket: the type is read from settings by name, no temporary store exists,
		/// and Save writes the length at once through StoreValuesToBeStored.
		/// </summary>
		public NewBucketWizard_Step3_LengthFrontForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, string sExcavatorOwningBucketIncoming, string sBucketNameIncoming, int iAvailableBucketsListBoxSelectedIndexIncoming, int iSelectedIndexEnterBucketFormIncoming)
		{
			this.ClassCreatedBy = NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm;
			this.InitializeComponent();
			base.mainMenuForm = mainMenuFormIncoming;
			this.iSelectedIndexEnterBucketForm = iSelectedIndexEnterBucketFormIncoming;
			this.sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
			this.sBucketName = sBucketNameIncoming;
			// mainMenuForm must be assigned before this line, because the lookup goes through
			// mainMenuForm.ex.
			this.typeOfBucket = base.mainMenuForm.ex.ReadTypeOfBucket(sBucketNameIncoming);
			this.iAvailableBucketsListBoxSelectedIndex = iAvailableBucketsListBoxSelectedIndexIncoming;
			this.AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Wizard run started from the digging warnings when a whole bucket is missing. It keeps
		/// the wizard's Back and Next buttons but carries the digging window through every later
		/// step.
		/// </summary>
		public NewBucketWizard_Step3_LengthFrontForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)
		{
			this.ClassCreatedBy = NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing;
			this.InitializeComponent();
			base.mainMenuForm = mainMenuFormIncoming;
			this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
			this.newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
			this.typeOfBucket = newBucketWizard_TemporaryStore.BucketType;
			this.sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
			this.sBucketName = newBucketWizard_TemporaryStore.BucketName;
			this.AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Fixes one missing value of a saved bucket. Both Back and Save return to a fresh
		/// DiggingWarningsForm, and the calculator starts empty.
		/// </summary>
		public NewBucketWizard_Step3_LengthFrontForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, string sExcavatorOwningBucketIncoming, string sBucketNameIncoming, string sDiggingWindowToEnterIncoming)
		{
			this.ClassCreatedBy = NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing;
			this.InitializeComponent();
			base.mainMenuForm = mainMenuFormIncoming;
			this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
			this.sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
			this.sBucketName = sBucketNameIncoming;
			this.typeOfBucket = base.mainMenuForm.ex.ReadTypeOfBucket(sBucketNameIncoming);
			this.AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Reached from troubleshooting: the saved length is edited in place, and the next form
		/// depends on the static bGiveOppurtunityForBucketSensorDirectlyOnBucket flag.
		/// </summary>
		public NewBucketWizard_Step3_LengthFrontForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, int iSelectedIndexIncoming, string sExcavatorOwningBucketIncoming, string sBucketNameIncoming)
		{
			this.ClassCreatedBy = NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard;
			this.InitializeComponent();
			base.mainMenuForm = mainMenuFormIncoming;
			this.iSelectedIndexFromTroubleShoot = iSelectedIndexIncoming;
			this.sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
			this.sBucketName = sBucketNameIncoming;
			this.typeOfBucket = base.mainMenuForm.ex.ReadTypeOfBucket(sBucketNameIncoming);
			this.AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Edit from the adjustable settings form. Both indexes are set to 0, since this path never
		/// returns to EnterBucketForm.
		/// </summary>
		public NewBucketWizard_Step3_LengthFrontForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, string sExcavatorOwningBucketIncoming, string sBucketNameIncoming)
		{
			this.ClassCreatedBy = NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.AdjustableBucketSettingsForm;
			this.InitializeComponent();
			base.mainMenuForm = mainMenuFormIncoming;
			this.iSelectedIndexEnterBucketForm = 0;
			this.sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
			this.sBucketName = sBucketNameIncoming;
			this.typeOfBucket = base.mainMenuForm.ex.ReadTypeOfBucket(sBucketNameIncoming);
			this.iAvailableBucketsListBoxSelectedIndex = 0;
			this.AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Builds the screen in this order: range limits, picture, calculator with its prefill,
		/// window settings and buttons, then the label text and picture. LabelSettings and
		/// DrawPicture need the calculator and buttons already in place.
		/// </summary>
		public override void AddControlsAndCreateObjects()
		{
			try
			{
				// Dredgers replace both default bounds, so with default settings the plausible
				// range becomes 2.0 to 20.0 instead of 0 to 3.0.
				if (UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
				{
					this.dMaxValueBeforeWarning = 20.0;
					this.dMinValueBeforeWarning = 2.0;
				}
				// Both bounds go through the unit conversion after the dredger override, so
				// NextButton_Pressed compares the entry against converted values.
				this.dMaxValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)this.dMaxValueBeforeWarning);
				this.dMinValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)this.dMinValueBeforeWarning);
				TypeOfBucketEnum typeOfBucketEnum = this.typeOfBucket;
				if (typeOfBucketEnum == TypeOfBucketEnum.Regular || typeOfBucketEnum == TypeOfBucketEnum.tilt)
				{
					this.MessageBitmap = UsefulBitmapMethods.GetRegularBucketFront(mainMenuForm);
				}
				else if (typeOfBucketEnum == TypeOfBucketEnum.drill)
				{
					this.MessageBitmap = ImageFileRetriever.DrillVertical_BucketBolt_DrillTip_461x400();
				}
				// Creators with a temporary store (Constructor1, 2, 22 and 4) prefill with the
				// store's LengthFront. Constructor3, 6 and AdjustableBucketSettingsForm prefill
				// from saved settings, and Constructor5 starts empty.
				switch (this.ClassCreatedBy)
				{
				case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor1_Default:
					this.calculator = new ZalriVia.GraphicClasses.Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm)
					{
						Text = this.newBucketWizard_TemporaryStore.LengthFront
					};
					mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
					this.NavigationButtonSettings();
					break;
				case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
					this.calculator = new ZalriVia.GraphicClasses.Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm)
					{
						Text = this.newBucketWizard_TemporaryStore.LengthFront
					};
					mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
					this.NavigationButtonSettings();
					break;
				case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
					this.calculator = new ZalriVia.GraphicClasses.Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm)
					{
						Text = this.newBucketWizard_TemporaryStore.LengthFront
					};
					mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
					this.NavigationButtonSettings();
					break;
				case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
				case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
				case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.AdjustableBucketSettingsForm:
					this.calculator = new ZalriVia.GraphicClasses.Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
					// A saved length of 0 or less is shown as an empty field, not as "0". For
					// example, a stored 0 gives "", while 0.45 gives "0.45".
					if (mainMenuForm.ex.ReadBuFrontLength(this.sBucketName) > 0f)
					{
						this.calculator.Text = mainMenuForm.ex.ReadBuFrontLength(this.sBucketName).ToString();
					}
					else
					{
						this.calculator.Text = "";
					}
					mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
					this.NavigationButtonSettings();
					break;
				case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
					this.calculator = new ZalriVia.GraphicClasses.Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm)
					{
						Text = this.newBucketWizard_TemporaryStore.LengthFront
					};
					mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
					this.NavigationButtonSettings();
					break;
				case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
					this.calculator = new ZalriVia.GraphicClasses.Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
					mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
					this.NavigationButtonSettings();
					break;
				}
				this.LabelSettings();
				this.DrawPicture();
			}
			catch (OutOfMemoryException ex)
			{
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
				base.PictureBox_ZalriViaForm.Dispose();
				if (this.BackButton != null)
				{
					this.BackButton.Dispose();
				}
				if (this.NextButton != null)
				{
					this.NextButton.Dispose();
				}
				GC.Collect();
				GC.WaitForPendingFinalizers();
				ex.ToString();
				this.AddControlsAndCreateObjects();
			}
		}

		/// <summary>
		/// Frees every owned graphic and button and unhooks the button handlers, then lets
		/// UseFulDisposeMethods close the form. Each step is null-guarded, because a setup that
		/// stopped early may leave buttons or the calculator unset.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (this.PictureBox_ZalriViaForm != null)
			{
				this.PictureBox_ZalriViaForm.Dispose();
			}
			if (this.MessageBitmap != null)
			{
				this.MessageBitmap.Dispose();
			}
			if (this.calculator != null)
			{
				this.calculator.Dispose();
			}
			if (this.BackButton != null)
			{
				this.BackButton.Dispose();
			}
			if (this.NextButton != null)
			{
				this.NextButton.Dispose();
			}
			if (this.DetailsButton != null)
			{
				this.DetailsButton.Dispose();
			}
			// Detaching the handlers means that a button which is still referenced can no longer
			// call into this closed form.
			if (this.CalculatorButton != null)
			{
				this.CalculatorButton.Pressed -= CalculatorButton_Pressed;
			}
			if (this.BackButton != null)
			{
				this.BackButton.Pressed -= this.BackButton_Pressed;
			}
			if (this.NextButton != null)
			{
				this.NextButton.Pressed -= this.NextButton_Pressed;
			}
			if (this.DetailsButton != null)
			{
				this.DetailsButton.Pressed -= this.DetailsButton_Pressed;
			}
			if (this.BackButton != null)
			{
				this.BackButton.Pressed -= this.BackButton_Pressed;
			}
			if (this.NextButton != null)
			{
				this.NextButton.Pressed -= this.NextButton_Pressed;
			}
			if (this.DetailsButton != null)
			{
				this.DetailsButton.Pressed -= this.DetailsButton_Pressed;
			}
			if (this.CalculatorButton != null)
			{
				this.CalculatorButton.Dispose();
			}
			if (this.PictureBox_ZalriViaForm != null)
			{
				this.PictureBox_ZalriViaForm.Dispose();
			}
			if (this.calculator != null)
			{
				this.calculator.Dispose();
			}
			if (this.BackButton != null)
			{
				this.BackButton.Dispose();
			}
			if (this.NextButton != null)
			{
				this.NextButton.Dispose();
			}
			if (this.DetailsButton != null)
			{
				this.DetailsButton.Dispose();
			}
			if (this.MessageBitmap != null)
			{
				this.MessageBitmap.Dispose();
			}
			// Closing is the last step, after all owned resources have been released.
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		/// <summary>
		/// Draws three texts onto the form graphics: an optional short text top right, the current
		/// machine mode top left, and an instruction for the calculator chosen by bucket type and
		/// mode.
		/// </summary>
		private void LabelSettings()
		{
			string text = "";
			// Only Constructor1 and Constructor4 get this text, and both always have a temporary
			// store, so reading BucketType from the store cannot meet a null store here. Every
			// other creator draws an empty string.
			if (this.ClassCreatedBy == NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor1_Default || this.ClassCreatedBy == NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing)
			{
				TypeOfBucketEnum typeOfBucketEnum = this.newBucketWizard_TemporaryStore.BucketType;
				// Regular buckets choose between two texts by whether a tilt sensor is configured,
				// tilt buckets get a third text, and drill and any other type leave the text
				// empty.
				if (typeOfBucketEnum != TypeOfBucketEnum.Regular)
				{
					if (typeOfBucketEnum == TypeOfBucketEnum.tilt)
					{
						text = "5/10";
					}
				}
				else if (mainMenuForm.ex.ReadTiltSensorIncluded())
				{
					text = "5/8";
				}
				else
				{
					text = "4/7";
				}
			}
			// X is the screen width minus the scaled side distance and label width, so the text
			// ends a fixed margin from the right edge. Y is the raw distance from the top.
			Graphics_ZalriViaForm.DrawString(text, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)((float)this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
			// Every creator draws the same mode text at the same offset from the form's location.
			// An enum value outside the eight known creators would draw nothing.
			switch (this.ClassCreatedBy)
			{
			case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor1_Default:
				Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (base.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (base.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
				break;
			case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
				Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (base.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (base.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
				break;
			case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
				Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (base.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (base.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
				break;
			case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
			case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.AdjustableBucketSettingsForm:
				Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (base.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (base.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
				break;
			case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
				Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (base.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (base.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
				break;
			case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
				Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (base.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (base.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
				break;
			case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
				Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (base.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (base.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
				break;
			}
			// Instruction choice for Regular and tilt buckets, checked in order: Doser or
			// DemoDoser gives the blade-height text, then dredger, then doser with antenna on the
			// back tool (both give the reference-length text), and anything else gives the
			// front-length text. Drill buckets get the drill-tip text and other types get none.
			TypeOfBucketEnum typeOfBucketEnum2 = this.typeOfBucket;
			if (typeOfBucketEnum2 == TypeOfBucketEnum.Regular || typeOfBucketEnum2 == TypeOfBucketEnum.tilt)
			{
				if (this.mainMenuForm.SelectedMode == GNSSMode.DemoDoser || this.mainMenuForm.SelectedMode == GNSSMode.Doser)
				{
					this.mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(this.mainMenuForm.allTextStrings.Bucket_BladeHeight, Graphics_ZalriViaForm);
					return;
				}
				if (UsefulBoolMethods.IsDredger(this.mainMenuForm.SelectedMode))
				{
					this.mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(this.mainMenuForm.allTextStrings.Digging_ReferenceLength, Graphics_ZalriViaForm);
					return;
				}
				if (UsefulBoolMethods.IsDoserWithAntennaOnBackTool(this.mainMenuForm.SelectedMode))
				{
					this.mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(this.mainMenuForm.allTextStrings.Digging_ReferenceLength, Graphics_ZalriViaForm);
					return;
				}
				this.mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(this.mainMenuForm.allTextStrings.Bucket_LengthFrontWLength, Graphics_ZalriViaForm);
				return;
			}
			else
			{
				if (typeOfBucketEnum2 != TypeOfBucketEnum.drill)
				{
					return;
				}
				this.mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(this.mainMenuForm.allTextStrings.Drill_LengthBBToDrillTip, Graphics_ZalriViaForm);
				return;
			}
		}

		/// <summary>
		/// Creates the calculator and details buttons and a back/next pair that differs by creator.
		/// Both variants are stored in the same BackButton and NextButton fields, so the same
		/// handlers serve wizard navigation and cancel/save.
		/// </summary>
		private void NavigationButtonSettings()
		{
			Rectangle rectangle = new Rectangle(base.Location.X + this.mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide, base.Location.Y + this.mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - this.mainMenuForm.graphicParameters.MenuBackButtonHeight - this.mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, this.mainMenuForm.graphicParameters.MenuBackButtonWidth, this.mainMenuForm.graphicParameters.MenuBackButtonHeight);
			Rectangle rectangle2 = new Rectangle(rectangle.X + rectangle.Width + this.mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, rectangle.Y, this.mainMenuForm.graphicParameters.SelectButtonWidth, this.mainMenuForm.graphicParameters.SelectButtonHeight);
			Rectangle rectangle3 = new Rectangle(rectangle2.X + rectangle2.Width + this.mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, rectangle2.Y, this.mainMenuForm.graphicParameters.SelectButtonWidth, this.mainMenuForm.graphicParameters.SelectButtonHeight);
			new Rectangle(rectangle3.X + rectangle3.Width + this.mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, rectangle3.Y, this.mainMenuForm.graphicParameters.SelectButtonWidth, this.mainMenuForm.graphicParameters.SelectButtonHeight);
			// The calculator button is made for every creator, before the switch.
			this.CalculatorButton = this.mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(this.mainMenuForm, this);
			this.CalculatorButton.Pressed += this.CalculatorButton_Pressed;
			// Only Constructor1 and Constructor4 are in the middle of a wizard and get Back and
			// Next. All other creators come from somewhere they must return to, so they get Cancel
			// and Save instead.
			switch (this.ClassCreatedBy)
			{
			case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor1_Default:
			case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
				this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
				this.BackButton.Pressed += this.BackButton_Pressed;
				this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);
				this.NextButton.Pressed += this.NextButton_Pressed;
				this.DetailsButton = this.mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(this.mainMenuForm, this);
				this.DetailsButton.Pressed += this.DetailsButton_Pressed;
				break;
			case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
			case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
			case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
			case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
			case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
			case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.AdjustableBucketSettingsForm:
				this.BackButton = this.mainMenuForm.gmc.buttonMet.GetCancelButton(this.mainMenuForm, this);
				this.BackButton.Pressed += this.BackButton_Pressed;
				this.NextButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
				this.NextButton.Pressed += this.NextButton_Pressed;
				this.DetailsButton = this.mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(this.mainMenuForm, this);
				this.DetailsButton.Pressed += this.DetailsButton_Pressed;
				break;
			}
			// The switch covers all eight creators, so DetailsButton is always set by this point.
			// Drill buckets hide it.
			if (this.typeOfBucket == TypeOfBucketEnum.drill)
			{
				this.DetailsButton.Visible = false;
			}
		}

		/// <summary>
		/// Shows the form this screen was opened from, then closes this one. Errors while showing
		/// the previous form are swallowed, so this form closes even if showing fails.
		/// </summary>
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// Marks the store as moving backward, so the wizard forms that read the shared store
			// can tell a return from a fresh visit. Creators without a store skip this.
			if (this.newBucketWizard_TemporaryStore != null)
			{
				this.newBucketWizard_TemporaryStore.bGoingBack = true;
			}
			switch (this.ClassCreatedBy)
			{
			case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor1_Default:
				NewBucketWizard_Step2_LengthWebForm lengthWebForm = new NewBucketWizard_Step2_LengthWebForm(mainMenuForm, this.newBucketWizard_TemporaryStore);
				try
				{
					lengthWebForm.Visible = true;
					lengthWebForm.Activate();
				}
				catch
				{
				}
				break;
			case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
				// The 2 passed here is the same value Next uses for this creator, so both buttons
				// reopen the summary in the same state.
				NewBucketWizard_Summary summaryForm = new NewBucketWizard_Summary(mainMenuForm, this.newBucketWizard_TemporaryStore, 2);
				try
				{
					summaryForm.Visible = true;
					summaryForm.Activate();
				}
				catch
				{
				}
				break;
			case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
				NewBucketWizard_Summary summaryFormViaWarnings = new NewBucketWizard_Summary(this.newBucketWizard_TemporaryStore, this.sDiggingWindowToEnter, 2, mainMenuForm);
				try
				{
					summaryFormViaWarnings.Visible = true;
					summaryFormViaWarnings.Activate();
				}
				catch
				{
				}
				break;
			case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
				// Reopens EnterBucketForm with the two saved selection indexes, so its lists keep
				// their previous selection.
				new TorlaLin.Forms.Settings.BucketSettings.EnterBucket.EnterBucketForm(this.mainMenuForm, this.sExcavatorOwningBucket, this.sBucketName, this.iSelectedIndexEnterBucketForm, this.iAvailableBucketsListBoxSelectedIndex)
				{
					Visible = true
				}.Activate();
				break;
			case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.AdjustableBucketSettingsForm:
				new TorlaLin.Forms.Settings.BucketSettings.EnterBucket.AdjustAbleButtonSettingsForm(this.mainMenuForm, this.sBucketName)
				{
					Visible = true
				}.Activate();
				break;
			case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
				NewBucketWizard_Step2_LengthWebForm lengthWebFormViaWarnings = new NewBucketWizard_Step2_LengthWebForm(mainMenuForm, this.newBucketWizard_TemporaryStore, false, this.sDiggingWindowToEnter);
				try
				{
					lengthWebFormViaWarnings.Visible = true;
					lengthWebFormViaWarnings.Activate();
				}
				catch
				{
				}
				break;
			case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
				// A static switch on MainMenuForm chooses the troubleshooting form. The Next path
				// uses the same test, so both buttons reach the same form.
				if (TorlaLin.Forms.MainMenu.MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket)
				{
					new TorlaLin.Forms.Verification.Verify_Wizard.ShowWhereToGoWhenDirectlyOnBucket(mainMenuForm, this.iSelectedIndexFromTroubleShoot)
					{
						Visible = true
					}.Activate();
				}
				else
				{
					new TorlaLin.Forms.Troubleshooting.SecondBucketTestWizard.WrongMeasurementBucketTestTwoForm(mainMenuForm, this.iSelectedIndexFromTroubleShoot)
					{
						Visible = true
					}.Activate();
				}
				break;
			case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
				// Computes a fresh settings check for the warnings form, so the list it shows
				// reflects the saved settings at this moment.
				TorlaLin.Forms.Digging.DiggingWarningsForm diggingWarningsForm = new TorlaLin.Forms.Digging.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), this.sDiggingWindowToEnter);
				try
				{
					diggingWarningsForm.Visible = true;
					diggingWarningsForm.Activate();
				}
				catch
				{
				}
				break;
			}
			this.DisposeAndClose();
		}

		/// <summary>
		/// Accepts the entered length. Zero opens ValueCanNotBeZeroForm. A harvester with a store
		/// jumps to the summary. A value inside the converted range is stored and the next form is
		/// shown, and a value outside it first goes to ValueCorrectYesNoForm.
		/// </summary>
		private void NextButton_Pressed(object sender, EventArgs e)
		{
			if (!this.calculator.EnteredNumberIsZero)
			{
				// On a harvester with a temporary store the range check is skipped. The entry is kept, the other lengths,
				// angles and the width are reset to zero, the tool is forced to Regular with
				// calibration marked failed, and the wizard goes straight to the summary.
				if (UsefulBoolMethods.IsHarvester(mainMenuForm.SelectedMode) && this.newBucketWizard_TemporaryStore != null)
				{
					this.newBucketWizard_TemporaryStore.LengthFront = this.calculator.Text;
					this.newBucketWizard_TemporaryStore.LengthWeb = "0";
					this.newBucketWizard_TemporaryStore.TiltAxisCalibration_Successful = true;
					this.newBucketWizard_TemporaryStore.LengthBucketTiltToBucketTip = "0";
					this.newBucketWizard_TemporaryStore.LengthBucketTiltToBucketBolt = "0";
					this.newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket = this.mainMenuForm.ex.GetCurrentExcavatorName;
					this.newBucketWizard_TemporaryStore.BucketWidth = "0";
					this.newBucketWizard_TemporaryStore.BucketType = TypeOfBucketEnum.Regular;
					this.newBucketWizard_TemporaryStore.BucketSensorAngleBucketTilt = 0f;
					this.newBucketWizard_TemporaryStore.BucketCalibration_Successful = false;
					this.newBucketWizard_TemporaryStore.BucketCalibration_BucketAngle = 0f;
					this.newBucketWizard_TemporaryStore.BucketCalibration_ArmAngle = 0f;
					this.newBucketWizard_TemporaryStore.ArmSensorAngleBucketTilt = 0f;
					// Among the creators that carry a store, Constructor1 and 2 use the summary
					// constructor without a digging window, while Constructor22 and 4 fall through
					// to the overload that takes an empty digging-window string.
					switch (this.ClassCreatedBy)
					{
					case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor1_Default:
					case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
					case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
					case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
					case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.AdjustableBucketSettingsForm:
						new NewBucketWizard_Summary(mainMenuForm, this.newBucketWizard_TemporaryStore, 0)
						{
							Visible = true
						}.Activate();
						this.DisposeAndClose();
						return;
					}
					new NewBucketWizard_Summary(this.newBucketWizard_TemporaryStore, "", 0, mainMenuForm)
					{
						Visible = true
					}.Activate();
					this.DisposeAndClose();
					return;
				}
				// Range test on absolute values: with bounds 0 and 3.0 left unchanged by the unit
				// conversion, 2.5 passes, while 4 and -4 both fail and go to the confirmation
				// form.
				double num = ZalriVia_ConvertClass.ToDouble(this.calculator.Text);
				if (Math.Abs(num) <= Math.Abs(this.dMaxValueBeforeWarning) && Math.Abs(this.dMinValueBeforeWarning) <= Math.Abs(num))
				{
					// Only the EnterBucketForm path cross-checks the entry against the saved tilt
					// lengths before storing. All other creators store with no further test.
					if (this.ClassCreatedBy == NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm)
					{
						TypeOfBucketEnum typeOfBucketEnum = base.mainMenuForm.ex.ReadTypeOfBucket(this.sBucketName);
						float num2 = base.mainMenuForm.ex.ReadLengthBucketTiltToBucketTip(this.sBucketName);
						float num3 = base.mainMenuForm.ex.ReadLengthBucketTiltToBucketBolt(this.sBucketName);
						if (typeOfBucketEnum == TypeOfBucketEnum.tilt)
						{
							// With bolt length 0.3 and tip length 1.0, the entry must be at most
							// 0.3 + 1.0 = 1.3 and, added to 0.3, more than 1.0, so 0.7 is rejected
							// and 0.8 is accepted. The check takes the absolute bolt and tip
							// lengths but the signed entry.
							if (ZalriVia_ConvertClass.ToDouble(num.ToString()) <= Math.Abs(ZalriVia_ConvertClass.ToDouble(num3.ToString())) + Math.Abs(num2) && ZalriVia_ConvertClass.ToDouble(num.ToString()) + Math.Abs(ZalriVia_ConvertClass.ToDouble(num3.ToString())) > Math.Abs(num2))
							{
								this.StoreValuesToBeStored();
							}
							else
							{
								// The dialog lists all three lengths with three decimals and the
								// length unit, and then returns without storing or leaving, so the
								// user stays on this screen to correct the value.
								MessageBoxDP messageBoxDP = new MessageBoxDP(this.mainMenuForm, mainMenuForm.allTextStrings.TroubleShoot_TellValueIsWrongBucketTilt + "\n\n" + this.mainMenuForm.allTextStrings.Bucket_LengthFront + " = " + UsefulStringMethods.ReturnStringWithThreeDecimals(num.ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit + "\n" + this.mainMenuForm.allTextStrings.Bucket_LengthBucketTiltToBucketBoltWLength + " = " + UsefulStringMethods.ReturnStringWithThreeDecimals(num3.ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit + "\n" + this.mainMenuForm.allTextStrings.Bucket_LengthBucketTiltToBucketTipWLength + " = " + UsefulStringMethods.ReturnStringWithThreeDecimals(num2.ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, MessageBoxDP.Buttons.OK);
								messageBoxDP.ShowDialog();
								return;
							}
						}
						else
						{
							this.StoreValuesToBeStored();
						}
					}
					else
					{
						this.StoreValuesToBeStored();
					}
					// Chooses the next form. The wizard creators copy the entry into the store
					// here, because StoreValuesToBeStored writes nothing for them; the other
					// creators already saved it above.
					switch (this.ClassCreatedBy)
					{
					case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor1_Default:
						this.newBucketWizard_TemporaryStore.LengthFront = this.calculator.Text;
						// Drill buckets skip the width step and go straight to bucket calibration.
						// Whether the sensor sits directly on the bucket decides which sensor type
						// the calibration form receives.
						if (this.newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.drill)
						{
							if (this.mainMenuForm.ex.ReadBucketSensorPlacement(this.mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
							{
								this.NextForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, this.newBucketWizard_TemporaryStore, false);
							}
							else
							{
								this.NextForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_BucketCalibration, this.newBucketWizard_TemporaryStore, false);
							}
						}
						else
						{
							this.NextForm = new NewBucketWizard_Step4_WidthForm(this.mainMenuForm, this.newBucketWizard_TemporaryStore);
						}
						break;
					case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
						this.newBucketWizard_TemporaryStore.LengthFront = this.calculator.Text;
						this.NextForm = new NewBucketWizard_Summary(this.mainMenuForm, this.newBucketWizard_TemporaryStore, 2);
						break;
					case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
						this.newBucketWizard_TemporaryStore.LengthFront = this.calculator.Text;
						this.NextForm = new NewBucketWizard_Summary(this.newBucketWizard_TemporaryStore, this.sDiggingWindowToEnter, 2, mainMenuForm);
						break;
					case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
						this.NextForm = new TorlaLin.Forms.Settings.BucketSettings.EnterBucket.EnterBucketForm(this.mainMenuForm, this.sExcavatorOwningBucket, this.sBucketName, this.iSelectedIndexEnterBucketForm, this.iAvailableBucketsListBoxSelectedIndex);
						break;
					case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
						this.newBucketWizard_TemporaryStore.LengthFront = this.calculator.Text;
						if (this.newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.drill)
						{
							if (this.mainMenuForm.ex.ReadBucketSensorPlacement(this.mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
							{
								this.NextForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, this.newBucketWizard_TemporaryStore, false, this.sDiggingWindowToEnter, false);
							}
							else
							{
								this.NextForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_BucketCalibration, this.newBucketWizard_TemporaryStore, false, this.sDiggingWindowToEnter, false);
							}
						}
						else
						{
							this.NextForm = new NewBucketWizard_Step4_WidthForm(this.mainMenuForm, this.newBucketWizard_TemporaryStore, false, this.sDiggingWindowToEnter);
						}
						break;
					case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
						this.NextForm = new TorlaLin.Forms.Digging.DiggingWarningsForm(this.mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(this.mainMenuForm), this.sDiggingWindowToEnter);
						break;
					case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
						if (TorlaLin.Forms.MainMenu.MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket)
						{
							this.NextForm = new TorlaLin.Forms.Verification.Verify_Wizard.ShowWhereToGoWhenDirectlyOnBucket(this.mainMenuForm, this.iSelectedIndexFromTroubleShoot);
						}
						else
						{
							this.NextForm = new TorlaLin.Forms.Troubleshooting.SecondBucketTestWizard.WrongMeasurementBucketTestTwoForm(this.mainMenuForm, this.iSelectedIndexFromTroubleShoot);
						}
						break;
					case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.AdjustableBucketSettingsForm:
						this.NextForm = new TorlaLin.Forms.Settings.BucketSettings.EnterBucket.AdjustAbleButtonSettingsForm(this.mainMenuForm, this.sBucketName);
						break;
					}
					// UpdateValues runs before the form becomes visible, so the next form shows
					// the value just saved. Errors while showing are swallowed, and this form
					// still closes.
					try
					{
						this.NextForm.UpdateValues();
						this.NextForm.Visible = true;
						this.NextForm.Activate();
					}
					catch
					{
					}
					this.DisposeAndClose();
					return;
				}
				// Out of range: the same next form is built as in the accepted case, and the
				// wizard creators already copy the entry into the store. Nothing is saved to
				// settings on this path.
				switch (this.ClassCreatedBy)
				{
				case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor1_Default:
					this.newBucketWizard_TemporaryStore.LengthFront = this.calculator.Text;
					if (this.newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.drill)
					{
						if (this.mainMenuForm.ex.ReadBucketSensorPlacement(this.mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
						{
							this.NextForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, this.newBucketWizard_TemporaryStore, false);
						}
						else
						{
							this.NextForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_BucketCalibration, this.newBucketWizard_TemporaryStore, false);
						}
					}
					else
					{
						this.NextForm = new NewBucketWizard_Step4_WidthForm(this.mainMenuForm, this.newBucketWizard_TemporaryStore);
					}
					break;
				case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
					this.newBucketWizard_TemporaryStore.LengthFront = this.calculator.Text;
					this.NextForm = new NewBucketWizard_Summary(this.mainMenuForm, this.newBucketWizard_TemporaryStore, 2);
					break;
				case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
					this.newBucketWizard_TemporaryStore.LengthFront = this.calculator.Text;
					this.NextForm = new NewBucketWizard_Summary(this.newBucketWizard_TemporaryStore, this.sDiggingWindowToEnter, 2, mainMenuForm);
					break;
				case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
					this.NextForm = new TorlaLin.Forms.Settings.BucketSettings.EnterBucket.EnterBucketForm(this.mainMenuForm, this.sExcavatorOwningBucket, this.sBucketName, this.iSelectedIndexEnterBucketForm, this.iAvailableBucketsListBoxSelectedIndex);
					break;
				case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
					this.newBucketWizard_TemporaryStore.LengthFront = this.calculator.Text;
					if (this.newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.drill)
					{
						if (this.mainMenuForm.ex.ReadBucketSensorPlacement(this.mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
						{
							this.NextForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, this.newBucketWizard_TemporaryStore, false, this.sDiggingWindowToEnter, false);
						}
						else
						{
							this.NextForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_BucketCalibration, this.newBucketWizard_TemporaryStore, false, this.sDiggingWindowToEnter, false);
						}
					}
					else
					{
						this.NextForm = new NewBucketWizard_Step4_WidthForm(this.mainMenuForm, this.newBucketWizard_TemporaryStore, false, this.sDiggingWindowToEnter);
					}
					break;
				case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
					this.NextForm = new TorlaLin.Forms.Digging.DiggingWarningsForm(this.mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(this.mainMenuForm), this.sDiggingWindowToEnter);
					break;
				case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
					if (TorlaLin.Forms.MainMenu.MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket)
					{
						this.NextForm = new TorlaLin.Forms.Verification.Verify_Wizard.ShowWhereToGoWhenDirectlyOnBucket(this.mainMenuForm, this.iSelectedIndexFromTroubleShoot);
					}
					else
					{
						this.NextForm = new TorlaLin.Forms.Troubleshooting.SecondBucketTestWizard.WrongMeasurementBucketTestTwoForm(this.mainMenuForm, this.iSelectedIndexFromTroubleShoot);
					}
					break;
				case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.AdjustableBucketSettingsForm:
					this.NextForm = new TorlaLin.Forms.Settings.BucketSettings.EnterBucket.AdjustAbleButtonSettingsForm(this.mainMenuForm, this.sBucketName);
					break;
				}
				// The next form is kept hidden and passed to ValueCorrectYesNoForm together with
				// this form, so that form can continue to it or come back here. This form is not
				// closed on this path.
				try
				{
					this.NextForm.Visible = false;
				}
				catch
				{
				}
				// The third argument is true only when the signed entry is above the upper bound.
				// An entry that is too small, or a large negative entry, passes false.
				new TorlaLin.Forms.Settings.MachineSettings.NewMachine.ValueCorrectYesNoForm(this, this.NextForm, num > this.dMaxValueBeforeWarning, this.mainMenuForm)
				{
					Visible = true
				}.Activate();
				return;
			}
			// Zero input disables this form and opens the zero warning, which receives this form;
			// nothing is stored.
			base.Enabled = false;
			new TorlaLin.Forms.Settings.MachineSettings.NewMachine.ValueCanNotBeZeroForm(this, this.mainMenuForm)
			{
				Visible = true
			}.Activate();
		}

		/// <summary>
		/// Disables this form and opens the details screen for the front length, which receives
		/// this form so it can return to it.
		/// </summary>
		private void DetailsButton_Pressed(object sender, EventArgs e)
		{
			base.Enabled = false;
			new TorlaLin.Forms.Settings.BucketSettings.NewBucketDetails.LengthFront_DetailsForm(this.mainMenuForm, this)
			{
				Visible = true
			}.Activate();
		}

		/// <summary>
		/// LabelSettings draws the texts, the picture is drawn next, and Refresh makes both visible
		/// on the picture box.
		/// </summary>
		private void DrawPicture()
		{
			this.LabelSettings();
			this.mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(this.MessageBitmap, Graphics_ZalriViaForm);
			this.PictureBox_ZalriViaForm.Refresh();
		}

		/// <summary>
		/// Writes the calculator text to the saved bucket only for creators that edit an existing
		/// bucket (Constructor3, 5, 6 and AdjustableBucketSettingsForm). The wizard creators fall
		/// through and do nothing, because their value goes into the temporary store in
		/// NextButton_Pressed instead.
		/// </summary>
		public override void StoreValuesToBeStored()
		{
			switch (this.ClassCreatedBy)
			{
			case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
			case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.AdjustableBucketSettingsForm:
				this.mainMenuForm.ex.WriteBuFrontLength(this.sBucketName, this.calculator.Text);
				return;
			case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
				this.mainMenuForm.ex.WriteBuFrontLength(this.sBucketName, this.calculator.Text);
				return;
			case NewBucketWizard_Step3_LengthFrontForm.enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
				this.mainMenuForm.ex.WriteBuFrontLength(this.sBucketName, this.calculator.Text);
				return;
			}
		}

		/// <summary>
		/// Releases the designer container when disposing; the drawn resources are released
		/// separately in DisposeAndClose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets only the base form properties with DPI scaling; everything visible is created later
		/// by AddControlsAndCreateObjects.
		/// </summary>
		private void InitializeComponent()
		{
			base.SuspendLayout();
			base.AutoScaleDimensions = new SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			this.AutoScroll = true;
			base.ClientSize = new Size(638, 455);
			base.Name = "NewBucketWizard_Step3_LengthFrontForm";
			this.Text = "NewBucketWizard_Step3_LengthFrontForm";
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Identifies which constructor built the form. The names are used as they stand, and each
		/// value selects one prefill, button set, back target, next target and save behaviour.
		/// </summary>
		private enum enumClassCreatedBy
		{
			Constructor1_Default,
			Constructor2_AccessedFromNewBucketWizard_SummaryLengths,
			Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm,
			Constructor3_AccessedFromEnterBucketForm,
			Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing,
			Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing,
			Constructor6_AccessedFromTroubleShootWizard,
			AdjustableBucketSettingsForm
		}
	}
}
