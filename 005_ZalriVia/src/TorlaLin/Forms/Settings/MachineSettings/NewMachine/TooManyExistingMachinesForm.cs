/*
 * Shows a notice screen that tells the user the limit on stored machines has been reached, with a
 * single Back button. The constructor first builds the designer layout, then stores the main menu
 * link, applies the standard window settings and finally creates the labels and the button, which
 * all read through that link. Pressing Back opens a new MachineSettingsForm and then tears this
 * form down through DisposeAndClose.
 */
using System;
using System.ComponentModel;
using System.Drawing; // Needed for creating graphic-images
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Timers;
using System.Windows.Forms;

using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using ZalriVia;
namespace TorlaLin.Forms.Settings.MachineSettings.NewMachine
{
    /// <summary>
    /// Unlike the other notice forms in this namespace, this one uses real Label controls instead
    /// of drawing its text onto Graphics_ZalriViaForm, and it calls InitializeComponent.
    /// </summary>
    public class TooManyExistingMachinesForm : ZalriViaForm
    {


        #region // Controls, Components, custom objects
        private PictureBoxButton BackButton;

        private Label FormTrackingLabel;
        private Label TooManyMachinesLabel;

        private System.ComponentModel.IContainer components = null;
        #endregion



        /// <summary>
        /// mainMenuForm must be assigned before SetStandardWindowSettings, LabelSettings and
        /// ButtonSettings run, because each of them reads layout values, strings or helpers through
        /// it.
        /// </summary>
        public TooManyExistingMachinesForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            #region standard code
            this.mainMenuForm = mainMenuFormIncoming;    // A link to the mainMenuForm is required to be in this code.
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            LabelSettings();
            ButtonSettings();
            #endregion
        }

        /// <summary>
        /// Places the tracking label at the form's Location plus the configured side and top
        /// offsets. It then stacks the message label under it at the same X. For example, with a
        /// tracking label at Y 5 that is 30 high and a gap of 20, the message label's Y is 5 + 30 +
        /// 20 = 55.
        /// </summary>
        private void LabelSettings()
        {
            // Show which tool and which mode we are at
            FormTrackingLabel = new Label();
            // The label is added to Controls before its properties are set, so it is already
            // parented when its font, position and text are applied.
            this.Controls.Add(FormTrackingLabel);
            FormTrackingLabel.Anchor = mainMenuForm.graphicParameters.FormTrackingLabelAnchorStylesGet;
            FormTrackingLabel.Enabled = mainMenuForm.graphicParameters.FormTrackingLabelEnabled;
            FormTrackingLabel.Font = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f);
            FormTrackingLabel.ForeColor = mainMenuForm.graphicParameters.FormTrackingLabelForeColor;
            FormTrackingLabel.Location = new System.Drawing.Point((Location.X +
                                                                    mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
            FormTrackingLabel.Visible = mainMenuForm.graphicParameters.FormTrackingLabelVisible;
            FormTrackingLabel.Size = new System.Drawing.Size(mainMenuForm.graphicParameters.FormTrackingLabelWidth,
                                                              mainMenuForm.graphicParameters.FormTrackingLabelHeight);
            // The tracking text is whatever GetModeCurrentMachine returns for the main menu at the
            // moment the form is built, and it is not refreshed afterwards.
            FormTrackingLabel.Text = mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm);
            // Copies the form's own background so the tracking label blends into the form instead
            // of using a configured color.
            FormTrackingLabel.BackColor = base.BackColor;

            TooManyMachinesLabel = new Label();
            this.Controls.Add(TooManyMachinesLabel);
            TooManyMachinesLabel.Anchor = mainMenuForm.graphicParameters.TellWhatToDoLabelAnchorStylesGet;
            TooManyMachinesLabel.BackColor = mainMenuForm.graphicParameters.TellWhatToDoLabelBackColor;
            TooManyMachinesLabel.Enabled = mainMenuForm.graphicParameters.TellWhatToDoLabelEnabled;
            TooManyMachinesLabel.Font = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f);
            TooManyMachinesLabel.ForeColor = mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor;
            TooManyMachinesLabel.Visible = mainMenuForm.graphicParameters.TellWhatToDoLabelVisible;
            TooManyMachinesLabel.Location = new System.Drawing.Point(FormTrackingLabel.Location.X,
                                                                       (FormTrackingLabel.Location.Y +
                                                                         FormTrackingLabel.Height +
                                                                           mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel));
            // The size is a fixed 350 by 200 and is not passed through AdjustToScreenSize, unlike
            // the font on the line above.
            TooManyMachinesLabel.Size = new System.Drawing.Size(350, 200);
            TooManyMachinesLabel.Text = mainMenuForm.allTextStrings.Machine_TooManyMachines;

        }// end of LabelSettings()

        /// <summary>
        /// The button is obtained from the shared button helper, and only the Pressed handler is
        /// attached here.
        /// </summary>
        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);


        }

        /// <summary>
        /// The settings form is made visible and activated before this form is disposed, so a
        /// window is already on screen when this one closes.
        /// </summary>
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            MachineSettingsForm SFMachineWizardExplanationForm = new MachineSettingsForm(mainMenuForm);
            SFMachineWizardExplanationForm.Visible = true;
            SFMachineWizardExplanationForm.Activate();

            DisposeAndClose();// Shared Method on ZalriViaForm
        }

        /// <summary>
        /// Disposes the three controls, detaches the Back handler, repeats the same disposal calls
        /// and then closes and disposes the form. The null checks test only for null, so the second
        /// group of calls reaches the same objects again. Removing the handler with a new delegate
        /// works because C# delegates compare equal when they have the same target and method.
        /// </summary>
        public override void DisposeAndClose()
        {

            if (BackButton != null) { BackButton.Dispose(); }
            if (FormTrackingLabel != null) { FormTrackingLabel.Dispose(); }
            if (TooManyMachinesLabel != null) { TooManyMachinesLabel.Dispose(); }

            if (BackButton != null) { BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed); }

            if (BackButton != null) { BackButton.Dispose(); }
            if (FormTrackingLabel != null) { FormTrackingLabel.Dispose(); }
            if (TooManyMachinesLabel != null) { TooManyMachinesLabel.Dispose(); }
            // Close comes before Dispose, so the form goes through its normal closing sequence
            // before its resources are released.
            this.Close();
            this.Dispose();
        }// end of DisposeAndClose()

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Nothing in this class assigns components, so this branch only runs if a designer
            // container is added later. The base class disposal still always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MaxNumberOfMachinesReachedForm
            // 

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "MaxNumberOfMachinesReachedForm";
            this.Text = "MaxNumberOfMachinesReachedForm";
            this.ResumeLayout(false);

        }
        #endregion

    }// end of Public Class TooManyExistingMachinesForm : ZalriViaForm







}// end of namespace
