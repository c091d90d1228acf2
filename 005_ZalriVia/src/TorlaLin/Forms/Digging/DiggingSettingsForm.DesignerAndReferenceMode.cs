/*
 * Designer part of the digging settings form. Its Dispose releases the designer container, and
 * InitializeComponent sets a scrollable, DPI-scaled 638x455 client area. It also declares a
 * private enum for choosing the reference mode.
 */
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging.DiggingSettings;
using TorlaLin.Forms.MainMenu;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TorlaLin.Forms.Digging
{
    public partial class DiggingSettingsForm : ZalriViaForm
    {

        #region Fields

        #endregion
        #region Dispose and close
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Initialize Components
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DiggingSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DiggingSettingsForm";
            this.Text = "DiggingSettingsForm";
            this.ResumeLayout(false);
        }
        #endregion
        #region Enums
        /// <summary>
        /// Laser and Bucket have the implicit values 0 and 1.
        /// </summary>
        private enum ReferenceMode
        {
            Laser,
            Bucket,
        }
        #endregion
    }
}
