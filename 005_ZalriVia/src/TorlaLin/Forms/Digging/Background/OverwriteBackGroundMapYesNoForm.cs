/*
 * Asks whether an existing background map should be overwritten by a file being imported from USB.
 * It keeps a reference to the import file list form that opened it, so it can either return to
 * that form or close it. No brings the list form back, visible and enabled. Yes deletes the
 * existing map in the project, starts the import screen, and then closes both the list form and
 * itself.
 */
using TorlaLin.Backup;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TorlaLin.Forms.Digging.Background
{
	public class OverwriteBackGroundMapYesNoForm : ZalriViaForm
	{
		private IContainer components = null;

		/// <summary>
		/// This is the full path of the file to import. Its name without extension is shown in the
		/// question and used as the name of the map to delete; for example, a path ending in
		/// Site.dxf gives Site.
		/// </summary>
		private string sFileNameWithPath;

		private Controls.PictureBoxButton YesButton;

		private Controls.PictureBoxButton NoButton;

		/// <summary>
		/// This is the list form that opened this dialog. This dialog decides whether that form
		/// comes back or is closed.
		/// </summary>
		private ImportZalriViaBackGroundMapFilesForm zalriViaForm;

		private string sProjectName;

		/// <summary>
		/// The files found on the stick are carried on to the import screen unchanged.
		/// </summary>
		private string[] saProjectFilesOnUSB;

		private ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.ToGoToWhenBackPushed toGoWhenBackPushed;

		private HelpClasses.ZalriViaProjectsValues.ToReturnTo toReturnTo;

		public OverwriteBackGroundMapYesNoForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, ImportZalriViaBackGroundMapFilesForm zalriViaFormIncoming, string sProjectNameIncoming, string sFileNameIncoming, string[] saProjectFilesOnUSBIncoming, ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.ToGoToWhenBackPushed toGoWhenBackPushedIncoming, HelpClasses.ZalriViaProjectsValues.ToReturnTo toReturnToIncoming)
		{
			this.InitializeComponent();
			this.mainMenuForm = mainMenuFormIncoming;
			this.zalriViaForm = zalriViaFormIncoming;
			this.sProjectName = sProjectNameIncoming;
			this.sFileNameWithPath = sFileNameIncoming;
			this.toReturnTo = toReturnToIncoming;
			this.saProjectFilesOnUSB = saProjectFilesOnUSBIncoming;
			this.toGoWhenBackPushed = toGoWhenBackPushedIncoming;
			this.AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			// The question is drawn once at setup: the file name without extension, a space, then
			// the already-exists text.
			this.mainMenuForm.gmc.drawStringMet.DrawYesNoText(this.Graphics_ZalriViaForm, string.Concat(Path.GetFileNameWithoutExtension(this.sFileNameWithPath), " ", this.mainMenuForm.allTextStrings.Project_AlreadyExistOverWrite), this.mainMenuForm);
			this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
			this.YesButton = this.mainMenuForm.gmc.buttonMet.GetRegularYesButton(this.mainMenuForm, this);
			this.YesButton.Pressed += new EventHandler(this.YesButton_Pressed);
			this.NoButton = this.mainMenuForm.gmc.buttonMet.GetNoButtonWithOutCross(this.mainMenuForm, this);
			this.NoButton.Pressed += new EventHandler(this.NoButton_Pressed);
		}

		public override void DisposeAndClose()
		{
			// Handlers are unhooked before the buttons are disposed. The null checks let closing
			// work even if setup stopped early.
			if (this.YesButton != null)
			{
				this.YesButton.Pressed -= new EventHandler(this.YesButton_Pressed);
			}
			if (this.NoButton != null)
			{
				this.NoButton.Pressed -= new EventHandler(this.NoButton_Pressed);
			}
			if (this.PictureBox_ZalriViaForm != null)
			{
				this.PictureBox_ZalriViaForm.Dispose();
			}
			if (this.YesButton != null)
			{
				this.YesButton.Dispose();
			}
			if (this.NoButton != null)
			{
				this.NoButton.Dispose();
			}
			ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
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
			this.AutoScaleDimensions = new SizeF(96f, 96f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			base.ClientSize = new Size(638, 455);
			this.Name = "OverwriteBackGroundMapYesNoForm";
			this.Text = "OverwriteBackGroundMapYesNoForm";
			this.ResumeLayout(false);
		}

		private void NoButton_Pressed(object sender, EventArgs e)
		{
			// Visible, Enabled and Activate are all set because the existing list form is shown
			// again rather than recreated.
			this.zalriViaForm.Visible = true;
			this.zalriViaForm.Enabled = true;
			this.zalriViaForm.Activate();
			this.DisposeAndClose();
		}

		private void YesButton_Pressed(object sender, EventArgs e)
		{
			// The existing map with the same name is deleted first, with true as the third
			// argument. Only then is the import screen opened, with false as its last argument.
			this.mainMenuForm.zalriViaProjectSettingsIO.DeleteBackGroundMap(this.sProjectName, Path.GetFileNameWithoutExtension(this.sFileNameWithPath), true);
			(new ShowWhenImportingBackGroundMapForm(this.mainMenuForm, this.sFileNameWithPath, this.saProjectFilesOnUSB, this.toGoWhenBackPushed, this.toReturnTo, this.sProjectName, false)
			{
				Visible = true
			}).Activate();
			// The list form is closed as well, because after Yes the flow continues on the import
			// screen and does not return to it.
			this.zalriViaForm.DisposeAndClose();
			this.DisposeAndClose();
		}
	}
}
