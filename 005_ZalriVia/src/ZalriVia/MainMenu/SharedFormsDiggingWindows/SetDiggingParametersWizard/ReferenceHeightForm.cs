/*
 * Sets up a screen where the user enters a value on a plus/minus meter calculator while a picture
 * shows which sign is currently chosen. The constructor stores the main menu, the digging mode,
 * the temporary parameter holder and the previous-form value, then builds the controls. Each sign
 * press sets bPluss and redraws the screen. DisposeAndClose unhooks every handler before disposing
 * the controls and closing the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.MyWindowsCE;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using CalriLio;
using Microsoft.WindowsCE.Forms;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.SetDiggingParametersWizard
{
	internal class ReferenceHeightForm : ZalriViaForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		PictureBoxButton BackButton = null;
		PictureBoxButton NextButton = null;

		SetParametersTemporarilyClass setParametersTemporarilyClass;
		Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
		Calculator calculator = null;
		bool bWizard = false;
		PreviousForm previousFormEnum;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// This function is for use to the designer only.
		/// </summary>
		private void InitializeComponent()
		{ 
			this.SuspendLayout();
			// 
			// ReferenceHeightForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "ChooseTypeOfZalriViaWorkForm";
			this.Text = "ChooseTypeOfZalriViaWorkForm";
	
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Chooses the image DrawPicture shows; it starts true, so the first draw shows the
		/// plus-side image.
		/// </summary>
		bool bPluss = true;
		internal ReferenceHeightForm(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, SetParametersTemporarilyClass setParametersTempClassIncoming, PreviousForm previousFormIncoming)
		{
			// 
			// Required for Windows Form Designer support
			// 
			InitializeComponent();

			// This must be assigned before AddControlsAndCreateObjects runs, because that method
			// reaches every helper through mainMenuForm.gmc and would throw on a null reference
			// otherwise.
			mainMenuForm = mainMenuFormIncoming;

			setParametersTemporarilyClass = setParametersTempClassIncoming;
			topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
			previousFormEnum = previousFormIncoming;
			AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Order matters: window settings come first, then the buttons and calculator are created
		/// and wired, and the picture is drawn last, once everything it depends on exists.
		/// </summary>
		internal override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

			// BUTTONS, WIZARDbutton
			if (bWizard)
			{
				// When bWizard is set, wizard-style back and next buttons are used; otherwise a
				// regular back button and a calculator-type save button are used.
				BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
			}
			else
			{
				BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			}
			BackButton.Pressed += new EventHandler(BackButton_Pressed);
			// save button
			if (bWizard)
			{
				NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
			}
			else
			{
				NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator); ;
			}
			NextButton.Pressed += new EventHandler(NextButton_Pressed);

			//CALCULATOR
			calculator = mainMenuForm.gmc.calculatorMet.GetMeterPlussMinusCalculator(this);

			// Starts the calculator with an empty entry.
			calculator.Text = "";

			// Add Calculator Events
			calculator.PlussButtonPressed += new Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed);
			calculator.MinusButtonPressed += new Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed);

			DrawPicture();

		}
		/// <summary>
		/// Redraws the tracking header for the current machine mode, the prompt text and one of two
		/// images picked by bPluss. It runs on first build and after every sign press.
		/// </summary>
		void DrawPicture()
		{
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

			mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText("Plusshøyde", Graphics_ZalriViaForm);
			
			if (bPluss)
			{
				mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(CalriLio.PNGImageNamed.RefBucketButton_128x128(), Graphics_ZalriViaForm);
			}
			else
			{
				mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(CalriLio.PNGImageNamed.redo_128x128(), Graphics_ZalriViaForm);
			}

			// The drawing goes into Graphics_ZalriViaForm, and the picture box shows it only after
			// this refresh, so each redraw ends here.
			PictureBox_ZalriViaForm.Refresh();
		}
		/// <summary>
		/// Pressing minus again while already on minus still redraws, but the image stays the same.
		/// </summary>
		void calculator_MinusButtonPressed(object sender, EventArgs e)
		{
			bPluss = false;
			DrawPicture();
		}

		void calculator_PlussButtonPressed(object sender, EventArgs e)
		{
			bPluss = true;
			DrawPicture();
		}
		void NextButton_Pressed(object sender, EventArgs e)
		{
		}
		void BackButton_Pressed(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Handlers are removed before the controls are disposed. Removing with a new delegate
		/// instance works because delegates compare equal when their target and method match. The
		/// null checks cover a form whose setup stopped before every control was created.
		/// </summary>
		internal override void DisposeAndClose()
		{
			// Events
			if (BackButton != null)
			{
				BackButton.Pressed -= new EventHandler(BackButton_Pressed);
			}
			if (NextButton != null)
			{
				NextButton.Pressed -= new EventHandler(NextButton_Pressed);
			}
			if (calculator != null)
			{
				calculator.PlussButtonPressed -= new Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed);
			}
			if (calculator != null)
			{
				calculator.MinusButtonPressed -= new Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed);
			}

			// Objects
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}

			// Buttons
			if (BackButton != null)
			{
				BackButton.Dispose();
			}
			if (NextButton != null)
			{
				NextButton.Dispose();
			}
			if (calculator != null)
			{
				calculator.Dispose();
			}

			// The form itself is closed and disposed last, after the controls it owns have been
			// released.
			UseFulDisposeMethods.CloseAndDispose(this);
		}
	}
}
