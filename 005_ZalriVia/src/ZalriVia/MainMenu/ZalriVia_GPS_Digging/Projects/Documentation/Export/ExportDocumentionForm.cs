/*
 * One step of the documentation export wizard, where the operator picks which files to export:
 * single files, today's, last week's, or those changed within a chosen number of days. Next stores
 * the choice in the shared ExportDocSettings and then goes on either to the day-count step or
 * straight to choosing the document type. Back goes to the screen that matches the chosen transfer
 * target. The same settings object travels forward and backward through the wizard.
 */
namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.Export
{
    using ZalriVia;
    using ZalriVia.GraphicClasses;
    using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal class ExportDocumentionForm : ZalriViaForm
    {
        private IContainer components;
        private ZalriViaProjectsValues.ToReturnTo toReturnTo;
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        private OneColumnListBox listBox;
        /// <summary>
        /// This is the settings object shared between wizard steps. This form writes
        /// wayToChooseExportDoc and reads whereToTransfer.
        /// </summary>
        private ExportDocSettings exportDocSettings;
        private string sProjectName;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            base.ClientSize = new Size(0x27e, 0x1c7);
            this.Name = "ExportDocumentionForm";
            this.Text = "ExportDocumentionForm";
            base.ResumeLayout(false);
        }

        internal ExportDocumentionForm(MainMenuForm mainMenuFormIncoming, string sProjectNameIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming, ExportDocSettings exportDocSettings)
        {
            this.InitializeComponent();
            this.toReturnTo = toReturnToIncoming;
            this.mainMenuForm = mainMenuFormIncoming;
            this.sProjectName = sProjectNameIncoming;
            this.exportDocSettings = exportDocSettings;
            this.AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), base.Graphics_ZalriViaForm, this.mainMenuForm);
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
            this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);
            this.NextButton.Pressed += new EventHandler(this.NextButton_Pressed);
            // Rows are added in the order that SetTypeOfExportDoc and NextButton_Pressed rely on:
            // 0 single files, 1 today, 2 last week, 3 selected days.
            this.listBox = new OneColumnListBox(this, this.mainMenuForm.allTextStrings.Project_ExportFiles, this.mainMenuForm.allTextStrings.Project_NoProject, this.mainMenuForm);
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.Project_SingleFiles);
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.Project_Today);
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.Project_ChangedLastWeek);
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.Project_ChangedSelectedDays);
            // Starting on single files gives Next a valid selection from the outset.
            this.listBox.SelectedIndex = 0;
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // The choice is stored before branching, so the next form finds it in the settings.
            this.SetTypeOfExportDoc(this.listBox.SelectedIndex);
            switch (this.listBox.SelectedIndex)
            {
                // Only "changed selected days" needs an extra step to enter a day count. For
                // example, row 3 sets NumberOfDays and opens NumberOfDaysForm, while row 1 sets
                // LastDay and goes straight to choosing the document type.
                case 3:
                     new NumberOfDaysForm(this.mainMenuForm, this.sProjectName, this.exportDocSettings, this.toReturnTo) { Visible = true }.Activate();
                    break;
                default:
                     new SelectTypeOfDocToExportForm(this.mainMenuForm, this.sProjectName, this.exportDocSettings, this.toReturnTo) { Visible = true }.Activate();
                    break;
            }
            this.DisposeAndClose();
        }

        /// <summary>
        /// Maps a list index to a WayToChooseExportDoc value. Any index outside 0 to 3, such as -1,
        /// leaves the previous value unchanged.
        /// </summary>
        private void SetTypeOfExportDoc(int iNumberIncoming)
        {
            switch (iNumberIncoming)
            {
                case 0:
                    this.exportDocSettings.wayToChooseExportDoc = WayToChooseExportDoc.Single;
                    return;
                case 1:
                    this.exportDocSettings.wayToChooseExportDoc = WayToChooseExportDoc.LastDay;
                    return;
                case 2:
                    this.exportDocSettings.wayToChooseExportDoc = WayToChooseExportDoc.LastWeek;
                    return;
                case 3:
                    this.exportDocSettings.wayToChooseExportDoc = WayToChooseExportDoc.NumberOfDays;
                    return;
            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Back depends on the transfer target. USB stick returns to the USB-or-internet
            // choice, and the web database returns to site selection with the settings passed
            // along.
            switch (this.exportDocSettings.whereToTransfer)
            {
                case WhereToTransfer.USBStick:
                    new ExportDocumentionToUSBOrInternetForm(this.mainMenuForm, this.sProjectName, this.toReturnTo) { Visible = true }.Activate();
                    break;
                case WhereToTransfer.ZalriViaWebDatabase:
                    new SelectSiteFromInternetDocumentationForm(this.mainMenuForm, this.exportDocSettings, this.sProjectName, this.toReturnTo) { Visible = true }.Activate();
                    break;
                // Any other transfer target opens nothing and returns before DisposeAndClose, so
                // this form stays open.
                default:
                    return;
            }
            this.DisposeAndClose();
        }

        /// <summary>
        /// Handlers are detached before the buttons are disposed. Then the drawing surface and list
        /// are released and the form closes.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (this.NextButton != null)
            {
                this.NextButton.Pressed -= new EventHandler(this.NextButton_Pressed);
            }
            if (base.PictureBox_ZalriViaForm != null)
            {
                base.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.NextButton != null)
            {
                this.NextButton.Dispose();
            }
            if (this.listBox != null)
            {
                this.listBox.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
