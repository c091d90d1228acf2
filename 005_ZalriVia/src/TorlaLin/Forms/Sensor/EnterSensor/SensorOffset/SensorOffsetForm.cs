/*
 * Lets the user type an angle offset in degrees on a calculator and saves it in radians for the
 * sensor selected by the SensorOffset value. The constructor disposes the calling EnterSensorForm.
 * AddControlsAndCreateObjects creates the calculator, resolves the sensor name into sSensorName,
 * applies the window settings, adds Cancel and Save buttons and draws the labels. On Save, the
 * offset is written and the sensor marked calibrated; for arm and bucket offsets, every calibrated
 * bucket's stored angle is first shifted by the change in offset. Both buttons then reopen
 * EnterSensorForm for the same sensor and close this form.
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
using ZalriVia.GraphicClasses;

#endregion

namespace TorlaLin.Forms.Sensor.EnterSensor.SensorOffset {
    public class SensorOffsetForm : ZalriViaForm {
        private enumTypeOfSensor currentSensorEnum;

        private TorlaLin.Sensor.SensorOffset _sensorOffset;

        /// <summary>
        /// Filled by reference from Convert_enumTypeOfSensor_to_SensorCheckString. It is the sensor
        /// key in every WriteStandardAngleSensor call made by NextButton_Pressed.
        /// </summary>
        private string sSensorName;

        /// <summary>
        /// Holds the typed value in its Text property; an empty Text means nothing has been
        /// entered.
        /// </summary>
        private Calculator calculator;

        [SuppressMessage( "Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "required by design" )]
        private PictureBoxButton CancelationButton;

        [SuppressMessage( "Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "required by design" )]
        private PictureBoxButton NextButton;

        private IContainer components;

        public SensorOffsetForm( MainMenuForm mainMenuFormIncoming, enumTypeOfSensor currentSensorEnumIncoming,
            TorlaLin.Sensor.SensorOffset sensorOffsetIncoming, EnterSensorForm enterSensorFormIncoming ) {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            currentSensorEnum = currentSensorEnumIncoming;
            _sensorOffset = sensorOffsetIncoming;
            if ( enterSensorFormIncoming != null ) {
                enterSensorFormIncoming.Dispose();
            }

            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects() {
            try {
                // The calculator and sSensorName are both set up before the buttons exist, so both
                // are ready by the time NextButton_Pressed can fire. On OutOfMemoryException this
                // method disposes the picture box and the buttons, collects garbage, and retries
                // from the start.
                calculator = new Calculator( this, 2,
                    mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSensorOffset, mainMenuForm );
                mainMenuForm.Convert_enumTypeOfSensor_to_SensorCheckString( currentSensorEnum, ref sSensorName );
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

                if ( CancelationButton != null ) {
                    CancelationButton.Dispose();
                }

                if ( NextButton != null ) {
                    NextButton.Dispose();
                }

                GC.Collect();
                GC.WaitForPendingFinalizers();

                outOfMemoryException.ToString();

                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Same close sequence as the other sensor screens, except that it also disposes the
        /// calculator.
        /// </summary>
        public override void DisposeAndClose() {
            if ( PictureBox_ZalriViaForm != null ) {
                PictureBox_ZalriViaForm.Dispose();
            }

            if ( calculator != null ) {
                calculator.Dispose();
            }

            if ( CancelationButton != null ) {
                CancelationButton.Dispose();
            }

            if ( NextButton != null ) {
                NextButton.Dispose();
            }

            if ( CancelationButton != null ) {
                CancelationButton.Pressed -= CancelButton_Pressed;
            }

            if ( NextButton != null ) {
                NextButton.Pressed -= NextButton_Pressed;
            }

            if ( PictureBox_ZalriViaForm != null ) {
                PictureBox_ZalriViaForm.Dispose();
            }

            if ( calculator != null ) {
                calculator.Dispose();
            }

            if ( CancelationButton != null ) {
                CancelationButton.Dispose();
            }

            if ( NextButton != null ) {
                NextButton.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose( this );
        }

        private void LabelSettings() {
            Graphics_ZalriViaForm.DrawString( mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine( mainMenuForm ),
                SizeAndLocationClass.AdjustToScreenSize( FontClass.Font_Regular_10f ),
                new SolidBrush( mainMenuForm.graphicParameters.FormTrackingLabelForeColor ),
                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop );
            // The instruction text is Sensor_TypeSensorOffset, then a space, then the display name
            // of currentSensorEnum.
            mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(
                mainMenuForm.allTextStrings.Sensor_TypeSensorOffset + " " +
                mainMenuForm.gmc.getStringsMethods.GetSensorString( currentSensorEnum ),
                Graphics_ZalriViaForm );
        }

        private void ButtonSettings() {
            CancelationButton = mainMenuForm.gmc.buttonMet.GetCancelButton( mainMenuForm, this );
            // Whether Cancel is shown follows MenuBackButtonVisible, so on some setups Cancel is
            // hidden. The Save button uses the calculator style.
            CancelationButton.Visible = mainMenuForm.graphicParameters.MenuBackButtonVisible;
            CancelationButton.Pressed += CancelButton_Pressed;

            NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton( mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator );
            NextButton.Pressed += NextButton_Pressed;
        }

        /// <summary>
        /// Returns to EnterSensorForm for the same sensor type without saving anything or stopping
        /// calibration.
        /// </summary>
        private void CancelButton_Pressed( object sender, EventArgs e ) {
            Forms.Sensor.EnterSensor.EnterSensorForm _sensorOffsetForm = new EnterSensorForm( mainMenuForm, currentSensorEnum ) { Visible = true };
            _sensorOffsetForm.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// With empty calculator text nothing happens and the form stays open. Every saved value is
        /// the typed degrees times 0.0174532925, which converts degrees to radians; for example,
        /// 2.5 becomes about 0.0436.
        /// </summary>
        private void NextButton_Pressed( object sender, EventArgs e ) {
            if ( calculator.Text != "" ) {
                switch ( _sensorOffset ) {
                    case TorlaLin.Sensor.SensorOffset.PitchOffset:

                        //Offset in rad
                        mainMenuForm.ex.WritePitchOffset( mainMenuForm.ex.GetCurrentExcavatorName, ZalriVia_ConvertClass.ToSingle( calculator.Text ) * 0.0174532925f );
                        // Pitch and roll belong to one sensor, so it is marked calibrated only
                        // once both offsets have been recorded. Saving pitch first leaves the flag
                        // unchanged until roll is also saved.
                        if ( mainMenuForm.ex.ReadBoolPitchOffsetSet( mainMenuForm.ex.GetCurrentExcavatorName ) && mainMenuForm.ex.ReadBoolRollOffsetSet( mainMenuForm.ex.GetCurrentExcavatorName ) ) {
                            mainMenuForm.ex.WriteStandardAngleSensorCalibrated( mainMenuForm.ex.GetCurrentExcavatorName, sSensorName, true );
                        }

                        break;
                    case TorlaLin.Sensor.SensorOffset.RollOffset:

                        //Offset in rad
                        mainMenuForm.ex.WriteRollOffset( mainMenuForm.ex.GetCurrentExcavatorName, ZalriVia_ConvertClass.ToSingle( calculator.Text ) * 0.0174532925f );
                        if ( mainMenuForm.ex.ReadBoolPitchOffsetSet( mainMenuForm.ex.GetCurrentExcavatorName ) && mainMenuForm.ex.ReadBoolRollOffsetSet( mainMenuForm.ex.GetCurrentExcavatorName ) ) {
                            mainMenuForm.ex.WriteStandardAngleSensorCalibrated( mainMenuForm.ex.GetCurrentExcavatorName, sSensorName, true );
                        }

                        break;
                    // Boom, ArticBoom, ArticArm and TiltBucket all reach the same body. The offset
                    // is written under sSensorName and the sensor is marked calibrated at once.
                    case TorlaLin.Sensor.SensorOffset.BoomOffset:

                    //Offset in rad
                    case TorlaLin.Sensor.SensorOffset.ArticBoomOffset:

                    //Offset in rad
                    case TorlaLin.Sensor.SensorOffset.ArticArmOffset:
                    //Offset in rad
                    case TorlaLin.Sensor.SensorOffset.TiltBucketOffset:
                        //Offset in rad
                        mainMenuForm.ex.WriteStandardAngleSensorOffset( mainMenuForm.ex.GetCurrentExcavatorName, sSensorName, ZalriVia_ConvertClass.ToSingle( calculator.Text ) * 0.0174532925f );
                        mainMenuForm.ex.WriteStandardAngleSensorCalibrated( mainMenuForm.ex.GetCurrentExcavatorName, sSensorName, true );
                        break;

                    case TorlaLin.Sensor.SensorOffset.ArmOffset:

                        //Shift the arm angle of every calibrated bucket by the change of the arm sensor offset
                        string[] sDiggingGearNames = new string[0];
                        mainMenuForm.ex.GetAllBucketNames( ref sDiggingGearNames );
                        // If the names array comes back null, the loop is skipped, but the new
                        // offset is still written.
                        if ( sDiggingGearNames != null ) {
                            foreach ( string sBucketName in sDiggingGearNames ) {
                                if ( mainMenuForm.ex.ReadBoolBucketCalibrated( sBucketName ) ) {
                                    float ArmSensorOffsetOld = mainMenuForm.ex.ReadStandardAngleSensorOffset( mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmSensorString );

                                    //Offset in rad
                                    float fArmAngleBucketCalibration_New = mainMenuForm.ex.ReadBucketCalibration_ArmAngle( sBucketName ) + ArmSensorOffsetOld - ( ZalriVia_ConvertClass.ToSingle( calculator.Text ) * 0.0174532925f );

                                    //Offset in rad
                                    mainMenuForm.ex.WriteBucketCalibration_ArmAngle( sBucketName, fArmAngleBucketCalibration_New );
                                }
                            }
                        }

                        mainMenuForm.ex.WriteStandardAngleSensorOffset( mainMenuForm.ex.GetCurrentExcavatorName, sSensorName, ZalriVia_ConvertClass.ToSingle( calculator.Text ) * 0.0174532925f );
                        mainMenuForm.ex.WriteStandardAngleSensorCalibrated( mainMenuForm.ex.GetCurrentExcavatorName, sSensorName, true );
                        break;

                    case TorlaLin.Sensor.SensorOffset.BucketOffset:
                        // When the static flag allows it and the bucket sensor sits directly on
                        // the bucket, the typed value becomes the current bucket's angle, and that
                        // bucket is marked calibrated. No other bucket changes.
                        if ( MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket && mainMenuForm.ex.ReadBucketSensorPlacement( mainMenuForm.ex.GetCurrentExcavatorName, true ) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket ) {
                            mainMenuForm.ex.WriteBucketCalibration_BucketAngle( mainMenuForm.ex.ReadCurrentBucket(), ZalriVia_ConvertClass.ToSingle( calculator.Text ) * 0.0174532925f );
                            mainMenuForm.ex.WriteStandardAngleSensorCalibrated( mainMenuForm.ex.GetCurrentExcavatorName, sSensorName, true );
                            mainMenuForm.ex.WriteBoolBucketCalibrated( mainMenuForm.ex.ReadCurrentBucket(), true );
                        }
                        else {
                            //Shift the bucket angle of every calibrated bucket by the change of the bucket sensor offset
                            sDiggingGearNames = new string[0];
                            mainMenuForm.ex.GetAllBucketNames( ref sDiggingGearNames );
                            if ( sDiggingGearNames != null ) {
                                foreach ( string sBucketName in sDiggingGearNames ) {
                                    if ( mainMenuForm.ex.ReadBoolBucketCalibrated( sBucketName ) ) {
                                        float BucketSensorOffsetOld = mainMenuForm.ex.ReadStandardAngleSensorOffset( mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BucketSensorString );

                                        //Offset in rad
                                        float fBucketAngleBucketCalibration_New = mainMenuForm.ex.ReadBucketCalibration_BucketAngle( sBucketName ) + BucketSensorOffsetOld - ( ZalriVia_ConvertClass.ToSingle( calculator.Text ) * 0.0174532925f );

                                        //Offset in rad
                                        mainMenuForm.ex.WriteBucketCalibration_BucketAngle( sBucketName, fBucketAngleBucketCalibration_New );
                                    }
                                }
                            }

                            mainMenuForm.ex.WriteStandardAngleSensorOffset( mainMenuForm.ex.GetCurrentExcavatorName, sSensorName, ZalriVia_ConvertClass.ToSingle( calculator.Text ) * 0.0174532925f );
                            mainMenuForm.ex.WriteStandardAngleSensorCalibrated( mainMenuForm.ex.GetCurrentExcavatorName, sSensorName, true );
                        }

                        break;
                }

                // Reached only when the text was non-empty. Calibration stops and the next form is
                // shown before this one closes.
                mainMenuForm.serialPortSupervisor.StopSensorCalibration();

                EnterSensorForm _enterSensorForm = new EnterSensorForm( mainMenuForm, currentSensorEnum ) { Visible = true };
                _enterSensorForm.Activate();
                DisposeAndClose();
            }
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
        /// Sets a fixed 638×455 client size designed at 96 DPI, with DPI auto-scaling and scrolling
        /// enabled.
        /// </summary>
        private void InitializeComponent() {
            SuspendLayout();
            AutoScaleDimensions = new SizeF( 96F, 96F );
            AutoScaleMode = AutoScaleMode.Dpi;

            AutoScroll = true;
            ClientSize = new Size( 638, 455 );
            Name = "SensorOffsetForm";
            Text = "SensorOffsetForm";
            ResumeLayout( false );
        }
    }
}
