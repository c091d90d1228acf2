/*
 * Lets the user enter one antenna value, for either the main or the aux GNSS antenna, through a
 * calculator control. An illustration chosen by machine mode is shown beside it. The constructor
 * records which screen opened the form and which antenna is being edited.
 * AddControlsAndCreateObjects then picks the image and the calculator type, loads the stored
 * value, draws labels and picture, and wires the buttons. The calculator's plus/minus events swap
 * the image. Next validates and saves the value, or sends it to a confirmation form. Back and Next
 * both reopen the calling screen and then tear this form down through DisposeAndClose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia.Presentation.Components;
using ZalriVia.GraphicClasses;

namespace TorlaLin.Forms.Settings.Hardware.GPS.Lengths
{
	/// <summary>
	/// Draws all text and images onto Graphics_ZalriViaForm and shows them through
	/// PictureBox_ZalriViaForm; mainMenuForm supplies the selected mode, machine settings storage
	/// and every layout parameter.
	/// </summary>
	public class ThirdAntennaLengthForm : ZalriViaForm
	{
		#region Variables

		private TorlaLin.Controls.PictureBoxButton DetailsButton;
		private TorlaLin.Controls.PictureBoxButton NextButton;
		private TorlaLin.Controls.PictureBoxButton BackButton;
		/// <summary>
		/// Set once by the constructor; Back and Next switch on it to decide which form to reopen.
		/// </summary>
		private enumClassCreatedBy ClassCreatedBy;
		/// <summary>
		/// Holds the edited text; its Text is what StoreValuesToBeStored writes, unconverted.
		/// </summary>
		private Calculator calculator;
		/// <summary>
		/// Owned by this form: every handler disposes the old bitmap before loading a new one, and
		/// DisposeAndClose releases it.
		/// </summary>
		private Bitmap MessageBitmap;
		/// <summary>
		/// One member per constructor, so each navigation switch has exactly these two cases.
		/// </summary>
		private enum enumClassCreatedBy
		{
			Constructor1_GPSLengthsForm,
			Constructor5_DigWarnFormSingleValue,

		} //enum enumClassCreatedBy

		//for sending back machine selected in Exca settings (constructor 1)
		private int iSelectedIndexToSend;
		/// <summary>
		/// Only assigned by constructor 1 and only read on that constructor's navigation path.
		/// </summary>
		private string sNameOfSelectedMachine;
		/// <summary>
		/// True edits the main antenna, false the aux antenna; it selects the value read, the label
		/// text and the write method.
		/// </summary>
		private bool bFirstAntennaValue;
		private System.ComponentModel.IContainer components;
		#endregion //Variables

		#region Constructor
		/// <summary>
		/// Opened from the machine entry path; machine name and index are kept only to reopen
		/// EnterMachineForm afterwards.
		/// </summary>
		public ThirdAntennaLengthForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, string sNameOfSelectedMachineIncoming, int iSelectedIndexIncoming, bool bFirstAntennaValueIncoming)
		{
            InitializeComponent();

            sNameOfSelectedMachine = sNameOfSelectedMachineIncoming;

			ClassCreatedBy = enumClassCreatedBy.Constructor1_GPSLengthsForm;

            // Must be assigned before AddControlsAndCreateObjects, which dereferences mainMenuForm
            // on its first line.
            mainMenuForm = mainMenuFormIncoming;
			iSelectedIndexToSend = iSelectedIndexIncoming;
            bFirstAntennaValue = bFirstAntennaValueIncoming;
			AddControlsAndCreateObjects();

        } //constructor 1 GPSLengthsForm

		/// <summary>
		/// Opened from the digging warnings path; machine name and index stay at their defaults
		/// because this path never reads them.
		/// </summary>
		public ThirdAntennaLengthForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, string sDummy, bool bFirstAntennaValueIncoming)
		{
            InitializeComponent();

            ClassCreatedBy = enumClassCreatedBy.Constructor5_DigWarnFormSingleValue;

            mainMenuForm = mainMenuFormIncoming;
            bFirstAntennaValue = bFirstAntennaValueIncoming;
			AddControlsAndCreateObjects();

        } // constructor 5 DiggingWarningsForm

        #endregion //constructor
        #region AddControlsAndCreateObjects
        /// <summary>
        /// Order matters: the calculator must exist before ButtonSettings reads
        /// calculator.Location, and the picture is drawn before the plus/minus handlers are
        /// attached.
        /// </summary>
        public override void AddControlsAndCreateObjects()
		{
			try
			{
                // Wheel loader and both roof-mounted dozer modes share the positive-pitch wheel
                // loader image, blade or back-tool dozers use the dozer image, dredgers their own,
                // and every other mode the generic antenna image.
                if (UsefulBoolMethods.IsWheelLoader(mainMenuForm.SelectedMode))
					MessageBitmap = ImageFileRetriever.Antenna_Pos_Pitch_WheelLoader();
			   else if (ZalriVia.UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode))
					MessageBitmap = ImageFileRetriever.Antenna_Pos_Pitch_WheelLoader();
				  else if (ZalriVia.UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.SelectedMode))
					MessageBitmap = ImageFileRetriever.Antenna_Pos_Pitch_WheelLoader();
				 else if (ZalriVia.UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.SelectedMode))
					MessageBitmap = ImageFileRetriever.DZ_PosAntennaPitch();
				 else if (ZalriVia.UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.SelectedMode))
					MessageBitmap = ImageFileRetriever.DZ_PosAntennaPitch();
				 else if (ZalriVia.UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
					MessageBitmap = ImageFileRetriever.DredgerPosAntennaPitch();
				else
					MessageBitmap = ImageFileRetriever.GNSS_Antenna_Body_Z_530x400();

				// The listed modes, demo variants included, get the plus/minus calculator from the
				// shared factory; any other mode gets a plain Calculator whose decimal count comes
				// from the graphic parameters.
				switch (mainMenuForm.SelectedMode)
				{
                    case TorlaLin.Enums.GNSSMode.Excavator3D:
					case TorlaLin.Enums.GNSSMode.DemoExcavator3D:
                    case TorlaLin.Enums.GNSSMode.WheelLoader:
                    case TorlaLin.Enums.GNSSMode.DemoWheelLoader:
                    case TorlaLin.Enums.GNSSMode.Dredger:
                    case TorlaLin.Enums.GNSSMode.DemoDredger:
                    case TorlaLin.Enums.GNSSMode.Harvester:
                    case TorlaLin.Enums.GNSSMode.DemoHarvester:
                    case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackTool:
                    case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackToolDemo:
                    case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoof:
                    case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofDemo:
                    case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                    case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                        calculator = mainMenuForm.gmc.calculatorMet.GetMeterPlussMinusCalculator(this);
						break;

					default:
						calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
						break;
				}
				string sValueToConvert = "";

				// The stored pitch is read as a float under the current machine name and turned
				// into a string for comparison and formatting.
				if (bFirstAntennaValue)
					sValueToConvert = mainMenuForm.ex.ReadPitchMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName).ToString();
				else
					sValueToConvert = mainMenuForm.ex.ReadPitchAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName).ToString();

				// Both sides use the same float ToString, so the comparison holds regardless of
				// culture formatting; a stored -10000 shows an empty field, any other value is
				// shown with three decimals.
				if (sValueToConvert != (-10000f).ToString()) //= "-10000"
					calculator.Text = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(sValueToConvert, 3);
				else
					calculator.Text = "";

				// Applies the standard window settings before ButtonSettings, which builds its
				// positions from Location.
				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

				ButtonSettings();
				LabelSettings();
				// DrawPicture also repaints the background and calls LabelSettings again, so the
				// labels end up on top of the background.
				DrawPicture();

				// Plus and minus presses on the calculator only change the illustration; the typed
				// value is not touched here.
				calculator.PlussButtonPressed += new Calculator.PlussButtonPressedEventHandler(this.calculator_PlussButtonPressed);
				calculator.MinusButtonPressed += new Calculator.MinusButtonPressedEventHandler(this.calculator_MinusButtonPressed);
			}
			catch (OutOfMemoryException ex)
			{
				// On memory exhaustion two message boxes are shown, the picture box is disposed,
				// and a full collection runs. The whole setup is then retried by calling this
				// method again.
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
				PictureBox_ZalriViaForm.Dispose();
				GC.Collect();
				GC.WaitForPendingFinalizers();
				ex.ToString();
				AddControlsAndCreateObjects();
			}
		} // AddControlsAndCreateObjects
		#endregion //AddControlsAndCreateObjects


		#region Event calculator_MinusButtonPressed
		/// <summary>
		/// Disposes the current bitmap, then loads a negative-pitch image. Dozers with antennas on
		/// the blade or back tool have no branch here, so they fall to the generic image.
		/// </summary>
		private void calculator_MinusButtonPressed(object sender, EventArgs e)
		{
            if (MessageBitmap != null) { MessageBitmap.Dispose(); }
            if (UsefulBoolMethods.IsWheelLoader(mainMenuForm.SelectedMode))
                MessageBitmap = ImageFileRetriever.Antenna_Neg_Pitch_WheelLoader();
            else if (ZalriVia.UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode))
                MessageBitmap = ImageFileRetriever.Antenna_Neg_Pitch_WheelLoader();
            else if (ZalriVia.UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.SelectedMode))
                MessageBitmap = ImageFileRetriever.Antenna_Neg_Pitch_WheelLoader();
            else if (ZalriVia.UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
                MessageBitmap = ImageFileRetriever.DredgerNegAntennaPitch();
            else
                MessageBitmap = ImageFileRetriever.GNSS_Antenna_Body_Z_530x400();

            DrawPicture();
		}
        #endregion //Event calculator_MinusButtonPressed

        #region Event calculator_PlussButtonPressed
        /// <summary>
        /// Restores a positive-pitch image. Unlike the startup chain, blade and back-tool dozer
        /// modes have no branch here and get the generic image.
        /// </summary>
        private void calculator_PlussButtonPressed(object sender, EventArgs e)
		{
            if (MessageBitmap != null) { MessageBitmap.Dispose(); }

            if (UsefulBoolMethods.IsWheelLoader(mainMenuForm.SelectedMode))
				MessageBitmap = ImageFileRetriever.Antenna_Pos_Pitch_WheelLoader();
            else if (ZalriVia.UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode))
                MessageBitmap = ImageFileRetriever.Antenna_Pos_Pitch_WheelLoader();
            else if (ZalriVia.UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.SelectedMode))
                MessageBitmap = ImageFileRetriever.Antenna_Pos_Pitch_WheelLoader();
            else if (ZalriVia.UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
                MessageBitmap = ImageFileRetriever.DredgerPosAntennaPitch();
            else
                MessageBitmap = ImageFileRetriever.GNSS_Antenna_Body_Z_530x400();

            DrawPicture();
		}
		#endregion //Event calculator_PlussButtonPressed

		#region DisposeAndClose
		/// <summary>
		/// Called by Back and Next after the next form has been opened. It releases the bitmap,
		/// picture box, buttons and calculator, removes the button handlers, and then lets
		/// CloseAndDispose close the form.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (MessageBitmap != null) MessageBitmap.Dispose();
			if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
			if (DetailsButton != null) DetailsButton.Dispose();
			if (NextButton != null) NextButton.Dispose();
			if (BackButton != null) BackButton.Dispose();
			if (calculator != null) calculator.Dispose();

            if (BackButton != null) BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            if (NextButton != null) NextButton.Pressed -= new EventHandler(this.NextButton_Pressed);
            if (DetailsButton != null) DetailsButton.Pressed -= new EventHandler(this.DetailsButton_Pressed);

            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (DetailsButton != null) DetailsButton.Dispose();
            if (NextButton != null) NextButton.Dispose();
            if (BackButton != null) BackButton.Dispose();
            if (calculator != null) calculator.Dispose();
            if (MessageBitmap != null) MessageBitmap.Dispose();

            UseFulDisposeMethods.CloseAndDispose(this);

		}
        #endregion //DisposeAndClose

        #region LabelSettings
        /// <summary>
        /// Draws the current machine mode name at the top-left, offset from the form's Location,
        /// and below it the instruction text naming the antenna.
        /// </summary>
        private void LabelSettings()
		{
			Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
				SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
				new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
				Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
				Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

			string stringToDraw = "";

			// Builds the label from localized strings, with Main or Aux inserted between them
			// according to bFirstAntennaValue.
			if (bFirstAntennaValue)
				stringToDraw = mainMenuForm.allTextStrings.GPS_Antenna + " Main " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_ZGPS;
			else
				stringToDraw = mainMenuForm.allTextStrings.GPS_Antenna + " Aux " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_ZGPS;

			// The instruction rectangle starts below the tracking label: its top is the tracking
			// label height plus its top distance plus the gap between the labels, scaled to screen
			// size.
			Graphics_ZalriViaForm.DrawString(stringToDraw,
				SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
				new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
				SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
					mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
				mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop +
					mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
				mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
				mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
		} //LabelSettings
		#endregion //LabelSettings

		#region ButtonSettings
		/// <summary>
		/// Creates Back, Save and Details buttons through the shared button factory, with the Save
		/// button built for calculator screens.
		/// </summary>
		private void ButtonSettings()
		{
			System.Drawing.Rectangle rectangleToUseBack = new Rectangle(
				Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
				Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height
				- mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
				mainMenuForm.graphicParameters.MenuBackButtonWidth,
				mainMenuForm.graphicParameters.MenuBackButtonHeight);

			System.Drawing.Rectangle rectangleToUseNext = new Rectangle(
				calculator.Location.X - mainMenuForm.graphicParameters.SelectButtonWidth - mainMenuForm.graphicParameters.SelectButtonDistanceFromCalculator,
				Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height -
				mainMenuForm.graphicParameters.SelectButtonHeight - mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom,
				mainMenuForm.graphicParameters.SelectButtonWidth,
				mainMenuForm.graphicParameters.SelectButtonHeight);

			System.Drawing.Rectangle rectangleToUseDetails = new Rectangle(
				rectangleToUseNext.X - 140,
				rectangleToUseNext.Y,
				mainMenuForm.graphicParameters.SelectButtonWidth,
				mainMenuForm.graphicParameters.SelectButtonHeight);

			// Each Pressed handler attached here is removed again in DisposeAndClose.
			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += new EventHandler(BackButton_Pressed);

			NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
			NextButton.Pressed += new EventHandler(NextButton_Pressed);

			DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
			DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);
		} //ButtonSettings
		#endregion //ButtonSettings

		#region Events
		#region Event BackButton_Pressed
		/// <summary>
		/// Disables the form first so repeated presses cannot open the caller twice; nothing is
		/// stored on this path.
		/// </summary>
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			this.Enabled = false;
			switch (ClassCreatedBy)
			{
				case enumClassCreatedBy.Constructor1_GPSLengthsForm:

                    // Reopens machine entry with the same machine name and list index it was
                    // opened with.
                    new TorlaLin.Forms.Settings.MachineSettings.EnterMachine.EnterMachineForm(mainMenuForm, sNameOfSelectedMachine, iSelectedIndexToSend, false) { Visible = true }.Activate();
					DisposeAndClose();
					break;

				case enumClassCreatedBy.Constructor5_DigWarnFormSingleValue:

					// The digging warnings form is rebuilt with a fresh settings check; errors
					// while showing it are swallowed so DisposeAndClose still runs.
					TorlaLin.Forms.Digging.DiggingWarningsForm digWarnForm =
                        new TorlaLin.Forms.Digging.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");

					try
					{
						digWarnForm.Visible = true;
						digWarnForm.Activate(); 
					}
					catch { }

					DisposeAndClose();
					break;
			} //switch (ClassCreatedBy)
		} //BackButton_Pressed
		#endregion //Event BackButton_Pressed

		#region Event NextButton_Pressed
		/// <summary>
		/// Validates the typed value; a large magnitude goes to a confirmation form, otherwise it
		/// is saved and the caller is reopened.
		/// </summary>
		private void NextButton_Pressed(object sender, EventArgs e)
		{
			this.Enabled = false;

			//in case someone has typed in text in calculator and hasn't pressed Enter in softkeyboard/keyboard
			try
			{ ZalriVia.ZalriVia_ConvertClass.ToSingle(calculator.Text); }
			catch { calculator.Text = "0"; }

			// Strictly greater than 9 in magnitude: 9.5 or -12 need confirmation, while 9 or -9
			// are stored directly.
			if (Math.Abs(ZalriVia.ZalriVia_ConvertClass.ToSingle(calculator.Text)) > 9f)
			{
				// A placeholder that both switch cases replace with the real follow-up form.
				TorlaLin.Forms.ZalriViaForm formToSend = new ZalriViaForm();

				switch (ClassCreatedBy)
				{
					case enumClassCreatedBy.Constructor1_GPSLengthsForm:
                        formToSend = new TorlaLin.Forms.Settings.MachineSettings.EnterMachine.EnterMachineForm(mainMenuForm, sNameOfSelectedMachine, iSelectedIndexToSend, false);
						break;

					case enumClassCreatedBy.Constructor5_DigWarnFormSingleValue:
                        formToSend = new TorlaLin.Forms.Digging.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
						break;
				}

				// The follow-up form is kept hidden and handed with this form to
				// ValueCorrectYesNoForm; this form stays disabled and is not disposed on this
				// path.
				try { formToSend.Visible = false; }
				catch { }

				new TorlaLin.Forms.Settings.MachineSettings.NewMachine.ValueCorrectYesNoForm(this, formToSend, true, mainMenuForm) { Visible = true }.Activate();
			}
			else
			{
				// Storing before the forms are built means the digging warnings settings check
				// already sees the new value.
				StoreValuesToBeStored();

				switch (ClassCreatedBy)
				{
					case enumClassCreatedBy.Constructor1_GPSLengthsForm:

                        new TorlaLin.Forms.Settings.MachineSettings.EnterMachine.EnterMachineForm(mainMenuForm, sNameOfSelectedMachine, iSelectedIndexToSend, false) { Visible = true }.Activate();
						DisposeAndClose();
						break;

					case enumClassCreatedBy.Constructor5_DigWarnFormSingleValue:

						TorlaLin.Forms.Digging.DiggingWarningsForm digWarnForm =
                            new TorlaLin.Forms.Digging.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
						try
						{
							digWarnForm.Visible = true;
							digWarnForm.Activate(); 
						}
						catch { }

						DisposeAndClose();
						break;
				} //switch (ClassCreatedBy)
			} //if (Math.Abs(ZalriVia.ZalriVia_ConvertClass.ToSingle(calculator.Text)) > 9f)

		}//NextButton_Pressed
		#endregion //Event NextButton_Pressed

		/// <summary>
		/// Writes the calculator text as it is under the current machine name: main antenna through
		/// WriteBoomOff_ZLength_Antenna1, aux through WritePitchLengthAuxAntenna.
		/// </summary>
		public override void StoreValuesToBeStored()
		{
			if (bFirstAntennaValue)
				mainMenuForm.ex.WriteBoomOff_ZLength_Antenna1(mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);
			else
                mainMenuForm.ex.WritePitchLengthAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);

		}//StoreValuesToBeStored

		#region Event DetailsButton_Pressed
		/// <summary>
		/// Empty handler: pressing Details has no effect.
		/// </summary>
		private void DetailsButton_Pressed(object sender, EventArgs e)
		{
		}
		#endregion //Event DetailsButton_Pressed
		#endregion //Events

		#region DrawPicture
		/// <summary>
		/// Repaints in layers: background, labels, then the illustration in the calculator layout.
		/// </summary>
		private void DrawPicture()
		{
			mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
			LabelSettings();

            // Only non-demo modes are listed, so demo modes draw with DrawCalculatorPicture even
            // when they were given the plus/minus calculator.
            switch (mainMenuForm.SelectedMode)
			{
				case TorlaLin.Enums.GNSSMode.Excavator3D:
                case TorlaLin.Enums.GNSSMode.WheelLoader:
                case TorlaLin.Enums.GNSSMode.Harvester:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackTool:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoof:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackTool:
					mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(MessageBitmap, Graphics_ZalriViaForm);
					break;

				default:
					mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(MessageBitmap, Graphics_ZalriViaForm);
					break;
			}

            // Refreshes the picture box so the newly drawn graphics appear on screen.
            PictureBox_ZalriViaForm.Refresh();
		}
		#endregion //DrawPicture

        #region InitializeComponent
        /// <summary>
        /// Disposes the designer components container when disposing, then defers to the base
        /// class.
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
		/// Sets DPI-based autoscaling, scrolling and a 638 by 455 client size.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "NewSensorWizard_ArmLaserSensorPositionForm";
			this.Text = "NewSensorWizard_ArmLaserSensorPositionForm";
			this.ResumeLayout(false);
		}
        #endregion //InitializeComponent
	} //class ThirdAntennaLengthForm
} //namespace
