/*
 * Lists all stored projects by name in sorted order and selects the current one. The selected
 * project can be made current, inspected, deleted or used to start a new one. Each action except
 * Use opens another form and closes this one, passing toReturnTo along so Back can later return to
 * the screen this list was opened from. Use stores the chosen project on a ThreadPool thread while
 * a wait message is shown. The worker reads listBox.ChosenItem, so the UI thread sets it before
 * queueing the work.
 */
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;
namespace TorlaLin.Forms.Digging.Projects
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using ZalriVia;
    using ZalriVia.Presentation.Components;
    using TorlaLin.Controls;
    using TorlaLin.DrawingClasses.GraphicClasses;
    using TorlaLin.Forms.MainMenu;
    using TorlaLin.Forms.Settings.Hardware;
    using TorlaLin.HelpClasses;

    public class ProjectsForm : ZalriViaForm
    {
        #region Fields

        private PictureBoxButton BackButton = null;
        private PictureBoxButton DetailsButton = null;
        private PictureBoxButton NewButton = null;
        private PictureBoxButton DeleteButton = null;
        private PictureBoxButton UseButton = null;
        private PictureBoxButton ExportButton = null;

        private System.ComponentModel.IContainer components;
        private OneColumnListBox listBox = null;

        /// <summary>
        /// Decides where Back goes and is handed to every form opened from here.
        /// </summary>
        private ZalriViaProjectsValues.ToReturnTo toReturnTo;
        #endregion Fields

        #region Methods

        // Public Methods

        public ProjectsForm(MainMenuForm mainMenuFormIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming)
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
            
            this.mainMenuForm = mainMenuFormIncoming;
            this.toReturnTo = toReturnToIncoming;

            this.AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            this.BackButton.Pressed += new System.EventHandler(BackButton_Pressed);
            
            // Built by hand, unlike the other buttons, with a rectangle, an info image and the
            // "Project_Info" text.
            this.DetailsButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 1), ImageFileRetriever.scroll_information(), this.mainMenuForm.allTextStrings.Project_Info);            
            this.DetailsButton.Pressed += new System.EventHandler(this.DetailsButton_Pressed);

            this.NewButton = this.mainMenuForm.gmc.buttonMet.GetRegularNewButton(mainMenuForm, this);
            this.NewButton.Pressed += new System.EventHandler(NewButton_Pressed);

            this.DeleteButton = this.mainMenuForm.gmc.buttonMet.GetRegularDeleteButton(mainMenuForm, this);
            this.DeleteButton.Pressed += new System.EventHandler(DeleteButton_Pressed);

            this.UseButton = this.mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            this.UseButton.Pressed += new System.EventHandler(UseButton_Pressed);

            this.ExportButton = this.mainMenuForm.gmc.buttonMet.GetExportButton(mainMenuForm, this, 2);
            this.ExportButton.Pressed += new System.EventHandler(ExportButton_Pressed);
            this.ExportButton.Visible = false;
            this.listBox = new OneColumnListBox(this, this.mainMenuForm.allTextStrings.Project_Projects, this.mainMenuForm.allTextStrings.Project_NoProject, mainMenuForm);

            string[] projectNames = this.mainMenuForm.zalriViaProjectSettingsIO.GetAllProjectNames();            
            // Sorting before the loop makes each index x match the displayed row, so ChosenItem
            // points at the right name.
            System.Array.Sort(projectNames);

            for (int x = 0; x < projectNames.Length; x++)
            {
                this.listBox.AddItem(projectNames[x]);

                // An exact, case-sensitive match against the current project name. If nothing
                // matches, ChosenItem keeps whatever value the list box already has.
                if (projectNames[x] == mainMenuForm.zalriViaProjectSettingsIO.CurrentProject)
                {
                    this.listBox.ChosenItem = x;
                }
            }

            // An empty list is drawn directly. Otherwise the row of the current project is
            // selected.
            if (this.listBox.NumberOfItems == 0)
            {
                this.listBox.DrawListBox();
            }
            else
            {
                this.listBox.SelectedIndex = this.listBox.ChosenItem;
            }


            // With no projects, the item-based buttons are hidden, so none of their handlers can
            // run with an invalid SelectedIndex.
            if (this.listBox.NumberOfItems == 0)
            {
                this.DeleteButton.Visible = false;
                this.UseButton.Visible = false;
                this.ExportButton.Visible = false;
                this.DetailsButton.Visible = false;
            }

            this.SendToBack();
        }

        /// <summary>
        /// Runs on a pool thread. It stores the project at ChosenItem as current, refreshes the
        /// main form's XML map info, then calls StopWait to end the wait started in
        /// UseButton_Pressed.
        /// </summary>
        private void SetSettingsGPS(object obj)
        {
            mainMenuForm.zalriViaProjectSettingsIO.StoreCurrentProject(listBox.ItemName(listBox.ChosenItem), mainMenuForm, true);
            this.mainMenuForm.SetXMLMapInfo();
            StopWait(true, string.Empty);
        }

        private void UseButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            // Must be set before the work is queued, because SetSettingsGPS reads ChosenItem.
            listBox.ChosenItem = listBox.SelectedIndex;
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.SetSettingsGPS));
            StartWait(mainMenuForm.allTextStrings.Project_ReadingFile);

            // The selection is put back on the chosen row and the form is re-enabled.
            listBox.SelectedIndex = listBox.ChosenItem;
            this.Enabled = true;
        }

        private void ExportButton_Pressed(object sender, EventArgs e)
        {
        }
       

        /// <summary>
        /// Opens the delete confirmation for the selected name. The confirmation form receives
        /// toReturnTo.
        /// </summary>
        private void DeleteButton_Pressed(object sender, EventArgs e)
        {
            new DeleteProjectYesNoForm(this.mainMenuForm, listBox.ItemName(listBox.SelectedIndex), this.toReturnTo) { Visible = true }.Activate();
            this.DisposeAndClose();
        }

        private void NewButton_Pressed(object sender, EventArgs e)
        {
            // Starts the wizard with fresh values whose Back target is ProjectsForm.
            new MakeInZalriViaOrImportForm(new ZalriViaProjectsValues(this.toReturnTo, ToGoToWhenBackPushed.ProjectsForm, mainMenuForm)) { Visible = true }.Activate();
            this.DisposeAndClose();
        }

        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            // bFromEnterProject is false, so Back on the info form reopens this list.
            new ProjectInfoForm(this.mainMenuForm, ToGoToWhenBackPushed.ProjectsForm, listBox.ItemName(listBox.SelectedIndex), false, this.toReturnTo) { Visible = true }.Activate();
            this.DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // When opened from digging, Back restarts the digging screen through mainMenuForm;
            // otherwise it opens ProjectFilesForm.
            if (toReturnTo == ZalriViaProjectsValues.ToReturnTo.DiggingForm)
            {
                this.mainMenuForm.StartRightDiggingFrom(false);
            }
            else
            {
                new ProjectFilesForm(this.mainMenuForm) { Visible = true }.Activate();
            }
            
            this.DisposeAndClose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Unhooks all six handlers before disposing any control, then disposes the picture box,
        /// each button and the list, and closes.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            }
            if (this.DetailsButton != null)
            {
                this.DetailsButton.Pressed -= new System.EventHandler(this.DetailsButton_Pressed);
            }
            if (this.NewButton != null)
            {
                this.NewButton.Pressed -= new System.EventHandler(this.NewButton_Pressed);
            }
            if (this.DeleteButton != null)
            {
                this.DeleteButton.Pressed -= new System.EventHandler(this.DeleteButton_Pressed);
            }
            if (this.UseButton != null)
            {
                this.UseButton.Pressed -= new System.EventHandler(this.UseButton_Pressed);
            }
            if (this.ExportButton != null)
            {
                this.ExportButton.Pressed -= new System.EventHandler(this.ExportButton_Pressed);
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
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
            if (this.DeleteButton != null)
            {
                this.DeleteButton.Dispose();
            }
            if (this.UseButton != null)
            {
                this.UseButton.Dispose();
            }
            if (this.ExportButton != null)
            {
                this.ExportButton.Dispose();
            }
            if (this.listBox != null)
            {
                this.listBox.Dispose();
            }
            
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ProjectsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ProjectsForm";
            this.Text = "ProjectsForm";
            this.ResumeLayout(false);

        }        
        #endregion Methods
    }
}
