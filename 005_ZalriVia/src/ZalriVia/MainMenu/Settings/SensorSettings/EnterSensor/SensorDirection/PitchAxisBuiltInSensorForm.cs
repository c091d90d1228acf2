/*
 * Lets the user pick which of the built-in sensor's X, Y or Z axes is the pitch axis and stores
 * that choice for the current machine. The setting is keyed by the machine name and by the serial
 * number of the rover's Antenna1Gps component. AddControlsAndCreateObjects draws the labels, adds
 * the Save and Back buttons, fills the list and preselects the stored axis. Save maps the selected
 * index back to AxisEnum, writes it and returns to EnterBuiltInSensorForm. DisposeAndClose
 * releases the picture box and buttons and detaches their handlers.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor;


namespace ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor.SensorDirection
{
    class PitchAxisBuiltInSensorForm : ZalriViaForm
    {
        private System.ComponentModel.IContainer components;
        private OneColumnListBox listBox;
        private ZalriVia.GraphicClasses.PictureBoxButton BackButtonButton;
        private ZalriVia.GraphicClasses.PictureBoxButton SaveButton;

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
            // PitchAxisBuiltInSensorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "PitchAxisBuiltInSensorForm";
            this.Text = "PitchAxisBuiltInSensorForm";
            this.ResumeLayout(false);
        }



        #endregion

        /// <summary>
        /// mainMenuForm is assigned before AddControlsAndCreateObjects, which reads it throughout.
        /// </summary>
        internal PitchAxisBuiltInSensorForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }



        internal override void AddControlsAndCreateObjects()
        {

            // All setup runs inside the try, so running out of memory at any step leads to the
            // cleanup and retry below.
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();
                LabelSettings();

                // Items are added in X, Y, Z order; their indices 0, 1 and 2 are what the switch
                // below and SaveButton_Pressed translate to and from AxisEnum.
                listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Sensor_PitchAxis, string.Empty, this.mainMenuForm);

                listBox.AddItem("X");
                listBox.AddItem("Y");
                listBox.AddItem("Z");

                // The stored axis is read by machine name and antenna serial number; any value
                // other than X, Y or Z leaves the list with no item preselected.
                switch (this.mainMenuForm.ex.ReadPitchAxisInternalSensor(this.mainMenuForm.ex.GetCurrentExcavatorName, this.mainMenuForm.GnssController.rover.Components[ZalriVia.GnssPositioning.GnssRoverComponent.Antenna1Gps].SerialNumber))
                { 
                    case AxisEnum.X:
                        listBox.ChosenItem = 0;
                        listBox.SelectedIndex = 0;
                        break;
                    case AxisEnum.Y:
                        listBox.ChosenItem = 1;
                        listBox.SelectedIndex = 1;
                        break;
                    case AxisEnum.Z:
                        listBox.ChosenItem = 2;
                        listBox.SelectedIndex = 2;
                        break;
                }
            }
            catch (OutOfMemoryException m)
            {
                // On OutOfMemoryException the user sees two messages, the second giving the
                // managed heap size. The picture box and buttons are then disposed, a full
                // collection with finalizers is forced, and setup is called again. A further
                // OutOfMemoryException repeats the same path.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                PictureBox_ZalriViaForm.Dispose();

                if (SaveButton != null) { SaveButton.Dispose(); }
                if (BackButtonButton != null) { BackButtonButton.Dispose(); }
                GC.Collect();
                GC.WaitForPendingFinalizers();
                m.ToString();
                AddControlsAndCreateObjects();
            }
        }


        #region DisposeAndClose

        /// <summary>
        /// Disposes the picture box and both buttons and removes their Pressed handlers before
        /// CloseAndDispose closes the form.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            
            if (SaveButton != null) { SaveButton.Dispose(); }
            if (BackButtonButton != null) { BackButtonButton.Dispose(); }


            if (SaveButton != null) { SaveButton.Pressed -= new EventHandler(SaveButton_Pressed); }
            if (BackButtonButton != null) { BackButtonButton.Pressed -= new EventHandler(BackButtonButton_Pressed); }


            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
          
            if (SaveButton != null) { SaveButton.Dispose(); }
            if (BackButtonButton != null) { BackButtonButton.Dispose(); }
        






            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion DisposeAndClose




        /// <summary>
        /// Draws the machine-mode tracking label offset from the form's Location, and the
        /// sensor-direction instruction at a fixed vertical position of 80, both in fonts scaled by
        /// SizeAndLocationClass.
        /// </summary>
        private void LabelSettings()
        {
            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
              new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
              this.Location.X+ mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
              this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop
              );

            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.Sensor_SelectSensorDirectionText,
              SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
              mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
              80);

        }


        /// <summary>
        /// Each button gets its handler here; both handlers open EnterBuiltInSensorForm before
        /// closing this form.
        /// </summary>
        private void ButtonSettings()
        {
            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            SaveButton.Pressed += new EventHandler(SaveButton_Pressed);

            BackButtonButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButtonButton.Pressed += new EventHandler(BackButtonButton_Pressed);

        }


        private void BackButtonButton_Pressed(object sender, EventArgs e)
        {
            new EnterBuiltInSensorForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }

        private void SaveButton_Pressed(object sender, EventArgs e)
        {
            // Index 1 gives Y and index 2 gives Z; index 0, or any other index, falls back to X.
            AxisEnum axis = AxisEnum.X;

            switch (listBox.SelectedIndex)
            {
                case 1:
                    axis = AxisEnum.Y;
                    break;
                case 2:
                    axis = AxisEnum.Z;
                    break;
                
            }

            // Saved with the same machine name and antenna serial number used when reading, so
            // reopening the window preselects this axis.
            mainMenuForm.ex.StorePitchAxisInternalSensor(mainMenuForm.ex.GetCurrentExcavatorName, this.mainMenuForm.GnssController.rover.Components[ZalriVia.GnssPositioning.GnssRoverComponent.Antenna1Gps].SerialNumber, axis);


            new EnterBuiltInSensorForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();


        }

        /// <summary>
        /// Opens EnterBuiltInSensorForm and closes this form, the same as the back button.
        /// </summary>
        private void CancelButton_Pressed(object sender, EventArgs e)
        {
            new EnterBuiltInSensorForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }





    }


}
