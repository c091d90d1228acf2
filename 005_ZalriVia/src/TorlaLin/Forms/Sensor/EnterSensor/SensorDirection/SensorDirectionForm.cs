/*
 * Shows a screen where the user picks Normal or Reverse for one sensor and records that choice.
 * The constructor disposes the EnterSensorForm it was opened from. AddControlsAndCreateObjects
 * then applies the window settings, creates four buttons and draws two labels. Normal and Reverse
 * write the direction for the sensor selected by the SensorDirection value passed in; in the arm
 * and bucket cases they may first negate a stored bucket calibration angle. Both then stop sensor
 * calibration, open a new EnterSensorForm for the same sensor type and close this form. Cancel
 * returns to EnterSensorForm without writing anything, and Details disables this form while it
 * opens a details window.
 */
#region

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Business.Entities;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Sensor;

#endregion

namespace TorlaLin.Forms.Sensor.EnterSensor.SensorDirection {
    public class SensorDirectionForm : ZalriViaForm {
        [SuppressMessage( "Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "required by design" )]
        private PictureBoxButton NormalButton;

        [SuppressMessage( "Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "required by design" )]
        private PictureBoxButton ReverseButton;

        [SuppressMessage( "Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "required by design" )]
        private PictureBoxButton CancelationButton;

        [SuppressMessage( "Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "required by design" )]
        private PictureBoxButton DetailsButton;

        /// <summary>
        /// The sensor type handed to every new EnterSensorForm, so the screen the user returns to
        /// shows the same sensor.
        /// </summary>
        private enumTypeOfSensor currentSensorEnum;

        /// <summary>
        /// Selects which case of the switch runs in NormalButton_Pressed and ReverseButton_Pressed;
        /// being readonly, it is fixed for the life of the form.
        /// </summary>
        private readonly TorlaLin.Sensor.SensorDirection _sensorDirectionEnum;

        private IContainer components;

        /// <summary>
        /// mainMenuForm must be assigned before AddControlsAndCreateObjects runs, because every
        /// step there reads it. The calling form is disposed here, and a null caller is accepted.
        /// </summary>
        public SensorDirectionForm( MainMenuForm mainMenuFormIncoming, enumTypeOfSensor currentSensorEnumIncoming,
            TorlaLin.Sensor.SensorDirection sensorDirectionEnumIncoming, EnterSensorForm enterSensorFormIncoming ) {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;

            _sensorDirectionEnum = sensorDirectionEnumIncoming;
            currentSensorEnum = currentSensorEnumIncoming;

            if ( enterSensorFormIncoming != null ) {
                enterSensorFormIncoming.Dispose();
            }

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Window settings come first, then the buttons, then the labels drawn on
        /// Graphics_ZalriViaForm. On OutOfMemoryException it reports memory use in two message
        /// boxes, disposes the picture box and any buttons already created, forces a collection and
        /// waits for finalizers, then calls itself to rebuild the form from the start.
        /// </summary>
        public override void AddControlsAndCreateObjects() {
            try {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings( this );
                ButtonSettings();
                LabelSettings();
            }
            catch ( OutOfMemoryException outOfMemoryException ) {

                System.Windows.Forms.MessageBox.Show(
                    "OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects()." );
                System.Windows.Forms.MessageBox.Show( @"TotalMemory usage [bytes] prior to GC.Collect() =" +
                                                      GC.GetTotalMemory( false ) );

                PictureBox_ZalriViaForm.Dispose();

                if ( NormalButton != null ) {
                    NormalButton.Dispose();
                }

                if ( ReverseButton != null ) {
                    ReverseButton.Dispose();
                }

                if ( CancelationButton != null ) {
                    CancelationButton.Dispose();
                }

                if ( DetailsButton != null ) {
                    DetailsButton.Dispose();
                }

                GC.Collect();
                GC.WaitForPendingFinalizers();

                outOfMemoryException.ToString();

                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Disposes the picture box and every button that exists, detaches each Pressed handler,
        /// and then hands the form to UseFulDisposeMethods.CloseAndDispose. Every step checks for
        /// null, so it can also run if ButtonSettings never completed.
        /// </summary>
        public override void DisposeAndClose() {
            if ( PictureBox_ZalriViaForm != null ) {
                PictureBox_ZalriViaForm.Dispose();
            }

            if ( NormalButton != null ) {
                NormalButton.Dispose();
            }

            if ( ReverseButton != null ) {
                ReverseButton.Dispose();
            }

            if ( DetailsButton != null ) {
                DetailsButton.Dispose();
            }

            if ( CancelationButton != null ) {
                CancelationButton.Dispose();
            }

            if ( NormalButton != null ) {
                NormalButton.Pressed -= NormalButton_Pressed;
            }

            if ( ReverseButton != null ) {
                ReverseButton.Pressed -= ReverseButton_Pressed;
            }

            if ( CancelationButton != null ) {
                CancelationButton.Pressed -= CancelButton_Pressed;
            }

            if ( DetailsButton != null ) {
                DetailsButton.Pressed -= DetailsButton_Pressed;
            }

            if ( PictureBox_ZalriViaForm != null ) {
                PictureBox_ZalriViaForm.Dispose();
            }

            if ( NormalButton != null ) {
                NormalButton.Dispose();
            }

            if ( ReverseButton != null ) {
                ReverseButton.Dispose();
            }

            if ( CancelationButton != null ) {
                CancelationButton.Dispose();
            }

            if ( DetailsButton != null ) {
                DetailsButton.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose( this );
        }

        private void LabelSettings() {
            // Draws the machine mode text in a scaled 10-point font. Its position is the form's
            // Location plus the side and top distances from graphicParameters.
            Graphics_ZalriViaForm.DrawString( mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine( mainMenuForm ),
                SizeAndLocationClass.AdjustToScreenSize( FontClass.Font_Regular_10f ),
                new SolidBrush( mainMenuForm.graphicParameters.FormTrackingLabelForeColor ),
                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop );

            // Draws the instruction text in a 16-point font at a fixed y of 80. Unlike the label
            // above, its position is not offset by the form's Location.
            Graphics_ZalriViaForm.DrawString( mainMenuForm.allTextStrings.Sensor_SelectSensorDirectionText,
                SizeAndLocationClass.AdjustToScreenSize( FontClass.Font_Regular_16f ),
                new SolidBrush( mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor ),
                mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 80.0f );
        }

        /// <summary>
        /// Normal uses the "yes" button style and Reverse the "no" style, each with its caption
        /// from allTextStrings. Each Pressed handler subscribed here is detached in
        /// DisposeAndClose.
        /// </summary>
        private void ButtonSettings() {
            NormalButton = mainMenuForm.gmc.buttonMet.GetRegularYesButton( mainMenuForm, this, mainMenuForm.allTextStrings.Sensor_Normal );
            NormalButton.Pressed += NormalButton_Pressed;

            ReverseButton = mainMenuForm.gmc.buttonMet.GetNoButton( mainMenuForm, this, mainMenuForm.allTextStrings.Sensor_Reverse );
            ReverseButton.Pressed += ReverseButton_Pressed;

            CancelationButton = mainMenuForm.gmc.buttonMet.GetCancelButton( mainMenuForm, this );
            CancelationButton.Pressed += CancelButton_Pressed;

            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton( mainMenuForm, this );
            DetailsButton.Pressed += DetailsButton_Pressed;
        }

        /// <summary>
        /// Writes SensorDirectionNormal for the sensor string that matches _sensorDirectionEnum,
        /// under the current excavator name. A value with no case writes nothing, but calibration
        /// still stops and the form still closes.
        /// </summary>
        private void NormalButton_Pressed( object sender, EventArgs e ) {
            switch ( _sensorDirectionEnum ) {
                case TorlaLin.Sensor.SensorDirection.PitchRollCompassDirection:
                    mainMenuForm.ex.WriteSensorDirection( mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.PitchRollCompassSensorString, mainMenuForm.ex.SensorDirectionNormal );
                    break;

                case TorlaLin.Sensor.SensorDirection.ArmDirection:

                    // The stored arm angle of the current bucket is negated only if the arm laser
                    // and arm sensors are both not Normal and the bucket is calibrated. The
                    // calibration then keeps pace with the sign change, so a stored 0.3 becomes
                    // -0.3. If either sensor already reads Normal, the angle is left as it is.
                    if ( mainMenuForm.ex.ReadSensorDirection( mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmLaserSensorString ) != mainMenuForm.ex.SensorDirectionNormal &&
                        mainMenuForm.ex.ReadSensorDirection( mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmSensorString ) != mainMenuForm.ex.SensorDirectionNormal &&
                        mainMenuForm.ex.ReadBoolBucketCalibrated( mainMenuForm.ex.ReadCurrentBucket() ) ) {
                        mainMenuForm.ex.WriteBucketCalibration_ArmAngle( mainMenuForm.ex.ReadCurrentBucket(), -mainMenuForm.ex.ReadBucketCalibration_ArmAngle( mainMenuForm.ex.ReadCurrentBucket() ) );
                    }

                    // The arm laser sensor and the arm sensor are always set together, so the two
                    // arm readings share one direction.
                    mainMenuForm.ex.WriteSensorDirection( mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmLaserSensorString, mainMenuForm.ex.SensorDirectionNormal );
                    mainMenuForm.ex.WriteSensorDirection( mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmSensorString, mainMenuForm.ex.SensorDirectionNormal );
                    break;

                case TorlaLin.Sensor.SensorDirection.BoomDirection:
                    mainMenuForm.ex.WriteSensorDirection( mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BoomSensorString, mainMenuForm.ex.SensorDirectionNormal );
                    break;
                case TorlaLin.Sensor.SensorDirection.TiltBucketDirection:
                    mainMenuForm.ex.WriteSensorDirection( mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.TiltBucketSensorString, mainMenuForm.ex.SensorDirectionNormal );
                    break;
                case TorlaLin.Sensor.SensorDirection.ArticBoomDirection:
                    mainMenuForm.ex.WriteSensorDirection( mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArticBoomSensorString, mainMenuForm.ex.SensorDirectionNormal );
                    break;
                case TorlaLin.Sensor.SensorDirection.ArticArmDirection:
                    mainMenuForm.ex.WriteSensorDirection( mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArticArmSensorString, mainMenuForm.ex.SensorDirectionNormal );
                    break;

                case TorlaLin.Sensor.SensorDirection.BucketDirection:

                    // Same rule as the arm case, applied to the single bucket sensor and the
                    // bucket angle of the current bucket.
                    if ( mainMenuForm.ex.ReadSensorDirection( mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BucketSensorString ) != mainMenuForm.ex.SensorDirectionNormal && mainMenuForm.ex.ReadBoolBucketCalibrated( mainMenuForm.ex.ReadCurrentBucket() ) ) {
                        mainMenuForm.ex.WriteBucketCalibration_BucketAngle( mainMenuForm.ex.ReadCurrentBucket(), -mainMenuForm.ex.ReadBucketCalibration_BucketAngle( mainMenuForm.ex.ReadCurrentBucket() ) );
                    }

                    mainMenuForm.ex.WriteSensorDirection( mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BucketSensorString, mainMenuForm.ex.SensorDirectionNormal );
                    break;
            }

            // The replacement EnterSensorForm is created and shown before DisposeAndClose closes
            // this form.
            mainMenuForm.serialPortSupervisor.StopSensorCalibration();

            EnterSensorForm _enterSensorForm = new EnterSensorForm( mainMenuForm, currentSensorEnum ) { Visible = true };
            _enterSensorForm.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Mirror of NormalButton_Pressed: it writes SensorDirectionReverse for the sensor that
        /// matches _sensorDirectionEnum, then returns to EnterSensorForm.
        /// </summary>
        private void ReverseButton_Pressed( object sender, EventArgs e ) {
            switch ( _sensorDirectionEnum ) {
                case TorlaLin.Sensor.SensorDirection.PitchRollCompassDirection:
                    mainMenuForm.ex.WriteSensorDirection( mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.PitchRollCompassSensorString, mainMenuForm.ex.SensorDirectionReverse );
                    break;

                case TorlaLin.Sensor.SensorDirection.ArmDirection:

                    // Negates the stored arm angle when either arm sensor currently reads Normal
                    // and the current bucket is calibrated. Going from Normal to Reverse therefore
                    // flips a stored 0.3 to -0.3, while pressing Reverse again with both sensors
                    // already reversed leaves the angle alone.
                    if ( mainMenuForm.ex.ReadSensorDirection( mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmLaserSensorString ) == mainMenuForm.ex.SensorDirectionNormal ||
                        mainMenuForm.ex.ReadSensorDirection( mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmSensorString ) == mainMenuForm.ex.SensorDirectionNormal ) {
                        if ( mainMenuForm.ex.ReadBoolBucketCalibrated( mainMenuForm.ex.ReadCurrentBucket() ) ) {
                            mainMenuForm.ex.WriteBucketCalibration_ArmAngle( mainMenuForm.ex.ReadCurrentBucket(), -mainMenuForm.ex.ReadBucketCalibration_ArmAngle( mainMenuForm.ex.ReadCurrentBucket() ) );
                        }
                    }

                    mainMenuForm.ex.WriteSensorDirection( mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmLaserSensorString, mainMenuForm.ex.SensorDirectionReverse );
                    mainMenuForm.ex.WriteSensorDirection( mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmSensorString, mainMenuForm.ex.SensorDirectionReverse );
                    break;

                case TorlaLin.Sensor.SensorDirection.BoomDirection:
                    mainMenuForm.ex.WriteSensorDirection( mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BoomSensorString, mainMenuForm.ex.SensorDirectionReverse );
                    break;
                case TorlaLin.Sensor.SensorDirection.TiltBucketDirection:
                    mainMenuForm.ex.WriteSensorDirection( mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.TiltBucketSensorString, mainMenuForm.ex.SensorDirectionReverse );
                    break;
                case TorlaLin.Sensor.SensorDirection.ArticBoomDirection:
                    mainMenuForm.ex.WriteSensorDirection( mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArticBoomSensorString, mainMenuForm.ex.SensorDirectionReverse );
                    break;
                case TorlaLin.Sensor.SensorDirection.ArticArmDirection:
                    mainMenuForm.ex.WriteSensorDirection( mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArticArmSensorString, mainMenuForm.ex.SensorDirectionReverse );
                    break;

                case TorlaLin.Sensor.SensorDirection.BucketDirection:

                    // Negates the stored bucket angle when the bucket sensor currently reads
                    // Normal and the current bucket is calibrated.
                    if ( mainMenuForm.ex.ReadSensorDirection( mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BucketSensorString ) == mainMenuForm.ex.SensorDirectionNormal ||
                        mainMenuForm.ex.ReadSensorDirection( mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BucketSensorString ) == mainMenuForm.ex.SensorDirectionNormal ) {
                        if ( mainMenuForm.ex.ReadBoolBucketCalibrated( mainMenuForm.ex.ReadCurrentBucket() ) ) {
                            mainMenuForm.ex.WriteBucketCalibration_BucketAngle( mainMenuForm.ex.ReadCurrentBucket(), -mainMenuForm.ex.ReadBucketCalibration_BucketAngle( mainMenuForm.ex.ReadCurrentBucket() ) );
                        }
                    }

                    mainMenuForm.ex.WriteSensorDirection( mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BucketSensorString, mainMenuForm.ex.SensorDirectionReverse );
                    break;
            }

            mainMenuForm.serialPortSupervisor.StopSensorCalibration();

            EnterSensorForm _enterSensorForm = new EnterSensorForm( mainMenuForm, currentSensorEnum ) { Visible = true };
            _enterSensorForm.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Returns to EnterSensorForm for the same sensor type. It writes no direction and does not
        /// call StopSensorCalibration.
        /// </summary>
        private void CancelButton_Pressed( object sender, EventArgs e ) {
            Forms.Sensor.EnterSensor.EnterSensorForm _sensorOffsetForm = new EnterSensorForm( mainMenuForm, currentSensorEnum ) { Visible = true };
            _sensorOffsetForm.Activate();
            DisposeAndClose();
        }

        private void DetailsButton_Pressed( object sender, EventArgs e ) {
            // The form is disabled so it takes no input while the details window is open. The
            // details form receives this form as an argument.
            Enabled = false;
            Forms.Sensor.DetailWindows.SensorDirectionDetailsForm sensorDirectionDetailsForm = new Sensor.DetailWindows.SensorDirectionDetailsForm( mainMenuForm, this, 0 );
            sensorDirectionDetailsForm.Activate();
            sensorDirectionDetailsForm.Visible = true;
        }

        /// <summary>
        /// Disposes the designer components only when disposing is true, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if ( disposing && components != null ) {
                components.Dispose();
            }

            base.Dispose( disposing );
        }

        /// <summary>
        /// Sets a fixed 638×455 client size designed at 96 DPI, with DPI auto-scaling.
        /// ResumeLayout(false) skips an immediate layout pass.
        /// </summary>
        private void InitializeComponent() {
            SuspendLayout();
            AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;
            ClientSize = new System.Drawing.Size( 638, 455 );
            Name = "SensorDirectionForm";
            Text = "SensorDirectionForm";
            ResumeLayout( false );
        }
    }
}
