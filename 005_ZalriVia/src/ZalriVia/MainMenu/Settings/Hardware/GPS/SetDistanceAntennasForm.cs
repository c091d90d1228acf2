using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using ZalriVia.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Digging.Projects;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
	/// <summary>
	/// Screen for entering the distance between the two GNSS antennas of the current machine; it
	/// always returns to the machine entry screen.
	/// </summary>
	internal class SetDistanceAntennasForm : ZalriViaForm
	{
		TorlaLin.Controls.PictureBoxButton BackButton;
		TorlaLin.Controls.PictureBoxButton SaveButton;

		private ZalriVia.GraphicClasses.Calculator calculator;
        private string nameOfMachine;
        private int selectedIndex;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		//constructor
        internal SetDistanceAntennasForm(MainMenuForm mainMenuFormIncoming, string nameOfMachine, int selectedIndex)
		{
			InitializeComponent();

			//Transfering incoming objects to class variable

			this.mainMenuForm = mainMenuFormIncoming;

            this.nameOfMachine = nameOfMachine;
            this.selectedIndex = selectedIndex;
			// Must run after nameOfMachine and selectedIndex are stored, because the controls
			// built there and the return path rely on this form being fully set up.
			AddControlsAndCreateObjects();	
		}
		
		/// <summary>
		/// Method that decides which controls that should be put onto screen
		/// </summary>
		public override void AddControlsAndCreateObjects()
		{
			//Showing the matrix in the background
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            calculator = mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(this);
            // The calculator starts with the value already saved for the current excavator, so
            // pressing save without editing writes the same distance back.
            calculator.Text = mainMenuForm.ex.ReadDistanceAntennas(mainMenuForm.ex.GetCurrentExcavatorName).ToString();
			//Setting the buttons
			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);

			SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton (mainMenuForm, this, TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);

			SaveButton.Pressed += new System.EventHandler(SaveButton_Pressed);
			BackButton.Pressed += new System.EventHandler(BackButton_Pressed);

			// The dialog is modal, so the form's controls exist before the user sees the measuring
			// hint.
			MessageBoxDP mbdp = new MessageBoxDP(mainMenuForm, "Mål avstanden mellom antennene.\r\nPass på at maskinen står åpent slik at GNSSen har god sikt.\r\nRetningensberegningen vil da bli mer stabil.\r\nSett avstand til 0 for å ignorere dette målet", MessageBoxDP.Buttons.OK);
			mbdp.ShowDialog();
		}

		/// <summary>
		/// Saves the entered distance and updates the rover: zero releases the auxiliary receiver
		/// and any other value locks it with that distance.
		/// </summary>
		private void SaveButton_Pressed(object sender, System.EventArgs e)
		{
			float save = 0.0f;
			bool okToSave = true;
			try
			{
				// Convert.ToSingle throws on empty or non-numeric text, and that is treated as
				// invalid input rather than saved as zero.
				save = Convert.ToSingle(calculator.Text);
			}
			catch (Exception)
			{
				okToSave = false;
			}

			// On invalid input nothing is written and the form stays open behind the error screen.
			if (okToSave)
			{
				//SAVING
				mainMenuForm.ex.WriteDistanceAntennas(mainMenuForm.ex.GetCurrentExcavatorName, save);
				//UPDATING Rover PositionSystem!

				if (save == 0)
				{
					// Zero is the agreed "ignore the second antenna" value, as the hint dialog
					// tells the user.
					mainMenuForm.GnssController.rover.ReleaseGnssAuxiliaryReceiver();
				}
				else
				{
					mainMenuForm.GnssController.rover.LockGnssAuxiliaryReceiver(save);
				}

				this.GoToRightForm();
			}
			else
			{
				GeneralErrorForm generalErrorForm = new GeneralErrorForm(this, ErrorState.NotValid);
				generalErrorForm.Visible = true;
				generalErrorForm.Activate();
			}
		}

        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            this.GoToRightForm();
        }

        /// <summary>
        /// Method that goes back to the machine form
        /// </summary>
        private void GoToRightForm()
        {
			// The false flag is passed through unchanged to the machine entry screen.
			TorlaLin.Forms.Settings.MachineSettings.EnterMachine.EnterMachineForm enterMachineForm = new TorlaLin.Forms.Settings.MachineSettings.EnterMachine.EnterMachineForm (mainMenuForm, nameOfMachine, selectedIndex, false);
			enterMachineForm.Visible = true;
			enterMachineForm.Activate();

			// The next form is shown before this one is closed, so the screen is never left
			// without an active form.
			this.DisposeAndClose();
        }

		/// <summary>
		/// Method that disposes the object and close it.
		/// </summary>
		public override void DisposeAndClose()
		{
			//First all the events are removed so the obejct does not risk keeping objects alive

			if (BackButton != null)
			{
				BackButton.Pressed -= new System.EventHandler(BackButton_Pressed);
			}

			//Disposing all components for all On Screen buttons and the Matrix behind
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}

			if (BackButton != null)
			{
				BackButton.Dispose();
			}

            if (calculator != null)
            {
                calculator.Dispose();
            }

			//Last do the closing
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			// SetDistanceAntennasForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = " SetDistanceAntennasForm";
			this.Text = " SetDistanceAntennasForm";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
