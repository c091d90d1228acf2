/*
 * Lets the user enter the first distance of an arm laser sensor on a calculator, beside a picture
 * that switches between a plus and a minus variant as the calculator signs change. Each of the
 * five constructors stores in ClassCreatedBy which screen opened the form. That value then picks
 * the step counter drawn, which Back and Next buttons are built, where Back returns to, and what
 * Next does. On Next, the value either goes into the shared wizard store before the Y-position
 * form opens, or is written straight to the excavator settings before the previous screen reopens.
 */
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard;
namespace TorlaLin.Forms.Sensor.NewSensorWizard;

using System;
using System.ComponentModel;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor.DetailWindows;
using TorlaLin.Sensor;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia;
using ZalriVia.Presentation.Components;

public class NewSensorWizard_ArmLaserSensorPositionForm_X : ZalriViaForm
{
	/// <summary>
	/// Built in ButtonSettings; until then it is null, which is why DisposeAndClose checks it
	/// before use.
	/// </summary>
	private PictureBoxButton CalculatorButton;
	/// <summary>
	/// Picture drawn next to the calculator; the plus and minus handlers replace it before
	/// redrawing.
	/// </summary>
	private System.Drawing.Bitmap MessageBitmap;
	private PictureBoxButton DetailsButton;
	/// <summary>
	/// Shared wizard state carried between steps; constructors 3 and 5 never assign it, and only
	/// the branches for constructors 1, 2 and 4 read it.
	/// </summary>
	private NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStore;
	private PictureBoxButton NextButton;
	private PictureBoxButton BackButton;
	private System.ComponentModel.IContainer components;

	/// <summary>
	/// Records which constructor ran, since the overloads differ only by parameter list and the
	/// rest of the form branches on this value.
	/// </summary>
	private enum enumClassCreatedBy
	{
		Constructor1_Step1_SensorTypeForm,
		Constructor2_ReplaceExistingSensorForm,
		Constructor3_EnterSensorForm,
		Constructor4_DigWarnFormWizard,
		Constructor5_DigWarnFormSingleValue
	}

	private enumClassCreatedBy ClassCreatedBy { get; set; }

	private Calculator calculator;

	private void CalculatorButton_Pressed(object sender, EventArgs e)
	{
		// The form takes no input while the calculator started through mainMenuForm is in use.
		Enabled = false;
		mainMenuForm.StartCentimterCalculator(this, calculator);
	}

	/// <summary>
	/// Entry from the first wizard step; the form is step 2 of 4 and hands its value on to the
	/// Y-position form.
	/// </summary>
	public NewSensorWizard_ArmLaserSensorPositionForm_X(MainMenuForm mainMenuFormIncoming, NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStoreIncoming)
	{
		InitializeComponent();
		ClassCreatedBy = enumClassCreatedBy.Constructor1_Step1_SensorTypeForm;
		mainMenuForm = mainMenuFormIncoming;
		newSensorWizard_TemporaryStore = newSensorWizard_TemporaryStoreIncoming;
		AddControlsAndCreateObjects();
	}

	/// <summary>
	/// The bool only selects this overload (replacing an existing sensor, step 3 of 5); its value
	/// is never read.
	/// </summary>
	public NewSensorWizard_ArmLaserSensorPositionForm_X(MainMenuForm mainMenuFormIncoming, NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStoreIncoming, bool bDummyBool)
	{
		InitializeComponent();
		ClassCreatedBy = enumClassCreatedBy.Constructor2_ReplaceExistingSensorForm;
		mainMenuForm = mainMenuFormIncoming;
		newSensorWizard_TemporaryStore = newSensorWizard_TemporaryStoreIncoming;
		AddControlsAndCreateObjects();
	}

	/// <summary>
	/// Single-value edit opened from the enter-sensor screen; no temporary store is passed, so the
	/// field stays null.
	/// </summary>
	public NewSensorWizard_ArmLaserSensorPositionForm_X(MainMenuForm mainMenuFormIncoming)
	{
		InitializeComponent();
		ClassCreatedBy = enumClassCreatedBy.Constructor3_EnterSensorForm;
		mainMenuForm = mainMenuFormIncoming;
		AddControlsAndCreateObjects();
	}

