/*
 * Lets the user pick one CSV file from a supplied list of paths and import it as a named code
 * list. The list box shows each path's file name in the same order as the projectFiles array, so
 * the selected index addresses the matching path. On Use, the file's text is parsed into a new
 * CodeList named after the file. A successful parse is stored through the project settings IO and
 * the user returns to AlterCodeListForm; a failed parse shows a NotValid error. The navigation
 * context received in the constructor is handed back unchanged so AlterCodeListForm gets the same
 * context.
 */
using ToReturnTo = TorlaLin.HelpClasses.ZalriViaProjectsValues.ToReturnTo;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware;
using ZalriVia.Business.Entities;
using ZalriVia;
using ZalriVia.Forms;
using ZalriVia.Data.RemoteStorage;

using System;
using System.Windows.Forms;
using System.IO;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation;
using static TorlaLin.HelpClasses.ZalriViaProjectsValues;

namespace TorlaLin.Forms.Digging.Documentation
{
    public class ImportCodeListForm : ZalriViaForm
    {
        #region Fields & Constructor

        private PictureBoxButton BackButton, UseButton;
        private OneColumnListBox listBox;
        /// <summary>
        /// Like the project name, documentation name, return target and dig form, this is carried
        /// through untouched so AlterCodeListForm receives the same context on both Use and Back.
        /// </summary>
        private ToGoToWhenBackPushed toGoToWhenBackPushed;
        private ToReturnTo toReturnTo;

        /// <summary>
        /// Holds full paths. Index i here matches row i of listBox because InitalizeOneGPSListBox
        /// adds rows in array order.
        /// </summary>
        private string[] projectFiles;
        private string sProjectName, sDocumentationName;
        private DiggingFormBase dummyGPSDig; 

        public ImportCodeListForm(MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoToWhenBackPushedIncoming, string sProjectNameIncoming, string sDocumentationNameIncoming, ToReturnTo toReturnToIncoming, DiggingFormBase dummyGPSDigIncoming, String[] projectFiles)
        {
            InitializeComponent();
            this.projectFiles = projectFiles;

            this.dummyGPSDig = dummyGPSDigIncoming;
            this.toReturnTo = toReturnToIncoming;
            this.mainMenuForm = mainMenuFormIncoming;
            this.toGoToWhenBackPushed = toGoToWhenBackPushedIncoming;
            this.sProjectName = sProjectNameIncoming;
            this.sDocumentationName = sDocumentationNameIncoming;

            this.AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);

            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);

            this.UseButton = this.mainMenuForm.gmc.buttonMet.GetRegularUseButton(this.mainMenuForm, this);
            this.UseButton.Pressed += new EventHandler(this.UseButton_Pressed);

            this.listBox = new OneColumnListBox(this, this.mainMenuForm);
            this.InitalizeOneGPSListBox();
            // Selects the first file up front, so Use works without a tap.
            this.listBox.SelectedIndex = 0;
        }
        #endregion
        #region ETC
        private void UseButton_Pressed(System.Object sender, System.EventArgs e)
        {
            CodeList codeList = new CodeList(0);

            // The code list is named after the file without its folder or extension; for example,
            // a path ending in roads.csv gives the name roads.
            codeList.Name = Path.GetFileNameWithoutExtension(projectFiles[listBox.SelectedIndex]);

            // ImportFromCSV receives the whole file text and reports success as a bool; nothing is
            // stored unless it returns true.
            if (codeList.ImportFromCSV(UseFulIOMethods.GetAllTextFromFile(projectFiles[listBox.SelectedIndex])))
            {
                // The list is saved before this form is closed and the next one opened.
                mainMenuForm.zalriViaProjectSettingsIO.StoreCodeList(codeList);

                AlterCodeListForm alterCodeList = new AlterCodeListForm(this.mainMenuForm, this.toGoToWhenBackPushed, this.sProjectName, this.sDocumentationName, this.toReturnTo, this.dummyGPSDig);
                alterCodeList.Visible = true;
                alterCodeList.Activate();
                this.DisposeAndClose();
            }

            else
            {
                // On a parse failure the form stays open, so another file can be chosen.
                GeneralErrorForm errorForm = new GeneralErrorForm(this, ZalriVia.ErrorState.NotValid);
                errorForm.Visible = true;
                errorForm.Activate();
            }
        }
        private void InitalizeOneGPSListBox()
        {
            for (int i = 0; i < this.projectFiles.Length; i++)
            {
                // Shows the file name with its extension but without its folder, for example
                // roads.csv.
                this.listBox.AddItem(Path.GetFileName(this.projectFiles[i]));
            }
        }
        /// <summary>
        /// Back returns to the same AlterCodeListForm destination as a successful import, without
        /// storing anything.
        /// </summary>
        private void BackButton_Pressed(System.Object sender, System.EventArgs e)
        {
            AlterCodeListForm alterCodeList = new AlterCodeListForm(this.mainMenuForm, this.toGoToWhenBackPushed, this.sProjectName, this.sDocumentationName, this.toReturnTo, this.dummyGPSDig);
            alterCodeList.Visible = true;
            alterCodeList.Activate();
            this.DisposeAndClose();
        }
        #endregion
        #region Dispose

        /// <summary>
        /// Detaches both button handlers, disposes the drawing surface, the buttons and the list,
        /// and finally closes the form. The null checks let it run on a partly built form.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            }

            if (this.UseButton != null)
            {
                this.UseButton.Pressed -= new System.EventHandler(this.UseButton_Pressed);
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.UseButton != null)
            {
                this.UseButton.Dispose();
            }

            if (this.listBox != null)
            {
                this.listBox.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// components stays null in this class, so only base.Dispose does any work.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.Name = " ImportCodeListForm";
            this.Text = " ImportCodeListForm";

            this.ResumeLayout(false);
        }
        #endregion
    }
}
