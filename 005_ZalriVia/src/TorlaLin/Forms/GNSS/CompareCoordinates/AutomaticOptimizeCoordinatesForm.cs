/*
 * Searches for the antenna offsets that make the computed bucket-tip positions best match a set of
 * reference coordinates, then draws the remaining error of each point. The constructor reads the
 * stored position records and antenna offsets, creates the buttons and an UpdateExcavator, and
 * then runs the grid search in SetValues. Each candidate moves antenna 1 along a circle of fixed
 * radius around the swing center and, with two antennas, also shifts antenna 2's Z.
 * CalculateErrorPosition then recomputes the heading, runs the excavator equation and subtracts
 * the reference coordinates. The candidate whose largest error length is smallest is kept and
 * drawn as a ΔX/ΔY/ΔZ table. The Back button hands that error array to ShowErrorInfoForm and
 * closes this form.
 */
using ZalriVia.DrawingClasses;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Verification.GPSCoordinateCheck;
using Microsoft.DirectX;
using MathLibrary = TorlaLin.Mathematics.MathLibrary;
using System;
using System.Drawing;
using ZalriVia.Business.Kinematics;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.Structs;
using ZalriVia;
using ZalriVia.MainMenu.Settings.Hardware.GPS;

namespace TorlaLin.Forms.GNSS.CompareCoordinates
{
    public class AutomaticOptimizeCoordinatesForm : ZalriViaForm
    {
        #region Declarations
        private PictureBoxButton BackButton;
        private PictureBoxButton SaveButton;
        private System.Drawing.Brush TextBrush;
        private System.Drawing.Color TextBackGroundColor;
        private Font TextFont;
        private Brush TextDisplayedNotWrittenBrush;
        private Brush ChosenTextBrush;
        private UpdateExcavator updateExcavator;

        private InfoToStoreCoordinate ExcavatorInfo;
        private InfoToStoreCoordinate ReferenceInfo;
        /// <summary>
        /// Position records read for ExcavatorInfo.sName. CalculateErrorPosition rewrites their
        /// compass angle and boom heading on every candidate, so they hold the last candidate's
        /// values, not the original ones.
        /// </summary>
        private ExcavatorPositionStruct[] exPosStruct;
        /// <summary>
        /// Horizontal distance of antenna 1 from the swing center, sqrt(X² + Z²). It is fixed
        /// before the search so each candidate X keeps the antenna on the same circle.
        /// </summary>
        private float fRadius;
        /// <summary>
        /// One error vector per compared point, computed position minus reference. During the
        /// search it is overwritten per candidate; afterwards it holds the best candidate's errors.
        /// </summary>
        private dVector3[] dPositionError;
        /// <summary>
        /// Character code 916 is the Greek capital delta, Δ. It is prefixed to each axis heading.
        /// </summary>
        private string sGreekCapitalDelta = Convert.ToChar(916).ToString();
        /// <summary>
        /// Antenna 1 to antenna 2 vector. SetAntennaBodyes rebuilds it and
        /// SetHeadingBoomIfToAntenna then rotates it in place, so the two must run in that order
        /// for each point.
        /// </summary>
        private Vector3 vBody_Ant1Ant2;
        private bool fromDigWarn;

        private bool bFinishedDrawing = true;
        /// <summary>
        /// Antenna 2 offset, built with the roll, height and pitch aux-antenna readings as X, Y and
        /// Z. Its Z is stepped during the search when two antennas are used.
        /// </summary>
        private Vector3 vOriginalAntenna2;
        /// <summary>
        /// Number of candidates per searched axis. With two antennas this gives 200 × 200 = 40,000
        /// evaluations, each over every compared point.
        /// </summary>
        private int iValuesToGo = 200;
        #endregion

        /// <summary>
        /// The incoming values are stored before AddControlsAndCreateObjects runs, because that
        /// method reads ExcavatorInfo.sName and both coordinate arrays.
        /// </summary>
        public AutomaticOptimizeCoordinatesForm(MainMenuForm mainMenuFormIncoming,
            InfoToStoreCoordinate excavatorInfoIncoming,
            InfoToStoreCoordinate referenceInfoIncoming, bool fromDigWarn)
        {
            InitializeComponent();
            this.fromDigWarn = fromDigWarn;
            mainMenuForm = mainMenuFormIncoming;
            ExcavatorInfo = excavatorInfoIncoming;
            ReferenceInfo = referenceInfoIncoming;
            AddControlsAndCreateObjects();
        }

