/*
 * Collects one length value through an on-screen calculator, either as a step of the new-machine
 * wizard or as a single edit of an existing machine's stored value. The constructor that was used
 * is saved in ClassCreatedBy, and that value then decides every later choice: what the calculator
 * starts with, which labels and buttons appear, which form opens on Back or Next, and whether the
 * value goes into the shared NewMachineWizard_TemporaryStore or is written through
 * mainMenuForm.ex.WriteLinkLength. Each constructor calls InitializeComponent first and then
 * normally AddControlsAndCreateObjects, which builds the calculator, buttons, picture and labels.
 * Two wizard constructors can instead pass straight through via GoForwardFromStart without ever
 * showing the form. On Next, the entered value is checked against dMinValueBeforeWarning and
 * dMaxValueBeforeWarning before moving on or asking the user to confirm.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Business.Entities;
using ZalriVia.Common.Logging;
using ZalriVia.Presentation.Components;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.MachineSettings.EnterMachine;
using TorlaLin.Forms.Settings.MachineSettings.NewMachineDetails;
using TorlaLin.Forms.Troubleshooting.FirstBucketTestWizard;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.Settings.MachineSettings.NewMachineDetails;

namespace TorlaLin.Forms.Settings.MachineSettings.NewMachine
{
	public class NewMachineWizard_Step8_TypeLinkLengthForm : ZalriViaForm
	{
		/// <summary>
		/// Records which constructor built the form. AddControlsAndCreateObjects, LabelSettings,
		/// NavigationButtonSettings, GoBack, GoForward and StoreValuesToBeStored each switch on it,
		/// so a new entry point needs a case in each of them.
		/// </summary>
		private enum enumClassCreatedBy
		{
			Constructor1_Default,
			Constructor2_AccessedFromNewMachineWizard_Summary,
			Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm,
			Constructor3_AccessedFromEnterMachineForm,
			Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing,
			Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing,
			Constructor6_fromTroubleShootWizard
		}

		PictureBoxButton CalculatorButton;
		/// <summary>
		/// Form built by GoForward for the current path. It is shown by NextButton_Pressed or
		/// GoForwardFromStart, or handed to ValueCorrectYesNoForm while hidden when the value is
		/// outside the warning range.
		/// </summary>
		ZalriViaForm NextForm;
		/// <summary>
		/// Lower warning bound. It keeps the field default of 0 until AddControlsAndCreateObjects
		/// passes it through Return_Right_MeasUnit.
		/// </summary>
		Double dMinValueBeforeWarning;
		PictureBoxButton DetailsButton;
		/// <summary>
		/// Wizard state shared between steps. It is never assigned by the constructors for the
		/// EnterMachineForm, single-missing-value and troubleshoot paths, which is why
		/// BackButton_Pressed and GoForward test it for null.
		/// </summary>
		NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStore;
		/// <summary>
		/// Machine name used to read and write the value on the EnterMachineForm and troubleshoot
		/// paths. The single-missing-value path fills it in AddControlsAndCreateObjects.
		/// </summary>
		String sCurrentExcavatorName;
		/// <summary>
		/// Index from the troubleshoot wizard, passed back unchanged to WrongMeasurementTest3Form
		/// on both Back and Next.
		/// </summary>
		int iSelectedIndexFromTroubleShoot;

		private enumClassCreatedBy ClassCreatedBy;
		/// <summary>
		/// Upper warning bound before unit conversion. In dredger mode it is replaced by 10.0 after
		/// the conversion, so the dredger limit is not converted.
		/// </summary>
		Double dMaxValueBeforeWarning = 1.0;
		Calculator calculator;
		PictureBoxButton BackButton;
		PictureBoxButton NextButton;
		/// <summary>
		/// Passed on to the summary, the neighbouring wizard steps or DiggingWarningsForm so those
		/// forms can continue the digging-warnings flow.
		/// </summary>
		String sDiggingWindowToEnter;
		private IContainer components;

		/// <summary>
		/// Disables this form before handing its calculator to
		/// mainMenuForm.StartCentimterCalculator, so this form takes no input meanwhile.
		/// </summary>
		private void CalculatorButton_Pressed(object sender, EventArgs e)
		{
			Enabled = false;
			mainMenuForm.StartCentimterCalculator(this, calculator);
		}

		/// <summary>
		/// Normal wizard entry. When the bucket sensor sits directly on the bucket and the mode is
		/// not dredger, this step has nothing to ask. GoForwardFromStart then moves on at once, and
		/// no buttons or picture are created.
		/// </summary>
		public NewMachineWizard_Step8_TypeLinkLengthForm(MainMenuForm mainMenuFormIncoming,
			NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming)
		{
			ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;

			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;
			newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

			if (newMachineWizard_TemporaryStore.BucketSensorPlaceMent ==
			    mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket && !mainMenuForm.SelectedMode.IsDredger())
			{
				GoForwardFromStart();
			}
			else
			{
				this.AddControlsAndCreateObjects();
			}
		}

		/// <summary>
		/// Entry from the wizard summary. The bool only separates this signature from the others
		/// and is not read. Controls are always built.
		/// </summary>
		public NewMachineWizard_Step8_TypeLinkLengthForm(MainMenuForm mainMenuFormIncoming,
			NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, Boolean bDummyBoolUsedToSeparateConstructors)
		{
			ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary;

			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;
			newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

			this.AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Entry from the summary when it was reached through the digging warnings. This overload
		/// differs from the others by parameter order and keeps sDiggingWindowToEnter for the
		/// return to the summary.
		/// </summary>
		public NewMachineWizard_Step8_TypeLinkLengthForm(
			NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, String sDiggingWindowToEnterIncoming,
			MainMenuForm mainMenuFormIncoming)
		{
			ClassCreatedBy = enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm;

			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;
			sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

			newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

			this.AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Edit of an existing machine opened from EnterMachineForm. There is no temporary store;
		/// the value is read and written by machine name.
		/// </summary>
		public NewMachineWizard_Step8_TypeLinkLengthForm(MainMenuForm mainMenuFormIncoming, String sCurrentExcavatorNameIncoming)
		{
			ClassCreatedBy = enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm;

			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;
			sCurrentExcavatorName = sCurrentExcavatorNameIncoming;


			this.AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Same skip rule as the default constructor, but it keeps sDiggingWindowToEnter so the
		/// neighbouring steps are opened through their digging-warnings overloads.
		/// </summary>
		public NewMachineWizard_Step8_TypeLinkLengthForm(MainMenuForm mainMenuFormIncoming,
			NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming,
			Boolean bDummyBoolUsedToSeparateConstructors,
			String sDiggingWindowToEnterIncoming)
		{
			ClassCreatedBy = enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing;

			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;
			sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

			newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

			if (newMachineWizard_TemporaryStore.BucketSensorPlaceMent ==
			    mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket && !mainMenuForm.SelectedMode.IsDredger())
			{
				GoForwardFromStart();
			}
			else
			{
				this.AddControlsAndCreateObjects();
			}
		}


		/// <summary>
		/// Entry for a single missing value. Neither store nor name is given here; the name is
		/// looked up later in AddControlsAndCreateObjects.
		/// </summary>
		public NewMachineWizard_Step8_TypeLinkLengthForm(MainMenuForm mainMenuFormIncoming, Boolean bDummyBoolUsedToSeparateConstructors,
			String sDiggingWindowToEnterIncoming)
		{
			ClassCreatedBy = enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing;

			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;
			sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;


			this.AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Entry from the troubleshoot wizard. Its fields are set before InitializeComponent, which
		/// reads none of them, so the order makes no difference here.
		/// </summary>
		public NewMachineWizard_Step8_TypeLinkLengthForm(MainMenuForm mainMenuFormIncoming, int iSelectedIndexTroubleIncoming,
			String sCurrentExcavatorNameIncoming)
		{
			ClassCreatedBy = enumClassCreatedBy.Constructor6_fromTroubleShootWizard;
			iSelectedIndexFromTroubleShoot = iSelectedIndexTroubleIncoming;
			sCurrentExcavatorName = sCurrentExcavatorNameIncoming;

			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;

			this.AddControlsAndCreateObjects();
		}


		/// <summary>
		/// Builds the calculator first because the initial-value switch writes to calculator.Text.
		/// It then applies the window settings, creates the buttons, draws the mode-specific
		/// picture and finally the labels. Harvester mode takes the shared meter calculator from
		/// calculatorMet; other modes create a new Calculator whose decimal count comes from
		/// graphicParameters.
		/// </summary>
		public override void AddControlsAndCreateObjects()
		{
			try
			{
				if (mainMenuForm.SelectedMode.IsHarvester())
				{
					calculator = this.mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(this);
				}
				else
				{
					calculator = new Calculator(this, false, false, 1,
						this.mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements,
						this.mainMenuForm);
				}

				// Both bounds are cast to Single and passed through Return_Right_MeasUnit. Running
				// AddControlsAndCreateObjects again, as the OutOfMemoryException handler does,
				// converts the already converted values once more.
				dMaxValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((Single) dMaxValueBeforeWarning);
				dMinValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((Single) dMinValueBeforeWarning);

				if (mainMenuForm.SelectedMode.IsDredger())
				{
					dMaxValueBeforeWarning = 10.0;
				}


				// Wizard paths restore LengthLink from the store, so returning to this step shows
				// the earlier entry. The edit paths read the stored machine value. The
				// single-missing-value path starts empty.
				switch (ClassCreatedBy)
				{
					case enumClassCreatedBy.Constructor1_Default:
						calculator.Text = newMachineWizard_TemporaryStore.LengthLink;
						break;
					case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
						calculator.Text = newMachineWizard_TemporaryStore.LengthLink;
						break;
					case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
						calculator.Text = newMachineWizard_TemporaryStore.LengthLink;
						break;
					case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
						// Only a positive stored length is shown. A stored value of 0 or below
						// leaves the field as "", so the user starts from a blank entry.
						if (mainMenuForm.ex.ReadLinkLength(sCurrentExcavatorName) > 0)
						{
							calculator.Text = Convert.ToString(mainMenuForm.ex.ReadLinkLength(sCurrentExcavatorName));
						}
						else
						{
							calculator.Text = "";
						}

						break;
					case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
						calculator.Text = newMachineWizard_TemporaryStore.LengthLink;
						break;
					case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
						// This path received no name from its constructor, so the current machine
						// name is fetched here. StoreValuesToBeStored asks GetCurrentExcavatorName
						// again instead of reading this field.
						this.sCurrentExcavatorName = this.mainMenuForm.ex.GetCurrentExcavatorName;
						calculator.Text = "";
						break;
					case enumClassCreatedBy.Constructor6_fromTroubleShootWizard:
						if (mainMenuForm.ex.ReadLinkLength(sCurrentExcavatorName) > 0)
						{
							calculator.Text = Convert.ToString(mainMenuForm.ex.ReadLinkLength(sCurrentExcavatorName));
						}
						else
						{
							calculator.Text = "";
						}

						break;
				}

				// Window settings are applied before NavigationButtonSettings creates the buttons
				// and before anything is drawn on Graphics_ZalriViaForm.
				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
				NavigationButtonSettings();

				if (mainMenuForm.SelectedMode.IsHarvester())
				{
					// In harvester mode the picture gets extra markings: a red arrow between
					// (155,135) and (155,90), plus two red lines at y = 90 and y = 135. Each line
					// runs from x = 155 − 50 = 105 to x = 155 + 150 = 305 and marks the two ends
					// of the distance.
					Bitmap TempshownBitmap = ImageFileRetriever.HarvesterFirstBodyPart();
					Graphics TempTempGraphics = Graphics.FromImage(TempshownBitmap);

					Point RightPointCenter = new Point(155, 90);
					Point LeftPointCenter = new Point(155, 135);
					this.mainMenuForm.gmc.graphBitmapMet.DrawRedArrow(LeftPointCenter, RightPointCenter, TempTempGraphics);
					TempTempGraphics.DrawLine(new Pen(Color.Red, 2f), RightPointCenter.X - 50, RightPointCenter.Y,
						RightPointCenter.X + 150, RightPointCenter.Y);
					TempTempGraphics.DrawLine(new Pen(Color.Red, 2f), RightPointCenter.X - 50, LeftPointCenter.Y, RightPointCenter.X + 150,
						LeftPointCenter.Y);

					// The marked bitmap is drawn onto the form, then the bitmap and its Graphics
					// are disposed because both were created just for this drawing.
					this.mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(TempshownBitmap, Graphics_ZalriViaForm);
					TempshownBitmap.Dispose();
					TempTempGraphics.Dispose();
				}
				else if (mainMenuForm.SelectedMode.IsDredger())
				{
					// Dredger and default modes pass the retrieved image straight to
					// DrawCalculatorPicture with no local drawing.
					this.mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(ImageFileRetriever.Dredger_Height(),
						Graphics_ZalriViaForm);
				}
				else
				{
					this.mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(ImageFileRetriever.LinkArmLength_Illustration_263x270(),
						Graphics_ZalriViaForm);
				}

				// Labels are drawn after the picture, onto the same form graphics.
				LabelSettings();
			}
			catch (OutOfMemoryException Error1)
			{
				// On OutOfMemoryException the user is shown two message boxes, including the
				// current managed memory total. The picture box and the navigation buttons are
				// disposed, a full collection is forced and finalizers are awaited. The method
				// then calls itself again to rebuild everything.
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));

				PictureBox_ZalriViaForm.Dispose();
				if (BackButton != null)
				{
					this.BackButton.Dispose();
				}

				if (NextButton != null)
				{
					NextButton.Dispose();
				}

				GC.Collect();
				GC.WaitForPendingFinalizers();

				Error1.ToString();

				this.AddControlsAndCreateObjects();
			}
		}

		/// <summary>
		/// Disposes the controls this form owns, detaches its button handlers and finally closes
		/// the form. Each step is null-guarded, so it also runs on the GoForwardFromStart path,
		/// where no buttons were created.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (DetailsButton != null)
			{
				DetailsButton.Dispose();
			}

			if (PictureBox_ZalriViaForm != null)
			{
				this.PictureBox_ZalriViaForm.Dispose();
			}

			if (calculator != null)
			{
				this.calculator.Dispose();
			}

			if (BackButton != null)
			{
				BackButton.Dispose();
			}

			if (this.NextButton != null)
			{
				this.NextButton.Dispose();
			}

			if (this.CalculatorButton != null)
			{
				this.CalculatorButton.Pressed -= new System.EventHandler(this.CalculatorButton_Pressed);
			}

			if (BackButton != null)
			{
				this.BackButton.Pressed -= new EventHandler(BackButton_Pressed);

			}

			if (NextButton != null)
			{
				this.NextButton.Pressed -= new EventHandler(this.NextButton_Pressed);
			}


			if (BackButton != null)
			{
				this.BackButton.Pressed -= new EventHandler(BackButton_Pressed);
			}

			if (NextButton != null)
			{
				this.NextButton.Pressed -= new EventHandler(this.NextButton_Pressed);
			}

			if (DetailsButton != null)
			{
				DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed);
			}

			if (this.CalculatorButton != null)
			{
				this.CalculatorButton.Dispose();
			}

			if (PictureBox_ZalriViaForm != null)
			{
				this.PictureBox_ZalriViaForm.Dispose();
			}

			if (DetailsButton != null)
			{
				DetailsButton.Dispose();
			}

			if (calculator != null)
			{
				this.calculator.Dispose();
			}

			if (BackButton != null)
			{
				BackButton.Dispose();
			}

			if (NextButton != null)
			{
				NextButton.Dispose();
			}

			// The form itself is closed and disposed last, after all owned controls and handlers
			// have been released.
			UseFulDisposeMethods.CloseAndDispose(this);
		}


		/// <summary>
		/// Every path draws the current mode string at the top left. The two stepwise wizard paths,
		/// default and entire-machine-missing, also draw a step counter at the top right, then all
		/// paths draw a mode-specific instruction.
		/// </summary>
		void LabelSettings()
		{
			switch (ClassCreatedBy)
			{
				case enumClassCreatedBy.Constructor1_Default:
					this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
						FontClass.Font_Regular_10f.AdjustToScreenSize(),
						new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
						this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
						this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

					// The counter depends on the articulated parts already chosen in the wizard.
					// With neither an articulated boom nor an articulated arm it shows "8/11".
					// With exactly one of them it shows "9/12", and with both it shows "10/13".
					if (!newMachineWizard_TemporaryStore.MachineHasArticBoom && !newMachineWizard_TemporaryStore.MachineHasArticArm)
					{
						// The counter's x is the screen width minus the scaled sum of its side
						// distance and width. For example, with side distance 20 and width 80 at
						// scale 1 on a 1024-pixel screen, x = 1024 − 100 = 924. Its y is taken
						// unscaled.
						this.Graphics_ZalriViaForm.DrawString("8/11", FontClass.Font_Regular_16f.AdjustToScreenSize(),
							new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
							this.mainMenuForm.ComputerScreenResolution.Width - ((mainMenuForm.graphicParameters
									       .WizardWindowNumberLabelDistanceFromSide +
								       mainMenuForm.graphicParameters
									       .WizardWindowNumberLabelWidth).AdjustToScreenSize()),
							mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
					}
					else if (newMachineWizard_TemporaryStore.MachineHasArticBoom && !newMachineWizard_TemporaryStore.MachineHasArticArm)
					{
						this.Graphics_ZalriViaForm.DrawString("9/12", FontClass.Font_Regular_16f.AdjustToScreenSize(),
							new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
							this.mainMenuForm.ComputerScreenResolution.Width - ((mainMenuForm.graphicParameters
									       .WizardWindowNumberLabelDistanceFromSide +
								       mainMenuForm.graphicParameters
									       .WizardWindowNumberLabelWidth).AdjustToScreenSize()),
							mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
					}
					else if (!newMachineWizard_TemporaryStore.MachineHasArticBoom && newMachineWizard_TemporaryStore.MachineHasArticArm)
					{
						this.Graphics_ZalriViaForm.DrawString("9/12", FontClass.Font_Regular_16f.AdjustToScreenSize(),
							new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
							this.mainMenuForm.ComputerScreenResolution.Width - ((mainMenuForm.graphicParameters
									       .WizardWindowNumberLabelDistanceFromSide +
								       mainMenuForm.graphicParameters
									       .WizardWindowNumberLabelWidth).AdjustToScreenSize()),
							mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
					}
					else if (newMachineWizard_TemporaryStore.MachineHasArticBoom && newMachineWizard_TemporaryStore.MachineHasArticArm)
					{
						this.Graphics_ZalriViaForm.DrawString("10/13", FontClass.Font_Regular_16f.AdjustToScreenSize(),
							new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
							this.mainMenuForm.ComputerScreenResolution.Width - ((mainMenuForm.graphicParameters
									       .WizardWindowNumberLabelDistanceFromSide +
								       mainMenuForm.graphicParameters
									       .WizardWindowNumberLabelWidth).AdjustToScreenSize()),
							mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
					}

					break;
				case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
					this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
						FontClass.Font_Regular_10f.AdjustToScreenSize(),
						new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
						this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
						this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
					break;
				case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
					this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
						FontClass.Font_Regular_10f.AdjustToScreenSize(),
						new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
						this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
						this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
					break;
				case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
					this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
						FontClass.Font_Regular_10f.AdjustToScreenSize(),
						new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
						this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
						this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
					break;
				case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
					this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
						FontClass.Font_Regular_10f.AdjustToScreenSize(),
						new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
						this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
						this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
					// Same counter rule as the default path, so the numbering stays the same when
					// the wizard is run from the digging warnings.
					if (!newMachineWizard_TemporaryStore.MachineHasArticBoom && !newMachineWizard_TemporaryStore.MachineHasArticArm)
					{
						this.Graphics_ZalriViaForm.DrawString("8/11", FontClass.Font_Regular_16f.AdjustToScreenSize(),
							new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
							this.mainMenuForm.ComputerScreenResolution.Width - ((mainMenuForm.graphicParameters
									       .WizardWindowNumberLabelDistanceFromSide +
								       mainMenuForm.graphicParameters
									       .WizardWindowNumberLabelWidth).AdjustToScreenSize()),
							mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
					}
					else if (newMachineWizard_TemporaryStore.MachineHasArticBoom && !newMachineWizard_TemporaryStore.MachineHasArticArm)
					{
						this.Graphics_ZalriViaForm.DrawString("9/12", FontClass.Font_Regular_16f.AdjustToScreenSize(),
							new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
							this.mainMenuForm.ComputerScreenResolution.Width - ((mainMenuForm.graphicParameters
									       .WizardWindowNumberLabelDistanceFromSide +
								       mainMenuForm.graphicParameters
									       .WizardWindowNumberLabelWidth).AdjustToScreenSize()),
							mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
					}
					else if (!newMachineWizard_TemporaryStore.MachineHasArticBoom && newMachineWizard_TemporaryStore.MachineHasArticArm)
					{
						this.Graphics_ZalriViaForm.DrawString("9/12", FontClass.Font_Regular_16f.AdjustToScreenSize(),
							new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
							this.mainMenuForm.ComputerScreenResolution.Width - ((mainMenuForm.graphicParameters
									       .WizardWindowNumberLabelDistanceFromSide +
								       mainMenuForm.graphicParameters
									       .WizardWindowNumberLabelWidth).AdjustToScreenSize()),
							mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
					}
					else if (newMachineWizard_TemporaryStore.MachineHasArticBoom && newMachineWizard_TemporaryStore.MachineHasArticArm)
					{
						this.Graphics_ZalriViaForm.DrawString("10/13", FontClass.Font_Regular_16f.AdjustToScreenSize(),
							new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
							this.mainMenuForm.ComputerScreenResolution.Width - ((mainMenuForm.graphicParameters
									       .WizardWindowNumberLabelDistanceFromSide +
								       mainMenuForm.graphicParameters
									       .WizardWindowNumberLabelWidth).AdjustToScreenSize()),
							mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
					}

					break;
				case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
					this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
						FontClass.Font_Regular_10f.AdjustToScreenSize(),
						new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
						this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
						this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
					break;
				case enumClassCreatedBy.Constructor6_fromTroubleShootWizard:
					this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
						FontClass.Font_Regular_10f.AdjustToScreenSize(),
						new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
						this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
						this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
					break;
			}

			// The instruction text depends only on the mode: the boom offset text for harvesters,
			// the height text for dredgers and the link length text otherwise.
			if (mainMenuForm.SelectedMode.IsHarvester())
			{
				// The rectangle's top is the tracking label height plus its top distance plus the
				// gap between the two labels, so the instruction sits under the tracking label.
				// The whole rectangle is scaled by AdjustToScreenSize.
				this.Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y,
					FontClass.Font_Regular_20f.AdjustToScreenSize(),
					new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
					new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
						mainMenuForm.graphicParameters.FormTrackingLabelHeight +
						mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop +
						mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
						mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
						mainMenuForm.graphicParameters.NextToCalculatorLabelHeight).AdjustToScreenSize());
			}
			else if (mainMenuForm.SelectedMode.IsDredger())
			{
				this.Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_HeightDredger,
					FontClass.Font_Regular_20f.AdjustToScreenSize(),
					new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
					new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
						mainMenuForm.graphicParameters.FormTrackingLabelHeight +
						mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop +
						mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
						mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
						mainMenuForm.graphicParameters.NextToCalculatorLabelHeight).AdjustToScreenSize());
			}
			else
			{
				this.Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_LengthLink,
					FontClass.Font_Regular_20f.AdjustToScreenSize(),
					new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
					new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
						mainMenuForm.graphicParameters.FormTrackingLabelHeight +
						mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop +
						mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
						mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
						mainMenuForm.graphicParameters.NextToCalculatorLabelHeight).AdjustToScreenSize());
			}
		}


		/// <summary>
		/// Lays out four rectangles from the bottom-left corner: the back button first, and each
		/// further one placed to the right of the previous with SelectButtonDistanceBeetweenButtons
		/// between them. It then creates the buttons and attaches their handlers.
		/// </summary>
		void NavigationButtonSettings()
		{
			Rectangle MachineNameBackButtonRectangle = new Rectangle(Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
				Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height -
				mainMenuForm.graphicParameters.MenuBackButtonHeight -
				mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
				mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);

			Rectangle NewExcavatorAcceptRectangle = new Rectangle(MachineNameBackButtonRectangle.X + MachineNameBackButtonRectangle.Width +
			                                                      mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
				MachineNameBackButtonRectangle.Y, mainMenuForm.graphicParameters.SelectButtonWidth,
				mainMenuForm.graphicParameters.SelectButtonHeight);

			Rectangle CancelButtonRectangle = new Rectangle(NewExcavatorAcceptRectangle.X + NewExcavatorAcceptRectangle.Width +
			                                                mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
				NewExcavatorAcceptRectangle.Y, mainMenuForm.graphicParameters.SelectButtonWidth,
				mainMenuForm.graphicParameters.SelectButtonHeight);

			Rectangle CalculatorButtonRectangle = new Rectangle(CancelButtonRectangle.X + CancelButtonRectangle.Width +
			                                                    mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
				CancelButtonRectangle.Y, mainMenuForm.graphicParameters.SelectButtonWidth,
				mainMenuForm.graphicParameters.SelectButtonHeight);


			// The calculator button is created on every path, including those without a wizard
			// store.
			this.CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
			this.CalculatorButton.Pressed += new System.EventHandler(this.CalculatorButton_Pressed);

			switch (ClassCreatedBy)
			{
				// Stepwise wizard paths get wizard Back and Next buttons. Every other path gets
				// Cancel and Save instead. All of them use the same two handlers, which branch on
				// ClassCreatedBy.
				case enumClassCreatedBy.Constructor1_Default:
				case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
					BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
					BackButton.Pressed += new EventHandler(BackButton_Pressed);

					NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
					NextButton.Pressed += new EventHandler(NextButton_Pressed);
					break;
				case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
				case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
				case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
				case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
				case enumClassCreatedBy.Constructor6_fromTroubleShootWizard:
					BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
					BackButton.Pressed += new EventHandler(BackButton_Pressed);

					NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this,
						ButtonSettingsMethods.SaveButtonTypes.Calculator);
					NextButton.Pressed += new EventHandler(NextButton_Pressed);
					break;
			}

			// The details button opens LinkLength_DetailsForm through DetailsButton_Pressed.
			DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
			DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);
		}


		/// <summary>
		/// Used when the constructor decides this step should be skipped. If the wizard is moving
		/// backwards, it keeps moving backwards. Otherwise it moves forward with an empty
		/// calculator, so GoForward stores LengthLink as "".
		/// </summary>
		void GoForwardFromStart()
		{
			if (newMachineWizard_TemporaryStore.bGoingBack)
			{
				GoBack();
				return;
			}

			// AddControlsAndCreateObjects did not run on this path, so a calculator is created
			// here because GoForward reads calculator.Text.
			calculator = this.mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(this);
			calculator.Text = "";

			GoForward();

			// If the next form has already been disposed by the time it is shown, it is not shown
			// and this form still closes.
			try
			{
				NextForm.Visible = true;
				NextForm.Activate();
			}
			catch (ObjectDisposedException e1)
			{
				e1.ToString();
			}

			// The form closes at once and is never shown on this path.
			DisposeAndClose();
		}


		/// <summary>
		/// Sets bGoingBack so that a step which checks the flag, as GoForwardFromStart does here,
		/// keeps moving backwards instead of forwards.
		/// </summary>
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			if (newMachineWizard_TemporaryStore != null)
			{
				this.newMachineWizard_TemporaryStore.bGoingBack = true;
			}

			GoBack();
		}

		/// <summary>
		/// Opens the form that comes before this one on the current path, then closes this form. In
		/// the wizard, dredgers return to the articulated boom step when that option is set,
		/// otherwise to the boom length step. All other modes return to Step7.
		/// </summary>
		void GoBack()
		{
			switch (ClassCreatedBy)
			{
				case enumClassCreatedBy.Constructor1_Default:
					if (mainMenuForm.SelectedMode.IsDredger())
					{
						if (newMachineWizard_TemporaryStore.MachineHasArticBoom == true)
						{
							NewMachineWizard_Step3b_TypeArticBoomLengthForm TempForm = new NewMachineWizard_Step3b_TypeArticBoomLengthForm(
								mainMenuForm, newMachineWizard_TemporaryStore);
							TempForm.Visible = true;
							TempForm.Activate();
						}
						else
						{
							NewMachineWizard_Step3a_TypeBoomLengthForm TempForm = new NewMachineWizard_Step3a_TypeBoomLengthForm(mainMenuForm,
								newMachineWizard_TemporaryStore);
							TempForm.Visible = true;
							TempForm.Activate();
						}
					}
					else
					{
						NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm TempForm =
							new NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm(mainMenuForm, newMachineWizard_TemporaryStore);
						TempForm.Visible = true;
						TempForm.Activate();
					}

					break;
				case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
					NewMachineWizard_Summary TempNewMachineWizard_Summary = new NewMachineWizard_Summary(mainMenuForm,
						newMachineWizard_TemporaryStore, 10);
					TempNewMachineWizard_Summary.Visible = true;
					TempNewMachineWizard_Summary.Activate();
					break;
				case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
					NewMachineWizard_Summary TempNewMachineWizard_Summary22 = new NewMachineWizard_Summary(
						newMachineWizard_TemporaryStore, sDiggingWindowToEnter, 10, mainMenuForm);
					TempNewMachineWizard_Summary22.Visible = true;
					TempNewMachineWizard_Summary22.Activate();
					break;
				case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
					EnterMachineForm TempEnterForm = new EnterMachineForm(mainMenuForm, sCurrentExcavatorName, 10, true);
					TempEnterForm.Visible = true;
					TempEnterForm.Activate();
					break;
				case enumClassCreatedBy.Constructor6_fromTroubleShootWizard:
					WrongMeasurementTest3Form TempForm2 = new WrongMeasurementTest3Form(this.mainMenuForm, iSelectedIndexFromTroubleShoot);
					TempForm2.Visible = true;
					TempForm2.Activate();
					break;
				// Like the default path, but it uses the neighbouring forms' digging-warnings
				// overloads so the flow stays inside the digging-warnings entry.
				case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
					if (mainMenuForm.SelectedMode.IsDredger())
					{
						if (newMachineWizard_TemporaryStore.MachineHasArticBoom == true)
						{
							NewMachineWizard_Step3b_TypeArticBoomLengthForm TempForm = new NewMachineWizard_Step3b_TypeArticBoomLengthForm(
								mainMenuForm, newMachineWizard_TemporaryStore, false, "");
							TempForm.Visible = true;
							TempForm.Activate();
						}
						else
						{
							NewMachineWizard_Step3a_TypeBoomLengthForm TempForm = new NewMachineWizard_Step3a_TypeBoomLengthForm(mainMenuForm,
								newMachineWizard_TemporaryStore, false, "");
							TempForm.Visible = true;
							TempForm.Activate();
						}
					}
					else
					{
						NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm TempForm =
							new NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false,
								sDiggingWindowToEnter);
						TempForm.Visible = true;
						TempForm.Activate();
					}
					
					break;
				case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
					// A new DiggingWarningsForm is built from a fresh
					// CheckExcavatorSettingsOKBeforeDigging result. Any exception while showing it
					// is ignored, and this form still closes.
					DiggingWarningsForm TempfoForm = new DiggingWarningsForm(mainMenuForm,
						mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
					try
					{
						TempfoForm.Visible = true;
						TempfoForm.Activate();
					}
					catch
					{
					}

					break;
			}

			// Every path, the skip path included, ends by closing this form after the previous
			// form has been opened.
			DisposeAndClose();
		}


		/// <summary>
		/// Disables this form and passes it to LinkLength_DetailsForm as its owner.
		/// </summary>
		void DetailsButton_Pressed(object sender, EventArgs e)
		{
			Enabled = false;
			LinkLength_DetailsForm TempForm = new LinkLength_DetailsForm(mainMenuForm, this, "");
			TempForm.Visible = true;
			TempForm.Activate();
		}

		/// <summary>
		/// A zero entry never advances. Otherwise the text is converted, GoForward builds NextForm,
		/// and the range check decides between showing NextForm and asking for confirmation. For
		/// example, with the dredger limit 10.0 an entry of 7.5 is accepted; with max 1.0, an entry
		/// of 1.4 opens ValueCorrectYesNoForm with the above-max flag true. The range check
		/// compares absolute values.
		/// </summary>
		void NextButton_Pressed(object sender, EventArgs e)
		{
			try
			{
				if (calculator.EnteredNumberIsZero == false)
				{
					// A text that cannot be converted throws here and is handled by the outer
					// catch, so the form just stays open.
					Double dEnteredValue = ZalriVia_ConvertClass.ToDouble(calculator.Text);

					// GoForward runs before the range check, so on the wizard paths LengthLink is
					// already updated even when the warning form follows.
					GoForward();

					if (Math.Abs(dEnteredValue) <= Math.Abs(dMaxValueBeforeWarning) &&
					    Math.Abs(dMinValueBeforeWarning) <= Math.Abs(dEnteredValue))
					{
						// Direct writes happen only on the edit paths. UpdateValues is then called
						// on NextForm after the value has been written.
						StoreValuesToBeStored();
						NextForm.UpdateValues();
						NextForm.Visible = true;
						NextForm.Activate();
						DisposeAndClose();
					}
					else
					{
						NextForm.Visible = false;
						// The boolean tells the confirmation form whether the value lies above the
						// upper bound; false means it failed the lower-bound side.
						ValueCorrectYesNoForm TempForm = new ValueCorrectYesNoForm(this, NextForm, dEnteredValue > dMaxValueBeforeWarning,mainMenuForm);
						TempForm.Visible = true;
						TempForm.Activate();
					}
				}
				else
				{
					// The form stays disabled while ValueCanNotBeZeroForm, which receives this
					// form, is shown. GoForward is not called.
					Enabled = false;
					ValueCanNotBeZeroForm ValueCanNotBeZeroForm = new ValueCanNotBeZeroForm(this,mainMenuForm);
					ValueCanNotBeZeroForm.Visible = true;
					ValueCanNotBeZeroForm.Activate();
				}
			}
			catch (Exception Error1)
			{
				// Failures are written to the log file and the console, and the form stays where
				// it is.
				ExceptionLogger.LogToFile(Error1);
				Console.WriteLine(Error1);
			}
		}

		/// <summary>
		/// Clears bGoingBack and builds, but does not show, the next form for the current path.
		/// Wizard paths copy calculator.Text into LengthLink here. Edit paths leave the store alone
		/// and only build the form to return to.
		/// </summary>
		void GoForward()
		{
			if (newMachineWizard_TemporaryStore != null)
			{
				this.newMachineWizard_TemporaryStore.bGoingBack = false;
			}

			switch (ClassCreatedBy)
			{
				case enumClassCreatedBy.Constructor1_Default:
					this.newMachineWizard_TemporaryStore.LengthLink = calculator.Text;
					NextForm = new NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm(mainMenuForm, newMachineWizard_TemporaryStore);
					break;
				case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
					this.newMachineWizard_TemporaryStore.LengthLink = calculator.Text;
					NextForm = new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, 10);
					break;
				case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
					this.newMachineWizard_TemporaryStore.LengthLink = calculator.Text;
					NextForm = new NewMachineWizard_Summary(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, 10, mainMenuForm);
					break;
				case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
					// Built before StoreValuesToBeStored writes the value; NextButton_Pressed
					// calls UpdateValues on this form after the write.
					NextForm = new EnterMachineForm(mainMenuForm, sCurrentExcavatorName, 10, true);
					break;
				case enumClassCreatedBy.Constructor6_fromTroubleShootWizard:
					NextForm = new WrongMeasurementTest3Form(this.mainMenuForm, iSelectedIndexFromTroubleShoot);
					break;
				case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
					this.newMachineWizard_TemporaryStore.LengthLink = calculator.Text;
					NextForm = new NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false,
						sDiggingWindowToEnter);
					break;
				case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
					NextForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm),
						sDiggingWindowToEnter);

					break;
			}
		}


		/// <summary>
		/// Writes the value directly only for the EnterMachineForm, troubleshoot and
		/// single-missing-value paths. Wizard paths carry it in LengthLink until a later step uses
		/// the store.
		/// </summary>
		public override void StoreValuesToBeStored()
		{
			switch (ClassCreatedBy)
			{
				case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
					mainMenuForm.ex.WriteLinkLength(this.sCurrentExcavatorName, calculator.Text);
					break;
				case enumClassCreatedBy.Constructor6_fromTroubleShootWizard:
					mainMenuForm.ex.WriteLinkLength(this.sCurrentExcavatorName, calculator.Text);
					break;
				case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
					// Uses the current machine name from the machine object itself, not the copy
					// kept in sCurrentExcavatorName.
					mainMenuForm.ex.WriteLinkLength(mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);
					break;
			}
		}

		/// <summary>
		/// Releases the designer container when disposing, then defers to the base form.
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
		/// Sets only DPI scaling, scrolling and a base client size of 638 by 455. All visible
		/// content is added later by AddControlsAndCreateObjects.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new Size(638, 455);
			this.Name = "NewMachineWizard_Step8_TypeLinkLengthForm";
			this.Text = "NewMachineWizard_Step8_TypeLinkLengthForm";
			this.ResumeLayout(false);
		}
	}
}
