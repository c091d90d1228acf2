/*
 * Shows the system-backup failure message and leads back to program settings.
 * AddControlsAndCreateObjects creates the OK button and draws the machine mode line and the
 * failure text onto Graphics_ZalriViaForm. If that throws OutOfMemoryException, it reports memory
 * use, releases the controls created so far, forces a garbage collection and runs itself again. OK
 * opens ProgramSettingsForm and closes this form through DisposeAndClose.
 */
#region Using Directives
using System;
using System.Drawing;
using System.Windows.Forms;

using ClassDefinitions;

using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
#endregion Using Directives

namespace ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.Backup
{
    partial class SystemBackupFailedForm : ZalriViaForm
    {
        PictureBoxButton OKButton;
        /// <summary>
        /// Illustration that PictureBoxSettings creates or reuses; it stays null until that runs,
        /// which the null checks on disposal allow for.
        /// </summary>
        System.Windows.Forms.PictureBox IllustrationPB;

        #region Constructor 1 - InitializeComponent, MainMenuFormReferenceosing
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "SystemBackupFailedForm";
            this.Text = "SystemBackupFailedForm";

            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// mainMenuForm is set after InitializeComponent but before AddControlsAndCreateObjects,
        /// which needs it for every drawing call.
        /// </summary>
        internal SystemBackupFailedForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            //Create own reference to mainMenu variable
            mainMenuForm = mainMenuFormIncoming;

            AddControlsAndCreateObjects();
        }
        #endregion Constructor 1 - InitializeComponent, MainMenuFormReferenceosing

        #region AddControlsAndCreateObjects
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();

                LabelSettings();
            }
            catch (OutOfMemoryException ex)
            {
                // The first box names the exception; the second shows managed heap size from
                // GC.GetTotalMemory(false), which does not force a collection first.
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                // The form's picture box is disposed before the retry. The retry then draws on
                // Graphics_ZalriViaForm again.
                PictureBox_ZalriViaForm.Dispose();
                if (OKButton != null) { OKButton.Dispose(); }
                if (IllustrationPB != null) { IllustrationPB.Dispose(); }

                // WaitForPendingFinalizers lets finalizers of the released objects run before the
                // retry.
                GC.Collect();
                GC.WaitForPendingFinalizers();

                ex.ToString();
                // The retry calls this same method, so each further OutOfMemoryException repeats
                // the report, cleanup and call.
                AddControlsAndCreateObjects();
            }
        }
        #endregion AddControlsAndCreateObjects

        #region DisposeAndClose
        /// <summary>
        /// Each control is null-checked, so this can run no matter how far setup got; the OK
        /// handler is removed before the form itself is closed and disposed.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (OKButton != null)
            {
                OKButton.Dispose();
            }
            if (IllustrationPB != null)
            {
                IllustrationPB.Dispose();
            }
            if (OKButton != null) 
            {
                OKButton.Pressed -= new EventHandler(OKButton_Pressed); 
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (OKButton != null)
            { 
                OKButton.Dispose(); 
            }
            if (IllustrationPB != null)
            { 
                IllustrationPB.Dispose(); 
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion DisposeAndClose

        #region LabelSettings, PictureBoxSettings
        private void LabelSettings()
        {
            // Mode line is placed at the form's Location plus the tracking-label offsets from
            // graphicParameters, with a screen-scaled 10-point font.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            // Failure text wraps inside a rectangle at (150, 150) with the full-screen label size,
            // all scaled to the screen.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_SystemBackupFailedText,
                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                     new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                     SizeAndLocationClass.AdjustToScreenSize(new RectangleF(150, 150, mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
        }

        private void PictureBoxSettings()
        {
            // A box already in Controls is shown again and brought to the front; otherwise a 128
            // by 128 box at (5, 120) is created with the error image and added.
            if (this.Controls.Contains(IllustrationPB)) //if container includes this pb
            {   //pb is recycled
                IllustrationPB.Visible = true;
                IllustrationPB.BringToFront();
            }
            else
            {   //new PictureBox
                IllustrationPB = new System.Windows.Forms.PictureBox();
                IllustrationPB.Image = CalriLio.PNGImageNamed.memorystick_error_128x128();
                IllustrationPB.Size = new Size(128, 128);
                IllustrationPB.Location = new Point(5, 120);
                IllustrationPB.Visible = true;

                this.Controls.Add(IllustrationPB);
                IllustrationPB.BringToFront();
            }
        }
        #endregion

        #region OKButton
        /// <summary>
        /// Opens ProgramSettingsForm first, then closes this form and releases its controls.
        /// </summary>
        private void OKButton_Pressed(object sender, EventArgs e)
        {
            Form programSettingsForm = new ProgramSettingsForm(mainMenuForm);
            programSettingsForm.Visible = true;
            programSettingsForm.Activate();
            DisposeAndClose();
        }
        #endregion

        #region Button Settings
        private void ButtonSettings()
        {
            // The OK button comes from the shared button factory with the localised OK text.
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm,this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new EventHandler(OKButton_Pressed);
        }
        #endregion
    }
}
