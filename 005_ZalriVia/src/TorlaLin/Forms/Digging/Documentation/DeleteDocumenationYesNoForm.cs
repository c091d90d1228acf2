/*
 * Asks the user to confirm deleting one named documentation of a project. Yes deletes it through
 * the project settings and No deletes nothing. Either way the form then opens the documentation
 * list chosen by toReturnTo and closes itself.
 */
using ZalriVia;
using ZalriVia.Forms;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware;
using TorlaLin.HelpClasses;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation;

namespace TorlaLin.Forms.Digging.Documentation
{
	public class DeleteDocumenationYesNoForm : ZalriViaForm
	{
		/// <summary>
		/// toReturnTo picks which list screen follows; dummyGPSDig is only handed on to that
		/// screen.
		/// </summary>
		public DeleteDocumenationYesNoForm(MainMenuForm mainMenuFormIncoming, string sProjectNameIncoming, string sDocumentationIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming, DiggingFormBase dummyGPSDigIncoming)
		{
			this.InitializeComponent();
			this.toReturnTo = toReturnToIncoming;
			this.dummyGPSDig = dummyGPSDigIncoming;
			this.mainMenuForm = mainMenuFormIncoming;
			this.sDocumentation = sDocumentationIncoming;
			this.sProjectName = sProjectNameIncoming;
			this.AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			// The question text, including the documentation name, is drawn onto the form's
			// graphics before the buttons are added.
			this.mainMenuForm.gmc.drawStringMet.DrawDeleteYesNoText(base.Graphics_ZalriViaForm, this.sDocumentation, this.mainMenuForm);
			this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), base.Graphics_ZalriViaForm, this.mainMenuForm);
			this.YesButton = this.mainMenuForm.gmc.buttonMet.GetRegularYesButton(this.mainMenuForm, this);
			this.YesButton.Pressed += this.YesButton_Pressed;
			this.NoButton = this.mainMenuForm.gmc.buttonMet.GetNoButtonWithCross(this.mainMenuForm, this);
			this.NoButton.Pressed += this.NoButton_Pressed;
		}

		private void YesButton_Pressed(object sender, EventArgs e)
		{
			// Deletion runs first, so the list opened next no longer contains the deleted name.
			this.mainMenuForm.zalriViaProjectSettingsIO.DeleteDocumentation(this.sProjectName, this.sDocumentation);
			this.GoToProjectsForm();
		}

		private void GoToProjectsForm()
		{
			// ProjectsFormSetupMenu goes back to the list of all documentations; every other value
			// goes back to the project's documentation list.
			if (this.toReturnTo == ZalriViaProjectsValues.ToReturnTo.ProjectsFormSetupMenu)
			{
				new AllDocumenationsForm(this.mainMenuForm){Visible = true}.Activate();
			}
			else
			{
				new DocumenationsForm(this.mainMenuForm, this.sProjectName, this.dummyGPSDig){Visible = true}.Activate();
			}
			this.DisposeAndClose();
		}

		/// <summary>
		/// Cancelling returns to the same screen as a confirmed delete.
		/// </summary>
		private void NoButton_Pressed(object sender, EventArgs e)
		{
			this.GoToProjectsForm();
		}

		/// <summary>
		/// Events are unhooked before the buttons are disposed, so a late press cannot run a
		/// handler on a closed form.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (this.YesButton != null)
			{
				this.YesButton.Pressed -= this.YesButton_Pressed;
			}
			if (this.NoButton != null)
			{
				this.NoButton.Pressed -= this.NoButton_Pressed;
			}
			if (base.PictureBox_ZalriViaForm != null)
			{
				base.PictureBox_ZalriViaForm.Dispose();
			}
			if (this.YesButton != null)
			{
				this.YesButton.Dispose();
			}
			if (this.NoButton != null)
			{
				this.NoButton.Dispose();
			}
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			base.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			base.Name = "DeleteDocumenationYesNoForm";
			this.Text = "DeleteDocumenationYesNoForm";
			this.ResumeLayout(false);
		}

		private ZalriViaProjectsValues.ToReturnTo toReturnTo;

		private PictureBoxButton YesButton;

		private PictureBoxButton NoButton;

		/// <summary>
		/// Name of the documentation shown in the question and passed to the delete call.
		/// </summary>
		private string sDocumentation;

		private string sProjectName;

		private DiggingFormBase dummyGPSDig;

		private IContainer components;

	}
}
