/*
 * Asks whether the built-in measurement sensor reads in the normal or the reversed direction along
 * one axis, and stores the answer. The constructor keeps the axis and the main menu, then
 * AddControlsAndCreateObjects creates three buttons and draws the prompt text. Normal and Reverse
 * compare the axis stored as pitch for the current excavator's sensor with this form's axis to
 * choose whether the pitch flag or the roll flag is written: true for normal, false for reverse.
 * Each of the three buttons then opens EnterBuiltInSensorForm and closes this form through
 * DisposeAndClose.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GraphicClasses;
using ClassDefinitionsCE;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;

namespace ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor.SensorDirection
{
    partial class SensorDirectionBuiltInSensorForm : ZalriVia.GraphicClasses.ZalriViaForm
    {
        /// <summary>
        /// The buttons are created in ButtonSettings and stay null until then, which is why the
        /// cleanup code checks each one before disposing it.
        /// </summary>
        PictureBoxButton NormalButton;
        PictureBoxButton ReverseButton;
        PictureBoxButton CancelationButton;
        /// <summary>
        /// The axis whose direction this form sets; it is compared with the stored pitch axis to
        /// decide between the pitch setting and the roll setting.
        /// </summary>
        private AxisEnum axis;
        internal SensorDirectionBuiltInSensorForm(MainMenuForm mainMenuFormIncoming, AxisEnum axis)
        {
            InitializeComponent();
            this.axis = axis;
            // Both axis and mainMenuForm must be set before AddControlsAndCreateObjects runs,
            // because building the buttons and text reads mainMenuForm.
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // The window settings are applied first, so that the buttons and drawn text are
                // placed on a form that already has its standard layout.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
            }
            catch (System.OutOfMemoryException e)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));

                //And now let's try to clean up
                this.PictureBox_ZalriViaForm.Dispose();

                // The exception can occur before or partway through ButtonSettings, so only the
                // buttons that already exist are disposed.
                if (NormalButton != null)
                {
                    NormalButton.Dispose();
                }
                if (ReverseButton != null)
                {
                    ReverseButton.Dispose();
                }
                if (CancelationButton != null)
                {
                    CancelationButton.Dispose();
                }

                // WaitForPendingFinalizers follows Collect so that objects queued for finalization
                // release their memory before the window is rebuilt.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                e.ToString();

                // Rebuilds the window from the start; if another OutOfMemoryException occurs, the
                // same clean-up-and-rebuild cycle runs again.
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Frees the drawing surface and the buttons, detaches their handlers, and finally closes
        /// the form; each button handler calls this only after the next form is already visible.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (NormalButton != null)
            {
                NormalButton.Dispose();
            }
            if (ReverseButton != null)
            {
                ReverseButton.Dispose();
            }
            if (CancelationButton != null)
            {
                CancelationButton.Dispose();
            }
            if (NormalButton != null)
                NormalButton.Pressed -= new EventHandler(NormalButton_Pressed);
            if (ReverseButton != null)
                ReverseButton.Pressed -= new EventHandler(ReverseButton_Pressed);
            if (CancelationButton != null)
                CancelationButton.Pressed -= new EventHandler(CancelButton_Pressed);
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (NormalButton != null)
            {
                NormalButton.Dispose();
            }
            if (ReverseButton != null)
            {
                ReverseButton.Dispose();
            }
            if (CancelationButton != null)
            {
                CancelationButton.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void LabelSettings()
        {
            // Text is drawn onto the form's background graphics rather than placed in labels, so
            // it goes away with PictureBox_ZalriViaForm when the form is disposed.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                (float)(this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide),
                (float)(this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));

            // The mode line above is offset by the form's own location, while this prompt uses
            // only the configured side distance and a fixed vertical position of 80.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Sensor_SelectSensorDirectionText,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                (float)mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 80);
        }

        /// <summary>
        /// Normal uses the yes-button style and Reverse uses the no-button style, each labelled
        /// with sensor text; every handler is attached right after its button is created.
        /// </summary>
        private void ButtonSettings()
        {
            NormalButton = mainMenuForm.gmc.buttonMet.GetRegularYesButton(mainMenuForm, this, mainMenuForm.allTextStrings.Sensor_Normal);
            NormalButton.Pressed += new EventHandler(NormalButton_Pressed);

            ReverseButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this, mainMenuForm.allTextStrings.Sensor_Reverse);
            ReverseButton.Pressed += new EventHandler(ReverseButton_Pressed);

            CancelationButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
            CancelationButton.Pressed += new EventHandler(CancelButton_Pressed);
        }

        void NormalButton_Pressed(object sender, EventArgs e)
        {
            // The sensor is identified by the current excavator's name and the serial number of
            // the rover's CompMeasSensor component. If the axis stored as pitch equals this form's
            // axis, the pitch direction is marked normal; otherwise this axis is treated as roll.
            if (mainMenuForm.ex.ReadPitchAxisInternalSensor(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.GnssController.rover.Components[ZalriVia.GnssPositioning.GnssRoverComponent.CompMeasSensor].SerialNumber) == axis)
            {
                mainMenuForm.ex.StoreDirectionNormalInternalSensorPitch(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.GnssController.rover.Components[ZalriVia.GnssPositioning.GnssRoverComponent.CompMeasSensor].SerialNumber, true);
            }
            else
            {
                // Reached when this form's axis differs from the stored pitch axis, so the roll
                // direction is marked normal instead.
                mainMenuForm.ex.StoreDirectionNormalInternalSensorRoll(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.GnssController.rover.Components[ZalriVia.GnssPositioning.GnssRoverComponent.CompMeasSensor].SerialNumber, true);
            }
            // The next form is shown before this one is disposed, so a window stays on screen
            // throughout the switch.
            EnterBuiltInSensorForm NextForm = new EnterBuiltInSensorForm(mainMenuForm);
            NextForm.Visible = true;
            NextForm.Activate();
            DisposeAndClose();
        }

        void ReverseButton_Pressed(object sender, EventArgs e)
        {
            // Uses the same pitch-or-roll test as NormalButton_Pressed, but stores false to mark
            // the direction as reversed.
            if (mainMenuForm.ex.ReadPitchAxisInternalSensor(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.GnssController.rover.Components[ZalriVia.GnssPositioning.GnssRoverComponent.CompMeasSensor].SerialNumber) == axis)
            {
                mainMenuForm.ex.StoreDirectionNormalInternalSensorPitch(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.GnssController.rover.Components[ZalriVia.GnssPositioning.GnssRoverComponent.CompMeasSensor].SerialNumber, false);

            }
            else
            {
                mainMenuForm.ex.StoreDirectionNormalInternalSensorRoll(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.GnssController.rover.Components[ZalriVia.GnssPositioning.GnssRoverComponent.CompMeasSensor].SerialNumber, false);
            }
            EnterBuiltInSensorForm NextForm = new EnterBuiltInSensorForm(mainMenuForm);
            NextForm.Visible = true;
            NextForm.Activate();
            DisposeAndClose();
        }

        void CancelButton_Pressed(object sender, EventArgs e)
        {
            // Cancel stores nothing; it only goes back to EnterBuiltInSensorForm.
            EnterBuiltInSensorForm NextForm = new EnterBuiltInSensorForm(mainMenuForm); NextForm.Visible = true; NextForm.Activate();
            DisposeAndClose();
        }


    }
}
