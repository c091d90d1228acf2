/*
 * Picks the illustration shown in the calibration step of the new-sensor wizard and hands it to
 * DrawPicture. When sensor data logging is complete, it does not pick an illustration. Instead it
 * repaints the form's backing bitmap from the main menu's undisturbed background and calls
 * LabelSettings. Otherwise it sets MessageBitmap from selectedTypeOfSensor, typeOfBucketEnum,
 * IllustrationDisplayedIs and the machine mode in mainMenuForm.gpsOrRegularModeEnum. For the
 * compass and pitch-roll steps it also sets a TypeOfPictureToDraw flag. All of these inputs are
 * form fields set elsewhere, so they must be current before this method runs.
 */
using System;
using System.Windows.Forms;
using System.Drawing;



using OpenNETCF.Windows.Forms;

using ZalriVia.Sensor.SerialPortIO;

using ZalriVia.GraphicClasses;

using ZalriVia;

using ZalriVia.MainMenu.Settings.SensorSettings.PitchRollCompass.Calibration;

using ZalriVia.GnssPositioning;

using ZalriVia.MainMenu.Settings.SensorSettings.DipperArm.Calibration;

using ZalriVia.MainMenu.Settings.SensorSettings.ArmSensor.ArmSensorCalibration;

using ZalriVia.MainMenu.Settings.SensorSettings.BucketSensor.BucketSensorCalibration;

using ZalriVia.MainMenu.Settings.SensorSettings.ArticBoom.Calibration;

using dp_Kipper_Plugin;

using ZalriVia_DataStructure;

using ZalriVia.MainMenu.Settings.SensorSettings.SensorMounting;

using ZalriVia.MainMenu.Settings.SensorSettings.TiltBucket.Calibration;

using ZalriVia.Sensor.SerialPortIO.ArmLaserSensorIO;
using ZalriVia.Sensor.SerialPortIO.BoomSensorIO;
using ZalriVia.Sensor.SerialPortIO.BucketSensorIO;
using ZalriVia.Sensor.SerialPortIO.GpsSensorIO;
using ZalriVia.Sensor.SerialPortIO.PitchRollSensorIO;
using ZalriVia.Sensor.SerialPortIO.VoltageMonitorIO;
using ZalriVia.Sensor.SerialPortIO.TiltSensorIO;


namespace ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard
{
    internal partial class NewSensorWizard_Step4_CalibrateForm : ZalriVia.GraphicClasses.ZalriViaForm
    {
        #region Methods

        #region CalibrationIllustrationPBSettings

