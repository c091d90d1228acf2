/*
 * Shows a message form during excavator import that tells the user either that the excavator
 * already exists or that there are too many machines, with one OK button. The two-argument
 * constructor selects the first message. The three-argument constructor sets
 * bNumberOfExcavatorsFull to true whatever bool is passed, which selects the second message.
 * AddControlsAndCreateObjects applies the window settings, creates the OK button and draws the
 * text onto Graphics_ZalriViaForm. OK brings back and re-enables the PreviousForm given to the
 * constructor, then disposes and closes this form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.ImportExcavator
{
    class ExcavatorExistsForm : ZalriViaForm
    {
        #region Private variables

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ExcavatorExistsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ExcavatorExistsForm";
            this.Text = "ExcavatorExistsForm";
            this.ResumeLayout(false);

        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;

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

        #endregion

        private PictureBoxButton OKButton;
        private ZalriViaForm PreviousForm;
        /// <summary>
        /// When true, LabelSettings draws Machine_TooManyMachines; otherwise it draws
        /// ImportExcavator_ExcavatorExists.
        /// </summary>
        private bool bNumberOfExcavatorsFull;

        #endregion

        #region Constructor

        internal ExcavatorExistsForm(ZalriViaForm PreviousFormIncoming, MainMenuForm mainMenuFormIncoming)
        {
            mainMenuForm = mainMenuFormIncoming;
            PreviousForm = PreviousFormIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// bDummyBool is not read; calling this overload is what selects the too-many-machines
        /// message.
        /// </summary>
        internal ExcavatorExistsForm(ZalriViaForm PreviousFormIncoming, MainMenuForm mainMenuFormIncoming, bool bDummyBool)
        {
            mainMenuForm = mainMenuFormIncoming;
            PreviousForm = PreviousFormIncoming;
            bNumberOfExcavatorsFull = true;
            AddControlsAndCreateObjects();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Window settings must be applied before LabelSettings, which draws onto
        /// Graphics_ZalriViaForm.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            // On OutOfMemoryException it shows the current managed memory total, disposes the
            // drawing picture box, forces a collection and waits for finalizers, then calls itself
            // again; each further failure repeats this cycle.
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
            }
            catch (OutOfMemoryException Ex)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                this.PictureBox_ZalriViaForm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Ex.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// The Pressed handler is unhooked after the OK button is disposed; CloseAndDispose then
        /// closes this form.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (OKButton != null) OKButton.Dispose();
            if (OKButton != null) OKButton.Pressed -= OKButton_Pressed;
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (OKButton != null) OKButton.Dispose();
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void LabelSettings()
        {
            // Both messages are drawn in the same rectangle: below the form-tracking label's top
            // offset and height plus 60 plus the label gap, then scaled by AdjustToScreenSize.
            if (bNumberOfExcavatorsFull)
            {
                Graphics_ZalriViaForm.DrawString
                (mainMenuForm.allTextStrings.Machine_TooManyMachines,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60 + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
            }
            else
            {
                Graphics_ZalriViaForm.DrawString
                (mainMenuForm.allTextStrings.ImportExcavator_ExcavatorExists,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60 + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
            }
        }

        private void ButtonSettings()
        {
            // The button caption comes from Navigation_OK, and OKButton_Pressed is hooked right
            // after the button is created.
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += OKButton_Pressed;
        }

        #endregion

        #region Event Handlers

        private void OKButton_Pressed(object sender, EventArgs e)
        {
            // Enabled is set back to true so the previous form accepts input again once
            // DisposeAndClose has closed this one.
            PreviousForm.Activate();
            PreviousForm.Visible = true;
            PreviousForm.Enabled = true;
            DisposeAndClose();
        }

        #endregion
    }
}
