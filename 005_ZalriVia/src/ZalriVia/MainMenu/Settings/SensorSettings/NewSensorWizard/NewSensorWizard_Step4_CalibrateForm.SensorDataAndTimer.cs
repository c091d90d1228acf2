using System;
using System.Drawing;
using System.Windows.Forms;

using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.Sensor.SerialPortIO;

namespace ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard
{
    partial class NewSensorWizard_Step4_CalibrateForm : ZalriViaForm
    {
        /// <summary>
        /// States of the illustration sequence; windowsFormsTimer_Tick moves forward through them
        /// one step per tick, and which steps exist depends on the selected sensor type.
        /// </summary>
        enum enumIllustrationDisplayedIs
        {
            Illustration1, Illustration2, Illustration3, Illustration4, Illustration5
        }

        /// <summary>
        /// Runs once per new-data notification and works in a fixed order: update the warm-up
        /// counter, capture the angles for the sensor type, print debug output, and, while
        /// calibrating, draw progress and collect or finish samples. Last it draws the
        /// accelerometer info box and refreshes the picture box.
        /// </summary>
        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            // Counts notifications so that samples are stored only after the first
            // iNewSensorDataKickInValue events have passed, which acts as a warm-up.
            iNewSensorDataCounter++;

            if (iNewSensorDataCounter > iNewSensorDataKickInValue)
            {
                // Pins the counter just above the threshold so it stays past the gate without
                // growing without limit. With a kick-in value of 12, event 13 makes it 22; each
                // later event raises it to 23 and it is set back to 22.
                iNewSensorDataCounter = iNewSensorDataKickInValue + 10; //to avoid overflow
            }

            bCoordinatorConnectionConfirmed = true;

            // In debug mode these overrides are applied on every event, so they replace whatever
            // sample limit and kick-in value were set before.
            if (bDEBUG)
            {
                iDEBUG_Counter1++;
                iSampleLimit = 40;
                iNewSensorDataKickInValue = 12; //value when we once data the first initial calibration value has been put in -- in sensor supervisor.
            }

