/*
 * Lets the user pick whether a project's export files go to USB or to the office web database,
 * then moves on. Next turns the selected row into ExportDocSettings.whereToTransfer. The database
 * route needs an internet connection and a logged-in user, and asks for a login through a modal
 * dialog when the username is empty. It then opens the site-selection form with the project
 * values. Back acts only when the form was opened from the projects setup menu.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Business.Entities;
using ZalriVia.GNSS;
using ZalriVia.Presentation.Components;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging.Documentation;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware;
using TorlaLin.HelpClasses;
using TorlaLin.Text;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.Export;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;

namespace TorlaLin.Forms.Digging.Projects
{
	/// <summary>Summary description for ExportToUsbOrOfficeForm.</summary>
	public class ExportToUsbOrOfficeForm : ZalriViaForm
	{
		/// <summary>
		/// Decides where Back leads and is copied into the project values passed to the next form.
		/// </summary>
		private ZalriViaProjectsValues.ToReturnTo toReturnTo;

		private PictureBoxButton BackButton;

		private PictureBoxButton NextButton;

		private OneColumnListBox listBox;

		private ExportDocSettings exportDocSettings;

		private string sProjectName;

		private IContainer components;


		public ExportToUsbOrOfficeForm(MainMenuForm mainMenuFormIncoming, string sProjectNameIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming)
		{
			InitializeComponent();
			toReturnTo = toReturnToIncoming;
			mainMenuForm = mainMenuFormIncoming;
			sProjectName = sProjectNameIncoming;
			AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			// Created fresh each time the form is built, so SetTypeOfExportDoc always has an
			// object to write to.
			exportDocSettings = new ExportDocSettings();

			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
				Graphics_ZalriViaForm, mainMenuForm);

			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += BackButton_Pressed;

			NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
			NextButton.Pressed += NextButton_Pressed;

			listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Project_ExportFiles,
			   mainMenuForm.allTextStrings.Project_NoProject, mainMenuForm);
			// Row order matters: SetTypeOfExportDoc maps index 0 to USB and index 1 to the web
			// database.
			listBox.AddItem("USB");
			listBox.AddItem(AllTextStrings_NotNeedingTranslation.ZalriViaOffice);

			listBox.SelectedIndex = 0;
		}

		private void ConnectInternet(object stateInfo)
		{
			mainMenuForm.GnssController.MakeInternetConnection(mainMenuForm.gpsInformation.positionSystemStruct, true, false);

			StopWait(mainMenuForm.GnssController.IsInternetAndRasConnectedZalriViaGNSS(),
				mainMenuForm.allTextStrings.Cellular_Internet + " " + mainMenuForm.allTextStrings.Navigation_OK);
		}

		private void NextButton_Pressed(object sender, EventArgs e)
		{
			// Disabled first so repeated presses cannot start the flow twice.
			Enabled = false;
			// This constructor overload takes no project name, so the name is set right after.
			var zalriViaProjectsValuesObj = new ZalriViaProjectsValues(toReturnTo, ToGoToWhenBackPushed.ProjectsForm, mainMenuForm);
			zalriViaProjectsValuesObj.sProjectName = sProjectName;

			SetTypeOfExportDoc(listBox.SelectedIndex);

			switch (exportDocSettings.whereToTransfer)
			{
				case WhereToTransfer.USBStick:
					DisposeAndClose();
					break;

				case WhereToTransfer.ZalriViaWebDatabase:
					if (GNSSController.IsInternetConnected())
					{
						WhenInternetIsEstablished(zalriViaProjectsValuesObj);
					}
					else if (GNSSController.IsInternetConnected())
					{
						WhenInternetIsEstablished(zalriViaProjectsValuesObj);
					}
					else
					{
						// Without a connection the error form is shown instead of moving on.
						new GeneralErrorForm(this, ErrorState.NoInternetConnection) { Visible = true }.Activate();
					}
					break;
			}
		}

		private void WhenInternetIsEstablished(ZalriViaProjectsValues projectValues)
		{
			// A non-empty username skips the login dialog.
			if (mainMenuForm.UserClass.Username != string.Empty)
			{
				WhereToGoWhenInternetEstablished(projectValues);
			}
			else
			{
				var loginDatabaseForm = new LoginToDatabaseForm(mainMenuForm, this);

			// ShowDialog blocks until the login form closes; only an OK result continues to site
			// selection, and any other result shows the login error.
			if (loginDatabaseForm.ShowDialog() == DialogResult.OK)
			{
				WhereToGoWhenInternetEstablished(projectValues);
				}
				else
				{
					new GeneralErrorForm(this, ErrorState.USerNameOrPasswordNotValid) { Visible = true }.Activate();
				}
			}
		}

		private void WhereToGoWhenInternetEstablished(ZalriViaProjectsValues projectValues)
		{
			// Opens site selection with the prepared project values and closes this form.
			new SelectSiteToExportToFromInternetForm(mainMenuForm, projectValues) { Visible = true }.Activate(); DisposeAndClose();
		}

		private void SetTypeOfExportDoc(int iNumberIncoming)
		{
			// Any index other than 0 or 1 leaves whereToTransfer as it was.
			switch (iNumberIncoming)
			{
				case 0:
					exportDocSettings.whereToTransfer = WhereToTransfer.USBStick;
					break;

				case 1:
					exportDocSettings.whereToTransfer = WhereToTransfer.ZalriViaWebDatabase;
					break;
			}
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// Only the ProjectsFormSetupMenu return target has a destination; for other values
			// this form stays open.
			switch (toReturnTo)
			{
				case ZalriViaProjectsValues.ToReturnTo.ProjectsFormSetupMenu:
					new AllDocumenationsForm(mainMenuForm) { Visible = true }.Activate();
					DisposeAndClose();
					break;
			}
		}

		public override void DisposeAndClose()
		{
			// Unhooks both handlers before disposing the buttons and the list, then closes the
			// form.
			if (BackButton != null)
				BackButton.Pressed -= BackButton_Pressed;

			if (NextButton != null)
				NextButton.Pressed -= NextButton_Pressed;

			if (PictureBox_ZalriViaForm != null)
				PictureBox_ZalriViaForm.Dispose();

			if (BackButton != null) BackButton.Dispose();

			if (NextButton != null) NextButton.Dispose();

			if (listBox != null) listBox.Dispose();

			this.CloseAndDispose();
		}

		protected override void Dispose(bool disposing)
		{
			// Standard designer pattern: components are released only on an explicit dispose, not
			// from a finalizer.
			if (disposing && components != null)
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
			SuspendLayout();
			//
			// ExportToUsbOrOfficeForm
			//
			AutoScaleDimensions = new SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			AutoScroll = true;
			ClientSize = new Size(638, 455);
			Name = "ExportToUsbOrOfficeForm";
			Text = "ExportToUsbOrOfficeForm";
			ResumeLayout(false);
		}
		#endregion
	}
}
