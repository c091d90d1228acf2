/*
 * Draws the text layer of the sensor calibration screen onto the form's off-screen bitmap. Every
 * string is chosen from the form's fields, not read from controls. LabelSettings can lay down a
 * scaled background first, then branches on bSensorDataLoggingComplete: the success path draws
 * only a mode label and a success message, and the other path draws a mode label, an optional step
 * counter and one instruction. The instruction comes from nested switches on the creating form,
 * the sensor type, the current illustration and the selected GNSS mode. Two helper methods supply
 * some instructions through out parameters, and the picture box is invalidated only after a
 * background repaint.
 */
using System;
using System.Drawing;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Sensor;
using ZalriVia;

namespace TorlaLin.Forms.Sensor.NewSensorWizard
{
    public partial class NewSensorWizard_Step4_CalibrateForm : ZalriViaForm
    {
        #region LabelSettings()
        /// <summary>
        /// Composes the whole screen onto Graphics_ZalriViaForm. It optionally lays down a fresh
        /// background, then draws the mode label near the top left and, for the creators that have
        /// one, the wizard step counter near the top right. Last comes either the instruction for
        /// the current sensor and illustration or, once logging is complete, the success message.
        /// The texts depend on ClassCreatedBy, the sensor type, IllustrationDisplayedIs and
        /// mainMenuForm.SelectedMode. Nothing in this method removes earlier text unless
        /// bRepaintingBackground is set. A caller that changes what is shown and wants the old text
        /// gone has to request a background repaint.
        /// </summary>
        void LabelSettings()
        {
            // Every drawing step sits inside this try, so an exception from any call is written to
            // the console by the catch at the end and then swallowed. Any text drawn before the
            // exception stays in the bitmap. The closing Invalidate is skipped in that case, so a
            // partial screen shows only when something else repaints the picture box.
            try
            {
                // The repaint flag is read twice: here, to rebuild the background before any text
                // is drawn, and again at the end, to queue a repaint of the picture box. A caller
                // that only adds text onto the existing image leaves the flag clear and avoids
                // both the clear and the repaint request.
                if (bRepaintingBackground)
                {
                    // Clearing first wipes every earlier label from the bitmap, so the previous
                    // instruction does not stay under the new one when the step or illustration
                    // changes. Any transparent pixels in the background image then show black
                    // rather than old text.
                    Graphics_ZalriViaForm.Clear(Color.Black);

                    // The destination rectangle is the whole off-screen bitmap and the source
                    // rectangle is the whole stored background, so the background is stretched to
                    // the bitmap's size in pixels. For example, an 800 by 600 background drawn
                    // onto a 1600 by 1200 bitmap makes each source pixel cover two pixels across
                    // and two down.
                    Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap,
                                                        new Rectangle(0,                                              //original window x pos at 0.  case 317449 - the graphics are now locked into the top left corner, the sizing should not affect them
                                                                      0,                                              //this line and the line above prevent graphics from strching towards the bottom and right corners.   
                                                                      Bitmap_ZalriViaForm.Width,                      //new window width defined - distance to scale towards right corner
                                                                      Bitmap_ZalriViaForm.Height),                    //new window height defined - distance to scale towards bottom corner 
                                                        new Rectangle(0,
                                                                      0,
                                                                      mainMenuForm.UnDisturbed_BackGroundBitmap.Width,
                                                                      mainMenuForm.UnDisturbed_BackGroundBitmap.Height),
                                                        GraphicsUnit.Pixel);
                }


                // Once logging is complete, no step counter and no per-sensor instruction is
                // drawn; only the mode label for the creator and the success message appear. This
                // branch never reads the sensor type, IllustrationDisplayedIs or either temporary
                // store.
                if (bSensorDataLoggingComplete)
                {
                    // Every listed creator draws the same mode label with the same font, brush and
                    // position, so this switch only decides whether a label is drawn at all. A
                    // creator with no case here, such as
                    // Constructor6_PrepareCompassVerificationForm, gets no mode label on the
                    // success screen. A new creator needs a case here as well as in the
                    // instruction switch below.
                    switch (ClassCreatedBy)
                    {
                        // For the path through the yes/no step, the label text comes from
                        // GetModeCurrentMachine, which is given the main menu form itself. The
                        // label is drawn with Font_Regular_10f passed through AdjustToScreenSize.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor1a_newSensorWizard_Step3a_CalibrateYesNoForm:
                            // The label's point is the form's Location plus the tracking-label
                            // offsets from graphicParameters, so it moves with the form. For
                            // example, a form at (100, 50) with offsets of 10 from the side and 5
                            // from the top draws the label at (110, 55) in bitmap coordinates.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, 
                                                                            Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop); 
                            break;

                        // The path through the existing-value step draws the same label. On the
                        // success screen it does not show the 4/4 counter that its instruction
                        // screen shows.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor1b_newSensorWizard_Step3b_CalibrationValueExistsForm:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                            Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop); 
                            break;

                        // The sensor entry form gets only the mode label here; this creator draws
                        // no step counter in either branch.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor2_EnterSensorForm:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, 
                                                                            Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop); 
                            break;

                        // The troubleshooting creator draws the label only when
                        // iTestNumberTroubleShoot is 1, 2, 3, 4 or 5. Any other value, such as 0
                        // or a negative number, matches no inner case and leaves the success
                        // screen without a mode label.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor7_TroubleShootWizard:
                            // All five test numbers draw the same text at the same place, so this
                            // inner switch only limits which test numbers get a label; it does not
                            // choose between different texts.
                            switch (iTestNumberTroubleShoot)
                            {
                                case 1:
                                    // Test 1 draws the same mode label as the wizard creators, at
                                    // the form-relative point used throughout this method.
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
                                case 5:
                                    // Test 5 is listed here, so on the success screen it gets a
                                    // label; the instruction branch below has no case for test 5.
                                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                            new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                                    Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop); 
                                    break;
                            } //switch (ItestNUmberTroubleShoot)
                            // This break leaves the outer creator switch; the breaks inside the
                            // inner switch only leave the test-number switch.
                            break;

                        // Both digging-warning creators draw the same label as the wizard
                        // creators. The two paths differ only on the instruction screen, where the
                        // sensor-not-added path also shows 3/3.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor3_DiggingWarningsForm_SensorNotAdded:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, 
                                                                            Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop); 
                            break;

