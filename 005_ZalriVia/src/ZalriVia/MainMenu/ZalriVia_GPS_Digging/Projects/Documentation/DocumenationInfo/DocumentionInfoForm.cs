/*
 * Shows a read-only summary of one documentation within a project and returns to the screen it
 * came from when Back is pressed. The constructor stores the caller's navigation state and then
 * builds the window, the back button and a two-column list whose rows are read from the project
 * settings store. Back picks the next form from bFromEnterDocumentation and toReturnTo and opens
 * it. Only after that does it tear this form down through DisposeAndClose, which unhooks the
 * button handler before disposing the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.DrawingClasses;
using IxraVoCE;
using IxraVoCE.Vector;

using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.DocumenationInfo;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.DocumenationInfo
{
    internal class DocumentionInfoForm : ZalriVia.GraphicClasses.ZalriViaForm
    {
		private ToGoToWhenBackPushed toGoToWhenBackPushed;

        private PictureBoxButton BackButton;
        private ZalriViaProjectsValues.ToReturnTo toReturnTo;

		private ZalriVia_DiggingForm dummyGPSDig;
        private string sProjectName;
        private string sDocumentationName;
        private bool bFromEnterDocumentation;
		private TwoColumnListBox listBox;
		private System.ComponentModel.IContainer components;

        #region Constructor
        /// <summary>
        /// The fields must be assigned before AddControlsAndCreateObjects runs, because that method
        /// reads mainMenuForm, sProjectName and sDocumentationName.
        /// </summary>
        internal DocumentionInfoForm(MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoToWhenBackPushedIncoming,
            string sProjectNameIncoming, string sDocumentationNameIncoming, bool bFromEnterDocumentationForm,
            ZalriViaProjectsValues.ToReturnTo toReturnToIncoming, ZalriVia_DiggingForm dummyGPSDigIncoming)
        {
            InitializeComponent();
			dummyGPSDig = dummyGPSDigIncoming;
			toReturnTo = toReturnToIncoming;
            bFromEnterDocumentation= bFromEnterDocumentationForm;
			mainMenuForm = mainMenuFormIncoming;
            toGoToWhenBackPushed = toGoToWhenBackPushedIncoming;
            sProjectName = sProjectNameIncoming;
            sDocumentationName = sDocumentationNameIncoming;
            AddControlsAndCreateObjects();
        }

		/// <summary>
		/// Works like the other constructor except that dummyGPSDig is not set. It therefore stays
		/// null, and Back passes null on to whichever form it opens.
		/// </summary>
		internal DocumentionInfoForm(MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoToWhenBackPushedIncoming,
            string sProjectNameIncoming, string sDocumentationNameIncoming, bool bFromEnterDocumentationForm,
            ZalriViaProjectsValues.ToReturnTo toReturnToIncoming)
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


        internal override void AddControlsAndCreateObjects()
        {


            // 
            // Window
            // 
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm,mainMenuForm);


            #region m_BackButton
            // 
            // _BackButton
            // 
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            #endregion


            // The list title is the documentation label, a space and the documentation name. The
            // no-documentation text is given as the third argument.
            listBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.Documentation_Documentation + " " + sDocumentationName, mainMenuForm.allTextStrings.Documentation_NoDocumenation, mainMenuForm);


            // The created date is looked up by project name and documentation name, while the
            // changed date on the next line is looked up by documentation name alone.
            DateTime dateTimeOfDocumentation = mainMenuForm.zalriViaProjectSettingsIO.ReadDateTimeDocumentationCreated(sProjectName, sDocumentationName);
            DateTime lastChanged = mainMenuForm.zalriViaProjectSettingsIO.ReadDateTimeDocumentationChanged(sDocumentationName);

            // Each row is an AddItem for the label followed by AddItemSecondColum for its value.
            // This gives four rows in order: project, created date, changed date and number of
            // coordinates.
            listBox.AddItem(mainMenuForm.allTextStrings.Project_InProject );
			listBox.AddItemSecondColum(sProjectName);


			listBox.AddItem(mainMenuForm.allTextStrings.Documentation_DateCreated);
			listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.ReturnDateYear(dateTimeOfDocumentation));


			listBox.AddItem( mainMenuForm.allTextStrings.Documentation_DateChanged);
            listBox.AddItemSecondColum( mainMenuForm.gmc.getStringsMethods.ReturnDateYear(lastChanged));



			listBox.AddItem(mainMenuForm.allTextStrings.Documentation_NumberOfCoordinates);
			// The point count is read with both the project name and the documentation name and
			// shown as plain integer text.
			listBox.AddItemSecondColum(mainMenuForm.zalriViaProjectSettingsIO.ReadNumberOfPointsDocumetation(sProjectName, sDocumentationName).ToString());

            // Drawn once, after all four rows have been added.
            listBox.DrawListBox();





        }




        private void EditButton_Pressed(object sender, EventArgs e)
        {



        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // When this form was opened from the enter-documentation screen, Back returns there
            // with the same project, documentation, return target and dummyGPSDig.
            if (bFromEnterDocumentation)
            {

				UsefulFormClasses.GoToEnterDocumentationForm(mainMenuForm, toGoToWhenBackPushed, sProjectName, sDocumentationName, toReturnTo, dummyGPSDig);
            
            }
            else
            {
				// Only ProjectsFormSetupMenu leads to the list of all documentations. Every other
				// value opens the documentations of this project.
				switch (toReturnTo)
				{
					case ZalriViaProjectsValues.ToReturnTo.ProjectsFormSetupMenu:
						new MainMenu.Settings.AllDocumenationsForm(mainMenuForm) { Visible = true }.Activate(); break;
                    default:
                      
                        new DocumenationsForm(mainMenuForm, sProjectName, dummyGPSDig) { Visible = true }.Activate(); break;
				}

            }

            // Runs after the next form has been shown, so this form is disposed last.
            DisposeAndClose();
        }

        internal override void DisposeAndClose()
        {
			if (BackButton != null)
			{
				// The handler is unhooked before the button is disposed further down.
				BackButton.Pressed -= new EventHandler(BackButton_Pressed);
			}
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			if (BackButton != null)
			{
				BackButton.Dispose();
			}
			if (listBox != null)
			{
				listBox.Dispose();
			}
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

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
    }
}
