/*
 * Shows one read-only value under a heading and returns to the form that opened it when the back
 * button is pressed. The constructor stores the incoming strings and forms and applies the
 * standard window settings. It then wires the back button, builds an off-screen bitmap sized from
 * the main menu's graphic parameters, draws the value into it and shows it in a picture box. The
 * heading is drawn straight onto the base form's graphics rather than placed as a control. On
 * back, the calling form is shown and enabled again before this form releases its drawing objects
 * and closes.
 */
using ZalriVia;
using ZalriVia.Common.Utilities;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TorlaLin.Forms.Calculators
{
    public class ShowInfoForm : ZalriViaForm
    {
        /// <summary>
        /// TextGraphics draws into TextBitmap, which TextPictureBox displays. All three are created
        /// once in the constructor and reused by every redraw.
        /// </summary>
        private Graphics TextGraphics;
        private Bitmap TextBitmap;

        private int iCalculatorTextBoxDistanceFromPanelSide;
        private Brush TextBrush;
        private Color TextBackGroundColor;
        private PictureBox TextPictureBox;
        private Font TextFont;
        private Brush ChosenTextBrush;

        private Brush TextDisplayedNotWrittenBrush;

        private Brush ChosenBackGroundBrush;

        private PictureBoxButton BackButton;
        /// <summary>
        /// Shown, activated and enabled again when back is pressed; this form never closes it.
        /// </summary>
        private ZalriViaForm callingForm;
        private string sHeading;
        private string sValue;
        private System.ComponentModel.IContainer components;

        public ShowInfoForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm callingFormIncoming, string sHeadingIncoming ,string sValueIncoming)
        {
            InitializeComponent();

            // Must be assigned before the lines below read graphicParameters and gmc from it.
            mainMenuForm = mainMenuFormIncoming;
            sValue = sValueIncoming;
            sHeading = sHeadingIncoming;
            callingForm = callingFormIncoming;

            iCalculatorTextBoxDistanceFromPanelSide = mainMenuForm.graphicParameters.CalculatorButtonDistanceFromSide;

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // Relies on mainMenuForm already being set, because the back button comes from its
            // button helpers.
            ButtonSettings();

            //TEXTBOX
            Size region = new Size(640 - mainMenuForm.graphicParameters.CalculatorPanelDistanceFromSide, mainMenuForm.graphicParameters.CalculatorTextBoxHeight);
            // Width is 640 minus the panel side distance, so a distance of 20 gives a 620-pixel
            // bitmap. Unlike the fonts, these sizes are not passed through AdjustToScreenSize.
            this.TextBitmap = new Bitmap(region.Width, region.Height);
            this.TextGraphics = Graphics.FromImage(TextBitmap);

            TextPictureBox = new PictureBox();
            this.Controls.Add(this.TextPictureBox);
            TextPictureBox.Size = TextBitmap.Size;

            // Stacks the box below the tracking label: its top offset, plus its height, plus the
            // panel gap. The left edge stays fixed at 10.
            TextPictureBox.Location = new Point(10, mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.CalculatorPanelDistanceFromFormTrackingLabel);

            TextFont = FontClass.Font_Regular_40f.AdjustToScreenSize();
            TextBrush = new SolidBrush(mainMenuForm.graphicParameters.CalculatorTextBoxForeColor);
            // The heading drawn below also uses this color for its brush.
            TextBackGroundColor = mainMenuForm.graphicParameters.CalculatorTextBoxBackColor;
            ChosenTextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
            TextDisplayedNotWrittenBrush = new SolidBrush(Color.FromArgb(162, 162, 162));
            ChosenBackGroundBrush = new SolidBrush(ColorDP.ZalriViaGreen);

            //Heading label
            Graphics_ZalriViaForm.DrawString(sHeadingIncoming, FontClass.Font_Regular_30f.AdjustToScreenSize(), new SolidBrush(TextBackGroundColor),
                new RectangleF(10, 100, 300, 500).AdjustToScreenSize());

            // Runs after the font, brush and background color are set, since DrawTextLabel reads
            // all three.
            DrawTextLabel();
            this.BringToFront();
            TextPictureBox.BringToFront();
        }

        private void DrawTextLabel()
        {
            // Clearing first makes each call repaint from scratch instead of drawing over the
            // earlier text.
            TextGraphics.Clear(TextBackGroundColor);//Fill background
            TextGraphics.DrawString(sValue, TextFont, TextBrush, 1, 1);
            // Reassigning the same bitmap hands the redrawn content to the picture box.
            TextPictureBox.Image = TextBitmap;
        }

        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new System.EventHandler(BackButton_Pressed);
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // This form is disabled before the caller is made visible and activated, so input
            // moves to the calling form.
            this.Enabled = false;
            callingForm.Visible = true;
            callingForm.Activate();
            callingForm.Enabled = true;

            this.DisposeAndClose();
        }
        /// <summary>
        /// Every release is guarded by a null check. The handler is removed from the back button,
        /// and the form itself is handed to CloseAndDispose only at the very end.
        /// </summary>
        public override void DisposeAndClose()
        {

                if (this.TextGraphics != null)
                {
                    this.TextGraphics.Dispose();
                }
                if (this.TextBitmap != null)
                {
                    this.TextBitmap.Dispose();
                }
                if (this.TextBrush != null)
                {
                    this.TextBrush.Dispose();
                }
                if (this.TextPictureBox != null)
                {
                    this.TextPictureBox.Dispose();
                }
                if (this.ChosenTextBrush != null)
                {
                    this.ChosenTextBrush.Dispose();
                }
                if (this.TextDisplayedNotWrittenBrush != null)
                {
                    this.TextDisplayedNotWrittenBrush.Dispose();
                }

            if (this.ChosenBackGroundBrush != null)
            {
                this.ChosenBackGroundBrush.Dispose();
                }
            if (BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                // Removal with a new delegate works because delegate equality compares target and
                // method, so it matches the handler added in ButtonSettings.
                this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            }

            //MANAGED RESOURCES
            if (this.TextGraphics != null)
            {
                this.TextGraphics.Dispose();
            }
            if (this.TextBitmap != null)
            {
                this.TextBitmap.Dispose();
            }
            if (this.TextBrush != null)
            {
                this.TextBrush.Dispose();
            }
            if (this.TextPictureBox != null)
            {
                this.TextPictureBox.Dispose();
            }
            if (this.ChosenTextBrush != null)
            {
                this.ChosenTextBrush.Dispose();
            }
            if (this.TextDisplayedNotWrittenBrush != null)
            {
                this.TextDisplayedNotWrittenBrush.Dispose();
            }

            if (this.ChosenBackGroundBrush != null)
            {
                this.ChosenBackGroundBrush.Dispose();
            }
            if (BackButton != null)
            {
                this.BackButton.Dispose();
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            // Runs last, after the form's own graphics objects and controls have been released.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);

        }
        /// <summary>
        /// The designer container is released only on explicit disposal; the base form handles the
        /// rest.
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
        /// Sets DPI-based autoscaling on a 638 by 455 client area, with layout suspended while the
        /// properties are applied.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "CalculatorForm";
            this.Text = "CalculatorForm";
            this.ResumeLayout(false);
        }
    }
}