	/// <summary>
	/// The string only selects this overload, used by the digging-warnings wizard.
	/// </summary>
	public NewSensorWizard_ArmLaserSensorPositionForm_X(MainMenuForm mainMenuFormIncoming, NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStoreIncoming, string sDummyString)
	{
		InitializeComponent();
		ClassCreatedBy = enumClassCreatedBy.Constructor4_DigWarnFormWizard;
		mainMenuForm = mainMenuFormIncoming;
		newSensorWizard_TemporaryStore = newSensorWizard_TemporaryStoreIncoming;
		AddControlsAndCreateObjects();
	}

	/// <summary>
	/// Single-value edit opened from the digging warnings; like constructor 3 it saves directly and
	/// keeps no temporary store.
	/// </summary>
	public NewSensorWizard_ArmLaserSensorPositionForm_X(MainMenuForm mainMenuFormIncoming, string sDummy)
	{
		InitializeComponent();
		ClassCreatedBy = enumClassCreatedBy.Constructor5_DigWarnFormSingleValue;
		mainMenuForm = mainMenuFormIncoming;
		AddControlsAndCreateObjects();
	}

	/// <summary>
	/// Depends on mainMenuForm already being set, so each constructor assigns it before calling
	/// this.
	/// </summary>
	public override void AddControlsAndCreateObjects()
	{
		try
		{
			MessageBitmap = ImageFileRetriever.Length_BucketBolt_LaserSensor_Pluss_428x400();

			// The number of decimals the calculator shows comes from graphicParameters.
			calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
			calculator.PlussButtonPressed += calculator_PlussButtonPressed;
			calculator.MinusButtonPressed += calculator_MinusButtonPressed;

			// Prefills the calculator with the stored first distance, formatted to three decimals,
			// only when the stored flag is set; that flag is turned on by the Next branches for
			// constructors 3 and 5. Otherwise the field starts blank.
			if (mainMenuForm.ex.ReadLaserSensor_FirstDistanceValuesStored(mainMenuForm.ex.GetCurrentExcavatorName))
				calculator.Text = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadLaserSensor_FirstDistance(mainMenuForm.ex.GetCurrentExcavatorName).ToString(), 3);
			else
				calculator.Text = "";

			// Applies the shared window settings before anything is drawn onto the form.
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			// Calls to methods below is putting all the controls of the form, to make it visible
			ButtonSettings();
			// DrawPicture calls LabelSettings again, so the labels are drawn a second time
			// together with the picture.
			LabelSettings();
			DrawPicture();
		}
		catch (OutOfMemoryException e)
		{
			// On an out-of-memory error, the form reports memory use, disposes the picture box,
			// forces a collection, waits for finalizers, and then runs the whole setup again by
			// calling itself; this repeats for as long as the exception recurs.
			System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
			System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
			PictureBox_ZalriViaForm.Dispose();
			GC.Collect();
			GC.WaitForPendingFinalizers();
			e.ToString();
			AddControlsAndCreateObjects();
		}
	}

	/// <summary>
	/// Shows the minus variant of the picture and redraws the labels and the image.
	/// </summary>
	private void calculator_MinusButtonPressed(object sender, EventArgs e)
	{
		MessageBitmap = ImageFileRetriever.Length_BucketBolt_LaserSensor_Minus_428x400();
		DrawPicture();
	}

	/// <summary>
	/// Shows the plus variant; this is also the picture loaded at setup.
	/// </summary>
	private void calculator_PlussButtonPressed(object sender, EventArgs e)
	{
		MessageBitmap = ImageFileRetriever.Length_BucketBolt_LaserSensor_Pluss_428x400();
		DrawPicture();
	}


	/// <summary>
	/// Disposes the form's controls and bitmap, detaches its handlers, then closes the form. Each
	/// step is null-checked because the buttons exist only after ButtonSettings has run. No caller
	/// touches the form after this call.
	/// </summary>
	public override void DisposeAndClose()
	{
		if (MessageBitmap != null) MessageBitmap.Dispose();
		if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
		if (DetailsButton != null) DetailsButton.Dispose();
		if (NextButton != null) NextButton.Dispose();
		if (BackButton != null) BackButton.Dispose();
		if (calculator != null) calculator.Dispose();

		if (calculator != null) calculator.PlussButtonPressed -= calculator_PlussButtonPressed;
		if (calculator != null) calculator.MinusButtonPressed -= calculator_MinusButtonPressed;
		if (CalculatorButton != null) CalculatorButton.Pressed -= CalculatorButton_Pressed;
		if (BackButton != null) BackButton.Pressed -= BackButton_Pressed;
		if (NextButton != null) NextButton.Pressed -= NextButton_Pressed;
		if (BackButton != null) BackButton.Pressed -= BackButton_Pressed;
		if (NextButton != null) NextButton.Pressed -= NextButton_Pressed;
		if (BackButton != null) BackButton.Pressed -= BackButton_Pressed;
		if (NextButton != null) NextButton.Pressed -= NextButton_Pressed;
		if (DetailsButton != null) DetailsButton.Pressed -= DetailsButton_Pressed;
		if (CalculatorButton != null) CalculatorButton.Dispose();
		if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();

		if (MessageBitmap != null) MessageBitmap.Dispose();
		if (DetailsButton != null) DetailsButton.Dispose();
		if (NextButton != null) NextButton.Dispose();
		if (BackButton != null) BackButton.Dispose();
		if (calculator != null) calculator.Dispose();

		// Closing comes last, once the owned controls and handlers have been released.
		UseFulDisposeMethods.CloseAndDispose(this);
	}

	/// <summary>
	/// Draws straight onto Graphics_ZalriViaForm rather than through label controls. The mode text
	/// is offset from the form's Location; the instruction text goes below it.
	/// </summary>
	private void LabelSettings()
	{
		Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

		// Only constructors 1, 2 and 4 draw a step counter; the single-value edits (3 and 5) draw
		// none. Its x position is the screen width minus the scaled sum of the side distance and
		// the label width.
		switch (ClassCreatedBy)
		{
			case enumClassCreatedBy.Constructor1_Step1_SensorTypeForm:
				Graphics_ZalriViaForm.DrawString("2/4", SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
				break;
			case enumClassCreatedBy.Constructor2_ReplaceExistingSensorForm:
				Graphics_ZalriViaForm.DrawString("3/5", SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
				break;
			case enumClassCreatedBy.Constructor4_DigWarnFormWizard:
				Graphics_ZalriViaForm.DrawString("2/4", SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
				break;
		}

		// The text rectangle's top equals the tracking label height plus that label's top distance
		// plus the gap between the two labels, and the whole rectangle is scaled to the screen.
		Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Sensor_ArmLaserSensorPostito__FirstLength, SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_20f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
	}

	/// <summary>
	/// Back and Next are always created and wired. The button builder chosen depends on the origin:
	/// the wizard-from-digging flow gets a regular Back and a wizard Next, flows 1 and 2 get a
	/// wizard Back and a wizard Next, and the single-value edits get a regular Back and a Save
	/// button in the Next slot.
	/// </summary>
	private void ButtonSettings()
	{
		CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
		CalculatorButton.Pressed += CalculatorButton_Pressed;

		switch (ClassCreatedBy)
		{
			case enumClassCreatedBy.Constructor4_DigWarnFormWizard:
				BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
				BackButton.Pressed += BackButton_Pressed;

				NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
				NextButton.Pressed += NextButton_Pressed;
				break;
			case enumClassCreatedBy.Constructor1_Step1_SensorTypeForm:
			case enumClassCreatedBy.Constructor2_ReplaceExistingSensorForm:
				BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
				BackButton.Pressed += BackButton_Pressed;
				// Back stays wired but hidden, so in these two wizard flows it cannot be pressed.
				BackButton.Visible = false;

				NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
				NextButton.Pressed += NextButton_Pressed;
				break;
			case enumClassCreatedBy.Constructor3_EnterSensorForm:
			case enumClassCreatedBy.Constructor5_DigWarnFormSingleValue:
				BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
				BackButton.Pressed += BackButton_Pressed;

				NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
				NextButton.Pressed += NextButton_Pressed;
				break;
		}

		DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
		DetailsButton.Pressed += DetailsButton_Pressed;
	}

	/// <summary>
	/// Opens the screen this form came from and shows it before disposing this one, so a window is
	/// always on screen during the change.
	/// </summary>
	private void BackButton_Pressed(object sender, EventArgs e)
	{
		Enabled = false;
		switch (ClassCreatedBy)
		{
			case enumClassCreatedBy.Constructor1_Step1_SensorTypeForm:
				var newSensorWizard_Step1_SensorTypeForm = new NewSensorWizard_Step1_SensorTypeForm(mainMenuForm);
				newSensorWizard_Step1_SensorTypeForm.Visible = true;
				newSensorWizard_Step1_SensorTypeForm.Activate();
				DisposeAndClose();
				break;
			case enumClassCreatedBy.Constructor2_ReplaceExistingSensorForm:
				// Reopens the replace-sensor step with the same temporary store, so values already
				// entered in the wizard are kept.
				var newSensorWizard_ReplaceExistingSensorForm = new NewSensorWizard_ReplaceExistingSensorForm(mainMenuForm, newSensorWizard_TemporaryStore, enumTypeOfSensor.ArmLaserSensor, true);
				newSensorWizard_ReplaceExistingSensorForm.Visible = true;
				newSensorWizard_ReplaceExistingSensorForm.Activate();
				DisposeAndClose();
				break;
			case enumClassCreatedBy.Constructor3_EnterSensorForm:
				var enterSensorForm = new TorlaLin.Forms.Sensor.EnterSensor.EnterSensorForm(mainMenuForm, enumTypeOfSensor.ArmLaserSensor);
				enterSensorForm.Visible = true;
				enterSensorForm.Activate();
				DisposeAndClose();
				break;
			case enumClassCreatedBy.Constructor4_DigWarnFormWizard:
			case enumClassCreatedBy.Constructor5_DigWarnFormSingleValue:
				// The digging-warnings form receives the current result of the excavator settings
				// check. Errors while showing it are swallowed so that this form still gets
				// disposed.
				var diggingWarningsForm = new TorlaLin.Forms.Digging.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
				try
				{
					diggingWarningsForm.Visible = true;
					diggingWarningsForm.Activate();
				}
				catch
				{
				}
				DisposeAndClose();
				break;
		}
	}

	/// <summary>
	/// Rejects a zero entry before anything is stored. For a zero, this form stays open and
	/// disabled behind the ValueCanNotBeZeroForm, which gets this form as its owner.
	/// </summary>
	private void NextButton_Pressed(object sender, EventArgs e)
	{
		Enabled = false;
		if (!calculator.EnteredNumberIsZero)
		{
			switch (ClassCreatedBy)
			{
				case enumClassCreatedBy.Constructor1_Step1_SensorTypeForm:
					// The calculator text is converted to a single and kept only in the temporary
					// store; nothing is written to the excavator until a later step.
					newSensorWizard_TemporaryStore.FirstDistance = ZalriVia.ZalriVia_ConvertClass.ToSingle(calculator.Text);

					var newSensorWizard_ArmLaserSensorPositionForm_Y = new NewSensorWizard_ArmLaserSensorPositionForm_Y(mainMenuForm, newSensorWizard_TemporaryStore);
					newSensorWizard_ArmLaserSensorPositionForm_Y.Activate();
					newSensorWizard_ArmLaserSensorPositionForm_Y.Visible = true;
					DisposeAndClose();
					break;
				case enumClassCreatedBy.Constructor2_ReplaceExistingSensorForm:
					newSensorWizard_TemporaryStore.FirstDistance = ZalriVia.ZalriVia_ConvertClass.ToSingle(calculator.Text);

					// Each Y-form call uses the overload with the same extra parameter shape
					// (none, bool, string) as this form's own constructor.
					var newSensorWizard_ArmLaserSensorPositionForm_Y2 = new NewSensorWizard_ArmLaserSensorPositionForm_Y(mainMenuForm, newSensorWizard_TemporaryStore, false);
					newSensorWizard_ArmLaserSensorPositionForm_Y2.Activate();
					newSensorWizard_ArmLaserSensorPositionForm_Y2.Visible = true;
					DisposeAndClose();
					break;
				case enumClassCreatedBy.Constructor3_EnterSensorForm:
					// Single-value edits write the raw calculator text for the current excavator
					// and then set the stored flag, which makes the next setup prefill this value.
					mainMenuForm.ex.WriteLaserSensor_FirstDistance(mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);
					mainMenuForm.ex.WriteLaserSensor_FirstDistanceValuesStored(true);

					var enterSensorForm = new TorlaLin.Forms.Sensor.EnterSensor.EnterSensorForm(mainMenuForm, enumTypeOfSensor.ArmLaserSensor);
					enterSensorForm.Visible = true;
					enterSensorForm.Activate();
					DisposeAndClose();
					break;
				case enumClassCreatedBy.Constructor4_DigWarnFormWizard:
					newSensorWizard_TemporaryStore.FirstDistance = ZalriVia.ZalriVia_ConvertClass.ToSingle(calculator.Text);

					var newSensorWizard_ArmLaserSensorPositionForm_Y3 = new NewSensorWizard_ArmLaserSensorPositionForm_Y(mainMenuForm, newSensorWizard_TemporaryStore, "");
					newSensorWizard_ArmLaserSensorPositionForm_Y3.Activate();
					newSensorWizard_ArmLaserSensorPositionForm_Y3.Visible = true;
					DisposeAndClose();
					break;
				case enumClassCreatedBy.Constructor5_DigWarnFormSingleValue:
					mainMenuForm.ex.WriteLaserSensor_FirstDistance(mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);
					mainMenuForm.ex.WriteLaserSensor_FirstDistanceValuesStored(true);

					// Same swallow-then-dispose pattern as the Back branch: the form is disposed
					// even if showing the warnings form throws.
					var diggingWarningsForm = new TorlaLin.Forms.Digging.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
					try
					{
						diggingWarningsForm.Visible = true;
						diggingWarningsForm.Activate();
					}
					catch
					{
					}
					DisposeAndClose();
					break;
			}
		}
		else
		{
			var valueCanNotBeZeroForm = new TorlaLin.Forms.Settings.MachineSettings.NewMachine.ValueCanNotBeZeroForm(this, mainMenuForm);
			valueCanNotBeZeroForm.Activate();
			valueCanNotBeZeroForm.Visible = true;
		}
	}

	/// <summary>
	/// Opens the details form with this form as its parent, leaving this form disabled underneath
	/// it.
	/// </summary>
	private void DetailsButton_Pressed(object sender, EventArgs e)
	{
		Enabled = false;
		var firstLaserLengthDetailsForm = new FirstLaserLengthDetailsForm(mainMenuForm, this, "");
		firstLaserLengthDetailsForm.Visible = true;
		firstLaserLengthDetailsForm.Activate();
	}

	/// <summary>
	/// Redraws the labels, then draws the current bitmap onto the same graphics surface, then
	/// refreshes the picture box so the new drawing appears.
	/// </summary>
	private void DrawPicture()
	{
		LabelSettings();

		mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(MessageBitmap, Graphics_ZalriViaForm);

		PictureBox_ZalriViaForm.Refresh();
	}

	/// <summary>
	/// Releases only the designer's components container; the buttons, bitmap and calculator are
	/// released in DisposeAndClose.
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
	/// Designer layout scales from 96 DPI to the current screen DPI; the controls themselves are
	/// built at run time in AddControlsAndCreateObjects.
	/// </summary>
	private void InitializeComponent()
	{
		this.SuspendLayout();
		//
		// NewSensorWizard_ArmLaserSensorPositionForm
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		this.AutoScroll = true;
		this.ClientSize = new System.Drawing.Size(638, 455);
		this.Name = "NewSensorWizard_ArmLaserSensorPositionForm";
		this.Text = "NewSensorWizard_ArmLaserSensorPositionForm";
		this.ResumeLayout(false);
	}
}
