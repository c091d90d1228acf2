/*
 * Shows update progress full-screen by drawing into an off-screen bitmap that a borderless,
 * maximised window displays through a PictureBox. The constructor lets InitializeComponent run,
 * and then SetStandardWindowSettings replaces its window settings and creates the bitmap and its
 * Graphics. The message font is sized only after the scale factors have been computed. Each
 * UpgradeProgressCalled event raised on the form's updateStatus is moved to the UI thread, where
 * drawScreen clears the bitmap and draws either a progress bar with a counter or a centred
 * multi-line message, then refreshes the PictureBox. Layout coordinates are given for a 640 by 480
 * screen and scaled to the primary screen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using ForStartupAndZalriViaProgramUpdate;

namespace BribeNia.Forms
{
    public class ZalriViaUpdateForm : Form
    {
        /// <summary>
        /// The PictureBox, bitmap and Graphics are created together in SetStandardWindowSettings.
        /// Every draw method writes through Graphics_ZalriViaForm, and nothing becomes visible
        /// until PictureBox_ZalriViaForm.Refresh is called.
        /// </summary>
        public PictureBox PictureBox_ZalriViaForm;
        public Bitmap Bitmap_ZalriViaForm;
        public Graphics Graphics_ZalriViaForm;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// ZalriViaUpdateStatus is a struct, so code that copies this field and raises events on
        /// the copy still reaches this form only if the handler was attached before the copy was
        /// made.
        /// </summary>
        public ZalriViaUpdateStatus updateStatus = new ZalriViaUpdateStatus();

        /// <summary>
        /// One colour serves the text, the progress-bar fill and, through borderPen, the bar
        /// outline.
        /// </summary>
        public SolidBrush brush = new SolidBrush(Color.FromArgb(243, 241, 196));
        private Color backgroundColor = Color.FromArgb(100, 151, 32);
        private Pen borderPen;
        private Font messageFont;
        /// <summary>
        /// scaleFactor is the smaller of width/640 and height/480 and scales positions, heights and
        /// the font size. widthScaleFactor is width/640 alone and only stretches rectangle widths.
        /// </summary>
        private float scaleFactor;
        private float widthScaleFactor;

        /// <summary>
        /// Starts true so that the first drawScreen call draws. It is false only while a draw is
        /// under way.
        /// </summary>
        private bool isFinished = true;

        public ZalriViaUpdateForm()
        {
            InitializeComponent();

            borderPen = new Pen(brush.Color);

            this.SetStandardWindowSettings();
            // Must run before the font is created: AdjustToScreenSize multiplies by scaleFactor,
            // which is still zero before this call, and a Font of size zero throws
            // ArgumentException.
            this.updateScreenSizeDependentFactors();

            messageFont = new Font(FontFamily.GenericSansSerif, this.AdjustToScreenSize(22F), FontStyle.Regular);
            updateStatus.UpgradeProgressCalled += new ZalriViaUpdateStatus.UpgradeProgressCalledEventHandler(onUpgradeProgressCalled);
  
        }

        public void DrawLogo(Bitmap bitmap)
        {
            Graphics_ZalriViaForm.Clear(Color.FromArgb(40, 36, 37));
            // Fills the screen as far as the aspect ratio allows; the cleared colour shows in the
            // leftover bands.
            Graphics_ZalriViaForm.DrawImage(bitmap, GetRectForCentreFillingDrawing(bitmap), new Rectangle(0, 0, bitmap.Width, bitmap.Height), GraphicsUnit.Pixel);
            PictureBox_ZalriViaForm.Refresh();
         }

        private Rectangle GetRectForCentreFillingDrawing(Bitmap bitmapOriginal)
        {
            // Takes the smaller of the two ratios so the whole bitmap fits, then centres it.
            // Example: a 320x240 bitmap on an 800x480 screen gives ratios 2.5 and 2.0, so the
            // scale is 2.0, the size is 640x480 and the origin is (80, 0).
            float scale = Screen.PrimaryScreen.Bounds.Width / (float)bitmapOriginal.Width;
            float scaleY = Screen.PrimaryScreen.Bounds.Height / (float)bitmapOriginal.Height;
            if (scale > scaleY)
            {
                scale = scaleY;
            }
            Size bitmapSize = new Size((int)Math.Round(bitmapOriginal.Width * scale, 0), (int)Math.Round(bitmapOriginal.Height * scale, 0));
            Point bitmapStart = new Point((int)Math.Round((Screen.PrimaryScreen.Bounds.Width - bitmapSize.Width) / 2F, 0), (int)Math.Round((Screen.PrimaryScreen.Bounds.Height - bitmapSize.Height) / 2F, 0));

            return new Rectangle(bitmapStart.X, bitmapStart.Y, bitmapSize.Width, bitmapSize.Height);
        }

        public void CloseForm()
        {
			// Close runs on the UI thread through Invoke, so a worker thread can call this method;
			// Invoke blocks until the form has handled the call.
			Invoke(new ThreadStart(delegate { this.Close();}));
        }
        protected void unhookFromEvents()
        {
            // A fresh delegate for the same method and target compares equal, so this removes the
            // handler added in the constructor.
            updateStatus.UpgradeProgressCalled -= new ZalriViaUpdateStatus.UpgradeProgressCalledEventHandler(onUpgradeProgressCalled);
            // Spins until the current drawScreen pass, if any, has set isFinished back to true.
            while (!isFinished)
            {
                // wait
            }
         }

        void onUpgradeProgressCalled(object sender, System.EventArgs e)
        {
            // The event may be raised on a worker thread. Invoke moves drawing onto the UI thread
            // and blocks the caller that raised the event until the frame is drawn.
            Invoke(new ThreadStart(delegate { this.drawScreen(); }));
        }
        private void DrawSizes(string message, string message2, int progressNow, int progressAvailable)
        {
            // Positions come from the 640x480 layout: the counter sits near the right edge, the
            // first message at (30, 100), the second at (30, 280), and the bar between them.
            Graphics_ZalriViaForm.DrawString(progressNow.ToString() + "/" + progressAvailable.ToString(), messageFont, brush, Screen.PrimaryScreen.Bounds.Width - AdjustToScreenSize(160F), AdjustToScreenSize(100F));
     		Graphics_ZalriViaForm.DrawString(message, messageFont, brush, AdjustToScreenSize(30F), AdjustToScreenSize(100F));
    		Graphics_ZalriViaForm.DrawString(message2, messageFont, brush, AdjustToScreenSize(30F), AdjustToScreenSize(280F));

            Graphics_ZalriViaForm.DrawRectangle(borderPen, GetIndividualRect(new Rectangle(30, 170, 500, 100)));
            // The fill width is the done fraction of 500 reference pixels. Example: 3 of 4 gives
            // 375, and on an 800x480 screen GetIndividualRect stretches it to 469 (375 × 1.25 =
            // 468.75), while the outline becomes 625 wide.
            Graphics_ZalriViaForm.FillRectangle(brush, GetIndividualRect(new Rectangle(30, 170, (int)Math.Round(500F * progressNow / progressAvailable), 100)));
        }
        private Rectangle GetIndividualRect(Rectangle rect1)
        {
            // X, Y and height use scaleFactor but width uses widthScaleFactor. On screens wider
            // than 4:3 the bar therefore widens, while its left edge and height follow the
            // height-limited scale.
            rect1.X = (int)Math.Round(rect1.X * scaleFactor, 0);
            rect1.Y = (int)Math.Round(rect1.Y * scaleFactor, 0);
            rect1.Width = (int)Math.Round(rect1.Width * widthScaleFactor, 0);
            rect1.Height = (int)Math.Round(rect1.Height * scaleFactor, 0);

            return rect1;
        }

        public float AdjustToScreenSize(float p)
        {
            return p * scaleFactor;
        }
        public int AdjustToScreenSize(int p)
        {
            return (int)Math.Round(p * scaleFactor, 0);
        }

        private void updateScreenSizeDependentFactors()
        {
            // Example: 800x480 gives 1.25 by width and 1.0 by height, so scaleFactor becomes 1.0
            // while widthScaleFactor stays 1.25. On 640x480 both are 1.0.
            scaleFactor = Screen.PrimaryScreen.Bounds.Width / 640F;
            widthScaleFactor = Screen.PrimaryScreen.Bounds.Width / 640F;
            if (scaleFactor > Screen.PrimaryScreen.Bounds.Height / 480F)
            {
                scaleFactor = Screen.PrimaryScreen.Bounds.Height / 480F;
            }
        }


        public void DrawMessage(string message)
        {
            // Lines are split on '\n' only. Each line is centred horizontally, and the block
            // starts above mid-screen by (sample line height / 2 + 2) per line.
            string[] messageArray = message.Split('\n');
            float hei = getCenterY(messageArray, messageFont);
            for (int i = 0; i < messageArray.Length; i++)
            {
                Graphics_ZalriViaForm.DrawString(messageArray[i], messageFont, brush, getCenterX(messageArray[i], messageFont), getCenterYForCurrentLine(messageArray[i], messageFont, i, hei));
            }
        }

        private float getCenterYForCurrentLine(string s, Font f, int counter, float y)
        {
            // Each step down uses the measured height of that line plus 2, while the starting
            // point uses the sample string's height.
            float increment = Graphics_ZalriViaForm.MeasureString(s, f).Height + 2;
            return y + increment * Convert.ToSingle(counter);
        }

        private float getCenterX(string s, Font f)
        {
            return (Screen.PrimaryScreen.Bounds.Width / 2F - Graphics_ZalriViaForm.MeasureString(s, f).Width / 2F);
        }

        private float getCenterY(string[] s, Font f)
        {
            return Screen.PrimaryScreen.Bounds.Height / 2F - (Graphics_ZalriViaForm.MeasureString("JbK^", f).Height / 2F + 2) * s.Length;
        }
        public void SetStandardWindowSettings()
        {
            //
            // ZalriViaForm
            //
			
            AutoScaleMode = AutoScaleMode.None;
            AutoScroll = false;
            AutoScrollMargin = new System.Drawing.Size(0, 0);
            AutoValidate = AutoValidate.EnablePreventFocusChange;
            BackColor = System.Drawing.Color.Black;
            Enabled = true;
            Font = new System.Drawing.Font(FontFamily.GenericSansSerif, 10F, FontStyle.Regular);
            ForeColor = System.Drawing.Color.Black;
            KeyPreview = false;
            Location = new System.Drawing.Point(0, 0);
			MaximizeBox = false;
			MinimizeBox = false;
			ControlBox = false;
            FormBorderStyle = FormBorderStyle.None;
            // Overrides the settings from InitializeComponent: no border, no control box, sized to
            // the primary screen and maximised.
            Size = new System.Drawing.Size(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
            TopMost = false;
            WindowState = System.Windows.Forms.FormWindowState.Maximized;

            // The bitmap is sized from Width and Height after they were set to the screen bounds.
            // The PictureBox shows this same bitmap object, so later drawing into it needs only a
            // Refresh.
            Bitmap_ZalriViaForm = new Bitmap(this.Width, this.Height);
            Graphics_ZalriViaForm = Graphics.FromImage(Bitmap_ZalriViaForm);
            Graphics_ZalriViaForm.Clear(backgroundColor);

            //
            // PictureBox
            //
            PictureBox_ZalriViaForm = new PictureBox();
            Controls.Add(PictureBox_ZalriViaForm);
            PictureBox_ZalriViaForm.Height = Height;
            PictureBox_ZalriViaForm.Width = Width;
            PictureBox_ZalriViaForm.Location = new Point(0, 0);
            PictureBox_ZalriViaForm.SendToBack();
            PictureBox_ZalriViaForm.Image = Bitmap_ZalriViaForm;
            PictureBox_ZalriViaForm.Refresh();
            PictureBox_ZalriViaForm.SendToBack();
 
        }

        void ZalriViaUpdateForm_MouseDown(object sender, EventArgs e)
        {
            Cursor.Hide();
         }

        void ZalriViaUpdateForm_MouseUp(object sender, EventArgs e)
        {
            Cursor.Hide();
        }
        /// <summary>
        /// Clean up any resources being used.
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
        /// Sets designer-style settings (DPI scaling, scrolling, client size) that
        /// SetStandardWindowSettings, called next in the constructor, overrides.
        /// </summary>
        void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ZalriViaUpdateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ZalriViaUpdateForm";
            this.Text = "ZalriViaUpdateForm";
            this.ResumeLayout(false);

        }

        private void drawScreen()
        {
			// Guards against overlapping draws. A call arriving while isFinished is false skips
			// drawing but still sets the flag back to true.
			if (isFinished)
			{
				isFinished = false;
				Graphics_ZalriViaForm.Clear(backgroundColor);
				// Reads this form's own updateStatus field, so the message and counts are whatever
				// was last written to that field.
				if (updateStatus.ShowProgressbar)
				{
					// The second message line is always empty here.
					DrawSizes(updateStatus.Message, String.Empty, updateStatus.ProgressCount, updateStatus.TotalProgressCount);
				}
				else
				{
					DrawMessage(updateStatus.Message);
				}
				PictureBox_ZalriViaForm.Refresh();
			}
			isFinished = true;
        }
    }
}
