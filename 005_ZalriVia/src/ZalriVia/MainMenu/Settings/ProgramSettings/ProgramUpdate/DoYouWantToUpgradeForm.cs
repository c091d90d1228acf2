/*
 * Asks the user whether to replace the running program with a newer version, shows the existing
 * and new Version values side by side, and records the answer in DialogResult. The constructor
 * stores the main menu form and both versions before AddControlsAndCreateObjects draws the text
 * and creates Back, Yes and No buttons through the shared gmc helpers. Yes and No set DialogResult
 * and then close through DisposeAndClose. Back opens a new ProgramSettingsForm and closes without
 * setting a result. DisposeAndClose detaches the three Pressed handlers before disposing the
 * buttons and the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu.Settings.ProgramSettings.ProgramUpdate
{
    internal class DoYouWantToUpgradeForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        private PictureBoxButton YesButton;
        private PictureBoxButton NoButton;
        private Version existingVersion;
        private Version newVersion;
        private bool fromUSB;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// All four fields must be assigned before AddControlsAndCreateObjects, which reads
        /// mainMenuForm and both versions while drawing.
        /// </summary>
        internal DoYouWantToUpgradeForm(MainMenuForm mainMenuFormIncoming, Version existingVersion, Version newVersion, bool fromUSB)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            this.existingVersion = existingVersion;
            this.newVersion = newVersion;
            this.fromUSB = fromUSB;
            AddControlsAndCreateObjects();
        }       
        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            // The form-tracking text for the current machine mode is drawn by drawStringMet
            // instead of a direct DrawString call.
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);
            // Layout in design units before AdjustToScreenSize: the heading at y 40, the
            // explanation at 80, then two rows at 145 and 175. Each row puts a label at
            // TellWhatToDoLabelDistanceFromSide and its value at x 200.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_NewVersionFound,
                                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                            new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                             SizeAndLocationClass.AdjustToScreenSize(new RectangleF((float)mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40F, mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_ReplaceWithNewVersionText,
                                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                            new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                            SizeAndLocationClass.AdjustToScreenSize(new RectangleF((float)mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 80F, mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));

            // The colon is appended here rather than taken from the string table.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_CurrentVersion + ":",
                                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_12f),
                                            new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                            SizeAndLocationClass.AdjustToScreenSize(new RectangleF((float)mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 145F, mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
            Graphics_ZalriViaForm.DrawString(existingVersion.ToString(),
                                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_12f),
                                            new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                            SizeAndLocationClass.AdjustToScreenSize(new RectangleF((float)200, 145F, mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));

            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_NewVersion + ":",
                                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_12f),
                                            new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                             SizeAndLocationClass.AdjustToScreenSize(new RectangleF((float)mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 175F, mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
            Graphics_ZalriViaForm.DrawString(newVersion.ToString(),
                                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_12f),
                                            new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                            SizeAndLocationClass.AdjustToScreenSize(new RectangleF((float)200, 175F, mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));


            // Each button comes from buttonMet with the main menu form and this form and gets its
            // handler immediately, and DisposeAndClose removes these same handlers.
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);
            YesButton.Pressed += new EventHandler(YesButton_Pressed);
            NoButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this);
            NoButton.Pressed += new EventHandler(NoButton_Pressed);
        }
        private void NoButton_Pressed(object sender, EventArgs e)
        {
            // DialogResult is assigned before DisposeAndClose so the choice is already set when
            // the form closes.
            DialogResult = DialogResult.No;
            DisposeAndClose();
        }
        private void YesButton_Pressed(object sender, EventArgs e)
        {
            // Same order as the No handler, with DialogResult.Yes as the recorded answer.
            DialogResult = DialogResult.Yes;
            DisposeAndClose();
        }
        /// <summary>
        /// Opens and activates a fresh ProgramSettingsForm before this form closes, and leaves
        /// DialogResult untouched.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            ProgramSettingsForm mainMenuSettingsForm = new ProgramSettingsForm(mainMenuForm);
            mainMenuSettingsForm.Visible = true;
            mainMenuSettingsForm.Activate();
            DisposeAndClose();
        }
        internal override void DisposeAndClose()
        {
            // Removing with a new EventHandler matches the handler added earlier because delegates
            // compare equal when target and method match, and the null checks cover buttons that
            // were never created.
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (YesButton != null)
            {
                YesButton.Pressed -= new EventHandler(YesButton_Pressed);
            }
            if (NoButton != null)
            {
                NoButton.Pressed -= new EventHandler(NoButton_Pressed);
            }
            // After the handlers are detached, the picture box and the three buttons are disposed,
            // and the form itself is handed to UseFulDisposeMethods.CloseAndDispose last.
            if (this.PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (YesButton != null)
            {
                YesButton.Dispose();
            }
            if (NoButton != null)
            {
                NoButton.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose call passes disposing as true, so components is released
            // only then, and base.Dispose always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = " DoYouWantToUpgradeForm";
            this.Text = " DoYouWantToUpgradeForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
