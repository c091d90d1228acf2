/*
 * Lets the user set whether the tilt sensor of the current bucket is mounted forward or sideways.
 * It is reached from the sensor entry flow, where the caller form is disposed and the stored
 * placement is preselected. It is also reached from the digging warnings flow, which sets
 * bFromDigWarnForm and preselects the first item. Next writes the chosen placement, stops sensor
 * calibration and returns to the digging warnings form, or goes through a confirmation form
 * towards the tilt bucket sensor entry form. Cancel goes to the same places without writing
 * anything.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GraphicClasses;
using ZalriVia.Properties;
using System.ComponentModel;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using ZalriVia.MainMenu.Settings.SensorSettings.DetailWindows;
using ZalriVia.Sensor.SerialPortIO;

namespace ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor.SensorDirection
{
    internal class SensorPlacementTiltForm : ZalriViaForm
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Items are added as Forward then Sideways, so indexes 0 and 1 must stay in step with the
        /// switch in NextButton_Pressed and with CheckRightBox.
        /// </summary>
        ZalriVia.GraphicClasses.OneColumnListBox TilSensorPlacementListBox;
        ZalriVia.GraphicClasses.PictureBoxButton NextButton;
        ZalriVia.GraphicClasses.PictureBoxButton CancelationButton;
        ZalriVia.GraphicClasses.PictureBoxButton DetailsButton;
        /// <summary>
        /// Holds the form that Cancel or Next opens.
        /// </summary>
        ZalriViaForm NextForm;

        /// <summary>
        /// True only when the form is built by the single-argument constructor. It picks the
        /// preselection and where Cancel and Next lead.
        /// </summary>
        bool bFromDigWarnForm;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // Window
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "SensorPlacementTiltForm";
            this.Text = "SensorPlacementTiltForm";
            this.ResumeLayout(false);
        }

        internal SensorPlacementTiltForm(MainMenuForm mainMenuFormIncoming, EnterSensorForm enterSensorFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;

            // The calling entry form is disposed here, so going back always builds a new
            // EnterSensorForm.
            if (enterSensorFormIncoming != null)
            {
                enterSensorFormIncoming.Dispose();
            }
            AddControlsAndCreateObjects();
        }

        internal SensorPlacementTiltForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            bFromDigWarnForm = true;
            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            // Window settings come before the controls, and the list box is built last because
            // CheckRightBox needs its items.
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
                TilSensorPlacementListBoxSettings();
            }
            catch (OutOfMemoryException sourceEx)
            {
                // On OutOfMemoryException the user sees two messages, and the picture box and the
                // Cancel and Details buttons are disposed. A full collection is then forced, with
                // finalizers awaited, and setup restarts by calling itself; each further such
                // exception repeats this.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();

                if (CancelationButton != null)
                {
                    CancelationButton.Dispose();
                }
                if (DetailsButton != null)
                {
                    DetailsButton.Dispose();
                }

                GC.Collect();
                GC.WaitForPendingFinalizers();
                sourceEx.ToString();

                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Releases the list box, the three buttons and the picture box, detaches the button
        /// handlers, then hands the form to CloseAndDispose.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (NextButton != null)
            {
                NextButton.Dispose();
            }
            if (DetailsButton != null)
            {
                DetailsButton.Dispose();
            }

            if (CancelationButton != null)
            {
                CancelationButton.Dispose();
            }
            if (CancelationButton != null)
            {
                CancelationButton.Pressed -= new System.EventHandler(CancelButton_Pressed);
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= new System.EventHandler(NextButton_Pressed);
            }
            if (DetailsButton != null)
            {
                DetailsButton.Pressed -= new System.EventHandler(DetailsButton_Pressed);
            }

            if (TilSensorPlacementListBox != null)
            {
                TilSensorPlacementListBox.Dispose();
            }
            if (NextButton != null)
            {
                NextButton.Dispose();
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (CancelationButton != null)
            {
                CancelationButton.Dispose();
            }
            if (DetailsButton != null)
            {
                DetailsButton.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void LabelSettings()
        {
            // Draws the current machine mode as a tracking label, offset from the form's Location
            // by the distances in graphicParameters.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        void TilSensorPlacementListBoxSettings()
        {
            TilSensorPlacementListBox = new OneColumnListBox(this,
                                                        mainMenuForm.allTextStrings.Sensor_PlacementTiltSensor,
                                                        mainMenuForm.allTextStrings.Bucket_NoBucketsText, mainMenuForm);
            TilSensorPlacementListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Forward);
            TilSensorPlacementListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Sideways);
            // Must run after both items exist, since it selects by index.
            CheckRightBox();

        }

        private void ButtonSettings()
        {
            CancelationButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
            // Each Pressed handler attached here is detached in DisposeAndClose.
            CancelationButton.Pressed += new System.EventHandler(CancelButton_Pressed);

            NextButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            NextButton.Pressed += new System.EventHandler(NextButton_Pressed);

            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
            DetailsButton.Pressed += new System.EventHandler(DetailsButton_Pressed);
        }

        void CancelButton_Pressed(object sender, EventArgs e)
        {
           
            // Nothing is written on Cancel, and the destination mirrors the entry path. The
            // warnings form gets a fresh result of CheckExcavatorSettingsOKBeforeDigging, so it
            // reflects the current settings.
            if (bFromDigWarnForm)
            {
                NextForm = new DiggingWarningsForm(mainMenuForm,
                    mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm),"");
            }
            else
            {
                NextForm = new EnterSensorForm(mainMenuForm, enumTypeOfSensor.TiltBucketSensor);
            }
            NextForm.Visible = true;
            NextForm.Activate();
            DisposeAndClose();
        }
        
        void NextButton_Pressed(object sender, EventArgs e)
        {
            // Index 0 stores Forward and 1 stores Sideways for the current bucket. Any other
            // index, such as no selection, stores nothing, yet the steps below still run.
            switch (TilSensorPlacementListBox.SelectedIndex)
            {
                case 0:
                    {
                        mainMenuForm.ex.WritePlacementTiltSensor(mainMenuForm.ex.ReadCurrentBucket(), PlacementTiltSensor.Forward);
                        break;
                    }
                case 1:
                    {
                        mainMenuForm.ex.WritePlacementTiltSensor(mainMenuForm.ex.ReadCurrentBucket(), PlacementTiltSensor.Sideways);
                        break;
                    }
            }
            // Runs for both entry paths, after the placement is written.
            mainMenuForm.serialPortSupervisor.StopSensorCalibration();

            if (bFromDigWarnForm)
            {
                DiggingWarningsForm nextForm = new DiggingWarningsForm(mainMenuForm,
                    mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm),"");
                // Any exception from showing the warnings form is swallowed, so this form is still
                // closed.
                try
                {
                    nextForm.Visible = true;
                    nextForm.Activate();
                }
                catch
                {
                }
                DisposeAndClose();
            }
            else
            {
                NextForm = new EnterSensorForm(mainMenuForm, enumTypeOfSensor.TiltBucketSensor);
                // This form is not closed here; it is passed to the confirmation form along with
                // NextForm and the chosen item's text.
                TellThingsHaveBeenChosenForm frm = new TellThingsHaveBeenChosenForm(this, NextForm,
                       mainMenuForm, TilSensorPlacementListBox.ItemName(TilSensorPlacementListBox.SelectedIndex),
                                           mainMenuForm.allTextStrings.Navigation_Choose);
                frm.Visible = true;
                frm.Activate();
            }
        }

        void DetailsButton_Pressed(object sender, EventArgs e)
        {
            // Opens the details form over this one, which stays open.
            TiltSensorPlacementDetailsForm frm = new TiltSensorPlacementDetailsForm(mainMenuForm,
                this, "");
            frm.Visible = true;
            frm.Activate();
        }

        private void CheckRightBox()
        {
            if (!bFromDigWarnForm)
            {
                // Any stored placement other than Sideways preselects Forward. ChosenItem and
                // SelectedIndex are set to the same index.
                if (mainMenuForm.ex.ReadPlacementTiltSensor(mainMenuForm.ex.ReadCurrentBucket()) == PlacementTiltSensor.Sideways)
                {
                    TilSensorPlacementListBox.ChosenItem = 1;
                }
                else
                {
                    TilSensorPlacementListBox.ChosenItem = 0;
                }
                TilSensorPlacementListBox.SelectedIndex = TilSensorPlacementListBox.ChosenItem;
            }
            else
            {
                // From the warnings flow the stored value is not read, and Forward is preselected.
                TilSensorPlacementListBox.SelectedIndex = 0;
            }
        }
    }
}
