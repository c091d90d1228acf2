/*
 * Picks and draws the calibration illustration for the fourth step of the new-sensor wizard. When
 * sensor data logging is complete, it paints the main menu's undisturbed background over the
 * form's bitmap and refreshes the labels. Otherwise it stores an illustration in MessageBitmap,
 * chosen by the selected sensor type, the bucket type, the machine mode and, for pitch/roll and
 * compass sensors, by IllustrationDisplayedIs. In both cases DrawPicture is then called with a
 * picture type, which stays Regular unless a pitch/roll or compass step picks a compass variant.
 * Any exception is caught and is written to the console only when bDEBUG is set.
 */
using ZalriVia;
using ZalriVia.Presentation.Components;
using System;
using System.Drawing;

namespace TorlaLin.Forms.Sensor.NewSensorWizard {
    public partial class NewSensorWizard_Step4_CalibrateForm : ZalriViaForm {





        /// <summary>
        /// Which step of the pitch/roll and compass illustration sequence is shown. This method
        /// only reads it, and uses it to choose both the bitmap and the TypeOfPictureToDraw passed
        /// to DrawPicture.
        /// </summary>
        private NewSensorWizard_Step4_CalibrateForm.enumIllustrationDisplayedIs IllustrationDisplayedIs;


        /// <summary>
        /// Fills MessageBitmap (or the form background) for the current sensor and step, then hands
        /// off to DrawPicture. Sensor types and steps that no case matches leave MessageBitmap as
        /// it already was, so the previous illustration is drawn again.
        /// </summary>
        private void CalibrationIllustrationPBSettings() {
            try {
                // Defaults to Regular. Only the pitch/roll and compass branches below change it,
                // so every other sensor type is drawn as a regular picture.
                NewSensorWizard_Step4_CalibrateForm.TypeOfPictureToDraw type = NewSensorWizard_Step4_CalibrateForm.TypeOfPictureToDraw.Regular;
                // After logging finishes, no sensor illustration is chosen. The whole background
                // is scaled from its own size to the form bitmap's size in pixels, so an 800x480
                // background on a 400x240 form bitmap is drawn at half scale.
                if (this.bSensorDataLoggingComplete) {
                    this.Graphics_ZalriViaForm.DrawImage(this.mainMenuForm.UnDisturbed_BackGroundBitmap, new Rectangle(0, 0, this.Bitmap_ZalriViaForm.Width, this.Bitmap_ZalriViaForm.Height), new Rectangle(0, 0, this.mainMenuForm.UnDisturbed_BackGroundBitmap.Width, this.mainMenuForm.UnDisturbed_BackGroundBitmap.Height), GraphicsUnit.Pixel);
                    this.LabelSettings();
                } else {
                    // Sensor types without a case here fall through with MessageBitmap unchanged
                    // and type Regular.
                    switch (this.selectedTypeOfSensor) {
                        case TorlaLin.Sensor.enumTypeOfSensor.BoomSensor:
                            // The articulated boom image is used only when the machine has that
                            // boom and is not a doser with its antenna on the roof. Every other
                            // boom setup gets the regular boom calibration image built from the
                            // main menu form.
                            if (this.DoesMachineHaveArticBoom() && !UsefulBoolMethods.IsDoserWithAntennaOnRoof(this.mainMenuForm.SelectedMode)) {
                                this.MessageBitmap = ImageFileRetriever.Artic_Boom_Cal_540x395();
                                break;
                            } else {
                                this.MessageBitmap = UsefulBitmapMethods.GetRegularBoomCalibration(this.mainMenuForm);
                                break;
                            }
                        case TorlaLin.Sensor.enumTypeOfSensor.TiltBucketSensor:
                            // The <= comparison relies on the enum's declared order: tilt and
                            // every value declared before it use the tilt bucket picture, drill
                            // gets its own cab view, and any other bucket type keeps the current
                            // MessageBitmap.
                            if (this.typeOfBucketEnum <= ZalriVia.TypeOfBucketEnum.tilt) {
                                this.MessageBitmap = ImageFileRetriever.Calibrate_TiltBucketSensor_444x300();
                                break;
                            } else if (this.typeOfBucketEnum == ZalriVia.TypeOfBucketEnum.drill) {
                                this.MessageBitmap = ImageFileRetriever.DrillVertical_CabView_399x499();
                                break;
                            } else {
                                break;
                            }
                        // Uses the same bucket-type split as the tilt bucket case, but with
                        // side-view images that show the rotation axis direction.
                        case TorlaLin.Sensor.enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection:
                            if (this.typeOfBucketEnum <= ZalriVia.TypeOfBucketEnum.tilt) {
                                this.MessageBitmap = ImageFileRetriever.Calibrate_Rototilt_SideView_TiltAxisHorizontal_500x400();
                                break;
                            } else if (this.typeOfBucketEnum == ZalriVia.TypeOfBucketEnum.drill) {
                                this.MessageBitmap = ImageFileRetriever.DrillVertical_461x400();
                                break;
                            } else {
                                break;
                            }
                        // The arm sensor and the arm laser sensor show the same illustration.
                        case TorlaLin.Sensor.enumTypeOfSensor.ArmSensor:
                            this.MessageBitmap = ImageFileRetriever.Calibrate_ArmSensor_Illustration_421x260();
                            break;
                        case TorlaLin.Sensor.enumTypeOfSensor.ArmLaserSensor:
                            this.MessageBitmap = ImageFileRetriever.Calibrate_ArmSensor_Illustration_421x260();
                            break;
                        case TorlaLin.Sensor.enumTypeOfSensor.BucketSensor:
                            this.MessageBitmap = ImageFileRetriever.BucketCal_620x239();
                            break;
                        // Both bucket calibration variants share this choice. A drill gets the
                        // zoomed drill tower tip image, and any bucket type past tilt that is not
                        // a drill leaves MessageBitmap unchanged.
                        case TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_BucketCalibration:
                        case TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket:
                            if (this.typeOfBucketEnum <= ZalriVia.TypeOfBucketEnum.tilt) {
                                this.MessageBitmap = UsefulBitmapMethods.GetRegularBucketCalibration(this.mainMenuForm);
                                break;
                            } else if (this.typeOfBucketEnum == ZalriVia.TypeOfBucketEnum.drill) {
                                this.MessageBitmap = ImageFileRetriever.BucketBolt_DrillTowerTip_Vertical_ZoomIn_468x400();
                            }
                            break;
                        case TorlaLin.Sensor.enumTypeOfSensor.ArticBoomSensor:
                            // Harvesters get the offset illustration with a marker drawn into the
                            // returned bitmap itself, so the added line becomes part of
                            // MessageBitmap.
                            if (ZalriVia.UsefulBoolMethods.IsHarvester(this.mainMenuForm.SelectedMode)) {
                                this.MessageBitmap = ImageFileRetriever.HarvesterOffsetFromRotatingBoom();

                                Graphics MessageBitmapGraphics = System.Drawing.Graphics.FromImage(this.MessageBitmap);

                                // The line is centred on (150, 100) and runs 75 pixels each way,
                                // from (75, 100) to (225, 100), in red at width 2.
                                Point ShortenBoomArmPoint = new Point(150, 100);
                                MessageBitmapGraphics.DrawLine(new Pen(Color.Red, 2), ShortenBoomArmPoint.X - 75, ShortenBoomArmPoint.Y, ShortenBoomArmPoint.X + 75, ShortenBoomArmPoint.Y);


                                // The Graphics is released before MessageBitmap is passed on to
                                // DrawPicture.
                                MessageBitmapGraphics.Dispose();

                                break;
                            } else if (ZalriVia.UsefulBoolMethods.IsDoserWithAntennaOnRoof(this.mainMenuForm.SelectedMode)) {
                                this.MessageBitmap = ImageFileRetriever.Calibrate_TiltBucketSensor_444x300();
                                break;
                            } else {
                                this.MessageBitmap = ImageFileRetriever.Calibration_ArticBoomSensor_Illustration_620x307();
                                break;
                            }

                        // The combined sensor has five steps. Steps 1 and 5 show the same step-1
                        // bitmap but pass different picture types (FirstCompass and FifthCompass),
                        // so DrawPicture can tell them apart.
                        case TorlaLin.Sensor.enumTypeOfSensor.PitchRollCompassSensor:
                            switch (this.IllustrationDisplayedIs) {
                                case NewSensorWizard_Step4_CalibrateForm.enumIllustrationDisplayedIs.Illustration1:
                                    this.MessageBitmap = UsefulBitmapMethods.GetPitchRollCallStep1(this.mainMenuForm);

                                    type = NewSensorWizard_Step4_CalibrateForm.TypeOfPictureToDraw.FirstCompass;
                                    break;
                                case NewSensorWizard_Step4_CalibrateForm.enumIllustrationDisplayedIs.Illustration2:
                                    this.MessageBitmap = ImageFileRetriever.PitchRollCompass_Calibration_Illustration_Step2_399x280();

                                    type = NewSensorWizard_Step4_CalibrateForm.TypeOfPictureToDraw.SecondCompass;
                                    break;
                                case NewSensorWizard_Step4_CalibrateForm.enumIllustrationDisplayedIs.Illustration3:
                                    this.MessageBitmap = UsefulBitmapMethods.GetPitchRollCallStep3(this.mainMenuForm);

                                    type = NewSensorWizard_Step4_CalibrateForm.TypeOfPictureToDraw.ThirdCompass;
                                    break;
                                case NewSensorWizard_Step4_CalibrateForm.enumIllustrationDisplayedIs.Illustration4:
                                    this.MessageBitmap = ImageFileRetriever.PitchRollCompass_Calibration_Illustration_Step4_399x280();

                                    type = NewSensorWizard_Step4_CalibrateForm.TypeOfPictureToDraw.FourthCompass;
                                    break;
                                case NewSensorWizard_Step4_CalibrateForm.enumIllustrationDisplayedIs.Illustration5:
                                    type = NewSensorWizard_Step4_CalibrateForm.TypeOfPictureToDraw.FifthCompass;
                                    this.MessageBitmap = UsefulBitmapMethods.GetPitchRollCallStep1(this.mainMenuForm);
                                    break;
                            }
                            break;

                        // Compass calibration and verification map steps to bitmaps and picture
                        // types exactly as the combined pitch/roll/compass sensor does.
                        case TorlaLin.Sensor.enumTypeOfSensor.Compass_FOR_CALIBRATION_USE_ONLY:
                        case TorlaLin.Sensor.enumTypeOfSensor.Compass_FOR_VERIFICATION_USE_ONLY:
                            switch (this.IllustrationDisplayedIs) {
                                case NewSensorWizard_Step4_CalibrateForm.enumIllustrationDisplayedIs.Illustration1:
                                    this.MessageBitmap = UsefulBitmapMethods.GetPitchRollCallStep1(this.mainMenuForm);

                                    type = NewSensorWizard_Step4_CalibrateForm.TypeOfPictureToDraw.FirstCompass;
                                    break;
                                case NewSensorWizard_Step4_CalibrateForm.enumIllustrationDisplayedIs.Illustration2:
                                    this.MessageBitmap = ImageFileRetriever.PitchRollCompass_Calibration_Illustration_Step2_399x280();

                                    type = NewSensorWizard_Step4_CalibrateForm.TypeOfPictureToDraw.SecondCompass;
                                    break;
                                case NewSensorWizard_Step4_CalibrateForm.enumIllustrationDisplayedIs.Illustration3:
                                    this.MessageBitmap = UsefulBitmapMethods.GetPitchRollCallStep3(this.mainMenuForm);

                                    type = NewSensorWizard_Step4_CalibrateForm.TypeOfPictureToDraw.ThirdCompass;
                                    break;
                                case NewSensorWizard_Step4_CalibrateForm.enumIllustrationDisplayedIs.Illustration4:
                                    this.MessageBitmap = ImageFileRetriever.PitchRollCompass_Calibration_Illustration_Step4_399x280();

                                    type = NewSensorWizard_Step4_CalibrateForm.TypeOfPictureToDraw.FourthCompass;
                                    break;
                                case NewSensorWizard_Step4_CalibrateForm.enumIllustrationDisplayedIs.Illustration5:
                                    this.MessageBitmap = UsefulBitmapMethods.GetPitchRollCallStep1(this.mainMenuForm);

                                    type = NewSensorWizard_Step4_CalibrateForm.TypeOfPictureToDraw.FifthCompass;
                                    break;
                            }
                            break;

                        // Pitch/roll only has three steps, and their picture types do not follow
                        // the step numbers: step 2 passes ThirdCompass and step 3 passes
                        // FifthCompass. Steps 4 and 5 match no case here, so they keep the current
                        // bitmap and the Regular type.
                        case TorlaLin.Sensor.enumTypeOfSensor.PitchRoll_FOR_CALIBRATION_USE_ONLY:
                        case TorlaLin.Sensor.enumTypeOfSensor.PitchRollSensor:
                            switch (this.IllustrationDisplayedIs) {
                                case NewSensorWizard_Step4_CalibrateForm.enumIllustrationDisplayedIs.Illustration1:
                                    this.MessageBitmap = UsefulBitmapMethods.GetPitchRollCallStep1(this.mainMenuForm);

                                    type = NewSensorWizard_Step4_CalibrateForm.TypeOfPictureToDraw.FirstCompass;
                                    break;
                                case NewSensorWizard_Step4_CalibrateForm.enumIllustrationDisplayedIs.Illustration2:
                                    this.MessageBitmap = ImageFileRetriever.PitchRollCompass_Calibration_Illustration_Step2_399x280();

                                    type = NewSensorWizard_Step4_CalibrateForm.TypeOfPictureToDraw.ThirdCompass;
                                    break;
                                case NewSensorWizard_Step4_CalibrateForm.enumIllustrationDisplayedIs.Illustration3:
                                    this.MessageBitmap = UsefulBitmapMethods.GetPitchRollCallStep3(this.mainMenuForm);

                                    type = NewSensorWizard_Step4_CalibrateForm.TypeOfPictureToDraw.FifthCompass;
                                    break;
                            }
                            break;
                    }
                }
                // Runs on both the logging-complete path and the illustration path, using
                // whichever picture type was chosen above.
                this.DrawPicture(type);
            } catch (Exception ex) {
                // The exception is swallowed either way: with bDEBUG it is printed and the method
                // returns, and without it the method ends silently without drawing.
                if (this.bDEBUG) {
                    Console.WriteLine("\nCalibrateForm.CalibrationIllustrationPBSettings(): Exception.");
                    Console.WriteLine(ex.ToString());
                    return;
                }
            }
        }
    }
}