        /// <summary>
        /// Chooses and draws the calibration picture for the current sensor and illustration step.
        /// It ends by calling DrawPicture with the chosen flag, so DrawPicture renders whatever
        /// MessageBitmap holds at that point.
        /// </summary>
        private void CalibrationIllustrationPBSettings()
        {
            // Any exception is caught below and only printed in debug builds. If a bitmap lookup
            // throws, DrawPicture is skipped and the screen keeps its previous picture.
            try
            {
                // Regular is the default; only the pitch-roll and compass branches change it.
                // Every other sensor type, and the logging-complete path, draws with Regular.
                TypeOfPictureToDraw drawFlag = TypeOfPictureToDraw.Regular; // New 1.3.24

                // After logging completes, the form's bitmap is reset to the plain background
                // instead of a sensor illustration. MessageBitmap is left as it was in this case.
                if (true == bSensorDataLoggingComplete)
                {
                    // The source rectangle covers the whole background and the destination covers
                    // the whole form bitmap. If their sizes differ, the background is scaled to
                    // fit.
                    Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap,
                        new Rectangle(0, 0, Bitmap_ZalriViaForm.Width,  Bitmap_ZalriViaForm.Height),  // destination rectangle
                        new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width,  mainMenuForm.UnDisturbed_BackGroundBitmap.Height),  // source rectangle
                        GraphicsUnit.Pixel);
                    LabelSettings();
                }
                else
                {
                    // There is no default case. A sensor type not listed here, or a bucket or
                    // illustration value not matched in an inner switch, leaves MessageBitmap with
                    // whatever it held before.
                    switch (selectedTypeOfSensor)
                    {

                        case enumTypeOfSensor.BoomSensor:
                            // Both conditions must hold to use the articulated-boom image. A doser
                            // with its antenna on the roof always falls to the regular boom
                            // picture, even if DoesMachineHaveArticBoom returns true.
                            if (true == DoesMachineHaveArticBoom() &&
                                false == UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum))
                            {
                                MessageBitmap = CalriLio.PNGImageNamed.Artic_Boom_Cal_540x395();
                            }
                            else
                            {
                                MessageBitmap = UsefulBitmapMethods.GetRegularBoomCalibration(mainMenuForm);
                            }
                            break;


                        case enumTypeOfSensor.TiltBucketSensor:
                            // Regular and tilt buckets share one image, and drill gets its own.
                            switch (typeOfBucketEnum)
                            {
                                case TypeOfBucketEnum.Regular:
                                case TypeOfBucketEnum.tilt:
                                    MessageBitmap = CalriLio.PNGImageNamed.Calibrate_TiltBucketSensor_444x300();
                                    break;

                                case TypeOfBucketEnum.drill:
                                    MessageBitmap = CalriLio.PNGImageNamed.DrillVertical_CabView_399x499();
                                    break;
                            }
                            break;

                        case enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection:
                            // This follows the same bucket split as the previous case, but shows
                            // the images for the tilt rotation axis direction step.
                            switch (typeOfBucketEnum)
                            {
                                case TypeOfBucketEnum.Regular:
                                case TypeOfBucketEnum.tilt:
                                    MessageBitmap = CalriLio.PNGImageNamed.Calibrate_Rototilt_SideView_TiltAxisHorizontal_500x400();
                                    break;

                                case TypeOfBucketEnum.drill:
                                    MessageBitmap = CalriLio.PNGImageNamed.DrillVertical_461x400();
                                    break;

                            }
                            break;

                        // ArmSensor and ArmLaserSensor show the same illustration.
                        case enumTypeOfSensor.ArmSensor:
                            MessageBitmap = CalriLio.PNGImageNamed.Calibrate_ArmSensor_Illustration_421x260();
                            break;


                        case enumTypeOfSensor.ArmLaserSensor:
                            MessageBitmap = CalriLio.PNGImageNamed.Calibrate_ArmSensor_Illustration_421x260();
                            break;


                        // Plain BucketSensor always uses one fixed image, whatever the bucket
                        // type. The two bucket-calibration variants below do branch on bucket
                        // type.
                        case enumTypeOfSensor.BucketSensor:
                            MessageBitmap = CalriLio.PNGImageNamed.BucketCal_620x239();
                            break;

                        // Both variants share the same choice. For regular and tilt buckets the
                        // image comes from UsefulBitmapMethods, which is given mainMenuForm. Drill
                        // uses a fixed image.
                        case enumTypeOfSensor.BucketSensor_BucketCalibration:
                        case enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket:
                            switch (typeOfBucketEnum)
                            {
                                case TypeOfBucketEnum.Regular:
                                case TypeOfBucketEnum.tilt:
                                    MessageBitmap = UsefulBitmapMethods.GetRegularBucketCalibration(mainMenuForm);
                                    break;

                                case TypeOfBucketEnum.drill:
                                    MessageBitmap = CalriLio.PNGImageNamed.BucketBolt_DrillTowerTip_Vertical_ZoomIn_468x400();
                                    break;
                            }
                            break;

                        case enumTypeOfSensor.ArticBoomSensor:
                            // The harvester check comes before the doser check. A mode that passes
                            // both tests gets the harvester picture.
                            if (UsefulBoolMethods.IsHarvester(mainMenuForm.gpsOrRegularModeEnum))
                            {
                                MessageBitmap = CalriLio.PNGImageNamed.HarvesterOffsetFromRotatingBoom();

                                // The red line is drawn directly onto the bitmap just loaded into
                                // MessageBitmap, before DrawPicture runs.
                                Graphics g = Graphics.FromImage(MessageBitmap);
                                // With the point at (150, 100), the line runs from x 75 to x 225
                                // at y 100. That gives a 150-pixel horizontal mark, 2 pixels wide.
                                Point ptr = new Point(150, 100); // new 1.5.94

                                g.DrawLine(new Pen(Color.Red, 2), ptr.X - 75, ptr.Y, ptr.X + 75, ptr.Y);
                                g.Dispose();
                            } //new 1.5.93
                            else if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum))
                            {
                                MessageBitmap = CalriLio.PNGImageNamed.Calibrate_TiltBucketSensor_444x300();
                            } //new 1.5.94
                            else
                            {
                                MessageBitmap = CalriLio.PNGImageNamed.Calibration_ArticBoomSensor_Illustration_620x307();
                            }
                            break;