            // Picks which supervisor value becomes the primary angle for the selected type, and
            // for the bucket/tilt-axis types also the secondary angle. Any type not listed leaves
            // both offsets as they were.
            switch (selectedTypeOfSensor)
            {
                case enumTypeOfSensor.BoomSensor:
                    // Reads the supervisor's stored boom angle field. The debug branch calls
                    // GetBoomAngle() separately so both values can be printed side by side.
                    fPrimarySensorAngleOffset = 
                        mainMenuForm.serialPortSupervisor.fBoomAngle_UpdatedFromGetBoomAngle;

                    if (bDEBUG)
                    {
                        fDEBUG_SensorAngle = 
                            mainMenuForm.serialPortSupervisor.GetBoomAngle();
                    }
                break;
                case enumTypeOfSensor.ArmSensor:
                // The arm and arm-laser types share the arm angle source.
                case enumTypeOfSensor.ArmLaserSensor:
                    fPrimarySensorAngleOffset = 
                        mainMenuForm.serialPortSupervisor.fArmAngle_UpdatedFromGetArmAngle;

                    if (bDEBUG)
                    {
                        fDEBUG_SensorAngle = 
                            mainMenuForm.serialPortSupervisor.GetArmAngle();
                    }
                break;
                case enumTypeOfSensor.BucketSensor:

                    // Plain bucket calibration uses the raw bucket angle and sets no secondary
                    // angle.
                    fPrimarySensorAngleOffset = 
                        mainMenuForm.serialPortSupervisor.RawBucketAngle_UpdatedFromGetBucketAngle;
                break;
                case enumTypeOfSensor.TiltBucketSensor:
                    fPrimarySensorAngleOffset =
                        mainMenuForm.serialPortSupervisor.fTiltBucketAngle_UpdatedFromGetTiltBucketAngle;
                break;
                case enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection:
                    // The tilt-axis direction calibration records two angles at once: the raw
                    // bucket angle as primary and the arm angle as secondary. Their medians are
                    // both computed at the end.
                    fPrimarySensorAngleOffset =
                        mainMenuForm.serialPortSupervisor.RawBucketAngle_UpdatedFromGetBucketAngle;

                    fSecondarySensorAngleOffset =
                        mainMenuForm.serialPortSupervisor.fArmAngle_UpdatedFromGetArmAngle;
                break;
                case enumTypeOfSensor.BucketSensor_BucketCalibration:
                case enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket:

                    // Same primary/secondary pairing as the tilt-axis case: raw bucket angle plus
                    // arm angle.
                    fPrimarySensorAngleOffset =
                        mainMenuForm.serialPortSupervisor.RawBucketAngle_UpdatedFromGetBucketAngle;

                    fSecondarySensorAngleOffset =
                        mainMenuForm.serialPortSupervisor.fArmAngle_UpdatedFromGetArmAngle;
                break;

                case enumTypeOfSensor.ArticBoomSensor:
                    fPrimarySensorAngleOffset = 
                        mainMenuForm.serialPortSupervisor.fArticBoomAngle_UpdatedFromGetArticBoomAngle;
                break;
                case enumTypeOfSensor.PitchRollCompassSensor:
#region
                    //collecting compass data
                    if (iNumberOfTimesCompassDataReceived <= iMaxNumberOfSamples)
                    {
                        // Compass sampling is capped by the inclusive check above, so at most
                        // iMaxNumberOfSamples + 1 readings are kept. With a maximum of 100, the
                        // counts 0 to 100 give 101 samples.
                        fTempCompass_X = mainMenuForm.serialPortSupervisor.GetComp_X();
                        fTempCompass_Y = mainMenuForm.serialPortSupervisor.GetComp_Y();
                        fTempCompass_Z = mainMenuForm.serialPortSupervisor.GetComp_Z();

                        // Each append builds a new array one element longer and copies all earlier
                        // samples into it. Z is stored here but never gets a min or max.
                        daComp_X = AddToDoubleArray(daComp_X, fTempCompass_X);
                        daComp_Y = AddToDoubleArray(daComp_Y, fTempCompass_Y);
                        daComp_Z = AddToDoubleArray(daComp_Z, fTempCompass_Z);

                        // On the first sample the X/Y extremes are seeded from that reading, so
                        // the comparisons below start from real data rather than values left over
                        // from an earlier run.
                        if (iNumberOfTimesCompassDataReceived <= 0)
                        {
                            //im making new max's and mins -- when this chargeif triggers in is always the first time only.
                            fX_MAX = fTempCompass_X;
                            fX_MIN = fTempCompass_X;
                            fY_MIN = fTempCompass_Y;
                            fY_MAX = fTempCompass_Y;
                        }

                        // After the seeding above these comparisons change nothing for the first
                        // sample. For later samples they widen the X/Y range one reading at a
                        // time.
                        if (fTempCompass_X > fX_MAX)
                        {
                            fX_MAX = fTempCompass_X;
                        }

                        if (fTempCompass_Y > fY_MAX)
                        {
                            fY_MAX = fTempCompass_Y;
                        }

                        if (fTempCompass_X < fX_MIN)
                        {
                            fX_MIN = fTempCompass_X;
                        }

                        if (fTempCompass_Y < fY_MIN)
                        {
                            fY_MIN = fTempCompass_Y;
                        }

                        // The same X/Y readings are also kept as float arrays for the plot,
                        // separate from the double arrays.
                        fX_RawValue_ForPlotting = AddToFloatArray(fX_RawValue_ForPlotting,
                           fTempCompass_X);

                        fY_RawValue_ForPlotting = AddToFloatArray(fY_RawValue_ForPlotting,
                           fTempCompass_Y);

                        iNumberOfTimesCompassDataReceived++;
                    }
#endregion
                    // Roll and pitch are read on every event, outside the compass sample cap, so
                    // they keep updating after compass collection stops.
                    fTempRoll =
                        mainMenuForm.serialPortSupervisor.fRollAngle_UpdatedFromGetRollAngle;

                    fTempPitch =
                        mainMenuForm.serialPortSupervisor.fPitchAngle_UpdatedFromGetPitchAngle;
                break;

                case enumTypeOfSensor.Compass_FOR_CALIBRATION_USE_ONLY:
#region
                    //collecting compass data
                    if (iNumberOfTimesCompassDataReceived <= iMaxNumberOfSamples)
                    {
                        // Same collection as the pitch/roll/compass case above, but without
                        // reading roll or pitch.
                        fTempCompass_X = mainMenuForm.serialPortSupervisor.GetComp_X();
                        fTempCompass_Y = mainMenuForm.serialPortSupervisor.GetComp_Y();
                        fTempCompass_Z = mainMenuForm.serialPortSupervisor.GetComp_Z();

                        daComp_X = AddToDoubleArray(daComp_X, fTempCompass_X);
                        daComp_Y = AddToDoubleArray(daComp_Y, fTempCompass_Y);
                        daComp_Z = AddToDoubleArray(daComp_Z, fTempCompass_Z);

                        if (iNumberOfTimesCompassDataReceived <= 0)
                        {
                            //im making new max's and mins -- when this chargeif triggers in is always the first time only.
                            fX_MAX = fTempCompass_X;
                            fX_MIN = fTempCompass_X;
                            fY_MIN = fTempCompass_Y;
                            fY_MAX = fTempCompass_Y;
                        }

                        if (fTempCompass_X > fX_MAX)
                        {
                            fX_MAX = fTempCompass_X;
                        }

                        if (fTempCompass_Y > fY_MAX)
                        {
                            fY_MAX = fTempCompass_Y;
                        }

                        if (fTempCompass_X < fX_MIN)
                        {
                            fX_MIN = fTempCompass_X;
                        }

                        if (fTempCompass_Y < fY_MIN)
                        {
                            fY_MIN = fTempCompass_Y;
                        }

                        fX_RawValue_ForPlotting = AddToFloatArray(fX_RawValue_ForPlotting,
                           fTempCompass_X);

                        fY_RawValue_ForPlotting = AddToFloatArray(fY_RawValue_ForPlotting,
                           fTempCompass_Y);

                        iNumberOfTimesCompassDataReceived++;
                    }
#endregion
                break;

                case enumTypeOfSensor.Compass_FOR_VERIFICATION_USE_ONLY:
                #region
                    //collecting compass data
                    if (iNumberOfTimesCompassDataReceived <= iMaxNumberOfSamples)
                    {
                        // Verification reads the calibrated X/Y values instead of the raw ones,
                        // collects no Z, and appends to the calibrated plotting arrays, so raw and
                        // calibrated plots stay apart.
                        fTempCompass_X = mainMenuForm.serialPortSupervisor.GetComp_X_Calibrated();
                        fTempCompass_Y = mainMenuForm.serialPortSupervisor.GetComp_Y_Calibrated();

                        daComp_X = AddToDoubleArray(daComp_X, fTempCompass_X);
                        daComp_Y = AddToDoubleArray(daComp_Y, fTempCompass_Y);

                        // Seeds the X/Y extremes from the first calibrated reading, just as the
                        // raw compass branches do.
                        if (iNumberOfTimesCompassDataReceived <= 0)
                        {
                            //im making new max's and mins -- when this chargeif triggers in is always the first time only.
                            fX_MAX = fTempCompass_X;
                            fX_MIN = fTempCompass_X;
                            fY_MIN = fTempCompass_Y;
                            fY_MAX = fTempCompass_Y;
                        }

                        if (fTempCompass_X > fX_MAX)
                        {
                            fX_MAX = fTempCompass_X;
                        }

                        if (fTempCompass_Y > fY_MAX)
                        {
                            fY_MAX = fTempCompass_Y;
                        }

                        if (fTempCompass_X < fX_MIN)
                        {
                            fX_MIN = fTempCompass_X;
                        }

                        if (fTempCompass_Y < fY_MIN)
                        {
                            fY_MIN = fTempCompass_Y;
                        }

                        fX_CalibratedValue_ForPlotting = AddToFloatArray(fX_CalibratedValue_ForPlotting,
                           fTempCompass_X);

                        fY_CalibratedValue_ForPlotting = AddToFloatArray(fY_CalibratedValue_ForPlotting,
                           fTempCompass_Y);

                        iNumberOfTimesCompassDataReceived++;
                    }
#endregion
                break;

                case enumTypeOfSensor.PitchRoll_FOR_CALIBRATION_USE_ONLY:
                case enumTypeOfSensor.PitchRollSensor:
                    // Pitch/roll-only types just take the latest roll and pitch. Their medians are
                    // computed in the calibration block like the others.
                    fTempRoll =
                    mainMenuForm.serialPortSupervisor.fRollAngle_UpdatedFromGetRollAngle;

                    fTempPitch =
                        mainMenuForm.serialPortSupervisor.fPitchAngle_UpdatedFromGetPitchAngle;
                break;
            }

