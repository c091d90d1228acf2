/*
 * Takes one harvester measurement from an on-screen calculator and stores it for the current
 * excavator. The TypeOfValue given to the constructor drives three switches: which calculator is
 * built, which instruction text is drawn, and which store method receives the parsed number on
 * Save. Save and Back both open a fresh HarvesterSettingsForm before closing this form through
 * DisposeAndClose.
 */
using TorlaLin.Forms.Digging.Harvester;
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;

namespace ZalriVia.MainMenu.Digging
{
	/// <summary>
	/// Summary description for HarvesterCalculatorForm.
	/// </summary>
	/// 
	internal class HarvesterCalculatorForm : ZalriViaForm
	{
		// Designer
		private System.ComponentModel.IContainer components = null;
		//
		#region Buttons and controls
		private TorlaLin.Controls.PictureBoxButton backButton;
		private TorlaLin.Controls.PictureBoxButton saveButton;
		/// <summary>
		/// Built in AddControlsAndCreateObjects; its Text holds the value that Save parses.
		/// </summary>
		private ZalriVia.GraphicClasses.Calculator calculator;
		/// <summary>
		/// Fixed at construction; all three switches in this class read it.
		/// </summary>
		private TypeOfValue typeOfValue;
		#endregion

		#region Designer
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) 
			{
				components.Dispose();
			}
            base.Dispose(disposing);
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // HarvesterCalculatorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.KeyPreview = true;
            this.Name = "HarvesterCalculatorForm";
            this.Text = "HarvesterCalculatorForm";
            this.ResumeLayout(false);

		}
		#endregion
		//
		internal HarvesterCalculatorForm(MainMenuForm mainMenuFormIncoming
			, TypeOfValue typeOfValue)
		{
			// Both fields are set before AddControlsAndCreateObjects, which reads mainMenuForm and
			// typeOfValue.
			mainMenuForm = mainMenuFormIncoming;
			this.typeOfValue = typeOfValue; 
			InitializeComponent();
			AddControlsAndCreateObjects();
		}
		public override void AddControlsAndCreateObjects()
		{
			// Regular settings depending on the calculator use
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			//// Set the calculator
			backButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			// A new delegate instance removes this handler later because delegates compare equal
			// by target and method.
			backButton.Pressed += new EventHandler(backButton_Pressed);
			saveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
			saveButton.Pressed += new EventHandler(saveButton_Pressed);

			//Determine which kind of calculator to use
			switch(typeOfValue)
			{
				// The five length values share one meter calculator.
				case TypeOfValue.ArmLengthOut:
				case TypeOfValue.SylinderLengthStraightForward:
				case TypeOfValue.SylinderLengthToTheSide:
				case TypeOfValue.CenterBoltToSylinderBoltForwardWagon:
				case TypeOfValue.CenterBoltToSylinderBoltBackWagon:
					// This calculator allows only plus values in a range from 0,0 - 9,9
					calculator = mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(this);
					break;
				case TypeOfValue.AngleADC:
					// This calculator allows both plus and manago values in a range from -99 - 99 degrees
					calculator = mainMenuForm.gmc.calculatorMet.GetRegularPlussMinusAngleCalculator(this);
					break;
			}
			//// Determine which text to write on the instructioanl label
			switch (typeOfValue) 
			{
				// Only these four values get instruction text; ArmLengthOut and AngleADC draw
				// none.
				case TypeOfValue.SylinderLengthStraightForward:
					mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText("Length sylinder straight", this.Graphics_ZalriViaForm);
					break;
				case TypeOfValue.SylinderLengthToTheSide:
					mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText("Length sylinder to the side", this.Graphics_ZalriViaForm);
					break;
				case TypeOfValue.CenterBoltToSylinderBoltBackWagon:
					mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText("Center bolt sylinder bolt back wagon", this.Graphics_ZalriViaForm);
					break;
				case TypeOfValue.CenterBoltToSylinderBoltForwardWagon:
					mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText("Center bolt sylinder bolt forward wagon", this.Graphics_ZalriViaForm);
					break;
			}	
		}
		/// <summary>
		/// Convert.ToSingle parses calculator.Text with the current culture, so the decimal
		/// separator follows that culture; text that is not a number throws FormatException before
		/// the settings form opens.
		/// </summary>
		private void saveButton_Pressed(object sender, EventArgs e)
		{
			// Store the values
			switch (typeOfValue)
			{
				case TypeOfValue.SylinderLengthToTheSide:
					mainMenuForm.ex.StoreHarvesterSylinderLengthToTheSide(mainMenuForm.ex.GetCurrentExcavatorName, Convert.ToSingle(calculator.Text));
					break;
				case TypeOfValue.SylinderLengthStraightForward:
					mainMenuForm.ex.StoreHarvesterLengthCenterToBoltForwardWagon(mainMenuForm.ex.GetCurrentExcavatorName, Convert.ToSingle(calculator.Text));
					break;
				case TypeOfValue.CenterBoltToSylinderBoltForwardWagon:
					mainMenuForm.ex.StoreHarvesterLengthCenterToBoltBackWagon(mainMenuForm.ex.GetCurrentExcavatorName, Convert.ToSingle(calculator.Text));
					break;
				case TypeOfValue.CenterBoltToSylinderBoltBackWagon:
					mainMenuForm.ex.StoreHarvesterDistanceToSylinderLengthStraightForward(mainMenuForm.ex.GetCurrentExcavatorName, Convert.ToSingle(calculator.Text));
					break;
				case TypeOfValue.ArmLengthOut:
					mainMenuForm.ex.StoreHarvesterLengthArmOut(mainMenuForm.ex.GetCurrentExcavatorName, Convert.ToSingle(calculator.Text));
					break;
				case TypeOfValue.AngleADC:
					// The entry is in degrees and is stored in radians: 30 becomes 30 × π/180 ≈
					// 0.5236.
					mainMenuForm.ex.StoreHarvesterAngleWrittenAdc(mainMenuForm.ex.GetCurrentExcavatorName, Convert.ToSingle(calculator.Text) * (float)(Math.PI / 180.0f));
					break;
			}
			// A new settings form is created and shown before this one is disposed.
			HarvesterSettingsForm hsf = new HarvesterSettingsForm(mainMenuForm);
			hsf.Visible = true;
			hsf.Activate();
			//Close and return to the calling window
			DisposeAndClose();
		}
		/// <summary>
		/// Back leaves without storing anything, but returns to the same settings form as Save.
		/// </summary>
		private void backButton_Pressed(object sender, EventArgs e)
		{
			HarvesterSettingsForm hsf = new HarvesterSettingsForm(mainMenuForm);
			hsf.Visible = true;
			hsf.Activate();
			this.DisposeAndClose();
		}
		/// <summary>
		/// Each button is unhooked before it is disposed, and the null checks cover a call before
		/// the buttons exist.
		/// </summary>
		public override void DisposeAndClose()
		{
			//// Remove eventhandlers from program buttons
			if (backButton != null) backButton.Pressed -= new EventHandler(backButton_Pressed);
			if (backButton != null) backButton.Dispose();
			if (saveButton != null) saveButton.Pressed -= new EventHandler(saveButton_Pressed);
			if (saveButton != null) saveButton.Dispose();
			// Closing is left to CloseAndDispose after the form's own controls are released.
			UseFulDisposeMethods.CloseAndDispose(this);
		}
		[System.Reflection.ObfuscationAttribute(Feature = "renaming", ApplyToMembers = true)]
		internal enum TypeOfValue
		{
			/// <summary>
			/// Each value selects a calculator kind, an optional instruction and a store method in
			/// the switches of this class.
			/// </summary>
			ArmLengthOut,
			AngleADC,
			SylinderLengthStraightForward,
			SylinderLengthToTheSide,
			CenterBoltToSylinderBoltForwardWagon,
			CenterBoltToSylinderBoltBackWagon,
		}
	}
}
