/*
 * Tunes the current excavator's antenna-1 offsets, boom-bolt offsets, antenna-2 values and step
 * length until the bucket-tip positions computed from stored machine samples line up with a list
 * of reference coordinates. On open it reads the samples and stored settings and sizes the error
 * arrays to the shorter of the two coordinate lists. It then builds the value boxes and plus/minus
 * buttons and runs CalculateErrorPosition and then DrawEverything. Tapping a box only moves
 * textBoxFocues; each plus or minus press shifts the focused value by fLengthStep, recomputes
 * every sample through updateExcavator and redraws. Save writes the values back to the excavator
 * settings, and both Save and Back open ShowErrorInfoForm with the latest dPositionError before
 * DisposeAndClose tears the form down. The excavator branch of mainMenuForm.gpsOrRegularModeEnum
 * and the other branch create, wire, place and draw different sets of boxes, so those branches
 * must be kept in step.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.WindowsMobile.DirectX;
using IxraVo.Vector;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.DrawingClasses;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests
{
    /// <summary>
    /// The antenna-1 and boom-bolt values being tuned live directly in updateExcavator's
    /// vAnt1SwingCenter_ConstantStartPoint_GPS and vPosBoomBolt_ConstantStartPoint, and the
    /// antenna-2 values live in vOriginalAntenna2. The draw, calculate and save methods all read
    /// these same fields, so a change made by a button press is seen at once by the next
    /// calculation, the next redraw and Save.
    /// </summary>
    internal class OptimizeCoordinatesHollandNetherlandsForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        private PictureBoxButton SaveButton;
        private Color TextBackGroundColor;
        private Color TextNotChosenBackGroundColor = ColorDP.ZalriViaGrey;
        private Font TextFont;
        private SolidBrush brushRightLeft;
        private SolidBrush brushBackForward;
        private SolidBrush brushHeight;
        /// <summary>
        /// Computed bucket-tip position for each sample, one entry per error row, with the same
        /// length as dPositionError; CalculateErrorPosition rewrites every entry on each run.
        /// </summary>
        private dVector3[] vResultVector;
        private UpdateExcavator updateExcavator;
        private InfoToStoreCoordinate ExcavatorInfo;
        private InfoToStoreCoordinate ReferenceInfo;
        /// <summary>
        /// Recorded machine samples for ExcavatorInfo.sName. CalculateErrorPosition indexes this
        /// array up to dPositionError.Length, so it needs at least that many entries, and each run
        /// overwrites its angleStruct.fCompassAngle and, with two antennas, fHeading_Boom.
        /// </summary>
        private ExcavatorPositionStruct[] exPosStruct;
        private PictureBoxButton AntennaXPluss;
        private PictureBoxButton AntennaXMinus;
        /// <summary>
        /// Amount added or subtracted per button press, shown in the step box; the Step cases keep
        /// it rounded to three decimals and stop lowering it at 0.001.
        /// </summary>
        private float fLengthStep = 0.01f;
        /// <summary>
        /// Prefix put in front of the three error column headers drawn by DrawError.
        /// </summary>
        private string sGreekCapitalDelta = Convert.ToChar(916).ToString();
        /// <summary>
        /// Horizontal X-Z distance of antenna 1 from the swing centre, taken once at open; in
        /// excavator mode every change to X moves Z so that this distance stays fixed.
        /// </summary>
        private float fRadius;
        /// <summary>
        /// Sign that Z had at open (+1 or -1), reapplied whenever Z is recomputed from fRadius so Z
        /// never flips to the other side.
        /// </summary>
        private float fZSign = 1f;
        private Brush ChosenBackGroundBrush;
        private Brush ChosenTextBrush;
        /// <summary>
        /// DisposeAndClose waits on this flag before releasing the drawing objects.
        /// </summary>
        private bool bFinishedDrawing = true;
        private SolidBrush stepBrush;
        /// <summary>
        /// Box that the plus/minus buttons act on. It defaults to XAntTextBox, the first enum
        /// member, so the X antenna box is highlighted and adjusted before any tap.
        /// </summary>
        private TextBoxFocus textBoxFocues;
        private Graphics TextGraphics_Xant;
        private Bitmap TextBitmap_Xant;
        private PictureBox TextPictureBox_Xant;
        private Graphics TextGraphics_Yant;
        private Bitmap TextBitmap_Yant;
        private PictureBox TextPictureBox_Yant;
        private Graphics TextGraphics_Zant;
        private Bitmap TextBitmap_Zant;
        private PictureBox TextPictureBox_Zant;
        private Graphics TextGraphics_Xoff;
        private Bitmap TextBitmap_Xoff;
        private PictureBox TextPictureBox_Xoff;
        private Graphics TextGraphics_Zoff;
        private Bitmap TextBitmap_Zoff;
        private PictureBox TextPictureBox_Zoff;
        private Graphics TextGraphics_LengthStep;
        private Bitmap TextBitmap_LengthStep;
        private PictureBox TextPictureBox_LengthStep;
        private Graphics TextGraphics_PitchAntenna2;
        private Bitmap TextBitmap_PitchAntenna2;
        private PictureBox TextPictureBox_PitchAntenna2;
        private Graphics TextGraphics_RollAntenna2;
        private Bitmap TextBitmap_RollAntenna2;
        private PictureBox TextPictureBox_RollAntenna2;
        /// <summary>
        /// Raw 3D error per sample (computed tip minus reference coordinate), refreshed by
        /// CalculateErrorPosition and handed to ShowErrorInfoForm on Save or Back.
        /// </summary>
        private dVector3[] dPositionError;
        private bool fromDigWarn;
        /// <summary>
        /// Antenna-1 height as stored when the form opened; Save uses it as the baseline for
        /// shifting the antenna-2 height.
        /// </summary>
        private float fOriginalHeightAntenna1;
        /// <summary>
        /// Antenna-2 values read at open in constructor order: X holds the roll reading, Y the
        /// height and Z the pitch reading. The pitch box shows and edits Z, the roll box shows and
        /// edits X.
        /// </summary>
        private Vector3 vOriginalAntenna2;
        private System.ComponentModel.IContainer components;
        internal string sText_Xant = "";
        internal string sText_Yant = "";
        internal string sText_Zant = "";
        internal string sText_Xoff = "";
        internal string sText_Zoff = "";
        internal string sText_LengthStep = "";
        internal string sText_PitchAntenna2 = "";
        internal string sText_RollAntenna2 = "";
        /// <summary>
        /// Selects which stored value the plus/minus buttons change and which box is highlighted.
        /// XAntenna2TextBox drives vOriginalAntenna2.Z and ZAntenna2TextBox drives
        /// vOriginalAntenna2.X.
        /// </summary>
        private enum TextBoxFocus
        {
            XAntTextBox,
            YAntTextBox,
            ZAntTextBox,
            XOffSet,
            ZOffset,
            Step,
            XAntenna2TextBox,
            ZAntenna2TextBox
        }

        internal OptimizeCoordinatesHollandNetherlandsForm(MainMenuForm mainMenuFormIncoming, InfoToStoreCoordinate excavatorInfoIncoming,
            InfoToStoreCoordinate referenceInfoIncoming, bool fromDigWarn)
        {
            // The designer setup runs before the fields are assigned.
            this.InitializeComponent();
            this.fromDigWarn = fromDigWarn;
            this.mainMenuForm = mainMenuFormIncoming;
            this.ExcavatorInfo = excavatorInfoIncoming;
            this.ReferenceInfo = referenceInfoIncoming ;
            // Called last because it reads mainMenuForm, ExcavatorInfo and ReferenceInfo, which
            // must already be set.
            this.AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            // Resets the step to 0.01 each time the controls are built.
            fLengthStep = (float)Math.Round(0.01, 2);
            // Loads the recorded samples for the excavator named in ExcavatorInfo; these drive
            // every error row.
            exPosStruct = mainMenuForm.ex.ReadExcavatorPositionStruct(ExcavatorInfo.sName);
            // Argument order puts roll into X, height into Y and pitch into Z; Save writes them
            // back from the same components.
            vOriginalAntenna2 = new Vector3(mainMenuForm.ex.ReadRollAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName),
                mainMenuForm.ex.ReadHeightAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName),
                mainMenuForm.ex.ReadPitchAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName));
            fOriginalHeightAntenna1 = mainMenuForm.ex.ReadHeightMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
            // Only samples present in both lists are compared. Example: 5 excavator coordinates
            // and 4 reference coordinates give 4 error rows.
            int shortestArray = ExcavatorInfo.dCoordinates.Length;
            if (shortestArray > ReferenceInfo.dCoordinates.Length)
            {
                shortestArray = ReferenceInfo.dCoordinates.Length;
            }
            dPositionError = new dVector3[shortestArray];
            vResultVector = new dVector3[shortestArray];
            sideWaysForwardError = new Vector3[shortestArray];
            // Prepares each element before CalculateErrorPosition assigns into vResultVector[i].X,
            // .Y and .Z and replaces dPositionError[i].
            UsefulArrayMethods.IntitalizeAll(ref dPositionError);
            UsefulArrayMethods.IntitalizeAll(ref vResultVector);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.BackGroundMap_SetBucketPushNext,
                FontClass.Font_Regular_30f, new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(400, 10, 230,
                    mainMenuForm.graphicParameters.BucketCalibrationLabelHeight)));

            mainMenuForm.gmc.graphBitmapMet.DrawWholebackGroundPictureSeeThrough(CalriLio.PNGImageNamed.Move_Illustration_Position1_640x360(),
                Graphics_ZalriViaForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm,
                this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            SaveButton.Pressed += new EventHandler(SaveButton_Pressed);

            // Calculator whose offset fields are tuned here and whose EquateExcavator call yields
            // the bucket-tip position for each sample.
            updateExcavator = new UpdateExcavator(mainMenuForm.ex.GetCurrentExcavatorType(mainMenuForm),
                FocusSetting.FocusBucketTip, Possible_Projects_OneDTwoD.PlaneDigging, mainMenuForm, enumReferenceMode.RefBucket);

            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f);
            TextBackGroundColor = mainMenuForm.graphicParameters.CalculatorTextBoxBackColor;
            brushRightLeft = new SolidBrush(ColorDP.BelowGroundColor);
            brushBackForward = new SolidBrush(ColorDP.ExcavatorColor);
            brushHeight = new SolidBrush(ColorDP.ZalriViaWhite);
            ChosenTextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
            stepBrush = new SolidBrush(Color.Black);
            // Focused boxes use a green inset with white text; unfocused boxes use the grey
            // background with text in the colour of the error column the value mostly affects.
            ChosenBackGroundBrush = new SolidBrush(ColorDP.ZalriViaGreen);

            // The excavator branch creates Xoff and Zoff but no roll box; the other branch creates
            // the roll box but no Xoff or Zoff. Boxes a branch skips stay null, which is why
            // DisposeAndClose checks those three for null.
            if (UsefulBoolMethods.IsExcavator(mainMenuForm.gpsOrRegularModeEnum))
            {
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Xant, this,
                   out TextBitmap_Xant, out TextPictureBox_Xant, mainMenuForm.graphicParameters.Coordinate_X_Optim);
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Yant, this,
                    out TextBitmap_Yant, out TextPictureBox_Yant, mainMenuForm.graphicParameters.Coordinate_Y_Optim);
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Zant, this,
                    out TextBitmap_Zant, out TextPictureBox_Zant, mainMenuForm.graphicParameters.Coordinate_Z_Optim);
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Xoff, this,
                    out TextBitmap_Xoff, out TextPictureBox_Xoff, mainMenuForm.graphicParameters.Coordinate_X_Optim);
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Zoff, this,
                    out TextBitmap_Zoff, out TextPictureBox_Zoff, mainMenuForm.graphicParameters.Coordinate_Z_Optim);
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_LengthStep, this,
                    out TextBitmap_LengthStep, out TextPictureBox_LengthStep, mainMenuForm.graphicParameters.StepLengthConst);
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_PitchAntenna2, this,
                    out TextBitmap_PitchAntenna2, out TextPictureBox_PitchAntenna2, mainMenuForm.graphicParameters.Coordinate_X_Optim);
            }
            else
            {
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Xant, this,
                  out TextBitmap_Xant, out TextPictureBox_Xant, mainMenuForm.graphicParameters.Coordinate_X_Optim);
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Yant, this,
                    out TextBitmap_Yant, out TextPictureBox_Yant, mainMenuForm.graphicParameters.Coordinate_Y_Optim);
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Zant, this,
                    out TextBitmap_Zant, out TextPictureBox_Zant, mainMenuForm.graphicParameters.Coordinate_Z_Optim);
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_LengthStep, this,
                    out TextBitmap_LengthStep, out TextPictureBox_LengthStep, mainMenuForm.graphicParameters.StepLengthConst);
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_PitchAntenna2, this,
                    out TextBitmap_PitchAntenna2, out TextPictureBox_PitchAntenna2, mainMenuForm.graphicParameters.Coordinate_X_Optim);
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_RollAntenna2, this,
                    out TextBitmap_RollAntenna2, out TextPictureBox_RollAntenna2, mainMenuForm.graphicParameters.Coordinate_X_Optim);
            }

            // Plus and minus share the bottom-right button row; both handlers act on whatever
            // textBoxFocues names.
            AntennaXPluss = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 2, 5) , CalriLio.PNGImageNamed.Navigate_plus128x128(), "");
            AntennaXPluss.Pressed += new EventHandler(AntennaXPluss_Pressed);
            AntennaXMinus = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 5), CalriLio.PNGImageNamed.Navigate_minus_128x128(), "");
            AntennaXMinus.Pressed += new EventHandler(AntennaXMinus_Pressed);

            // Example: X = -0.6 and Z = 0.8 give fRadius = sqrt(0.36 + 0.64) = 1.0 and fZSign =
            // +1.
            fRadius = (float)Math.Sqrt(Math.Pow(updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X, 2) +
                                        Math.Pow(updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z, 2));
            fZSign = updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z < 0 ? -1f : 1f;
            // Set before the first calculation so every EquateExcavator call made by this form
            // runs with the surface check skipped.
            updateExcavator.bSkipSurfaceCheck = true;
            // Fills the error arrays before the first draw so the table shows values as soon as
            // the form opens.
            CalculateErrorPosition(exPosStruct, ref dPositionError, ref sideWaysForwardError);

            // Draws the boxes, then the error table on top of the repainted background.
            DrawEverything();

            // In excavator mode the Z antenna box gets no tap handler, so Z cannot be focused and
            // only follows X along the fRadius circle.
            if (UsefulBoolMethods.IsExcavator(mainMenuForm.gpsOrRegularModeEnum))
            {
                TextPictureBox_Xant.MouseUp += new MouseEventHandler(TextPictureBox_Xant_MouseUp);
                TextPictureBox_Yant.MouseUp += new MouseEventHandler(TextPictureBox_Yant_MouseUp);
                TextPictureBox_Xoff.MouseUp += new MouseEventHandler(TextPictureBox_Xoff_MouseUp);
                TextPictureBox_Zoff.MouseUp += new MouseEventHandler(TextPictureBox_Zoff_MouseUp);
                TextPictureBox_LengthStep.MouseUp += new MouseEventHandler(TextPictureBox_LengthStep_MouseUp);
                TextPictureBox_PitchAntenna2.MouseUp += new MouseEventHandler(TextPictureBox_PitchAntenna2_MouseUp);

                // Without a two-antenna system the antenna-2 box is hidden, though it is still
                // created and redrawn.
                if (mainMenuForm.gpsInformation.typeOfPositionSystem != Settings.Hardware.GPS.TypeOfPositionSystem.Double_GPS)
                {
                    TextPictureBox_PitchAntenna2.Visible = false;
                }
            }
            else
            {
                TextPictureBox_Xant.MouseUp += new MouseEventHandler(TextPictureBox_Xant_MouseUp);
                TextPictureBox_Yant.MouseUp += new MouseEventHandler(TextPictureBox_Yant_MouseUp);
                TextPictureBox_Zant.MouseUp += new MouseEventHandler(TextPictureBox_Zant_MouseUp);
                TextPictureBox_LengthStep.MouseUp += new MouseEventHandler(TextPictureBox_LengthStep_MouseUp);
                TextPictureBox_PitchAntenna2.MouseUp += new MouseEventHandler(TextPictureBox_PitchAntenna2_MouseUp);
                TextPictureBox_RollAntenna2.MouseUp += new MouseEventHandler(TextPictureBox_RollAntenna2_MouseUp);

                // Both antenna-2 boxes are hidden here; their values are still saved from
                // vOriginalAntenna2.
                if (mainMenuForm.gpsInformation.typeOfPositionSystem != Settings.Hardware.GPS.TypeOfPositionSystem.Double_GPS)
                {
                    TextPictureBox_PitchAntenna2.Visible = false;
                    TextPictureBox_RollAntenna2.Visible = false;
                }
            }
        }

        /// <summary>
        /// Each tap handler only changes the focused box through SetFocus; no value changes.
        /// </summary>
        private void TextPictureBox_Xant_MouseUp(object sender, MouseEventArgs e)
        {
            SetFocus(TextBoxFocus.XAntTextBox);
        }

        private void TextPictureBox_Yant_MouseUp(object sender, MouseEventArgs e)
        {
            SetFocus(TextBoxFocus.YAntTextBox);
        }

        private void TextPictureBox_Zant_MouseUp(object sender, MouseEventArgs e)
        {
            SetFocus(TextBoxFocus.ZAntTextBox);
        }

        private void TextPictureBox_Zoff_MouseUp(object sender, MouseEventArgs e)
        {
            SetFocus(TextBoxFocus.ZOffset);
        }

        private void TextPictureBox_LengthStep_MouseUp(object sender, MouseEventArgs e)
        {
            SetFocus(TextBoxFocus.Step);
        }

        private void TextPictureBox_PitchAntenna2_MouseUp(object sender, MouseEventArgs e)
        {
            SetFocus(TextBoxFocus.XAntenna2TextBox);
        }

        private void TextPictureBox_RollAntenna2_MouseUp(object sender, MouseEventArgs e)
        {
            SetFocus(TextBoxFocus.ZAntenna2TextBox);
        }

        private void TextPictureBox_Xoff_MouseUp(object sender, MouseEventArgs e)
        {
            SetFocus(TextBoxFocus.XOffSet);
        }

        /// <summary>
        /// Redraws so the green highlight moves to the new box; no recalculation is needed because
        /// no value has changed.
        /// </summary>
        private void SetFocus(TextBoxFocus textIncoming)
        {
            textBoxFocues = textIncoming;
            DrawEverything();
        }

        /// <summary>
        /// Lowers the value shown in the focused box by fLengthStep, then recomputes every sample
        /// and redraws, even when only the step itself changed.
        /// </summary>
        private void AntennaXMinus_Pressed(object sender, EventArgs e)
        {
            switch (textBoxFocues)
            {
                case TextBoxFocus.XAntTextBox:
                    // X is stored negated and shown as -X, so adding the step lowers the shown
                    // value. Example: X = -0.50 shows 0.500; after a press X = -0.49 shows 0.490.
                    updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X = updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X + fLengthStep;
                    if (UsefulBoolMethods.IsExcavator(mainMenuForm.gpsOrRegularModeEnum))
                    {
                        // Keeps X and Z on the circle of radius fRadius. Example: r = 1.0 and X
                        // goes from 0.60 to 0.61, so Z = sqrt(1 - 0.3721) ≈ 0.792. Z keeps the
                        // sign it had at open.
                        updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z = fZSign * (float)Math.Sqrt(Math.Max(0, Math.Pow(fRadius, 2) -
                            Math.Pow(updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X, 2)));
                    }
                    break;
                case TextBoxFocus.ZAntTextBox:
                    // Z is shown as stored, so here the step is subtracted.
                    updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z = updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z - fLengthStep;
                    break;
                case TextBoxFocus.XAntenna2TextBox:
                    // Antenna-2 pitch value, shown in the pitch box.
                    vOriginalAntenna2.Z = vOriginalAntenna2.Z - fLengthStep;
                    break;
                case TextBoxFocus.ZAntenna2TextBox:
                    // Antenna-2 roll value, shown in the roll box.
                    vOriginalAntenna2.X = vOriginalAntenna2.X - fLengthStep;
                    break;
                case TextBoxFocus.YAntTextBox:
                    // Y is also stored negated, so adding the step lowers the shown height.
                    updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Y = updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Y + fLengthStep;
                    break;
                case TextBoxFocus.XOffSet:
                    // Boom-bolt values are shown as stored, so the step is subtracted.
                    updateExcavator.vPosBoomBolt_ConstantStartPoint.X = updateExcavator.vPosBoomBolt_ConstantStartPoint.X - fLengthStep;
                    break;
                case TextBoxFocus.ZOffset:
                    updateExcavator.vPosBoomBolt_ConstantStartPoint.Z = updateExcavator.vPosBoomBolt_ConstantStartPoint.Z - fLengthStep;
                    break;
                case TextBoxFocus.Step:
                    // Lowers the step by 0.001 with three-decimal rounding but never below 0.001.
                    // Example: 0.010 becomes 0.009; at 0.001 the test fails and the step stays.
                    if (fLengthStep > 0.001f)
                    {
                        fLengthStep = Convert.ToSingle(Math.Round(fLengthStep - 0.001f, 3));
                    }
                    break;
            }
            CalculateErrorPosition(exPosStruct, ref dPositionError, ref sideWaysForwardError);
            DrawEverything();
        }

        /// <summary>
        /// Turns the antenna-2 heading of sample iIncoming into a boom heading in radians by
        /// subtracting the direction of the antenna-1-to-antenna-2 vector after pitch and roll are
        /// applied. It writes exPosStruct[iIncoming].fHeading_Boom only when positionSystemStruct
        /// reports two antennas; otherwise the earlier value stays.
        /// </summary>
        private void SetHeadingBoomIfToAntenna(ExcavatorPositionStruct[] AnglesToCheck, int iIncoming)
        {
            if (mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem == Settings.Hardware.GPS.TypeOfPositionSystem.Double_GPS)
            {
                // TransformCoordinate changes vBody_Ant1Ant2 in place, so SetAntennaBodyes must
                // rebuild it right before each call or rotations from earlier samples would pile
                // up.
                vBody_Ant1Ant2.TransformCoordinate(Matrix.RotationYawPitchRoll(0, (AnglesToCheck[iIncoming].angleStruct.fPitchAngle),
                    -(AnglesToCheck[iIncoming].angleStruct.fRollAngle)));

                float AngleBetweenAntennaApos1Andapos2 = UsefulMathMethods.DirectionAngleGarvivan(vBody_Ant1Ant2);
                // The stored heading is in degrees and the factor is π/180. A negative difference
                // is lifted by 2π. Example: heading 10° = 0.1745 rad and angle 0.5 give -0.3255,
                // stored as 5.9577.
                if ((exPosStruct[iIncoming].fHeading_Antenna2 * Convert.ToSingle(0.017453292519943295)) - AngleBetweenAntennaApos1Andapos2 < 0)
                {
                    exPosStruct[iIncoming].fHeading_Boom = (Convert.ToSingle(2 * Math.PI)) + (exPosStruct[iIncoming].fHeading_Antenna2 * Convert.ToSingle(0.017453292519943295)) - AngleBetweenAntennaApos1Andapos2;
                }
                else
                {
                    exPosStruct[iIncoming].fHeading_Boom = (exPosStruct[iIncoming].fHeading_Antenna2 * Convert.ToSingle(0.017453292519943295)) - AngleBetweenAntennaApos1Andapos2;
                }
            }
        }

        /// <summary>
        /// Per-sample error split into sideways (X), height (Y) and forward (Z) by compass angle;
        /// DrawError prints these three columns.
        /// </summary>
        Vector3[] sideWaysForwardError;
        /// <summary>
        /// Vector from antenna 1 to antenna 2, rebuilt by SetAntennaBodyes for each sample before
        /// SetHeadingBoomIfToAntenna rotates it.
        /// </summary>
        Vector3 vBody_Ant1Ant2;

        /// <summary>
        /// Builds vBody_Ant1Ant2 from antenna 1 at (-X, -Y, Z) of the swing-centre offset and
        /// antenna 2 at vOriginalAntenna2. Y is always y2 - y1 and Z is always z1 - z2; only the X
        /// term depends on which side each antenna sits.
        /// </summary>
        private void SetAntennaBodyes()
        {
            float AntxAPos1 = -(updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X);
            float AntyAPos1 = -(updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Y);
            float AntzAPos1 = (updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z);
            float AntxAPos2 = vOriginalAntenna2.X;
            float AntyAPos2 = vOriginalAntenna2.Y;
            float AntzAPos2 = vOriginalAntenna2.Z;

            // Antennas on opposite sides: x1 = 0.5, x2 = -0.4 gives X = -0.9. The next branch with
            // x1 = -0.5, x2 = 0.4 gives x1 - x2 = -0.9 as well, so both cases get the same
            // negative span.
            if (AntxAPos1 > 0 && AntxAPos2 < 0)
            {
                vBody_Ant1Ant2 = new Vector3(AntxAPos2 - AntxAPos1, AntyAPos2 - AntyAPos1, AntzAPos1 - AntzAPos2);
            }
            else if (AntxAPos2 > 0 && AntxAPos1 < 0)
            {
                vBody_Ant1Ant2 = new Vector3(AntxAPos1 - AntxAPos2, AntyAPos2 - AntyAPos1, AntzAPos1 - AntzAPos2);
            }
            else
            {
                // Same side, or either X exactly zero: X = x2 - x1. Example: x1 = 0.5, x2 = 0.2
                // gives -0.3.
                vBody_Ant1Ant2 = new Vector3(AntxAPos2 - AntxAPos1, AntyAPos2 - AntyAPos1, AntzAPos1 - AntzAPos2);
            }
        }

        /// <summary>
        /// Raises the value shown in the focused box by fLengthStep, as the inverse of
        /// AntennaXMinus_Pressed, then recomputes and redraws.
        /// </summary>
        private void AntennaXPluss_Pressed(object sender, EventArgs e)
        {
            switch (textBoxFocues)
            {
                case TextBoxFocus.XAntTextBox:
                    // X is stored negated, so subtracting the step raises the shown value.
                    updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X = updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X - fLengthStep;
                    if (UsefulBoolMethods.IsExcavator(mainMenuForm.gpsOrRegularModeEnum))
                    {
                        // Math.Max keeps the square root defined when |X| passes fRadius, so Z
                        // becomes 0 there. Example: fRadius = 1.0 and X = -1.02 give Max(0, 1 -
                        // 1.0404) = 0, so Z = 0.
                        updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z = fZSign * (float)Math.Sqrt(Math.Max(0, Math.Pow(fRadius, 2) -
                            Math.Pow(updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X, 2)));
                    }
                    break;
                case TextBoxFocus.ZAntTextBox:
                    updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z = updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z + fLengthStep;
                    break;
                case TextBoxFocus.YAntTextBox:
                    updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Y = updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Y - fLengthStep;
                    break;
                case TextBoxFocus.XOffSet:
                    updateExcavator.vPosBoomBolt_ConstantStartPoint.X = updateExcavator.vPosBoomBolt_ConstantStartPoint.X + fLengthStep;
                    break;
                case TextBoxFocus.ZOffset:
                    updateExcavator.vPosBoomBolt_ConstantStartPoint.Z = updateExcavator.vPosBoomBolt_ConstantStartPoint.Z + fLengthStep;
                    break;
                case TextBoxFocus.Step:
                    // The step has no upper bound here. Example: 0.010 becomes 0.011.
                    fLengthStep = Convert.ToSingle(Math.Round(fLengthStep + 0.001f, 3));
                    break;
                case TextBoxFocus.XAntenna2TextBox:
                    vOriginalAntenna2.Z = vOriginalAntenna2.Z + fLengthStep;
                    break;
                case TextBoxFocus.ZAntenna2TextBox:
                    vOriginalAntenna2.X = vOriginalAntenna2.X + fLengthStep;
                    break;
            }

            CalculateErrorPosition(exPosStruct, ref dPositionError, ref sideWaysForwardError);
            DrawEverything();
        }
        
        /// <summary>
        /// The boxes must be drawn first because DrawTextBoxes repaints the whole form bitmap from
        /// the background, which would wipe an error table drawn before it.
        /// </summary>
        private void DrawEverything()
        {
            DrawTextBoxes();
            DrawError();
        }

        /// <summary>
        /// Draws the three error columns with a 1-based row number per sample. Columns are at 350,
        /// 450 and 550 and the headers at 110, all scaled to the screen.
        /// </summary>
        private void DrawError()
        {
            float AheadXPosition, SidewaysYPosition, HeightZPosition;
            AheadXPosition = SizeAndLocationClass.AdjustToScreenSize(350, true);
            SidewaysYPosition = SizeAndLocationClass.AdjustToScreenSize(450, true);
            HeightZPosition = SizeAndLocationClass.AdjustToScreenSize(550, true);
            // Row n is drawn at 110 + 40·n scaled. Example: the third sample sits at 230 on a
            // 640-wide layout.
            float VerticalRefCoordinateY = SizeAndLocationClass.AdjustToScreenSize((float)(110), false);

            Graphics_ZalriViaForm.DrawString(sGreekCapitalDelta + mainMenuForm.allTextStrings.GNSS_Forward,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f),
                brushBackForward, AheadXPosition, VerticalRefCoordinateY);
            Graphics_ZalriViaForm.DrawString(sGreekCapitalDelta + mainMenuForm.allTextStrings.Sensor_Sideways,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f),
                brushRightLeft, SidewaysYPosition, VerticalRefCoordinateY);
            Graphics_ZalriViaForm.DrawString(sGreekCapitalDelta + mainMenuForm.allTextStrings.Digging_Height,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f),
                brushHeight, HeightZPosition, VerticalRefCoordinateY);

            int iDigit = 0;
            for (int i = 0; i < dPositionError.Length; i++)
            {
                iDigit = i + 1;
                Graphics_ZalriViaForm.DrawString(iDigit.ToString() + ":", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f),
                    ChosenTextBrush, AheadXPosition - SizeAndLocationClass.AdjustToScreenSize(30, false),
                    VerticalRefCoordinateY + SizeAndLocationClass.AdjustToScreenSize(40 * iDigit, false));
                // The forward column prints the Z component, sideways prints X and height prints
                // Y, each rounded to three decimals.
                Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(sideWaysForwardError[i].Z, 3).ToString(), 3),
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f),
                    brushBackForward, AheadXPosition, VerticalRefCoordinateY + SizeAndLocationClass.AdjustToScreenSize(40 * iDigit, false));
                Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(sideWaysForwardError[i].X, 3).ToString(), 3),
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f),
                    brushRightLeft, SidewaysYPosition, VerticalRefCoordinateY + SizeAndLocationClass.AdjustToScreenSize(40 * iDigit, false));
                Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(sideWaysForwardError[i].Y, 3).ToString(), 3),
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f),
                    brushHeight, HeightZPosition, VerticalRefCoordinateY + SizeAndLocationClass.AdjustToScreenSize(40 * iDigit, false));
            }
            // Pushes the updated form bitmap into the picture box so the new table becomes
            // visible.
            PictureBox_ZalriViaForm.Image = (System.Drawing.Image)Bitmap_ZalriViaForm;
            PictureBox_ZalriViaForm.Refresh();
            return;
        }

        /// <summary>
        /// Repaints the X antenna box: a green inset with white text when focused, otherwise grey
        /// with text in the sideways-column colour. The value is shown as -X with three decimals
        /// and the length unit.
        /// </summary>
        private void DrawTextLabel_Xant()
        {
            switch (textBoxFocues)
            {
                case TextBoxFocus.XAntTextBox:
                    TextGraphics_Xant.Clear(TextBackGroundColor);
                    // Leaves a 5-pixel border of TextBackGroundColor round the green fill; the
                    // inset size comes from TextBitmap_Xant.
                    TextGraphics_Xant.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap_Xant.Width - 10, TextBitmap_Xant.Height - 10);
                    TextGraphics_Xant.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Convert.ToString(-updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X), 3) +
                        mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1, 1);
                    break;
                default:
                    TextGraphics_Xant.Clear(TextNotChosenBackGroundColor);
                    TextGraphics_Xant.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Convert.ToString(-updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X), 3) +
                       mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, brushRightLeft, 1, 1);
                    break;
            }
            TextPictureBox_Xant.Image = (System.Drawing.Image)TextBitmap_Xant;
            TextPictureBox_Xant.Refresh();
        }

        /// <summary>
        /// Shows -Y, the antenna-1 height as the user edits it, in the height-column colour when
        /// unfocused.
        /// </summary>
        private void DrawTextLabel_Yant()
        {
            switch (textBoxFocues)
            {
                case TextBoxFocus.YAntTextBox:
                    TextGraphics_Yant.Clear(TextBackGroundColor);
                    TextGraphics_Yant.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap_Xant.Width - 10, TextBitmap_Xant.Height - 10);
                    TextGraphics_Yant.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Convert.ToString(-updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Y), 3) +
                        mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                        TextFont, ChosenTextBrush, 1, 1);
                    break;
                default:
                    TextGraphics_Yant.Clear(TextNotChosenBackGroundColor);
                    TextGraphics_Yant.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Convert.ToString(-updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Y), 3) +
                        mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                       TextFont, brushHeight, 1, 1);
                    break;
            }
            TextPictureBox_Yant.Image = (System.Drawing.Image)TextBitmap_Yant;
            TextPictureBox_Yant.Refresh();
        }

        /// <summary>
        /// Z is shown unnegated in the forward-column colour. In excavator mode it still updates
        /// after each X press because Z follows the circle.
        /// </summary>
        private void DrawTextLabel_Zant()
        {
            switch (textBoxFocues)
            {
                case TextBoxFocus.ZAntTextBox:
                    TextGraphics_Zant.Clear(TextBackGroundColor);
                    TextGraphics_Zant.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap_Xant.Width - 10, TextBitmap_Xant.Height - 10);
                    TextGraphics_Zant.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z.ToString(), 3) +
                        mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1, 1);
                    break;
                default:
                    TextGraphics_Zant.Clear(TextNotChosenBackGroundColor);
                    TextGraphics_Zant.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z.ToString(), 3) +
                        mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, brushBackForward, 1, 1);
                    break;
            }
            TextPictureBox_Zant.Image = (System.Drawing.Image)TextBitmap_Zant;
            TextPictureBox_Zant.Refresh();
        }

        /// <summary>
        /// Boom-bolt X is shown as stored, in the sideways-column colour when unfocused.
        /// </summary>
        private void DrawTextLabel_Xoff()
        {
            switch (textBoxFocues)
            {
                case TextBoxFocus.XOffSet:
                    TextGraphics_Xoff.Clear(TextBackGroundColor);
                    TextGraphics_Xoff.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap_Xant.Width - 10, TextBitmap_Xant.Height - 10);
                    TextGraphics_Xoff.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(updateExcavator.vPosBoomBolt_ConstantStartPoint.X.ToString(), 3) +
                        mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                        TextFont, ChosenTextBrush, 1, 1);
                    break;
                default:
                    TextGraphics_Xoff.Clear(TextNotChosenBackGroundColor);
                    TextGraphics_Xoff.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(updateExcavator.vPosBoomBolt_ConstantStartPoint.X.ToString(), 3) +
                        mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                        TextFont, brushRightLeft, 1, 1);
                    break;
            }
            TextPictureBox_Xoff.Image = (System.Drawing.Image)TextBitmap_Xoff;
            TextPictureBox_Xoff.Refresh();
        }

        /// <summary>
        /// Boom-bolt Z is shown as stored, in the forward-column colour when unfocused.
        /// </summary>
        private void DrawTextLabel_Zoff()
        {
            switch (textBoxFocues)
            {
                case TextBoxFocus.ZOffset:
                    TextGraphics_Zoff.Clear(TextBackGroundColor);
                    TextGraphics_Zoff.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap_Xant.Width - 10, TextBitmap_Xant.Height - 10);
                    TextGraphics_Zoff.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(updateExcavator.vPosBoomBolt_ConstantStartPoint.Z.ToString(), 3) +
                        mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1, 1);
                    break;
                default:
                    TextGraphics_Zoff.Clear(TextNotChosenBackGroundColor);
                    TextGraphics_Zoff.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(updateExcavator.vPosBoomBolt_ConstantStartPoint.Z.ToString(), 3) +
                        mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, brushBackForward, 1, 1);
                    break;
            }
            TextPictureBox_Zoff.Image = (System.Drawing.Image)TextBitmap_Zoff;
            TextPictureBox_Zoff.Refresh();
        }

        /// <summary>
        /// Unfocused step text is drawn in black rather than a column colour.
        /// </summary>
        private void DrawTextLabel_LengthStep()
        {
            switch (textBoxFocues)
            {
                case TextBoxFocus.Step:
                    TextGraphics_LengthStep.Clear(TextBackGroundColor);
                    TextGraphics_LengthStep.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap_Xant.Width - 10, TextBitmap_Xant.Height - 10);
                    TextGraphics_LengthStep.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(fLengthStep.ToString(), 3) +
                        mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                        TextFont, ChosenTextBrush, 1, 1);
                    break;
                default:
                    TextGraphics_LengthStep.Clear(TextNotChosenBackGroundColor);
                    TextGraphics_LengthStep.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(fLengthStep.ToString(), 3) +
                        mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                        TextFont, stepBrush, 1, 1);
                    break;
            }
            TextPictureBox_LengthStep.Image = (System.Drawing.Image)TextBitmap_LengthStep;
            TextPictureBox_LengthStep.Refresh();
        }

        /// <summary>
        /// Shows vOriginalAntenna2.Z, the value that Save writes through
        /// WritePitchLengthAuxAntenna.
        /// </summary>
        private void DrawTextLabel_PitchAntenna2()
        {
            switch (textBoxFocues)
            {
                case TextBoxFocus.XAntenna2TextBox:
                    TextGraphics_PitchAntenna2.Clear(TextBackGroundColor);
                    TextGraphics_PitchAntenna2.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap_Xant.Width - 10, TextBitmap_Xant.Height - 10);
                    TextGraphics_PitchAntenna2.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vOriginalAntenna2.Z.ToString(), 3) +
                        mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                        TextFont, ChosenTextBrush, 1, 1);
                    break;
                default:
                    TextGraphics_PitchAntenna2.Clear(TextNotChosenBackGroundColor);
                    TextGraphics_PitchAntenna2.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vOriginalAntenna2.Z.ToString(), 3) +
                        mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                        TextFont, brushRightLeft, 1, 1);
                    break;
            }
            TextPictureBox_PitchAntenna2.Image = (System.Drawing.Image)TextBitmap_PitchAntenna2;
            TextPictureBox_PitchAntenna2.Refresh();
        }

        /// <summary>
        /// Shows vOriginalAntenna2.X, the value that Save writes through
        /// WriteBoomOff_XLength_Antenna2.
        /// </summary>
        private void DrawTextLabel_RollAntenna2()
        {
            switch (textBoxFocues)
            {
                case TextBoxFocus.ZAntenna2TextBox:
                    TextGraphics_RollAntenna2.Clear(TextBackGroundColor);
                    TextGraphics_RollAntenna2.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap_Xant.Width - 10, TextBitmap_Xant.Height - 10);
                    TextGraphics_RollAntenna2.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vOriginalAntenna2.X.ToString(), 3) +
                        mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                        TextFont, ChosenTextBrush, 1, 1);
                    break;
                default:
                    TextGraphics_RollAntenna2.Clear(TextNotChosenBackGroundColor);
                    TextGraphics_RollAntenna2.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vOriginalAntenna2.X.ToString(), 3) +
                        mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                        TextFont, brushRightLeft, 1, 1);
                    break;
            }
            TextPictureBox_RollAntenna2.Image = (System.Drawing.Image)TextBitmap_RollAntenna2;
            TextPictureBox_RollAntenna2.Refresh();
        }

        /// <summary>
        /// Places the boxes 70 units apart down the left side, with the step and antenna-2 boxes
        /// moved right. Each layout only places the boxes its branch created.
        /// </summary>
        private void SetCoordinatePictureBoxPos()
        {
            if (UsefulBoolMethods.IsExcavator(mainMenuForm.gpsOrRegularModeEnum))
            {
                TextPictureBox_Xant.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(10, 40), false);
                TextPictureBox_Yant.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(10, 110), false);
                TextPictureBox_Zant.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(10, 180), false);
                TextPictureBox_Xoff.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(10, 250), false);
                TextPictureBox_Zoff.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(10, 320), false);
                TextPictureBox_LengthStep.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(100, 390), false);
                TextPictureBox_PitchAntenna2.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(300, 390), false);
            }
            else
            {
                TextPictureBox_Xant.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(10, 40), false);
                TextPictureBox_Yant.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(10, 110), false);
                TextPictureBox_Zant.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(10, 180), false);
                TextPictureBox_LengthStep.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(100, 250), false);
                TextPictureBox_PitchAntenna2.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(100, 320), false);
                TextPictureBox_RollAntenna2.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(100, 390), false);
            }
        }

        /// <summary>
        /// Repaints the form bitmap from mainMenuForm.UnDisturbed_BackGroundBitmap, scaled to the
        /// form size, then redraws every box and heading on top. Anything drawn earlier is cleared,
        /// which is why DrawError runs after it.
        /// </summary>
        internal void DrawTextBoxes()
        {
            Graphics_ZalriViaForm.DrawImage(this.mainMenuForm.UnDisturbed_BackGroundBitmap, new Rectangle(0, 0,
                Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height), new Rectangle(0, 0,
                mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height), GraphicsUnit.Pixel);

            if (UsefulBoolMethods.IsExcavator(mainMenuForm.gpsOrRegularModeEnum))
            {
                DrawTextLabel_Xant();
                DrawTextLabel_Yant();
                DrawTextLabel_Zant();
                DrawTextLabel_Xoff();
                DrawTextLabel_Zoff();
                DrawTextLabel_LengthStep();
                DrawTextLabel_PitchAntenna2();
            }
            else
            {
                DrawTextLabel_Xant();
                DrawTextLabel_Yant();
                DrawTextLabel_Zant();
                DrawTextLabel_LengthStep();
                DrawTextLabel_PitchAntenna2();
                DrawTextLabel_RollAntenna2();
            }
            // Positions are set on every redraw as well as at open.
            SetCoordinatePictureBoxPos();

            // Each heading is drawn 20 units above the box it names, matching
            // SetCoordinatePictureBoxPos.
            if (UsefulBoolMethods.IsExcavator(mainMenuForm.gpsOrRegularModeEnum))
            {
                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_Antenna + " 1 " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_XGPS,
                    Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(10, 20), false));
                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_Antenna + " 1 " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_YGPS, 
                    Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(10, 90), false));
                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_Antenna + " 1 " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_ZGPS, 
                    Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(10, 160), false));        
                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.Machine_LengthBoomOff_X,
                    Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(10, 230), false));
                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.Machine_LengthBoomOff_Z,
                    Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(10, 300), false));
                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_StepLength,
                    Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(100, 370), false));
                // Antenna-2 headings appear only when positionSystemStruct reports two antennas.
                if (mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem == Settings.Hardware.GPS.TypeOfPositionSystem.Double_GPS)
                {
                    mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_Antenna + " 2 " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_ZGPS,
                        Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(300, 370), false));   
                }
            }
            else
            {
                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_Antenna + " 1 " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_XGPS, 
                    Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(10, 20), false));
                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_Antenna + " 1 " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_YGPS, 
                    Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(10, 90), false));
                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_Antenna + " 1 " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_ZGPS, 
                    Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(10, 160), false));
                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_StepLength, 
                    Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(100, 230), false));
                if (mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem == Settings.Hardware.GPS.TypeOfPositionSystem.Double_GPS)
                {
                    mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_Antenna + " 2 " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_ZGPS,
                        Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(100, 300), false));
                    mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_Antenna + " 2 " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_XGPS,
                        Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(100, 370), false));
                }
            }
            PictureBox_ZalriViaForm.Refresh();
        }

        /// <summary>
        /// Writes antenna-1 X and Y negated again so the stored values match what the boxes showed.
        /// Z and the boom-bolt values are written as held.
        /// </summary>
        private void SaveButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.ex.WriteBoomOff_XLength_Antenna1(mainMenuForm.ex.GetCurrentExcavatorName, Convert.ToString(-updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X));
            mainMenuForm.ex.WriteBoomOff_YLength_Antenna1(mainMenuForm.ex.GetCurrentExcavatorName, Convert.ToString(-updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Y));
            mainMenuForm.ex.WriteBoomOff_ZLength_Antenna1(mainMenuForm.ex.GetCurrentExcavatorName, updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z.ToString()); 
            mainMenuForm.ex.WriteBoomOff_XLength(mainMenuForm.ex.GetCurrentExcavatorName, updateExcavator.vPosBoomBolt_ConstantStartPoint.X.ToString());
            mainMenuForm.ex.WriteBoomOff_ZLength(mainMenuForm.ex.GetCurrentExcavatorName, updateExcavator.vPosBoomBolt_ConstantStartPoint.Z.ToString());

            mainMenuForm.ex.WritePitchLengthAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName, Convert.ToString(vOriginalAntenna2.Z));
            mainMenuForm.ex.WriteBoomOff_XLength_Antenna2(mainMenuForm.ex.GetCurrentExcavatorName, Convert.ToString(vOriginalAntenna2.X));
            // Moves antenna-2 height by the same amount antenna-1 height moved. Example: original
            // antenna-1 height 2.00, aux Y 2.10, edited height 2.05 gives 2.10 + 0.05 = 2.15.
            mainMenuForm.ex.WriteBoomOff_YLength_Antenna2(mainMenuForm.ex.GetCurrentExcavatorName, Convert.ToString((vOriginalAntenna2.Y + (-updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Y - fOriginalHeightAntenna1))));


            // Passes the errors from the last calculation, so the next form shows the values the
            // user ended on.
            ShowErrorInfoForm uDAK = new ShowErrorInfoForm(mainMenuForm, ExcavatorInfo.sName, ReferenceInfo.sName, fromDigWarn, dPositionError);
            uDAK.Visible = true; uDAK.Activate();

            DisposeAndClose();
        }

        /// <summary>
        /// Writes nothing back; edits live only in updateExcavator and vOriginalAntenna2, which
        /// DisposeAndClose then releases.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            ShowErrorInfoForm uDAK = new ShowErrorInfoForm(mainMenuForm, ExcavatorInfo.sName, ReferenceInfo.sName, fromDigWarn, dPositionError);
            uDAK.Visible = true; uDAK.Activate();

            DisposeAndClose();
        }

        /// <summary>
        /// Releases the buttons, box bitmaps, their Graphics and the picture boxes, detaches all
        /// handlers and closes the form. Boxes that only one mode creates are null in the other
        /// mode.
        /// </summary>
        internal override void DisposeAndClose()
        {
            // Blocks until bFinishedDrawing is true before any drawing object is released.
            do
            {

            } while (!bFinishedDrawing);

            // A newly created delegate unsubscribes the earlier one because delegates compare
            // equal by target and method.
            AntennaXPluss.Pressed -= new EventHandler(AntennaXPluss_Pressed);
            AntennaXMinus.Pressed -= new EventHandler(AntennaXMinus_Pressed);

            UseFulDisposeMethods.Dispose(AntennaXMinus);
            UseFulDisposeMethods.Dispose(AntennaXPluss);
            UseFulDisposeMethods.Dispose(TextBitmap_LengthStep);
            UseFulDisposeMethods.Dispose(TextBitmap_PitchAntenna2);
            UseFulDisposeMethods.Dispose(TextBitmap_RollAntenna2);
            UseFulDisposeMethods.Dispose(TextBitmap_Xant);
            UseFulDisposeMethods.Dispose(TextBitmap_Xoff);
            UseFulDisposeMethods.Dispose(TextBitmap_Yant);
            UseFulDisposeMethods.Dispose(TextBitmap_Zant);
            UseFulDisposeMethods.Dispose(TextBitmap_Zoff);
            UseFulDisposeMethods.Dispose(TextGraphics_PitchAntenna2);
            UseFulDisposeMethods.Dispose(TextGraphics_RollAntenna2);
            UseFulDisposeMethods.Dispose(TextGraphics_LengthStep);
            UseFulDisposeMethods.Dispose(TextGraphics_Xant);
            UseFulDisposeMethods.Dispose(TextGraphics_Xoff);
            UseFulDisposeMethods.Dispose(TextGraphics_Yant);
            UseFulDisposeMethods.Dispose(TextGraphics_Zant);
            UseFulDisposeMethods.Dispose(TextGraphics_Zoff);

            TextPictureBox_Xant.MouseUp -= new MouseEventHandler(TextPictureBox_Xant_MouseUp);
            TextPictureBox_Yant.MouseUp -= new MouseEventHandler(TextPictureBox_Yant_MouseUp);
            // Xoff and Zoff exist only in excavator mode, and the roll box only in the other mode.
            if (TextPictureBox_Xoff != null)
            {
                TextPictureBox_Xoff.MouseUp -= new MouseEventHandler(TextPictureBox_Xoff_MouseUp);
            }
            if (TextPictureBox_Zoff != null)
            {
                TextPictureBox_Zoff.MouseUp -= new MouseEventHandler(TextPictureBox_Zoff_MouseUp);
            }
            TextPictureBox_LengthStep.MouseUp -= new MouseEventHandler(TextPictureBox_LengthStep_MouseUp);
            TextPictureBox_PitchAntenna2.MouseUp -= new MouseEventHandler(TextPictureBox_PitchAntenna2_MouseUp);
            if (TextPictureBox_RollAntenna2 != null)
            {
                TextPictureBox_RollAntenna2.MouseUp -= new MouseEventHandler(TextPictureBox_RollAntenna2_MouseUp);
            }

            UseFulDisposeMethods.Dispose(TextPictureBox_PitchAntenna2);
            UseFulDisposeMethods.Dispose(TextPictureBox_RollAntenna2);
            UseFulDisposeMethods.Dispose(TextPictureBox_LengthStep);
            UseFulDisposeMethods.Dispose(TextPictureBox_Xant);
            UseFulDisposeMethods.Dispose(TextPictureBox_Xoff);
            UseFulDisposeMethods.Dispose(TextPictureBox_Yant);
            UseFulDisposeMethods.Dispose(TextPictureBox_Zant);
            UseFulDisposeMethods.Dispose(TextPictureBox_Zoff);

            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (SaveButton != null)
            {
                SaveButton.Pressed -= new EventHandler(SaveButton_Pressed);
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (SaveButton != null)
            {
                SaveButton.Dispose();
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            // Disposes the calculator last, after every handler that could call it has been
            // detached.
            if (updateExcavator != null)
            {
                updateExcavator.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// For each compared sample it sets the compass angle, feeds the sample's angles into
        /// updateExcavator, and adds the resulting tip offset to the antenna position. It then
        /// subtracts the reference coordinate and splits the error into sideways, height and
        /// forward parts. It writes into the sample array it is given, which here is exPosStruct
        /// itself.
        /// </summary>
        private void CalculateErrorPosition(ExcavatorPositionStruct[] AnglesToCheck, ref dVector3[] vErrorArray,
    ref Vector3[] sidewaysForwardError)
        {
            for (int i = 0; i < vErrorArray.Length; i++)
            {
                float fHeight = 0;
                HeightOfBucket heightofbucket = HeightOfBucket.BelowTarget;

                // Any position system other than the two listed leaves the sample's stored compass
                // angle unchanged.
                switch (mainMenuForm.gpsInformation.typeOfPositionSystem)
                {
                    case Settings.Hardware.GPS.TypeOfPositionSystem.Single_GPS:
                        // Vector3 is a struct, so zeroing Y on this copy leaves the stored antenna
                        // offset untouched.
                        Vector3 SecondAntennaWithoutHeightOffset = updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS;
                        SecondAntennaWithoutHeightOffset.Y = 0;
                        SecondAntennaWithoutHeightOffset.TransformCoordinate(Matrix.RotationYawPitchRoll(0, -(AnglesToCheck[i].angleStruct.fPitchAngle),
                         -(AnglesToCheck[i].angleStruct.fRollAngle)));
                        // Heading is corrected by the antenna's angle off the machine axis.
                        // Example: X = 0.3, Z = 1.0 gives atan(0.3) = 0.2915, so heading 1.0
                        // becomes 0.7085. Z = 0 gives X/Z of ±infinity and an atan of ±π/2.
                        AnglesToCheck[i].angleStruct.fCompassAngle = AnglesToCheck[i].fHeadingOneAntenna - (float)Math.Atan((SecondAntennaWithoutHeightOffset.X / SecondAntennaWithoutHeightOffset.Z));
                        break;

                    case Settings.Hardware.GPS.TypeOfPositionSystem.Double_GPS:
                        // SetAntennaBodyes must run first because SetHeadingBoomIfToAntenna
                        // rotates the freshly built vector in place.
                        SetAntennaBodyes();
                        SetHeadingBoomIfToAntenna(AnglesToCheck, i);
                        AnglesToCheck[i].angleStruct.fCompassAngle = exPosStruct[i].fHeading_Boom;
                        break;
                }

                updateExcavator.AS = AnglesToCheck[i].angleStruct;
                // Computes the machine pose for this sample's angles and the current offsets; its
                // output is read from vPartOfBucketTipInUse.
                updateExcavator.EquateExcavator(ref fHeight, ref heightofbucket, false);

                // The tip offset's axes are mapped crosswise: its Z is added to the antenna's X,
                // its X to Y, and its Y to Z.
                vResultVector[i].X = (AnglesToCheck[i].vAntennaPos.X + updateExcavator.vPartOfBucketTipInUse.Z);
                vResultVector[i].Y = (AnglesToCheck[i].vAntennaPos.Y + updateExcavator.vPartOfBucketTipInUse.X);
                vResultVector[i].Z = (AnglesToCheck[i].vAntennaPos.Z + updateExcavator.vPartOfBucketTipInUse.Y);
                // Positive components mean the computed tip lies beyond the reference along that
                // axis.
                vErrorArray[i] = dVector3.Subtract(vResultVector[i], ReferenceInfo.dCoordinates[i]);
                // Splits the raw error by the sample's compass angle into the sideways, height and
                // forward parts that DrawError prints.
                sidewaysForwardError[i] = UsefulMathMethods.GetSidewaysForwardError(vErrorArray[i].GetVector3(), AnglesToCheck[i].angleStruct.fCompassAngle);
            }
        }

        /// <summary>
        /// Releases the designer container, then hands off to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: DPI autoscaling, scrolling, and a 638 by 455 client area before
        /// AddControlsAndCreateObjects applies the standard window settings.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "FirstPointTrenchBottomForm";
            this.Text = "FirstPointTrenchBottomForm";
            this.ResumeLayout(false);
        }
    }
}
