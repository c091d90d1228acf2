/*
 * Shows the system import screen: the current machine mode, an import heading and information text
 * are painted onto the form, and a Back button and a large Search button with an image are
 * created. The constructor assigns mainMenuForm before AddControlsAndCreateObjects, which reads it
 * in every step. Back disables this form, opens the backup/import screen and then closes this one
 * through DisposeAndClose. That method disposes the surface and buttons and detaches their Pressed
 * handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.Import
{
    class PrepareSystemImportForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;

        private PictureBoxButton SearchButton;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Construction and the 2 standard methods

        /// <param name="mainMenuFormIncoming"></param>
        internal PrepareSystemImportForm(MainMenuForm mainMenuFormIncoming)
        {
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// AddControlsAndCreateObjects() should be separated from the constructor because sometimes we need to call it outside the constructor after a memory reset is done.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            // Window settings come first, then the buttons, then the painted labels. An
            // OutOfMemoryException disposes the surface and both buttons, collects memory and runs
            // the whole setup again, repeating if it recurs.
            try
            {
                this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                this.ButtonSettings();

                this.LabelSettings();
            }
            catch (OutOfMemoryException memoryException)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));

                this.PictureBox_ZalriViaForm.Dispose();
                if (this.BackButton != null) this.BackButton.Dispose();
                if (this.SearchButton != null) this.SearchButton.Dispose();

                // Waiting for finalizers lets the objects released by the Dispose calls above give
                // back their memory before the retry allocates again.
                GC.Collect();
                //Wait for any pending finalizers
                GC.WaitForPendingFinalizers();

                memoryException.ToString();

                this.AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// DisposeAndClose() is separate from Dispose() so we can control the disposing order.
        /// </summary>
        internal override void DisposeAndClose()
        {
            // The null checks cover buttons that were never assigned because setup stopped before
            // ButtonSettings finished.
            if (this.PictureBox_ZalriViaForm != null) this.PictureBox_ZalriViaForm.Dispose();
            if (this.BackButton != null) this.BackButton.Dispose();
            if (this.SearchButton != null) this.SearchButton.Dispose();

            // Detaching the handlers leaves the disposed buttons with no delegate pointing back at
            // this form.
            if (this.BackButton != null) this.BackButton.Pressed -= BackButton_Pressed;

            if (this.SearchButton != null) this.SearchButton.Pressed -= SearchButton_Pressed;

            if (this.PictureBox_ZalriViaForm != null) this.PictureBox_ZalriViaForm.Dispose();
            if (this.BackButton != null) this.BackButton.Dispose();
            if (this.SearchButton != null) this.SearchButton.Dispose();

            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion
        #region User created
        /// <summary>
        /// Paints three strings. The heading position is passed as raw coordinates, while the
        /// information text rectangle goes through AdjustToScreenSize and uses the
        /// PrepareUpdateLabel width and height.
        /// </summary>
        private void LabelSettings()
        {
            //Tracking Status Label. Write current machine type.
            this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                            new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                            this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                            this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            // Import heading.
            this.Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_SystemImport,
                                                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                                    new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                    mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                                    40);

            // Import information text.
            this.Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_SystemImportInformationText,
                                                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                    new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                    SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                                                                                                            80F,
                                                                                                                                            this.mainMenuForm.graphicParameters.PrepareUpdateLabelWidth,
                                                                                                                                            this.mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
        }

        /// <summary>
        /// Creates both buttons anew on every call and attaches their handlers. The Search button
        /// is a large image button made by GetLargeButtonWithImage with this form as owner.
        /// </summary>
        private void ButtonSettings()
        {
            this.BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            this.SearchButton = mainMenuForm.gmc.buttonMet.GetLargeButtonWithImage(this,
                                                                                                     ButtonSettingsMethods.LargeButtonType.Search,
                                                                                                     CalriLio.PNGImageNamed.find_128x128());
            SearchButton.Pressed += new EventHandler(SearchButton_Pressed);
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabled first, so no further presses reach this form while the backup/import screen
            // opens and this one is disposed.
            this.Enabled = false;

            new BackupImportForm(this.mainMenuForm) { Visible = true }.Activate();

            DisposeAndClose();
        }

        private void SearchButton_Pressed(object sender, EventArgs e)
        {
        }

        #endregion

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
            // 
            // AutoScaleDimensions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "PrepareSystemImportForm";
            this.Text = "PrepareSystemImportForm";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
