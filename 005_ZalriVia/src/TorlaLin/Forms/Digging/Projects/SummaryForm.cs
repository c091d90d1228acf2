/*
 * Shows the project setup values in a summary list and lets the user either go back to edit one or
 * save them all. Back passes the selected row index to GoToRightForm, which picks what to reopen.
 * Next saves through StoreValuesToDisk and, only on success, opens ProjectsForm or starts digging,
 * then closes this form. If saving returns false, the form stays open and unchanged.
 */
using System;
using TorlaLin.DrawingClasses;
using TorlaLin.Enums;
using TorlaLin.HelpClasses;
using TorlaLin.Forms.MainMenu;

using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using System.Windows.Forms;
using ZalriVia.GraphicClasses.VariousForms;

namespace TorlaLin.Forms.Digging.Projects
{
    public class SummaryForm : ProjectSetupForm
    {
        PictureBoxButton BackButton;
        PictureBoxButton NextButton;
        TwoColumnListBox listBox;      
        private System.ComponentModel.IContainer components;

        public SummaryForm(ZalriViaProjectsValues zalriViaProjectValuesIncoming)
        {                      
            InitializeComponent();

            // The main menu is taken from the values object, so that object must already carry it.
            mainMenuForm = zalriViaProjectValuesIncoming.mainMenuForm;
            zalriViaProjectsValues = zalriViaProjectValuesIncoming;            
            
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

           
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(zalriViaProjectsValues.GetRightTracking(), Graphics_ZalriViaForm, mainMenuForm);

            // Back uses the standard edit button and Next uses the regular save button.
            BackButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);


            NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);

            // The values object builds and fills the list itself and hands it back through the out
            // parameter; BackButton_Pressed later reads its SelectedIndex.
            zalriViaProjectsValues.GetRightSummaryListBox(out listBox, this);
        }


        void NextButton_Pressed(object sender, EventArgs e)
        {
            if (zalriViaProjectsValues.StoreValuesToDisk(this))
            {
                // Returning to the projects setup menu opens ProjectsForm; any other destination
                // starts digging from the main menu.
                if (zalriViaProjectsValues.toReturnTo == ZalriViaProjectsValues.ToReturnTo.ProjectsFormSetupMenu)
                {
                    ProjectsForm projectsForm = new ProjectsForm(mainMenuForm, zalriViaProjectsValues.toReturnTo);
                    projectsForm.Visible = true;
                    projectsForm.Activate();
                }
                else
                {
                    mainMenuForm.StartRightDiggingFrom(false);                    
                }
                

                // Reached only after a successful save, once the next screen is already open.
                DisposeAndClose();
            }
        }

        void BackButton_Pressed(object sender, EventArgs e)
        {
            // This method closes nothing itself; GoToRightForm receives this form and the row
            // index and decides what follows.
            zalriViaProjectsValues.GoToRightForm(listBox.SelectedIndex, this);
            return;
        }

        /// <summary>
        /// Handlers are detached before the buttons are disposed; then the picture box, both
        /// buttons and the list are released before the shared close helper runs.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }


            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (NextButton != null)
            {
                NextButton.Dispose();
            }

            if (listBox != null)
            {
                listBox.Dispose();
            }

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);

            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
