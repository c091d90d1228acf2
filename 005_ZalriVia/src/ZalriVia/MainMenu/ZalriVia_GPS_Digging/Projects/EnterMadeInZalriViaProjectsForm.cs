/*
 * Shows the settings list of one project and lets the user edit the selected entry or go back.
 * When at least one project exists, a ZalriViaProjectsValues object is created and builds the
 * list; otherwise a list holding only the no-project text is drawn. Edit passes the selected row
 * index to that object's GoToRightForm, which picks the next form. Back opens either the project
 * entry form or the projects list, chosen by toGoToWhenBackPushed, and then disposes this form.
 */
using System;
using System.Drawing;

using System.Windows.Forms;

using ZalriVia.DrawingClasses;
using IxraVoCE;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects
{
    internal class EnterMadeInZalriViaProjectsForm : ProjectSetupForm
	{
        private ToGoToWhenBackPushed toGoToWhenBackPushed;


        private PictureBoxButton BackButton;
        private PictureBoxButton EditButton;
		private TwoColumnListBox listBox;

		private ZalriViaProjectsValues.ToReturnTo toReturnTo;
		private string sProjectName;
		private System.ComponentModel.IContainer components;

        #region Constructor

        /// <summary>
        /// All fields are set before AddControlsAndCreateObjects, which reads every one of them.
        /// </summary>
        internal EnterMadeInZalriViaProjectsForm(MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoToWhenBackPushedIncoming,
		string sProjectNameIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming)
		{
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			toGoToWhenBackPushed = toGoToWhenBackPushedIncoming;
			sProjectName = sProjectNameIncoming;
			toReturnTo = toReturnToIncoming;
			AddControlsAndCreateObjects();
		}

		internal override void AddControlsAndCreateObjects()
		{
			// 
			// Window
			// 
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

			// Project values are only created when projects exist. With none,
			// zalriViaProjectsValues stays null.
			if (mainMenuForm.zalriViaProjectSettingsIO.NumberOfProjects > 0)
			{
				zalriViaProjectsValues =
			   new ZalriViaProjectsValues(sProjectName, mainMenuForm, toReturnTo, toGoToWhenBackPushed);
			}

			if (mainMenuForm.zalriViaProjectSettingsIO.NumberOfProjects > 0)
			{
				// The project values object creates the list box and hands it back through the out
				// parameter, so the rows come from that object.
				zalriViaProjectsValues.GetRightEnterZalriViaSettingListBox(out listBox, this);

			}
			else
			{
				// Uses an empty title and adds no items, so NumberOfItems is 0 and the Edit button
				// below is hidden.
				listBox = new TwoColumnListBox(this, "", mainMenuForm.allTextStrings.Project_NoProject, mainMenuForm);
				listBox.DrawListBox();
			}


			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);


			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += new EventHandler(BackButton_Pressed);

			EditButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
			EditButton.Pressed += new EventHandler(EditButton_Pressed);


			// Edit is hidden when the list is empty, so EditButton_Pressed never runs while
			// zalriViaProjectsValues is null.
			if (listBox.NumberOfItems == 0)
			{
				EditButton.Visible = false;
			}
		}
		#endregion

		private void EditButton_Pressed(object sender, EventArgs e)
		{

			// The project values object maps the selected row index to the form that edits that
			// entry, and it is given this form.
			zalriViaProjectsValues.GoToRightForm(listBox.SelectedIndex, this);



		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{


			// For any value other than these two, no new form is opened, but this form still
			// closes below.
			switch (toGoToWhenBackPushed)
			{
				case ToGoToWhenBackPushed.DiggingWindow:

					new EnterProjectForm(mainMenuForm, toGoToWhenBackPushed, sProjectName, toReturnTo) { Visible = true }.Activate(); break;
				case ToGoToWhenBackPushed.ProjectsForm:

					// Uses the return target held by the project values when they exist, and
					// otherwise the one given to the constructor.
					new ProjectsForm(mainMenuForm, zalriViaProjectsValues != null ? zalriViaProjectsValues.toReturnTo : toReturnTo) { Visible = true }.Activate(); break;
			}


			DisposeAndClose();
		}


		internal override void DisposeAndClose()
		{

			if (BackButton != null)
			{
				BackButton.Pressed -= new EventHandler(BackButton_Pressed);
			}

			if (EditButton != null)
			{
				EditButton.Pressed -= new EventHandler(EditButton_Pressed);
			}

			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}

			if (BackButton != null)
			{
				BackButton.Dispose();
			}
			if (EditButton != null)
			{
				EditButton.Dispose();
			}


			if (listBox != null)
			{
				listBox.Dispose();
			}

			UseFulDisposeMethods.CloseAndDispose(this);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// EnterMadeInZalriViaProjectsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "EnterMadeInZalriViaProjectsForm";
			this.Text = "EnterMadeInZalriViaProjectsForm";
			this.ResumeLayout(false);

		}
	}
}
