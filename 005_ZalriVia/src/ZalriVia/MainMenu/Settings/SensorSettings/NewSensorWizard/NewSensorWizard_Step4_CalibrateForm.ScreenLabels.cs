/*
 * Paints the text layer of the sensor calibration screen onto the form's drawing surface,
 * Graphics_ZalriViaForm. LabelSettings can first restore the background from
 * mainMenuForm.UnDisturbed_BackGroundBitmap. It then draws a small header line, adds a wizard step
 * counter such as "3/3" near the right screen edge for several flows, and finally draws one large
 * block of text. That block is the success message once bSensorDataLoggingComplete is set.
 * Otherwise it is an instruction picked from ClassCreatedBy, the sensor type,
 * IllustrationDisplayedIs and mainMenuForm.gpsOrRegularModeEnum, all read at call time. The
 * picture box is invalidated last, so a repaint sees the finished bitmap.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using ZalriVia.Sensor.SerialPortIO;
using iPhoneFunctions;
using OpenNETCF.Drawing.Imaging;

using ZalriVia.MySql.SelectFunctions.SelectGeneralClasses;
using ZalriVia.MySql.SelectFunctions.SelectClasses;
using ZalriVia.MySql.UpdateFunctions.UpdateClasses;
using ZalriVia.MySql.InsertFunctions.InsertClasses;
using TalraZo.Serialization;

using HardwareMethodsDll;
using HardwareMethodsDll.GpsHardware;

using ZalriVia.MainMenu.Diagnostic.DiagnosticTroubleShooting.ClassesAndDelegates;

using ZalriVia.Machine.Database.Read;
using ZalriVia.DataManipulation.ChecksumStuff;
using GPS_OperationsDLL;


namespace ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard
{
    internal partial class NewSensorWizard_Step4_CalibrateForm : GraphicClasses.ZalriViaForm
    {
        /// <summary>
        /// Draws every label of the calibration screen from the current field values each time it
        /// runs, and keeps no state of its own between calls. Calling it again after
        /// IllustrationDisplayedIs, bSensorDataLoggingComplete or the selected sensor changes is
        /// therefore what brings the screen text up to date. It returns nothing, and a failure is
        /// reported only through the console output in the catch block.
        /// </summary>
        private void LabelSettings()
        {
            // The whole drawing sequence sits in one try block. A failure at any step stops the
            // remaining drawing and ends in the catch at the bottom, so the exception never
            // reaches the caller. Steps that already ran stay on the bitmap.
            try
            {
                // With bRepaintingBackground set, the bitmap behind Graphics_ZalriViaForm is wiped
                // and refilled with the stored background before any text is drawn, so text from
                // an earlier call is painted over. When the flag is clear, the new text goes on
                // top of whatever the bitmap already holds and can overlap older text at the same
                // spots.
                if (bRepaintingBackground)
                {
                    // Black is laid down first so any pixel that the background image does not
                    // overwrite ends up black instead of keeping content from the previous frame.
                    Graphics_ZalriViaForm.Clear(Color.Black);
                    // The destination rectangle covers the whole form bitmap and the source
                    // rectangle covers the whole stored background, so GDI+ scales the background
                    // to fit exactly. For example, a 640 by 480 background drawn onto an 800 by
                    // 600 bitmap is stretched by 1.25 on each axis. GraphicsUnit.Pixel makes the
                    // source rectangle read as pixel counts.
                    Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap,
                        new Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height),
                        new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height),
                        GraphicsUnit.Pixel);
                }

                // sText holds the large instruction drawn at the end of the else branch. Only that
                // branch fills it, and several paths through it never assign it, which is why it
                // gets a starting value before the switch.
                String sText;
                // line2 holds the step counter text of the Constructor51 width-step flow. It is
                // chosen from the bucket type and the selected sensor before it is drawn.
                String line2;
                // line3 plays the same role as line2 for the two bucket flows reached through the
                // digging warning. It is a separate variable, but the rules that fill it are the
                // same.
                String line3;

                

                // Once logging is complete, the screen shows only the header line and the success
                // message. The instruction text and every step counter belong to the else branch
                // and are not drawn in this state.
                if (bSensorDataLoggingComplete)
                {
                    // The cases here differ only in which ClassCreatedBy values draw the header
                    // line. Each listed value draws the same GetModeCurrentMachine text at the
                    // same spot. Constructor6_PrepareCompassVerificationForm, and any value not
                    // listed, draws no header and goes straight to the success message.
                    switch (ClassCreatedBy)
                    {
                        case enumClassCreatedBySensorCalibrationWindow.Constructor1a_newSensorWizard_Step3a_CalibrateYesNoForm:
                            // The header is placed at the form's Location plus
                            // FormTrackingLabelDistanceFromSide and
                            // FormTrackingLabelDistanceFromTop, and these offsets are added
                            // unscaled. Only the 10-point font passes through AdjustToScreenSize.
                            // With Location at (0, 0) and offsets of 10 and 5, the text starts at
                            // (10, 5).
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
     Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
     Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;


                        // This case is reached from the calibration-value-exists step of the
                        // sensor wizard. Its drawing call is identical to the one above, so a
                        // change to the header style has to be made in every one of these copies.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor1b_newSensorWizard_Step3b_CalibrationValueExistsForm:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
 Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
 Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;


                        // The flow started from EnterSensorForm gets the same header on the
                        // success screen, although its instruction screen below shows no step
                        // counter.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor2_EnterSensorForm:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
 Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
 Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        // In the troubleshooting wizard, the header depends on
                        // iTestNumberTroubleShoot. Test numbers 1 to 5 draw it, and any other
                        // value draws nothing before the success message.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor7_TroubleShootWizard:
                            switch (iTestNumberTroubleShoot)
                            {
                                // Tests 1 to 4 draw the same header here as in the instruction
                                // branch below, so those tests keep the header when they switch to
                                // the success screen.
                                case 1:
                                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
 Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
 Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                                    break;

                                case 2:
                                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
 Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
 Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                                    break;

                                case 3:
                                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
 Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
 Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                                    break;

                                case 4:
                                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
 Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
 Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                                    break;
                                // Test 5 draws the header on the success screen, while the
                                // instruction branch below draws it only for tests 1 to 4. During
                                // test 5 the header is therefore missing, and it appears only once
                                // that test succeeds.
                                case 5:
                                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
 Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
 Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                                    break;
                            }
                            break;
                        // The digging-warnings flow for a sensor that was not added yet shares the
                        // common header on the success screen.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor3_DiggingWarningsForm_SensorNotAdded:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
 Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
 Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;

                        // Direct access from the digging-warnings form also gets the common
                        // header. Its instruction screen shows no step counter either.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
 Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
 Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;

                        // The bucket wizard flows share the header drawing too. Their step
                        // counters are drawn only in the else branch, not on the success screen.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor51_NewBucketWizard_Step4_WidthForm:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
 Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
 Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;

                        // The bucket wizard summary draws the header here. Its fixed 5/5 counter
                        // is left out on the success screen.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor52_NewBucketWizard_Summary:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
 Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
 Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        // Two case labels share one body, so the summary and the width step
                        // reached through the digging warning behave the same on the success
                        // screen, just as they do in the else branch.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor522_NewBucketWizard_Summary_via_DiggingWarning:
                        case enumClassCreatedBySensorCalibrationWindow.Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
 Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
 Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        // EnterBucketForm and AdjustableBucketSettingsForm share this body, as
                        // they also do in the instruction branch.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor53_EnterBucketForm:
                        case enumClassCreatedBySensorCalibrationWindow.AdjustableBucketSettingsForm:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
 Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
 Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                    }

                    
                    // The success message is placed at the fixed point (20, 200) in unscaled
                    // pixels, and only the 20-point font is scaled. The instruction text, by
                    // contrast, is laid out in a scaled rectangle. Because this call uses a point
                    // rather than a rectangle, GDI+ does not wrap the string: it breaks lines only
                    // at line breaks inside the string itself.
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.CalibrateSensor_CalibrationSuccessful,
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                        new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                        20, 200);

                }
                else
                {
                    // The starting value satisfies C# definite assignment. DrawString at the end
                    // reads sText even on paths where no case assigns it, such as an unlisted
                    // sensor type or ClassCreatedBy value, and on those paths this starting value
                    // is what gets drawn.
                    sText = "";


                    
                    // Each case draws its own header and, in some flows, a step counter, then
                    // picks the instruction. The sensor type comes from
                    // newSensorWizard_TemporaryStore.SensorType in the Constructor1a, 1b, 3 and 4
                    // flows, and from the selectedTypeOfSensor field in the Constructor2,
                    // Constructor7 and bucket flows.
                    switch (ClassCreatedBy)
                    

                    {
                        // The first path out of the new-sensor wizard. It is marked with the
                        // counter text 3/3, which is drawn after the header.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor1a_newSensorWizard_Step3a_CalibrateYesNoForm:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
     Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
     Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // The step counter is placed near the right screen edge. x is
                            // ComputerScreenResolution.Width minus the scaled sum of
                            // WizardWindowNumberLabelDistanceFromSide and
                            // WizardWindowNumberLabelWidth: on an 800-pixel-wide screen where that
                            // scaled sum is 120, the text starts at x = 680. y is
                            // WizardWindowNumberLabelDistanceFromTop, unscaled, and unlike the
                            // header it is not offset by Location.
                            Graphics_ZalriViaForm.DrawString("3/3",
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                 (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)),
                                 (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

                            // Only the sensor types listed here get a specific instruction. A tilt
                            // bucket sensor, the rotation-axis variant, or any other value
                            // reaching this flow leaves sText at its starting value.
                            switch (newSensorWizard_TemporaryStore.SensorType)
                            {
                                // A boom sensor gets the Sensor_ArticBoomVertical text only when
                                // DoesMachineHaveArticBoom returns true and
                                // IsDoserWithAntennaOnRoof returns false for the current mode.
                                // Every other combination gets the plain boom text, so a
                                // roof-antenna doser always sees the plain boom instruction.
                                case enumTypeOfSensor.BoomSensor:
                                    //Article Boom is assumed to a difficult calibration process...

                                    
                                    if (DoesMachineHaveArticBoom() && !UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum))
                                    {
                                        sText = mainMenuForm.allTextStrings.Sensor_ArticBoomVertical;
                                    }
                                    else
                                    {
                                        sText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateBoomText;
                                    }
                                    break;
                                // Arm and arm-laser sensors fall through to the same arm
                                // instruction, so both share one string.
                                case enumTypeOfSensor.ArmSensor:
                                case enumTypeOfSensor.ArmLaserSensor:
                                    sText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateArmText;
                                    break;
                                // A bucket sensor that is not mounted directly on the bucket uses
                                // a fixed string from allTextStrings rather than the helper
                                // method.
                                case enumTypeOfSensor.BucketSensor:
                                    sText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateBucketText;
                                    break;
                                // The text for a sensor mounted directly on the bucket comes from
                                // SetCalibrationInstrucionsDrillOrBucketStraightDown. Since sText
                                // is passed as an out parameter, that call always assigns it and
                                // replaces the starting value.
                                case enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket:
                                    SetCalibrationInstrucionsDrillOrBucketStraightDown(out sText);
                                    break;
                                // The pitch-roll-compass calibration runs through a sequence of
                                // illustrations, so the text follows IllustrationDisplayedIs.
                                // Steps 1 and 3 also depend on the machine mode, while steps 2, 4
                                // and 5 use one text for every mode.
                                case enumTypeOfSensor.PitchRollCompassSensor:
                                    switch (IllustrationDisplayedIs)
                                    {
                                        case enumIllustrationDisplayedIs.Illustration1:
                                            // The step 1 text is chosen by machine family. Each
                                            // family matches both its GPS mode and its demo mode,
                                            // so a demo mode shows exactly the instructions of the
                                            // real one.
                                            switch (mainMenuForm.gpsOrRegularModeEnum)
                                            {
                                                case GPS_Or_RegularMode.Wheelloader_GPS:
                                                case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_WheelLoaderStep1;
                                                    break;
                                                case GPS_Or_RegularMode.Dredger_GPS:
                                                case GPS_Or_RegularMode.Demo_GPS_Dredger:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep1;
                                                    break;
                                                // Harvester modes reuse the dredger step 1 text,
                                                // because no harvester-specific string is selected
                                                // here.
                                                case GPS_Or_RegularMode.HarvesterGPS:
                                                case GPS_Or_RegularMode.HarvesterGPSDemo:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep1;
                                                    break;
                                                // All eight doser variants share one doser step 1
                                                // text: antennas on the back tool, on the roof, or
                                                // on the roof with a back tool, each in real and
                                                // demo form.
                                                case GPS_Or_RegularMode.Demo_Doser_GPS:
                                                case GPS_Or_RegularMode.Doser_GPS:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DoserStep1;
                                                    break;
                                                // Any mode not listed above, whether GPS or regular,
                                                // gets the generic pitch-roll-compass step 1 text.
                                                default:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step1Text;
                                                    break;

                                            }
                                            break;
                                        // The step 2 text does not depend on the mode, so no inner
                                        // switch is needed here.
                                        case enumIllustrationDisplayedIs.Illustration2:
                                            sText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step2Text;
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration3:
                                            // Step 3 repeats the family split of step 1 with the
                                            // step 3 strings, and harvester modes again reuse the
                                            // dredger text.
                                            switch (mainMenuForm.gpsOrRegularModeEnum)
                                            {
                                                case GPS_Or_RegularMode.Wheelloader_GPS:
                                                case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_WheelLoaderStep3;
                                                    break;
                                                case GPS_Or_RegularMode.HarvesterGPS:
                                                case GPS_Or_RegularMode.HarvesterGPSDemo:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep3;
                                                    break;
                                                case GPS_Or_RegularMode.Dredger_GPS:
                                                case GPS_Or_RegularMode.Demo_GPS_Dredger:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep3;
                                                    break;
                                                case GPS_Or_RegularMode.Demo_Doser_GPS:
                                                case GPS_Or_RegularMode.Doser_GPS:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DoserStep3;
                                                    break;
                                                default:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step3Text;
                                                    break;
                                            }
                                            break;
                                        // Steps 4 and 5 use their generic texts regardless of
                                        // mode. An illustration value outside 1 to 5 leaves sText
                                        // at its starting value.
                                        case enumIllustrationDisplayedIs.Illustration4:
                                            sText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step4Text;
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration5:
                                            sText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step5Text;
                                            break;
                                    }
                                    break;

                                // For an ArticBoomSensor, the roof-antenna doser check switches
                                // the text to the tilt-bucket instruction, so on such a doser this
                                // sensor shows the tilt-bucket wording. All other modes get the
                                // ArticBoom text.
                                case enumTypeOfSensor.ArticBoomSensor:
                                    if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum))
                                    {
                                        sText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateTiltBucketText;
                                    }
                                    else
                                    {
                                        sText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateArticBoomText;
                                    }
                                    break;
                            }//switch
                            break;
                        // Path from the wizard step where a calibration value already exists. Its
                        // counter reads 4/4 instead of 3/3, and the instruction selection below
                        // matches the Constructor1a case one for one.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor1b_newSensorWizard_Step3b_CalibrationValueExistsForm:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
     Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
     Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // Same right-edge placement as the 3/3 counter; only the text differs.
                            Graphics_ZalriViaForm.DrawString("4/4",
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                 (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)),
                                 (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

                            // As in Constructor1a, tilt bucket sensors have no case here, so they
                            // keep the starting sText.
                            switch (newSensorWizard_TemporaryStore.SensorType)
                            {

                                // The boom rule is the same as in Constructor1a: the ArticBoom
                                // vertical text only when the machine has that boom and is not a
                                // roof-antenna doser.
                                case enumTypeOfSensor.BoomSensor:
                                    //Article Boom is assumed to a difficult calibration process...

                                    
                                    if (DoesMachineHaveArticBoom() && !UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum))
                                    {
                                        sText = mainMenuForm.allTextStrings.Sensor_ArticBoomVertical;
                                    }
                                    else
                                    {
                                        sText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateBoomText;
                                    }
                                    break;
                                // Arm and arm-laser types again share the arm instruction.
                                case enumTypeOfSensor.ArmSensor:
                                case enumTypeOfSensor.ArmLaserSensor:
                                    sText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateArmText;
                                    break;
                                case enumTypeOfSensor.BucketSensor:
                                    sText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateBucketText;
                                    break;
                                // The helper assigns sText through its out parameter, as in the
                                // Constructor1a case.
                                case enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket:
                                    SetCalibrationInstrucionsDrillOrBucketStraightDown(out sText);
                                    break;
                                // The illustration-by-mode selection here is the same as in the
                                // Constructor1a case. The same nested switch appears in several
                                // flows, so a new mode or illustration has to be added to each
                                // copy to keep the flows consistent.
                                case enumTypeOfSensor.PitchRollCompassSensor:
                                    switch (IllustrationDisplayedIs)
                                    {
                                        case enumIllustrationDisplayedIs.Illustration1:
                                            switch (mainMenuForm.gpsOrRegularModeEnum)
                                            {
                                                case GPS_Or_RegularMode.Wheelloader_GPS:
                                                case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_WheelLoaderStep1;
                                                    break;
                                                case GPS_Or_RegularMode.Dredger_GPS:
                                                case GPS_Or_RegularMode.Demo_GPS_Dredger:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep1;
                                                    break;
                                                case GPS_Or_RegularMode.HarvesterGPS:
                                                case GPS_Or_RegularMode.HarvesterGPSDemo:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep1;
                                                    break;
                                                case GPS_Or_RegularMode.Demo_Doser_GPS:
                                                case GPS_Or_RegularMode.Doser_GPS:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DoserStep1;
                                                    break;
                                                default:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step1Text;
                                                    break;

                                            }
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration2:
                                            sText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step2Text;
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration3:
                                            switch (mainMenuForm.gpsOrRegularModeEnum)
                                            {
                                                case GPS_Or_RegularMode.Wheelloader_GPS:
                                                case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_WheelLoaderStep3;
                                                    break;
                                                case GPS_Or_RegularMode.Dredger_GPS:
                                                case GPS_Or_RegularMode.Demo_GPS_Dredger:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep3;
                                                    break;
                                                case GPS_Or_RegularMode.HarvesterGPS:
                                                case GPS_Or_RegularMode.HarvesterGPSDemo:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep3;
                                                    break;
                                                case GPS_Or_RegularMode.Demo_Doser_GPS:
                                                case GPS_Or_RegularMode.Doser_GPS:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DoserStep3;
                                                    break;
                                                default:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step3Text;
                                                    break;
                                            }
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration4:
                                            sText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step4Text;
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration5:
                                            sText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step5Text;
                                            break;
                                    }
                                    break;

                                // The roof-antenna doser gets the tilt-bucket wording for the
                                // ArticBoom sensor, as in the other flows.
                                case enumTypeOfSensor.ArticBoomSensor:
                                    if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum))
                                    {
                                        sText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateTiltBucketText;
                                    }
                                    else
                                    {
                                        sText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateArticBoomText;
                                    }
                                    break;
                            }//switch
                            break;
                        // The EnterSensorForm flow draws the header but no step counter. It reads
                        // the sensor type from selectedTypeOfSensor rather than from the wizard's
                        // temporary store.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor2_EnterSensorForm:

                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
   new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
    Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
    Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            // This selection covers more types than the wizard flows do. Besides
                            // the boom, arm, bucket, ArticBoom and pitch-roll-compass cases shared
                            // with them, it also handles TiltBucketSensor, the rotation-axis
                            // variant, Compass_FOR_CALIBRATION_USE_ONLY,
                            // PitchRoll_FOR_CALIBRATION_USE_ONLY and PitchRollSensor.
                            switch (selectedTypeOfSensor)
                            {
                                case enumTypeOfSensor.BoomSensor:
                                    
                                    // The boom check is repeated unchanged from the wizard flows,
                                    // so both places must be kept in step when the condition
                                    // changes.
                                    if (DoesMachineHaveArticBoom() && !UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum))
                                    {
                                        sText = mainMenuForm.allTextStrings.Sensor_ArticBoomVertical;
                                    }
                                    else
                                    {
                                        sText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateBoomText;
                                    }
                                    break;
                                // The tilt sensor text depends on typeOfBucketEnum: the drill text
                                // when it equals TypeOfBucketEnum.drill, and the tilt-bucket text
                                // for any other bucket type.
                                case enumTypeOfSensor.TiltBucketSensor:
                                    if (typeOfBucketEnum == TypeOfBucketEnum.drill)
                                    {
                                        sText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateTiltDrillText;
                                    }
                                    else
                                    {
                                        sText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateTiltBucketText;
                                    }
                                    break;
                                // The rotation-axis step delegates to
                                // SetCalibrationInstrucionsDrillOrTilt, which assigns sText
                                // through its out parameter.
                                case enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection:
                                    SetCalibrationInstrucionsDrillOrTilt(out sText);
                                    break;
                                case enumTypeOfSensor.ArmSensor:
                                case enumTypeOfSensor.ArmLaserSensor:
                                    sText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateArmText;
                                    break;

                                case enumTypeOfSensor.BucketSensor:
                                    sText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateBucketText;
                                    break;
                                // A sensor mounted directly on the bucket uses the straight-down
                                // helper, as in every flow that lists this type.
                                case enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket:
                                    SetCalibrationInstrucionsDrillOrBucketStraightDown(out sText);
                                    break;

                                // The ArticBoom wording depends on the mode in the same way as in
                                // the wizard flows.
                                case enumTypeOfSensor.ArticBoomSensor:
                                    if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum))
                                    {
                                        sText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateTiltBucketText;
                                    }
                                    else
                                    {
                                        sText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateArticBoomText;
                                    }
                                    break;
                                // The pitch-roll-compass sequence handles all five illustrations,
                                // with mode-specific text only for steps 1 and 3.
                                case enumTypeOfSensor.PitchRollCompassSensor:
                                    switch (IllustrationDisplayedIs)
                                    {
                                        case enumIllustrationDisplayedIs.Illustration1:
                                            switch (mainMenuForm.gpsOrRegularModeEnum)
                                            {
                                                case GPS_Or_RegularMode.Wheelloader_GPS:
                                                case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_WheelLoaderStep1;
                                                    break;
                                                case GPS_Or_RegularMode.Dredger_GPS:
                                                case GPS_Or_RegularMode.Demo_GPS_Dredger:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep1;
                                                    break;
                                                case GPS_Or_RegularMode.HarvesterGPS:
                                                case GPS_Or_RegularMode.HarvesterGPSDemo:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep1;
                                                    break;
                                                case GPS_Or_RegularMode.Demo_Doser_GPS:
                                                case GPS_Or_RegularMode.Doser_GPS:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DoserStep1;
                                                    break;
                                                default:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step1Text;
                                                    break;

                                            }
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration2:
                                            sText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step2Text;
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration3:
                                            switch (mainMenuForm.gpsOrRegularModeEnum)
                                            {
                                                case GPS_Or_RegularMode.Wheelloader_GPS:
                                                case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_WheelLoaderStep3;
                                                    break;
                                                case GPS_Or_RegularMode.Dredger_GPS:
                                                case GPS_Or_RegularMode.Demo_GPS_Dredger:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep3;
                                                    break;
                                                case GPS_Or_RegularMode.HarvesterGPS:
                                                case GPS_Or_RegularMode.HarvesterGPSDemo:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep3;
                                                    break;
                                                case GPS_Or_RegularMode.Demo_Doser_GPS:
                                                case GPS_Or_RegularMode.Doser_GPS:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DoserStep3;
                                                    break;
                                                default:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step3Text;
                                                    break;
                                            }
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration4:
                                            sText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step4Text;
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration5:
                                            sText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step5Text;
                                            break;
                                    }
                                    break;
                                // The compass sequence uses Step1Text for illustration 1, one
                                // shared Step234Text for illustrations 2 to 4, and Step5Text for
                                // illustration 5. None of these depends on the machine mode.
                                case enumTypeOfSensor.Compass_FOR_CALIBRATION_USE_ONLY:
                                    switch (IllustrationDisplayedIs)
                                    {
                                        case enumIllustrationDisplayedIs.Illustration1:
                                            sText = mainMenuForm.allTextStrings.CalibrateSensor_Compass_Step1Text;
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration2:
                                            sText = mainMenuForm.allTextStrings.CalibrateSensor_Compass_Step234Text;
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration3:
                                            sText = mainMenuForm.allTextStrings.CalibrateSensor_Compass_Step234Text;
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration4:
                                            sText = mainMenuForm.allTextStrings.CalibrateSensor_Compass_Step234Text;
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration5:
                                            sText = mainMenuForm.allTextStrings.CalibrateSensor_Compass_Step5Text;
                                            break;
                                    }
                                    break;

                                // Both pitch-roll types reuse the pitch-roll-compass texts, but
                                // only for illustrations 1 to 3.
                                case enumTypeOfSensor.PitchRoll_FOR_CALIBRATION_USE_ONLY:
                                case enumTypeOfSensor.PitchRollSensor:
                                    // sText is preset to the step 2 text before the illustration
                                    // switch, so this is the value shown for any illustration the
                                    // switch does not list. For illustration 4 or 5, the screen
                                    // therefore shows the step 2 text.
                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step2Text;

                                    // Illustrations 1 and 3 overwrite the preset with
                                    // mode-specific text. Illustration 2 sets the same step 2
                                    // value again.
                                    switch (IllustrationDisplayedIs)
                                    {
                                        case enumIllustrationDisplayedIs.Illustration1:
                                            switch (mainMenuForm.gpsOrRegularModeEnum)
                                            {
                                                case GPS_Or_RegularMode.Wheelloader_GPS:
                                                case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_WheelLoaderStep1;
                                                    break;
                                                case GPS_Or_RegularMode.Dredger_GPS:
                                                case GPS_Or_RegularMode.Demo_GPS_Dredger:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep1;
                                                    break;
                                                case GPS_Or_RegularMode.HarvesterGPS:
                                                case GPS_Or_RegularMode.HarvesterGPSDemo:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep1;
                                                    break;
                                                case GPS_Or_RegularMode.Demo_Doser_GPS:
                                                case GPS_Or_RegularMode.Doser_GPS:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DoserStep1;
                                                    break;
                                                default:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step1Text;
                                                    break;

                                            }
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration2:
                                            sText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step2Text;
                                            break;
                                        // Step 3 uses the same family split as the
                                        // pitch-roll-compass case, with harvester mapped to the
                                        // dredger text.
                                        case enumIllustrationDisplayedIs.Illustration3:
                                            switch (mainMenuForm.gpsOrRegularModeEnum)
                                            {
                                                case GPS_Or_RegularMode.Wheelloader_GPS:
                                                case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_WheelLoaderStep3;
                                                    break;
                                                case GPS_Or_RegularMode.Dredger_GPS:
                                                case GPS_Or_RegularMode.Demo_GPS_Dredger:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep3;
                                                    break;
                                                case GPS_Or_RegularMode.HarvesterGPS:
                                                case GPS_Or_RegularMode.HarvesterGPSDemo:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep3;
                                                    break;
                                                case GPS_Or_RegularMode.Demo_Doser_GPS:
                                                case GPS_Or_RegularMode.Doser_GPS:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DoserStep3;
                                                    break;
                                                default:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step3Text;
                                                    break;
                                            }
                                            break;

                                    }

                                    break;

                            }//switch

                            break;

                        // The compass verification flow draws a literal header, "Compass
                        // performance test", instead of the GetModeCurrentMachine text, and no
                        // step counter. On the success screen this flow draws no header at all.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor6_PrepareCompassVerificationForm:

                            Graphics_ZalriViaForm.DrawString("Compass performance test",
   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
   new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
    Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
    Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            // Unlike the compass sequence of the EnterSensorForm flow,
                            // illustration 1 here also shows Step234Text. Only illustration 5 has
                            // its own text, and any other value leaves sText at its starting
                            // value.
                            switch (IllustrationDisplayedIs)
                            {
                                case enumIllustrationDisplayedIs.Illustration1:
                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_Compass_Step234Text;
                                    break;
                                case enumIllustrationDisplayedIs.Illustration2:
                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_Compass_Step234Text;
                                    break;
                                case enumIllustrationDisplayedIs.Illustration3:
                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_Compass_Step234Text;
                                    break;
                                case enumIllustrationDisplayedIs.Illustration4:
                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_Compass_Step234Text;
                                    break;
                                case enumIllustrationDisplayedIs.Illustration5:
                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_Compass_Step5Text;
                                    break;
                            }

                            break;


                        // The troubleshooting flow first draws the header for tests 1 to 4 only.
                        // It then picks the instruction from selectedTypeOfSensor, independent of
                        // the test number.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor7_TroubleShootWizard:

                            // Any test number other than 1 to 4 skips the header, but the sensor
                            // switch below still runs, so the instruction is drawn without a
                            // header line.
                            switch (iTestNumberTroubleShoot)
                            {
                                case 1:
                                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
   new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
    Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
    Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                                    break;

                                case 2:
                                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
 new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
  Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
  Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                                    break;

                                case 3:
                                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
 Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
 Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                                    break;

                                case 4:
                                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
 Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
 Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                                    break;
                            }

                            // The sensor selection mirrors the EnterSensorForm flow. It leaves out
                            // the compass-only and pitch-roll-only cases and adds
                            // BucketSensor_BucketCalibration.
                            switch (selectedTypeOfSensor)
                            {
                                case enumTypeOfSensor.BoomSensor:
                                    //Article Boom is assumed to a difficult calibration process...

                                    
                                    if (DoesMachineHaveArticBoom() && !UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum))
                                    {
                                        sText = mainMenuForm.allTextStrings.Sensor_ArticBoomVertical;
                                    }
                                    else
                                    {
                                        sText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateBoomText;
                                    }
                                    break;
                                // The tilt sensor text follows typeOfBucketEnum, as in
                                // EnterSensorForm: the drill text only for TypeOfBucketEnum.drill.
                                case enumTypeOfSensor.TiltBucketSensor:
                                    if (typeOfBucketEnum == TypeOfBucketEnum.drill)
                                    {
                                        sText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateTiltDrillText;
                                    }
                                    else
                                    {
                                        sText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateTiltBucketText;
                                    }
                                    break;
                                // The rotation-axis text again comes from
                                // SetCalibrationInstrucionsDrillOrTilt.
                                case enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection:
                                    SetCalibrationInstrucionsDrillOrTilt(out sText);
                                    break;
                                case enumTypeOfSensor.ArmSensor:
                                case enumTypeOfSensor.ArmLaserSensor:
                                    sText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateArmText;
                                    break;

                                case enumTypeOfSensor.BucketSensor:
                                    sText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateBucketText;
                                    break;
                                case enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket:
                                    SetCalibrationInstrucionsDrillOrBucketStraightDown(out sText);
                                    break;

                                case enumTypeOfSensor.ArticBoomSensor:
                                    if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum))
                                    {
                                        sText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateTiltBucketText;
                                    }
                                    else
                                    {
                                        sText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateArticBoomText;
                                    }
                                    break;
                                // Pitch-roll-compass troubleshooting shows the full five-step
                                // sequence, with mode-specific steps 1 and 3.
                                case enumTypeOfSensor.PitchRollCompassSensor:
                                    switch (IllustrationDisplayedIs)
                                    {
                                        case enumIllustrationDisplayedIs.Illustration1:
                                            switch (mainMenuForm.gpsOrRegularModeEnum)
                                            {
                                                case GPS_Or_RegularMode.Wheelloader_GPS:
                                                case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_WheelLoaderStep1;
                                                    break;
                                                case GPS_Or_RegularMode.Dredger_GPS:
                                                case GPS_Or_RegularMode.Demo_GPS_Dredger:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep1;
                                                    break;
                                                case GPS_Or_RegularMode.HarvesterGPS:
                                                case GPS_Or_RegularMode.HarvesterGPSDemo:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep1;
                                                    break;
                                                case GPS_Or_RegularMode.Demo_Doser_GPS:
                                                case GPS_Or_RegularMode.Doser_GPS:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DoserStep1;
                                                    break;
                                                default:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step1Text;
                                                    break;

                                            }
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration2:
                                            sText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step2Text;
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration3:
                                            switch (mainMenuForm.gpsOrRegularModeEnum)
                                            {
                                                case GPS_Or_RegularMode.Wheelloader_GPS:
                                                case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_WheelLoaderStep3;
                                                    break;
                                                case GPS_Or_RegularMode.Dredger_GPS:
                                                case GPS_Or_RegularMode.Demo_GPS_Dredger:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep3;
                                                    break;
                                                case GPS_Or_RegularMode.HarvesterGPS:
                                                case GPS_Or_RegularMode.HarvesterGPSDemo:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep3;
                                                    break;
                                                case GPS_Or_RegularMode.Demo_Doser_GPS:
                                                case GPS_Or_RegularMode.Doser_GPS:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DoserStep3;
                                                    break;
                                                default:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step3Text;
                                                    break;
                                            }
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration4:
                                            sText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step4Text;
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration5:
                                            sText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step5Text;
                                            break;
                                    }
                                    break;
                                // Bucket calibration in troubleshooting uses the same
                                // straight-down instruction as a sensor mounted directly on the
                                // bucket.
                                case enumTypeOfSensor.BucketSensor_BucketCalibration:
                                    SetCalibrationInstrucionsDrillOrBucketStraightDown(out sText);
                                    break;

                            }//switch

                            break;//case enumClassCreatedBySensorCalibrationWindow.Constructor7_TroubleShootWizard:




                      

                        // The digging-warnings flow for a sensor not yet added shows the 3/3
                        // counter, like Constructor1a. Unlike that case, it also handles tilt
                        // bucket sensors and the rotation-axis variant.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor3_DiggingWarningsForm_SensorNotAdded:

                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
   new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
    Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
    Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            Graphics_ZalriViaForm.DrawString("3/3",
                               SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                               new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)),
                                (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

                            // The sensor type comes from newSensorWizard_TemporaryStore, as in the
                            // wizard flows. selectedTypeOfSensor is not consulted here.
                            switch (newSensorWizard_TemporaryStore.SensorType)
                            {
                                case enumTypeOfSensor.BoomSensor:
                                    
                                    if (DoesMachineHaveArticBoom() && !UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum))
                                    {
                                        sText = mainMenuForm.allTextStrings.Sensor_ArticBoomVertical;
                                    }
                                    else
                                    {
                                        sText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateBoomText;
                                    }
                                    break;
                                // The tilt handling matches the EnterSensorForm flow: the drill
                                // text for a drill bucket type, the tilt-bucket text otherwise.
                                case enumTypeOfSensor.TiltBucketSensor:
                                    if (typeOfBucketEnum == TypeOfBucketEnum.drill)
                                    {
                                        sText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateTiltDrillText;
                                    }
                                    else
                                    {
                                        sText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateTiltBucketText;
                                    }
                                    break;
                                // The out parameter guarantees that the rotation-axis helper
                                // assigns sText.
                                case enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection:
                                    SetCalibrationInstrucionsDrillOrTilt(out sText);
                                    break;
                                case enumTypeOfSensor.ArmSensor:
                                case enumTypeOfSensor.ArmLaserSensor:
                                    sText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateArmText;
                                    break;

                                case enumTypeOfSensor.BucketSensor:
                                    sText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateBucketText;
                                    break;
                                case enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket:
                                    SetCalibrationInstrucionsDrillOrBucketStraightDown(out sText);
                                    break;

                                // Roof-antenna dosers again get the tilt-bucket wording for the
                                // ArticBoom sensor.
                                case enumTypeOfSensor.ArticBoomSensor:
                                    if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum))
                                    {
                                        sText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateTiltBucketText;
                                    }
                                    else
                                    {
                                        sText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateArticBoomText;
                                    }
                                    break;
                                // The pitch-roll-compass selection is the same as in the other
                                // flows, so changes here need matching edits in each copy.
                                case enumTypeOfSensor.PitchRollCompassSensor:
                                    switch (IllustrationDisplayedIs)
                                    {
                                        case enumIllustrationDisplayedIs.Illustration1:
                                            switch (mainMenuForm.gpsOrRegularModeEnum)
                                            {
                                                case GPS_Or_RegularMode.Wheelloader_GPS:
                                                case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_WheelLoaderStep1;
                                                    break;
                                                case GPS_Or_RegularMode.Dredger_GPS:
                                                case GPS_Or_RegularMode.Demo_GPS_Dredger:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep1;
                                                    break;
                                                case GPS_Or_RegularMode.HarvesterGPS:
                                                case GPS_Or_RegularMode.HarvesterGPSDemo:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep1;
                                                    break;
                                                case GPS_Or_RegularMode.Demo_Doser_GPS:
                                                case GPS_Or_RegularMode.Doser_GPS:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DoserStep1;
                                                    break;
                                                default:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step1Text;
                                                    break;

                                            }
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration2:
                                            sText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step2Text;
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration3:
                                            switch (mainMenuForm.gpsOrRegularModeEnum)
                                            {
                                                case GPS_Or_RegularMode.Wheelloader_GPS:
                                                case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_WheelLoaderStep3;
                                                    break;
                                                case GPS_Or_RegularMode.Dredger_GPS:
                                                case GPS_Or_RegularMode.Demo_GPS_Dredger:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep3;
                                                    break;
                                                case GPS_Or_RegularMode.HarvesterGPS:
                                                case GPS_Or_RegularMode.HarvesterGPSDemo:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep3;
                                                    break;
                                                case GPS_Or_RegularMode.Demo_Doser_GPS:
                                                case GPS_Or_RegularMode.Doser_GPS:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DoserStep3;
                                                    break;
                                                default:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step3Text;
                                                    break;
                                            }
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration4:
                                            sText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step4Text;
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration5:
                                            sText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step5Text;
                                            break;
                                    }
                                    break;

                            }//switch

                            break;//enumClassCreatedBySensorCalibrationWindow.Constructor3_DiggingWarningsForm_SensorNotAdded


                        // Direct access from the digging-warnings form draws the header without a
                        // step counter. Besides the shared sensor cases, it also covers the
                        // pitch-roll variants and BucketSensor_BucketCalibration.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm:


                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
   new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
    Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
    Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            // The sensor type is read from
                            // newSensorWizard_TemporaryStore.SensorType, although this flow starts
                            // from the digging-warnings form.
                            switch (newSensorWizard_TemporaryStore.SensorType)
                            {
                                case enumTypeOfSensor.BoomSensor:
                                    

                                    if (DoesMachineHaveArticBoom() && !UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum))
                                    {
                                        sText = mainMenuForm.allTextStrings.Sensor_ArticBoomVertical;
                                    }
                                    else
                                    {
                                        sText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateBoomText;
                                    }
                                    
                                    break;
                                // Pitch-roll types follow the same preset-then-override pattern as
                                // in EnterSensorForm. The step 2 text is what remains for
                                // illustrations 4 and 5.
                                case enumTypeOfSensor.PitchRoll_FOR_CALIBRATION_USE_ONLY:
                                case enumTypeOfSensor.PitchRollSensor:
                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step2Text;

                                    switch (IllustrationDisplayedIs)
                                    {
                                        case enumIllustrationDisplayedIs.Illustration1:
                                            switch (mainMenuForm.gpsOrRegularModeEnum)
                                            {
                                                case GPS_Or_RegularMode.Wheelloader_GPS:
                                                case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_WheelLoaderStep1;
                                                    break;
                                                case GPS_Or_RegularMode.Dredger_GPS:
                                                case GPS_Or_RegularMode.Demo_GPS_Dredger:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep1;
                                                    break;
                                                case GPS_Or_RegularMode.HarvesterGPS:
                                                case GPS_Or_RegularMode.HarvesterGPSDemo:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep1;
                                                    break;
                                                case GPS_Or_RegularMode.Demo_Doser_GPS:
                                                case GPS_Or_RegularMode.Doser_GPS:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DoserStep1;
                                                    break;
                                                default:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step1Text;
                                                    break;

                                            }
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration2:
                                            sText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step2Text;
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration3:
                                            switch (mainMenuForm.gpsOrRegularModeEnum)
                                            {
                                                case GPS_Or_RegularMode.Wheelloader_GPS:
                                                case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_WheelLoaderStep3;
                                                    break;
                                                case GPS_Or_RegularMode.Dredger_GPS:
                                                case GPS_Or_RegularMode.Demo_GPS_Dredger:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep3;
                                                    break;
                                                case GPS_Or_RegularMode.HarvesterGPS:
                                                case GPS_Or_RegularMode.HarvesterGPSDemo:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep3;
                                                    break;
                                                case GPS_Or_RegularMode.Demo_Doser_GPS:
                                                case GPS_Or_RegularMode.Doser_GPS:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DoserStep3;
                                                    break;
                                                default:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step3Text;
                                                    break;
                                            }
                                            break;

                                    }
                                    break;
                                // The tilt sensor text follows typeOfBucketEnum, with the drill
                                // text only for a drill bucket type.
                                case enumTypeOfSensor.TiltBucketSensor:
                                    if (typeOfBucketEnum == TypeOfBucketEnum.drill)
                                    {
                                        sText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateTiltDrillText;
                                    }
                                    else
                                    {
                                        sText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateTiltBucketText;
                                    }
                                    break;
                                case enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection:
                                    SetCalibrationInstrucionsDrillOrTilt(out sText);
                                    break;
                                case enumTypeOfSensor.ArmSensor:
                                case enumTypeOfSensor.ArmLaserSensor:
                                    sText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateArmText;
                                    break;

                                case enumTypeOfSensor.BucketSensor:
                                    sText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateBucketText;
                                    break;
                                case enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket:
                                    SetCalibrationInstrucionsDrillOrBucketStraightDown(out sText);
                                    break;

                                case enumTypeOfSensor.ArticBoomSensor:
                                    if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum))
                                    {
                                        sText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateTiltBucketText;
                                    }
                                    else
                                    {
                                        sText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateArticBoomText;
                                    }
                                    break;
                                // Pitch-roll-compass handling is the same five-step selection used
                                // in the other flows.
                                case enumTypeOfSensor.PitchRollCompassSensor:
                                    switch (IllustrationDisplayedIs)
                                    {
                                        case enumIllustrationDisplayedIs.Illustration1:
                                            switch (mainMenuForm.gpsOrRegularModeEnum)
                                            {
                                                case GPS_Or_RegularMode.Wheelloader_GPS:
                                                case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_WheelLoaderStep1;
                                                    break;
                                                case GPS_Or_RegularMode.Dredger_GPS:
                                                case GPS_Or_RegularMode.Demo_GPS_Dredger:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep1;
                                                    break;
                                                case GPS_Or_RegularMode.HarvesterGPS:
                                                case GPS_Or_RegularMode.HarvesterGPSDemo:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep1;
                                                    break;
                                                case GPS_Or_RegularMode.Demo_Doser_GPS:
                                                case GPS_Or_RegularMode.Doser_GPS:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DoserStep1;
                                                    break;
                                                default:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step1Text;
                                                    break;

                                            }
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration2:
                                            sText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step2Text;
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration3:
                                            switch (mainMenuForm.gpsOrRegularModeEnum)
                                            {
                                                case GPS_Or_RegularMode.Wheelloader_GPS:
                                                case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_WheelLoaderStep3;
                                                    break;
                                                case GPS_Or_RegularMode.Dredger_GPS:
                                                case GPS_Or_RegularMode.Demo_GPS_Dredger:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep3;
                                                    break;
                                                case GPS_Or_RegularMode.HarvesterGPS:
                                                case GPS_Or_RegularMode.HarvesterGPSDemo:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep3;
                                                    break;
                                                case GPS_Or_RegularMode.Demo_Doser_GPS:
                                                case GPS_Or_RegularMode.Doser_GPS:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_DoserStep3;
                                                    break;
                                                default:
                                                    sText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step3Text;
                                                    break;
                                            }
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration4:
                                            sText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step4Text;
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration5:
                                            sText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step5Text;
                                            break;
                                    }
                                    break;
                                // BucketSensor_BucketCalibration also resolves to the
                                // straight-down instruction here.
                                case enumTypeOfSensor.BucketSensor_BucketCalibration:
                                    SetCalibrationInstrucionsDrillOrBucketStraightDown(out sText);
                                    break;

                            }//switch

                            break;//case enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm:


                        // In the bucket wizard's width step, the counter text depends on the
                        // bucket type and the sensor, so it is computed into line2 first. Here the
                        // counter is drawn before the header.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor51_NewBucketWizard_Step4_WidthForm:

                            // line2 starts out assigned so the DrawString below compiles even when
                            // BucketType matches none of the three cases. In that situation the
                            // start value is what gets drawn.
                            line2 = "";
                            switch (newBucketWizard_TemporaryStore.BucketType)
                            {
                                // A regular bucket shows 8/8 when
                                // mainMenuForm.ex.ReadTiltSensorIncluded() returns true, and 7/7
                                // otherwise, so the total in the counter follows that call's
                                // result.
                                case TypeOfBucketEnum.Regular:
                                    if (mainMenuForm.ex.ReadTiltSensorIncluded())
                                    {
                                        line2 = "8/8";
                                    }
                                    else
                                    {
                                        line2 = "7/7";
                                    }
                                    
                                    break;
                                // For a tilt bucket, the counter reads 10/10 only for the
                                // rotation-axis sensor and 7/10 for any other sensor. For example,
                                // a tilt bucket with selectedTypeOfSensor equal to
                                // BucketSensor_BucketCalibration shows 7/10.
                                case TypeOfBucketEnum.tilt:
                                    if (selectedTypeOfSensor == enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection)
                                    {
                                        line2 = "10/10";
                                    }
                                    else
                                    {
                                        line2 = "7/10";
                                    }
                                    break;
                                // The drill case repeats the tilt rule exactly: 10/10 for the
                                // rotation-axis sensor, 7/10 otherwise.
                                case TypeOfBucketEnum.drill:
                                    if (selectedTypeOfSensor == enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection)
                                    {
                                        line2 = "10/10";
                                    }
                                    else
                                    {
                                        line2 = "7/10";
                                    }
                                    break;

                            }//switch

                            // The counter is drawn at the same right-edge position as the fixed
                            // counters of the sensor wizard flows.
                            Graphics_ZalriViaForm.DrawString(line2,
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                 (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)),
                                 (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
   new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
    Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
    Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            // Only the two bucket calibration types and the rotation-axis type get
                            // instructions here. Any other selectedTypeOfSensor, including a plain
                            // TiltBucketSensor, leaves sText at its starting value.
                            if (selectedTypeOfSensor == enumTypeOfSensor.BucketSensor_BucketCalibration || selectedTypeOfSensor == enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket)
                            {
                                SetCalibrationInstrucionsDrillOrBucketStraightDown(out sText);
                            }
                            else if (selectedTypeOfSensor == enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection)
                            {
                                SetCalibrationInstrucionsDrillOrTilt(out sText);
                            }
                            break;

                        // The bucket wizard summary always shows 5/5, independent of bucket type,
                        // unlike the width step.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor52_NewBucketWizard_Summary:



                            Graphics_ZalriViaForm.DrawString("5/5",
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                 (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)),
                                 (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
   new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
    Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
    Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            // Same instruction rule as the width step: bucket types use the
                            // straight-down helper, and the rotation-axis type uses the
                            // drill-or-tilt helper.
                            if (selectedTypeOfSensor == enumTypeOfSensor.BucketSensor_BucketCalibration || selectedTypeOfSensor == enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket)
                            {
                                SetCalibrationInstrucionsDrillOrBucketStraightDown(out sText);
                            }
                            else if (selectedTypeOfSensor == enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection)
                            {
                                SetCalibrationInstrucionsDrillOrTilt(out sText);
                            }
                            break;

                        // The two digging-warning bucket flows use line3 but the same counter
                        // rules as the Constructor51 case. For the same inputs they show the same
                        // 8/8, 7/7, 10/10 or 7/10.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor522_NewBucketWizard_Summary_via_DiggingWarning:
                        case enumClassCreatedBySensorCalibrationWindow.Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning:

                            // The start value keeps line3 definitely assigned when BucketType
                            // matches no case.
                            line3 = "";
                            switch (newBucketWizard_TemporaryStore.BucketType)
                            {
                                case TypeOfBucketEnum.Regular:
                                    // A regular bucket again takes its total from
                                    // mainMenuForm.ex.ReadTiltSensorIncluded(): 8/8 when it
                                    // returns true, 7/7 otherwise.
                                    if (mainMenuForm.ex.ReadTiltSensorIncluded())
                                    {
                                        line3 = "8/8";
                                    }
                                    else
                                    {
                                        line3 = "7/7";
                                    }
                                    break;
                                case TypeOfBucketEnum.tilt:
                                    // Tilt and drill buckets show 10/10 only for the rotation-axis
                                    // sensor, matching the width step.
                                    if (selectedTypeOfSensor == enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection)
                                    {
                                        line3 = "10/10";
                                    }
                                    else
                                    {
                                        line3 = "7/10";
                                    }
                                    break;
                                case TypeOfBucketEnum.drill:
                                    if (selectedTypeOfSensor == enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection)
                                    {
                                        line3 = "10/10";
                                    }
                                    else
                                    {
                                        line3 = "7/10";
                                    }
                                    break;

                            }//switch

                            

                            // The counter is placed like the other step counters, at the right
                            // edge and with an unscaled top offset.
                            Graphics_ZalriViaForm.DrawString(line3,
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                 (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)),
                                 (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
   new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
    Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
    Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            // The instruction selection is identical to the other bucket flows.
                            // Any other sensor type keeps the starting sText.
                            if (selectedTypeOfSensor == enumTypeOfSensor.BucketSensor_BucketCalibration || selectedTypeOfSensor == enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket)
                            {
                                SetCalibrationInstrucionsDrillOrBucketStraightDown(out sText);
                            }
                            else if (selectedTypeOfSensor == enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection)
                            {
                                SetCalibrationInstrucionsDrillOrTilt(out sText);
                            }
                            break;//case enumClassCreatedBySensorCalibrationWindow.Constructor522_NewBucketWizard_Summary_via_DiggingWarning:
                                 //case enumClassCreatedBySensorCalibrationWindow.Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning:

                        case enumClassCreatedBySensorCalibrationWindow.Constructor53_EnterBucketForm://This is for AddBucket
                        // EnterBucketForm and AdjustableBucketSettingsForm share this body: a
                        // header, no counter, and the same bucket instruction rule as the bucket
                        // wizard flows.
                        case enumClassCreatedBySensorCalibrationWindow.AdjustableBucketSettingsForm:

                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
 Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
 Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (selectedTypeOfSensor == enumTypeOfSensor.BucketSensor_BucketCalibration || selectedTypeOfSensor == enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket)
                            {
                                SetCalibrationInstrucionsDrillOrBucketStraightDown(out sText);
                            }
                            else if (selectedTypeOfSensor == enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection)
                            {
                                SetCalibrationInstrucionsDrillOrTilt(out sText);
                            }
                            break;



                    }//switch(ClassCreatedBy)






                    // The instruction is laid out in a rectangle. Its left edge is
                    // TellWhatToDoLabelDistanceFromSide, and its top is FormTrackingLabelHeight +
                    // FormTrackingLabelDistanceFromTop +
                    // TellWhatToDoLabelDistanceFromFormTrackingLabel, for example 30 + 10 + 20 =
                    // 60 before scaling. The whole rectangle passes through AdjustToScreenSize.
                    // DrawString wraps the text inside it and clips lines that fall below
                    // EntireScreenLabelHeight.
                    Graphics_ZalriViaForm.DrawString(sText,
                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                       new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                       SizeAndLocationClass.AdjustToScreenSize(new RectangleF((float)mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, (float)(mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel), mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
                }//else

                // The picture box is invalidated only when the background was redrawn, and only
                // after all text is on the bitmap, so the queued repaint shows the finished frame.
                // Without a background repaint, no repaint is requested here, and the new text
                // appears only when the control is repainted for some other reason.
                if (bRepaintingBackground)
                {
                    // Invalidate only marks the control for repainting. The painting itself
                    // happens later, when the WinForms message loop processes the paint request.
                    PictureBox_ZalriViaForm.Invalidate();
                }
            }
            catch (Exception er)
            {
                // Exceptions are only written to the console: a line naming the method, then the
                // full exception text. The caller sees a normal return, anything drawn before the
                // failure stays on the bitmap, and the Invalidate step may have been skipped.
                Console.WriteLine("\nCalibrateForm.LabelSettings(): Exception.");
                Console.WriteLine(er.ToString());
            }
        }//void LabelSettings()

        
    }//class
}//namespace