                        case enumTypeOfSensor.PitchRollCompassSensor:
                            // Each illustration step maps to its own flag, from FirstCompass for
                            // Illustration1 to FifthCompass for Illustration5. Illustration5
                            // reuses the step-1 image, so only the flag tells step 5 apart from
                            // step 1 when drawing.
                            switch (IllustrationDisplayedIs)
                            {
                                case enumIllustrationDisplayedIs.Illustration1:
                                    MessageBitmap = UsefulBitmapMethods.GetPitchRollCallStep1(mainMenuForm);
                                    drawFlag = TypeOfPictureToDraw.FirstCompass; // New 1.3.24
                                    break;
                                case enumIllustrationDisplayedIs.Illustration2:
                                    MessageBitmap = CalriLio.PNGImageNamed.PitchRollCompass_Calibration_Illustration_Step2_399x280();
                                    drawFlag = TypeOfPictureToDraw.SecondCompass; // New 1.3.24
                                    break;
                                case enumIllustrationDisplayedIs.Illustration3:
                                    MessageBitmap = UsefulBitmapMethods.GetPitchRollCallStep3(mainMenuForm);
                                    drawFlag = TypeOfPictureToDraw.ThirdCompass; // New 1.3.24
                                    break;
                                case enumIllustrationDisplayedIs.Illustration4:
                                    MessageBitmap = CalriLio.PNGImageNamed.PitchRollCompass_Calibration_Illustration_Step4_399x280();
                                    drawFlag = TypeOfPictureToDraw.FourthCompass; // New 1.3.24
                                    break;
                                case enumIllustrationDisplayedIs.Illustration5:
                                    drawFlag = TypeOfPictureToDraw.FifthCompass; // New 1.3.24
                                    MessageBitmap = UsefulBitmapMethods.GetPitchRollCallStep1(mainMenuForm);
                                    break;

                            }
                            break;

                        // The calibration-only and verification-only compass types use exactly the
                        // same five-step mapping of images and flags as PitchRollCompassSensor.
                        case enumTypeOfSensor.Compass_FOR_CALIBRATION_USE_ONLY:
                        case enumTypeOfSensor.Compass_FOR_VERIFICATION_USE_ONLY:
                            switch (IllustrationDisplayedIs)
                            {
                                case enumIllustrationDisplayedIs.Illustration1:
                                    MessageBitmap = UsefulBitmapMethods.GetPitchRollCallStep1(mainMenuForm);
                                    drawFlag = TypeOfPictureToDraw.FirstCompass; // New 1.3.24
                                    break;
                                case enumIllustrationDisplayedIs.Illustration2:
                                    MessageBitmap = CalriLio.PNGImageNamed.PitchRollCompass_Calibration_Illustration_Step2_399x280();
                                    drawFlag = TypeOfPictureToDraw.SecondCompass; // New 1.3.24
                                    break;
                                case enumIllustrationDisplayedIs.Illustration3:
                                    MessageBitmap = UsefulBitmapMethods.GetPitchRollCallStep3(mainMenuForm);
                                    drawFlag = TypeOfPictureToDraw.ThirdCompass; // New 1.3.24
                                    break;
                                case enumIllustrationDisplayedIs.Illustration4:
                                    MessageBitmap = CalriLio.PNGImageNamed.PitchRollCompass_Calibration_Illustration_Step4_399x280();
                                    drawFlag = TypeOfPictureToDraw.FourthCompass; // New 1.3.24
                                    break;
                                case enumIllustrationDisplayedIs.Illustration5:
                                    MessageBitmap = UsefulBitmapMethods.GetPitchRollCallStep1(mainMenuForm);
                                    drawFlag = TypeOfPictureToDraw.FifthCompass; // New 1.3.24
                                    break;

                            }
                            break;

                        case enumTypeOfSensor.PitchRoll_FOR_CALIBRATION_USE_ONLY:
                        case enumTypeOfSensor.PitchRollSensor:
                            // Only three steps are handled here, and the flags differ from the
                            // compass mapping. Illustration2 draws with ThirdCompass and
                            // Illustration3 with FifthCompass, even though the images match
                            // compass steps 2 and 3. Illustration4 and Illustration5 leave
                            // MessageBitmap and the Regular flag unchanged.
                            switch (IllustrationDisplayedIs)
                            {
                                case enumIllustrationDisplayedIs.Illustration1: MessageBitmap = UsefulBitmapMethods.GetPitchRollCallStep1(mainMenuForm);
                                    drawFlag = TypeOfPictureToDraw.FirstCompass;
                                    break;

                                case enumIllustrationDisplayedIs.Illustration2:
                                    MessageBitmap = CalriLio.PNGImageNamed.PitchRollCompass_Calibration_Illustration_Step2_399x280();
                                    drawFlag = TypeOfPictureToDraw.ThirdCompass;
                                    break;

                                case enumIllustrationDisplayedIs.Illustration3:
                                    MessageBitmap = UsefulBitmapMethods.GetPitchRollCallStep3(mainMenuForm);
                                    drawFlag = TypeOfPictureToDraw.FifthCompass;
                                    break;
                            }
                            break;
                    }
                }
                // This runs on both paths. After logging completes, it draws with the Regular flag
                // over the freshly restored background.
                DrawPicture(drawFlag);
            }
            catch (Exception ex)
            {
                // Exceptions are printed only when bDEBUG is set. Otherwise they are dropped
                // without any message.
                if (bDEBUG)
                {
                    System.Console.WriteLine("\nCalibrateForm.CalibrationIllustrationPBSettings(): Exception.");
                    System.Console.WriteLine(ex.ToString());
                }
            }
        }

        #endregion CalibrationIllustrationPBSettings


        #endregion Methods

    }

}