        #region Methods
        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            exPosStruct = mainMenuForm.ex.ReadExcavatorPositionStruct(ExcavatorInfo.sName);
            // These offsets are read for the current excavator name, while exPosStruct is read for
            // ExcavatorInfo.sName.
            vOriginalAntenna2 = new Vector3(mainMenuForm.ex.ReadRollAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName),
                mainMenuForm.ex.ReadHeightAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName),
                mainMenuForm.ex.ReadPitchAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName));

            // Only as many points as both arrays hold are compared. For example, 5 excavator and 3
            // reference coordinates give 3 error entries, so indexing either array stays in range.
            var iMinValue = ExcavatorInfo.dCoordinates.Length;

            if (iMinValue > ReferenceInfo.dCoordinates.Length)
                iMinValue = ReferenceInfo.dCoordinates.Length;

            dPositionError = new dVector3[iMinValue];
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.BackGroundMap_SetBucketPushNext,
                FontClass.Font_Regular_30f, new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(400,10,230, mainMenuForm.graphicParameters.BucketCalibrationLabelHeight)));
            mainMenuForm.gmc.graphBitmapMet.DrawWholebackGroundPictureSeeThrough(ZalriVia.Presentation.Components.ImageFileRetriever.Move_Illustration_Position1_640x360(), Graphics_ZalriViaForm);
            // The handlers are attached here and detached again in DisposeAndClose before the
            // buttons are disposed.
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            SaveButton.Pressed += new EventHandler(SaveButton_Pressed);

            // UpdateExcavator must exist before fRadius is computed, because fRadius reads its
            // antenna-1 vector.
            updateExcavator = new UpdateExcavator(mainMenuForm.ex.GetCurrentExcavatorType(mainMenuForm), FocusSetting.FocusBucketTip,
                    Possible_Projects_OneDTwoD.PlaneDigging, mainMenuForm, enumReferenceMode.RefBucket);
            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f);
            TextBrush = new SolidBrush(mainMenuForm.graphicParameters.CalculatorTextBoxForeColor);
            TextBackGroundColor = mainMenuForm.graphicParameters.CalculatorTextBoxBackColor;
            TextDisplayedNotWrittenBrush = new SolidBrush(Color.FromArgb(162, 162, 162));
            // Example: antenna 1 at X 0.6, Z 0.8 gives fRadius 1.0. The Y component is left out.
            fRadius = (float)Math.Sqrt(Math.Pow(updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X, 2) + Math.Pow(updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z, 2));

            ChosenTextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
            // Set before SetValues, which runs the excavator equation once per candidate.
            updateExcavator.bSkipSurfaceCheck = true;
            SetValues();
        }

        private void SetValues()
        {
            // Upper bound on the accepted largest error. A candidate is kept only if every error
            // length is below it, and the bound then drops to that candidate's largest error.
            double di=100000;
            dVector3[] dPositionReturn = new dVector3[dPositionError.Length];
            // The offsets are centred on the start values. For example, if iMiddle were 100, i
            // would give X offsets from -0.100 to +0.099.
            int iMiddle = MathLibrary.GetHalf(iValuesToGo);
            float fStartX = updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X;
            float fStartAnt2Z = vOriginalAntenna2.Z;
            // A start Z of exactly 0 counts as positive.
            float fSignZ = updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z < 0 ? -1f : 1f;
            for (int i = 0; i < iValuesToGo; i++)
            {
                // Steps of 1 mm scaled by the distance of i from iMiddle. They are added to the
                // fixed start X.
                updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X = fStartX + 0.001f * (i-iMiddle);
                // Keeps X² + Z² equal to fRadius², with the sign of the start Z. Example: fRadius
                // 1.0, X 0.601 gives Z ≈ 0.7992. A real Z needs |X| ≤ fRadius.
                updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z = fSignZ * (float)Math.Sqrt(Math.Pow(fRadius, 2) - Math.Pow(updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X, 2));
                // Antenna 2 is varied only with two antennas. Otherwise each antenna 1 candidate
                // is evaluated once.
                bool bDoubleGps = mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem ==
                    TypeOfPositionSystem.Double_GPS;
                {
                    for (int j = 0; j < (bDoubleGps ? iValuesToGo : 1); j++)
                    {
                        // Steps are added to the fixed start value of antenna 2's Z.
                        if (bDoubleGps)
                            vOriginalAntenna2.Z = fStartAnt2Z + 0.001f*(j-iMiddle);

                        // Reads the antenna vectors that were just changed, through
                        // updateExcavator and vOriginalAntenna2.
                        CalculateErrorPosition(exPosStruct, ref dPositionError);
                        double diTemp = 0;
                        bool bContinue = true;
                        // Minimax test. diTemp collects the largest error length, and the first
                        // length not below di rejects the candidate at once.
                        for (int k = 0; k < dPositionError.Length; k++)
                        {
                            if (dPositionError[k].Length() < di)
                            {
                                if (dPositionError[k].Length() > diTemp)
                                    diTemp = dPositionError[k].Length();
                            }
                            else
                            {
                                bContinue = false;
                                break;
                            }
                        }

                        // Example: with di 0.06, errors of length 0.02, 0.05 and 0.03 are accepted
                        // and di becomes 0.05. A later candidate with 0.04 and 0.06 is rejected at
                        // 0.06. Ties are not accepted, so the earliest of equal candidates wins.
                        if (bContinue)
                        {
                            di = diTemp;
                            // A copy is needed because the next candidate overwrites
                            // dPositionError in place.
                            UsefulArrayMethods.SetValuesInSecondToFirst(ref dPositionReturn, dPositionError);
                        }
                    }
                }
            }

            // Puts the best errors back into dPositionError, which is the array that DrawError and
            // the Back button use.
            UsefulArrayMethods.SetValuesInSecondToFirst(ref dPositionError, dPositionReturn);
            DrawEverything();
        }

        /// <summary>
        /// With two antennas, sets the boom heading of record iIncoming as the antenna-2 heading
        /// (degrees turned into radians) minus the direction angle of the tilted antenna vector.
        /// Nothing is changed for other position systems.
        /// </summary>
        private void SetHeadingBoomIfToAntenna(ExcavatorPositionStruct[] AnglesToCheck, int iIncoming)
        {
            if (mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem == TypeOfPositionSystem.Double_GPS)

            {
                // Tilts the body vector by the record's pitch and negated roll, with no yaw,
                // before its direction is taken.
                vBody_Ant1Ant2.TransformCoordinate(Matrix.RotationYawPitchRoll(0,AnglesToCheck[iIncoming].angleStruct.fPitchAngle, -AnglesToCheck[iIncoming].angleStruct.fRollAngle));
            
            var fAngle = MathLibrary.DirectionAngleBjorn(vBody_Ant1Ant2);
            // A negative difference is raised by one full turn. Example: heading 10° is 0.1745
            // rad, and with fAngle 0.5 this gives -0.3255 + 6.2832 = 5.9577 rad.
            if (exPosStruct[iIncoming].fHeading_Antenna2 * Convert.ToSingle(Math.PI / 180) - fAngle < 0)
            {
                exPosStruct[iIncoming].fHeading_Boom = (Convert.ToSingle(2 * Math.PI)) + exPosStruct[iIncoming].fHeading_Antenna2 * Convert.ToSingle(Math.PI / 180) - fAngle;
            }
            else
                exPosStruct[iIncoming].fHeading_Boom = exPosStruct[iIncoming].fHeading_Antenna2 * Convert.ToSingle(Math.PI / 180) - fAngle;
            }
        }

        /// <summary>
        /// Builds vBody_Ant1Ant2 from antenna 1's position, with X and Y negated, and the antenna 2
        /// offset. The Z component is always z1 - z2 and the Y component y2 - y1.
        /// </summary>
        private void SetAntennaBodyes()
        {
            var x1 = -updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X;
            var y1 = -updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Y;
            var z1 = updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z;
            var x2 = vOriginalAntenna2.X;
            var y2 = vOriginalAntenna2.Y;
            var z2 = vOriginalAntenna2.Z;

            Vector3 vOrigin = updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS;

            // When the antennas lie on opposite sides, X is always negative. For example, x1 0.5
            // and x2 -0.3 give -0.8, and x1 -0.5 and x2 0.3 also give -0.8. When they are on the
            // same side, x2 - x1 keeps its sign.
            if (x1 > 0 && x2 < 0)
            {
                vBody_Ant1Ant2 = new Vector3(x2 - x1,
                    y2 - y1, z1 - z2);
            }
            else if (x2 > 0 && x1 < 0)
            {
                vBody_Ant1Ant2 = new Vector3(x1 - x2,
                    y2 - y1, z1 - z2);
            }
            else
            {
                vBody_Ant1Ant2 = new Vector3(x2 - x1,
                    y2 - y1, z1 - z2);
            }
        }
        private void DrawEverything()
        {
            DrawError();

        }

        /// <summary>
        /// Draws the three Δ headings, then one row per point at 40 scaled units times the row
        /// number below the top. It then shows the bitmap in the picture box.
        /// </summary>
        private void DrawError()
        {
            var canvasPosX = SizeAndLocationClass.AdjustToScreenSize(350, true);
            var canvasPosY = SizeAndLocationClass.AdjustToScreenSize(450, true);
            var canvasPosZ = SizeAndLocationClass.AdjustToScreenSize(550, true);
            var top = SizeAndLocationClass.AdjustToScreenSize(110f, false);


            Graphics_ZalriViaForm.DrawString(sGreekCapitalDelta + mainMenuForm.gmc.getStringsMethods.GetXAxisProperly(),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), ChosenTextBrush, canvasPosX, top);

            Graphics_ZalriViaForm.DrawString(sGreekCapitalDelta + mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), ChosenTextBrush, canvasPosY, top);

            Graphics_ZalriViaForm.DrawString(sGreekCapitalDelta + mainMenuForm.gmc.getStringsMethods.GetZAxisProperly(),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), ChosenTextBrush, canvasPosZ, top);

            int t = 0;
            for (int i = 0; i < dPositionError.Length; i++)
            {

                // For countries where SwapCoordinatesXY is true, the X column shows the Y error
                // and the Y column shows the X error. Z is the same in both branches.
                if (UsefulBoolMethods.SwapCoordinatesXY(mainMenuForm.ex.ReadCountry()))
                {
                    t = i + 1;
                    // X-Coordinate

                    Graphics_ZalriViaForm.DrawString(t + ":",
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), ChosenTextBrush,
                        canvasPosX - SizeAndLocationClass.AdjustToScreenSize(30, false),
                        top + SizeAndLocationClass.AdjustToScreenSize(40 * t, false));
                    // Values are rounded to 3 decimals, and the helper is asked for 3 decimals so
                    // every cell shows millimetres.
                    Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            Math.Round(dPositionError[i].Y, 3).ToString(), 3),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), ChosenTextBrush,
                        canvasPosX,
                        top + SizeAndLocationClass.AdjustToScreenSize(40 * t, false));

                    // Y-Coordinate
                    Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            Math.Round(dPositionError[i].X, 3).ToString(), 3),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), ChosenTextBrush,
                        canvasPosY,
                        top + SizeAndLocationClass.AdjustToScreenSize(40 * t, false));

                    // Z-Coordinate
                    Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            Math.Round(dPositionError[i].Z, 3).ToString(), 3),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), ChosenTextBrush,
                        canvasPosZ,
                        top + SizeAndLocationClass.AdjustToScreenSize(40 * t, false));
                }
                else
                {
                    t = i + 1;
                    // X-Coordinate

                    Graphics_ZalriViaForm.DrawString(t + ":",
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), ChosenTextBrush,
                        canvasPosX - SizeAndLocationClass.AdjustToScreenSize(30, false),
                        top + SizeAndLocationClass.AdjustToScreenSize(40 * t, false));
                    Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            Math.Round(dPositionError[i].X, 3).ToString(), 3),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), ChosenTextBrush,
                        canvasPosX,
                        top + SizeAndLocationClass.AdjustToScreenSize(40 * t, false));

                    // Y-Coordinate
                    Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            Math.Round(dPositionError[i].Y, 3).ToString(), 3),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), ChosenTextBrush,
                        canvasPosY,
                        top + SizeAndLocationClass.AdjustToScreenSize(40 * t, false));

                    // Z-Coordinate
                    Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                            Math.Round(dPositionError[i].Z, 3).ToString(), 3),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), ChosenTextBrush,
                        canvasPosZ,
                        top + SizeAndLocationClass.AdjustToScreenSize(40 * t, false));
                }
            }

            // Drawing goes to the bitmap, so it appears only after the picture box is given the
            // bitmap and refreshed.
            PictureBox_ZalriViaForm.Image = Bitmap_ZalriViaForm;
            PictureBox_ZalriViaForm.Refresh();
        }
        #endregion

        #region Eventhandler methods

        private void SaveButton_Pressed(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The error form is created with the optimized dPositionError before this form is
        /// disposed. It receives the array itself, not a copy.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            var form = new ShowErrorInfoForm(mainMenuForm, ExcavatorInfo.sName, ReferenceInfo.sName, fromDigWarn, dPositionError){Visible = true};
            form.Activate();
            DisposeAndClose();
        }
        /// <summary>
        /// Detaches the handlers before disposing the buttons. The null checks cover a form whose
        /// setup stopped before the buttons or updateExcavator were created.
        /// </summary>
        public override void DisposeAndClose()
        {
            do
            {
            } while (!bFinishedDrawing);
            if (BackButton != null) BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            if (SaveButton != null) SaveButton.Pressed -= new EventHandler(SaveButton_Pressed);
            if (BackButton != null) BackButton.Dispose();
            if (SaveButton != null) SaveButton.Dispose();
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if(updateExcavator != null) updateExcavator.Dispose();
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #endregion
        #region Update excavator method

        /// <summary>
        /// For each compared point, sets the compass angle from the current antenna offsets and
        /// runs the excavator equation. It then stores the bucket-tip position minus the reference
        /// coordinate. AnglesToCheck must have at least vErrorArray.Length entries.
        /// </summary>
        private void CalculateErrorPosition(ExcavatorPositionStruct[] AnglesToCheck, ref dVector3[] vErrorArray)
        {
            for (int i = 0; i < vErrorArray.Length; i++)
            {
                var fScale_IncomingGear = 0f;
                ZalriVia.HeightOfBucket eType_of_valve_control_using_Incoming = ZalriVia.HeightOfBucket.BelowTarget;
                dVector3 vActualCoordinates_GPS;
                vActualCoordinates_GPS = new dVector3();
                
                switch (mainMenuForm.gpsInformation.typeOfPositionSystem)
                {
                    case TypeOfPositionSystem.Single_GPS:

                        // Vector3 is a struct, so zeroing Y and rotating v leave the antenna-1
                        // field unchanged.
                        var v = updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS;
                        v.Y = 0;
                        v.TransformCoordinate(Matrix.RotationYawPitchRoll(0, -AnglesToCheck[i].angleStruct.fPitchAngle,
                            -AnglesToCheck[i].angleStruct.fRollAngle));
                        // The compass angle is the one-antenna heading minus the antenna's
                        // horizontal angle atan(X/Z) after undoing pitch and roll. A Z of 0 makes
                        // the float division infinite or NaN.
                        AnglesToCheck[i].angleStruct.fCompassAngle =
                            AnglesToCheck[i].fHeadingOneAntenna - (float)Math.Atan(v.X / v.Z);
                        break;

                    // SetAntennaBodyes must come first, because SetHeadingBoomIfToAntenna rotates
                    // the vector it builds. Here AnglesToCheck and exPosStruct are the same array
                    // when called from SetValues. For other position system types the compass
                    // angle is left as it was.
                    case TypeOfPositionSystem.Double_GPS:
                        SetAntennaBodyes();
                        SetHeadingBoomIfToAntenna(AnglesToCheck, i);
                        AnglesToCheck[i].angleStruct.fCompassAngle = exPosStruct[i].fHeading_Boom;
                        break;
                }

                // EquateExcavator works from AS, so the angles must be set before it is called.
                // The scale and valve values it returns by ref are not used here.
                updateExcavator.AS = AnglesToCheck[i].angleStruct;

                updateExcavator.EquateExcavator(ref fScale_IncomingGear,ref eType_of_valve_control_using_Incoming, false);


                // The axes are remapped: X takes the tip's Z, Y takes the tip's X, and Z takes the
                // tip's Y. Each is added to the recorded antenna position to give a world
                // coordinate.
                vActualCoordinates_GPS.X = AnglesToCheck[i].vAntennaPos.X + updateExcavator.vPartOfBucketTipInUse.Z;
                vActualCoordinates_GPS.Y = AnglesToCheck[i].vAntennaPos.Y + updateExcavator.vPartOfBucketTipInUse.X;
                vActualCoordinates_GPS.Z = AnglesToCheck[i].vAntennaPos.Z + updateExcavator.vPartOfBucketTipInUse.Y;

                // Computed minus reference, so a positive component means the computed tip lies
                // further along that axis.
                vErrorArray[i] = dVector3.Subtract(vActualCoordinates_GPS, ReferenceInfo.dCoordinates[i]);
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer component container, if any, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        #region InitializeComponent

        /// <summary>
        /// Sets up DPI-based auto scaling and a 638 × 455 client area with scrolling.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "FirstPointTrenchBottomForm";
            this.Text = "FirstPointTrenchBottomForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
