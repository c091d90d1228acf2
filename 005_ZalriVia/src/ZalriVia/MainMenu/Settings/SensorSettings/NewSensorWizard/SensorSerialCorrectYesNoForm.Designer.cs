using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OpenNETCF.Windows.Forms;
using ZalriVia.Sensor.SerialPortIO;
using ZalriVia.GraphicClasses;



namespace ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard
{
    internal class SensorSerialCorrectYesNoForm : ZalriViaForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        String sSensorSerial;
        PictureBoxButton YesButton;
        PictureBoxButton NoButton;
        NewSensorWizard_SensorSerialNumber newSensorWizard_SensorSerialNumber;
        #region Component Designer generated code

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
            // 
            // SensorSerialCorrectYesNoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "SensorSerialCorrectYesNoForm";
            this.Text = "SensorSerialCorrectYesNoForm";
            this.ResumeLayout(false);

        }

        #endregion


        
        internal SensorSerialCorrectYesNoForm(NewSensorWizard_SensorSerialNumber newSensWizSerialIncoming, MainMenuForm mainMenuFormIncoming, string sSerialIncoming)
        {
            
            mainMenuForm = mainMenuFormIncoming;
            newSensorWizard_SensorSerialNumber = newSensWizSerialIncoming;
            sSensorSerial = sSerialIncoming;
            AddControlsAndCreateObjects();
        }

        #region Public methods
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
            }
            catch (OutOfMemoryException ex)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                PictureBox_ZalriViaForm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                AddControlsAndCreateObjects();
            }	
            
        }


        internal override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (YesButton != null) { YesButton.Dispose(); }
            if (NoButton != null) { NoButton.Dispose(); }
            if (YesButton != null) { YesButton.Pressed -= YesButton_Pressed; }
            if (NoButton != null) { NoButton.Pressed -= NoButton_Pressed; }
            
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (YesButton != null) { YesButton.Dispose(); }
            if (NoButton != null) { NoButton.Dispose(); }
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion Public methods

        #region Private methods

        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Sensor_AreYouSureSerialFirstPart + " " + sSensorSerial + " " + mainMenuForm.allTextStrings.Sensor_AreYouSureSerialSecondPart + " " + newSensorWizard_SensorSerialNumber.sSensorInUse + "?",
                                             SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                             SizeAndLocationClass.AdjustToScreenSize(
                                             new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, mainMenuForm.graphicParameters.FormTrackingLabelHeight +
                                                                               mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60 +
                                                                               mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                                                                               mainMenuForm.graphicParameters.ValueNotCorrectLabelWidth,
                                                                               mainMenuForm.graphicParameters.ValueNotCorrectLabelHeight)));
        }

        private void ButtonSettings()
        {
            YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);
            YesButton.Pressed += new EventHandler(YesButton_Pressed);

            NoButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this);
            NoButton.Pressed += new EventHandler(NoButton_Pressed);
        }

        private void YesButton_Pressed(object sender, EventArgs e)
        {
            newSensorWizard_SensorSerialNumber.ToDoWhenSerialIsOk();
            DisposeAndClose();
        }


        private void NoButton_Pressed(object sender, EventArgs e)
        {
            newSensorWizard_SensorSerialNumber.Visible = true;
            newSensorWizard_SensorSerialNumber.Activate();
            newSensorWizard_SensorSerialNumber.Enabled = true;
            DisposeAndClose();
        }

        #endregion Private methods
    }
}
