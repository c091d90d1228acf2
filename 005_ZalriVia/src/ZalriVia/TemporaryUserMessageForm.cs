/*
 * Shows a framed message centred on the screen for about one second and then dismisses itself. The
 * constructor builds the form, draws the message and starts a one-second timer. The first tick
 * stops the timer, sets the dialog result to OK and releases the timer and drawing resources.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using ZalriVia.GraphicClasses;
using ObsaLin.Buttons;
using ZalriVia.MathClasses;
using ObsaLin.Controls;
using ZalriVia.GraphicClasses.NewGraphicClasses;

namespace ZalriVia
{
    internal class TemporaryUserMessageForm : ZalriViaForm
    {
        string sMessage;
        System.Windows.Forms.Timer timer;
        private System.ComponentModel.IContainer components;
        
        internal TemporaryUserMessageForm(MainMenuForm mainMenuFormIncoming, string sMessageIncoming)
        {
            InitializeComponent();

            this.sMessage = sMessageIncoming;
            this.mainMenuForm = mainMenuFormIncoming;

            AddControlsAndCreateObjects();

            // The timer ticks 1000 ms after it starts, and the handler makes sure it does not tick
            // a second time.
            timer = new System.Windows.Forms.Timer();
            timer.Enabled = true;
            timer.Interval = 1000;
            timer.Tick += new EventHandler(timer_Tick);
        }

        void timer_Tick(object sender, EventArgs e)
        {
            // Removing a newly created delegate works because delegates compare equal by target
            // and method.
            timer.Tick -= new EventHandler(timer_Tick);
            timer.Enabled = false;
            // When the form is shown with ShowDialog, setting DialogResult closes it and returns
            // OK to the caller.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            DisposeAndClose();
        }

        internal override void AddControlsAndCreateObjects()
        {
            Size formSize = SizeAndLocationClass.AdjustToScreenSize(new Size(470, 310), true);

            // Centres the form on the screen: a screen width of 800 and a form width of 470 give X
            // = round(330 / 2) = 165.
            Point locationOfForm = new Point((int)Math.Round((mainMenuForm.ComputerScreenResolution.Width - formSize.Width) / 2.0, 0), (int)Math.Round((mainMenuForm.ComputerScreenResolution.Height - formSize.Height) / 2.0, 0));

            Rectangle formRectangle = new Rectangle(locationOfForm.X, locationOfForm.Y, formSize.Width, formSize.Height);
            mainMenuForm.gmc.windowMet.SetWindowSettingsTellThing(this, formRectangle);
            SolidBrush blackBrush = new SolidBrush(ColorDP.ZalriViaWhite);

            Font MyFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_40f);

            mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(Graphics_ZalriViaForm, new Rectangle(5, 5, this.Width - 10, this.Height - 10), true);
            // Centres the text by starting it half its measured width and height before the form's
            // midpoint.
            Graphics_ZalriViaForm.DrawString(sMessage, MyFont, blackBrush, (formSize.Width) / 2f - Graphics_ZalriViaForm.MeasureString(sMessage, MyFont).Width / 2f, (formSize.Height) / 2f - Graphics_ZalriViaForm.MeasureString(sMessage, MyFont).Height / 2f);              
        }

        internal override void DisposeAndClose()
        {
            // Releases the timer and the drawing objects; here it is called from the tick handler.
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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Text = "MessageForm";
        }


    }
}
