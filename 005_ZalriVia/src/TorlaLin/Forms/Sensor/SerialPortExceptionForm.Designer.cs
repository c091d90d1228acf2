using System;

namespace TorlaLin.Forms.Sensor
{
    public class SerialPortExceptionForm : ZalriViaForm
    {
        private TorlaLin.Controls.PictureBoxButton DemoButton;
        private TorlaLin.Controls.PictureBoxButton RetryButton;
        private System.Windows.Forms.Timer windowsFormsTimer;
        private bool bTimeOutException;
        private System.ComponentModel.IContainer components;

        private System.Threading.SemaphoreSlim semaphoreDemoButton = new System.Threading.SemaphoreSlim(1, 1);
        private System.Threading.SemaphoreSlim semaphoreRetryButton = new System.Threading.SemaphoreSlim(1, 1);

        public SerialPortExceptionForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            bTimeOutException = true;
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }

        private async void DemoButton_Pressed(object sender, EventArgs e)
        {
            try
            {
                await semaphoreDemoButton.WaitAsync();

                windowsFormsTimer.Enabled = false;
                this.Enabled = false;

                mainMenuForm.bDisconnectSensors = true;
                mainMenuForm.bShowWarning = true;
                mainMenuForm.sWarningString = mainMenuForm.allTextStrings.Sensor_NoCoordinatorConnection;

                await mainMenuForm.serialPortSupervisor.OpenSerialPortAndStartReadingAsync().ConfigureAwait(continueOnCapturedContext: true);

                this.Invoke(new Action(() =>
                {
                    mainMenuForm.SendToBack();
                    return;
                }
                ));

                this.DisposeAndClose();
            }
            finally
            {
                semaphoreDemoButton.Release();
            }
        }

        private async void RetryButton_Pressed(object sender, EventArgs e)
        {
            try
            {
                await semaphoreRetryButton.WaitAsync();

                windowsFormsTimer.Enabled = false;
                this.Enabled = false;
                mainMenuForm.bDisconnectSensors = false;

                await mainMenuForm.serialPortSupervisor.OpenSerialPortAndStartReadingAsync().ConfigureAwait(continueOnCapturedContext: true);

                this.Invoke(new Action(() =>
                {
                    mainMenuForm.SendToBack();
                    return;
                }
                ));

                this.DisposeAndClose();
            }
            finally
            {
                semaphoreRetryButton.Release();
            }
        }

        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this, false);
                ButtonSettings();
                LabelSettings();

                windowsFormsTimer = new System.Windows.Forms.Timer();
                windowsFormsTimer.Tick += new EventHandler(windowsFormsTimer_Tick);
                windowsFormsTimer.Interval = 5000;
                windowsFormsTimer.Enabled = true;
            }
            catch (OutOfMemoryException ex)
            {
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                if (RetryButton != null)
                {
                    RetryButton.Dispose();
                }
                if (DemoButton != null)
                {
                    DemoButton.Dispose();
                }
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                AddControlsAndCreateObjects();
            }
        }

        private void windowsFormsTimer_Tick(object sender, System.EventArgs e)
        {
            this.BringToFront();
            this.Focus();
        }

        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (DemoButton != null)
            {
                DemoButton.Dispose();
            }
            if (RetryButton != null)
            {
                RetryButton.Dispose();
            }
            if (windowsFormsTimer != null)
            {
                windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick);
            }
            if (DemoButton != null)
            {
                DemoButton.Pressed -= new EventHandler(DemoButton_Pressed);
            }
            if (RetryButton != null)
            {
                RetryButton.Pressed -= new EventHandler(RetryButton_Pressed);
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (DemoButton != null)
            {
                DemoButton.Dispose();
            }
            if (RetryButton != null)
            {
                RetryButton.Dispose();
            }
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void LabelSettings()
        {
            if (bTimeOutException == true)
            {
                this.Graphics_ZalriViaForm.DrawString
                    (mainMenuForm.allTextStrings.SensorException_CoordinatorConnectionLostHeading,
                    ZalriVia.SizeAndLocationClass.AdjustToScreenSize(DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_20f),
                    new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                    ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 10,
                    mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));

                this.Graphics_ZalriViaForm.DrawString
                    (mainMenuForm.allTextStrings.SensorException_CoordinatorConnectionLostText,
                    ZalriVia.SizeAndLocationClass.AdjustToScreenSize(DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                    new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                    ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 80,
                    mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));

                this.Graphics_ZalriViaForm.DrawString
                    (mainMenuForm.allTextStrings.SensorException_DemoExplanationText,
                    ZalriVia.SizeAndLocationClass.AdjustToScreenSize(DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                    new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                    ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 275,
                    mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
            }
            else
            {
                this.Graphics_ZalriViaForm.DrawString
                    (mainMenuForm.allTextStrings.SensorException_SensorConnectionLostHeading,
                    ZalriVia.SizeAndLocationClass.AdjustToScreenSize(DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_20f),
                    new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                    ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 10,
                    mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));

                this.Graphics_ZalriViaForm.DrawString
                    (mainMenuForm.allTextStrings.SensorException_SensorConnectionLostText,
                    ZalriVia.SizeAndLocationClass.AdjustToScreenSize(DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                    new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                    ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 80,
                    mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));

                this.Graphics_ZalriViaForm.DrawString
                    (mainMenuForm.allTextStrings.SensorException_DemoExplanationText,
                    ZalriVia.SizeAndLocationClass.AdjustToScreenSize(DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                    new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                    ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 275,
                    mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
            }
        }

        private void ButtonSettings()
        {
            DemoButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            DemoButton.Pressed += new System.EventHandler(this.DemoButton_Pressed);

            RetryButton = mainMenuForm.gmc.buttonMet.GetRetryButton(mainMenuForm, this);
            RetryButton.Pressed += new System.EventHandler(this.RetryButton_Pressed);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SerialPortExceptionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "SerialPortExceptionForm";
            this.Text = "SerialPortExceptionForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
