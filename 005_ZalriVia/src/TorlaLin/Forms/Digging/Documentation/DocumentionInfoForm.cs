/*
 * Shows read-only details of one documentation in a two-column list: its project, when it was
 * created and last changed, and how many coordinates it holds. The data are read once from
 * zalriViaProjectSettingsIO while the controls are built. Back picks the next form from how this
 * one was opened: the enter-documentation form, the list of all documentations for the setup menu,
 * or the project's documentations list. The second constructor leaves dummyGPSDig null, and it is
 * only passed on from here.
 */
using ToReturnTo = TorlaLin.HelpClasses.ZalriViaProjectsValues.ToReturnTo;
using System;
using System.ComponentModel;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware;
using ZalriVia;
using ZalriVia.Business.Entities;
using ZalriVia.Forms;
using ZalriVia.Forms.Digging;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation;
using static TorlaLin.HelpClasses.ZalriViaProjectsValues;

namespace TorlaLin.Forms.Digging.Documentation
{
	/// <summary>
	/// Shows information about a documentation.
	/// </summary>
	public class DocumentionInfoForm : ZalriViaForm
	{
		private ToGoToWhenBackPushed toGoToWhenBackPushed;
		private PictureBoxButton BackButton;
		private ToReturnTo toReturnTo;
		private DiggingFormBase dummyGPSDig;
		private string sProjectName;
		private string sDocumentationName;
		private TwoColumnListBox listBox;
		/// <summary>
		/// True sends Back to the enter-documentation form before toReturnTo is looked at.
		/// </summary>
		private bool bFromEnterDocumentation;
        private IContainer components;

        public DocumentionInfoForm(MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoToWhenBackPushedIncoming, 
			string sProjectNameIncoming, string sDocumentationNameIncoming, bool bFromEnterDocumentationForm, ToReturnTo toReturnToIncoming, DiggingFormBase dummyGPSDigIncoming)
		{
			InitializeComponent();
			dummyGPSDig = dummyGPSDigIncoming;
			toReturnTo = toReturnToIncoming;
			bFromEnterDocumentation = bFromEnterDocumentationForm;
			mainMenuForm = mainMenuFormIncoming;
			toGoToWhenBackPushed = toGoToWhenBackPushedIncoming;
			sProjectName = sProjectNameIncoming;
			sDocumentationName = sDocumentationNameIncoming;
			AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Takes no digging form, so dummyGPSDig stays null for the whole life of this form.
		/// </summary>
		public DocumentionInfoForm(MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoToWhenBackPushedIncoming,
			string sProjectNameIncoming, string sDocumentationNameIncoming, bool bFromEnterDocumentationForm, ToReturnTo toReturnToIncoming)
		{
			InitializeComponent();
			toReturnTo = toReturnToIncoming;
			bFromEnterDocumentation = bFromEnterDocumentationForm;
			mainMenuForm = mainMenuFormIncoming;
			toGoToWhenBackPushed = toGoToWhenBackPushedIncoming;
			sProjectName = sProjectNameIncoming;
			sDocumentationName = sDocumentationNameIncoming;
			AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;

			// The title joins the documentation heading and the documentation name with one space.
			listBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.Documentation_Documentation + " " + sDocumentationName, mainMenuForm.allTextStrings.Documentation_NoDocumenation, mainMenuForm);
            DateTime dateTimeCreated = mainMenuForm.zalriViaProjectSettingsIO.ReadDateTimeDocumentationCreated(sProjectName, sDocumentationName);
			// The change date is read by documentation name alone, while the creation date and
			// point count also take the project name.
			DateTime dateTimeChanged = mainMenuForm.zalriViaProjectSettingsIO.ReadDateTimeDocumentationChanged(sDocumentationName);
			// Each AddItem is followed by its AddItemSecondColum, pairing a caption with its
			// value; the call order is the display order.
			listBox.AddItem(mainMenuForm.allTextStrings.Project_InProject);
			listBox.AddItemSecondColum(sProjectName);
			listBox.AddItem(mainMenuForm.allTextStrings.Documentation_DateCreated);
			listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.ReturnDateYear(dateTimeCreated));
			listBox.AddItem(mainMenuForm.allTextStrings.Documentation_DateChanged);
			listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.ReturnDateYear(dateTimeChanged));
			listBox.AddItem(mainMenuForm.allTextStrings.Documentation_NumberOfCoordinates);
			listBox.AddItemSecondColum(mainMenuForm.zalriViaProjectSettingsIO.ReadNumberOfPointsDocumetation(sProjectName, sDocumentationName).ToString());
			// Drawn once, after all four rows are added.
			listBox.DrawListBox();
		}

		private void EditButton_Pressed(object sender, EventArgs e)
		{
			
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// Checked first, so coming from the enter-documentation form overrides any toReturnTo
			// value.
			if (bFromEnterDocumentation)
			{
				UsefulFormClasses.GoToEnterDocumentationForm(mainMenuForm, toGoToWhenBackPushed, sProjectName, sDocumentationName, toReturnTo, dummyGPSDig);
			}
			else if (toReturnTo == ToReturnTo.ProjectsFormSetupMenu)
			{
                // The setup-menu path needs neither the project name nor the digging form.
                var allDocumenationsForm = new AllDocumenationsForm(mainMenuForm) { Visible = true };
                allDocumenationsForm.Activate();
			}
			else
			{
				var documenationsForm = new DocumenationsForm(mainMenuForm, sProjectName, dummyGPSDig) { Visible = true };
				documenationsForm.Activate();
			}
			// Runs after every branch, so this form closes whichever way Back navigates.
			DisposeAndClose();
		}

		public override void DisposeAndClose()
		{
			if (BackButton != null)
			{
				// The handler is detached before the button is disposed.
				BackButton.Pressed -= BackButton_Pressed;
			}
			if (this.PictureBox_ZalriViaForm != null)
			{
				this.PictureBox_ZalriViaForm.Dispose();
			}
			if (BackButton != null)
			{
				BackButton.Dispose();
			}
			if (listBox != null)
			{
				// The list box is released along with the other controls before the shared close.
				listBox.Dispose();
			}
            UseFulDisposeMethods.CloseAndDispose(this);
			
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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
            // DocumentionInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DocumentionInfoForm";
            this.Text = "DocumentionInfoForm";
            this.ResumeLayout(false);

		}
		#endregion
	}
}
