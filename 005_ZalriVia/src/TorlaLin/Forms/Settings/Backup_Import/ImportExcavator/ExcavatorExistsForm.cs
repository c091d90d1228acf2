/*
 * Shows a notice that the excavator being imported already exists or, when built with the
 * three-argument constructor, that no more machines fit. The chosen message is drawn once onto the
 * form's graphics during AddControlsAndCreateObjects, so the flag that picks it must be set before
 * that call, which both constructors do. The form keeps the screen that opened it; OK reactivates,
 * shows and enables that screen, then closes this one through DisposeAndClose.
 */
namespace TorlaLin.Forms.Settings.Backup_Import.ImportExcavator
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using ZalriVia;
    using TorlaLin.Controls;
    using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
    using TorlaLin.Forms.MainMenu;

    public class ExcavatorExistsForm : TorlaLin.Forms.ZalriViaForm
    {
        private PictureBoxButton OKButton;
        /// <summary>
        /// Screen to return to on OK; this form only reactivates it and never disposes it.
        /// </summary>
        private ZalriViaForm PreviousForm;
        /// <summary>
        /// False draws the already-exists message; true draws the too-many-machines message.
        /// </summary>
        private bool bNumberOfExcavatorsFull = false;

        private System.ComponentModel.IContainer components = null;

        public ExcavatorExistsForm(ZalriViaForm PreviousFormIncoming, MainMenuForm mainMenuFormIncoming)
        {
            mainMenuForm = mainMenuFormIncoming;
            PreviousForm = PreviousFormIncoming;
            
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// The value of bDummyBool is never read; choosing this overload alone sets the full flag
        /// to true.
        /// </summary>
        public ExcavatorExistsForm(ZalriViaForm PreviousFormIncoming, MainMenuForm mainMenuFormIncoming, bool bDummyBool)
        {
            this.mainMenuForm = mainMenuFormIncoming;
            this.PreviousForm = PreviousFormIncoming;
            // Must precede AddControlsAndCreateObjects, because LabelSettings reads the flag
            // there.
            bNumberOfExcavatorsFull = true;

            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                // The button is created before the text is drawn.
                ButtonSettings();
                LabelSettings();
            }
            catch (System.OutOfMemoryException Ex)
            {
                // Reports memory use, disposes the form picture box, forces a collection and waits
                // for finalizers, then reruns the method, which creates a new OK button and
                // redraws the text.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());

                PictureBox_ZalriViaForm.Dispose();

                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();

                Ex.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Disposes the picture box and OK button, detaches the Pressed handler, then closes the
        /// form via UseFulDisposeMethods.CloseAndDispose; null checks cover a form whose setup
        /// stopped early.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (OKButton != null) { OKButton.Dispose(); }

            if (OKButton != null) { OKButton.Pressed -= new EventHandler(OKButton_Pressed); }

            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (OKButton != null) { OKButton.Dispose(); }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void LabelSettings()
        {
            // Both branches use the same font, colour and rectangle and differ only in the text.
            // The top edge before screen adjustment is FormTrackingLabelHeight +
            // FormTrackingLabelDistanceFromTop + 60 +
            // TellWhatToDoLabelDistanceFromFormTrackingLabel; with 30, 10 and 20 it is 30 + 10 +
            // 60 + 20 = 120.
            if (this.bNumberOfExcavatorsFull)
            {
                Graphics_ZalriViaForm.DrawString(
                this.mainMenuForm.allTextStrings.Machine_TooManyMachines,
                ZalriVia.SizeAndLocationClass.AdjustToScreenSize(
                    TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_20f),
                    new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                    SizeAndLocationClass.AdjustToScreenSize(
                        new RectangleF(
                            mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                            mainMenuForm.graphicParameters.FormTrackingLabelHeight + 
                            mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 
                            60 +
                            mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                            mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                            mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
            }
            else
            {
                Graphics_ZalriViaForm.DrawString(
                    this.mainMenuForm.allTextStrings.ImportExcavator_ExcavatorExists,
                    ZalriVia.SizeAndLocationClass.AdjustToScreenSize(
                        TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_20f),
                        new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                        SizeAndLocationClass.AdjustToScreenSize(
                            new RectangleF(
                                mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                mainMenuForm.graphicParameters.FormTrackingLabelHeight +
                                mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop +
                                60 +
                                mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                                mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                                mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
            }
        }

        private void ButtonSettings()
        {
            // The button caption comes from Navigation_OK.
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new EventHandler(OKButton_Pressed);
        }

        private void OKButton_Pressed(object sender, EventArgs e)
        {
            // The previous screen is activated, made visible and enabled before this form is
            // disposed, so the user has a screen to return to.
            PreviousForm.Activate();
            PreviousForm.Visible = true;
            PreviousForm.Enabled = true;
            DisposeAndClose();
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

        /// <summary>
        /// Designer layout of 638 by 455 at a 96 DPI base, with DPI auto-scaling.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ExcavatorExistsForm";
            this.Text = "ExcavatorExistsForm";
            this.ResumeLayout(false);
        }
    }
}
