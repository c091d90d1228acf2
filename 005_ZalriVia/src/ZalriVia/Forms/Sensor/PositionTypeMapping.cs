/*
 * Lets the user swap the wired position and serial-number mapping between the bucket and
 * tilt-bucket sensor types, starting from the type the form was opened for. The constructor builds
 * the window, a two-item list and Back/Use buttons. The Select handler takes the stored serial
 * number and position of the current type and of the chosen type, deletes both, and re-adds each
 * under the other type. It then updates the data format and data producer of each live sensor.
 * Both buttons return to SensorSettingsForm and dispose this form. A one-slot semaphore keeps two
 * Select presses from running the swap at the same time.
 */
#region

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor;
using ZalriVia.MachineSensors;
using ZalriVia.MachineSensors.Models;
using TorlaLin.Sensor;
using ZalriVia.MachineSensors.AngleSensors;

#endregion

namespace ZalriVia.Forms.Sensor
{
    public class PositionTypeMapping : ZalriViaForm
    {
        /// <summary>
        /// Type the form was opened for; the swap moves its stored data to the type picked in the
        /// list.
        /// </summary>
        private readonly enumTypeOfSensor _currentSensorType;
        /// <summary>
        /// Count of one, so a second Select press waits until the first one's swap and close have
        /// finished; the finally block releases it.
        /// </summary>
        private readonly SemaphoreSlim semaphoreSelectButton = new SemaphoreSlim(1, 1);
        private PictureBoxButton BackButton;
        private OneColumnListBox SensorTypeListBox;
        private PictureBoxButton SelectButton;
       

        #region Constructor / Destructor

        /// <summary>
        /// mainMenuForm must be assigned before AddControlsAndCreateObjects, because every settings
        /// step reads its gmc, text strings and graphic parameters.
        /// </summary>
        public PositionTypeMapping(MainMenuForm mainMenuForm, enumTypeOfSensor currentSensorType)
        {
            InitializeComponent();
            this.mainMenuForm = mainMenuForm;
            this._currentSensorType = currentSensorType;
            AddControlsAndCreateObjects();
        }

        #endregion

        #region Methods 

        /// <summary>
        /// Any exception is only written to the console, so a failure partway leaves later controls
        /// unset; DisposeAndClose checks each one for null.
        /// </summary>
        public sealed override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                LabelSettings();
                ListBoxSettings();
                ButtonSettings();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        private void ListBoxSettings()
        {
            // For a type other than bucket or tilt bucket the name stays empty, and the prompt is
            // formatted with an empty string.
            var currentSensorName=string.Empty;
            switch (_currentSensorType)
            {
                case enumTypeOfSensor.BucketSensor:
                    currentSensorName = mainMenuForm.allTextStrings.Sensor_Bucket;
                    break;
                case enumTypeOfSensor.TiltBucketSensor:
                    currentSensorName = mainMenuForm.allTextStrings.Sensor_TiltBucket;
                    break;
            }
            // The localized prompt is a format string whose placeholder receives the current
            // sensor's name in lower case.
            SensorTypeListBox = new OneColumnListBox(this, string.Format(mainMenuForm.allTextStrings.Sensor_SelectNewSensorPosition, currentSensorName.ToLower()), string.Empty, mainMenuForm);
            SensorTypeListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Bucket);
            SensorTypeListBox.AddItem(mainMenuForm.allTextStrings.Sensor_TiltBucket);
            // The bucket entry is preselected, so a form opened for BucketSensor shows the
            // "different sensor type" message unless the user changes the selection.
            SensorTypeListBox.SelectedIndex = 0;
        }

        private void LabelSettings()
        {
            // Machine mode label, placed at fixed offsets from the form's own top-left corner.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            // Right-aligned title: x is the screen width minus the scaled sum of the label's side
            // distance and width.
            Graphics_ZalriViaForm.DrawString("Position:Type mapping",
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                mainMenuForm.ComputerScreenResolution.Width -
                SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
                                  mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
        }

        private void ButtonSettings()
        {
            // Both buttons come from the shared button factory and only need their Pressed
            // handlers attached here.
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
            SelectButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            SelectButton.Pressed += SelectButton_Pressed;
        }

        /// <summary>
        /// Opens the settings form before disposing this one, so nothing in storage changes on
        /// Back.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            var securityForm = new SensorSettingsForm(mainMenuForm) {Visible = true};
            securityForm.Activate();
            DisposeAndClose();
        }