            if (bDEBUG)
            {
                // The debug counter goes up once per event in debug mode. The sensor type is
                // printed at count 2, and the angles are printed and the counter reset to 0 at
                // count 10, so output repeats every 10 events.
                if (iDEBUG_Counter1 == 2)
                {
                    Console.WriteLine("\nNewSensorData: selectedTypeOfSensor = " +
                        selectedTypeOfSensor);
                }
                if (iDEBUG_Counter1 >= 10)
                {
                    // The stored angles are in radians; multiplying by 180/π prints degrees, so
                    // 0.5236 prints as about 30.
                    Console.WriteLine("NewSensorData: fPrimarySensorAngleOffset [deg] = " +
                        (fPrimarySensorAngleOffset * 180 / 3.1415927f).ToString());

                    Console.WriteLine("NewSensorData: fDEBUG_SensorAngle [deg] = " +
                        (fDEBUG_SensorAngle * 180 / 3.1415927f).ToString());

                    iDEBUG_Counter1 = 0;
                }
            }

            // The calibration block runs only while this flag is set. It is cleared at the end
            // once the medians are done, so later events skip drawing and collection.
            if (bCalibrateButtonPreviousl_Pressed)
            {
                if (!bBackGroundDrawn)
                {
                    // The background is copied only once per form instance, since nothing here
                    // resets this flag. It is scaled from the undisturbed background bitmap to the
                    // form bitmap's size, and later frames draw the progress bar over it.
                    bBackGroundDrawn = true;

                    Graphics_ZalriViaForm.DrawImage(//here we use the temp back ground to draw from.
                        mainMenuForm.UnDisturbed_BackGroundBitmap,
                        new Rectangle(                                      
                            0, 0,  //left, top
                            Bitmap_ZalriViaForm.Width,
                            Bitmap_ZalriViaForm.Height),
                        new Rectangle(
                            0, 0,  //left, top
                            mainMenuForm.UnDisturbed_BackGroundBitmap.Width,
                            mainMenuForm.UnDisturbed_BackGroundBitmap.Height),
                        GraphicsUnit.Pixel);
                }

                //Rectangle to hold load percentage in pDEStandardForm
                Graphics_ZalriViaForm.DrawRectangle(
                    new Pen(ColorDP.ZalriViaWhite), 
                    SizeAndLocationClass.AdjustToScreenSize(new Rectangle(30, 170, 500, 100), 
                    SizeAndLocationClass.AdjustMentType.Width));

                // Fill width is 500 * samples / limit. The double cast avoids integer division, so
                // 10 of 40 gives 125. Because collection stops only when the counter exceeds the
                // limit, it can reach 41 of 40, which gives 512.5; Math.Round rounds half to even,
                // giving 512, slightly past the outline.
                Graphics_ZalriViaForm.FillRectangle(
                    new SolidBrush(ColorDP.ZalriViaWhite),
                    SizeAndLocationClass.AdjustToScreenSize(
                    new Rectangle(30, 170, (int)Math.Round(500 * iSampleCounter / (double)iSampleLimit), 100),
                    SizeAndLocationClass.AdjustMentType.Width));

                // The stand-still prompt is redrawn each event at a fixed position, with the font
                // scaled to the screen.
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Sensor_Calibrating_StandStill, 
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                    new SolidBrush(ColorDP.ZalriViaWhite), 30f, 70f);

