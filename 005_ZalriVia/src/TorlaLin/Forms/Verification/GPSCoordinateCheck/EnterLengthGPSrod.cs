/*
 * Shows the wizard step where the user types the GPS rod length on a plus/minus meter calculator.
 * The value goes into an InfoToStoreCoordinate struct that is passed from form to form through
 * their constructors. Next stores the length and opens the store-rod-coordinates form. Back
 * reopens the excavator-or-rod form with the struct unchanged. Because the struct is a value type,
 * each form works on its own copy, so an edit only moves on when the struct is passed forward. The
 * constructor must set mainMenuForm before AddControlsAndCreateObjects runs, because every setup
 * step reads it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Business.Kinematics;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using ZalriVia.Presentation.Components;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests;

// ReSharper disable StringLiteralTypo

namespace TorlaLin.Forms.Verification.GPSCoordinateCheck
{
	/// <summary>
	/// Carries one coordinate-storing job between wizard forms: its name, rod-or-excavator choice,
	/// call type, rod length and the coordinates collected so far.
	/// </summary>
	public struct InfoToStoreCoordinate
	{
		public RodOrExcavator rodOrExcavtor;
		/// <summary>
		/// The three kinds of call: add to an existing coordinate, add a new one, or change an
		/// existing one.
		/// </summary>
		[System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
		public enum TypeOfCall
		{
			AddCoordinateExisting,
			AddNew,
			ChangeCoordinateExisting
		}

		public TypeOfCall typeOfCall;
		public string sName;
		public float fLengthGPSRod;
		public dVector3[] dCoordinates;

		/// <summary>
		/// Sets defaults: an AddNew call, length 0, and an empty coordinate array, so dCoordinates
		/// is never null when this constructor is used.
		/// </summary>
		public InfoToStoreCoordinate(string sNameIncoming)
		{
			sName = sNameIncoming;
			fLengthGPSRod = 0f;
			dCoordinates = new dVector3[0];
			typeOfCall = TypeOfCall.AddNew;
			rodOrExcavtor = RodOrExcavator.Type;
		}
	}

	/// <summary>
	/// Summary description for EnterLengthGPSrod.
	/// </summary>
	public class EnterLengthGPSrod : ZalriViaForm
	{
		#region FormGraphicsAndMethods
		PictureBoxButton BackButton;
		PictureBoxButton NextButton;
		ZalriVia.GraphicClasses.Calculator calculator;
		#endregion FormGraphicsAndMethods

		#region Variabler
		/// <summary>
		/// A private copy of the struct passed in; NextButton_Pressed writes the rod length into
		/// this copy before handing it to the next form.
		/// </summary>
		private InfoToStoreCoordinate infoToStoreCoordinate;


		#endregion Variabler

		#region Design
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion Design

		#region StartingTheForm
		/// <summary>
		/// Passed on unchanged to whichever form Next or Back opens.
		/// </summary>
		private bool fromDigWarn;
		public EnterLengthGPSrod(MainMenuForm mainMenuFormIncoming, InfoToStoreCoordinate infoToStoreCoordinateIncoming, bool fromDigWarn)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			this.fromDigWarn = fromDigWarn;
			infoToStoreCoordinate = infoToStoreCoordinateIncoming;
			AddControlsAndCreateObjects();
		}
		public override void AddControlsAndCreateObjects()
		{
			try
			{
				//Man behöver sätta stilen innan man skapar buttons.
				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

				// Creates the calculator with this form as its parent; NextButton_Pressed later
				// reads its Text as the rod length.
				calculator = mainMenuForm.gmc.calculatorMet.GetMeterPlussMinusCalculator(this);
				ButtonSettings();
				LabelSettings();

				// Paints the rod length picture directly onto the form's Graphics surface.
				mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(ImageFileRetriever.Length_GPS_rod_151x322(), Graphics_ZalriViaForm);
			}
			catch (OutOfMemoryException e)
			{
				// On OutOfMemoryException the method reports memory use, disposes the picture box
				// and any buttons already made, forces a full collection and waits for finalizers.
				// It then runs the whole setup again from the start.
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
				PictureBox_ZalriViaForm.Dispose();
				if (BackButton != null)
				{
					BackButton.Dispose();
				}
				if (NextButton != null)
				{
					NextButton.Dispose();
				}
				GC.Collect();
				GC.WaitForPendingFinalizers();
				e.ToString();
				AddControlsAndCreateObjects();
			}
		}
		/// <summary>
		/// Runs last in both button handlers, after the next form has been made visible, and
		/// releases this form's picture box, buttons and calculator before closing it.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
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
			UseFulDisposeMethods.CloseAndDispose(this);
		}
		#endregion StartingTheForm

		#region GraphicRoutines
		void LabelSettings()
		{
			// Draws the prompt text once, as a string on the form's Graphics and not as a label
			// control, at y = 40 scaled to the screen size.
			Graphics_ZalriViaForm.DrawString(
				mainMenuForm.allTextStrings.GPS_LengthOfRod,
				SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
				new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
				SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
						40,
						mainMenuForm.graphicParameters.PrepareUpdateLabelWidth,
						mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
		}
		void ButtonSettings()
		{
			// Builds a row of rectangles along the bottom edge. Each one starts at the previous X
			// plus its width plus the button spacing. For example, Rect1.X = 10, width 100 and
			// spacing 5 give Rect2.X = 115.
			Rectangle Rect1 = new Rectangle(this.Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
				this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
				mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);

			Rectangle Rect2 = new Rectangle(Rect1.X + Rect1.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, Rect1.Y,
				mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
			Rectangle Rect3 = new Rectangle(Rect2.X + Rect2.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, Rect2.Y,
				mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
			Rectangle Rect4 = new Rectangle(Rect3.X + Rect3.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, Rect3.Y,
				mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
			// The shared factory supplies both wizard buttons, and this form only attaches the
			// press handlers.
			BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
			BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);

			NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
			NextButton.Pressed += new System.EventHandler(this.NextButton_Pressed);
		}

		private void NextButton_Pressed(object sender, EventArgs e)
		{
			// Disabling the form makes it ignore further input while the next form is built.
			this.Enabled = false;
			// When the calculator reports a zero entry, its Text is set to "0" so that the
			// conversion below receives a plain zero.
			if (calculator.EnteredNumberIsZero)
			{
				calculator.Text = "0";
			}
			// This is the only place the typed length is stored, and it goes into this form's copy
			// of the struct, which is then passed to the next form.
			infoToStoreCoordinate.fLengthGPSRod = ZalriVia.ZalriVia_ConvertClass.ToSingle(calculator.Text);
			GNSS.StoreCoordinates.StoreRodCoodinatesForm storeRodCoodinatesForm = new  GNSS.StoreCoordinates.StoreRodCoodinatesForm(mainMenuForm, infoToStoreCoordinate, fromDigWarn);
			storeRodCoodinatesForm.Visible = true;
			storeRodCoodinatesForm.Activate();
			DisposeAndClose();
		}
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// Passes the struct as it arrived, so a length typed on this form is not kept when
			// going back.
			ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests.ExcavatorOrRodForm excavatorOrRodForm = new ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests.ExcavatorOrRodForm(mainMenuForm, infoToStoreCoordinate, fromDigWarn);
			excavatorOrRodForm.Visible = true;
			excavatorOrRodForm.Activate();
			DisposeAndClose();
		}
		#endregion GraphicRoutines

		#region DesignMethods


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Standard designer disposal: the components container is released only on an explicit
			// Dispose call, and the base class always runs.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// EnterLengthGPSrod
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "EnterLengthGPSrod";
			this.Text = "EnterLengthGPSrod";
			this.ResumeLayout(false);

		}
		#endregion Design

		#endregion DesignMethods
	}
}
