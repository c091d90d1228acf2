/*
 * Modal message window that draws its text with ErrorWindowText and offers Yes/No, OK or no
 * buttons. All three buttons are always created; the Buttons value only hides the unwanted ones.
 * Each button sets DialogResult, so a ShowDialog caller gets Yes, Cancel (from No) or OK. One
 * overload draws the text in a given colour. The plain overload also turns key presses into typed
 * text that replaces the message on screen.
 */
namespace TorlaLin.Forms
{
    using System;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;

    using ZalriVia;
    using ZalriVia.SensorService;
    using TorlaLin.Controls;
    using TorlaLin.DrawingClasses.GraphicClasses;
    using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
    using TorlaLin.Forms.MainMenu;

    public class MessageBoxDP : ZalriViaForm
    {
        #region Enums

        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum Buttons
        {
            YesAndNo, OK, None
        }

        #endregion

        #region Fields

        /// <summary>
        /// Chosen at construction and applied once in AddControlsAndCreateObjects by hiding
        /// buttons.
        /// </summary>
        private readonly Buttons buttons;

        private readonly Color colorToUseWithText;

        /// <summary>
        /// True only when the colour overload is used; each redraw checks it to pick the matching
        /// ErrorWindowText call. Otherwise it stays false and colorToUseWithText is never read.
        /// </summary>
        private readonly bool drawColorToUseWithText;

        private PictureBoxButton NoButton, OKButton;

        /// <summary>
        /// The text drawn on the window; after a key press it holds the typed Text instead of the
        /// original message.
        /// </summary>
        private string sToShow;

        private PictureBoxButton YesButton;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructors

        /// <summary>
        /// Text is cleared after the window is built, so typed characters start from an empty
        /// string. Only this overload subscribes to KeyPress.
        /// </summary>
        public MessageBoxDP(MainMenuForm mainMenuFormIncoming, string sToShow, Buttons buttons)
        {
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.sToShow = sToShow;
            this.buttons = buttons;
            this.AddControlsAndCreateObjects();
            this.Text = string.Empty;
            this.KeyPress += this.MessageBoxDP_KeyPress;
        }

        /// <summary>
        /// Same as the plain constructor, except the text is drawn in colorToUseWithText and key
        /// presses are not handled.
        /// </summary>
        public MessageBoxDP(
            MainMenuForm mainMenuFormIncoming,
            string sToShow,
            Buttons buttons,
            Color colorToUseWithText)
        {
            this.InitializeComponent();
            this.drawColorToUseWithText = true;
            this.colorToUseWithText = colorToUseWithText;
            this.mainMenuForm = mainMenuFormIncoming;
            this.sToShow = sToShow;
            this.buttons = buttons;
            this.AddControlsAndCreateObjects();
        }

        #endregion

        /// <summary>
        /// Appends each typed character to Text and shows Text in place of the original message.
        /// For example, after typing "ab", sToShow is "ab". The redraw starts from the background
        /// so the old text is covered before the new one is written.
        /// </summary>
        private void MessageBoxDP_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.Text += e.KeyChar.ToString();
            this.sToShow = this.Text;

            this.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);
            if (this.drawColorToUseWithText)
            {
                this.mainMenuForm.gmc.drawStringMet.ErrorWindowText(
                    this.sToShow,
                    this.Graphics_ZalriViaForm,
                    this.mainMenuForm,
                    this.colorToUseWithText);
            }
            else
            {
                this.mainMenuForm.gmc.drawStringMet.ErrorWindowText(
                    this.sToShow,
                    this.Graphics_ZalriViaForm,
                    this.mainMenuForm);
            }

            this.PictureBox_ZalriViaForm.Refresh();
        }

        #region Methods

        /// <summary>
        /// Draws the message, then creates all three buttons and hides some by mode. OK hides Yes
        /// and No, YesAndNo hides OK, and None hides all three, leaving no button that sets a
        /// DialogResult.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            if (this.drawColorToUseWithText)
            {
                this.mainMenuForm.gmc.drawStringMet.ErrorWindowText(
                    this.sToShow,
                    this.Graphics_ZalriViaForm,
                    this.mainMenuForm,
                    this.colorToUseWithText);
            }
            else
            {
                this.mainMenuForm.gmc.drawStringMet.ErrorWindowText(
                    this.sToShow,
                    this.Graphics_ZalriViaForm,
                    this.mainMenuForm);
            }
            this.PictureBox_ZalriViaForm.Refresh();

            this.YesButton = this.mainMenuForm.gmc.buttonMet.GetYesButton(this.mainMenuForm, this);
            this.NoButton = this.mainMenuForm.gmc.buttonMet.GetNoButton(this.mainMenuForm, this);
            this.YesButton.Pressed += this.YesButton_Pressed;
            this.NoButton.Pressed += this.NoButton_Pressed;
            this.OKButton = this.mainMenuForm.gmc.buttonMet.GetOKButton(
                this.mainMenuForm,
                this,
                this.mainMenuForm.allTextStrings.Navigation_OK);
            this.OKButton.Pressed += this.OKButton_Pressed;
            switch (this.buttons)
            {
                case Buttons.OK:
                    this.YesButton.Visible = false;
                    this.NoButton.Visible = false;
                    break;
                case Buttons.YesAndNo:
                    this.OKButton.Visible = false;
                    break;
                case Buttons.None:
                    this.OKButton.Visible = false;
                    this.YesButton.Visible = false;
                    this.NoButton.Visible = false;
                    break;
            }
        }

        private void OKButton_Pressed(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// No maps to Cancel, not DialogResult.No, so callers that compare the result with Yes
        /// treat it as a refusal.
        /// </summary>
        private void NoButton_Pressed(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void YesButton_Pressed(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
        }

        /// <summary>
        /// Detaches and disposes all three buttons whatever the Buttons mode, since every mode
        /// creates them.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            this.YesButton.Pressed -= this.YesButton_Pressed;
            this.NoButton.Pressed -= this.NoButton_Pressed;
            this.OKButton.Pressed -= this.OKButton_Pressed;

            UseFulDisposeMethods.Dispose(this.YesButton);
            UseFulDisposeMethods.Dispose(this.NoButton);
            UseFulDisposeMethods.Dispose(this.OKButton);

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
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
            // FirstPointTrenchBottomForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "FirstPointTrenchBottomForm";
            this.Text = "FirstPointTrenchBottomForm";
            this.ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}
