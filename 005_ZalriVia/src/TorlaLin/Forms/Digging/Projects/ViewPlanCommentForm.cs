/*
 * Shows a plan's comment subject and body in read-only text controls with a Next button, and
 * reports DialogResult.OK when Next is pressed. AddControlsAndCreateObjects creates the button
 * first, then draws the mode label, then lays out the subject and the body beneath it. On an
 * OutOfMemoryException it frees the picture box and button, forces a garbage collection and tries
 * once more. DisposeAndClose releases the picture box, both text controls and the button before
 * closing the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

using ZalriVia.Business.Entities;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings;
using ZalriVia;

namespace TorlaLin.Forms.Digging.Projects
{
    public class ViewPlanCommentForm : ZalriViaForm
    {
        #region private variables
        private PictureBoxButton NextButton;
        private TorlaLin.Controls.LabelDPText labelDPBody;
        private TorlaLin.Controls.LabelDPText labelDPSubject;
        private ClassDefinitions.PlanClass planClass;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// True only while the single retry after an OutOfMemoryException runs; a second failure
        /// inside that retry is rethrown instead of being retried again.
        /// </summary>
        private bool retryingAfterOutOfMemory;
        #endregion

        #region constructor
        public ViewPlanCommentForm(MainMenuForm mainMenuFormIncoming, ClassDefinitions.PlanClass planClass)
        {
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;
            this.planClass = planClass;

            AddControlsAndCreateObjects();
        }
        #endregion

        #region function - addControlsAndCreateObjects
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                // ButtonSettings must run before the body is laid out, because the body's height
                // is taken from NextButton.Location.Y.
                this.ButtonSettings();
                this.LabelSettings();

                labelDPSubject = new TorlaLin.Controls.LabelDPText(this);
                labelDPSubject.Text = this.planClass.Comment.Subject;
                labelDPSubject.Font = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_26f);
                labelDPSubject.Location = new Point(ZalriVia.SizeAndLocationClass.AdjustToScreenSize(10), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(40));
                labelDPSubject.Size = new Size(Width - ZalriVia.SizeAndLocationClass.AdjustToScreenSize(20), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(40));
                labelDPSubject.ScrollBars = ScrollBars.None;
                labelDPSubject.ReadOnly = true;
                labelDPSubject.BringToFront();
                labelDPSubject.SelectionStart = 0;
                labelDPSubject.SelectionLength = 0;

                labelDPBody = new TorlaLin.Controls.LabelDPText(this);
                labelDPBody.Text = this.planClass.Comment.Body;
                labelDPBody.Font = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f);
                // The body starts 5 units under the subject; if AdjustToScreenSize returned its
                // input unchanged, subject Y 40 plus height 40 plus 5 gives body Y 85.
                labelDPBody.Location = new Point(ZalriVia.SizeAndLocationClass.AdjustToScreenSize(10), labelDPSubject.Location.Y + labelDPSubject.Height + ZalriVia.SizeAndLocationClass.AdjustToScreenSize(5));
                // Both controls are the form width minus 20, leaving 10 on each side; the body's
                // height is the Next button's Y minus 120, so unscaled, with Y 85, its bottom sits
                // 35 units above the button's top.
                labelDPBody.Size = new Size(Width - ZalriVia.SizeAndLocationClass.AdjustToScreenSize(20), NextButton.Location.Y - ZalriVia.SizeAndLocationClass.AdjustToScreenSize(120));
                // Only the body can get a vertical scroll bar, chosen by
                // GetVerticalScrollBarsIfNeeded after its text, font and size are set; the subject
                // has none.
                labelDPBody.ScrollBars = ZalriVia.SizeAndLocationClass.GetVerticalScrollBarsIfNeeded(labelDPBody);
                labelDPBody.ReadOnly = true;
                labelDPBody.BringToFront();
                labelDPBody.SelectionStart = 0;
                labelDPBody.SelectionLength = 0;
            }
            catch (OutOfMemoryException)
            {
                if (this.retryingAfterOutOfMemory) { throw; }
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                // The picture box and Next button are disposed before GC.Collect and
                // WaitForPendingFinalizers so their resources can be reclaimed before the retry
                // builds a new button.
                PictureBox_ZalriViaForm.Dispose();
                if (this.NextButton != null) { this.NextButton.Dispose(); }

                GC.Collect();
                GC.WaitForPendingFinalizers();

                this.retryingAfterOutOfMemory = true;
                // The finally resets the flag whether the retry succeeds or throws, so a later
                // call starts with a fresh retry allowance.
                try { AddControlsAndCreateObjects(); }
                finally { this.retryingAfterOutOfMemory = false; }
            }
        }
        #endregion

        #region function dispose and close
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

            ZalriVia.UseFulDisposeMethods.Dispose(this.labelDPBody);
            ZalriVia.UseFulDisposeMethods.Dispose(this.labelDPSubject);

            if (NextButton != null) { NextButton.Dispose(); }
            if (NextButton != null) { NextButton.Pressed -= new EventHandler(NextButton_Pressed); }

            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

        #region label setting
        private void LabelSettings()
        {
            // The mode text is drawn at the form's location offset by
            // FormTrackingLabelDistanceFromSide and FormTrackingLabelDistanceFromTop from
            // graphicParameters.
            Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
        }
        #endregion

        #region button setting
        private void ButtonSettings()
        {
            this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(this.mainMenuForm, this);
            this.NextButton.Pressed += new EventHandler(NextButton_Pressed);
        }
        #endregion

        #region function next button
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it and returns OK to the
            // caller; nothing else is done here.
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        /// <summary>
        /// components is not assigned in InitializeComponent, so the null check keeps this from
        /// failing; base.Dispose runs in every case.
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
            this.Name = "MessageForm";
            this.Text = "MessageForm";
            this.ResumeLayout(false);
        }
    }
}
