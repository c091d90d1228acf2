/*
 * Starts the application by running Form1 with the command-line arguments. It also defines
 * UpdateYesNoForm, a modal prompt drawn on the shared full-screen surface that shows the new and
 * old versions and returns Yes or No. Form1's worker shows it with ShowDialog and launches the USB
 * update assistant only on Yes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BribeNia.Forms;
using BribeNia.ProcessClasses;
using System.Text;
using OpenNETCF.IO;

namespace BribeNia
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main(String[] args)
        {
            // The arguments go to Form1, which reads the first one as a startup delay in seconds.
            Application.Run(new Form1(args));
        }
    }





    public class UpdateYesNoForm : ZalriViaUpdateForm
    {
        private System.ComponentModel.IContainer components;



        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Text = "UpdateYesNoForm";
        }
        private System.Windows.Forms.Button yesButton;
        private System.Windows.Forms.Button noButton;

        /// <summary>
        /// The three-line message is drawn centred before the buttons are added. The buttons are 80
        /// by 80 scaled, placed 20 pixels either side of the horizontal centre and 20 above the
        /// bottom. Example: on 800x480 with factor 1.0, Yes sits at (300, 380) and No at (420,
        /// 380).
        /// </summary>
        public UpdateYesNoForm(Version newVersion, Version oldVersion)
        {
            this.InitializeComponent();
            StringBuilder str = new StringBuilder();
            str.Append("New version: ");
            str.Append(newVersion.ToString());
            str.Append("\n");
            str.Append("Old version: ");
            str.Append(oldVersion.ToString());
            str.Append("\n");
            str.Append("Update now? ");

            DrawMessage(str.ToString());

            yesButton = new Button();
            yesButton.BackColor = brush.Color;
            yesButton.Size = new System.Drawing.Size(AdjustToScreenSize(80), AdjustToScreenSize(80));
            yesButton.Location = new Point((int)Math.Round(Screen.PrimaryScreen.Bounds.Width / 2f,0) - 20 - yesButton.Width,(int)Math.Round((float)Screen.PrimaryScreen.Bounds.Height,0) - 20 - yesButton.Height);
            yesButton.Text = "Yes";
            yesButton.Font = new Font(FontFamily.GenericSansSerif, AdjustToScreenSize(22f), FontStyle.Regular);
            this.Controls.Add(yesButton);
            // Added after the PictureBox and brought to the front so the button stays above the
            // drawn image.
            yesButton.BringToFront();

            noButton = new Button();
            noButton.BackColor = brush.Color;
            noButton.Size = new System.Drawing.Size(AdjustToScreenSize(80), AdjustToScreenSize(80));
            noButton.Location = new Point((int)Math.Round(Screen.PrimaryScreen.Bounds.Width / 2f,0) + 20, (int)Math.Round((float)(Screen.PrimaryScreen.Bounds.Height),0) - 20 - noButton.Height);
            noButton.Text = "No";
            noButton.Font = new Font(FontFamily.GenericSansSerif, AdjustToScreenSize(22f), FontStyle.Regular);
            this.Controls.Add(noButton);
            noButton.BringToFront();

            this.noButton.Click += new EventHandler(noButton_Click);
            this.yesButton.Click += new EventHandler(yesButton_Click);
        }

        /// <summary>
        /// Setting DialogResult closes a form shown with ShowDialog and returns this value to the
        /// caller.
        /// </summary>
        private void yesButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
        }

        private void noButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
        }
    }
}
