/*
 * Shows update progress on the full primary screen. The constructor sizes the form, builds the
 * bitmap and picture box, derives scale factors from a 640×480 layout and subscribes to
 * updateStatus. Each event is run on the form's thread, where either a count with a filled bar or
 * a centred multi-line message is drawn. Positions and heights scale by a factor fitted to both
 * screen dimensions, while widths scale by screen width alone.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TorlaLin.Forms
{
    /// <summary>
    /// Full-screen update screen. Everything is drawn into Bitmap_ZalriViaForm, which the picture
    /// box shows, and it is redrawn on each UpgradeProgressCalled event.
    /// </summary>
    public class ZalriViaUpdateForm : System.Windows.Forms.Form
    {
        public Bitmap Bitmap_ZalriViaForm;
        public Graphics Graphics_ZalriViaForm;
        public PictureBox PictureBox_ZalriViaForm;
        public UpdateStatus updateStatus;
       

        private System.ComponentModel.IContainer components;
        private readonly Font messageFont;
        /// <summary>
        /// Pale colour used for text and the bar fill; pen takes the same colour for the bar
        /// outline.
        /// </summary>
        public SolidBrush brush = new SolidBrush(Color.FromArgb(243, 241, 196));
        private readonly Color greenColor = Color.FromArgb(100, 151, 32);
        private readonly Pen pen;

        /// <summary>
        /// Screen width over 640; used only for rectangle widths.
        /// </summary>
        private float widthAdjustmentfactor;
        /// <summary>
        /// The smaller of width/640 and height/480, so a scaled layout fits both ways.
        /// </summary>
        private float screenAdjustMentFactor;
        /// <summary>
        /// Keeps a second draw from starting while one is under way.
        /// </summary>
        private bool finishedDrawing = true;

        /// <summary>
        /// SetStandardWindowSettings runs after InitializeComponent, so its settings replace the
        /// designer's. SetScreenResolution must run before the font is created because
        /// AdjustToScreenSize reads the factor it sets.
        /// </summary>
        public ZalriViaUpdateForm() 
        {
            InitializeComponent();
            pen = new Pen(brush.Color);
            SetStandardWindowSettings();
            SetScreenResolution();
            messageFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, AdjustToScreenSize(22f), System.Drawing.FontStyle.Regular);
            this.updateStatus.UpgradeProgressCalled += new UpdateStatus.UpgradeProgressCalledEventHandler(this.updateStatus_UpgradeProgressCalled);
        }

        private void updateStatus_UpgradeProgressCalled(object sender, EventArgs e)
        {
            // Invoke runs the drawing on the form's thread and blocks the raising thread until it
            // is done.
            this.Invoke(new System.Threading.ThreadStart(() =>
            {
                if (finishedDrawing)
                {
                    finishedDrawing = false;
                    this.Graphics_ZalriViaForm.Clear(greenColor);
                    if (updateStatus.ShowProgressbar)
                    {
                        DrawProgressBar(updateStatus.Message, string.Empty, updateStatus.ProgressCount, updateStatus.TotalProgressCount);
                    }
                    else
                    {
                        DrawMessage(updateStatus.Message);
                    }
                    PictureBox_ZalriViaForm.Refresh();
                }
                finishedDrawing = true;
            })
            );
        }

        /// <summary>
        /// Coordinates are in 640×480 units: count/total near the top right, the text over the bar
        /// at (30,100), a 500×100 bar outline at (30,170), and a fill 500·count/total wide.
        /// Example: 3 of 12 fills 125 units, which is 375 pixels on a screen 1920 wide.
        /// </summary>
        private void DrawProgressBar(string overProgressbar, string underProgressbar, int count, int totalnumber)
        {
            this.Graphics_ZalriViaForm.DrawString(count.ToString() + @"/" + totalnumber.ToString(), messageFont, brush, Screen.PrimaryScreen.Bounds.Width - AdjustToScreenSize(160f), AdjustToScreenSize(100f));
            this.Graphics_ZalriViaForm.DrawString(overProgressbar, messageFont, brush, AdjustToScreenSize(30f), AdjustToScreenSize(100f));
            this.Graphics_ZalriViaForm.DrawString(underProgressbar, messageFont, brush, AdjustToScreenSize(30f), AdjustToScreenSize(280f));
            this.Graphics_ZalriViaForm.DrawRectangle(pen, AdjustToScreenSizeWithWidth(new Rectangle(30, 170, 500, 100)));
            this.Graphics_ZalriViaForm.FillRectangle(brush, AdjustToScreenSizeWithWidth(new Rectangle(30, 170, (int)Math.Round(500f * count / totalnumber), 100)));
        }

        /// <summary>
        /// On a 1920×1080 screen, (30,170,500,100) becomes (68,382,1500,225); Math.Round sends
        /// halves to the even neighbour, so 67.5 becomes 68 and 382.5 becomes 382.
        /// </summary>
        private Rectangle AdjustToScreenSizeWithWidth(Rectangle rectangle)
        {
            rectangle.X = (int)Math.Round(rectangle.X * screenAdjustMentFactor,0);
            rectangle.Y = (int)Math.Round(rectangle.Y * screenAdjustMentFactor, 0);
            rectangle.Width = (int)Math.Round(rectangle.Width * widthAdjustmentfactor, 0);
            rectangle.Height = (int)Math.Round(rectangle.Height * screenAdjustMentFactor, 0);
            return rectangle;
        }



        public float AdjustToScreenSize(float p)
        {
            return p * screenAdjustMentFactor;
        }

        /// <summary>
        /// On 1920×1080 both factors start at 3. Since 1080/480 is 2.25, screenAdjustMentFactor
        /// drops to 2.25 while widthAdjustmentfactor stays 3.
        /// </summary>
        private void SetScreenResolution()
        {            
            //Resets the scale factor
            this.screenAdjustMentFactor = (Screen.PrimaryScreen.Bounds.Width / 640f);
            this.widthAdjustmentfactor = (Screen.PrimaryScreen.Bounds.Width / 640f);
            if (this.screenAdjustMentFactor > Screen.PrimaryScreen.Bounds.Height / 480f)
            {
                this.screenAdjustMentFactor = (Screen.PrimaryScreen.Bounds.Height / 480f);
            }
        }


        /// <summary>
        /// Each '\n'-separated line is centred horizontally, and the block is centred around half
        /// the screen height.
        /// </summary>
        public void DrawMessage(String message)
        {
            string[] lines= message.Split('\n');
            float ystart = GetCorrectYStart(lines, this.messageFont);
            for (int i = 0; i < lines.Length; i++)
            {
                this.Graphics_ZalriViaForm.DrawString(lines[i], this.messageFont, this.brush, GetCorrectX(lines[i], this.messageFont), GetCorrectY(lines[i], this.messageFont, i, ystart));
            }
        }

        /// <summary>
        /// Line n sits (its own height + 2)·n below the start.
        /// </summary>
        private float GetCorrectY(string s, Font font, int numberFromTop, float start)
        {
            return start + (Graphics_ZalriViaForm.MeasureString(s, font).Height + 2) * Convert.ToSingle(numberFromTop);
        }

        private float GetCorrectX(string s, Font font)
        {
            return Screen.PrimaryScreen.Bounds.Width / 2f - Graphics_ZalriViaForm.MeasureString(s, font).Width / 2f;
        }

        /// <summary>
        /// Uses the height of a fixed sample string, so the start does not depend on the text.
        /// Example: three lines, sample height 30 and screen height 1080 give 540 − (15 + 2)·3 =
        /// 489.
        /// </summary>
        private float GetCorrectYStart(string[] s, Font font)
        {
            return Screen.PrimaryScreen.Bounds.Height / 2f -((Graphics_ZalriViaForm.MeasureString("HEI", font).Height/2) + 2) * s.Length;
        }

        /// <summary>
        /// The bitmap is created after the form has been sized, so it matches the screen. The
        /// picture box covers the form and displays the bitmap, so anything drawn on
        /// Graphics_ZalriViaForm appears on the next Refresh.
        /// </summary>
        public void SetStandardWindowSettings()
        {
            base.AutoScaleMode = AutoScaleMode.None; 
            base.AutoScroll = false;
            base.AutoScrollMargin = new System.Drawing.Size(0, 0);
            base.AutoValidate = AutoValidate.EnablePreventFocusChange;
            base.BackColor = Color.Black;
            base.Enabled = true;
            base.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10f, System.Drawing.FontStyle.Regular);
            base.ForeColor = System.Drawing.Color.Black;
            this.KeyPreview = false;
            this.Location = new Point(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Size = new Size(Screen.PrimaryScreen.Bounds.Width,Screen.PrimaryScreen.Bounds.Height);
            this.TopMost = false;
            this.WindowState = FormWindowState.Maximized;

            Bitmap_ZalriViaForm = new Bitmap(this.Width, this.Height);
            Graphics_ZalriViaForm = Graphics.FromImage(Bitmap_ZalriViaForm);

            Graphics_ZalriViaForm.Clear(greenColor);
            PictureBox_ZalriViaForm = new PictureBox();
            this.Controls.Add(PictureBox_ZalriViaForm);
            PictureBox_ZalriViaForm.Height = this.Height;
            PictureBox_ZalriViaForm.Width = this.Width;
            PictureBox_ZalriViaForm.Location = new Point(0, 0);
            PictureBox_ZalriViaForm.SendToBack();
            PictureBox_ZalriViaForm.Image = Bitmap_ZalriViaForm;
            PictureBox_ZalriViaForm.Refresh();
            PictureBox_ZalriViaForm.SendToBack();
        }

        #region Windows Form Designer generated code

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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            base.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            base.AutoScroll = true;
            base.ClientSize = new System.Drawing.Size(638, 455);
                     this.Name = "ZalriViaUpdateForm";
            base.Text = "ZalriViaUpdateForm";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
