/*
 * Shows each selected sensor type next to its stored serial number in a two-column list box, with
 * a back button that returns to SensorSettingsForm. The constructor stores the main menu form and
 * the sensor array before AddControlsAndCreateObjects runs. That method first resolves a display
 * name for every sensor into sensorNames. It then applies window settings, creates the button,
 * draws the tracking label and finally calls ListBoxSettings. ListBoxSettings reads the serials
 * and pairs them with the names by index. sensorNames and sSerial both take the length of
 * selectedTypeOfSensors, so row i always shows the name and serial of the same sensor type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.Sensor.SerialPortIO;
using OpenNETCF.Windows.Forms;
using ZalriVia.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.Settings.SensorSettings.SensorInfo
{
    internal class AllSensorsInfoForm : ZalriViaForm
    {
        #region Variables

        /// <summary>
        /// Caller-supplied sensor types. Their order sets the row order, and an empty array adds no
        /// rows.
        /// </summary>
        private SerialPortIO.enumTypeOfSensor[] selectedTypeOfSensors;
        /// <summary>
        /// Starts as an empty array so the field is non-null until ListBoxSettings replaces it.
        /// </summary>
        string[] sSerial = new string[] { };
        PictureBoxButton BackButton;
        TwoColumnListBox SensorDataListBox;
        /// <summary>
        /// Filled during setup, one entry per sensor, at the same index as selectedTypeOfSensors.
        /// </summary>
        string[] sensorNames;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion Variables
        
        #region Constructor

        internal AllSensorsInfoForm(MainMenuForm mainMenuFormIncoming, SerialPortIO.enumTypeOfSensor[] selectedTypeOfSensorIncoming)
        {
            InitializeComponent();

            // Both fields must be set before AddControlsAndCreateObjects, which reads them
            // immediately.
            mainMenuForm = mainMenuFormIncoming;
            selectedTypeOfSensors = selectedTypeOfSensorIncoming;
            AddControlsAndCreateObjects();
        }
        
        #endregion Constructor

        #region Public methods
        
        internal override void AddControlsAndCreateObjects()
        {
            
            try
            {
                // One slot per sensor. Each slot is filled by reference in the loop below.
                sensorNames = new string[selectedTypeOfSensors.Length];
                for (int i = 0; i < selectedTypeOfSensors.Length; i++)
                {
                    mainMenuForm.GetAllTextStringsSensorName(selectedTypeOfSensors[i], true, ref sensorNames[i]);
                }
				
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();

                LabelSettings();
                // Must run after the name loop, because ListBoxSettings reads sensorNames[i] for
                // every row.
                ListBoxSettings();
            }
            catch (OutOfMemoryException ex)
            {
                // On OutOfMemoryException the handler disposes the picture box, forces a
                // collection and waits for finalizers. It then reruns the whole setup, which
                // reallocates the arrays and recreates the button and list box.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                PictureBox_ZalriViaForm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                AddControlsAndCreateObjects();
            }		
        }

        /// <summary>
        /// Releases the picture box, button and list box and unhooks the back handler. It repeats
        /// the disposals and then closes and disposes the form itself.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (SensorDataListBox != null) { SensorDataListBox.Dispose(); }
            if (BackButton != null) { BackButton.Pressed -= BackButton_Pressed; }

            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (SensorDataListBox != null) { SensorDataListBox.Dispose(); }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #endregion Public methods

        #region Private methods
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                             SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                             Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        private void ListBoxSettings()
        {
            // Serials are read fresh each time the list is built, one ReturnSerial call per
            // sensor.
            sSerial = new string[selectedTypeOfSensors.Length];
            for (int i = 0; i < selectedTypeOfSensors.Length; i++)
            {
                sSerial[i] = ReturnSerial(selectedTypeOfSensors[i]);
            }

            SensorDataListBox = new TwoColumnListBox(this, mainMenuForm);
            // Each AddItem and AddItemSecondColum pair forms one row: the type name on the left
            // and its serial on the right.
            for (int i = 0; i < selectedTypeOfSensors.Length; i++)
			 {
                SensorDataListBox.AddItem(sensorNames[i]);
                SensorDataListBox.AddItemSecondColum(sSerial[i]);
			 }

            // Headings are set before DrawListBox so they are included when the list is rendered.
            SensorDataListBox.FirstSmallHeading = mainMenuForm.allTextStrings.String_Type + ":";
            SensorDataListBox.SecondSmallHeading = mainMenuForm.allTextStrings.Sensor_SerialNumber + ":";
            SensorDataListBox.DrawListBox();
        }

        /// <summary>
        /// Maps a sensor type to its setting string on mainMenuForm.ex and reads that sensor's
        /// serial. For ArmSensor it returns ReadSensorSerialNumber(ArmSensorString).
        /// </summary>
        private string ReturnSerial(SerialPortIO.enumTypeOfSensor typeOfSensor)
        {
            switch (typeOfSensor)
            {
                case SerialPortIO.enumTypeOfSensor.BoomSensor:
                    return mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.BoomSensorString);
                case SerialPortIO.enumTypeOfSensor.ArticBoomSensor:
                    return mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.ArticBoomSensorString);
                case SerialPortIO.enumTypeOfSensor.ArmSensor:
                    return mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.ArmSensorString);
                case SerialPortIO.enumTypeOfSensor.ArmLaserSensor:
                    return mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.ArmLaserSensorString);
                case SerialPortIO.enumTypeOfSensor.BucketSensor:
                    return mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.BucketSensorString);
                case SerialPortIO.enumTypeOfSensor.PitchRollSensor:
                    return mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.PitchRollSensorString);
                case SerialPortIO.enumTypeOfSensor.PitchRollCompassSensor:
                    return mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.PitchRollCompassSensorString);
                case SerialPortIO.enumTypeOfSensor.TiltBucketSensor:
                    return mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.TiltBucketSensorString);
            }
            // Any type not listed above gets an empty string, so its row shows a blank serial.
            return "";
        }
        private void ButtonSettings()
		{
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
		}

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // The settings form is opened before this one is disposed.
            SensorSettingsForm second = new SensorSettingsForm(mainMenuForm);
            second.Visible = true;
            second.Activate();
            DisposeAndClose();
		}

        #endregion Private methods

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only designer components are released here. The button and list box are released in
            // DisposeAndClose.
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
            // AllSensorsInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "AllSensorsInfoForm";
            this.Text = "AllSensorsInfoForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
