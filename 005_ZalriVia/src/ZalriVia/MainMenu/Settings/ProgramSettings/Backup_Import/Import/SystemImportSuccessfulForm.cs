/*
 * Shows a full-screen message that a system import succeeded and offers one OK button, whose
 * handler calls Reboot.WarmReset. The constructor stores the main menu form, which supplies every
 * window setting, string, colour and position through its gmc helpers, allTextStrings and
 * graphicParameters. AddControlsAndCreateObjects then applies the standard window settings, builds
 * the button and draws the text. The text is painted directly onto Graphics_ZalriViaForm rather
 * than added as label controls.
 */
using System;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.Properties;
using System.Drawing;
using ZalriVia.MainMenu.Settings.ProgramSettings;

namespace ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.Import
{
    internal class SystemImportSuccessfulForm : ZalriViaForm
    {
        #region ButtonDeclarations
        /// <summary>
        /// Created by ButtonSettings through buttonMet.GetOKButton and null until
        /// AddControlsAndCreateObjects has reached that step.
        /// </summary>
        private PictureBoxButton OKButton;
        #endregion

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose call passes disposing as true, so components is released
            // only in that case, while base.Dispose runs in both cases.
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
            this.Name = "SystemImportSuccessfulForm";
            this.Text = "SystemImportSuccessfulForm";
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// InitializeComponent runs first so size and DPI scaling are set, and mainMenuForm must be
        /// assigned before AddControlsAndCreateObjects because that method dereferences it for
        /// every helper, colour and string.
        /// </summary>
        internal SystemImportSuccessfulForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                // ButtonSettings runs before LabelSettings, both after the standard window
                // settings have been applied to this form.
                ButtonSettings();
                LabelSettings();
            }
            catch (OutOfMemoryException e)
            {
                // On OutOfMemoryException the user sees two message boxes, the second giving
                // GC.GetTotalMemory(false) in bytes. The picture box is then released, a full
                // collection runs with pending finalizers awaited, and the whole setup is tried
                // again by calling this method recursively. A further failure goes through the
                // same path again.
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                e.ToString();
                AddControlsAndCreateObjects();
            }
        }
        /// <summary>
        /// Releases the picture box when present, then finishes by handing the form to
        /// UseFulDisposeMethods.CloseAndDispose.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (this.PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Draws three strings: the current machine mode in Font_Regular_10f near the top-left,
        /// then the import-success text and the restart text in Font_Regular_20f at design heights
        /// 150 and 350. The fonts and both rectangles pass through AdjustToScreenSize, but the
        /// first string's position is the form location plus the tracking offsets, used unscaled.
        /// </summary>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                               SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                               new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                               this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                               this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_SystemSuccessfullyImportedText,
                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                SizeAndLocationClass.AdjustToScreenSize(new RectangleF((float)mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                                                                          150F,
                                                                                                          mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                                                                                                          mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_RestartSystem,
                                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                            new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                            SizeAndLocationClass.AdjustToScreenSize(new RectangleF((float)mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                                                                    350F,
                                                                                                    mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                                                                                                    mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
        }
        /// <summary>
        /// Calls Reboot.WarmReset directly, without disposing or closing this form first.
        /// </summary>
        private void OKButton_Pressed(object sender, EventArgs e)
        {
            Reboot.WarmReset();
        }
        private void ButtonSettings()
        {
            // Each call asks buttonMet for a button, passing the main menu form, this form and the
            // OK caption from allTextStrings, and attaches OKButton_Pressed to the button it
            // returns.
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new EventHandler(OKButton_Pressed);
        }        
    }
}
