/*
 * Picks the instruction text and builds the action buttons for the calibration step of the
 * new-sensor wizard. The two instruction methods map the current bucket type to a localized string
 * from mainMenuForm.allTextStrings and return it through an out parameter. For regular and tilt
 * buckets the straight-down text also depends on the machine mode held by the main menu form.
 * ButtonSettings reads shared form state (whether data logging has finished, the selected sensor
 * type, which illustration is on screen and which caller created the form) and replaces, removes
 * or creates CalibrateButton, DetailsButton and BackButton to match. A branch may run while a
 * button from an earlier pass is still on the form, so many branches first take that button down,
 * and any exception inside ButtonSettings is caught and only printed when debugging is on.
 */
using System;
			using System.Drawing.Drawing2D;
			using System.Drawing;
			using System.IO.Ports;
			using System.Windows.Forms;
			using HardwareMethods;
			using System.Data.SqlClient;
			using CyrerexClientCE;
			using Microsoft.WindowsCE.Forms;
			using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard
{
    internal partial class NewSensorWizard_Step4_CalibrateForm : ZalriViaForm
    {
        /// <summary>
        /// Chooses the "set it straight down" instruction for the current bucket type. The result
        /// is assigned on every path through the out parameter before the method returns. Regular
        /// and tilt buckets get a text that depends on the machine mode. A drill gets its own drill
        /// text, and any other bucket type gets an empty string rather than null.
        /// </summary>
        private void SetCalibrationInstrucionsDrillOrBucketStraightDown( out string sCaliInstrucionsIncoming )
        {
            // typeOfBucketEnum is a field of this form, so the text follows whatever bucket type
            // the form currently holds, not a value passed in by the caller.
            switch ( typeOfBucketEnum )
            {
                // Regular and tilt buckets fall through to the same mode checks, so they always
                // get identical text.
                case TypeOfBucketEnum.Regular:
                case TypeOfBucketEnum.tilt:
                    // The mode checks run in a fixed order and the first match returns. A mode
                    // that satisfied both a doser test and the dredger test would get the blade
                    // text, not the cutter-head text.
                    if ( UsefulBoolMethods.IsDoserWithAntennasOnBlade( mainMenuForm.gpsOrRegularModeEnum ) )
                    {
                        sCaliInstrucionsIncoming =
                            this.mainMenuForm.allTextStrings.BucketWizard_BladeStraightDown;
                        return;
                    }
                    // A doser with its antenna on the back tool is given the same blade text as a
                    // doser with antennas on the blade.
                    if ( UsefulBoolMethods.IsDoserWithAntennaOnBackTool( mainMenuForm.gpsOrRegularModeEnum ) )
                    {
                        sCaliInstrucionsIncoming =
                            this.mainMenuForm.allTextStrings.BucketWizard_BladeStraightDown;
                        return;
                    }
                    // A dredger has no blade, so it is told to level the cutter head instead.
                    if ( UsefulBoolMethods.IsDredger( mainMenuForm.gpsOrRegularModeEnum ) )
                    {
                        sCaliInstrucionsIncoming =
                            this.mainMenuForm.allTextStrings.Bucket_CutterHeadLevel;
                        return;
                    }
                    else
                    {
                        // Any other mode, which includes a regular excavator, gets the general
                        // "calibrate now" bucket text.
                        sCaliInstrucionsIncoming =
                            this.mainMenuForm.allTextStrings.BucketWizard_TellToCalibrateText;
                        return;
                    }
                // A drill ignores the machine mode entirely and always gets the drill
                // straight-down text.
                case TypeOfBucketEnum.drill:
                    sCaliInstrucionsIncoming =
                        this.mainMenuForm.allTextStrings.Drill_SetDrillStraightDown;
                    return;
                // Bucket types not listed here produce an empty instruction. The out parameter
                // still has to be assigned before leaving, which is why "" is set.
                default:
                    sCaliInstrucionsIncoming = "";
                    break;
            }
        }

        /// <summary>
        /// Chooses the second-stage instruction. Regular and tilt buckets are asked for the tilt
        /// rotation axis direction, and a drill is asked to set its pitch straight. Like the method
        /// above, it assigns the out parameter on every path, with an empty string for any other
        /// bucket type.
        /// </summary>
        private void SetCalibrationInstrucionsDrillOrTilt( out string sCaliInstrucionsIncoming )
        {
            switch ( typeOfBucketEnum )
            {
                // Regular and tilt buckets are listed as separate cases, but both return the same
                // tilt-rotation-axis text.
                case TypeOfBucketEnum.Regular:
                    sCaliInstrucionsIncoming =
                        this.mainMenuForm.allTextStrings.Bucket_TellToCalibrateTiltRotationAxisDirection;
                    return;
                case TypeOfBucketEnum.tilt:
                    sCaliInstrucionsIncoming =
                        this.mainMenuForm.allTextStrings.Bucket_TellToCalibrateTiltRotationAxisDirection;
                    return;
                // For a drill this step calibrates pitch rather than a tilt axis.
                case TypeOfBucketEnum.drill:
                    sCaliInstrucionsIncoming =
                        this.mainMenuForm.allTextStrings.Drill_SetDrillStraightPitch;
                    return;
                // Unlisted bucket types yield an empty string, so callers can display the result
                // without a null check.
                default:
                    sCaliInstrucionsIncoming = "";
                    return;
            }
        }

        /// <summary>
        /// Rebuilds the form's buttons for the current state. The data-logging-complete flag wins
        /// over everything else. Otherwise the selected sensor type and the displayed illustration
        /// decide the calibrate button, and the form's creator decides the back or cancel button.
        /// The whole body sits inside one try, so a failure part-way leaves whichever buttons were
        /// already changed in their new state.
        /// </summary>
        private void ButtonSettings()
        {
            try
            {

                // Variables
                Rectangle rectangle1 = new Rectangle(
                        this.Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                        this.Location.Y
                            + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height
                            - mainMenuForm.graphicParameters.MenuBackButtonHeight
                            - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                        mainMenuForm.graphicParameters.MenuBackButtonWidth,
                        mainMenuForm.graphicParameters.MenuBackButtonHeight );
                // This rectangle takes its x from the OK button's side offset moved 50 units left,
                // and its width is fixed at 280. Its y puts its bottom edge
                // OKButtonDistanceFromBottom above the bottom of a menu-window-high area that
                // starts at the form's top. Example: Location.Y 0, window height 480, OK height 60
                // and bottom distance 10 give y = 0 + 480 - 60 - 10 = 410.
                Rectangle rectangle4 = new Rectangle(
                        this.Location.X + mainMenuForm.graphicParameters.OKButtonDistanceFromSide - 50,
                        this.Location.Y
                            + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height
                            - mainMenuForm.graphicParameters.OKButtonSize.Height
                            - mainMenuForm.graphicParameters.OKButtonDistanceFromBottom,
                        280,
                        mainMenuForm.graphicParameters.OKButtonSize.Height
                        );
                // This rectangle sits on the same row as rectangle1 and starts one button gap to
                // the right of it. Example: rectangle1.X 10, width 100 and gap 5 give x = 10 + 5 +
                // 100 = 115.
                Rectangle rectangle5 = new Rectangle(
                        rectangle1.X + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons
                            + rectangle1.Width,
                        rectangle1.Y,
                        mainMenuForm.graphicParameters.SelectButtonWidth,
                        mainMenuForm.graphicParameters.SelectButtonHeight );

                // Once sensor data logging has finished, the only action left is OK. The calibrate
                // button is swapped for an OK button and the details button is removed, whatever
                // the sensor type.
                if ( bSensorDataLoggingComplete )
                {
                    // The old button is only taken down if it is currently on this form. It is
                    // hidden, disabled and sent back before disposal, so it neither shows nor
                    // takes presses during the swap.
                    if ( this.Controls.Contains( this.CalibrateButton ) )
                    {
                        this.CalibrateButton.Visible = false;
                        this.CalibrateButton.Enabled = false;
                        this.CalibrateButton.SendToBack();
                        this.CalibrateButton.Dispose();
                    }
                    // The new button comes from the shared button factory, with this form passed
                    // in as its owner. Because it is a new instance, the Pressed handler below is
                    // attached to it exactly once.
                    this.CalibrateButton =
                        mainMenuForm.gmc.buttonMet.GetOKButton(
                            mainMenuForm,
                            this,
                            mainMenuForm.allTextStrings.Navigation_OK );
                    // The same CalibrateButton_Pressed handler serves every label this button
                    // takes, such as Start, Digging Reference, Done or OK. That handler therefore
                    // has to tell from the form state which step the press belongs to.
                    this.CalibrateButton.Pressed += this.CalibrateButton_Pressed;
                    this.CalibrateButton.BringToFront();
                    // The details button is disposed here but the field is not cleared. Later code
                    // that touches DetailsButton, such as the check at the end of this method,
                    // reaches the disposed instance.
                    if ( this.Controls.Contains( this.DetailsButton ) )
                    {
                        this.DetailsButton.Visible = false;
                        this.DetailsButton.Enabled = false;
                        this.DetailsButton.SendToBack();
                        this.DetailsButton.Dispose();
                    }
                }
                else
                {
                    // The pitch, roll and compass sensor runs through five illustrations. 1 shows
                    // Start, 2 and 4 show no calibrate button, 3 shows Digging Reference, and 5
                    // shows Done.
                    if (selectedTypeOfSensor == ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.PitchRollCompassSensor)
                    {
                        switch ( this.IllustrationDisplayedIs )
                        {
                            // The first illustration creates the button without removing an
                            // earlier one, so it relies on no calibrate button being on the form
                            // yet.
                            case NewSensorWizard_Step4_CalibrateForm.enumIllustrationDisplayedIs.Illustration1:
                                {
                                    this.CalibrateButton =
                                        mainMenuForm.gmc.buttonMet.GetOKButton(
                                            mainMenuForm,
                                            this,
                                            mainMenuForm.allTextStrings.String_Start );
                                    // The Start button's visibility comes from the global graphic
                                    // parameters rather than being forced on.
                                    this.CalibrateButton.Visible =
                                            mainMenuForm.graphicParameters.SelectButtonVisible;
                                    this.CalibrateButton.Pressed += this.CalibrateButton_Pressed;
                                    break;
                                }

                            // While the second illustration is shown, the calibrate button is
                            // removed and no replacement is made, so the user has no calibrate
                            // action on this screen.
                            case NewSensorWizard_Step4_CalibrateForm.enumIllustrationDisplayedIs.Illustration2:
                                {
                                    if ( this.Controls.Contains( this.CalibrateButton ) )
                                    {
                                        this.CalibrateButton.Visible = false;
                                        this.CalibrateButton.Enabled = false;
                                        this.CalibrateButton.SendToBack();
                                        this.CalibrateButton.Dispose();
                                    }
                                    break;
                                }

                            // The third illustration swaps in a button labelled with the digging
                            // reference text.
                            case NewSensorWizard_Step4_CalibrateForm.enumIllustrationDisplayedIs.Illustration3:
                                {
                                    if ( this.Controls.Contains( this.CalibrateButton ) )
                                    {
                                        this.CalibrateButton.Visible = false;
                                        this.CalibrateButton.Enabled = false;
                                        this.CalibrateButton.SendToBack();
                                        this.CalibrateButton.Dispose();
                                    }
                                    this.CalibrateButton =
                                        mainMenuForm.gmc.buttonMet.GetOKButton(
                                            mainMenuForm,
                                            this,
                                            mainMenuForm.allTextStrings.Digging_Reference );
                                    this.CalibrateButton.Pressed += this.CalibrateButton_Pressed;
                                    // BringToFront keeps the new button above other controls that
                                    // overlap its position.
                                    this.CalibrateButton.BringToFront();
                                    break;
                                }

                            // The fourth illustration removes the button again, in the same way as
                            // the second.
                            case NewSensorWizard_Step4_CalibrateForm.enumIllustrationDisplayedIs.Illustration4:
                                {
                                    if ( this.Controls.Contains( this.CalibrateButton ) )
                                    {
                                        this.CalibrateButton.Visible = false;
                                        this.CalibrateButton.Enabled = false;
                                        this.CalibrateButton.SendToBack();
                                        this.CalibrateButton.Dispose();
                                    }
                                    break;
                                }

                            // The last illustration replaces the button with one labelled Done.
                            case NewSensorWizard_Step4_CalibrateForm.enumIllustrationDisplayedIs.Illustration5:
                                {
                                    if ( this.Controls.Contains( this.CalibrateButton ) )
                                    {
                                        this.CalibrateButton.Visible = false;
                                        this.CalibrateButton.Enabled = false;
                                        this.CalibrateButton.SendToBack();
                                        this.CalibrateButton.Dispose();
                                    }
                                    this.CalibrateButton =
                                        mainMenuForm.gmc.buttonMet.GetOKButton(
                                            mainMenuForm,
                                            this,
                                            mainMenuForm.allTextStrings.String_Done );
                                    this.CalibrateButton.Pressed += this.CalibrateButton_Pressed;
                                    this.CalibrateButton.BringToFront();
                                    break;
                                }
                        }
                    }
                    else if ( selectedTypeOfSensor == ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.PitchRoll_FOR_CALIBRATION_USE_ONLY
                            || selectedTypeOfSensor == ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.PitchRollSensor )
                    {
                        // Pitch and roll sensors, including the calibration-only variant, use only
                        // the first three illustrations: Start, then none, then Digging Reference.
                        // Illustrations 4 and 5 have no case here, so they leave the current
                        // button unchanged.
                        switch ( IllustrationDisplayedIs )
                        {
                            case NewSensorWizard_Step4_CalibrateForm.enumIllustrationDisplayedIs.Illustration1:
                                {
                                    this.CalibrateButton =
                                        mainMenuForm.gmc.buttonMet.GetOKButton(
                                            mainMenuForm,
                                            this,
                                            mainMenuForm.allTextStrings.String_Start );
                                    this.CalibrateButton.Visible =
                                            mainMenuForm.graphicParameters.SelectButtonVisible;
                                    this.CalibrateButton.Pressed += this.CalibrateButton_Pressed;
                                    break;
                                }

                            case NewSensorWizard_Step4_CalibrateForm.enumIllustrationDisplayedIs.Illustration2:
                                {
                                    if ( this.Controls.Contains( this.CalibrateButton ) )
                                    {
                                        this.CalibrateButton.Visible = false;
                                        this.CalibrateButton.Enabled = false;
                                        this.CalibrateButton.SendToBack();
                                        this.CalibrateButton.Dispose();
                                    }
                                    break;
                                }

                            case NewSensorWizard_Step4_CalibrateForm.enumIllustrationDisplayedIs.Illustration3:
                                {
                                    if ( this.Controls.Contains( this.CalibrateButton ) )
                                    {
                                        this.CalibrateButton.Visible = false;
                                        this.CalibrateButton.Enabled = false;
                                        this.CalibrateButton.SendToBack();
                                        this.CalibrateButton.Dispose();
                                    }
                                    this.CalibrateButton =
                                        mainMenuForm.gmc.buttonMet.GetOKButton(
                                            mainMenuForm,
                                            this,
                                            mainMenuForm.allTextStrings.Digging_Reference );
                                    this.CalibrateButton.Pressed += this.CalibrateButton_Pressed;
                                    this.CalibrateButton.BringToFront();
                                    break;
                                }
                        }
                    }
                    else if ( this.selectedTypeOfSensor == ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.TiltBucketSensor )
                    {
                        // The tilt bucket sensor shows Start on the first illustration and Done on
                        // the fifth, and removes the button on illustrations 2 to 4. Unlike the
                        // other sensor types, its Start button does not take its visibility from
                        // SelectButtonVisible.
                        switch ( IllustrationDisplayedIs )
                        {
                            case NewSensorWizard_Step4_CalibrateForm.enumIllustrationDisplayedIs.Illustration1:
                                {
                                    this.CalibrateButton =
                                        mainMenuForm.gmc.buttonMet.GetOKButton(
                                            mainMenuForm,
                                            this,
                                            mainMenuForm.allTextStrings.String_Start );
                                    this.CalibrateButton.Pressed += this.CalibrateButton_Pressed;
                                    break;
                                }

                            // Illustrations 2, 3 and 4 all take the button down without a
                            // replacement.
                            case NewSensorWizard_Step4_CalibrateForm.enumIllustrationDisplayedIs.Illustration2:
                                {
                                    if ( this.Controls.Contains( this.CalibrateButton ) )
                                    {
                                        this.CalibrateButton.Visible = false;
                                        this.CalibrateButton.Enabled = false;
                                        this.CalibrateButton.SendToBack();
                                        this.CalibrateButton.Dispose();
                                    }
                                    break;
                                }

                            case NewSensorWizard_Step4_CalibrateForm.enumIllustrationDisplayedIs.Illustration3:
                                {
                                    if ( this.Controls.Contains( this.CalibrateButton ) )
                                    {
                                        this.CalibrateButton.Visible = false;
                                        this.CalibrateButton.Enabled = false;
                                        this.CalibrateButton.SendToBack();
                                        this.CalibrateButton.Dispose();
                                    }
                                    break;
                                }

                            case NewSensorWizard_Step4_CalibrateForm.enumIllustrationDisplayedIs.Illustration4:
                                {
                                    if ( this.Controls.Contains( this.CalibrateButton ) )
                                    {
                                        this.CalibrateButton.Visible = false;
                                        this.CalibrateButton.Enabled = false;
                                        this.CalibrateButton.SendToBack();
                                        this.CalibrateButton.Dispose();
                                    }
                                    break;
                                }

                            // The fifth illustration ends the tilt sequence with a Done button.
                            case NewSensorWizard_Step4_CalibrateForm.enumIllustrationDisplayedIs.Illustration5:
                                {
                                    if ( this.Controls.Contains( this.CalibrateButton ) )
                                    {
                                        this.CalibrateButton.Visible = false;
                                        this.CalibrateButton.Enabled = false;
                                        this.CalibrateButton.SendToBack();
                                        this.CalibrateButton.Dispose();
                                    }
                                    this.CalibrateButton =
                                        mainMenuForm.gmc.buttonMet.GetOKButton(
                                            mainMenuForm,
                                            this,
                                            mainMenuForm.allTextStrings.String_Done );
                                    this.CalibrateButton.Pressed += this.CalibrateButton_Pressed;
                                    this.CalibrateButton.BringToFront();
                                    break;
                                }
                        }
                    }
                    else if ( this.selectedTypeOfSensor == ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.Compass_FOR_VERIFICATION_USE_ONLY )
                    {
                        // Compass verification offers no Start button. Illustrations 1 to 4 only
                        // remove any existing calibrate button, and only the fifth adds Done.
                        switch ( IllustrationDisplayedIs )
                        {
                            // This enum value is matched explicitly so that it leaves the buttons
                            // untouched.
                            case NewSensorWizard_Step4_CalibrateForm.enumIllustrationDisplayedIs.EMPTY_CASE_FOR_SWITCH_LOOP_EXIT:
                                {
                                    break;
                                }

                            // On the first illustration a button left over from an earlier screen
                            // is removed, and nothing replaces it.
                            case NewSensorWizard_Step4_CalibrateForm.enumIllustrationDisplayedIs.Illustration1:
                                {
                                    if ( this.Controls.Contains( this.CalibrateButton ) )
                                    {
                                        this.CalibrateButton.Visible = false;
                                        this.CalibrateButton.Enabled = false;
                                        this.CalibrateButton.SendToBack();
                                        this.CalibrateButton.Dispose();
                                    }
                                    break;
                                }

                            case NewSensorWizard_Step4_CalibrateForm.enumIllustrationDisplayedIs.Illustration2:
                                {
                                    if ( this.Controls.Contains( this.CalibrateButton ) )
                                    {
                                        this.CalibrateButton.Visible = false;
                                        this.CalibrateButton.Enabled = false;
                                        this.CalibrateButton.SendToBack();
                                        this.CalibrateButton.Dispose();
                                    }
                                    break;
                                }

                            case NewSensorWizard_Step4_CalibrateForm.enumIllustrationDisplayedIs.Illustration3:
                                {
                                    if ( this.Controls.Contains( this.CalibrateButton ) )
                                    {
                                        this.CalibrateButton.Visible = false;
                                        this.CalibrateButton.Enabled = false;
                                        this.CalibrateButton.SendToBack();
                                        this.CalibrateButton.Dispose();
                                    }
                                    break;
                                }

                            case NewSensorWizard_Step4_CalibrateForm.enumIllustrationDisplayedIs.Illustration4:
                                {
                                    if ( this.Controls.Contains( this.CalibrateButton ) )
                                    {
                                        this.CalibrateButton.Visible = false;
                                        this.CalibrateButton.Enabled = false;
                                        this.CalibrateButton.SendToBack();
                                        this.CalibrateButton.Dispose();
                                    }
                                    break;
                                }

                            // Done is the only button this sensor type ever creates here.
                            case NewSensorWizard_Step4_CalibrateForm.enumIllustrationDisplayedIs.Illustration5:
                                {
                                    if ( this.Controls.Contains( this.CalibrateButton ) )
                                    {
                                        this.CalibrateButton.Visible = false;
                                        this.CalibrateButton.Enabled = false;
                                        this.CalibrateButton.SendToBack();
                                        this.CalibrateButton.Dispose();
                                    }
                                    this.CalibrateButton =
                                        mainMenuForm.gmc.buttonMet.GetOKButton(
                                            mainMenuForm,
                                            this,
                                            mainMenuForm.allTextStrings.String_Done );
                                    this.CalibrateButton.Pressed += this.CalibrateButton_Pressed;
                                    this.CalibrateButton.BringToFront();
                                    break;
                                }
                        }
                    }
                    else
                    {
                        // Every other sensor type gets a single Calibrate button, with no
                        // illustration sequence.
                        this.CalibrateButton =
                            mainMenuForm.gmc.buttonMet.GetOKButton(
                                mainMenuForm,
                                this,
                                mainMenuForm.allTextStrings.Sensor_Calibrate );
                        this.CalibrateButton.Pressed += this.CalibrateButton_Pressed;

                        // TiltBucketSensor has already been handled by an earlier branch, so here
                        // only the rotation-axis variant can stop the details button from being
                        // created.
                        if ( this.selectedTypeOfSensor != ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.TiltBucketSensor
                                && this.selectedTypeOfSensor != ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection )
                        {
                            // The details button is created only in this branch. Everywhere else
                            // DetailsButton keeps whatever value it had before.
                            this.DetailsButton =
                                    mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(
                                        mainMenuForm,
                                        this );
                            // The details button gets its own handler, separate from the calibrate
                            // button's.
                            this.DetailsButton.Pressed += this.DetailsButton_Pressed;
                        }
                    }
                }

                //Back button

                if ( bSensorDataLoggingComplete )
                {
                    // After logging completes, the back button is hidden and disabled but not
                    // disposed, so the field still refers to a live control.
                    if ( this.Controls.Contains( this.BackButton ) )
                    {
                        this.BackButton.Visible = false;
                        this.BackButton.Enabled = false;
                        this.BackButton.SendToBack();
                    }
                }
                else
                {
                    // The back action depends on which screen opened this form. Creator values not
                    // listed below leave the back button as it is.
                    switch ( this.ClassCreatedBy )
                    {
                        // These creators open the form as one step in a wizard chain, so normally
                        // there is a previous step to go back to.
                        case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor1a_newSensorWizard_Step3a_CalibrateYesNoForm:
                        case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor1b_newSensorWizard_Step3b_CalibrationValueExistsForm:
                        case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor51_NewBucketWizard_Step4_WidthForm:
                        case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning:
                            {
                                // The button is created only if it is not already on the form, so
                                // repeated calls do not stack duplicate back buttons or attach the
                                // handler twice.
                                if ( !this.Controls.Contains( this.BackButton ) )
                                {
                                    // When sensors are being disconnected, going back through the
                                    // wizard is replaced by a Cancel button, and the details
                                    // button is hidden.
                                    if ( bDisconnectSensors )
                                    {
                                        this.BackButton =
                                            mainMenuForm.gmc.buttonMet.GetCancelButton(
                                                mainMenuForm,
                                                this );
                                        this.BackButton.Pressed += this.BackButton_Pressed;
                                        this.DetailsButton.Visible = false;
                                    }
                                    else
                                    {
                                        // Otherwise a wizard-style Back button is used, and
                                        // BackButton_Pressed decides where it leads.
                                        this.BackButton =
                                            mainMenuForm.gmc.buttonMet.GetWizardBackButton(
                                                mainMenuForm,
                                                this );
                                        this.BackButton.Pressed += this.BackButton_Pressed;
                                    }
                                }
                                break;
                            }

                        // These creators open the form from outside the wizard chain, so the only
                        // way out is Cancel.
                        case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor2_EnterSensorForm:
                        case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor3_DiggingWarningsForm_SensorNotAdded:
                        case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm:
                        case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor52_NewBucketWizard_Summary:
                        case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor522_NewBucketWizard_Summary_via_DiggingWarning:
                        case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor53_EnterBucketForm:
                        case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor6_PrepareCompassVerificationForm:
                        case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor7_TroubleShootWizard:
                        case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.AdjustableBucketSettingsForm:
                            {
                                if ( !this.Controls.Contains( this.BackButton ) )
                                {
                                    this.BackButton =
                                        mainMenuForm.gmc.buttonMet.GetCancelButton(
                                            mainMenuForm,
                                            this );
                                    this.BackButton.Pressed += this.BackButton_Pressed;
                                }
                                break;
                            }
                    }
                }

                // Because && binds tighter than ||, this reads as (drill bucket and
                // bucket-calibration sensor) or directly-on-bucket sensor. The directly-on-bucket
                // sensor therefore hides the details button for any bucket type.
                if ( typeOfBucketEnum == TypeOfBucketEnum.drill
                        && selectedTypeOfSensor == ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_BucketCalibration
                        || selectedTypeOfSensor == ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket )
                {
                    this.DetailsButton.Visible = false;
                }

            }
            catch ( Exception ex )
            {
                // Exceptions are swallowed here. Outside debug mode nothing is reported, and the
                // method simply returns with the buttons as far as they got.
                if ( bDEBUG )
                {
                    Console.WriteLine( "\nCalibrateForm.ButtonSettings(): Exception." );
                    Console.WriteLine( ex.ToString() );
                }
            }
        }
    }
}
