/*
 * Shows a two-page explanation of slope, one page with a triangle picture and text about slope as
 * a percent and one with an angle picture and text about slope as an angle. The constructor stores
 * the main menu and the previous form, applies the standard window settings and then builds the
 * content: it loads both pictures, selects the first page, creates the buttons and copies the
 * form's drawing bitmap as a plain background before anything is painted. DrawText repaints the
 * whole surface from that copy each time it runs, using the current page to choose both the
 * picture and the text. The Up and Down handlers each switch to the other page and redraw. The
 * Back handler hands focus back to the previous form and releases this window's resources.
 */
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.DetailWindows
{
    using System.Windows.Forms;
    using System.Drawing;
    using ZalriVia.GraphicClasses;
    using ZalriVia.GraphicClasses.NewGraphicClasses;
    using System;

    /// <summary>
    /// Detail window explaining slope given as percent or angle.
    /// </summary>
    internal class SlopeDetails : ZalriViaForm
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Current page: DrawText reads it to choose the picture, the page counter and the text,
        /// and the Up and Down handlers switch it.
        /// </summary>
        private MessageToDisplay messageToDisplayEnum;

        private PictureBoxButton UpButton;
        private PictureBoxButton DownButton;
        private PictureBoxButton BackButton;

        /// <summary>
        /// Picture for the first (percent) page; this form owns it and disposes it in
        /// DisposeAndClose.
        /// </summary>
        private Bitmap PercentBitmap;
        /// <summary>
        /// Picture for the second (angle) page, owned and disposed the same way as PercentBitmap.
        /// </summary>
        private Bitmap AngleBitmap;

        private Font TextFont;
        private Brush TextBrush;
        /// <summary>
        /// Copy of the form's drawing bitmap taken before any page is drawn; every redraw starts
        /// from it, so text from the page shown before does not remain.
        /// </summary>
        private Bitmap ConstantBackGroundToDrawOn;

        private enum MessageToDisplay
        {
            FirstMessage,
            SecondMessage
        }

        private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
        /// <summary>
        /// Form that opened this window; it is re-enabled and activated when Back is pressed.
        /// </summary>
        private ZalriViaForm previousFOrm;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be
        /// disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose; on the finalizer path
            // (disposing false) managed objects are left alone, as the standard dispose pattern
            // requires.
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
            // SlopeDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "SlopeDetails";
            this.Text = "SlopeDetails";
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="SlopeDetails" /> class.
        /// </summary>
        /// <param name="mainMenuFormIncoming">The main menu form.</param>
        /// <param name="topLevelDiggingModeIncoming">The top level digging mode.</param>
        /// <param name="prevIncoming">The previous form.</param>
        internal SlopeDetails(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeIncoming, ZalriViaForm prevIncoming)
        {
            // Runs first so that the designer size (638 by 455) and DPI scaling are in place
            // before the standard settings and the content are applied.
            InitializeComponent();
            // mainMenuForm has to be set before the next two calls, because both reach the shared
            // gmc helpers through it.
            this.mainMenuForm = mainMenuFormIncoming;
            this.previousFOrm = prevIncoming;
            this.topLevelDiggingModeEnum = topLevelDiggingModeIncoming;
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.AddControlsAndCreateObjects();
        }

        private void SetFontsPensAndBrushes()
        {
            // The font is a shared FontClass instance and is not disposed here; only the brush
            // created on the next line belongs to this form.
            TextFont = FontClass.Font_Regular_30f;
            TextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
        }

        /// <summary>
        /// Adds the controls and create objects.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // Both pictures are loaded up front, so switching pages only redraws and never
                // loads anything again.
                this.PercentBitmap = CalriLio.PNGImageNamed.Triangle_540x395();
                this.AngleBitmap = CalriLio.PNGImageNamed.Triangle_Wangle_540x395();
                // The window opens on the first page.
                this.messageToDisplayEnum = MessageToDisplay.FirstMessage;
                this.SetFontsPensAndBrushes();
                this.ButtonSettings();
                this.LabelSettings();
                // The copy is taken after the buttons are set up but before DrawText draws any
                // page, so it holds only the background.
                this.ConstantBackGroundToDrawOn = (Bitmap)this.Bitmap_ZalriViaForm.Clone();

                this.DrawText();
            }
            catch (OutOfMemoryException e)
            {
                // Reports the failure and the current managed heap size, forces a full collection,
                // waits for pending finalizers and then runs the whole method again from its first
                // step.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                e.ToString();
                this.AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Buttons the settings.
        /// </summary>
        private void ButtonSettings()
        {
            // The buttons come from the shared button factory and are placed on this form; each
            // Pressed event is hooked here and unhooked in DisposeAndClose.
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += this.BackButton_Pressed;

            this.UpButton = this.mainMenuForm.gmc.buttonMet.GetRegularUpButton(this.mainMenuForm, this);
            this.UpButton.Pressed += this.UpButton_Pressed;
            this.UpButton.BringToFront();

            this.DownButton = this.mainMenuForm.gmc.buttonMet.GetRegularDownButton(this.mainMenuForm, this);
            this.DownButton.Pressed += this.DownButton_Pressed;
            this.DownButton.BringToFront();
            // Both page buttons start hidden, so the window opens on page one with no page buttons
            // showing.
            this.UpButton.Visible = false;
            this.DownButton.Visible = false;
        }

        /// <summary>
        /// Releases the buttons, the picture box, both pictures, the brush and the background copy,
        /// detaches the three Pressed handlers, and then lets CloseAndDispose close the form.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.UpButton != null)
            {
                this.UpButton.Dispose();
            }
            if (this.DownButton != null)
            {
                this.DownButton.Dispose();
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.PercentBitmap != null)
            {
                this.PercentBitmap.Dispose();
            }
            if (this.AngleBitmap != null)
            {
                this.AngleBitmap.Dispose();
            }
            if (this.TextBrush != null)
            {
                this.TextBrush.Dispose();
            }
            if (this.ConstantBackGroundToDrawOn != null)
            {
                this.ConstantBackGroundToDrawOn.Dispose();
            }
            // Detaching the handlers means the released buttons keep no reference back to this
            // form.
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= this.BackButton_Pressed;
            }
            if (this.UpButton != null)
            {
                this.UpButton.Pressed -= this.UpButton_Pressed;
            }
            if (this.DownButton != null)
            {
                this.DownButton.Pressed -= this.DownButton_Pressed;
            }
            if (this.UpButton != null)
            {
                this.UpButton.Dispose();
            }
            if (this.DownButton != null)
            {
                this.DownButton.Dispose();
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.PercentBitmap != null)
            {
                this.PercentBitmap.Dispose();
            }
            if (this.AngleBitmap != null)
            {
                this.AngleBitmap.Dispose();
            }
            if (this.TextBrush != null)
            {
                this.TextBrush.Dispose();
            }
            if (this.ConstantBackGroundToDrawOn != null)
            {
                this.ConstantBackGroundToDrawOn.Dispose();
            }

            // Closing comes last, after everything this form owns has been released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Handles the Pressed event of the BackButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // This window is disabled first so that it takes no more presses while control goes
            // back to the previous form, and it is torn down only after that form has been
            // activated.
            this.Enabled = false;
            this.previousFOrm.Enabled = true;
            this.previousFOrm.Activate();
            this.DisposeAndClose();
        }

        // private void BackButton_Pressed(object sender, System.EventArgs e)

        /// <summary>
        /// Handles the Pressed event of the UpButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void UpButton_Pressed(object sender, EventArgs e)
        {
            // With only two pages, either state moves to the other one, so Up and Down do the same
            // thing: FirstMessage becomes SecondMessage and the reverse.
            switch (this.messageToDisplayEnum)
            {
                case MessageToDisplay.FirstMessage:
                    this.messageToDisplayEnum = MessageToDisplay.SecondMessage;
                    break;
                case MessageToDisplay.SecondMessage:
                    this.messageToDisplayEnum = MessageToDisplay.FirstMessage;
                    break;
            }
            // Redraws at once so the new page appears.
            this.DrawText();
        }

        // private void UpButton_Pressed(object sender, System.EventArgs e)

        /// <summary>
        /// Handles the Pressed event of the DownButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void DownButton_Pressed(object sender, EventArgs e)
        {
            // Same switch as Up: from the first page this goes to the second, and from the second
            // back to the first.
            switch (this.messageToDisplayEnum)
            {
                case MessageToDisplay.FirstMessage:
                    this.messageToDisplayEnum = MessageToDisplay.SecondMessage;
                    break;
                case MessageToDisplay.SecondMessage:
                    this.messageToDisplayEnum = MessageToDisplay.FirstMessage;
                    break;
            }
            this.DrawText();
        }

        // private void DownButton_Pressed(object sender, System.EventArgs e)

        /// <summary>
        /// Labels the settings.
        /// </summary>
        private void LabelSettings()
        {
        }

        // private void LabelSettings()

        /// <summary>
        /// Draws the text.
        /// </summary>
        private void DrawText()
        {
            // Clears to green and then draws the background copy at 0,0 over it, which removes
            // whatever the page shown before had drawn.
            this.Graphics_ZalriViaForm.Clear(Color.Green);

            this.Graphics_ZalriViaForm.DrawImage(this.ConstantBackGroundToDrawOn, 0, 0);
            MessageToDisplay toSendMessageToDisplay = this.messageToDisplayEnum;
            switch (toSendMessageToDisplay)
            {
                case MessageToDisplay.FirstMessage:
                    // The percent picture is drawn for the first page; the shared helper decides
                    // where it goes.
                    this.mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(this.PercentBitmap, this.Graphics_ZalriViaForm);
                    break;
                case MessageToDisplay.SecondMessage:
                    this.mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(this.AngleBitmap, this.Graphics_ZalriViaForm);
                    break;
            }

            // Draws the page counter and the explanation; the explanation is red text wrapped
            // inside a 400 by 400 box at 30,85, which AdjustToScreenSize scales to the screen.
            switch (this.messageToDisplayEnum)
            {
                case MessageToDisplay.FirstMessage:
                    // The counter is placed at a fixed 580,30 that is not scaled, while its font
                    // does go through AdjustToScreenSize.
                    this.Graphics_ZalriViaForm.DrawString(
                       "1/1",
                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                       new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                       580, 30);

                    // The explanation text for percent comes from the shared string table and
                    // wraps inside the scaled box.
                    this.Graphics_ZalriViaForm.DrawString(
                               this.mainMenuForm.allTextStrings.Digging_TellWhatPercentIs,
                               this.TextFont,
                               new SolidBrush(Color.Red),
                               SizeAndLocationClass.AdjustToScreenSize(new RectangleF(30, 85, 400, 400)));
                    break;
                case MessageToDisplay.SecondMessage:
                    this.Graphics_ZalriViaForm.DrawString(
                      "2/2",
                      SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                      new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                      580, 30);
                    // The explanation text for angle uses the same font, color and box as the
                    // percent text, so only the wording changes between pages.
                    this.Graphics_ZalriViaForm.DrawString(
                               this.mainMenuForm.allTextStrings.Digging_TellWhatAngleIs,
                               this.TextFont,
                               new SolidBrush(Color.Red),
                               SizeAndLocationClass.AdjustToScreenSize(new RectangleF(30, 85, 400, 400)));
                    break;
            }
            // Refresh makes the picture box repaint right away with the new drawing.
            this.PictureBox_ZalriViaForm.Refresh();
        }

        // private void DrawText()
    }
}
