/*
 * Shows a message centred on a green-framed window, itself centred on the screen, and after one
 * second ends as a dialog with an OK result. The constructor sets the message and main menu form
 * before drawing. It then starts a one-shot timer whose single tick sets the result and releases
 * the timer and drawing resources.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia;

namespace TorlaLin.Forms
{
    public class TemporaryUserMessageForm : ZalriViaForm
    {
        readonly string sMessage; 
        readonly System.Windows.Forms.Timer timer;
        private System.ComponentModel.IContainer components = null;

        public TemporaryUserMessageForm(MainMenuForm mainMenuFormIncoming, string sMessageIncoming)
        {
            InitializeComponent();
            sMessage = sMessageIncoming;
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
            timer = new System.Windows.Forms.Timer();
            // Enabling the timer before setting the interval and handler is harmless here, because
            // ticks are delivered through the UI message loop and cannot run until the constructor
            // returns.
            timer.Enabled = true;
            timer.Interval = 1000;
            timer.Tick += timer_Tick;
        }

        void timer_Tick(object sender, EventArgs e)
        {
            // The handler detaches itself and stops the timer, so it runs only once.
            timer.Tick -= timer_Tick;
            timer.Enabled = false;
            // Setting DialogResult on a form shown with ShowDialog ends the dialog with that
            // result.
            DialogResult = DialogResult.OK;
            DisposeAndClose();
        }

        public override void AddControlsAndCreateObjects()
        { 
            Size SizeOfwindow=SizeAndLocationClass.AdjustToScreenSize(new Size(470, 310),true);
            // Centres the window: a 470 by 310 window on a 1920 by 1080 screen gets the location
            // (725, 385).
            Point NewLocation = new Point((int)Math.Round(((double)mainMenuForm.ComputerScreenResolution.Width - SizeOfwindow.Width) / 2, 0), (int)Math.Round(((double)mainMenuForm.ComputerScreenResolution.Height - SizeOfwindow.Height) / 2, 0));
            Rectangle NewRectangle = new Rectangle(NewLocation.X, NewLocation.Y, SizeOfwindow.Width, SizeOfwindow.Height);
            
            mainMenuForm.gmc.windowMet.SetWindowSettingsTellThing(this, NewRectangle);
            SolidBrush TextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
            Font TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_40f);
            mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(Graphics_ZalriViaForm, new Rectangle(5, 5, Width - 10, Height - 10), true);
            Graphics_ZalriViaForm.DrawString(sMessage, TextFont, TextBrush,(float) SizeOfwindow.Width/2 - (Graphics_ZalriViaForm.MeasureString(sMessage, TextFont)).Width / 2, (float)SizeOfwindow.Height / 2 - (Graphics_ZalriViaForm.MeasureString(sMessage, TextFont)).Height / 2);
        }

        /// <summary>
        /// Releases the graphics before the bitmap it draws on.
        /// </summary>
        public override void DisposeAndClose()
        {
            timer.Dispose();
            Graphics_ZalriViaForm.Dispose();
            Bitmap_ZalriViaForm.Dispose();
            PictureBox_ZalriViaForm.Dispose();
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
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.None;
            this.Text = "MessageForm";
        }
    }
}
