/*
 * Lists a project's documentations and lets the user pick which one is current. At load, the
 * stored names are sorted into the list box, and the stored current documentation is both selected
 * and marked as chosen. Use writes the selected name back as current and shows a confirmation,
 * leaving this form open but disabled. New, Details and Back each open their target form first and
 * then call DisposeAndClose, which unhooks the button handlers and disposes the controls before
 * closing. The project name and the digging form given to the constructor are handed unchanged to
 * every form opened from here.
 */
namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using ZalriVia.GraphicClasses;
    using ZalriVia.MainMenu;
    using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Diggings;
    using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.NewDocumentation;
    using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.DocumenationInfo;
    using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;
    using ZalriVia.MainMenu.ZalriVia_GPS_Digging.SurveyExecution;

    using CalriLio;
    using UsefulClassesForAllSystems;
    using ZalriVia.GraphicClasses.VariousForms;

    internal class DocumenationsForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        private PictureBoxButton DetailsButton;
        private PictureBoxButton NewButton;
        private PictureBoxButton UseButton;
        
        private OneColumnListBox listBox;

        /// <summary>
        /// Never used directly here; it is only handed on to the forms this one opens.
        /// </summary>
        private ZalriVia_DiggingForm dummyGPSDig;
        /// <summary>
        /// Project whose documentations are listed; it is the key for every settings read and write
        /// in this form.
        /// </summary>
        private string sProjectName;
        private IContainer components = null;

        internal DocumenationsForm(MainMenuForm mainMenuFormIncoming,
            string sProjectNameIncoming,ZalriVia_DiggingForm dummyGPSDigIncoming)
        {
            // The designer setup runs before the fields are assigned. AddControlsAndCreateObjects
            // must come after those assignments because it dereferences mainMenuForm and reads
            // sProjectName.
            this.InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;
            this.sProjectName = sProjectNameIncoming;
            this.dummyGPSDig = dummyGPSDigIncoming;
            this.AddControlsAndCreateObjects();
        }

        //Add controls and create objects
        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

            this.BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(BackButton_Pressed);

            this.DetailsButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this,5,1), CalriLio.PNGImageNamed.history_info(), mainMenuForm.allTextStrings.Project_Info);
            this.DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);

            this.NewButton = mainMenuForm.gmc.buttonMet.GetRegularNewButton(mainMenuForm, this);
            this.NewButton.Pressed += new EventHandler(this.NewButton_Pressed);

            this.UseButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            this.UseButton.Pressed += new EventHandler(this.UseButton_Pressed);

            this.listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Documentation_StorePointIn,
                this.mainMenuForm.allTextStrings.Documentation_NoDocumenation, this.mainMenuForm);

            // An empty array means the project has no documentations; that case skips selection
            // and hides Details and Use below.
            string[] ast = this.mainMenuForm.zalriViaProjectSettingsIO.ReadAllDocumentationNames(this.sProjectName);
            if (ast.Length > 0)
            {
                // The list is sorted before the current entry is looked up, so the saved index
                // refers to the sorted order.
                Array.Sort(ast);
                
                string sCurrentDoc = this.mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentDocumentation(this.sProjectName);
                // Stays 0 if the stored current name matches no entry, so the first sorted entry
                // is selected. For example, names {"B","A","C"} with current "C" sort to A,B,C and
                // give index 2.
                int iIndexOfCurrentDoc = 0;
                for (int i = 0; i < ast.Length; i++)
                {
                    this.listBox.AddItem(ast[i]);

                    if (ast[i] == sCurrentDoc)
                    {
                        iIndexOfCurrentDoc = i;
                    }
                }

                // Setting both to the same index makes the stored current documentation start out
                // highlighted and marked as chosen.
                this.listBox.SelectedIndex = iIndexOfCurrentDoc;
                this.listBox.ChosenItem = iIndexOfCurrentDoc;
            }
            else 
            {
                // With no names to add, the list box is drawn directly so it still appears on the
                // form.
                this.listBox.DrawListBox();
            }

            // Details and Use need a selected entry, so both are hidden when the list is empty.
            if (ast.Length < 1)
            {
                this.DetailsButton.Visible = false;
                this.UseButton.Visible = false;
            }
        }

        private void UseButton_Pressed(object sender, EventArgs e)
        {
            // The form stays open but disabled while the confirmation form, which is given a
            // reference to this form, is shown.
            this.Enabled = false;

            // Saves the highlighted name as the project's current documentation. Moving ChosenItem
            // keeps the list's mark in step with the value just stored.
            this.mainMenuForm.zalriViaProjectSettingsIO.StoreCurrentDocumentation(this.sProjectName, this.listBox.ItemName(this.listBox.SelectedIndex));
            this.listBox.ChosenItem = this.listBox.SelectedIndex;
            TellThingsHaveBeenChosenForm frmTellThingsHaveBeenChosen = new TellThingsHaveBeenChosenForm(this, mainMenuForm, this.listBox.ItemName(this.listBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose);
            frmTellThingsHaveBeenChosen.Visible = true;
            frmTellThingsHaveBeenChosen.Activate();
        }

        private void DeleteButton_Pressed(object sender, EventArgs e)
        {
            // Opens a delete confirmation for the highlighted documentation, tells it to return to
            // the project-entry step, and closes this list.
            DeleteDocumenationYesNoForm frmDeleteDocumentationsForm =
                new DeleteDocumenationYesNoForm(this.mainMenuForm, this.sProjectName,
                this.listBox.ItemName(this.listBox.SelectedIndex),
                ZalriViaProjectsValues.ToReturnTo.EnterProject, dummyGPSDig);
            frmDeleteDocumentationsForm.Visible = true;
            frmDeleteDocumentationsForm.Activate();
            this.DisposeAndClose();
        }

        private void NewButton_Pressed(object sender, EventArgs e)
        {
            // The name form opens with an empty initial name so a new documentation can be typed
            // in.
            DocumentationNameForm frmGetNewDocumentationForm = new DocumentationNameForm(
                this.mainMenuForm, ToGoToWhenBackPushed.ProjectsForm, this.sProjectName, "", false, ZalriViaProjectsValues.ToReturnTo.EnterProject, dummyGPSDig, false);
            frmGetNewDocumentationForm.Visible = true;
            frmGetNewDocumentationForm.Activate();

            this.DisposeAndClose();
        }

        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            // Shows info for the highlighted entry. This is only reachable with a non-empty list,
            // because the button is hidden otherwise.
            DocumentionInfoForm frmDocumentionInfoForm = new DocumentionInfoForm(this.mainMenuForm, ToGoToWhenBackPushed.DiggingWindow, this.sProjectName,
                this.listBox.ItemName(this.listBox.SelectedIndex), 
                false, ZalriViaProjectsValues.ToReturnTo.EnterProject, dummyGPSDig);
            frmDocumentionInfoForm.Visible = true;
            frmDocumentionInfoForm.Activate();
            this.DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Reopens the enter-documentation form using the current documentation as stored in
            // settings, not the highlighted entry, so an unsaved highlight is dropped.
            UsefulFormClasses.GoToEnterDocumentationForm(this.mainMenuForm, ToGoToWhenBackPushed.DiggingWindow, sProjectName, mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentDocumentation(sProjectName), ZalriViaProjectsValues.ToReturnTo.MainMenuForm, dummyGPSDig);

            this.DisposeAndClose();
        }

        internal override void DisposeAndClose()
        {
            // Handlers are removed before the buttons are disposed. Removing with a new delegate
            // works because delegates to the same method on the same instance compare equal.
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (this.DetailsButton != null)
            {
                this.DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed);
            }
            if (this.NewButton != null)
            {
                this.NewButton.Pressed -= new EventHandler(NewButton_Pressed);
            }
            if (this.UseButton != null)
            {
                this.UseButton.Pressed -= new EventHandler(UseButton_Pressed);
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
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
            if (this.listBox != null)
            {
                this.listBox.Dispose();
            }

            // Closes and disposes the form itself last, after its own controls have been released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #region Windows Form Designer generated code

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DocumenationsForm";
            this.Text = "DocumenationsForm";

            this.ResumeLayout(false);
        }

        #endregion
    }
}