                // Until the medians are computed, the _Median fields just hold the newest raw
                // reading. This copy must come before the Add calls below, or each list would
                // store the previous event's value.
                if (!bStartedCalculating)
                {//must be always before iSampleCounter++, because until the
                    //first calculation is done, i save the sensor value everytime
                    //it enters here

                        fPrimarySensorAngleOffset_Median = 
                            fPrimarySensorAngleOffset;

                        fSecondarySensorAngleOffset_Median =
                            fSecondarySensorAngleOffset;

                        fTempPitch_Median = fTempPitch;
                        fTempRoll_Median = fTempRoll;
                }

                // Samples are stored only after warm-up. All four lists get one entry per stored
                // sample, so the arrays built from them have equal length.
                if (iNewSensorDataCounter > iNewSensorDataKickInValue)
                {
                    PrimarySensorAngleArrayList.Add(fPrimarySensorAngleOffset_Median);
                    SecondarySensorAngleArrayList.Add(fSecondarySensorAngleOffset_Median);

                    PitchSensorAngleArrayList.Add(fTempPitch_Median);
                    RollSensorAngleArrayList.Add(fTempRoll_Median);

                    iSampleCounter++;
                }

                // Ends collection once the counter passes the limit, so iSampleLimit + 1 samples
                // are used; the debug limit of 40 gives 41. The bStartedCalculating check makes
                // the medians get computed only once.
                if (iSampleCounter > iSampleLimit &&
                    !bStartedCalculating)
                {
                    // Setting this first stops the raw-copy step above from overwriting the
                    // medians that follow.
                    bStartedCalculating = true;

                    // ToArray(typeof(float)) returns a float[] that can be cast directly, but it
                    // throws if any stored element is not a boxed float. The median fields added
                    // to these lists must therefore stay float.
                    fRollSensorAngleArray =
                        (float[])
                        RollSensorAngleArrayList.ToArray(typeof(float));

                    fPitchSensorAngleArray =
                        (float[])
                        PitchSensorAngleArrayList.ToArray(typeof(float));

                    fPrimarySensorAngleArray =
                        (float[])
                        PrimarySensorAngleArrayList.ToArray(typeof(float));

                    fSecondarySensorAngleArray =
                        (float[])
                        SecondarySensorAngleArrayList.ToArray(typeof(float));

                    // The median replaces the raw value in the same field, so after this point
                    // fPrimarySensorAngleOffset_Median holds the calibration result, not the last
                    // reading.
                    fPrimarySensorAngleOffset_Median =
                        UsefulMathMethods.GetMedian(fPrimarySensorAngleArray);


                    if (bDEBUG)
                    {
                        Console.WriteLine("\nNewSensorData: Just calculated median with" +
                            " UsefulMathMethods.GetMedian():");

                        // Prints every primary sample in debug mode so the median can be checked
                        // against the values it came from.
                        for (int ii = 0; ii < fPrimarySensorAngleArray.GetLength(0);
                            ii++)
                        {
                            Console.WriteLine("fPrimarySensorAngleArray[" + ii + "] = " +
                                fPrimarySensorAngleArray[ii]);
                        }

                        Console.WriteLine("\nNewSensorData: fPrimarySensorAngleOffset_Median = " +
                            fPrimarySensorAngleOffset_Median);

                        Console.WriteLine("");
                    }

                    // Pitch and roll medians are computed for every sensor type, even ones that
                    // never set pitch or roll. For those types the lists hold whatever values the
                    // fields already had.
                    fTempPitch_Median =
                        UsefulMathMethods.GetMedian(fPitchSensorAngleArray);
                            
                    fTempRoll_Median =
                        UsefulMathMethods.GetMedian(fRollSensorAngleArray);


                        fSecondarySensorAngleOffset_Median =
                            UsefulMathMethods.GetMedian(fSecondarySensorAngleArray);



                    // Called only after all four medians are set, so it sees final values. The
                    // calibrate flag is cleared next, but the sample counter and lists are not
                    // reset here.
                    ToDoWhenCalibrationFinished();

                    bCalibrateButtonPreviousl_Pressed = false;
                }
            }

