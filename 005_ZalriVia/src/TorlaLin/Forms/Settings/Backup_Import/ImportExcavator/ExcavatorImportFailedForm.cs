/*
 * Tells the user that an excavator import failed and sends them back to the backup and import
 * screen. The constructor runs the designer setup, stores the main menu form, then builds the
 * window, the OK button and the failure text. Pressing OK opens a new BackupImportForm and then
 * disposes this form. PictureBoxSettings adds a 128 by 128 illustration, or reshows it if it is
 * already on the form.
 */
namespace TorlaLin.Forms.Settings.Backup_Import.ImportExcavator
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using ZalriVia;
    using TorlaLin.Controls;
    using TorlaLin.Forms.MainMenu;

    public class ExcavatorImportFailedForm : TorlaLin.ZalriViaForm
    {
        private PictureBoxButton OKButton;
        /// <summary>
        /// Illustration created by PictureBoxSettings; released together with the button in
        /// DisposeAndClose.
        /// </summary>
        private PictureBox IllustrationPB;
        
        private System.ComponentModel.IContainer components = null;

        public ExcavatorImportFailedForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            // mainMenuForm must be set first, since the setup reads its window, button and text
            // settings.
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();
                LabelSettings();
            }
            catch (System.OutOfMemoryException Ex)
            {
                // Reports memory use, disposes the form picture box, the button and the
                // illustration if present, forces a collection, then reruns the setup from the
                // start.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());

                PictureBox_ZalriViaForm.Dispose();
                if (OKButton != null) OKButton.Dispose();
                if (IllustrationPB != null) IllustrationPB.Dispose();

                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();

                Ex.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Releases the picture boxes and the button, detaches the OK handler, then closes the form
        /// via UseFulDisposeMethods.CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (OKButton != null) { OKButton.Dispose(); }
            if (IllustrationPB != null) { IllustrationPB.Dispose(); }

            if (OKButton != null) { OKButton.Pressed -= new EventHandler(OKButton_Pressed); }

            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (OKButton != null) { OKButton.Dispose(); }
            if (IllustrationPB != null) { IllustrationPB.Dispose(); }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void LabelSettings()
        {
            // The text rectangle starts at a fixed 150, 150 before screen adjustment, with the
            // full-screen label width and height.
            Graphics_ZalriViaForm.DrawString(
                this.mainMenuForm.allTextStrings.ExcavatorImport_Failed,
                TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.SizeAndLocationClass.AdjustToScreenSize(
                    TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                    new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), 
                    TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.SizeAndLocationClass.AdjustToScreenSize(
                        new RectangleF(
                            150, 
                            150,
                            mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                            mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
        }

        private void PictureBoxSettings()
        {
            // If the box is already on the form it is only shown and raised, so repeated calls
            // never add a second one.
            if (Controls.Contains(IllustrationPB))
            {
                IllustrationPB.Visible = true;
                IllustrationPB.BringToFront();
                return;
            }

            IllustrationPB = new PictureBox();
            IllustrationPB.Image = ZalriVia.Presentation.Components.ImageFileRetriever.memorystick_error_128x128();
            // Size and location are fixed pixel values and do not pass through AdjustToScreenSize
            // the way the text does.
            IllustrationPB.Size = new Size(128, 128);
            IllustrationPB.Location = new Point(5, 120);
            IllustrationPB.Visible = true;
            this.Controls.Add(IllustrationPB);
            IllustrationPB.BringToFront();
        }

        private void OKButton_Pressed(object sender, EventArgs e)
        {
            // The next screen is shown and activated before this form is disposed.
            BackupImportForm BackupImportFormToOpen = new BackupImportForm(this.mainMenuForm);
            BackupImportFormToOpen.Visible = true;
            BackupImportFormToOpen.Activate();
            DisposeAndClose();
        }

        private void ButtonSettings()
        {
            // The button caption comes from Navigation_OK.
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new EventHandler(OKButton_Pressed);
        }

        /// <summary>
        /// Releases designer components only when disposing from code, then defers to the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ExcavatorImportFailedForm";
            this.Text = "ExcavatorImportFailedForm";
            this.ResumeLayout(false);
        }
    }
}
