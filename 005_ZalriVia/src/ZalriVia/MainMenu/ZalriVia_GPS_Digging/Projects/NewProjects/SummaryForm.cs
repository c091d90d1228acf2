/*
 * Final review step of the project setup. It shows the collected values in a two-column list built
 * by ZalriViaProjectsValues and lets the user either edit one of them or save them all. Edit
 * passes the selected row to GoToRightForm. Save writes the values to disk and, only if that
 * succeeds, opens either the projects list or digging depending on toReturnTo, then closes this
 * form.
 */
using System;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects
{
    /// <summary>
    /// Summary description for SummaryForm.
    /// </summary>
    internal class SummaryForm : ProjectSetupForm
    {
        #region Private variables
        private System.ComponentModel.IContainer components;
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        /// <summary>
        /// Created by GetRightSummaryListBox through its out parameter; its selected row index is
        /// what GoToRightForm receives.
        /// </summary>
        private TwoColumnListBox listBox;
        #endregion Private variables
        #region Initializing screen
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
        #endregion Initializing screen
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SummaryForm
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
        #region Constructor
        internal SummaryForm(ZalriViaProjectsValues zalriViaProjectValuesIncoming)
        {
            InitializeComponent();
            mainMenuForm = zalriViaProjectValuesIncoming.mainMenuForm;
            zalriViaProjectsValues = zalriViaProjectValuesIncoming;
            AddControlsAndCreateObjects();
        }

        #endregion Constructor
        #region Add controls
        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            //Picturebox
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(zalriViaProjectsValues.GetRightTracking(), Graphics_ZalriViaForm, mainMenuForm);
            //BackButton
            BackButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            //NextButton
            NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);
            //listBox
            zalriViaProjectsValues.GetRightSummaryListBox(out listBox, this);
        }

        #endregion Add controls
        #region Event handlers
        /// <summary>
        /// If StoreValuesToDisk returns false, the form stays open and nothing else happens, so the
        /// user can still edit or press Save again.
        /// </summary>
        void NextButton_Pressed(object sender, EventArgs e)
        {
            if (zalriViaProjectsValues.StoreValuesToDisk(this))
            {
                if (zalriViaProjectsValues.toReturnTo == ZalriViaProjectsValues.ToReturnTo.ProjectsFormSetupMenu)
                {
                    new ProjectsForm(mainMenuForm, zalriViaProjectsValues.toReturnTo) { Visible = true }.Activate();
                }
                else
                {
                       mainMenuForm.StartRightDiggingFrom(false);
                }
                DisposeAndClose();
            }
        }
      
        /// <summary>
        /// This handler does not close the form itself; it passes this form to GoToRightForm
        /// together with the selected index.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            zalriViaProjectsValues.GoToRightForm(listBox.SelectedIndex, this);
        }
        #endregion Event handlers
        #region Dispose and close
        /// <summary>
        /// Handlers are detached before the controls are disposed; the list box is disposed
        /// together with the buttons.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (NextButton != null) { NextButton.Pressed -= new EventHandler(NextButton_Pressed); }   
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            if (listBox != null) { listBox.Dispose(); }
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion Dispose and close
    }
}