            // A 200×50 box anchored to the form's bottom-right corner, with both the offset and
            // the size scaled to the screen.
            Rectangle outputSensorBasicInfoLinesBounds = new Rectangle(
                this.Width - SizeAndLocationClass.AdjustToScreenSize(200, false),
                this.Height - SizeAndLocationClass.AdjustToScreenSize(50, false),
                SizeAndLocationClass.AdjustToScreenSize(200, false),
                SizeAndLocationClass.AdjustToScreenSize(50, false));

            mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(
                Graphics_ZalriViaForm, outputSensorBasicInfoLinesBounds, true);

            // Passed by ref so the drawing method can move it on between calls, letting the two
            // lines stack inside the box.
            int LineCounter = 0;

            // Each sensor type passes its own integer argument to GetRawAccX/GetRawAccY. The
            // compass-only types and PitchRoll_FOR_CALIBRATION_USE_ONLY draw only the empty frame.
            switch (selectedTypeOfSensor)
            {
                case enumTypeOfSensor.ArmSensor:
                case enumTypeOfSensor.ArmLaserSensor:
                    mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine(
                        ("AccX:  " + mainMenuForm.serialPortSupervisor.GetRawAccX(4)).ToString(),
                        ref LineCounter,
                        mainMenuForm,
                        Graphics_ZalriViaForm,
                        outputSensorBasicInfoLinesBounds);
                    mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine(
                        ("AccY:  " + mainMenuForm.serialPortSupervisor.GetRawAccY(4)).ToString(),
                        ref LineCounter,
                        mainMenuForm,
                        Graphics_ZalriViaForm,
                        outputSensorBasicInfoLinesBounds);
                break;
                case enumTypeOfSensor.BoomSensor:
                    mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine(
                        ("AccX:  " + mainMenuForm.serialPortSupervisor.GetRawAccX(1)).ToString(),
                        ref LineCounter,
                        mainMenuForm,
                        Graphics_ZalriViaForm,
                        outputSensorBasicInfoLinesBounds);
                    mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine(
                        ("AccY:  " + mainMenuForm.serialPortSupervisor.GetRawAccY(1)).ToString(),
                        ref LineCounter,
                        mainMenuForm,
                        Graphics_ZalriViaForm,
                        outputSensorBasicInfoLinesBounds);
                break;
                case enumTypeOfSensor.BucketSensor:
                case enumTypeOfSensor.BucketSensor_BucketCalibration:
                case enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket:
                    mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine(
                        ("AccX:  " + mainMenuForm.serialPortSupervisor.GetRawAccX(5)).ToString(),
                        ref LineCounter,
                        mainMenuForm,
                        Graphics_ZalriViaForm,
                        outputSensorBasicInfoLinesBounds);
                    mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine(
                        ("AccY:  " + mainMenuForm.serialPortSupervisor.GetRawAccY(5)).ToString(),
                        ref LineCounter,
                        mainMenuForm,
                        Graphics_ZalriViaForm,
                        outputSensorBasicInfoLinesBounds);
                break;
                case enumTypeOfSensor.PitchRollCompassSensor:
                case enumTypeOfSensor.PitchRollSensor:
                    mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine(
                        ("AccX:  " + mainMenuForm.serialPortSupervisor.GetRawAccX(2)).ToString(),
                        ref LineCounter,
                        mainMenuForm,
                        Graphics_ZalriViaForm,
                        outputSensorBasicInfoLinesBounds);
                    mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine(
                        ("AccY:  " + mainMenuForm.serialPortSupervisor.GetRawAccY(2)).ToString(),
                        ref LineCounter,
                        mainMenuForm,
                        Graphics_ZalriViaForm,
                        outputSensorBasicInfoLinesBounds);
                break;
                case enumTypeOfSensor.TiltBucketSensor:
                case enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection:
                    mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine(
                        ("AccX:  " + mainMenuForm.serialPortSupervisor.GetRawAccX(6)).ToString(),
                        ref LineCounter,
                        mainMenuForm,
                        Graphics_ZalriViaForm,
                        outputSensorBasicInfoLinesBounds);
                    mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine(
                        ("AccY:  " + mainMenuForm.serialPortSupervisor.GetRawAccY(6)).ToString(),
                        ref LineCounter,
                        mainMenuForm,
                        Graphics_ZalriViaForm,
                        outputSensorBasicInfoLinesBounds);
                break;
                case enumTypeOfSensor.ArticBoomSensor:
                    mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine(
                        ("AccX:  " + mainMenuForm.serialPortSupervisor.GetRawAccX(3)).ToString(),
                        ref LineCounter,
                        mainMenuForm,
                        Graphics_ZalriViaForm,
                        outputSensorBasicInfoLinesBounds);
                    mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine(
                        ("AccY:  " + mainMenuForm.serialPortSupervisor.GetRawAccY(3)).ToString(),
                        ref LineCounter,
                        mainMenuForm,
                        Graphics_ZalriViaForm,
                        outputSensorBasicInfoLinesBounds);
                break;
            }

