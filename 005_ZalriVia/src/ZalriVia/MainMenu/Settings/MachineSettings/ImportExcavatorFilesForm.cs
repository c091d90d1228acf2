/*
 * Lists the import files offered for one machine and lets the user pick one or go back. The
 * constructor stores the file array and the machine name, then AddControlsAndCreateObjects applies
 * the standard window settings, draws the tracking label, fills the list and creates the buttons,
 * in that order. Select passes the chosen FileInfoClass entry to an AreYouSureImportExcavatorForm,
 * which is handed to a WritePasswordForm; the password form is the one made visible, and this form
 * stays open. Back opens EnterMachineForm for the same machine and then disposes this form.
 */
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.MachineSettings.EnterMachine;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
namespace ZalriVia.MainMenu.Settings.MachineSettings
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using ClassDefinitions;

    using ZalriVia.GraphicClasses;
    using ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.Import;

    internal class ImportExcavatorFilesForm : ZalriViaForm
    {
        #region Fields 
        /// <summary>
        /// Created in ButtonSettings, which is the last step of setup, so both can still be null if
        /// setup fails before it. The catch block and DisposeAndClose check each one for null
        /// before using it.
        /// </summary>
        private PictureBoxButton SelectButton, BackButton;
        private OneColumnListBox listBox;
        /// <summary>
        /// Selectable files. SelectButton_Pressed uses the list box's SelectedIndex directly as an
        /// index into this array, so the array order has to match the order in which the items are
        /// added to the list.
        /// </summary>
        private FileInfoClass[] fileInfo;
        private string nameOfSelectedMachine;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructors
        /// <summary>
        /// The fields are assigned before AddControlsAndCreateObjects runs, because the list box is
        /// built from fileInfo and titled with nameOfSelectedMachine.
        /// </summary>
        internal ImportExcavatorFilesForm(MainMenuForm mainMenuFormIncoming, FileInfoClass[] fileInfo, string nameOfSelectedMachine) {
            InitializeComponent();
            this.fileInfo = fileInfo;
            mainMenuForm = mainMenuFormIncoming;
            this.nameOfSelectedMachine = nameOfSelectedMachine;
            this.AddControlsAndCreateObjects();
        }
        #endregion

        #region Methods

        #region Override Methods
        public override void AddControlsAndCreateObjects() {
            try {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                this.LabelSettings();
                this.listBox = new OneColumnListBox(this, nameOfSelectedMachine, string.Empty, mainMenuForm);
                this.listBox.AddItems(this.fileInfo);
                // Preselects the first file, so Select has an index into fileInfo even if the user
                // never taps a row.
                this.listBox.SelectedIndex = 0;

                this.ButtonSettings();
            }
            catch (OutOfMemoryException ex) {
                // Frees the picture box and whichever buttons already exist, forces a garbage
                // collection and waits for pending finalizers. It then runs the whole setup again
                // from the start.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                if (this.SelectButton != null) { this.SelectButton.Dispose(); }
                if (this.BackButton != null) { this.BackButton.Dispose(); }
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                this.AddControlsAndCreateObjects();
            }
        }
        /// <summary>
        /// Detaches the Pressed handlers from the buttons. The form is then closed and disposed
        /// through CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose() {
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (this.SelectButton != null) { this.SelectButton.Dispose(); }
            if (this.BackButton != null) { this.BackButton.Dispose(); }
            if (this.listBox != null) { this.listBox.Dispose(); }
            if (this.SelectButton != null) { SelectButton.Pressed -= SelectButton_Pressed; }
            if (this.BackButton != null) { BackButton.Pressed -= BackButton_Pressed; }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (this.SelectButton != null) { this.SelectButton.Dispose(); }
            if (this.BackButton != null) { this.BackButton.Dispose(); }
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

        #region Set
        private void ButtonSettings() {
            SelectButton = this.mainMenuForm.gmc.buttonMet.GetRegularUseButton(this.mainMenuForm, this); SelectButton.Pressed += this.SelectButton_Pressed;
            BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this); BackButton.Pressed += this.BackButton_Pressed;
        }
        private void LabelSettings() {
            // Draws the mode and current-machine text straight onto the form's drawing surface.
            // The text is offset from the form's location by the tracking-label distances and uses
            // a font scaled to the screen size.
            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }
        #endregion

        #region ButtonClicks
        private void SelectButton_Pressed(object sender, EventArgs e) {
            // The confirmation form is only constructed here. It is passed to the password form
            // together with this form and the PasswordTwo choice, and the password form is the one
            // made visible.
            AreYouSureImportExcavatorForm areYouSureImportExcavatorForm = new AreYouSureImportExcavatorForm(mainMenuForm, this.fileInfo[this.listBox.SelectedIndex], this.nameOfSelectedMachine);
            WritePasswordForm writePasswordForm = new WritePasswordForm(mainMenuForm, this, areYouSureImportExcavatorForm, WritePasswordForm.PasswordToUse.PasswordTwo);
            writePasswordForm.Visible = true;
            writePasswordForm.Activate();
        }
        private void BackButton_Pressed(object sender, EventArgs e) {
            // The machine entry screen for the same machine is shown before this form is disposed.
            EnterMachineForm enterMachineForm = new EnterMachineForm(mainMenuForm, this.nameOfSelectedMachine, 0, false);
            enterMachineForm.Visible = true;
            enterMachineForm.Activate();
            this.DisposeAndClose();
        }
        #endregion

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
            // ImportExcavatorFilesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ImportExcavatorFilesForm";
            this.Text = "ImportExcavatorFilesForm";
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
        #endregion
    }
}