        /// <summary>
        /// Child controls are disposed before the form itself is closed and disposed.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (SensorTypeListBox != null) SensorTypeListBox.Dispose();
            if (SelectButton != null) SelectButton.Dispose();
            if (BackButton != null) BackButton.Dispose();

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #region Sensor Processing



        /// <summary>
        /// Async void event handler: exceptions in the swap are caught and logged, and the finally
        /// block always frees the semaphore.
        /// </summary>
        private async void SelectButton_Pressed(object sender, EventArgs e)
        {
            await semaphoreSelectButton.WaitAsync();
            try
            {
                var oldType = _currentSensorType;
                var newType = GetNewSensorType();

                if(oldType != newType)
                {
                    try
                    {
                        string newPosition = null;
                        string newTypeSerialNumber = null;

                        // The old type's serial and position are read first because DeleteSensor
                        // removes them from storage.
                        var currentSerialNumber =
                               mainMenuForm.ex.ReadSensorSerialNumber(oldType.ToString());
                        var currentPosition = mainMenuForm.ex.ReadWiredSensorPositionType(oldType);
                        mainMenuForm.ex.DeleteSensor(oldType.ToString());
                        mainMenuForm.serialPortSupervisor.DeleteSensor(oldType);

                        var serialNumberBytes = new byte[1];
                        // This overload reports whether the new type has a stored serial number;
                        // only then are its position and serial read and moved, otherwise both
                        // stay null.
                        if (mainMenuForm.ex.ReadSensorSerialNumber(newType.ToString(), ref serialNumberBytes))
                        {
                            newPosition = mainMenuForm.ex.ReadWiredSensorPositionType(newType);
                            newTypeSerialNumber = mainMenuForm.ex.ReadSensorSerialNumber(newType.ToString());
                            mainMenuForm.ex.DeleteSensor(newType.ToString());
                            mainMenuForm.serialPortSupervisor.DeleteSensor(newType);

                            // The old type takes the new type's former position and serial, which
                            // makes the change a two-way swap.
                            mainMenuForm.StoreUncalibratedSensorToHardDisk(oldType);
                            AddSensor(oldType, newPosition, newTypeSerialNumber);
                        }
                        // The new type always receives the old type's position and serial, whether
                        // or not it had its own data.
                        mainMenuForm.StoreUncalibratedSensorToHardDisk(newType);
                        AddSensor(newType, currentPosition, currentSerialNumber);

                        // Slot five is set to bucket and slot six to tilt bucket, whatever the
                        // swap did.
                        mainMenuForm.serialPortSupervisor.SensorFiveIs = enumTypeOfSensor.BucketSensor;
                        mainMenuForm.serialPortSupervisor.SensorSixIs = enumTypeOfSensor.TiltBucketSensor;

                        // Collects the live bucket and tilt-bucket sensors by comparing type names
                        // without regard to case.
                        var items = new System.Collections.ObjectModel.ObservableCollection<ISensor>();
                        foreach (var sensor in mainMenuForm.serialPortSupervisor.WiredSensorLogic.SensorTree.Sensors)
                        {
                            if((sensor as ZalriViaSensor)?.SensorTypeName?.ToLower() == enumTypeOfSensor.BucketSensor.ToString().ToLower() ||
                            (sensor as ZalriViaSensor)?.SensorTypeName.ToLower() == enumTypeOfSensor.TiltBucketSensor.ToString().ToLower())
                            items.Add(sensor);
                        }
                        
                        // Matched by serial number. Example: bucket has serial A and tilt bucket
                        // has serial B, and the user picks tilt bucket; sensor B is reconfigured
                        // as bucket and sensor A as tilt bucket.
                        foreach (var sensor in items)
                        {
                            if (sensor.SerialNumber == newTypeSerialNumber)
                            {
                                await SetDataFormatAsync(sensor, oldType);

                                mainMenuForm.serialPortSupervisor.WiredSensorLogic.ReInitializeGyroDataProducer(sensor, oldType.ToString());
                                mainMenuForm.ex.StoreSensorInfo(sensor.SerialNumber, oldType.ToString());
                            }
                            else if (sensor.SerialNumber == currentSerialNumber)
                            {
                                await SetDataFormatAsync(sensor, newType);
                                mainMenuForm.serialPortSupervisor.WiredSensorLogic.ReInitializeGyroDataProducer(sensor, newType.ToString());
                                mainMenuForm.ex.StoreSensorInfo(sensor.SerialNumber, newType.ToString());
                            }
                        }

                        // Positions are written again after the sensors are re-initialised;
                        // newPosition is null when the new type had no stored serial.
                        mainMenuForm.ex.StoreWiredSensorPositionType(oldType, newPosition);
                        mainMenuForm.ex.StoreWiredSensorPositionType(newType, currentPosition);
                        mainMenuForm.serialPortSupervisor.WiredSensorLogic?.SetActiveSensors();
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);
                    }
                }
                else
                {
                    // Same type chosen, so nothing is stored; the form still closes afterwards.
                    var messageBox = new MessageBoxDP(mainMenuForm, "Please select different sensor type.", MessageBoxDP.Buttons.OK);
                    messageBox.ShowDialog();

                }

                // Reached in both branches, so the user is always sent back to the settings form.
                var securityForm = new SensorSettingsForm(mainMenuForm) {Visible = true};
                securityForm.Activate();
                DisposeAndClose();
            }
            finally
            {
                semaphoreSelectButton.Release();
            }
        }

        /// <summary>
        /// Only acts while the wired logic is sending angles. It looks up the live sensor by serial
        /// number and sets calculated angles for bucket or plain angles for tilt bucket; any other
        /// type is left as is.
        /// </summary>
        [SuppressMessage("ReSharper", "AsyncConverter.AsyncMethodNamingIssue")]
        private async Task SetDataFormatAsync(ISensor wiredSensor, enumTypeOfSensor enumTypeOfSensor)
        {
            if (mainMenuForm.serialPortSupervisor?.WiredSensorLogic?.IsSendingAngles == true)
            {
                foreach (var sensor in this.mainMenuForm.serialPortSupervisor.WiredSensorLogic.SensorTree.Sensors)
                {
                    if (sensor.SerialNumber == wiredSensor.SerialNumber)
                    {
                        if (enumTypeOfSensor.ToString().ToLower() == enumTypeOfSensor.BucketSensor.ToString().ToLower())
                        {
                            await sensor.SetDataFormatAsync(DataFormat.CalculatedAngles);
                        }
                        else if (enumTypeOfSensor.ToString().ToLower() == enumTypeOfSensor.TiltBucketSensor.ToString().ToLower())
                        {
                            await sensor.SetDataFormatAsync(DataFormat.Angle);

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the position first, then the serial number twice under the same key: first
        /// converted to hex, then as passed in.
        /// </summary>
        private void AddSensor(
            enumTypeOfSensor newType,
            string oldTypePosition, string serialNumber)
        {
            this.mainMenuForm.ex.StoreWiredSensorPositionType(newType, oldTypePosition);
            this.mainMenuForm.ex.StoreSensorSerialNumber(newType.ToString(), this.mainMenuForm.ConvertDecimalSerialNumberToHex(serialNumber));
            this.mainMenuForm.ex.StoreSensorSerialNumber(newType.ToString(), serialNumber);
        }

        /// <summary>
        /// Compares the selected text with four localized sensor names; when none matches,
        /// NOT_INSTALLED_SO_EXIT is returned, and the caller treats it as a type different from the
        /// current one.
        /// </summary>
        private enumTypeOfSensor GetNewSensorType()
        {
            var type = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
            var selectedItem = SensorTypeListBox.SelectedItemName;
            if (selectedItem == mainMenuForm.allTextStrings.Sensor_Boom)
            {
                type = enumTypeOfSensor.BoomSensor;
            }
            else if (selectedItem == mainMenuForm.allTextStrings.Sensor_Arm)
            {
                type = enumTypeOfSensor.ArmSensor;
            }
            else if (selectedItem == mainMenuForm.allTextStrings.Sensor_Bucket)
            {
                type = enumTypeOfSensor.BucketSensor;
            }
            else if (selectedItem == mainMenuForm.allTextStrings.Sensor_TiltBucket)
            {
                type = enumTypeOfSensor.TiltBucketSensor;
            }

            return type;
        }

        #endregion

        #endregion

        #region Code part that was generated by the designer

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        ///     true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not from the
            // finalizer.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private IContainer components = null;

        /// <summary>
        /// Designer layout: a 638 by 455 client area, scaled by DPI from a 96 DPI base.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.AutoScroll = true;
            this.Name = "SensorSettingsForm";
            this.Text = "SensorSettingsForm";
            this.ResumeLayout(false);

        }


        #endregion
    }
}
