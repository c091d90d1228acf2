/*
 * Holds only designer settings: the constructor applies a 638 by 455 client area with DPI
 * autoscaling and scrolling, and Dispose releases the designer container before the base form's
 * cleanup.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor
{
    class PrepareCompassVerificationForm : ZalriVia.GraphicClasses.ZalriViaForm
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Takes no main menu form and creates no controls or drawings.
        /// </summary>
        internal PrepareCompassVerificationForm()
        {
            InitializeComponent();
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PrepareCompassVerificationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "PrepareCompassVerificationForm";
            this.Text = "PrepareCompassVerificationForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
