/*
 * Takes the name of a new projection on an on-screen keyboard as the first wizard step. Next
 * compares the name with the stored projection names and, if it is new, opens the projection type
 * form in wizard mode with a fresh parameter object. Back returns to the projection list.
 */
namespace ZalriVia.MainMenu.Settings.Hardware.GPS {
	#region Using directives

	using ZalriVia.GraphicClasses;
	using ZalriVia.GraphicClasses.NewGraphicClasses;


	#endregion

	/// <summary>
	/// Summary description for ProjectionForm.
	/// </summary>
	internal class ProjectionNameForm : ZalriViaForm {
		#region ButtonsToScreen

		private PictureBoxButton BackButton;
		private PictureBoxButton NextButton;
		private KeyBoard keyBoard;

		internal ProjectionNameForm(MainMenuForm mainMenuFormIncoming) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.mainMenuForm = mainMenuFormIncoming;
			this.AddControlsAndCreateObjects();
		}

		internal override void AddControlsAndCreateObjects() {
			this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
			this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
			this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);
			this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(this.mainMenuForm, this);
			this.NextButton.Pressed += new System.EventHandler(this.NextButton_Pressed);
			this.keyBoard = new KeyBoard(this,
										  this.mainMenuForm.allTextStrings.String_Name,
										  this.mainMenuForm,
										  KeyBoard.TypeOfKeyBoard.Regular);
		}

		private void NextButton_Pressed(object sender, System.EventArgs e) {
			// Disabled at once while the name is checked. An empty name re-enables it below, and a
			// new name closes the form.
			this.Enabled = false;
			if (this.keyBoard.Text != "") {
				bool bAlreadyExists = false;
				string[] sPerhapsExistingProjections = this.mainMenuForm.ex.GetAllProjectionNames();
				for (int x = 0; x < sPerhapsExistingProjections.Length; x++) {
					// Each stored name is compared with the typed name plus a fixed suffix, so
					// only entries that carry that suffix can match. A stored name equal to the
					// bare typed text does not count as existing.
					if (keyBoard.Text + "Projecti5*onEnd3ing1" == sPerhapsExistingProjections[x]) {
						bAlreadyExists = true;
						break;
					}
				}
				if (bAlreadyExists) {
					new GeneralErrorForm(this, ErrorState.ProjectNameAlreadyExists) { Visible = true }.Activate();
				}
				else {
					// Starts the wizard: true selects wizard mode, and the parameter object is
					// newly built with false instead of read from storage, since this projection
					// is not stored yet.
					new TYpeOfProjectionForm(
						this.mainMenuForm,
						this.keyBoard.Text,
						true,
						new ProjectionValuesForm.ProjectionParameters(false)) { Visible = true }.Activate();
					this.DisposeAndClose();
				}
			}
			else {
				this.Enabled = true;
			}
		}

		private void BackButton_Pressed(object sender, System.EventArgs e) {
			// Returns to the projection list with the first row selected, outside the digging
			// warning path.
			new PredefinedProjectionForm(this.mainMenuForm, 0, false) {
				Visible = true
			}.Activate();
			this.DisposeAndClose();
		}
		#endregion

		#region Disposing

		internal override void DisposeAndClose() {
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
			// 
			// AutoScaleDimensions
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			// 
			// AutoScaleMode
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			// 
			// AutoScroll
			// 
			this.AutoScroll = true;
			// 
			// ChooseTypeOfZalriViaWorkForm
			// 
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "ChooseTypeOfZalriViaWorkForm";
			this.Text = "ChooseTypeOfZalriViaWorkForm";
			this.ResumeLayout(false);
		}


		#endregion
	}
}
