/*
 * A yes/no wizard page of the position-system setup that asks whether GPS should be detected
 * automatically. Its constructor does not stay on this page: moving forward it opens
 * TypeOfNMEAForm, moving back it opens ComPortsUsedForm, and then it disposes itself.
 * AddControlsAndCreateObjects draws the question and wires the Back, Yes and No buttons. No goes
 * forward to TypeOfNMEAForm and Back returns to ComPortsUsedForm. DisposeAndClose detaches the
 * handlers and disposes the buttons and picture box before closing.
 */
using System;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.GraphicClasses;
using System.Drawing;
using System.Windows.Forms;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem
{
    internal class AutomaticDetectionYesNoForm: PositionSystemSetupForm
    {
        #region constructor
        /// <summary>
        /// Constructor
        /// </summary>
        internal AutomaticDetectionYesNoForm(MainMenuForm mainMenuFormIncoming, PositionSystemSetupForm.WindowComeFrom 
            windowComeFromIncoming, int iSummaryEnterSelectedIndexIncoming, bool bForward, PositionSystemStruct posStructIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
			posStruct = posStructIncoming;
			windowComeFrom = windowComeFromIncoming;
            iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;
            // The main menu, origin, summary index and position struct stored just above pass
            // unchanged to whichever page opens.
            if (bForward)
            {
                new TypeOfNMEAForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct) { Visible = true }.Activate();
                this.DisposeAndClose();
            }
            else
            {
                new ComPortsUsedForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct) { Visible = true }.Activate();
                this.DisposeAndClose();
            }
        }
        #endregion constructor


		internal override void AddControlsAndCreateObjects()
		{
			//set standard properties
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

			// The question is drawn straight onto the form's graphics surface, not placed in a
			// control.
			mainMenuForm.gmc.drawStringMet.DrawYesNoText(Graphics_ZalriViaForm,
				mainMenuForm.allTextStrings.GPS_DoYouWantZalriViaToAutomaticallyDetectGPS, mainMenuForm);

			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

			//Back button
			BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
			BackButton.Pressed += new EventHandler(BackButton_Pressed);

			YesButton = mainMenuForm.gmc.buttonMet.GetRegularYesButton(mainMenuForm, this);
			YesButton.Pressed += new EventHandler(YesButton_Pressed);

			//NO
			NoButton = mainMenuForm.gmc.buttonMet.GetNoButtonWithOutCross(mainMenuForm, this);
			NoButton.Pressed += new EventHandler(NoButton_Pressed);
		}

		void YesButton_Pressed(object sender, System.EventArgs e)
		{

		}

		void NoButton_Pressed(object sender, System.EventArgs e)
		{
			// No skips detection and opens the same NMEA-type page as the constructor's forward
			// path.
			new TypeOfNMEAForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct) { Visible = true }.Activate();
			this.DisposeAndClose();
		}

		void BackButton_Pressed(object sender, System.EventArgs e)
		{
			// Back reopens the COM-port page, as the constructor's backward path does.
			new ComPortsUsedForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct) { Visible = true }.Activate();
			this.DisposeAndClose();
		}

        internal override void DisposeAndClose()
        {
			// The null checks let this run even when the buttons were never created.
			if (BackButton != null)
			{
				// Removing a new EventHandler works because delegates to the same method and
				// target compare equal; handlers go before the buttons are disposed.
				BackButton.Pressed -= new EventHandler(BackButton_Pressed);
			}
			if (YesButton != null)
			{
				YesButton.Pressed -= new EventHandler(YesButton_Pressed);
			}
			if (NoButton != null)
			{
				NoButton.Pressed -= new EventHandler(NoButton_Pressed);
			}
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			if (YesButton != null)
			{
				YesButton.Dispose();
			}
			if (NoButton != null)
			{
				NoButton.Dispose();
			}
			if (BackButton != null)
			{
				BackButton.Dispose();
			}
			// The form itself is closed and disposed last, after its controls.
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		#region dispose

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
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

		#endregion dispose


		#region temp
		System.ComponentModel.IContainer components;
		/// <summary>
		/// These buttons stay null until AddControlsAndCreateObjects assigns them.
		/// </summary>
		PictureBoxButton YesButton;
		PictureBoxButton NoButton;
		PictureBoxButton BackButton;
		PositionSystemStruct posStruct;
		#endregion temp
	}
}
