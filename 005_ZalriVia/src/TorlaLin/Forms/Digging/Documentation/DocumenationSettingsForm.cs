/*
 * Shows the documentation settings as a two-column list of setting names and their current yes/no
 * values, with row 0 selected. Edit opens a separate form for the selected row, and Back returns
 * to the documentation entry screen. Both pass on the project's current documentation name, read
 * at the moment of the press, and then close this form.
 */
using ZalriVia;
using ZalriVia.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;

namespace TorlaLin.Forms.Digging.Documentation
{
	public class DocumenationSettingsForm : ZalriViaForm
	{
		public DocumenationSettingsForm(MainMenuForm mainMenuFormIncoming, string sProjectNameIncoming, DiggingFormBase dummyGPSDigIncoming)
		{
			this.InitializeComponent();
			this.mainMenuForm = mainMenuFormIncoming;
			this.sProjectName = sProjectNameIncoming;
			this.dummyGPSDig = dummyGPSDigIncoming;
			this.AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), base.Graphics_ZalriViaForm, this.mainMenuForm);
			this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
			this.BackButton.Pressed += this.BackButton_Pressed;
			this.EditButton = this.mainMenuForm.gmc.buttonMet.GetEditButton(this.mainMenuForm, this);
			this.EditButton.Pressed += this.EditButton_Pressed;
			// Row order here fixes the indices that EditButton_Pressed switches on, so adding or
			// reordering rows must change both places.
			this.listBox = new TwoColumnListBox(this, this.mainMenuForm);
			this.listBox.AddItem(this.mainMenuForm.allTextStrings.Documentation_ResetPointsDiggingWindow);
			// The reset row has no value to show, so its second column is empty.
			this.listBox.AddItemSecondColum("");
			this.listBox.AddItem(this.mainMenuForm.allTextStrings.Documentation_ShowPointsDiggingWindow);
			// Values are read once, when the form is built, and converted to yes/no text; a change
			// made elsewhere shows only when the form is rebuilt.
			this.listBox.AddItemSecondColum(this.mainMenuForm.gmc.getStringsMethods.GetYesNo(this.mainMenuForm.ex.ReadShowPoints()));
			this.listBox.AddItem(this.mainMenuForm.allTextStrings.Documentation_AutomaticToUSB);
			this.listBox.AddItemSecondColum(this.mainMenuForm.gmc.getStringsMethods.GetYesNo(this.mainMenuForm.ex.ReadAutomaticDocumentationToUSB()));
			this.listBox.SelectedIndex = 0;
		}

		private void EditButton_Pressed(object sender, EventArgs e)
		{
			switch (this.listBox.SelectedIndex)
			{
			// Row 0 and any index outside 0 to 2 return without opening a form, so this form stays
			// open.
			case 0:
				return;
			case 1:
				// Each editing form gets DiggingWindow as its back target and MainMenuForm as its
				// return target, whatever screen opened this one.
				new DocumentationShowPointsYesNoForm(this.mainMenuForm, ToGoToWhenBackPushed.DiggingWindow, this.sProjectName, this.mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentDocumentation(this.sProjectName), false, ZalriViaProjectsValues.ToReturnTo.MainMenuForm, this.dummyGPSDig){Visible = true}.Activate();
				this.DisposeAndClose();
				break;
			case 2:
				new DocumentationAutomaticallyStorePointsForm(this.mainMenuForm, ToGoToWhenBackPushed.DiggingWindow, this.sProjectName, this.mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentDocumentation(this.sProjectName), false, ZalriViaProjectsValues.ToReturnTo.MainMenuForm, this.dummyGPSDig){Visible = true}.Activate();
				this.DisposeAndClose();
				break;
			default:
				return;
			}
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// Back always goes to the documentation entry screen, with the current documentation
			// read fresh from the settings.
			UsefulFormClasses.GoToEnterDocumentationForm(this.mainMenuForm, ToGoToWhenBackPushed.DiggingWindow, this.sProjectName, this.mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentDocumentation(this.sProjectName), ZalriViaProjectsValues.ToReturnTo.MainMenuForm, this.dummyGPSDig);
			this.DisposeAndClose();
		}

		public override void DisposeAndClose()
		{
			if (this.BackButton != null)
			{
				this.BackButton.Pressed -= this.BackButton_Pressed;
			}
			if (this.EditButton != null)
			{
				this.EditButton.Pressed -= this.EditButton_Pressed;
			}
			if (base.PictureBox_ZalriViaForm != null)
			{
				base.PictureBox_ZalriViaForm.Dispose();
			}
			if (this.BackButton != null)
			{
				this.BackButton.Dispose();
			}
			if (this.EditButton != null)
			{
				this.EditButton.Dispose();
			}
			// The list box is disposed along with the buttons, since this form created it.
			if (this.listBox != null)
			{
				this.listBox.Dispose();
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
			base.Name = "DocumenationSettingsForm";
			this.Text = "DocumenationSettingsForm";
			this.ResumeLayout(false);
		}

		private PictureBoxButton BackButton;

		private PictureBoxButton EditButton;

		private TwoColumnListBox listBox;

		private DiggingFormBase dummyGPSDig;

		private string sProjectName;

		private IContainer components;

	}
}
