/*
 * Provides a full-screen, borderless base form that draws everything into one off-screen bitmap,
 * shown by a PictureBox that fills the form. Layout numbers are written for a 640x480 screen and
 * scaled by factors from SetScreenResolution. Worker threads report progress through the
 * updateStatus event, and the handler redraws on the UI thread through Invoke. The finishedDrawing
 * flag lets unhookFromEvents wait until a redraw has ended. The bitmap and graphics exist only
 * once the constructor has run, so subclasses draw after that.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace BribeNia.Forms
{
    public class ZalriViaUpdateForm : Form
    {

        public PictureBox PictureBox_ZalriViaForm;
        /// <summary>
        /// PictureBox_ZalriViaForm shows Bitmap_ZalriViaForm, and Graphics_ZalriViaForm draws into
        /// that bitmap. A change appears only after PictureBox_ZalriViaForm.Refresh is called.
        /// </summary>
        public Bitmap Bitmap_ZalriViaForm;
        public Graphics Graphics_ZalriViaForm;
        private Pen pen;
        private System.ComponentModel.IContainer components;

        private Font messageFont;

        /// <summary>
        /// The smaller of width/640 and height/480. It scales positions, heights and font sizes.
        /// </summary>
        private float screenAdjustMentFactor;
        /// <summary>
        /// Width/640 alone, used only for rectangle widths so the progress bar can span the full
        /// screen width.
        /// </summary>
        private float widthAdjustmentfactor;

        /// <summary>
        /// This struct is held in a field, so this.updateStatus changes it in place, and the
        /// constructor subscribes on this same field.
        /// </summary>
        public ZalriViaUpdateStatus updateStatus = new ZalriViaUpdateStatus();
        /// <summary>
        /// The light colour shared by text, the progress bar fill, the outline pen and the
        /// subclass's buttons.
        /// </summary>
        public SolidBrush brush = new SolidBrush(Color.FromArgb(243, 241, 196));
        private Color greenColor = Color.FromArgb(100, 151, 32);

        /// <summary>
        /// False only while a redraw is running on the UI thread.
        /// </summary>
        private bool finishedDrawing = true;

        public ZalriViaUpdateForm()
        {
            InitializeComponent();
            pen = new Pen(brush.Color);
            // Runs after InitializeComponent, so these settings override the designer's scaling
            // and scroll values.
            SetStandardWindowSettings();
            // Must come before the font is created: until now the factor is 0, and
            // AdjustToScreenSize(22f) would give a size of 0.
            SetScreenResolution();
            messageFont = new Font(FontFamily.GenericSansSerif, AdjustToScreenSize(22f), FontStyle.Regular);

            this.updateStatus.UpgradeProgressCalled += new ZalriViaUpdateStatus.UpgradeProgressCalledEventHandler(updateStatus_UpgradeProgressCalled);
        }


        public void DrawLogo(Bitmap bitmap)
        {
            // The dark background replaces whatever was drawn before, and the logo is then scaled
            // to fit and centred.
            Graphics_ZalriViaForm.Clear(Color.FromArgb(40, 36, 37));

            Graphics_ZalriViaForm.DrawImage(bitmap, GetRectangleSizeForScreen(bitmap), new Rectangle(0,0, bitmap.Width, bitmap.Height), GraphicsUnit.Pixel);

            PictureBox_ZalriViaForm.Refresh();
        }

        /// <summary>
        /// Takes the smaller of the two screen-to-bitmap ratios so the whole image fits with its
        /// aspect kept, then centres it. Example: a 640x480 bitmap on an 800x480 screen gives
        /// ratios 1.25 and 1.0, so the image is 640x480 at (80, 0).
        /// </summary>
        private Rectangle GetRectangleSizeForScreen(Bitmap bitmap)
        {
            float divideFactor = Screen.PrimaryScreen.Bounds.Width / (float)bitmap.Width;
            float divideFactor2 = Screen.PrimaryScreen.Bounds.Height / (float)bitmap.Height;
            if (divideFactor > divideFactor2)
                divideFactor = divideFactor2;

            Size mySize = new Size((int)Math.Round(bitmap.Width * divideFactor, 0), (int)Math.Round(bitmap.Height * divideFactor, 0));
            Point myPoint = new Point((int)Math.Round((Screen.PrimaryScreen.Bounds.Width - mySize.Width) / 2f, 0), (int)Math.Round((Screen.PrimaryScreen.Bounds.Height - mySize.Height) / 2f, 0));

            Rectangle returnRectangle = new Rectangle(myPoint.X, myPoint.Y, mySize.Width, mySize.Height);

            return returnRectangle;
        }
        public void CloseForm()
        {
            // Close must run on the UI thread, so a call from another thread goes through Invoke.
            this.Invoke(new ThreadStart(delegate
                {
                    this.Close();
                }));
        }

        /// <summary>
        /// Removes the focus and progress handlers, then spins until finishedDrawing is true, so
        /// any redraw already running ends before the caller goes on.
        /// </summary>
        protected void unhookFromEvents()
        {
            this.GotFocus  -= new EventHandler(ZalriViaUpdateForm_GotFocus);
            this.LostFocus -= new EventHandler(ZalriViaUpdateForm_LostFocus);
            this.updateStatus.UpgradeProgressCalled -= new ZalriViaUpdateStatus.UpgradeProgressCalledEventHandler(updateStatus_UpgradeProgressCalled);

            while (!finishedDrawing) {}
        }

        
        private void updateStatus_UpgradeProgressCalled(object sender, EventArgs e)
        {
            // Invoke runs the redraw on the UI thread and blocks the raising thread until it
            // finishes, so the worker's next status change waits for this frame.
            this.Invoke(new ThreadStart(delegate
                {
                    // A redraw already under way is not started again, and in either case the flag
                    // ends up true.
                    if (finishedDrawing)
                    {
                        finishedDrawing = false;
                        // Draws a green background, then either the bar or a centred message,
                        // never both.
                        Graphics_ZalriViaForm.Clear(this.greenColor);

                        if (this.updateStatus.ShowProgressbar)
                        {
                            DrawProgressBar(this.updateStatus.Message, string.Empty, this.updateStatus.ProgressCount, this.updateStatus.TotalProgressCount);
                        }
                        else
                        {
                            DrawMessage(this.updateStatus.Message);
                        }
                        PictureBox_ZalriViaForm.Refresh();
                    }

                    finishedDrawing = true;
                }));


        }

        /// <summary>
        /// Draws the count at top right, the first text above the bar and the second text below it,
        /// then the outline and a fill in proportion to count/totalnumber.
        /// </summary>
        private void DrawProgressBar(string overProgressbar, string underProgressbar, int count, int totalnumber)
        {
            Graphics_ZalriViaForm.DrawString(count.ToString() + "/" + totalnumber.ToString(), 
                messageFont,
                brush,
                Screen.PrimaryScreen.Bounds.Width - AdjustToScreenSize(160f), AdjustToScreenSize(100f));
            Graphics_ZalriViaForm.DrawString(overProgressbar,
                messageFont,
                brush,
                AdjustToScreenSize(30f), AdjustToScreenSize(100f));

            Graphics_ZalriViaForm.DrawString(underProgressbar,
                messageFont,
                brush,
                AdjustToScreenSize(30f),
                AdjustToScreenSize(280f));

            Graphics_ZalriViaForm.DrawRectangle(pen, AdjustToScreenSizeWithWidth(new Rectangle(30, 170, 500, 100)));
            // The fill width before scaling is 500*count/totalnumber, so 3 of 12 gives 125. Form1
            // sets the total inside its copy loop, so it is at least 1 there.
            Graphics_ZalriViaForm.FillRectangle(brush, AdjustToScreenSizeWithWidth(new Rectangle(30, 170, (int)Math.Round(500f * count / totalnumber), 100)));
        }

        /// <summary>
        /// Position and height use the smaller factor and width uses the width factor. Example: on
        /// 800x480 the factors are 1.0 and 1.25, so (30,170,500,100) becomes (30,170,625,100).
        /// </summary>
        private Rectangle AdjustToScreenSizeWithWidth(Rectangle rectangle)
        {
            rectangle.X = (int)Math.Round(rectangle.X * screenAdjustMentFactor, 0);
            rectangle.Y = (int)Math.Round(rectangle.Y * screenAdjustMentFactor, 0);
            rectangle.Width = (int)Math.Round(rectangle.Width * widthAdjustmentfactor, 0);
            rectangle.Height = (int)Math.Round(rectangle.Height * screenAdjustMentFactor, 0);
            return rectangle;
        }

        /// <summary>
        /// Float overload for fonts and text positions, with no rounding.
        /// </summary>
        public float AdjustToScreenSize(float p)
        {
            return p * screenAdjustMentFactor;
        }

        /// <summary>
        /// Integer overload that rounds, used for control sizes.
        /// </summary>
        public int AdjustToScreenSize(int p)
        {
            return (int)Math.Round(p * screenAdjustMentFactor, 0);
        }

        /// <summary>
        /// Example: on 800x480, width/640 is 1.25 and height/480 is 1.0, so screenAdjustMentFactor
        /// becomes 1.0 and widthAdjustmentfactor stays 1.25.
        /// </summary>
        private void SetScreenResolution()
        {
            this.screenAdjustMentFactor = Screen.PrimaryScreen.Bounds.Width / 640f;
            this.widthAdjustmentfactor = Screen.PrimaryScreen.Bounds.Width / 640f;


            if (screenAdjustMentFactor > Screen.PrimaryScreen.Bounds.Height/ 480f)
                screenAdjustMentFactor = Screen.PrimaryScreen.Bounds.Height / 480f;
        }

        /// <summary>
        /// Each line split at '\n' is centred horizontally, and the block is placed around the
        /// vertical middle of the screen.
        /// </summary>
        public void DrawMessage(string message)
        {
            string[] strings = message.Split(new char[] { '\n' });

            float start = GetCorrectYStart(strings, this.messageFont);

            for (int i = 0; i < strings.Length; i++)
                Graphics_ZalriViaForm.DrawString(strings[i],
                    messageFont,
                    brush,
                    GetCorrectX(strings[i], messageFont),
                    GetCorrectY(strings[i], messageFont, i, start));
        }

        private float GetCorrectY(string s, Font font, int numberFromTop, float start)
        {
            // Line i sits i times (its measured height + 2) below start.
            return start + (Graphics_ZalriViaForm.MeasureString(s, font).Height + 2) * Convert.ToSingle(numberFromTop);
        }

        private float GetCorrectX(string s, Font font)
        {
            // Centres the measured text on the screen width.
            return Screen.PrimaryScreen.Bounds.Width / 2f - Graphics_ZalriViaForm.MeasureString(s, font).Width / 2;
        }

        private float GetCorrectYStart(string[] s, Font font)
        {
            return Screen.PrimaryScreen.Bounds.Height / 2f -
                (Graphics_ZalriViaForm.MeasureString("HEI", font).Height / 2 + 2) * s.Length;
        }

		/// <summary>
		/// Hides the cursor, sizes the form to the screen, then creates the bitmap, graphics and
		/// PictureBox in that order. Any drawing call needs this to have run first.
		/// </summary>
		public void SetStandardWindowSettings()
		{
			Cursor.Hide();
			this.AutoScaleMode = AutoScaleMode.None;
			this.AutoScroll = false;
			this.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.AutoValidate = AutoValidate.EnablePreventFocusChange;
			this.BackColor = SystemColors.AppWorkspace;
			this.Enabled = true;
            this.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            this.ForeColor = System.Drawing.Color.Black;
			this.KeyPreview = false;
			this.Location = new System.Drawing.Point(0, 0);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ControlBox = false;
				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Size = new System.Drawing.Size(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);
			this.TopMost = false;
			this.WindowState = FormWindowState.Normal;

            // The bitmap matches the form's full size and starts out green.
            Bitmap_ZalriViaForm = new System.Drawing.Bitmap(this.Width, this.Height);
            Graphics_ZalriViaForm = System.Drawing.Graphics.FromImage(Bitmap_ZalriViaForm);
            Graphics_ZalriViaForm.Clear(this.greenColor);

			PictureBox_ZalriViaForm = new PictureBox();
			this.Controls.Add(this.PictureBox_ZalriViaForm);
			PictureBox_ZalriViaForm.Height = this.Height;
            PictureBox_ZalriViaForm.Width = this.Width;
            PictureBox_ZalriViaForm.Location = new Point(0, 0);
            // Sent to the back so that controls added later, such as dialog buttons, stay above
            // the image.
            PictureBox_ZalriViaForm.SendToBack();
			PictureBox_ZalriViaForm.Image = Bitmap_ZalriViaForm;
			PictureBox_ZalriViaForm.Refresh();
			PictureBox_ZalriViaForm.SendToBack();


            // Each focus change hides the cursor again. unhookFromEvents removes these same
            // handlers.
            this.GotFocus += new EventHandler(ZalriViaUpdateForm_GotFocus);
            this.LostFocus += new EventHandler(ZalriViaUpdateForm_LostFocus);
		}

        private void ZalriViaUpdateForm_LostFocus(object sender, EventArgs e)
        {
            Cursor.Hide();
        }

        private void ZalriViaUpdateForm_GotFocus(object sender, EventArgs e)
        {
            Cursor.Hide();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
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
        #endregion
    }
}
