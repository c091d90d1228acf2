/*
 * Shows a yes/no prompt with a caller-supplied description. The constructor applies the shared
 * window settings, gets a yes button and a no button from the main menu's button helper, hooks
 * their Pressed events and draws the description. Each button only sets DialogResult, so a caller
 * using ShowDialog gets DialogResult.Yes or DialogResult.No back and the dialog closes.
 */
using System;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.Forms.MainMenu
{
    public class YesOrNoForm : TorlaLin.Forms.ZalriViaForm
    {
        /// <summary>
        /// Readonly, so these are assigned only in the constructor; each press handler sets this
        /// form's result.
        /// </summary>
        private readonly PictureBoxButton _yesButton;
        private readonly PictureBoxButton _noButton;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public YesOrNoForm(MainMenuForm mainMenuForm, string description) : base()
        {
            InitializeComponent();
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // If the button is already among this form's controls it is shown and raised above
            // other controls; otherwise a new one is requested below.
            if (this.Controls.Contains(_yesButton))
            {
                _yesButton.Visible = true;
                _yesButton.BringToFront();
            }
            else
            {
                // The helper receives this form as well as the main menu form, and the Pressed
                // subscription is what connects the button to the Yes result.
                _yesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);
                _yesButton.Pressed += this.YesButton_Pressed;
            }

            if (this.Controls.Contains(_noButton))
            {
                _noButton.Visible = true;
                _noButton.BringToFront();
            }
            else
            {
                _noButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this);
                _noButton.Pressed += this.NoButton_Pressed;
            }

            // The description is drawn with a screen-scaled 20pt regular font, at the main menu's
            // side offset and a fixed vertical offset of 80.
            Graphics_ZalriViaForm.DrawString(description, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 80);
        }

        private void NoButton_Pressed(object sender, EventArgs e)
        {
            // On a form shown with ShowDialog, setting DialogResult closes it and returns this
            // value to the caller.
            this.DialogResult = DialogResult.No;
        }

        private void YesButton_Pressed(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        /// <param name="disposing">Whether to dispose.</param>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer container only during explicit disposal, not during finalization.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Needed method for Form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Text = "YesOrNoForm";
        }

        #endregion
    }
}