                        // Direct access from the digging-warnings form draws the same label. Its
                        // instruction branch shows no counter either, so the success screen and
                        // the instruction screen match here apart from the text.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, 
                                                                            Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop); 
                            break;

                        // The bucket wizard's width step shares the label with the other creators
                        // on success. Its bucket-type step counter is drawn only in the
                        // instruction branch.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor51_NewBucketWizard_Step4_WidthForm:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                            Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;

                        // The bucket wizard summary also draws only the label here; its fixed 5/5
                        // counter appears only in the instruction branch.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor52_NewBucketWizard_Summary:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                            Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;

                        // These two digging-warning variants of the bucket wizard share one
                        // section through stacked case labels, so they always draw the same
                        // success screen unless the section is split.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor522_NewBucketWizard_Summary_via_DiggingWarning:
                        case enumClassCreatedBySensorCalibrationWindow.Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                            Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;

                        // The bucket entry form and the adjustable bucket settings form likewise
                        // share one section through stacked labels.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor53_EnterBucketForm:
                        case enumClassCreatedBySensorCalibrationWindow.AdjustableBucketSettingsForm:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                            Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                    }

                    // The success message is drawn after the label with Font_Regular_20f and the
                    // instruction colour, at the fixed point (20, 200). These coordinates are not
                    // passed through AdjustToScreenSize. Because they form a point and not a
                    // layout rectangle, the text is not wrapped to a width.
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.CalibrateSensor_CalibrationSuccessful,
                                                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), 
                                                                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                    20, 200);
                }

                else
                {
                    // displayText is read after the switch on every path, but several cases can
                    // leave it unassigned, so C#'s definite assignment rule needs this starting
                    // value. When no case sets text, for example for a creator not listed below,
                    // this starting value is what gets drawn.
                    string displayText = "";

                    // Cases 1a, 1b, 3 and 4 read the sensor type from
                    // newSensorWizard_TemporaryStore. Cases 2 and 7 and every bucket creator read
                    // selectedTypeOfSensor. The creators also list different sensor types, so a
                    // type one creator handles can leave the instruction unset under another.
                    switch (ClassCreatedBy)
                    {
                        // The path from the yes/no step shows 3/3 next to the mode label before it
                        // chooses the instruction.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor1a_newSensorWizard_Step3a_CalibrateYesNoForm:
                        #region case 1a
                            // Later DrawString calls paint over earlier ones wherever they
                            // overlap, so the mode label, the counter and the instruction are
                            // drawn in that order without clearing between them.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                            Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // The counter's x is measured back from the right edge of the screen
                            // resolution: the screen width minus the scaled sum of the counter's
                            // side distance and label width. With a width of 1024, a side distance
                            // of 20 and a label width of 60, and if AdjustToScreenSize returns 80
                            // unchanged, the counter starts at x = 944. The y is the top distance
                            // as stored, with no scaling.
                            Graphics_ZalriViaForm.DrawString("3/3",
                                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                        (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)),
                                                                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            #region DECIDE WHAT STEP OF THE CALIBRATION PROCESS WE ARE CURRENTLY ON.
                            // This creator's sensor list has no tilt bucket, tilt-axis or
                            // bucket-calibration case, so for those types the instruction keeps
                            // its starting value.
                            switch (newSensorWizard_TemporaryStore.SensorType)
                            {
                                case enumTypeOfSensor.BoomSensor:
                                    // A boom sensor gets the ArticBoom-vertical text only when
                                    // DoesMachineHaveArticBoom returns true and
                                    // IsDoserWithAntennaOnRoof returns false for the selected
                                    // mode. For example, a roof-antenna doser mode on a machine
                                    // that reports an ArticBoom falls to the else and shows the
                                    // plain boom instruction.
                                    if (DoesMachineHaveArticBoom() && !ZalriVia.UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode))  //not doser with tillt antenna
                                        displayText = mainMenuForm.allTextStrings.Sensor_ArticBoomVertical;
                                    else
                                        displayText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateBoomText;
                                    break;
                                // The arm sensor and the arm laser sensor share one instruction
                                // through stacked case labels.
                                case enumTypeOfSensor.ArmSensor:
                                case enumTypeOfSensor.ArmLaserSensor:
                                    displayText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateArmText;
                                    break;
                                // A plain bucket sensor has one fixed instruction. It is a
                                // different type from the bucket-mounted sensor below, which takes
                                // its text from a helper.
                                case enumTypeOfSensor.BucketSensor:
                                    displayText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateBucketText;
                                    break;
                                // For the bucket-mounted sensor the text comes from a helper.
                                // Because displayText is an out parameter, the helper must assign
                                // it before it returns normally, so this case always replaces the
                                // starting value unless the helper throws.
                                case enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket:
                                    SetCalibrationInstrucionsDrillOrBucketStraightDown(out displayText);
                                    break;
                                // The pitch, roll and compass sensor is calibrated over several
                                // illustrations, and the instruction follows
                                // IllustrationDisplayedIs. Illustrations 1 and 3 also depend on
                                // the selected mode, while illustrations 2, 4 and 5 use one text
                                // for every mode.
                                case enumTypeOfSensor.PitchRollCompassSensor:
                                    switch (IllustrationDisplayedIs)
                                    {
                                        case enumIllustrationDisplayedIs.Illustration1:
                                            // For illustration 1, the mode picks the text:
                                            // WheelLoader, Dredger and Doser modes each have their
                                            // own first-step string, and any other mode falls to
                                            // the general first-step text.
                                            switch (mainMenuForm.SelectedMode)
                                            {
                                                case GNSSMode.WheelLoader:
                                                case GNSSMode.DemoWheelLoader:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_WheelLoaderStep1;
                                                    break;
                                                case GNSSMode.Dredger:
                                                case GNSSMode.DemoDredger:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep1;
                                                    break;
                                                // Harvester and DemoHarvester reuse the dredger
                                                // first-step text.
                                                case GNSSMode.Harvester:
                                                case GNSSMode.DemoHarvester:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep1; //can change
                                                    break;
                                                // All eight doser modes, including the back-tool,
                                                // roof and roof-with-back-tool variants and their
                                                // demo forms, share one first-step text.
                                                case GNSSMode.DemoDoser:
                                                case GNSSMode.Doser:
                                                case GNSSMode.DoserWithAntennasOnBackTool:
                                                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                                                case GNSSMode.DoserWithAntennasOnRoof:
                                                case GNSSMode.DoserWithAntennasOnRoofDemo:
                                                case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                                                case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_DoserStep1;
                                                    break;
                                                // The default covers every mode not named above, so
                                                // a GNSSMode value added later gets the general
                                                // first-step text without a change to this switch.
                                                default:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step1Text;
                                                    break;
                                            }
                                            break;
                                        // Illustration 2 gives the same text in every mode.
                                        case enumIllustrationDisplayedIs.Illustration2:
                                            displayText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step2Text;
                                            break;
                                        // Illustration 3 repeats illustration 1's split by mode,
                                        // using the third-step strings. A harvester again borrows
                                        // the dredger text.
                                        case enumIllustrationDisplayedIs.Illustration3:
                                            switch (mainMenuForm.SelectedMode)
                                            {   
                                                case GNSSMode.WheelLoader:
                                                case GNSSMode.DemoWheelLoader:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_WheelLoaderStep3;
                                                    break;
                                                case GNSSMode.Harvester:
                                                case GNSSMode.DemoHarvester:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep3;
                                                    break;
                                                case GNSSMode.Dredger:
                                                case GNSSMode.DemoDredger:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep3;
                                                    break;
                                                case GNSSMode.DemoDoser:
                                                case GNSSMode.Doser:
                                                case GNSSMode.DoserWithAntennasOnBackTool:
                                                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                                                case GNSSMode.DoserWithAntennasOnRoof:
                                                case GNSSMode.DoserWithAntennasOnRoofDemo:
                                                case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                                                case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_DoserStep3;
                                                    break;
                                                default:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step3Text;
                                                    break;
                                            }
                                            break;
                                        // Illustrations 4 and 5 each have one text regardless of
                                        // mode. Any other illustration value leaves displayText
                                        // unchanged.
                                        case enumIllustrationDisplayedIs.Illustration4:
                                            displayText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step4Text;
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration5:
                                            displayText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step5Text;
                                            break;
                                    }
                                    break; 
                                // An ArticBoom sensor shows the tilt-bucket instruction when
                                // IsDoserWithAntennaOnRoof returns true for SelectedMode, and the
                                // ArticBoom instruction otherwise. The choice follows whichever
                                // mode is currently selected on the main menu form.
                                case enumTypeOfSensor.ArticBoomSensor:
                                    if (ZalriVia.UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode))
                                        displayText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateTiltBucketText;
                                    else                               
                                        displayText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateArticBoomText;
                                    break;
                            }
                            #endregion DECIDE WHAT STEP OF THE CALIBRATION PROCESS WE ARE CURRENTLY ON.
                            // This break ends case 1a. C# does not let a non-empty section fall
                            // through into the next, so every section below ends with its own
                            // break.
                            break;
                        #endregion
                        
                        // The path from the existing-value step shows 4/4. Its instruction choice
                        // matches case 1a sensor for sensor.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor1b_newSensorWizard_Step3b_CalibrationValueExistsForm:
                        #region case 1b
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                            Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // Only the counter string differs from case 1a; the position uses the
                            // same right-edge formula.
                            Graphics_ZalriViaForm.DrawString("4/4",
                                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                        (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), 
                                                                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            #region DECIDE WHAT STEP OF THE CALIBRATION PROCESS WE ARE CURRENTLY ON.
                            // As in 1a, the sensor type comes from the wizard's temporary store,
                            // and tilt and bucket-calibration types are not listed.
                            switch (newSensorWizard_TemporaryStore.SensorType)
                            {
                                case enumTypeOfSensor.BoomSensor:
                                    // The same ArticBoom and roof-antenna test as case 1a decides
                                    // between the vertical text and the plain boom text.
                                    if (DoesMachineHaveArticBoom() && !ZalriVia.UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode))
                                        displayText = mainMenuForm.allTextStrings.Sensor_ArticBoomVertical;
                                    else
                                        displayText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateBoomText; 
                                    break;
                                case enumTypeOfSensor.ArmSensor:
                                case enumTypeOfSensor.ArmLaserSensor:
                                    displayText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateArmText; 
                                    break;
                                case enumTypeOfSensor.BucketSensor:
                                    displayText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateBucketText;
                                    break;
                                // The bucket-mounted sensor uses the same straight-down helper as
                                // in 1a.
                                case enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket:
                                    SetCalibrationInstrucionsDrillOrBucketStraightDown(out displayText);
                                    break;
                                // Pitch-roll-compass texts follow the same illustration and mode
                                // rules as case 1a.
                                case enumTypeOfSensor.PitchRollCompassSensor:
                                    switch (IllustrationDisplayedIs)
                                    {
                                        case enumIllustrationDisplayedIs.Illustration1:
                                            switch (mainMenuForm.SelectedMode)
                                            {
                                                case GNSSMode.WheelLoader:
                                                case GNSSMode.DemoWheelLoader:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_WheelLoaderStep1;
                                                    break;
                                                case GNSSMode.Dredger:
                                                case GNSSMode.DemoDredger:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep1;
                                                    break;
                                                // Harvester modes reuse the dredger first-step text
                                                // here too.
                                                case GNSSMode.Harvester:
                                                case GNSSMode.DemoHarvester:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep1; //can change
                                                    break;
                                                case GNSSMode.DemoDoser:
                                                case GNSSMode.Doser:
                                                case GNSSMode.DoserWithAntennasOnBackTool:
                                                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                                                case GNSSMode.DoserWithAntennasOnRoof:
                                                case GNSSMode.DoserWithAntennasOnRoofDemo:
                                                case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                                                case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_DoserStep1;
                                                    break;
                                                default:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step1Text;
                                                    break;
                                            }
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration2:
                                            displayText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step2Text;
                                            break;
                                        // For illustration 3, wheel loader, dredger, harvester and
                                        // doser modes choose between three third-step strings, and
                                        // any other mode gets the general third-step text.
                                        case enumIllustrationDisplayedIs.Illustration3:
                                            switch (mainMenuForm.SelectedMode)
                                            {
                                                case GNSSMode.WheelLoader:
                                                case GNSSMode.DemoWheelLoader:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_WheelLoaderStep3;
                                                    break;
                                                case GNSSMode.Dredger:
                                                case GNSSMode.DemoDredger:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep3;
                                                    break;
                                                case GNSSMode.Harvester:
                                                case GNSSMode.DemoHarvester:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep3;
                                                    break;
                                                case GNSSMode.DemoDoser:
                                                case GNSSMode.Doser:
                                                case GNSSMode.DoserWithAntennasOnBackTool:
                                                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                                                case GNSSMode.DoserWithAntennasOnRoof:
                                                case GNSSMode.DoserWithAntennasOnRoofDemo:
                                                case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                                                case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_DoserStep3;
                                                    break;
                                                default:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step3Text;
                                                    break;
                                            }
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration4:
                                            displayText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step4Text;
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration5:
                                            displayText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step5Text;
                                            break;
                                    }
                                    break;
                                // The tilt-bucket text in roof-antenna doser modes applies to this
                                // creator as well.
                                case enumTypeOfSensor.ArticBoomSensor:
                                    if (ZalriVia.UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode))
                                        displayText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateTiltBucketText;
                                    else
                                        displayText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateArticBoomText;
                                    break;
                            }
                            #endregion DECIDE WHAT STEP OF THE CALIBRATION PROCESS WE ARE CURRENTLY ON.
                            break;
                        #endregion
                        
                        // The sensor entry form draws the mode label but no counter and reads
                        // selectedTypeOfSensor. Its sensor list is the widest in this method: it
                        // adds tilt bucket, tilt axis, compass-only and pitch-roll types to those
                        // in case 1a.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor2_EnterSensorForm:
                        #region case2
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                            Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            #region DECIDE WHAT STEP OF THE CALIBRATION PROCESS WE ARE CURRENTLY ON.
                            switch (selectedTypeOfSensor)
                            {
                                case enumTypeOfSensor.BoomSensor:
                                    // Same ArticBoom test as the wizard cases, applied to
                                    // selectedTypeOfSensor.
                                    if (DoesMachineHaveArticBoom() && !ZalriVia.UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode))
                                        displayText = mainMenuForm.allTextStrings.Sensor_ArticBoomVertical;
                                    else
                                        displayText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateBoomText;
                                    break;
                                // A tilt bucket sensor shows the drill text when typeOfBucketEnum
                                // is drill and the tilt-bucket text for every other bucket type,
                                // Regular included.
                                case enumTypeOfSensor.TiltBucketSensor:
                                    if (typeOfBucketEnum == TypeOfBucketEnum.drill)
                                        displayText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateTiltDrillText;
                                    else
                                        displayText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateTiltBucketText;
                                    break;
                                // Calibrating the tilt rotation axis direction uses the second
                                // helper, which also returns its text through an out parameter and
                                // so always assigns displayText when it returns.
                                case enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection:
                                    SetCalibrationInstrucionsDrillOrTilt(out displayText);
                                    break;
                                case enumTypeOfSensor.ArmSensor:
                                case enumTypeOfSensor.ArmLaserSensor:
                                    displayText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateArmText;
                                    break;
                                case enumTypeOfSensor.BucketSensor:
                                    displayText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateBucketText;
                                    break;
                                // The bucket-mounted sensor shares the straight-down helper with
                                // the other creators, so its text is the same wherever it is
                                // calibrated.
                                case enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket:
                                    SetCalibrationInstrucionsDrillOrBucketStraightDown(out displayText);
                                    break;
                                // ArticBoom sits before the pitch-roll-compass case here. The
                                // order of cases in a C# switch does not change which case runs.
                                case enumTypeOfSensor.ArticBoomSensor:
                                    if (ZalriVia.UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode))
                                        displayText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateTiltBucketText;
                                    else
                                        displayText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateArticBoomText;
                                    break;
                                // Pitch-roll-compass handling here is the same as in the wizard
                                // creators.
                                case enumTypeOfSensor.PitchRollCompassSensor:
                                    switch (IllustrationDisplayedIs)
                                    {
                                        case enumIllustrationDisplayedIs.Illustration1:
                                            switch (mainMenuForm.SelectedMode)
                                            {
                                                case GNSSMode.WheelLoader:
                                                case GNSSMode.DemoWheelLoader:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_WheelLoaderStep1;
                                                    break;
                                                case GNSSMode.Dredger:
                                                case GNSSMode.DemoDredger:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep1;
                                                    break;
                                                case GNSSMode.Harvester:
                                                case GNSSMode.DemoHarvester:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep1; //can change
                                                    break;
                                                case GNSSMode.DemoDoser:
                                                case GNSSMode.Doser:
                                                case GNSSMode.DoserWithAntennasOnBackTool:
                                                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                                                case GNSSMode.DoserWithAntennasOnRoof:
                                                case GNSSMode.DoserWithAntennasOnRoofDemo:
                                                case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                                                case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_DoserStep1;
                                                    break;
                                                default:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step1Text;
                                                    break;
                                            }
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration2:
                                            displayText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step2Text;
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration3:
                                            switch (mainMenuForm.SelectedMode)
                                            {
                                                case GNSSMode.WheelLoader:
                                                case GNSSMode.DemoWheelLoader:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_WheelLoaderStep3;
                                                    break;
                                                case GNSSMode.Dredger:
                                                case GNSSMode.DemoDredger:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep3;
                                                    break;
                                                case GNSSMode.Harvester:
                                                case GNSSMode.DemoHarvester:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep3;
                                                    break;
                                                case GNSSMode.DemoDoser:
                                                case GNSSMode.Doser:
                                                case GNSSMode.DoserWithAntennasOnBackTool:
                                                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                                                case GNSSMode.DoserWithAntennasOnRoof:
                                                case GNSSMode.DoserWithAntennasOnRoofDemo:
                                                case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                                                case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_DoserStep3;
                                                    break;
                                                default:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step3Text;
                                                    break;
                                            }
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration4:
                                            displayText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step4Text;
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration5:
                                            displayText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step5Text;
                                            break;
                                    }
                                    break;
                                // The compass-only type has its own texts: illustration 1 gets the
                                // first-step text, illustrations 2, 3 and 4 share the 2-3-4 text,
                                // and illustration 5 gets the fifth-step text. None of them
                                // depends on the selected mode.
                                case enumTypeOfSensor.Compass_FOR_CALIBRATION_USE_ONLY:
                                     switch (IllustrationDisplayedIs)
                                        {
                                            case enumIllustrationDisplayedIs.Illustration1:
                                                displayText = mainMenuForm.allTextStrings.CalibrateSensor_Compass_Step1Text;
                                                break;
                                            case enumIllustrationDisplayedIs.Illustration2:
                                                displayText = mainMenuForm.allTextStrings.CalibrateSensor_Compass_Step234Text;
                                                break;
                                            case enumIllustrationDisplayedIs.Illustration3:
                                                displayText = mainMenuForm.allTextStrings.CalibrateSensor_Compass_Step234Text;
                                                break;
                                            case enumIllustrationDisplayedIs.Illustration4:
                                                displayText = mainMenuForm.allTextStrings.CalibrateSensor_Compass_Step234Text;
                                                break;
                                            case enumIllustrationDisplayedIs.Illustration5:
                                                displayText = mainMenuForm.allTextStrings.CalibrateSensor_Compass_Step5Text;
                                                break;
                                        }
                                     break; 
                                // The two pitch-roll types share a section. displayText is set to
                                // the second-step text first, then overwritten for illustrations
                                // 1, 2 and 3. The inner switch has no case for 4 or 5, so those
                                // illustrations keep the preset text. For example, a pitch-roll
                                // sensor on illustration 4 shows the same text as on illustration
                                // 2.
                                case enumTypeOfSensor.PitchRoll_FOR_CALIBRATION_USE_ONLY:
                                case enumTypeOfSensor.PitchRollSensor:
                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step2Text;
                                     switch (IllustrationDisplayedIs)
                                        {
                                            case enumIllustrationDisplayedIs.Illustration1:
                                                // Illustration 1 uses the same mode split as the
                                                // pitch-roll-compass sensor, so both types show the
                                                // same first-step text in a given mode.
                                                switch (mainMenuForm.SelectedMode)
                                                {
                                                    case GNSSMode.WheelLoader:
                                                    case GNSSMode.DemoWheelLoader:
                                                        displayText = mainMenuForm.allTextStrings.CalibrateSensor_WheelLoaderStep1;
                                                        break;
                                                    case GNSSMode.Dredger:
                                                    case GNSSMode.DemoDredger:
                                                        displayText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep1;
                                                        break;
                                                    case GNSSMode.Harvester:
                                                    case GNSSMode.DemoHarvester:
                                                        displayText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep1; //can change
                                                        break;
                                                    case GNSSMode.DemoDoser:
                                                    case GNSSMode.Doser:
                                                    case GNSSMode.DoserWithAntennasOnBackTool:
                                                    case GNSSMode.DoserWithAntennasOnBackToolDemo:
                                                    case GNSSMode.DoserWithAntennasOnRoof:
                                                    case GNSSMode.DoserWithAntennasOnRoofDemo:
                                                    case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                                                    case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                                        displayText = mainMenuForm.allTextStrings.CalibrateSensor_DoserStep1;
                                                        break;
                                                    default:
                                                        displayText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step1Text;
                                                        break;
                                                }
                                                break;
                                            case enumIllustrationDisplayedIs.Illustration2:
                                                displayText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step2Text;
                                                break;
                                            case enumIllustrationDisplayedIs.Illustration3:
                                               // Illustration 3 also follows the pitch-roll-compass
                                               // mode split and gives the third-step strings.
                                               switch (mainMenuForm.SelectedMode)
                                               {
                                                   case GNSSMode.WheelLoader:
                                                   case GNSSMode.DemoWheelLoader:
                                                       displayText = mainMenuForm.allTextStrings.CalibrateSensor_WheelLoaderStep3;
                                                       break;
                                                   case GNSSMode.Dredger:
                                                   case GNSSMode.DemoDredger:
                                                       displayText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep3;
                                                       break;
                                                   case GNSSMode.Harvester:
                                                   case GNSSMode.DemoHarvester:
                                                       displayText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep3;
                                                       break;
                                                   case GNSSMode.DemoDoser:
                                                   case GNSSMode.Doser:
                                                   case GNSSMode.DoserWithAntennasOnBackTool:
                                                   case GNSSMode.DoserWithAntennasOnBackToolDemo:
                                                   case GNSSMode.DoserWithAntennasOnRoof:
                                                   case GNSSMode.DoserWithAntennasOnRoofDemo:
                                                   case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                                                   case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                                       displayText = mainMenuForm.allTextStrings.CalibrateSensor_DoserStep3;
                                                        break;
                                                   default:
                                                       displayText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step3Text;
                                                       break;
                                               }
                                               break;
                                        }
                                     break;
                            }
                            #endregion DECIDE WHAT STEP OF THE CALIBRATION PROCESS WE ARE CURRENTLY ON.
                            break;
                        #endregion
                        
                        // The compass verification creator draws a fixed English string where the
                        // mode label usually goes, so this text does not come from allTextStrings.
                        // It shows no counter and does not look at any sensor type.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor6_PrepareCompassVerificationForm:
                        #region case 6
                            Graphics_ZalriViaForm.DrawString("Compass performance test",
                                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                            Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // Illustrations 1 to 4 all show the shared 2-3-4 compass text and
                            // illustration 5 shows the fifth-step text. Unlike the compass-only
                            // type in case 2, illustration 1 here does not get the first-step
                            // text.
                            switch (IllustrationDisplayedIs)
                            {
                                case enumIllustrationDisplayedIs.Illustration1:
                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_Compass_Step234Text;
                                    break;
                                case enumIllustrationDisplayedIs.Illustration2:
                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_Compass_Step234Text;
                                    break;
                                case enumIllustrationDisplayedIs.Illustration3:
                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_Compass_Step234Text;
                                    break;
                                case enumIllustrationDisplayedIs.Illustration4:
                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_Compass_Step234Text;
                                    break;
                                case enumIllustrationDisplayedIs.Illustration5:
                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_Compass_Step5Text;
                                    break;
                            }
                            break;
                        #endregion case 6

                            // On the instruction screen, the troubleshooting creator draws the
                            // mode label only for test numbers 1 to 4. Test number 5 draws one
                            // only on the success screen, and any other value draws none.
                            case enumClassCreatedBySensorCalibrationWindow.Constructor7_TroubleShootWizard:
                            #region case7
                            // All four cases draw the same label, so this switch only limits which
                            // test numbers show one.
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
                                    // Test 2 draws the same text at the same form-relative point;
                                    // only the source indentation differs.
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
                            } //switch (ItestNUmberTroubleShoot)


                            #region DECIDE WHAT STEP OF THE CALIBRATION PROCESS WE ARE CURRENTLY ON.
                            // Troubleshooting reads selectedTypeOfSensor and covers case 2's
                            // sensors except the compass-only and pitch-roll types. It adds the
                            // bucket-calibration type, which shares the straight-down helper with
                            // the bucket-mounted sensor.
                            switch (selectedTypeOfSensor)
                            {
                                case enumTypeOfSensor.BoomSensor:
                                    if (DoesMachineHaveArticBoom() && !ZalriVia.UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode))
                                        displayText = mainMenuForm.allTextStrings.Sensor_ArticBoomVertical;
                                    else
                                        displayText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateBoomText; 
                                    break;
                                case enumTypeOfSensor.TiltBucketSensor:
                                    // A drill bucket gets the tilt-drill text; any other bucket
                                    // type gets the tilt-bucket text.
                                    if (typeOfBucketEnum == TypeOfBucketEnum.drill)
                                        displayText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateTiltDrillText;
                                    else
                                        displayText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateTiltBucketText;
                                    break;
                                // The tilt-axis direction text comes from the second helper, as in
                                // case 2.
                                case enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection:
                                    SetCalibrationInstrucionsDrillOrTilt(out displayText);
                                    break;
                                case enumTypeOfSensor.ArmSensor:
                                case enumTypeOfSensor.ArmLaserSensor:
                                    displayText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateArmText;
                                    break;
                                case enumTypeOfSensor.BucketSensor:
                                    displayText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateBucketText;
                                    break;
                                case enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket:
                                    SetCalibrationInstrucionsDrillOrBucketStraightDown(out displayText);
                                    break;
                                // Pitch-roll-compass texts in troubleshooting follow the same
                                // illustration and mode rules as the wizard.
                                case enumTypeOfSensor.PitchRollCompassSensor:
                                    switch (IllustrationDisplayedIs)
                                    {
                                        case enumIllustrationDisplayedIs.Illustration1:
                                            switch (mainMenuForm.SelectedMode)
                                            {
                                                case GNSSMode.WheelLoader:
                                                case GNSSMode.DemoWheelLoader:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_WheelLoaderStep1;
                                                    break;
                                                case GNSSMode.Dredger:
                                                case GNSSMode.DemoDredger:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep1;
                                                    break;
                                                case GNSSMode.Harvester:
                                                case GNSSMode.DemoHarvester:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep1; //can change
                                                    break;
                                                case GNSSMode.DemoDoser:
                                                case GNSSMode.Doser:
                                                case GNSSMode.DoserWithAntennasOnBackTool:
                                                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                                                case GNSSMode.DoserWithAntennasOnRoof:
                                                case GNSSMode.DoserWithAntennasOnRoofDemo:
                                                case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                                                case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_DoserStep1;
                                                    break;
                                                default:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step1Text;
                                                    break;
                                            }
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration2:
                                            displayText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step2Text;
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration3:
                                            switch (mainMenuForm.SelectedMode)
                                            {
                                                case GNSSMode.WheelLoader:
                                                case GNSSMode.DemoWheelLoader:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_WheelLoaderStep3;
                                                    break;
                                                case GNSSMode.Dredger:
                                                case GNSSMode.DemoDredger:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep3;
                                                    break;
                                                case GNSSMode.Harvester:
                                                case GNSSMode.DemoHarvester:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep3;
                                                    break;
                                                case GNSSMode.DemoDoser:
                                                case GNSSMode.Doser:
                                                case GNSSMode.DoserWithAntennasOnBackTool:
                                                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                                                case GNSSMode.DoserWithAntennasOnRoof:
                                                case GNSSMode.DoserWithAntennasOnRoofDemo:
                                                case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                                                case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_DoserStep3;
                                                    break;
                                                default:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step3Text;
                                                    break;
                                            }
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration4:
                                            displayText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step4Text;
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration5:
                                            displayText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step5Text;
                                            break;
                                    }
                                    break; 
                                case enumTypeOfSensor.ArticBoomSensor:
                                    if (ZalriVia.UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode))
                                        displayText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateTiltBucketText; 
                                    else
                                        displayText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateArticBoomText; 
                                    break;

                                // The bucket-calibration type calls the same helper as the
                                // bucket-mounted sensor, so both show that helper's text.
                                case enumTypeOfSensor.BucketSensor_BucketCalibration:
                                    SetCalibrationInstrucionsDrillOrBucketStraightDown(out displayText);
                                    break;
                            }
                            #endregion DECIDE WHAT STEP OF THE CALIBRATION PROCESS WE ARE CURRENTLY ON.
                            break;
                        #endregion
                        
                        // The digging-warnings path for a sensor not yet added shows 3/3 like case
                        // 1a and reads the wizard's temporary store. It adds tilt bucket and
                        // tilt-axis cases to 1a's list.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor3_DiggingWarningsForm_SensorNotAdded:
                        #region case 3
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                            Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // This is the same right-edge counter as case 1a, with the same 3/3
                            // text.
                            Graphics_ZalriViaForm.DrawString("3/3",
                                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                     new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                        (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)),
                                                                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            #region DECIDE WHAT STEP OF THE CALIBRATION PROCESS WE ARE CURRENTLY ON.
                            // The sensor type comes from newSensorWizard_TemporaryStore, so a type
                            // set only in selectedTypeOfSensor has no effect here.
                            switch (newSensorWizard_TemporaryStore.SensorType)
                            {
                                case enumTypeOfSensor.BoomSensor:
                                    if (DoesMachineHaveArticBoom() && !ZalriVia.UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode))
                                        displayText = mainMenuForm.allTextStrings.Sensor_ArticBoomVertical;
                                    else
                                        displayText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateBoomText;
                                    break;
                                case enumTypeOfSensor.TiltBucketSensor:
                                    // The drill check reads typeOfBucketEnum, not the wizard
                                    // store, so the bucket setting decides between the drill and
                                    // bucket tilt texts.
                                    if (typeOfBucketEnum == TypeOfBucketEnum.drill)
                                        displayText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateTiltDrillText;
                                    else
                                        displayText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateTiltBucketText;
                                    break;
                                // The tilt-axis direction again uses the second helper.
                                case enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection:
                                    SetCalibrationInstrucionsDrillOrTilt(out displayText);
                                    break;
                                case enumTypeOfSensor.ArmSensor:
                                case enumTypeOfSensor.ArmLaserSensor:
                                    displayText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateArmText;
                                    break;
                                case enumTypeOfSensor.BucketSensor:
                                    displayText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateBucketText;
                                    break;
                                // The bucket-mounted sensor uses the straight-down helper.
                                case enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket:
                                    SetCalibrationInstrucionsDrillOrBucketStraightDown(out displayText);
                                    break;
                                // Pitch-roll-compass texts match those of the other creators.
                                case enumTypeOfSensor.PitchRollCompassSensor:
                                    switch (IllustrationDisplayedIs)
                                    {
                                        case enumIllustrationDisplayedIs.Illustration1:
                                            switch (mainMenuForm.SelectedMode)
                                            {
                                                case GNSSMode.WheelLoader:
                                                case GNSSMode.DemoWheelLoader:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_WheelLoaderStep1;
                                                    break;
                                                case GNSSMode.Dredger:
                                                case GNSSMode.DemoDredger:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep1;
                                                    break;
                                                case GNSSMode.Harvester:
                                                case GNSSMode.DemoHarvester:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep1; //can change
                                                    break;
                                                case GNSSMode.DemoDoser:
                                                case GNSSMode.Doser:
                                                case GNSSMode.DoserWithAntennasOnBackTool:
                                                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                                                case GNSSMode.DoserWithAntennasOnRoof:
                                                case GNSSMode.DoserWithAntennasOnRoofDemo:
                                                case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                                                case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_DoserStep1;
                                                    break;
                                                default:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step1Text;
                                                    break;
                                            }
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration2:
                                            displayText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step2Text;
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration3:
                                            switch (mainMenuForm.SelectedMode)
                                            {
                                                case GNSSMode.WheelLoader:
                                                case GNSSMode.DemoWheelLoader:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_WheelLoaderStep3;
                                                    break;
                                                case GNSSMode.Dredger:
                                                case GNSSMode.DemoDredger:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep3;
                                                    break;
                                                case GNSSMode.Harvester:
                                                case GNSSMode.DemoHarvester:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep3;
                                                    break;
                                                case GNSSMode.DemoDoser:
                                                case GNSSMode.Doser:
                                                case GNSSMode.DoserWithAntennasOnBackTool:
                                                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                                                case GNSSMode.DoserWithAntennasOnRoof:
                                                case GNSSMode.DoserWithAntennasOnRoofDemo:
                                                case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                                                case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_DoserStep3;
                                                    break;
                                                default:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step3Text;
                                                    break;
                                            }
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration4:
                                            displayText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step4Text;
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration5:
                                            displayText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step5Text;
                                            break;
                                    }
                                    break; 
                                // The roof-antenna test swaps in the tilt-bucket text for an
                                // ArticBoom sensor here as well.
                                case enumTypeOfSensor.ArticBoomSensor:
                                    if (ZalriVia.UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode))
                                        displayText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateTiltBucketText;
                                    else
                                        displayText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateArticBoomText;
                                    break;
                            }
                            #endregion DECIDE WHAT STEP OF THE CALIBRATION PROCESS WE ARE CURRENTLY ON.
                            break;
                            #endregion

                        // Direct access from the digging-warnings form draws only the mode label,
                        // with no counter, and reads the wizard's temporary store. Its list
                        // combines case 2's pitch-roll handling with case 7's bucket-calibration
                        // case but has no compass-only case.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm:
                            #region case 4
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                            new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                                    Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            #region DECIDE WHAT STEP OF THE CALIBRATION PROCESS WE ARE CURRENTLY ON.
                            // This creator is the only one that reads the wizard's temporary store
                            // and still handles pitch-roll and bucket-calibration types.
                            switch (newSensorWizard_TemporaryStore.SensorType)                           
                            {
                                case enumTypeOfSensor.BoomSensor:
                                    if (DoesMachineHaveArticBoom() && !ZalriVia.UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode))
                                        displayText = mainMenuForm.allTextStrings.Sensor_ArticBoomVertical;
                                    else
                                        displayText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateBoomText; 
                                    break;
                                // The pitch-roll types preset the second-step text and override it
                                // only for illustrations 1 to 3, so illustrations 4 and 5 keep the
                                // second-step text, as in case 2.
                                case enumTypeOfSensor.PitchRollSensor:
                                case enumTypeOfSensor.PitchRoll_FOR_CALIBRATION_USE_ONLY:
                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step2Text;
                                     switch (IllustrationDisplayedIs)
                                        {
                                            case enumIllustrationDisplayedIs.Illustration1:
                                                // Illustration 1 uses the wheel loader, dredger,
                                                // harvester and doser split, with the general
                                                // first-step text as default.
                                                switch (mainMenuForm.SelectedMode)
                                                {
                                                    case GNSSMode.WheelLoader:
                                                    case GNSSMode.DemoWheelLoader:
                                                        displayText = mainMenuForm.allTextStrings.CalibrateSensor_WheelLoaderStep1;
                                                        break;
                                                    case GNSSMode.Dredger:
                                                    case GNSSMode.DemoDredger:
                                                        displayText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep1;
                                                        break;
                                                    case GNSSMode.Harvester:
                                                    case GNSSMode.DemoHarvester:
                                                         displayText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep1; //can change
                                                        break;
                                                    case GNSSMode.DemoDoser:
                                                    case GNSSMode.Doser:
                                                    case GNSSMode.DoserWithAntennasOnBackTool:
                                                    case GNSSMode.DoserWithAntennasOnBackToolDemo:
                                                    case GNSSMode.DoserWithAntennasOnRoof:
                                                    case GNSSMode.DoserWithAntennasOnRoofDemo:
                                                    case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                                                    case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                                        displayText = mainMenuForm.allTextStrings.CalibrateSensor_DoserStep1;
                                                        break;
                                                    default:
                                                        displayText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step1Text;
                                                        break;
                                                }
                                                break;
                                            case enumIllustrationDisplayedIs.Illustration2:
                                                displayText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step2Text;
                                                break;
                                            case enumIllustrationDisplayedIs.Illustration3:
                                                // Illustration 3 gives the third-step strings by
                                                // mode, with harvesters borrowing the dredger text.
                                                switch (mainMenuForm.SelectedMode)
                                                {
                                                    case GNSSMode.WheelLoader:
                                                    case GNSSMode.DemoWheelLoader:
                                                        displayText = mainMenuForm.allTextStrings.CalibrateSensor_WheelLoaderStep3;
                                                        break;
                                                    case GNSSMode.Dredger:
                                                    case GNSSMode.DemoDredger:
                                                        displayText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep3;
                                                        break;
                                                    case GNSSMode.Harvester:
                                                    case GNSSMode.DemoHarvester:
                                                         displayText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep3;
                                                        break;
                                                    case GNSSMode.DemoDoser:
                                                    case GNSSMode.Doser:
                                                    case GNSSMode.DoserWithAntennasOnBackTool:
                                                    case GNSSMode.DoserWithAntennasOnBackToolDemo:
                                                    case GNSSMode.DoserWithAntennasOnRoof:
                                                    case GNSSMode.DoserWithAntennasOnRoofDemo:
                                                    case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                                                    case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                                         displayText = mainMenuForm.allTextStrings.CalibrateSensor_DoserStep3;
                                                        break;
                                                    default:
                                                        displayText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step3Text;
                                                        break;
                                                }
                                                break;
                                        }
                                     break;
                                
                                // The tilt bucket rule matches cases 2, 3 and 7: drill buckets get
                                // the drill text, every other type the bucket text.
                                case enumTypeOfSensor.TiltBucketSensor:
                                    if (typeOfBucketEnum == TypeOfBucketEnum.drill)
                                        displayText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateTiltDrillText;
                                    else
                                        displayText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateTiltBucketText;
                                    break;
                                // The tilt-axis direction uses the second helper.
                                case enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection:
                                    SetCalibrationInstrucionsDrillOrTilt(out displayText);
                                    break;
                                case enumTypeOfSensor.ArmSensor:
                                case enumTypeOfSensor.ArmLaserSensor:
                                    displayText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateArmText;
                                    break;
                                case enumTypeOfSensor.BucketSensor:
                                    displayText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateBucketText;
                                    break;
                                case enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket:
                                    SetCalibrationInstrucionsDrillOrBucketStraightDown(out displayText);
                                    break;
                                // The pitch-roll-compass sensor keeps the full five-illustration
                                // handling, unlike the pitch-roll types above, which stop at
                                // illustration 3.
                                case enumTypeOfSensor.PitchRollCompassSensor:
                                    switch (IllustrationDisplayedIs)
                                    {
                                        case enumIllustrationDisplayedIs.Illustration1:
                                            switch (mainMenuForm.SelectedMode)
                                            {
                                                case GNSSMode.WheelLoader:
                                                case GNSSMode.DemoWheelLoader:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_WheelLoaderStep1;
                                                    break;
                                                case GNSSMode.Dredger:
                                                case GNSSMode.DemoDredger:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep1;
                                                    break;
                                                case GNSSMode.Harvester:
                                                case GNSSMode.DemoHarvester:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep1; //can change
                                                    break;
                                                case GNSSMode.DemoDoser:
                                                case GNSSMode.Doser:
                                                case GNSSMode.DoserWithAntennasOnBackTool:
                                                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                                                case GNSSMode.DoserWithAntennasOnRoof:
                                                case GNSSMode.DoserWithAntennasOnRoofDemo:
                                                case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                                                case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_DoserStep1;
                                                    break;
                                                default:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step1Text;
                                                    break;
                                            }
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration2:
                                            displayText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step2Text;
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration3:
                                            switch (mainMenuForm.SelectedMode)
                                            {
                                                case GNSSMode.WheelLoader:
                                                case GNSSMode.DemoWheelLoader:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_WheelLoaderStep3;
                                                    break;
                                                case GNSSMode.Dredger:
                                                case GNSSMode.DemoDredger:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep3;
                                                    break;
                                                case GNSSMode.Harvester:
                                                case GNSSMode.DemoHarvester:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep3;
                                                    break;
                                                case GNSSMode.DemoDoser:
                                                case GNSSMode.Doser:
                                                case GNSSMode.DoserWithAntennasOnBackTool:
                                                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                                                case GNSSMode.DoserWithAntennasOnRoof:
                                                case GNSSMode.DoserWithAntennasOnRoofDemo:
                                                case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                                                case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_DoserStep3;
                                                    break;
                                                default:
                                                    displayText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step3Text;
                                                    break;
                                            }
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration4:
                                            displayText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step4Text;
                                            break;
                                        case enumIllustrationDisplayedIs.Illustration5:
                                            displayText = mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step5Text;
                                            break;
                                    }
                                    break;
                                // An ArticBoom sensor follows the same roof-antenna test.
                                case enumTypeOfSensor.ArticBoomSensor:
                                    if (ZalriVia.UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode))
                                        displayText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateTiltBucketText;
                                    else
                                        displayText = mainMenuForm.allTextStrings.Sensor_TellToCalibrateArticBoomText;
                                    break;
                                // Bucket calibration shares the straight-down helper, as in case
                                // 7.
                                case enumTypeOfSensor.BucketSensor_BucketCalibration:
                                    SetCalibrationInstrucionsDrillOrBucketStraightDown(out displayText);
                                    break;
                            }
                            #endregion DECIDE WHAT STEP OF THE CALIBRATION PROCESS WE ARE CURRENTLY ON.
                            break;
                            #endregion

                        // The bucket wizard's width step builds its counter from the bucket type
                        // and draws it before the mode label. The instruction is set only for the
                        // bucket-calibration, bucket-mounted and tilt-axis sensor types.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor51_NewBucketWizard_Step4_WidthForm:
                            #region case 51
                            // This local needs a name distinct from combinedText in a later
                            // section, because every section of a C# switch shares one declaration
                            // space. Its starting value is what is drawn when the bucket type
                            // matches none of the three cases.
                            string combinedText2 = "";
                            switch (newBucketWizard_TemporaryStore.BucketType)
                            {
                                // A regular bucket counts eight steps when ReadTiltSensorIncluded
                                // returns true and seven otherwise, so this last step reads 8/8 or
                                // 7/7.
                                case TypeOfBucketEnum.Regular:
                                    if (mainMenuForm.ex.ReadTiltSensorIncluded())
                                        combinedText2 = "8/8";
                                    else
                                        combinedText2 = "7/7";
                                    break;
                                // Tilt and drill buckets count ten steps: tilt-axis calibration is
                                // step 10 and any other sensor on this screen is step 7. For
                                // example, a drill bucket calibrating its bucket sensor shows
                                // 7/10, and the same bucket calibrating the tilt axis shows 10/10.
                                case TypeOfBucketEnum.tilt:
                                    if (selectedTypeOfSensor == enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection)
                                        combinedText2 = "10/10";
                                    else
                                        combinedText2 = "7/10";
                                    break;
                                // The drill section repeats the tilt section's rule exactly.
                                case TypeOfBucketEnum.drill:
                                    if (selectedTypeOfSensor == enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection)
                                         combinedText2 = "10/10";
                                    else
                                         combinedText2 = "7/10";
                                    break;
                            }
                            // The counter uses the same right-edge formula as the fixed counters
                            // in cases 1a, 1b and 3, with only the string varying.
                            Graphics_ZalriViaForm.DrawString(combinedText2,
                                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), 
                                                                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                        (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), 
                                                                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                            Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);


                            // Only these three sensor types set the instruction. For any other
                            // selectedTypeOfSensor, such as a tilt bucket sensor without axis
                            // calibration, displayText keeps its starting value while the 7/10
                            // counter is still drawn.
                            if (selectedTypeOfSensor == enumTypeOfSensor.BucketSensor_BucketCalibration || selectedTypeOfSensor == enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket)
                                SetCalibrationInstrucionsDrillOrBucketStraightDown(out displayText);
                            else if (selectedTypeOfSensor == enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection)
                                SetCalibrationInstrucionsDrillOrTilt(out displayText);

                            break;
                            #endregion
                        // The bucket wizard summary shows a fixed 5/5 whatever the bucket type,
                        // then picks the instruction with the same three-type rule as the width
                        // step.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor52_NewBucketWizard_Summary:
                            #region case 52
                            Graphics_ZalriViaForm.DrawString("5/5",
                                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), 
                                                                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                        (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), 
                                                                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                            Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);


                            // Same three-type rule: the two bucket types share the straight-down
                            // helper and the tilt-axis type uses the tilt helper.
                            if (selectedTypeOfSensor == enumTypeOfSensor.BucketSensor_BucketCalibration || selectedTypeOfSensor == enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket)
                                SetCalibrationInstrucionsDrillOrBucketStraightDown(out displayText);
                            else if (selectedTypeOfSensor == enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection)
                                SetCalibrationInstrucionsDrillOrTilt(out displayText);

                            break;
                            #endregion
                        // The two digging-warning bucket variants share one section and repeat the
                        // width step's counter and instruction rules. The two sections stay equal
                        // only while both are edited together.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor522_NewBucketWizard_Summary_via_DiggingWarning:
                        case enumClassCreatedBySensorCalibrationWindow.Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning:
                          // combinedText starts as the string drawn when the bucket type is none
                          // of Regular, tilt or drill.
                          string combinedText = "";
                            switch (newBucketWizard_TemporaryStore.BucketType)
                            {
                                case TypeOfBucketEnum.Regular:
                                    // ReadTiltSensorIncluded is called on each redraw, so the
                                    // regular bucket counter follows its current result: 8/8 when
                                    // true, 7/7 when false.
                                    if (mainMenuForm.ex.ReadTiltSensorIncluded())
                                         combinedText = "8/8";
                                    else
                                        combinedText = "7/7";
                                    break;
                                case TypeOfBucketEnum.tilt:
                                    // Tilt buckets show 10/10 for the axis calibration and 7/10
                                    // for any other sensor type, as on the width step.
                                    if (selectedTypeOfSensor == enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection)
                                        combinedText = "10/10";
                                    else
                                        combinedText = "7/10";
                                    break;
                                case TypeOfBucketEnum.drill:
                                    // Drill buckets follow the tilt rule.
                                    if (selectedTypeOfSensor == enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection)
                                         combinedText = "10/10";
                                    else
                                         combinedText = "7/10";
                                    break;
                            }
                            // Drawn at the right-edge counter position, before the mode label.
                            Graphics_ZalriViaForm.DrawString(combinedText,
                                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), 
                                                                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                        (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), 
                                                                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                            Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);


                            // The instruction rule is the same as for the width step and the
                            // summary.
                            if (selectedTypeOfSensor == enumTypeOfSensor.BucketSensor_BucketCalibration || selectedTypeOfSensor == enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket)
                                SetCalibrationInstrucionsDrillOrBucketStraightDown(out displayText);
                            else if (selectedTypeOfSensor == enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection)
                                SetCalibrationInstrucionsDrillOrTilt(out displayText);

                            break;

                        // The bucket entry form and the adjustable bucket settings form draw the
                        // mode label with no counter and use the same three-type instruction rule.
                        case enumClassCreatedBySensorCalibrationWindow.Constructor53_EnterBucketForm:
                        case enumClassCreatedBySensorCalibrationWindow.AdjustableBucketSettingsForm:
                             Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                            Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            // Any sensor type outside the three listed leaves displayText at its
                            // starting value for these two forms.
                            if (selectedTypeOfSensor == enumTypeOfSensor.BucketSensor_BucketCalibration || selectedTypeOfSensor == enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket)
                                SetCalibrationInstrucionsDrillOrBucketStraightDown(out displayText);
                            else if (selectedTypeOfSensor == enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection)
                                SetCalibrationInstrucionsDrillOrTilt(out displayText);

                            break;
                     }

                           //Tell what's happening/how to act.
                    Graphics_ZalriViaForm.DrawString(displayText,
                                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), 
                                                            new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), 
                                                                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                                                                                       mainMenuForm.graphicParameters.FormTrackingLabelHeight + 
                                                                                                                            mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 
                                                                                                                            mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, 
                                                                                                                       mainMenuForm.graphicParameters.EntireScreenLabelWidth, 
                                                                                                                       mainMenuForm.graphicParameters.EntireScreenLabelHeight))); 
                                                                                                          
                }
                 
                // Text drawn without a background repaint is not pushed to the screen here; it
                // shows only when something else makes the picture box repaint.
                if (bRepaintingBackground)
                {
                   // Invalidate only marks the picture box's area for repainting. The actual paint
                   // happens on the next paint pass of the UI thread, so the new bitmap content
                   // reaches the screen then, not when this call returns.
                   PictureBox_ZalriViaForm.Invalidate();
                     
                   //WARNING: 
                   //"Control.Invalidate() :
                   //The system automatically invalidates a form or control when the form or control is first displayed. 
                   //The form or control is also invalidated when the form or control is resized if the Control.ResizeRedraw property is set to true. 
                   //The form or control will be repainted during the next paint operation."
                }

            } //TRY
            catch (Exception e) { Console.WriteLine("\nCalibrateForm.LabelSettings(): Exception."); Console.WriteLine(e.ToString()); }
        } //void LabelSettings()
        #endregion
    } // public class NewSensorWizard_Step4_CalibrateForm : ZalriViaForm
}
