namespace ZalriVia.MainMenu.Settings.SensorSettings.SensorInfo
{
    partial class RotationSensorInfoForm
    {
        private const int AngleStart = 4;

        private System.Windows.Forms.Timer windowsFormsTimer;
        private TorlaLin.Controls.PictureBoxButton BackButton;
        private TorlaLin.DrawingClasses.GraphicClasses.TwoColumnListBox listBox;
        private TorlaLin.RotationSensorClass rotationSensor;
        private string sensorName;

        private bool finishedDrawing = true;


        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            // RotationSensorInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "SensorInfoUsDigitalForm";
            this.Text = "SensorInfoUsDigitalForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
