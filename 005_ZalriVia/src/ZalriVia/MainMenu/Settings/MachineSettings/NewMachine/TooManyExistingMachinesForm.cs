/*
 * Shows a notice that the machine limit has been reached: a tracking label at the top, the message
 * label beneath it and a back button. The constructor builds the form, stores the main menu form,
 * applies the standard window settings and then builds the labels and the button. The labels and
 * button take their layout, colours and text from the main menu form. Pressing back opens a fresh
 * MachineSettingsForm and then tears this form down through DisposeAndClose.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.WindowsMobile.DirectX;
using Microsoft.WindowsMobile.DirectX.Direct3D;
using System.Xml.Serialization;
using System.IO.Ports;
using OpenNETCF.IO.Serial;

using AGAIIG;
using AGAIIG.Serialization;

using System.Data.SqlClient;

using CalriLio;

using ZalriVia.GraphicClasses;

using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.GraphicClasses.Assembly_Display_Classes;

namespace ZalriVia.MainMenu.Settings.MachineSettings.NewMachine
{
	internal class TooManyExistingMachinesForm : ZalriViaForm
	{
        private PictureBoxButton BackButton;
        private Label FormTrackingLabel;
        private Label TooManyMachinesLabel;
        private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// mainMenuForm must be assigned before SetStandardWindowSettings, LabelSettings and
		/// ButtonSettings run, because each of them dereferences it; InitializeComponent is the
		/// only step here that does not need it.
		/// </summary>
		internal TooManyExistingMachinesForm(MainMenuForm mainMenuFormIncoming)
		{
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			LabelSettings();
			ButtonSettings();
		}
        /// <summary>
        /// Both labels are created and added to Controls here. Their position, size, colours and
        /// visibility come from mainMenuForm.graphicParameters, so a layout change is made in those
        /// parameters rather than in this method.
        /// </summary>
        private void LabelSettings()
        {
            #region FormTrackingLabel
            FormTrackingLabel = new Label();
            this.Controls.Add(FormTrackingLabel);
            FormTrackingLabel.Anchor = mainMenuForm.graphicParameters.FormTrackingLabelAnchorStylesGet;
            FormTrackingLabel.Enabled = mainMenuForm.graphicParameters.FormTrackingLabelEnabled;
            FormTrackingLabel.Font = FontClass.Font_Regular_10f.AdjustToScreenSize();
            FormTrackingLabel.ForeColor = mainMenuForm.graphicParameters.FormTrackingLabelForeColor;
            // The label is offset from the form's own Location: a form at (0,0) with a side
            // distance of 10 and a top distance of 5 puts the label at (10,5).
            FormTrackingLabel.Location = new Point(((Control)this).Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, ((Control)this).Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
            FormTrackingLabel.Visible = mainMenuForm.graphicParameters.FormTrackingLabelVisible;
            FormTrackingLabel.Size = new Size(mainMenuForm.graphicParameters.FormTrackingLabelWidth, mainMenuForm.graphicParameters.FormTrackingLabelHeight);
            FormTrackingLabel.Text = mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm);
            // Taking the form's BackColor makes the label blend into the form instead of using a
            // parameter colour.
            FormTrackingLabel.BackColor = this.BackColor;
            #endregion FormTrackingLabel
            #region TooManyMachinesLabel
            TooManyMachinesLabel = new Label();
            this.Controls.Add(TooManyMachinesLabel);
            TooManyMachinesLabel.Anchor = mainMenuForm.graphicParameters.TellWhatToDoLabelAnchorStylesGet;
            TooManyMachinesLabel.BackColor = mainMenuForm.graphicParameters.TellWhatToDoLabelBackColor;
            TooManyMachinesLabel.Enabled = mainMenuForm.graphicParameters.TellWhatToDoLabelEnabled;
            TooManyMachinesLabel.Font = (FontClass.Font_Regular_20f).AdjustToScreenSize();
            TooManyMachinesLabel.ForeColor = mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor;
            TooManyMachinesLabel.Visible = mainMenuForm.graphicParameters.TellWhatToDoLabelVisible;
            // Stacks the message under the tracking label at the same X, with Y equal to the
            // tracking label's Y plus its height plus the configured gap. This must run after the
            // tracking label has its final location and size.
            TooManyMachinesLabel.Location = new Point(FormTrackingLabel.Location.X, FormTrackingLabel.Location.Y + FormTrackingLabel.Height + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel);
            // The message area is a fixed 350 by 200 and does not come from graphicParameters like
            // the other settings.
            TooManyMachinesLabel.Size = new Size(350, 200);
            TooManyMachinesLabel.Text = mainMenuForm.allTextStrings.Machine_TooManyMachines;
            #endregion TooManyMachinesLabel
        }
        /// <summary>
        /// The back button comes ready-made from buttonMet; only its Pressed handler is wired here.
        /// </summary>
        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // The settings form is created and shown before this form is disposed, so it is
            // already visible when this one closes.
            MachineSettingsForm machineSettingsFormTemporary = new MachineSettingsForm(mainMenuForm); machineSettingsFormTemporary.Visible = true; machineSettingsFormTemporary.Activate();
            DisposeAndClose();
        }
        /// <summary>
        /// Detaches the Pressed handler, releases the button and labels, then closes and disposes
        /// the form itself; nothing on the form may be used after this returns.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (BackButton != null) { BackButton.Dispose(); }
            if (FormTrackingLabel != null) { FormTrackingLabel.Dispose(); }
            if (TooManyMachinesLabel != null) { TooManyMachinesLabel.Dispose(); }
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (FormTrackingLabel != null) { FormTrackingLabel.Dispose(); }
            if (TooManyMachinesLabel != null) { TooManyMachinesLabel.Dispose(); }
            this.Close();
            this.Dispose();
        }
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
            ((Control)this).ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "MaxNumberOfMachinesReachedForm";
            this.Text = "MaxNumberOfMachinesReachedForm";
            this.ResumeLayout(false);
        }
	}
}
