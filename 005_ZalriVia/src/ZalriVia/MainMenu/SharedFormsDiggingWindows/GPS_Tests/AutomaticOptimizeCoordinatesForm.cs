/*
 * Searches for the antenna position values that best match a set of stored excavator positions to
 * reference coordinates, then shows the remaining error per point. Construction reads the stored
 * positions and the auxiliary antenna values, and draws the background and buttons. It then builds
 * an UpdateExcavator focused on the bucket tip and runs the whole search synchronously in
 * SetValues. For each candidate, CalculateErrorPosition computes the bucket tip from each stored
 * position and subtracts the matching reference coordinate. The candidate with the smallest
 * worst-point error is kept. DrawError prints that candidate's errors, and the back button hands
 * them to ShowErrorInfoForm.
 */
namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests
{
    using ZalriVia.GraphicClasses;
    using ZalriVia.GraphicClasses.NewGraphicClasses;
    using ZalriVia.MainMenu.Settings.Hardware.GPS;
    using ZalriVia.DrawingClasses;
    using IxraVo.Vector;
    using Microsoft.WindowsMobile.DirectX;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    internal class AutomaticOptimizeCoordinatesForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        private PictureBoxButton SaveButton;
        /// <summary>
        /// Error vector per compared point; its length is the smaller of the excavator and
        /// reference coordinate counts.
        /// </summary>
        private dVector3[] dPositionError;
        /// <summary>
        /// Stored excavator positions read by the excavator record's name; CalculateErrorPosition
        /// indexes it by point, so it needs at least as many entries as dPositionError.
        /// </summary>
        private ExcavatorPositionStruct[] exPosStruct;
        /// <summary>
        /// Length of the X–Z part of the antenna 1 swing-centre vector at the start; the search
        /// keeps this length fixed while it varies X.
        /// </summary>
        private float fRadius;
        private InfoToStoreCoordinate ExcavatorInfo;
        private InfoToStoreCoordinate ReferenceInfo;
        private Brush TextBrush;
        private Color TextBackGroundColor;
        private Font TextFont;
        private Brush TextDisplayedNotWrittenBrush;
        private Brush ChosenTextBrush;
        private bool fromDigWarn;
        /// <summary>
        /// Number of steps per varied axis; with two GPS antennas the search tries 200 × 200 =
        /// 40,000 combinations, each over every point.
        /// </summary>
        private int iValuesToGo = 200;
        private UpdateExcavator updateExcavator;
        /// <summary>
        /// Antenna 1 to antenna 2 vector, rebuilt by SetAntennaBodyes and rotated in place by
        /// SetHeadingBoomIfToAntenna for each point.
        /// </summary>
        private Vector3 vBody_Ant1Ant2;
        /// <summary>
        /// Auxiliary antenna values as (roll, height, pitch) for the current excavator; SetValues
        /// varies its Z during the search.
        /// </summary>
        private Vector3 vOriginalAntenna2;
        private bool bFinishedDrawing = true;
        /// <summary>
        /// Capital delta used as the prefix of the three axis column headings.
        /// </summary>
        private string sGreekCapitalDelta = Convert.ToChar(0x394).ToString();
        private IContainer components;

        /// <summary>
        /// The whole search runs inside AddControlsAndCreateObjects, so the constructor returns
        /// only after every candidate has been evaluated and the result drawn.
        /// </summary>
        internal AutomaticOptimizeCoordinatesForm(MainMenuForm mainMenuFormIncoming, InfoToStoreCoordinate excavatorInfoIncoming, InfoToStoreCoordinate referenceInfoIncoming, bool fromDigWarn)
        {
            this.InitializeComponent();
            this.fromDigWarn = fromDigWarn;
            this.mainMenuForm = mainMenuFormIncoming;
            this.ExcavatorInfo = excavatorInfoIncoming;
            this.ReferenceInfo = referenceInfoIncoming;
            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// The UpdateExcavator must exist before fRadius is taken from its antenna vector, and
        /// SetValues runs last because it uses the fields set above.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.exPosStruct = this.mainMenuForm.ex.ReadExcavatorPositionStruct(this.ExcavatorInfo.sName);
            this.vOriginalAntenna2 = new Vector3(this.mainMenuForm.ex.ReadRollAuxAntenna(this.mainMenuForm.ex.GetCurrentExcavatorName), this.mainMenuForm.ex.ReadHeightAuxAntenna(this.mainMenuForm.ex.GetCurrentExcavatorName), this.mainMenuForm.ex.ReadPitchAuxAntenna(this.mainMenuForm.ex.GetCurrentExcavatorName));
            // Only as many points are compared as both coordinate lists have; for example, 5
            // excavator and 4 reference coordinates give 4 error entries.
            int length = this.ExcavatorInfo.dCoordinates.Length;
            if (length > this.ReferenceInfo.dCoordinates.Length)
            {
                length = this.ReferenceInfo.dCoordinates.Length;
            }
            this.dPositionError = new dVector3[length];
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.BackGroundMap_SetBucketPushNext, FontClass.Font_Regular_30f, new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(400f, 10f, 230f, (float) this.mainMenuForm.graphicParameters.BucketCalibrationLabelHeight)));
            this.mainMenuForm.gmc.graphBitmapMet.DrawWholebackGroundPictureSeeThrough(CalriLio.PNGImageNamed.Move_Illustration_Position1_640x360(), this.Graphics_ZalriViaForm);
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
            this.SaveButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            this.SaveButton.Pressed += new EventHandler(this.SaveButton_Pressed);
            this.updateExcavator = new UpdateExcavator(this.mainMenuForm.ex.GetCurrentExcavatorType(this.mainMenuForm), FocusSetting.FocusBucketTip, Possible_Projects_OneDTwoD.PlaneDigging, this.mainMenuForm, enumReferenceMode.RefBucket);
            this.TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f);
            this.TextBrush = new SolidBrush(this.mainMenuForm.graphicParameters.CalculatorTextBoxForeColor);
            this.TextBackGroundColor = this.mainMenuForm.graphicParameters.CalculatorTextBoxBackColor;
            this.TextDisplayedNotWrittenBrush = new SolidBrush(Color.FromArgb(0xa2, 0xa2, 0xa2));
            // Example: an X of 3 and a Z of 4 give a radius of 5.
            this.fRadius = (float) Math.Sqrt(Math.Pow((double) this.updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X, 2.0) + Math.Pow((double) this.updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z, 2.0));
            this.ChosenTextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
            this.updateExcavator.bSkipSurfaceCheck = true;
            this.SetValues();
        }

        /// <summary>
        /// Waits while bFinishedDrawing is false, detaches the button handlers, disposes the
        /// buttons, picture box and excavator model, then closes the form.
        /// </summary>
        internal override void DisposeAndClose()
        {
            while (!this.bFinishedDrawing)
            {
            }
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (this.SaveButton != null)
            {
                this.SaveButton.Pressed -= new EventHandler(this.SaveButton_Pressed);
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.SaveButton != null)
            {
                this.SaveButton.Dispose();
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.updateExcavator != null)
            {
                this.updateExcavator.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Fills vErrorArray[i] with the computed bucket tip for AnglesToCheck[i] minus
        /// ReferenceInfo.dCoordinates[i], for every index of vErrorArray, so the other arrays must
        /// be at least that long. It writes the compass angle back into AnglesToCheck[i] and, with
        /// two antennas, the boom heading into exPosStruct[i].
        /// </summary>
        private void CalculateErrorPosition(ExcavatorPositionStruct[] AnglesToCheck, ref dVector3[] vErrorArray)
        {
            for (int i = 0; i < vErrorArray.Length; i++)
            {
                float num2 = 0f;
                HeightOfBucket stateOfBucket = HeightOfBucket.BelowTarget;
                dVector3 vectord = new dVector3();
                switch (this.mainMenuForm.gpsInformation.typeOfPositionSystem)
                {
                    case TypeOfPositionSystem.Single_GPS:
                    {
                        // Single antenna: the antenna vector is flattened (Y set to 0) and tilted
                        // by the negated pitch and roll, and its angle atan(X/Z) is subtracted
                        // from the antenna heading; for example, X equal to Z gives atan(1) = π/4.
                        Vector3 vector = this.updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS;
                        vector.Y = 0f;
                        vector.TransformCoordinate(Matrix.RotationYawPitchRoll(0f, -AnglesToCheck[i].angleStruct.fPitchAngle, -AnglesToCheck[i].angleStruct.fRollAngle));
                        AnglesToCheck[i].angleStruct.fCompassAngle = AnglesToCheck[i].fHeadingOneAntenna - ((float) Math.Atan((double) (vector.X / vector.Z)));
                        break;
                    }
                    case TypeOfPositionSystem.Double_GPS:
                        // The body vector is rebuilt before every point because
                        // SetHeadingBoomIfToAntenna rotates it in place; without this, the
                        // rotations of earlier points would add up.
                        this.SetAntennaBodyes();
                        this.SetHeadingBoomIfToAntenna(AnglesToCheck, i);
                        AnglesToCheck[i].angleStruct.fCompassAngle = this.exPosStruct[i].fHeading_Boom;
                        break;

                    default:
                        break;
                }
                // EquateExcavator works from the angles just set on AS; its height and
                // bucket-state outputs are not used here.
                this.updateExcavator.AS = AnglesToCheck[i].angleStruct;
                this.updateExcavator.EquateExcavator(ref num2, ref stateOfBucket, false);
                // The axes are matched between the two frames: the tip's Z is added to X, its X to
                // Y and its Y to Z.
                vectord.X = AnglesToCheck[i].vAntennaPos.X + this.updateExcavator.vPartOfBucketTipInUse.Z;
                vectord.Y = AnglesToCheck[i].vAntennaPos.Y + this.updateExcavator.vPartOfBucketTipInUse.X;
                vectord.Z = AnglesToCheck[i].vAntennaPos.Z + this.updateExcavator.vPartOfBucketTipInUse.Y;
                // Positive components mean the computed tip lies beyond the reference coordinate
                // along that axis.
                vErrorArray[i] = dVector3.Subtract(vectord, this.ReferenceInfo.dCoordinates[i]);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Draws three columns at x = 350, 450 and 550 and a heading row at y = 110, all
        /// screen-adjusted. Point n (1-based) goes 40 × n below the heading, so point 3 sits 120
        /// below it. Nothing is cleared first, so a second call would draw over the first values.
        /// </summary>
        private void DrawError()
        {
            float num = SizeAndLocationClass.AdjustToScreenSize(350, true);
            float num2 = SizeAndLocationClass.AdjustToScreenSize(450, true);
            float num3 = SizeAndLocationClass.AdjustToScreenSize(550, true);
            float num4 = SizeAndLocationClass.AdjustToScreenSize((float) 110f, false);
            this.Graphics_ZalriViaForm.DrawString(this.sGreekCapitalDelta + this.mainMenuForm.gmc.getStringsMethods.GetXAxisProperly(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), this.ChosenTextBrush, num, num4);
            this.Graphics_ZalriViaForm.DrawString(this.sGreekCapitalDelta + this.mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), this.ChosenTextBrush, num2, num4);
            this.Graphics_ZalriViaForm.DrawString(this.sGreekCapitalDelta + this.mainMenuForm.gmc.getStringsMethods.GetZAxisProperly(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), this.ChosenTextBrush, num3, num4);
            int num5 = 0;
            for (int i = 0; i < this.dPositionError.Length; i++)
            {
                // When the country setting swaps coordinates, the first column shows the Y error
                // and the second the X error; the Z column is unchanged.
                if (UsefulBoolMethods.SwapCoordinatesXY(this.mainMenuForm.ex.ReadCountry()))
                {
                    num5 = i + 1;
                    this.Graphics_ZalriViaForm.DrawString(num5.ToString() + ":", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), this.ChosenTextBrush, num - SizeAndLocationClass.AdjustToScreenSize(30, false), num4 + SizeAndLocationClass.AdjustToScreenSize((int) (40 * num5), false));
                    // Each value is rounded to three decimals before it is formatted with three
                    // decimals.
                    this.Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(this.dPositionError[i].Y, 3).ToString(), 3), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), this.ChosenTextBrush, num, num4 + SizeAndLocationClass.AdjustToScreenSize((int) (40 * num5), false));
                    this.Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(this.dPositionError[i].X, 3).ToString(), 3), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), this.ChosenTextBrush, num2, num4 + SizeAndLocationClass.AdjustToScreenSize((int) (40 * num5), false));
                    this.Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(this.dPositionError[i].Z, 3).ToString(), 3), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), this.ChosenTextBrush, num3, num4 + SizeAndLocationClass.AdjustToScreenSize((int) (40 * num5), false));
                }
                else
                {
                    num5 = i + 1;
                    this.Graphics_ZalriViaForm.DrawString(num5.ToString() + ":", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), this.ChosenTextBrush, num - SizeAndLocationClass.AdjustToScreenSize(30, false), num4 + SizeAndLocationClass.AdjustToScreenSize((int) (40 * num5), false));
                    this.Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(this.dPositionError[i].X, 3).ToString(), 3), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), this.ChosenTextBrush, num, num4 + SizeAndLocationClass.AdjustToScreenSize((int) (40 * num5), false));
                    this.Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(this.dPositionError[i].Y, 3).ToString(), 3), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), this.ChosenTextBrush, num2, num4 + SizeAndLocationClass.AdjustToScreenSize((int) (40 * num5), false));
                    this.Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(this.dPositionError[i].Z, 3).ToString(), 3), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), this.ChosenTextBrush, num3, num4 + SizeAndLocationClass.AdjustToScreenSize((int) (40 * num5), false));
                }
            }
            // Assigning the bitmap and refreshing makes the drawn table visible at once.
            this.PictureBox_ZalriViaForm.Image = this.Bitmap_ZalriViaForm;
            this.PictureBox_ZalriViaForm.Refresh();
        }

        private void DrawEverything()
        {
            this.DrawError();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            base.ClientSize = new Size(638, 455);
            this.Name = "FirstPointTrenchBottomForm";
            this.Text = "FirstPointTrenchBottomForm";
            this.ResumeLayout(false);
        }

        private void SaveButton_Pressed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Passes the names, the origin flag and the kept error vectors to a new ShowErrorInfoForm,
        /// makes it visible and active, then closes this form.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            ShowErrorInfoForm form = new ShowErrorInfoForm(this.mainMenuForm, this.ExcavatorInfo.sName, this.ReferenceInfo.sName, this.fromDigWarn, this.dPositionError) {
                Visible = true
            };
            form.Activate();
            this.DisposeAndClose();
        }

        /// <summary>
        /// Builds the antenna 1 to antenna 2 body vector from the current antenna 1 vector, with
        /// its X and Y negated, and from vOriginalAntenna2. Y is ant2.Y + ant1.Y and Z is ant1.Z −
        /// ant2.Z; only X depends on the signs.
        /// </summary>
        private void SetAntennaBodyes()
        {
            float num = -this.updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X;
            float num2 = -this.updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Y;
            float z = this.updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z;
            float num4 = this.vOriginalAntenna2.X;
            float num5 = this.vOriginalAntenna2.Y;
            float num6 = this.vOriginalAntenna2.Z;
            Vector3 vAnt1SwingCenter_ConstantStartPoint_GPS = this.updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS;
            // With ant1.X = −0.5 and ant2.X = −0.4, the first branch gives −0.4 − 0.5 = −0.9. With
            // ant1.X = 0.5 and ant2.X = 0.4, the second gives −0.5 − 0.4 = −0.9. With ant1.X =
            // −0.5 and ant2.X = 0.4, the last gives 0.4 − 0.5 = −0.1.
            if ((num > 0f) && (num4 < 0f))
            {
                this.vBody_Ant1Ant2 = new Vector3(num4 - num, num5 - num2, z - num6);
            }
            else if ((num4 > 0f) && (num < 0f))
            {
                this.vBody_Ant1Ant2 = new Vector3(num - num4, num5 - num2, z - num6);
            }
            else
            {
                this.vBody_Ant1Ant2 = new Vector3(num4 - num, num5 - num2, z - num6);
            }
        }

        /// <summary>
        /// Acts only when the position system struct reports two antennas. It tilts the body vector
        /// by the pitch and negated roll, takes the vector's direction angle, and sets the boom
        /// heading to antenna 2's heading in radians minus that angle.
        /// </summary>
        private void SetHeadingBoomIfToAntenna(ExcavatorPositionStruct[] AnglesToCheck, int iIncoming)
        {
            if (this.mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem == TypeOfPositionSystem.Double_GPS)
            {
                this.vBody_Ant1Ant2.TransformCoordinate(Matrix.RotationYawPitchRoll(0f, AnglesToCheck[iIncoming].angleStruct.fPitchAngle, -AnglesToCheck[iIncoming].angleStruct.fRollAngle));
                float num = UsefulMathMethods.DirectionAngleBjorn(this.vBody_Ant1Ant2);
                // A negative difference is wrapped by adding 2π; for example, 10° is 0.1745 rad,
                // and with an angle of 1.0 the result is 0.1745 − 1.0 + 6.2832 = 5.4577.
                if (((this.exPosStruct[iIncoming].fHeading_Antenna2 * Convert.ToSingle((double) (3.1415926535897931 / 180.0))) - num) < 0f)
                {
                    this.exPosStruct[iIncoming].fHeading_Boom = (Convert.ToSingle((double) (6.2831853071795862 / 1.0)) + (this.exPosStruct[iIncoming].fHeading_Antenna2 * Convert.ToSingle((double) (3.1415926535897931 / 180.0)))) - num;
                }
                else
                {
                    this.exPosStruct[iIncoming].fHeading_Boom = (this.exPosStruct[iIncoming].fHeading_Antenna2 * Convert.ToSingle((double) (3.1415926535897931 / 180.0))) - num;
                }
            }
        }

        /// <summary>
        /// Steps X of the antenna 1 vector (and, with two antennas, Z of antenna 2) by 0.001 around
        /// its start value and computes the errors for each candidate. It keeps the candidate whose
        /// largest error is smallest, then copies those errors into dPositionError and draws them.
        /// </summary>
        private void SetValues()
        {
            // Best largest error so far; the start value 100000 lets the first candidate whose
            // errors are all below it win.
            double num = 100000.0;
            dVector3[] vectorArray = new dVector3[this.dPositionError.Length];
            // Half the step count centres the steps on the start value; with a half of 100, X runs
            // from start − 0.100 to start + 0.099.
            int num2 = UsefulMathMethods.GetHalf(this.iValuesToGo);
            float num5 = this.updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X;
            float num6 = this.vOriginalAntenna2.Z;
            // Sign of the starting Z, with zero counted as positive; it is applied again to each
            // recomputed Z.
            float num7 = this.updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z < 0 ? -1f : 1f;
            for (int i = 0; i < this.iValuesToGo; i++)
            {
                // Each step adds (i - half) × 0.001 to the fixed start value.
                this.updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X = num5 + (0.001f * (i - num2));
                // Z is recomputed so the horizontal distance to the swing centre stays equal to
                // fRadius, with the sign of the start Z. It becomes NaN if |X| exceeds the radius.
                this.updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z = num7 * (float) Math.Sqrt(Math.Pow((double) this.fRadius, 2.0) - Math.Pow((double) this.updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X, 2.0));
                // With a single antenna, antenna 2 is not varied and each X is evaluated once.
                bool flag2 = this.mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem == TypeOfPositionSystem.Double_GPS;
                {
                    for (int j = 0; j < (flag2 ? this.iValuesToGo : 1); j++)
                    {
                        // The step is added to the fixed start value of antenna 2's Z.
                        if (flag2)
                            this.vOriginalAntenna2.Z = num6 + (0.001f * (j - num2));
                        // CalculateErrorPosition overwrites dPositionError for every candidate, so
                        // the best result is kept apart in vectorArray.
                        this.CalculateErrorPosition(this.exPosStruct, ref this.dPositionError);
                        double num4 = 0.0;
                        bool flag = true;
                        // A candidate is dropped as soon as one point's error reaches the current
                        // best; otherwise num4 ends as its largest error. For example, with a best
                        // of 0.05, errors 0.02 and 0.06 are dropped at 0.06, while errors 0.02 and
                        // 0.04 are kept and the best becomes 0.04.
                        for (int k = 0; k < this.dPositionError.Length; k++)
                        {
                            if (this.dPositionError[k].Length() < num)
                            {
                                if (this.dPositionError[k].Length() > num4)
                                {
                                    num4 = this.dPositionError[k].Length();
                                }
                                continue;
                            }
                            flag = false;
                            break;
                        }
                        if (flag)
                        {
                            num = num4;
                            UsefulArrayMethods.SetValuesInSecondToFirst<dVector3>(ref vectorArray, this.dPositionError);
                        }
                    }
                }
            }
            // The kept errors replace the last candidate's errors before drawing.
            UsefulArrayMethods.SetValuesInSecondToFirst<dVector3>(ref this.dPositionError, vectorArray);
            this.DrawEverything();
        }
    }
}
