/*
 * Asks the user whether to update the program from the office source or from USB, showing both
 * available versions. The caller gets DialogResult.Yes for the office choice and No for USB. Back
 * instead reopens the program settings form and closes this one without setting a result. The
 * constructor must fill mainMenuForm and both versions before AddControlsAndCreateObjects runs,
 * because drawing reads all three.
 */
namespace TorlaLin.Forms.Settings.ProgramUpdate {
    using ZalriVia;
    using TorlaLin.Controls;
    using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
    using TorlaLin.Forms;
    using TorlaLin.Forms.MainMenu;
    using TorlaLin.Forms.Settings.Hardware;
    using TorlaLin.Text;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class UpdateFromUSBOrZalriViaOfficeForm : ZalriViaForm {
        private PictureBoxButton BackButton;
        private PictureBoxButton YesButton;
        private PictureBoxButton NoButton;

        private IContainer components;
        private Version versionZalriViaOffice;
        private Version versionUSB;
        /// <summary>
        /// Both versions are dereferenced with ToString during drawing, so passing null for either
        /// makes construction throw.
        /// </summary>
        public UpdateFromUSBOrZalriViaOfficeForm(MainMenuForm mainMenuFormIncoming, Version versionZalriViaOffice, Version versionUSB) {
            InitializeComponent();
            base.mainMenuForm = mainMenuFormIncoming;
            this.versionZalriViaOffice = versionZalriViaOffice;
            this.versionUSB = versionUSB;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Everything drawn here is painted onto the form's shared Graphics surface rather than
        /// added as labels. The two text rows are placed at heights 40 and 80 before screen-size
        /// adjustment.
        /// </summary>
        public override void AddControlsAndCreateObjects() {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings((ZalriViaForm)(object)this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            // The first row shows both versions side by side, USB first and the office version
            // second, separated by a dash.
            base.Graphics_ZalriViaForm.DrawString("USB " + versionUSB.ToString() + "   -   " + AllTextStrings_NotNeedingTranslation.ZalriViaOffice + " " + versionZalriViaOffice.ToString(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(base.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40f, (float)mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, (float)mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
            Graphics g = base.Graphics_ZalriViaForm;
            Font font = SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f);
            Brush brush = new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor);
            RectangleF r = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 80f, (float)mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, (float)mainMenuForm.graphicParameters.PrepareUpdateLabelHeight));
            // Every "?" is stripped from the translated question, then the office name and a
            // single "?" are appended. This way the question ends with the office name whether or
            // not the translation already had a question mark.
            g.DrawString(mainMenuForm.allTextStrings.ProgramSettings_ReplaceWithNewVersionText.Replace("?", string.Empty) + " " + AllTextStrings_NotNeedingTranslation.ZalriViaOffice + "?", font, brush, r);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
            YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);
            YesButton.Pressed += YesButton_Pressed;
            // No stands for the USB choice, matching the DialogResult.No that its handler sets.
            NoButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this, "USB");
            NoButton.Pressed += NoButton_Pressed;
        }

        private void NoButton_Pressed(object sender, EventArgs e) {
            this.DialogResult = System.Windows.Forms.DialogResult.No;
            DisposeAndClose();
        }
        private void YesButton_Pressed(object sender, EventArgs e) {
            this.DialogResult = System.Windows.Forms.DialogResult.Yes;
            DisposeAndClose();
        }
        private void BackButton_Pressed(object sender, EventArgs e) {
            // The settings form is opened and activated before this form is closed, so a window
            // stays on screen the whole time.
            new Hardware.ProgramSettingsForm(this.mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Handlers are detached before the buttons are disposed so no Pressed event reaches this
        /// closing form. Each field is null-checked, so this method can also run on a form whose
        /// buttons were never created.
        /// </summary>
        public override void DisposeAndClose() {
            if (BackButton != null) {
                BackButton.Pressed -= BackButton_Pressed;
            }
            if (YesButton != null) {
                YesButton.Pressed -= YesButton_Pressed;
            }
            if (NoButton != null) {
                NoButton.Pressed -= NoButton_Pressed;
            }
            if (base.PictureBox_ZalriViaForm != null) {
                base.PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null) {
                BackButton.Dispose();
            }
            if (YesButton != null) {
                YesButton.Dispose();
            }
            if (NoButton != null) {
                NoButton.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// This only frees the designer container. The buttons and picture box are released in
        /// DisposeAndClose.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = $" UpdateFromUSBOrZalriViaOfficeForm";
            this.Text = $" UpdateFromUSBOrZalriViaOfficeForm";
            this.ResumeLayout(false);
        }
    }
}
