/*
 * Lists a project's documentations sorted by name, selects and marks the one stored as current,
 * and lets the user make another one current, create one, view details of one, or go back. Use
 * keeps this form open and opens a notice; New, Details and Back each open another screen and
 * close this form. When the project has no documentations, the list is drawn empty and the Details
 * and Use buttons are hidden.
 */
using ZalriVia;
using ZalriVia.Forms;
using ZalriVia.Presentation.Components;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.NewDocumentation;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;

namespace TorlaLin.Forms.Digging.Documentation
{
	public class DocumenationsForm : ZalriViaForm
	{
		public DocumenationsForm(MainMenuForm mainMenuFormIncoming, string sProjectNameIncoming, DiggingFormBase dummyGPSDigIncoming)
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
			this.DetailsButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 5, 1), ImageFileRetriever.history_info(), this.mainMenuForm.allTextStrings.Project_Info);
			this.DetailsButton.Pressed += this.DetailsButton_Pressed;
			this.NewButton = this.mainMenuForm.gmc.buttonMet.GetRegularNewButton(this.mainMenuForm, this);
			this.NewButton.Pressed += this.NewButton_Pressed;
			this.UseButton = this.mainMenuForm.gmc.buttonMet.GetRegularUseButton(this.mainMenuForm, this);
			this.UseButton.Pressed += this.UseButton_Pressed;
			this.listBox = new OneColumnListBox(this, this.mainMenuForm.allTextStrings.Documentation_StorePointIn, this.mainMenuForm.allTextStrings.Documentation_NoDocumenation, this.mainMenuForm);
			string[] array = this.mainMenuForm.zalriViaProjectSettingsIO.ReadAllDocumentationNames(this.sProjectName);
			if (array.Length != 0)
			{
				// Sorting happens before the current name is looked up, so the index found matches
				// the displayed order.
				Array.Sort<string>(array);
				string text = this.mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentDocumentation(this.sProjectName);
				// If the current name is not in the list, the first row is selected; if it appears
				// more than once, the last match wins. For example, names {"B", "A", "C"} with
				// current "C" sort to A, B, C and give index 2.
				int num = 0;
				for (int i = 0; i < array.Length; i++)
				{
					this.listBox.AddItem(array[i]);
					if (array[i] == text)
					{
						num = i;
					}
				}
				this.listBox.SelectedIndex = num;
				// ChosenItem marks the current documentation separately from the cursor position
				// held in SelectedIndex.
				this.listBox.ChosenItem = num;
			}
			else
			{
				// With no items, no AddItem call draws the list, so it is drawn explicitly here.
				this.listBox.DrawListBox();
			}
			// Details and Use read the selected name, so the buttons are hidden when there is
			// nothing to select.
			if (array.Length < 1)
			{
				this.DetailsButton.Visible = false;
				this.UseButton.Visible = false;
			}
		}

		private void UseButton_Pressed(object sender, EventArgs e)
		{
			// The form is disabled before the notice opens and is passed to the notice as its
			// first argument.
			base.Enabled = false;
			// The selected name becomes the project's current documentation, and ChosenItem is
			// moved to match, so the marked row follows the stored value.
			this.mainMenuForm.zalriViaProjectSettingsIO.StoreCurrentDocumentation(this.sProjectName, this.listBox.ItemName(this.listBox.SelectedIndex));
			this.listBox.ChosenItem = this.listBox.SelectedIndex;
			new TellThingsHaveBeenChosenForm(this, this.mainMenuForm, this.listBox.ItemName(this.listBox.SelectedIndex), this.mainMenuForm.allTextStrings.Navigation_Choose){Visible = true}.Activate();
		}

		private void DeleteButton_Pressed(object sender, EventArgs e)
		{
			new DeleteDocumenationYesNoForm(this.mainMenuForm, this.sProjectName, this.listBox.ItemName(this.listBox.SelectedIndex), ZalriViaProjectsValues.ToReturnTo.EnterProject, this.dummyGPSDig){Visible = true}.Activate();
			this.DisposeAndClose();
		}

		private void NewButton_Pressed(object sender, EventArgs e)
		{
			// A new documentation starts with an empty name; ProjectsForm is the back target and
			// EnterProject the return target.
			new DocumentationNameForm(this.mainMenuForm, ToGoToWhenBackPushed.ProjectsForm, this.sProjectName, "", false, ZalriViaProjectsValues.ToReturnTo.EnterProject, this.dummyGPSDig, false){Visible = true}.Activate();
			this.DisposeAndClose();
		}

		private void DetailsButton_Pressed(object sender, EventArgs e)
		{
			// Details reads the selected name; since the button is hidden when the list is empty,
			// SelectedIndex points at a real item here.
			new DocumentionInfoForm(this.mainMenuForm, ToGoToWhenBackPushed.DiggingWindow, this.sProjectName, this.listBox.ItemName(this.listBox.SelectedIndex), false, ZalriViaProjectsValues.ToReturnTo.EnterProject, this.dummyGPSDig){Visible = true}.Activate();
			this.DisposeAndClose();
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// Back goes to the documentation entry screen for the stored current documentation,
			// which need not be the highlighted row.
			UsefulFormClasses.GoToEnterDocumentationForm(this.mainMenuForm, ToGoToWhenBackPushed.DiggingWindow, this.sProjectName, this.mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentDocumentation(this.sProjectName), ZalriViaProjectsValues.ToReturnTo.MainMenuForm, this.dummyGPSDig);
			this.DisposeAndClose();
		}

		public override void DisposeAndClose()
		{
			if (this.BackButton != null)
			{
				this.BackButton.Pressed -= this.BackButton_Pressed;
			}
			if (this.DetailsButton != null)
			{
				this.DetailsButton.Pressed -= this.DetailsButton_Pressed;
			}
			if (this.NewButton != null)
			{
				this.NewButton.Pressed -= this.NewButton_Pressed;
			}
			if (this.UseButton != null)
			{
				this.UseButton.Pressed -= this.UseButton_Pressed;
			}
			if (base.PictureBox_ZalriViaForm != null)
			{
				base.PictureBox_ZalriViaForm.Dispose();
			}
			if (this.BackButton != null)
			{
				this.BackButton.Dispose();
			}
			if (this.DetailsButton != null)
			{
				this.DetailsButton.Dispose();
			}
			if (this.NewButton != null)
			{
				this.NewButton.Dispose();
			}
			if (this.UseButton != null)
			{
				this.UseButton.Dispose();
			}
			// The list box is disposed last, after every button has been unhooked and disposed.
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
			base.Name = "DocumenationsForm";
			this.Text = "DocumenationsForm";
			this.ResumeLayout(false);
		}

		private PictureBoxButton BackButton;

		private PictureBoxButton DetailsButton;

		private PictureBoxButton NewButton;

		private PictureBoxButton UseButton;

		private OneColumnListBox listBox;

		private DiggingFormBase dummyGPSDig;

		private string sProjectName;

		private IContainer components;

	}
}
