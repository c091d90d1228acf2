/*
 * Shows a form where the user types the articulated boom length, or in dredger mode a boom or
 * dredger length, into an on-screen Calculator. Each of the seven constructors records its entry
 * route in ClassCreatedBy, and every later method switches on that value to pick the prefilled
 * text, the pictures and labels, the Back and Next buttons, the next form and where the value is
 * saved. Wizard and summary routes keep the text in a NewMachineWizard_TemporaryStore passed
 * between the wizard forms. The enter-machine, troubleshoot and single-value routes write it
 * against an excavator name through WriteArticBoomLength. Next rejects zero, checks the value
 * against a min and max bound, then opens the next form. Back opens the route's previous form, and
 * both handlers close this form with DisposeAndClose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.Presentation.Components;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.MachineSettings.EnterMachine;
using TorlaLin.Forms.Settings.MachineSettings.NewMachineDetails;
using TorlaLin.Forms.Troubleshooting.ArticBoom_BB_ABB_TestWizard;
using TorlaLin.Forms.Verification.Verify_Wizard;
using ZalriVia.GraphicClasses;
using ZalriVia;

namespace TorlaLin.Forms.Settings.MachineSettings.NewMachine
{
	/// <summary>
	/// mainMenuForm is not declared here, so it comes from ZalriViaForm; nearly every method
	/// dereferences it, so each constructor assigns it before AddControlsAndCreateObjects runs.
	/// </summary>
	public class NewMachineWizard_Step3b_TypeArticBoomLengthForm : ZalriViaForm
	{
		#region Enums

		/// <summary>
		/// Records which constructor built the form; the switches in setup, labels, buttons, Back,
		/// Next and StoreValuesToBeStored all branch on it.
		/// </summary>
		private enum enumClassCreatedBy
		{
			/// <summary>
			/// Forward step of the new-machine wizard: no prefilled value, wizard Back and Next
			/// buttons, and a step counter.
			/// </summary>
			Constructor1_Default, 
			/// <summary>
			/// Reached from the wizard summary: prefilled from the store, with Cancel and Save
			/// instead of Back and Next.
			/// </summary>
			Constructor2_AccessedFromNewMachineWizard_Summary, 
			/// <summary>
			/// Same as the summary route, but it also carries sDiggingWindowToEnter back to the
			/// summary form.
			/// </summary>
			Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm, 
			/// <summary>
			/// The only route that, in dredger mode, shows the dredger-length picture and text
			/// instead of the boom-length ones.
			/// </summary>
			Constructor3_AccessedFromStep2_via_EnterMachineForm, 
			/// <summary>
			/// Wizard run started from the digging warnings, so it shows the step counter and
			/// passes sDiggingWindowToEnter on to the next step.
			/// </summary>
			Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing, 
			/// <summary>
			/// Fills in one missing value and returns to DiggingWarningsForm; it has no store and
			/// no excavator name.
			/// </summary>
			Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing, 
			/// <summary>
			/// Reached from troubleshooting; keeps the selected index so it can go back there.
			/// </summary>
			Constructor6_AccessedFromTroubleshootform
		}

		#endregion

		#region Global variable declearations

		/// <summary>
		/// Created on every route in NavigationButtonSettings; pressing it opens the calculator
		/// window.
		/// </summary>
		private PictureBoxButton CalculatorButton;

		/// <summary>
		/// Built in NextButton_Pressed before the range test, so it exists both when shown directly
		/// and when handed to ValueCorrectYesNoForm.
		/// </summary>
		private ZalriViaForm NextForm;

		private PictureBoxButton DetailsButton;

		/// <summary>
		/// Null on routes 3, 5 and 6, whose constructors receive no store; only routes 1, 2, 22 and
		/// 4 read or write it.
		/// </summary>
		private NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStore;

		/// <summary>
		/// Set only on routes 3 and 6; route 5 writes against GetCurrentExcavatorName instead.
		/// </summary>
		private string sCurrentExcavatorName;

		/// <summary>
		/// Set only on route 6 and passed back to the troubleshoot forms by Back and Next.
		/// </summary>
		private int iSelectedIndexFromTroubleShoot;

		/// <summary>
		/// Set on routes 22, 4 and 5 and forwarded unchanged to whichever form opens next.
		/// </summary>
		private string sDiggingWindowToEnter;

		/// <summary>
		/// Assigned first in every constructor, before any method that switches on it.
		/// </summary>
		private enumClassCreatedBy ClassCreatedBy;

		/// <summary>
		/// Created in AddControlsAndCreateObjects; its Text is the value that NextButton_Pressed
		/// parses and StoreValuesToBeStored writes.
		/// </summary>
		private Calculator calculator;

		/// <summary>
		/// The wizard Back button on routes 1 and 4 and a Cancel button on the others; both call
		/// BackButton_Pressed.
		/// </summary>
		private PictureBoxButton BackButton;

		/// <summary>
		/// The wizard Next button on routes 1 and 4 and a Save button on the others; both call
		/// NextButton_Pressed.
		/// </summary>
		private PictureBoxButton NextButton;

		private System.ComponentModel.IContainer components;

		#endregion

		#region Selection Events

		/// <summary>
		/// Disables this form, then passes it and its calculator to StartCentimterCalculator, so
		/// the form takes no input while the calculator window is open.
		/// </summary>
		private void CalculatorButton_Pressed(object sender, EventArgs e)
		{
			this.Enabled = false;
			mainMenuForm.StartCentimterCalculator(this, calculator);
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Create window - NewMachine survey
		/// </summary>
		public NewMachineWizard_Step3b_TypeArticBoomLengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming)
		{
			// Route 1. ClassCreatedBy must be set before AddControlsAndCreateObjects, which
			// switches on it.
			ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;

			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;
			newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

			// Runs last because it reads mainMenuForm and, on wizard routes, the store.
			AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Create window - NewMachineWizard | DiggingWarning | Summary -> here
		/// </summary>
		public NewMachineWizard_Step3b_TypeArticBoomLengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors)
		{
			// The bool is never read; it only makes this signature differ from the route-1
			// constructor.
			ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary;

			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;
			newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

			AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Create window - NewMachineWizard | DiggingWarning | Summary -> DiggingWarningForm -> here
		/// </summary>
		public NewMachineWizard_Step3b_TypeArticBoomLengthForm(NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, string sDiggingWindowToEnterIncoming, MainMenuForm mainMenuFormIncoming)
		{
			// The parameter order (store, string, main menu) is what separates this overload from
			// the route-4 one, which takes the main menu first.
			ClassCreatedBy = enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm;

			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;
			newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

			sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

			AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Create window - EnterMachine
		/// </summary>
		public NewMachineWizard_Step3b_TypeArticBoomLengthForm(MainMenuForm mainMenuFormIncoming, string sCurrentExcavatorNameIncoming)
		{
			// No store is passed; the length is read from, and later written to, the excavator
			// named by the second argument.
			ClassCreatedBy = enumClassCreatedBy.Constructor3_AccessedFromStep2_via_EnterMachineForm;

			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;

			sCurrentExcavatorName = sCurrentExcavatorNameIncoming;

			AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Create window - DiggingWarning,  Summary -> DiggingWarning -> here
		/// </summary>
		public NewMachineWizard_Step3b_TypeArticBoomLengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)
		{
			// The bool is never read; with the string it selects this route-4 overload.
			ClassCreatedBy = enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing;

			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;
			newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
			sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

			AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Create window - DiggingWarning
		/// </summary>
		public NewMachineWizard_Step3b_TypeArticBoomLengthForm(MainMenuForm mainMenuFormIncoming, bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)
		{
			// No store and no excavator name; StoreValuesToBeStored uses the current excavator's
			// name for this route.
			ClassCreatedBy = enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing;

			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;
			sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

			AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Create window - Troubleshoot
		/// </summary>
		public NewMachineWizard_Step3b_TypeArticBoomLengthForm(MainMenuForm mainMenuFormIncoming, int iSelectedIndexIncoming, string sCurrentExcavatorNameIncoming)
		{
			// Keeps the troubleshoot index and excavator name so the form can return to
			// troubleshooting and save the value.
			ClassCreatedBy = enumClassCreatedBy.Constructor6_AccessedFromTroubleshootform;

			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;
			iSelectedIndexFromTroubleShoot = iSelectedIndexIncoming;
			sCurrentExcavatorName = sCurrentExcavatorNameIncoming;

			AddControlsAndCreateObjects();
		}

		#endregion

		#region AddControlsAndCreateObjects

		/// <summary>
		/// Range used by NextButton_Pressed: values whose absolute size lies between the min and
		/// the max go straight on, others trigger ValueCorrectYesNoForm.
		/// </summary>
		private double dMaxValueBeforeWarning = 10;
		private double dMinValueBeforeWarning = 1;

		public override void AddControlsAndCreateObjects()
		{
			try
			{
				#region Alternative of DisplayUnitG

				// Both bounds pass through Return_Right_MeasUnit as floats before any route
				// compares against them.
				dMaxValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMaxValueBeforeWarning);
				dMinValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMinValueBeforeWarning);

				#endregion

				#region Calculator

				// Every route builds the same Calculator; only the starting text differs, and
				// route 1 leaves the calculator's default text.
				switch (ClassCreatedBy)
				{
					case enumClassCreatedBy.Constructor1_Default:
						calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
						break;

					case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
						calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
						// Coming back from the summary shows the length already held in the store,
						// so the user edits the earlier entry.
						calculator.Text = newMachineWizard_TemporaryStore.ArticBoomLength;
						break;

					case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
						calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
						calculator.Text = newMachineWizard_TemporaryStore.ArticBoomLength;
						break;

					case (enumClassCreatedBy.Constructor3_AccessedFromStep2_via_EnterMachineForm):
					case enumClassCreatedBy.Constructor6_AccessedFromTroubleshootform:
						calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
						// The stored length is shown only if GetCurrentExcavatorArticBoomBool is
						// true and ReadArticBoomLength gives a positive number; a stored 0, for
						// example, leaves the box empty.
						if (mainMenuForm.ex.GetCurrentExcavatorArticBoomBool(mainMenuForm) && mainMenuForm.ex.ReadArticBoomLength(sCurrentExcavatorName, mainMenuForm) > 0)
						{
							calculator.Text = mainMenuForm.ex.ReadArticBoomLength(sCurrentExcavatorName, mainMenuForm).ToString();
						}
						else
						{
							calculator.Text = "";
						}
						break;

					// Routes 4 and 5 always start with an empty entry.
					case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
						calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
						calculator.Text = "";
						break;

					case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
						calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
						calculator.Text = "";
						break;
				}

				#endregion

				// Runs after the calculator exists and before the buttons are created.
				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

				NavigationButtonSettings();

				#region Draw Pictures

				// The illustration follows the mode and the route: in dredger mode route 3 gets
				// the dredger picture and the others the boom side view; otherwise the articulated
				// boom picture.
				if (ZalriVia.UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
				{
					if (ClassCreatedBy == enumClassCreatedBy.Constructor3_AccessedFromStep2_via_EnterMachineForm)
					{
						mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(
							ImageFileRetriever.Dredger_Length(), Graphics_ZalriViaForm);

					}
					else
					{
						mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(
							ImageFileRetriever.BoomLength_Illustration_SideView_355x249(), Graphics_ZalriViaForm);
					}
				}
				else
				{
					mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(
								ImageFileRetriever.ArticBoomLength_Illustration_347x270(), Graphics_ZalriViaForm);
				}

				#endregion

				// Labels are drawn after the picture on the same Graphics_ZalriViaForm, so the
				// text lies on top of it.
				LabelSettings();
			}
			catch (OutOfMemoryException e)
			{
				// On OutOfMemoryException the user sees two messages, the second giving the
				// managed memory total, then a full collection and finalizer wait run before setup
				// starts again from the top.
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
				GC.Collect();
				GC.WaitForPendingFinalizers();

				e.ToString();
				AddControlsAndCreateObjects();
			}
		}

		#endregion

		#region DisposeAndClose

		/// <summary>
		/// Releases the buttons, the picture box and the calculator, detaches the button handlers,
		/// then hands the form to CloseAndDispose. Every step is null-checked, so it does not throw
		/// if setup stopped before a control was created.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (DetailsButton != null)
			{
				DetailsButton.Dispose();
			}

			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}

			#region Calculator

			if (calculator != null)
			{
				calculator.Dispose();
			}

			#endregion

			#region NavigationButtons

			if (BackButton != null)
			{
				BackButton.Dispose();
			}

			if (NextButton != null)
			{
				NextButton.Dispose();
			}

			#endregion

			#region JunkPile

			// Detaches this form's handlers from the buttons so they no longer call into it.
			if (CalculatorButton != null)
			{
				CalculatorButton.Pressed -= CalculatorButton_Pressed;
			}
			if (BackButton != null)
			{
				BackButton.Pressed -= BackButton_Pressed;
			}

			if (BackButton != null)
			{
				BackButton.Pressed -= BackButton_Pressed;
			}
			if (NextButton != null)
			{
				NextButton.Pressed -= NextButton_Pressed;
			}

			if (NextButton != null)
			{
				NextButton.Pressed -= NextButton_Pressed;
			}

			if (DetailsButton != null)
			{
				DetailsButton.Pressed -= DetailsButton_Pressed;
			}

			#endregion

			#region Dispose pictures boxes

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


			#endregion

			#region Calculator

			if (calculator != null)
			{
				calculator.Dispose();
			}

			#endregion

			#region NavigationButtons

			if (BackButton != null)
			{
				BackButton.Dispose();
			}

			if (NextButton != null)
			{
				NextButton.Dispose();
			}

			#endregion

			// Runs last, so every release above happens while the form still exists.
			ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
		}

		#endregion

		/// <summary>
		/// Draws straight onto Graphics_ZalriViaForm. Every route shows the machine description,
		/// but only the wizard routes 1 and 4 also show a step counter.
		/// </summary>
		private void LabelSettings()
		{
			#region FindAndChosenMachineDescriptionLabel

			// Every route draws the machine description from GetModeCurrentMachine near the top
			// left, offset from the form's Location.
			switch (ClassCreatedBy)
			{
				case enumClassCreatedBy.Constructor1_Default:
					Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
								 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
								 new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
								 Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
								 Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

					// Counter reads 4/12 when MachineHasArticArm is false and 5/13 when it is
					// true. X is the screen width minus the scaled side distance plus label width;
					// with a width of 1024 and a scaled sum of 150, the text starts at 874. Y is
					// not scaled.
					if (!newMachineWizard_TemporaryStore.MachineHasArticArm)
					{
						Graphics_ZalriViaForm.DrawString("4/12",
									 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
									 new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
									 mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
									 mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
					}
					else if (newMachineWizard_TemporaryStore.MachineHasArticArm)
					{
						Graphics_ZalriViaForm.DrawString("5/13",
									 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
									 new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
									 mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
									 mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
					}

					break;

				// Routes 2, 22, 3, 5 and 6 draw only the description, with no step counter.
				case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
					Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
								 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
								 new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
								 Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
								 Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
					break;

				case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
					Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
								 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
								 new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
								 Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
								 Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
					break;

				case enumClassCreatedBy.Constructor3_AccessedFromStep2_via_EnterMachineForm:
					Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
								 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
								 new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
								 Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
								 Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
					break;

				case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
					Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
								 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
								 new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
								 Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
								 Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
					// Route 4 draws the same counter as route 1, with the same positions.
					if (!newMachineWizard_TemporaryStore.MachineHasArticArm)
					{
						Graphics_ZalriViaForm.DrawString("4/12",
									 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
									 new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
									 mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
									 mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
					}
					else if (newMachineWizard_TemporaryStore.MachineHasArticArm)
					{
						Graphics_ZalriViaForm.DrawString("5/13",
									 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
									 new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
									 mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
									 mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
					}
					break;

				case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
					Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
								 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
								 new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
								 Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
								 Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
					break;

				case enumClassCreatedBy.Constructor6_AccessedFromTroubleshootform:
					Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
								 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
								 new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
								 Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
								 Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
					break;
			}

			#endregion

			#region TellWhatToDoLabel

			// The instruction text follows the same mode and route choice as the picture in
			// AddControlsAndCreateObjects.
			if (ZalriVia.UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
			{
				if (ClassCreatedBy == enumClassCreatedBy.Constructor3_AccessedFromStep2_via_EnterMachineForm)
				{
					Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_LengthDredger,
													SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
													new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
													SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
													   mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
													   (mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel),
													   mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
													   mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
				}
				else
				{
					Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_LengthBoom,
													SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
													new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
													SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
													   mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
													   (mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel),
													   mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
													   mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
				}
			}
			else
			{
				Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_LengthArticBoom,
								 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
								 new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
								 SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
									mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
									(mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel),
									mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
									mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
			}

			#endregion
		}

		#region NavigationButtonSettings

		/// <summary>
		/// Creates the calculator, Back, Next and Details buttons and hooks each one to its
		/// handler; the button types for Back and Next depend on the route.
		/// </summary>
		private void NavigationButtonSettings()
		{
			CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
			CalculatorButton.Pressed += CalculatorButton_Pressed;

			#region Back Button

			// Only the button type differs by route; which form Back opens is decided in
			// BackButton_Pressed.
			switch (ClassCreatedBy)
			{
				case enumClassCreatedBy.Constructor1_Default:
				case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
					// Pressed on MenuBackButton on NewMachineWizard_TypeBoomLengthForm
					BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
					BackButton.Pressed += BackButton_Pressed;
					break;

				case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
				case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
				case enumClassCreatedBy.Constructor3_AccessedFromStep2_via_EnterMachineForm:
				case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
				case enumClassCreatedBy.Constructor6_AccessedFromTroubleshootform:
					BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
					BackButton.Pressed += BackButton_Pressed;
					break;
			}

			#endregion

			#region NextButton

			// Routes 1 and 4 step forward through the wizard; the others get a Save button of the
			// Calculator type.
			switch (ClassCreatedBy)
			{
				case enumClassCreatedBy.Constructor1_Default:
				case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
					NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
					NextButton.Pressed += NextButton_Pressed;
					break;

				case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
				case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
				case enumClassCreatedBy.Constructor3_AccessedFromStep2_via_EnterMachineForm:
				case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
				case enumClassCreatedBy.Constructor6_AccessedFromTroubleshootform:
					NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
					NextButton.Pressed += NextButton_Pressed;
					break;
			}

			#endregion

			

			#region DetailsButton

			// Created on every route.
			DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(
					 mainMenuForm,
					 this);
			DetailsButton.Pressed += DetailsButton_Pressed;

			#endregion
		}

		#endregion

		#region Events

		/// <summary>
		/// Opens form: ArticBoom_ArticBoomLength_DetailsForm
		/// </summary>
		private void DetailsButton_Pressed(object sender, EventArgs e)
		{
			// Disables this form and opens the details form, passing this form and an empty
			// string.
			this.Enabled = false;

			ArticBoom_ArticBoomLength_DetailsForm NewMachineWizard_Step4a_TypeArmLengthForm = new ArticBoom_ArticBoomLength_DetailsForm(mainMenuForm, this, "");
			NewMachineWizard_Step4a_TypeArmLengthForm.Visible = true;
			NewMachineWizard_Step4a_TypeArmLengthForm.Activate();
		}


		/// <summary>
		/// Opens the previous form for the current route, then closes this one; the new form is
		/// shown before DisposeAndClose runs.
		/// </summary>
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			switch (ClassCreatedBy)
			{
				case enumClassCreatedBy.Constructor1_Default:
					// Open form: NewMachineWizard_TypeBoomLengthForm
					NewMachineWizard_Step3a_TypeBoomLengthForm NewMachineWizard_TypeBoomLengthForm = new NewMachineWizard_Step3a_TypeBoomLengthForm(mainMenuForm, newMachineWizard_TemporaryStore);
					NewMachineWizard_TypeBoomLengthForm.Visible = true;
					NewMachineWizard_TypeBoomLengthForm.Activate();
					break;

				case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
					// Open form: NewMachineWizard_Summary
					NewMachineWizard_Summary NewMachineWizard_Summary = new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, 3);
					NewMachineWizard_Summary.Visible = true;
					NewMachineWizard_Summary.Activate();
					break;

				case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
					// Open form: NewMachineWizard_Summary
					newMachineWizard_TemporaryStore.MachineHasArticBoom = false;
					NewMachineWizard_Summary NewMachineWizard_Summary_via_DiggingWarning = new NewMachineWizard_Summary(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, 3, mainMenuForm);
					NewMachineWizard_Summary_via_DiggingWarning.Visible = true;
					NewMachineWizard_Summary_via_DiggingWarning.Activate();
					break;

				case enumClassCreatedBy.Constructor3_AccessedFromStep2_via_EnterMachineForm:
					// Open form: EnterMachineForm
					EnterMachineForm EnterMachineForm = new EnterMachineForm(mainMenuForm, sCurrentExcavatorName, 3, true);
					EnterMachineForm.Visible = true;
					EnterMachineForm.Activate();
					break;

				case enumClassCreatedBy.Constructor6_AccessedFromTroubleshootform:
					// The static flag on MainMenuForm chooses between the bucket-sensor form and
					// the length test form; NextButton_Pressed makes the same choice.
					if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket)
					{
						// Open form: ShowWhereToGoWhenDirectlyOnBucket
						ShowWhereToGoWhenDirectlyOnBucket ShowWhereToGoWhenDirectlyOnBucket1 = new ShowWhereToGoWhenDirectlyOnBucket(mainMenuForm, iSelectedIndexFromTroubleShoot);
						ShowWhereToGoWhenDirectlyOnBucket1.Visible = true;
						ShowWhereToGoWhenDirectlyOnBucket1.Activate();
					}
					else
					{
						// Open form: TroubleshootLength
						WrongMeasurementArticBoom_BB_ABB_TestForm TroubleshootLength = new WrongMeasurementArticBoom_BB_ABB_TestForm(mainMenuForm, iSelectedIndexFromTroubleShoot);
						TroubleshootLength.Visible = true;
						TroubleshootLength.Activate();
					}
					break;


				case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
					// Open form: NewMachineWizard_TypeBoomLengthForm
					NewMachineWizard_Step3a_TypeBoomLengthForm NewMachineWizard_TypeBoomLengthForm1 = new NewMachineWizard_Step3a_TypeBoomLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false, sDiggingWindowToEnter);
					NewMachineWizard_TypeBoomLengthForm1.Visible = true;
					NewMachineWizard_TypeBoomLengthForm1.Activate();
					break;

				case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
					// Open form: DiggingWarningForm
					DiggingWarningsForm DiggingWarningForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
					// Any exception while showing the warnings form is dropped, so DisposeAndClose
					// below still runs.
					try
					{
						DiggingWarningForm.Visible = true;
						DiggingWarningForm.Activate();
					}
					catch
					{
					}
					break;
			}

			// Runs on every route after the destination form has been opened.
			DisposeAndClose();
		}

		/// <summary>
		/// Rejects a zero entry, builds the next form for the route, then either stores the value
		/// and moves on, or asks the user to confirm a value outside the range.
		/// </summary>
		private void NextButton_Pressed(object sender, EventArgs e)
		{
			// A zero entry never reaches parsing or storing; the else branch shows
			// ValueCanNotBeZeroForm.
			if (!calculator.EnteredNumberIsZero)
			{
				// Parsed once here; the value is used only for the range test, while the raw
				// calculator text is what gets stored.
				double CurrentEnteredMeasurement = ZalriVia.ZalriVia_ConvertClass.ToDouble(calculator.Text);
				switch (ClassCreatedBy)
				{
					case enumClassCreatedBy.Constructor1_Default:
						#region Wizard

						// In dredger mode the wizard goes to the Step8 link length form, otherwise
						// to the Step4a arm length form. The store is written before the range
						// test below, so it holds the text even when the confirmation form is
						// shown.
						if (ZalriVia.UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
						{
							newMachineWizard_TemporaryStore.ArticBoomLength = calculator.Text;
							NextForm = new NewMachineWizard_Step8_TypeLinkLengthForm(mainMenuForm, newMachineWizard_TemporaryStore);
						}
						else if (Math.Abs(CurrentEnteredMeasurement) <= Math.Abs(dMaxValueBeforeWarning) &&
							Math.Abs(dMinValueBeforeWarning) <= Math.Abs(CurrentEnteredMeasurement))
						{
							newMachineWizard_TemporaryStore.ArticBoomLength = calculator.Text;
							NextForm = new NewMachineWizard_Step4a_TypeArmLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false);
						}
						else
						{
							newMachineWizard_TemporaryStore.ArticBoomLength = calculator.Text;
							NextForm = new NewMachineWizard_Step4a_TypeArmLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false);
						}
						break;

					#endregion

					case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
						#region add ValueCorrect

						// Both summary routes write to the store and go back to the summary; route
						// 22 also passes the digging window.
						newMachineWizard_TemporaryStore.ArticBoomLength = calculator.Text;

						NextForm = new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, 3);

						break;

					#endregion

					case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
						#region add ValueCorrect

						newMachineWizard_TemporaryStore.ArticBoomLength = calculator.Text;

						NextForm = new NewMachineWizard_Summary(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, 3, mainMenuForm);

						break;

					#endregion

					case enumClassCreatedBy.Constructor3_AccessedFromStep2_via_EnterMachineForm:
						#region add ValueCorrect

						// Route 3 leaves the store alone; the length is written by
						// StoreValuesToBeStored once the range test passes.
						NextForm = new EnterMachineForm(mainMenuForm, sCurrentExcavatorName, 3, true);

						break;

					#endregion

					case enumClassCreatedBy.Constructor6_AccessedFromTroubleshootform:
						if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket)
						{
							// Open form: ShowWhereToGoWhenDirectlyOnBucket
							NextForm = new ShowWhereToGoWhenDirectlyOnBucket(mainMenuForm, iSelectedIndexFromTroubleShoot);
						}
						else
						{
							// Open form: TroubleshootLength
							NextForm = new WrongMeasurementArticBoom_BB_ABB_TestForm(mainMenuForm, iSelectedIndexFromTroubleShoot);
						}
						break;



					// Route 4 writes to the store and continues the wizard like route 1, passing
					// sDiggingWindowToEnter along.
					case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
						#region valid - add ValueCorrect

						newMachineWizard_TemporaryStore.ArticBoomLength = calculator.Text;

						if (ZalriVia.UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
						{
							NextForm = new NewMachineWizard_Step8_TypeLinkLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false, sDiggingWindowToEnter);
						}
						else
						{
							NextForm = new NewMachineWizard_Step4a_TypeArmLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false, sDiggingWindowToEnter);
						}
						break;

					#endregion

					case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
						#region valid - add ValueCorrect
						// Open form: DiggingWarningForm
						NextForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
						break;
						#endregion
				}
				// If the entered value is valid
				if (Math.Abs(CurrentEnteredMeasurement) <= Math.Abs(dMaxValueBeforeWarning) &&
					Math.Abs(dMinValueBeforeWarning) <= Math.Abs(CurrentEnteredMeasurement))
				{
					// In range, with the bounds at 10 and 1: an entry of -5 passes because only
					// absolute values are compared, 12.5 fails the max test and 0.5 fails the min
					// test.
					StoreValuesToBeStored();
					try
					{
						// UpdateValues runs after StoreValuesToBeStored, so anything the next form
						// reads there sees the value just written. Any exception while showing the
						// form is dropped, so DisposeAndClose still runs.
						NextForm.UpdateValues();
						NextForm.Visible = true;
						NextForm.Activate();
					}
					catch
					{
					}

					DisposeAndClose();
				}
				else
				{
					// Out of range: the next form stays hidden and this form stays open.
					// ValueCorrectYesNoForm gets true when the value is above the max (12.5 gives
					// true, 0.5 gives false).
					NextForm.Visible = false;
					ValueCorrectYesNoForm bestyrVerdiEndretJesNeiForm = new ValueCorrectYesNoForm(this, NextForm, (CurrentEnteredMeasurement > dMaxValueBeforeWarning), mainMenuForm);
					bestyrVerdiEndretJesNeiForm.Visible = true;
					bestyrVerdiEndretJesNeiForm.Activate();
				}
			}
			else
			{
				// Disables this form while the zero warning is shown.
				this.Enabled = false;
				ValueCanNotBeZeroForm code = new ValueCanNotBeZeroForm(this, mainMenuForm);
				code.Visible = true;
				code.Activate();
			}
		}
		#endregion

		#region Store Values

		/// <summary>
		/// Stores entered value into the correct boom variable level.         
		/// </summary>      
		public override void StoreValuesToBeStored()
		{
			// Only routes 3, 6 and 5 write the length outside the form; the wizard and summary
			// routes rely on the store that NextButton_Pressed has already filled.
			switch (ClassCreatedBy)
			{
				case enumClassCreatedBy.Constructor3_AccessedFromStep2_via_EnterMachineForm:
				case enumClassCreatedBy.Constructor6_AccessedFromTroubleshootform:
					mainMenuForm.ex.WriteArticBoomLength(sCurrentExcavatorName, calculator.Text);
					break;

				case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
					// Route 5 has no excavator name of its own, so it writes against
					// GetCurrentExcavatorName.
					mainMenuForm.ex.WriteArticBoomLength(mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);
					break;
			}
		}
		#endregion
    
		/// <summary>
		/// Disposes the components container when there is one, then lets the base form release the
		/// rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets DPI-based autoscaling at 96 dpi, scrolling and a 638 by 455 client area; the
		/// controls are added later in AddControlsAndCreateObjects.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// NewMachineWizard_TypeArticBoomLengthForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "NewMachineWizard_TypeArticBoomLengthForm";
			this.Text = "NewMachineWizard_TypeArticBoomLengthForm";
			this.ResumeLayout(false);
		}
	}
}
