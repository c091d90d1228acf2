/*
 * Shows every wired sensor a firmware update will touch in a two-column list, then updates them
 * one at a time on a background task. GetWiredSensorsInUpdateOrder sets the order, and list rows
 * share indexes with WiredSensorsInUpdateOrder, which CurrentUpdateIndex follows as each row gets
 * a result. UpdateSensors imports the firmware file and marks sensors whose type does not match
 * the file name as N/A and those already on the available version as already updated. It starts
 * one update at a time and polls progress until the update's continuation records success or,
 * after retries, failure. When every row has a result, or an update finally fails, a message is
 * shown and the sensor settings form replaces this one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZalriVia.Common.Utilities.Extensions;
using ZalriVia.Data.RemoteStorage;
using ZalriVia.MachineSensors;
using ZalriVia.MachineSensors.Models;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using System.Drawing;
using UnityFx.Async.Extensions;
using UnityFx.Async.Promises;
using ZalriVia.MachineSensors.AngleSensors;

namespace ZalriVia.Forms.Sensor
{
    public class WiredSensorFirmwareUpdateForm : ZalriViaForm
    {
        /// <summary>
        /// File-name prefixes mapped to the sensor type the firmware file is for. Matching ignores
        /// case, so "ws17_fw.bin" selects ws17.
        /// </summary>
        internal static readonly Dictionary<string, SensorType>
            ValidFirmwareFileNameConventions = new Dictionary<string, SensorType>()
            {
                { "WS17", SensorType.ws17 },
                { "XKFirmware", SensorType.ws17 },
                { "CS21", SensorType.cs21 },
            };

        /// <summary>
        /// Cast from the ISoftwareUpdate passed in; the constructor throws InvalidCastException for
        /// any other implementation.
        /// </summary>
        private readonly WiredSensorFirmwareUpdate firmwareUpdate;

        /// <summary>
        /// Row awaiting a result. It advances once per sensor that ends as N/A, already updated or
        /// completed, and reaching the sensor count ends the run.
        /// </summary>
        internal int CurrentUpdateIndex;

        /// <summary>
        /// Result of the latest update attempt for the current sensor. Continuations write it, and
        /// the retry loop reads it with Volatile.Read.
        /// </summary>
        private bool firmwareUpdateResult = false;

        /// <summary>
        /// Number of retries for the current sensor, reset to 0 before its first attempt.
        /// </summary>
        private int count = 0;

        private TwoColumnListBox InstalledSensorsListBox;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Filled once by ListBoxSettings; read by the update task and the progress handler.
        /// </summary>
        internal List<ISensor> WiredSensorsInUpdateOrder { get; private set; }

        public WiredSensorFirmwareUpdateForm(ISoftwareUpdate firmwareUpdate,
            MainMenuForm mainMenuFormIncoming)
            : base()
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            this.firmwareUpdate = (WiredSensorFirmwareUpdate)firmwareUpdate;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Returns the first dictionary entry whose key prefixes the file name, ignoring case. When
        /// the path is null or nothing matches, it returns a default pair whose Key is null, and
        /// the caller tests Key to tell those cases apart. For example "XKFirmware_2.bin" matches
        /// the XKFirmware entry and yields ws17.
        /// </summary>
        private KeyValuePair<string, SensorType> GetNameConvention(string filePath)
        {
            if (filePath == null) return new KeyValuePair<string, SensorType>();
            // Only the file name part is compared, so folder names in the path never match a
            // prefix.
            string fileName = Path.GetFileName(filePath);
            KeyValuePair<string, SensorType> nameConventionUsed = new KeyValuePair<string, SensorType>();
            foreach (KeyValuePair<string, SensorType> kvp in ValidFirmwareFileNameConventions.ToList())
                if (fileName.ToLower().StartsWith(kvp.Key.ToLower()))
                {
                    nameConventionUsed = kvp;
                    break;
                }
            return nameConventionUsed;
        }

        override public void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                InstalledSensorsListBox = new TwoColumnListBox(
                    this,
                    mainMenuForm.allTextStrings.SensorUpdateStatus,
                    string.Empty,
                    mainMenuForm);
                LabelSettings();
                ListBoxSettings();
                // Started after ListBoxSettings so WiredSensorsInUpdateOrder and the rows exist
                // before UpdateSensors reads them. The task is not awaited; exceptions from the
                // setup calls above are caught and dropped below.
                Task.Run(() => { UpdateSensors(); });
            }

            catch (Exception) { }

        }

        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        private void ListBoxSettings()
        {
            InstalledSensorsListBox.FirstSmallHeading = $"{mainMenuForm.allTextStrings.Sensor_Sensor}:";
            InstalledSensorsListBox.SecondSmallHeading = $"{mainMenuForm.allTextStrings.Sensor_Status}:";
            // Rows are added in this list's order, so a row index equals the sensor's index in
            // WiredSensorsInUpdateOrder.
            WiredSensorsInUpdateOrder = GetWiredSensorsInUpdateOrder();
            foreach (var sensor in WiredSensorsInUpdateOrder)
            {
                // Sensors that are not ZalriViaSensor, or whose type has no name, show only
                // "-Position".
                string displaySensorType = GetDisplaySensorType((sensor as ZalriViaSensor)?.SensorTypeName) ?? string.Empty;
                InstalledSensorsListBox.AddItem($"{displaySensorType}-{sensor.Position}");
                // Every row starts as not started; UpdateSensors later overwrites the second
                // column by row index.
                InstalledSensorsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.NotStarted);
            }
            InstalledSensorsListBox.DrawListBox();
        }


        public void UpdateSensors()
        {
            try
            {
                // If the file was not downloaded, nothing below runs and every row stays as not
                // started.
                firmwareUpdate.ImportFile();

                if (firmwareUpdate.IsDownloadFileSucessful)
                {
                    mainMenuForm.IsUpdatingFirmware = true;
                    CurrentUpdateIndex = 0;
                    // Set while one sensor update is in flight. The continuation captures it and
                    // clears it on success or final failure, and this loop reads it with
                    // Volatile.Read.
                    bool isUpdating = false;
                    for (int i = 0; i < WiredSensorsInUpdateOrder.Count; i++)
                    {
                        ISensor sensor = WiredSensorsInUpdateOrder[i];
                        var nameConventionUsed = GetNameConvention(firmwareUpdate.FileName);

                        var nameConventionNoMatch = false;

                        // The first else belongs to the inner if. A sensor counts as a mismatch
                        // when no prefix matched or when the matched type differs from the
                        // sensor's type.
                        if (nameConventionUsed.Key != null)
                            if (nameConventionUsed.Value != sensor.SensorType) nameConventionNoMatch = true;
                            else { }
                        else { nameConventionNoMatch = true; }

                        if (nameConventionNoMatch)
                        {
                            InstalledSensorsListBox.ChangeItemSecondColumn(CurrentUpdateIndex, $"N/A");
                            CurrentUpdateIndex++;
                        }
                        else
                        {
                            if (sensor.FirmwareVersion == firmwareUpdate.AvailableVersion)
                            {
                                InstalledSensorsListBox.ChangeItemSecondColumn(CurrentUpdateIndex, mainMenuForm.allTextStrings.AlreadyUpdated);
                                CurrentUpdateIndex++;
                            }
                            else
                            {
                                // Only the first pass over a sensor starts its update; later
                                // passes while isUpdating is set fall to the progress branch.
                                if (!isUpdating)
                                {

                                    // Invoke needs the window handle, and this task can start from
                                    // the constructor before the handle exists, so it waits in 100
                                    // ms steps.
                                    while (!IsHandleCreated)
                                    {
                                        Thread.Sleep(100);
                                    }
                                    isUpdating = true;
                                    InstalledSensorsListBox.ChangeItemSecondColumn(CurrentUpdateIndex, mainMenuForm.allTextStrings.Updating);
                                    // Row text is changed on this background thread; only the
                                    // redraw is marshalled to the UI thread.
                                    Invoke(new Action(() =>
                                    {
                                        InstalledSensorsListBox.DrawListBox();
                                    }));

                                    count = 0;

                                    // UpdateAsync is not awaited here. Then runs the lambda when
                                    // the attempt finishes, while the outer loop keeps polling the
                                    // same sensor.
                                    firmwareUpdate.UpdateAsync(sensor).ToAsync().Then(r =>
                                    {

                                        firmwareUpdateResult = r;

                                        // Ensures only one retry is in flight. The loop polls
                                        // until the retry's continuation clears the flag and
                                        // stores the result.
                                        bool isRetrying = false;

                                        // Up to three retries follow a failed first attempt, so a
                                        // sensor gets at most four attempts. Each retry's
                                        // continuation raises count and shows the retry message
                                        // before clearing isRetrying, so the next retry waits
                                        // until that message box is closed.
                                        while (!Volatile.Read(ref firmwareUpdateResult) && Volatile.Read(ref count) < 3)
                                        {
                                            if (!Volatile.Read(ref isRetrying))
                                            {
                                                isRetrying = true;
                                                firmwareUpdate.UpdateAsync(sensor).ToAsync().Then(r2 =>
                                                {
                                                    firmwareUpdateResult = r2;
                                                    count++;
                                                    MessageBox.Show(string.Format(mainMenuForm.allTextStrings.Sensor_UpdateFailedRetrying, count));
                                                    Volatile.Write(ref isRetrying, false);
                                                });
                                            }
                                            Thread.Sleep(100);
                                        }

                                        // After the last failed retry the run stops: an error
                                        // dialog is shown and the sensor settings form replaces
                                        // this one.
                                        if (!firmwareUpdateResult)
                                        {
                                            Volatile.Write(ref isUpdating, false);
                                            MessageBoxDP messageBoxDp = new MessageBoxDP(mainMenuForm,
                                                mainMenuForm.allTextStrings.SensorUpdateError,
                                                MessageBoxDP.Buttons.OK);
                                            messageBoxDp.ShowDialog();

                                            Invoke(new Action(ActivateSensorSettingsForm));
                                            return;
                                        }
                                        else
                                        {
                                            // Success marks the current row and moves
                                            // CurrentUpdateIndex on; clearing isUpdating lets the
                                            // outer loop leave this sensor.
                                            InstalledSensorsListBox.ChangeItemSecondColumn(CurrentUpdateIndex, mainMenuForm.allTextStrings.Completed);
                                            CurrentUpdateIndex++;
                                            Volatile.Write(ref isUpdating, false);
                                        }

                                    });

                                }
                                else
                                {
                                    // Polled progress, drawn only when the sensor reports a value.
                                    // This branch runs again on each pass while the update is in
                                    // flight.
                                    var progress = sensor.GetCurrentFirmwareUpdateProgress();
                                    if (progress != null)
                                    {
                                        InstalledSensorsListBox.ChangeItemSecondColumn(CurrentUpdateIndex, $"{progress} %");
                                        Invoke(new Action(() =>
                                        {
                                            InstalledSensorsListBox.DrawListBox();
                                        }));
                                    }

                                }
                            }

                            // With no update in flight the row is settled. If it was the last row,
                            // the run ends with the success message, which also appears when every
                            // row was N/A or already updated.
                            if (!Volatile.Read(ref isUpdating))
                            {
                                if (CurrentUpdateIndex == WiredSensorsInUpdateOrder.Count)
                                {
                                    using (MessageBoxDP mDp2 = new MessageBoxDP(mainMenuForm,
                                            mainMenuForm.allTextStrings.SensorsUpdatedSuccessfully,
                                            MessageBoxDP.Buttons.OK))
                                    {
                                        mDp2.ShowDialog();
                                    }

                                    Invoke(new Action(ActivateSensorSettingsForm));
                                    return;
                                }
                                while (!IsHandleCreated)
                                {
                                    Thread.Sleep(100);
                                }
                                Invoke(new Action(() =>
                                {
                                    InstalledSensorsListBox.DrawListBox();
                                }));
                            }
                            else
                            {
                                // Undoes the loop's i++ so the next pass stays on the same sensor
                                // while its update runs.
                                i--;
                            }
                        }
                    }
                }
            }
            finally
            {
                // Cleared however UpdateSensors exits, including early returns and exceptions.
                mainMenuForm.IsUpdatingFirmware = false;
            }
        }

        /// <summary>
        /// Writes a progress percentage into the row of the sensor with the same serial number and
        /// ignores reports below 1 %. It changes only the row text and does not redraw the list.
        /// </summary>
        private void SensorService_NewFirmwareProgressReported(object sender, FirmwareUpdateProgressEventArgs e)
        {
            ISensor sensor = sender as ISensor;
            if (sensor != null && e != null && e.CurrentProgressPercentage >= 1)
            {
                // The row index is the sensor's index in WiredSensorsInUpdateOrder, which matches
                // the row order set up in ListBoxSettings.
                ISensor sensorBeingUpdated = WiredSensorsInUpdateOrder.FirstOrDefault(s => s.SerialNumber == sensor.SerialNumber);
                int index = -1;

                if (sensorBeingUpdated != null)
                {
                    index = WiredSensorsInUpdateOrder.IndexOf(sensorBeingUpdated);
                    if (index >= 0)
                    {
                        InstalledSensorsListBox.ChangeItemSecondColumn(index, $"{e.CurrentProgressPercentage} %");
                    }
                }

            }
        }
        /// <summary>
        /// Called through Invoke from the update task, so the new form is created on the UI thread
        /// before this one is closed.
        /// </summary>
        private void ActivateSensorSettingsForm()
        {
            SensorSettingsForm sensorSettingsForm = new SensorSettingsForm(mainMenuForm);
            sensorSettingsForm.Visible = true;
            sensorSettingsForm.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Orders sensors from the highest node down: branch sensors at the highest node first,
        /// then at most one sensor for each lower node. For example, sensors at node/branch 0/0,
        /// 1/0, 2/0 and 2/1 give maxNode 2 and maxBranch 1, so the order is 2/0, 2/1, 1/0, 0/0.
        /// </summary>
        private List<ISensor> GetWiredSensorsInUpdateOrder()
        {
            List<ISensor> wiredSensorsInUpdateOrder = new List<ISensor>();

            // Max throws InvalidOperationException on an empty SensorList. The maxima include
            // sensors that are not ZalriViaSensor.
            int maxNode = firmwareUpdate.SensorList.Max(x => x.Position.Node);
            int maxBranch = firmwareUpdate.SensorList.Max(x => x.Position.Branch);

            // The branch-0 sensor at the top node is added ahead of its branch-1 sibling only when
            // the largest branch anywhere is 1. With maxBranch 0, the next lookup adds it instead.
            if (maxBranch == 1)
            {
                ISensor branchSensor = firmwareUpdate.SensorList.Where(x =>
                        x is ZalriViaSensor &&
                        x.Position.Node == maxNode &&
                        x.Position.Branch == maxBranch - 1)
                    .FirstOrDefault();

                if (branchSensor != null)
                {
                    int indxOfBranchInFirmwareSensorSensorList = firmwareUpdate.SensorList.IndexOf(branchSensor);
                    wiredSensorsInUpdateOrder.Add(firmwareUpdate.SensorList[indxOfBranchInFirmwareSensorSensorList]);
                }
            }

            ISensor branchSensor1 = firmwareUpdate.SensorList.Where(x =>
                    x is ZalriViaSensor &&
                    x.Position.Node == maxNode &&
                    x.Position.Branch == maxBranch)
                .FirstOrDefault();

            if (branchSensor1 != null)
            {
                int indxOfBranchInFirmwareSensorSensorList = firmwareUpdate.SensorList.IndexOf(branchSensor1);
                wiredSensorsInUpdateOrder.Add(firmwareUpdate.SensorList[indxOfBranchInFirmwareSensorSensorList]);
            }

            // Lower nodes ignore branch, so a node with several sensors contributes only the first
            // ZalriViaSensor in SensorList order.
            for (int i = maxNode - 1; i >= 0; i--)
            {
                ISensor sensorNodeOnly =
                    firmwareUpdate.SensorList.Where(x => (x is ZalriViaSensor) && x.Position.Node == i).FirstOrDefault();

                if (sensorNodeOnly != null)
                {
                    int indxOfNodeOnlyInFirmwareSensorSensorList =
                        firmwareUpdate.SensorList.IndexOf(sensorNodeOnly);
                    wiredSensorsInUpdateOrder.Add(
                        firmwareUpdate.SensorList[indxOfNodeOnlyInFirmwareSensorSensorList]);
                }
            }

            return wiredSensorsInUpdateOrder;
        }

        /// <summary>
        /// Maps a stored sensor type string to its localized display name. A value matching none of
        /// the six known strings is returned unchanged.
        /// </summary>
        private string GetDisplaySensorType(string sensorType)
        {
            string displaySensorType = null;
            if (sensorType == mainMenuForm.ex.PitchRollSensorString)
            {
                displaySensorType = mainMenuForm.allTextStrings.Sensor_PitchRoll;
            }
            else if (sensorType == mainMenuForm.ex.BoomSensorString)
            {
                displaySensorType = mainMenuForm.allTextStrings.Sensor_Boom;
            }
            else if (sensorType == mainMenuForm.ex.ArticBoomSensorString)
            {
                displaySensorType = mainMenuForm.allTextStrings.Sensor_ArticBoom;
            }
            else if (sensorType == mainMenuForm.ex.ArmSensorString)
            {
                displaySensorType = mainMenuForm.allTextStrings.Sensor_Arm;
            }
            else if (sensorType == mainMenuForm.ex.BucketSensorString)
            {
                displaySensorType = mainMenuForm.allTextStrings.Sensor_Bucket;
            }
            else if (sensorType == mainMenuForm.ex.TiltBucketSensorString)
            {
                displaySensorType = mainMenuForm.allTextStrings.Sensor_TiltBucket;
            }
            else
            {
                displaySensorType = sensorType;
            }
            return displaySensorType;
        }

        public override void DisposeAndClose()
        {
            // Only the picture box is disposed explicitly before the form is closed and disposed
            // through the shared helper.
            PictureBox_ZalriViaForm?.Dispose();
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 450);
            this.Text = "WiredSensorFirmwareUpdateForm";
        }
    }
}
