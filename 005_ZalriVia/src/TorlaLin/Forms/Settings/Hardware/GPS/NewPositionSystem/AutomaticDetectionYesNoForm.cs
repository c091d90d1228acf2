/*
 * A step of the position-system setup sequence that, as constructed, never stays on screen. The
 * constructor opens the next or previous step at once and closes itself: TypeOfNMEAForm when
 * bForward is true, ComPortsUsedForm otherwise. The same PositionSystemStruct, windowComeFrom and
 * summary index are handed on unchanged, so values set in earlier steps travel with them. Its No
 * and Back handlers open the same two forms as the constructor's forward and backward branches.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.GPS_Classes;
using ZalriVia.GraphicClasses.VariousForms;

namespace TorlaLin.Forms.Settings.Hardware.GPS.NewPositionSystem
{
	public class AutomaticDetectionYesNoForm : PositionSystemSetupForm
	{
		// Reference to stuff on Main_Menu
		PictureBoxButton YesButton;
		PictureBoxButton NoButton;
		PictureBoxButton BackButton;
		/// <summary>
		/// Settings being collected across the setup steps; this form only passes them on to
		/// whichever step it opens.
		/// </summary>
		PositionSystemStruct posStruct;

		#region Contructers and Add Controls and Create Objects functions
		public AutomaticDetectionYesNoForm(MainMenuForm mainMenuFormIncoming, WindowComeFrom windowComeFromIncoming, int iSummaryEnterSelectedIndexIncoming, bool bForward, PositionSystemStruct posStructIncoming)
		{
			InitializeComponent();
			// Set local variables
			this.mainMenuForm = mainMenuFormIncoming;
			this.posStruct = posStructIncoming;

			// Update windowComeFrom
			this.windowComeFrom = windowComeFromIncoming;
			// Passed on unchanged to the next step together with windowComeFrom.
			this.iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;

			// The direction the user was moving decides where to go: forward continues to the NMEA
			// step, backward returns to the COM port step. DisposeAndClose runs inside the
			// constructor, before the caller gets the instance back.
			if (bForward)
			{
				TypeOfNMEAForm nmeaType = new TypeOfNMEAForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
				nmeaType.Visible = true; nmeaType.Activate();
				DisposeAndClose();
			}
			else {
				ComPortsUsedForm comPortsForm = new ComPortsUsedForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
				comPortsForm.Visible = true; comPortsForm.Activate();
				DisposeAndClose();
			}

		}

		public override void AddControlsAndCreateObjects()
		{
			// Set standard window settings
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

			// Save correct values
			mainMenuForm.gmc.drawStringMet.DrawYesNoText(Graphics_ZalriViaForm, mainMenuForm.allTextStrings.GPS_DoYouWantZalriViaToAutomaticallyDetectGPS, mainMenuForm);
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

			// Create Back button
			BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
			BackButton.Pressed += new System.EventHandler(BackButton_Pressed);

			// Create Yes button
			YesButton = mainMenuForm.gmc.buttonMet.GetRegularYesButton(mainMenuForm, this);
			YesButton.Pressed += new System.EventHandler(YesButton_Pressed);

			// Create No button
			NoButton = mainMenuForm.gmc.buttonMet.GetNoButtonWithOutCross(mainMenuForm, this);
			NoButton.Pressed += new System.EventHandler(NoButton_Pressed);
		}
		#endregion

		#region Button Events
		void YesButton_Pressed(object sender, System.EventArgs e)
		{
			
		}

		void NoButton_Pressed(object sender, System.EventArgs e)
		{
			// No continues forward, like the constructor's bForward path.
			TypeOfNMEAForm nmeaType = new TypeOfNMEAForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
			nmeaType.Visible = true; nmeaType.Activate();
			DisposeAndClose();
		}

		void BackButton_Pressed(object sender, System.EventArgs e)
		{
			// Back returns to the COM port step, like the constructor's backward path.
			ComPortsUsedForm comPortsForm = new ComPortsUsedForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
			comPortsForm.Visible = true; comPortsForm.Activate();
			DisposeAndClose();
		}
		#endregion

		#region Dispose
		public override void DisposeAndClose()
		{
			// Unassign events
			if (BackButton != null) { BackButton.Pressed -= new System.EventHandler(BackButton_Pressed); }
			if (YesButton != null) { YesButton.Pressed -= new System.EventHandler(YesButton_Pressed); }
			if (NoButton != null) { NoButton.Pressed -= new System.EventHandler(NoButton_Pressed); }

			// Dispose Bitmaps
			if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

			// Dispose Buttons
			if (YesButton != null) { YesButton.Dispose(); }
			if (NoButton != null) { NoButton.Dispose(); }
			if (BackButton != null) { BackButton.Dispose(); }

			// Dispose
			ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
		}
		///// <summary> 
		///// Clean up any resources being used.
		///// </summary>
		///// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            //
            // AutomaticDetectionYesNoForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "AutomaticDetectionYesNoForm";
            this.Text = "AutomaticDetectionYesNoForm";
            this.ResumeLayout(false);
		}
		#endregion
	}
}
