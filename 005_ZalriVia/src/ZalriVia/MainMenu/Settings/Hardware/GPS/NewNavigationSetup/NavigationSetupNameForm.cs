/*
 * Asks for the name of a new navigation setup on an on-screen keyboard and starts the setup wizard
 * with it. Next ignores an empty name. A name equal to an existing setup brings up an error form
 * over this one, while a new name opens the next wizard step and closes this form. The digging
 * warning flag is carried into the wizard and decides where Back goes.
 */
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.Settings.Hardware.NavigationSetup.NewNavigationSetup;
namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewNavigationSetup {
	#region Using directives

	using ZalriVia.GraphicClasses;
	using ZalriVia.GraphicClasses.NewGraphicClasses;
	using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;
	using ZalriVia.MainMenu.SharedFormsDiggingWindows;
	#endregion

	internal class NavigationSetupNameForm : ZalriViaForm {
		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent() {
			this.SuspendLayout();
			
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			
			this.AutoScroll = true;
			
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "NavigationSetupNameForm";
			this.Text = "NavigationSetupNameForm";
			this.ResumeLayout(false);
		}
		#endregion

		#region ButtonsToScreen

		private PictureBoxButton BackButton;
		private PictureBoxButton NextButton;
		private KeyBoard keyBoard;
		/// <summary>
		/// True when opened from the digging warnings; Back then returns there instead of to the
		/// navigation setup list.
		/// </summary>
		private bool bFromDiggingWarning;

		internal NavigationSetupNameForm(MainMenuForm mainMenuFormIncoming, int iSummaryEnterSelectedIndexIncoming, bool bFromDiggingWarningIncoming) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.mainMenuForm = mainMenuFormIncoming;
			this.bFromDiggingWarning = bFromDiggingWarningIncoming;
			this.AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects() {
			this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
			this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
			this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);
			this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(this.mainMenuForm, this);
			this.NextButton.Pressed += new System.EventHandler(this.NextButton_Pressed);
			this.keyBoard = new KeyBoard(this,
										  this.mainMenuForm.allTextStrings.String_Name,
										  this.mainMenuForm,
										  KeyBoard.TypeOfKeyBoard.Regular);
		}

		private void NextButton_Pressed(object sender, System.EventArgs e) {
			// Null or empty text does nothing, so the form stays enabled for more typing.
			if (this.keyBoard.Text != null && this.keyBoard.Text != "") {
				// Disabled while the name is checked. On a duplicate it stays disabled and hidden
				// while the error form is shown.
				this.Enabled = false;
				bool bAlreadyExists = false;
				string[] sPerhapsExistingPositionSystem = this.mainMenuForm.ex.GetAllNavigationSetupNames();
				// The match is exact and case-sensitive, because string == compares characters
				// ordinally, so "Site" and "site" count as different names.
				for (int x = 0; x < sPerhapsExistingPositionSystem.Length; x++){
					if(sPerhapsExistingPositionSystem[x]==keyBoard.Text){
						bAlreadyExists = true;
						break;
					}
				}
				if (bAlreadyExists) {
					// Hidden rather than closed, because the error form is given this form and it
					// has to stay alive while the error shows.
					this.Visible = false;
					new GeneralErrorForm(this, ErrorState.ProjectNameAlreadyExists) { Visible = true }.Activate();
				}
				else {
					// The typed name and the digging flag go to the next wizard step before this
					// form is closed.
					new NavigationSetupCposBaszenlaLorForm(this.mainMenuForm, this.keyBoard.Text, this.bFromDiggingWarning) { Visible = true }.Activate();
					this.DisposeAndClose();
				}
			}
		}

		private void BackButton_Pressed(object sender, System.EventArgs e) {
			if (this.bFromDiggingWarning) {
				new DiggingWarningsForm(this.mainMenuForm, this.mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(this.mainMenuForm), "") { Visible = true }.Activate();
				this.DisposeAndClose();
			}
			else {
				new NavigationSetupForm(this.mainMenuForm, this.bFromDiggingWarning, false, false) { Visible = true }.Activate();
				this.DisposeAndClose();
			}
		}

		#endregion

		#region Disposing

		/// <summary>
		/// Handlers are detached before the controls are disposed, then the form is closed and
		/// disposed; each null check covers a control that was never created.
		/// </summary>
		public override void DisposeAndClose() {
			if (this.BackButton != null) {
				this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
			}
			if (this.NextButton != null) {
				this.NextButton.Pressed -= new System.EventHandler(this.NextButton_Pressed);
			}
			if (this.PictureBox_ZalriViaForm != null) {
				this.PictureBox_ZalriViaForm.Dispose();
			}
			if (this.BackButton != null) {
				this.BackButton.Dispose();
			}
			if (this.NextButton != null) {
				this.NextButton.Dispose();
			}
			if (this.keyBoard != null) {
				this.keyBoard.Dispose();
			}
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		#endregion
	}
}