            // Forces an immediate repaint so the bitmap drawing done in this event appears without
            // waiting for the message loop.
            PictureBox_ZalriViaForm.Refresh();
        }

        /// <summary>
        /// Any radio error ends the wizard step at once by disposing and closing the form, which
        /// drops any samples collected so far.
        /// </summary>
        private void serialPortSupervisor_RadioError(object sender)
        {
            DisposeAndClose();            
        }
        
        /// <summary>
        /// Returns a new array one element longer with the item at the end and leaves the old array
        /// unchanged. The ArrayList constructor throws on null, so callers must start from an
        /// initialized array, even an empty one. Each call is O(n).
        /// </summary>
        internal float[] AddToFloatArray(float[] fOldArray, float fNewItem)
        {
            System.Collections.ArrayList ArrayListItems =
                new System.Collections.ArrayList(fOldArray);

            ArrayListItems.Add(fNewItem);

            return (float[])ArrayListItems.ToArray(typeof(float));
        }

        /// <summary>
        /// Double counterpart of AddToFloatArray, with the same copy-per-append behavior and the
        /// same need for a non-null starting array.
        /// </summary>
        private double[] AddToDoubleArray(double[] dOldArray, double dNewItem)
        {
            System.Collections.ArrayList ArrayListItems =
                new System.Collections.ArrayList(dOldArray);

            ArrayListItems.Add(dNewItem);

            return (double[])ArrayListItems.ToArray(typeof(double));
        }

        /// <summary>
        /// Moves the illustration state forward. Every transition sets bRepaintingBackground and
        /// calls ButtonSettings, LabelSettings and CalibrationIllustrationPBSettings in that order.
        /// Sensor types not listed do nothing and leave the timer running.
        /// </summary>
        void windowsFormsTimer_Tick(object sender, EventArgs e)
        {
            switch (selectedTypeOfSensor)
            {
                #region MAIN CONTROLLER CALIBRATION

                case enumTypeOfSensor.PitchRollCompassSensor:
                    // The timer is switched off on the first tick whatever the state, so each
                    // start yields at most one transition. If the state is neither 2 nor 4, the
                    // tick only stops the timer.
                    windowsFormsTimer.Enabled = false;

                    if (IllustrationDisplayedIs == enumIllustrationDisplayedIs.Illustration2)
                    {
                        bRepaintingBackground = true;
                        IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration3;
                        ButtonSettings();
                        LabelSettings();
                        CalibrationIllustrationPBSettings();
                    }
                    // A separate if rather than else-if, but after 2→3 this check fails, so a
                    // single tick never jumps two steps.
                    if (IllustrationDisplayedIs == enumIllustrationDisplayedIs.Illustration4)
                    {
                        bRepaintingBackground = true;
                        IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration5;
                        ButtonSettings();
                        LabelSettings();
                        CalibrationIllustrationPBSettings();
                    }
                break;

                case enumTypeOfSensor.PitchRoll_FOR_CALIBRATION_USE_ONLY:
                    // These pitch/roll types have only the 2→3 step and also stop the timer on the
                    // first tick.
                    windowsFormsTimer.Enabled = false;

                    if (IllustrationDisplayedIs == enumIllustrationDisplayedIs.Illustration2)
                    {
                        bRepaintingBackground = true;
                        IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration3;
                        ButtonSettings();
                        LabelSettings();
                        CalibrationIllustrationPBSettings();
                    }
                break;

                case enumTypeOfSensor.PitchRollSensor:
                    windowsFormsTimer.Enabled = false;

                    if (IllustrationDisplayedIs == enumIllustrationDisplayedIs.Illustration2)
                    {
                        bRepaintingBackground = true;
                        IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration3;
                        ButtonSettings();
                        LabelSettings();
                        CalibrationIllustrationPBSettings();
                    }
                break;

                case enumTypeOfSensor.Compass_FOR_CALIBRATION_USE_ONLY:

                    // Compass calibration advances one step per tick (2→3→4→5) and stops the timer
                    // only on reaching 5. If the state is 1 or 5 when a tick arrives, nothing
                    // changes and the timer keeps running.
                    if (IllustrationDisplayedIs == enumIllustrationDisplayedIs.Illustration2)
                    {
                        bRepaintingBackground = true;
                        IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration3;
                        ButtonSettings();
                        LabelSettings();
                        CalibrationIllustrationPBSettings();
                    }
                    else if (IllustrationDisplayedIs == enumIllustrationDisplayedIs.Illustration3)
                    {
                        bRepaintingBackground = true;
                        IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration4;
                        ButtonSettings();
                        LabelSettings();
                        CalibrationIllustrationPBSettings();
                    }
                    else if (IllustrationDisplayedIs == enumIllustrationDisplayedIs.Illustration4)
                    {
                        windowsFormsTimer.Enabled = false;

                        bRepaintingBackground = true;
                        IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration5;
                        ButtonSettings();
                        LabelSettings();
                        CalibrationIllustrationPBSettings();
                    }
                break;

                #endregion

                #region MAIN CONTROLLER VERIFICATION

                case enumTypeOfSensor.Compass_FOR_VERIFICATION_USE_ONLY:

                    // Verification walks the full sequence 1→2→3→4→5, one step per tick, and
                    // disables the timer on the last step.
                    if (IllustrationDisplayedIs == enumIllustrationDisplayedIs.Illustration1)
                    {
                        bRepaintingBackground = true;
                        IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration2;
                        ButtonSettings();
                        LabelSettings();
                        CalibrationIllustrationPBSettings();
                    }
                    else if (IllustrationDisplayedIs == enumIllustrationDisplayedIs.Illustration2)
                    {
                        bRepaintingBackground = true;
                        IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration3;
                        ButtonSettings();
                        LabelSettings();
                        CalibrationIllustrationPBSettings();
                    }
                    else if (IllustrationDisplayedIs == enumIllustrationDisplayedIs.Illustration3)
                    {
                        bRepaintingBackground = true;
                        IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration4;
                        ButtonSettings();
                        LabelSettings();
                        CalibrationIllustrationPBSettings();
                    }
                    else if (IllustrationDisplayedIs == enumIllustrationDisplayedIs.Illustration4)
                    {
                        windowsFormsTimer.Enabled = false;

                        bRepaintingBackground = true;
                        IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration5;
                        ButtonSettings();
                        LabelSettings();
                        CalibrationIllustrationPBSettings();
                    }
                break;

                #endregion
            }
        }
    }
}
