/*
 * First step in creating a navigation setup. The user types a name on the on-screen keyboard, and
 * Next hands it to NavigationSetupCposBaszenlaLorForm. The name must be non-empty and must not
 * equal any name returned by GetAllNavigationSetupNames. A duplicate opens an error form over this
 * one instead of moving on. Back returns to DiggingWarningsForm when this form was opened from the
 * digging warnings, and to NavigationSetupForm otherwise.
 */
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.Digging.DiggingWarnings;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.NavigationSetup.NewNavigationSetup;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TorlaLin.Forms.Settings.Hardware.NavigationSetup.NavigationSetupZalriViaGNSS
{
	public class ZalriViaGNSSNavigationSetupNameForm : ZalriViaForm
	{
		private PictureBoxButton BackButton;

        private KeyBoard keyBoard;

        private PictureBoxButton NextButton;

		/// <summary>
		/// Chooses where Back goes and is passed on to the next form.
		/// </summary>
		private bool bFromDiggingWarning;

		private IContainer components;

		/// <summary>
		/// iSummaryEnterSelectedIndexIncoming is accepted but not stored.
		/// </summary>
		public ZalriViaGNSSNavigationSetupNameForm(MainMenuForm mainMenuFormIncoming, int iSummaryEnterSelectedIndexIncoming, bool bFromDiggingWarningIncoming)
		{
            this.InitializeComponent();
			base.mainMenuForm = mainMenuFormIncoming;
			this.bFromDiggingWarning = bFromDiggingWarningIncoming;
			AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += new EventHandler(BackButton_Pressed);
			NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
			NextButton.Pressed += new EventHandler(NextButton_Pressed);
			// The keyboard starts with text built from the localized words for name and correction
			// setup.
			keyBoard = new KeyBoard(this, mainMenuForm.allTextStrings.String_Name + " " + mainMenuForm.allTextStrings.Navigation_CorrectionSetup, mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);
		}

		private void NextButton_Pressed(object sender, EventArgs e)
		{
			// With null or empty text, Next does nothing and the form stays enabled.
			if (keyBoard.Text != null && keyBoard.Text != "")
			{
				bool bError = false;
                // The form is disabled before the name check. On a duplicate it is also hidden,
                // not closed, and the error form is opened with it as owner.
                this.Enabled = false;
 				string[] allNavigationSetupNames = mainMenuForm.ex.GetAllNavigationSetupNames();
				for (int i = 0; i < allNavigationSetupNames.Length; i++)
				{
					// The comparison is exact and case-sensitive: with "Base1" stored, "base1" is
					// accepted.
					if (allNavigationSetupNames[i] == keyBoard.Text)
					{
						bError = true;
						break;
					}
				}
				if (bError)
				{
                    this.Visible = false;
					new GeneralErrorForm(this, ErrorState.ProjectNameAlreadyExists)
					{
						Visible = true
					}.Activate();
				}
				else
				{
					new NavigationSetupCposBaszenlaLorForm(mainMenuForm, keyBoard.Text, bFromDiggingWarning)
					{
						Visible = true
					}.Activate();
					DisposeAndClose();
				}
			}
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			if (bFromDiggingWarning)
			{
				// The warnings form is built from a fresh CheckExcavatorSettingsOKBeforeDigging
				// result, so it shows the settings as they are now.
				DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
				// Any exception while showing the warnings form or closing this one is discarded.
				// If it is thrown before DisposeAndClose runs, this form stays open.
				try
				{
					diggingWarningsForm.Visible = true;
					diggingWarningsForm.Activate();
					DisposeAndClose();
				}
				catch
				{
				}
			}
			else
			{
				new NavigationSetupForm(mainMenuForm, bFromDiggingWarning, false, false)
				{
					Visible = true
				}.Activate();
				DisposeAndClose();
			}
		}

		/// <summary>
		/// Handlers are detached first. Then the picture box, the buttons and the keyboard are
		/// disposed, each only if present.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (BackButton != null)
				BackButton.Pressed -= new EventHandler(BackButton_Pressed);
			if (NextButton != null)
				NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            if (this.PictureBox_ZalriViaForm != null)
                this.PictureBox_ZalriViaForm.Dispose();
            if (this.BackButton != null)
				BackButton.Dispose();
			if (this.NextButton != null)
				NextButton.Dispose();
			if (this.keyBoard != null)
				this.keyBoard.Dispose();
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ZalriViaGNSSNavigationSetupNameForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ZalriViaGNSSNavigationSetupNameForm";
            this.Text = "ZalriViaGNSSNavigationSetupNameForm";
            this.ResumeLayout(false);

        }
    }
}
