/*
 * Shows a calibration screen where the operator nudges the current machine's antenna and boom-bolt
 * offsets step by step and sees, for each stored point, how far the computed bucket tip lands from
 * its reference coordinate. AddControlsAndCreateObjects loads the recorded positions and antenna
 * values, builds an UpdateExcavator model whose constant start-point vectors become the editable
 * values, creates the value boxes, computes the errors and draws. Tapping a box sets the focus,
 * and each plus or minus press changes the focused value, recomputes every error through
 * CalculateErrorPosition and redraws. Save writes the values back. Both Save and Back then open
 * ShowErrorInfoForm with the latest error array and close this form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using Microsoft.WindowsMobile.DirectX;
using IxraVo;
using IxraVo.Angles;
using IxraVo.Vector;
using GeneralUsefulThings;
using ZalriVia.DrawingClasses;
using ZalriVia.MainMenu.Settings.Work.ExcavatorHandling;
using ZalriVia.MainMenu.Settings.Hardware;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using CalriLio;





namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests
{
    /// <summary>
    /// Holds the edited state in three places: updateExcavator's antenna-1 and boom-bolt start
    /// points, vOriginalAntenna2, and fLengthStep. Every redraw reads straight from these, so the
    /// boxes always show the live values.
    /// </summary>
    class OptimizeCoordinatesForm : ZalriViaForm
    {
        /// <summary>
        /// Back leaves without writing anything. Save persists the edited values first. Both then
        /// hand dPositionError to ShowErrorInfoForm.
        /// </summary>
        PictureBoxButton BackButton, SaveButton;
        /// <summary>
        /// Prefixed to each axis header drawn above the error table in DrawError.
        /// </summary>
        string sGreekCapitalDelta = Convert.ToChar(916).ToString();
        Brush TextBrush;
        /// <summary>
        /// Background used to clear every box that does not currently have focus. The focused box
        /// instead gets TextBackGroundColor plus a green inset.
        /// </summary>
        Color TextBackGroundColor, TextNotChosenBackGroundColor = ColorDP.ZalriViaGrey;
        Font TextFont;
        internal string sText_Xant = "", sText_Yant = "", sText_Zant = "", sText_Xoff = "", sText_Zoff = "", sText_LengthStep = "", sText_PitchAntenna2 = "", sText_RollAntenna2 = "";
        /// <summary>
        /// Amount each plus or minus press adds or subtracts. It starts at 0.01 and is itself
        /// changed in 0.001 increments while the Step box has focus.
        /// </summary>
        float fLengthStep = 0.01F;
        Brush TextDisplayedNotWrittenBrush;
        /// <summary>
        /// Computed bucket-tip position for each compared point, filled by CalculateErrorPosition
        /// just before the matching error is derived.
        /// </summary>
        IxraVo.Vector.dVector3[] vResultVector;
        /// <summary>
        /// Machine model used to compute the tip. Its vAnt1SwingCenter_ConstantStartPoint_GPS and
        /// vPosBoomBolt_ConstantStartPoint vectors are the values this form edits and saves.
        /// </summary>
        UpdateExcavator updateExcavator;
        /// <summary>
        /// ExcavatorInfo's name selects the recorded position structs. ReferenceInfo supplies the
        /// reference coordinates each computed tip is compared with. Both names are passed on to
        /// ShowErrorInfoForm.
        /// </summary>
        internal InfoToStoreCoordinate ExcavatorInfo, ReferenceInfo;
        /// <summary>
        /// Recorded angles and antenna positions, one per point. CalculateErrorPosition overwrites
        /// each entry's compass angle, and in Double_GPS mode also its fHeading_Boom, on every
        /// recalculation.
        /// </summary>
        ExcavatorPositionStruct[] exPosStruct;
        PictureBoxButton AntennaXPluss, AntennaXMinus;
        /// <summary>
        /// Horizontal distance of antenna 1 from the swing centre in the X–Z plane, measured once
        /// at load. In excavator mode SetAntenna1ZOnRadius keeps the antenna on this circle.
        /// </summary>
        float fRadius;
        /// <summary>
        /// Sign of antenna 1's Z at load (-1 or 1). It keeps Z on the same side when Z is
        /// recomputed from the radius.
        /// </summary>
        float fSignZAntenna1 = 1f;
        Brush ChosenBackGroundBrush, ChosenTextBrush;
        

        /// <summary>
        /// Identifies which box the plus and minus buttons act on. XAntenna2TextBox edits
        /// vOriginalAntenna2.Z (shown in the pitch box), while ZAntenna2TextBox edits
        /// vOriginalAntenna2.X (shown in the roll box).
        /// </summary>
        enum TextBoxFocus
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


        /// <summary>
        /// Starts at the first enum value, XAntTextBox, so plus and minus change antenna 1's X
        /// until another box is tapped.
        /// </summary>
        TextBoxFocus textBoxFocues;
        /// <summary>
        /// Each box is a Graphics, Bitmap and PictureBox triple filled by
        /// InitializeCoordinateCalculator. Excavator mode never creates the RollAntenna2 triple and
        /// the other mode never creates Xoff or Zoff, so those stay null in that mode.
        /// </summary>
        Graphics TextGraphics_Xant;
        Bitmap TextBitmap_Xant;
        PictureBox TextPictureBox_Xant;

        Graphics TextGraphics_Yant;
        Bitmap TextBitmap_Yant;
        PictureBox TextPictureBox_Yant;

        Graphics TextGraphics_Zant;
        Bitmap TextBitmap_Zant;
        PictureBox TextPictureBox_Zant;

        Graphics TextGraphics_Xoff;
        Bitmap TextBitmap_Xoff;
        PictureBox TextPictureBox_Xoff;

        Graphics TextGraphics_Zoff;
        Bitmap TextBitmap_Zoff;
        PictureBox TextPictureBox_Zoff;

        Graphics TextGraphics_LengthStep;
        Bitmap TextBitmap_LengthStep;
        PictureBox TextPictureBox_LengthStep;

        Graphics TextGraphics_PitchAntenna2;
        Bitmap TextBitmap_PitchAntenna2;
        PictureBox TextPictureBox_PitchAntenna2;

        Graphics TextGraphics_RollAntenna2;
        Bitmap TextBitmap_RollAntenna2;
        PictureBox TextPictureBox_RollAntenna2;

        /// <summary>
        /// Error (computed tip minus reference) per point. Its length is the smaller of the two
        /// coordinate counts.
        /// </summary>
        IxraVo.Vector.dVector3[] dPositionError;

        /// <summary>
        /// Vector from antenna 1 to antenna 2 in the machine body frame. It is rebuilt by
        /// SetAntennaBodyes and then rotated in place by SetHeadingBoomIfToAntenna, so it must be
        /// rebuilt before each use.
        /// </summary>
        Vector3 vBody_Ant1Ant2;

        /// <summary>
        /// Passed unchanged to ShowErrorInfoForm when this form closes.
        /// </summary>
        bool fromDigWarn;
        /// <summary>
        /// DisposeAndClose spins until this is true before releasing any drawing objects.
        /// </summary>
        Boolean bFinishedDrawing = true;
        /// <summary>
        /// Main antenna height as read at load. Save uses it to shift antenna 2's height by the
        /// same amount antenna 1's height was changed.
        /// </summary>
        float fOriginalHeightAntenna1;
        /// <summary>
        /// Built as (roll reading, height reading, pitch reading), so X holds the roll value, Y the
        /// height and Z the pitch. Only X and Z are edited here; Y changes only when saved.
        /// </summary>
        Vector3 vOriginalAntenna2;
        

        /// <summary>
        /// InitializeComponent runs first, and mainMenuForm and both infos are stored before
        /// AddControlsAndCreateObjects because that method reads all three.
        /// </summary>
        internal OptimizeCoordinatesForm(MainMenuForm mainMenuFormIncoming, InfoToStoreCoordinate excavatorInfoIncoming, InfoToStoreCoordinate referenceInfoIncoming, bool fromDigWarn)
        {

            InitializeComponent();

            this.fromDigWarn = fromDigWarn;

            mainMenuForm = mainMenuFormIncoming;


            ExcavatorInfo = excavatorInfoIncoming;
            ReferenceInfo = referenceInfoIncoming;

            AddControlsAndCreateObjects();

        }







        /// <summary>
        /// Builds the whole screen in a fixed order. Machine data is read and the arrays sized, the
        /// header and background are drawn, the buttons and model are created, the boxes are made
        /// for the current mode, the radius is captured, the errors are computed, and finally
        /// everything is drawn and the tap handlers are attached.
        /// </summary>
        internal override  void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            
            // Resets the step to 0.01 each time the screen is built.
            fLengthStep = Convert.ToSingle(Math.Round(0.01, 2));

            // Reads the recorded positions by ExcavatorInfo's name, while the antenna values below
            // are read for the current excavator name.
            exPosStruct = mainMenuForm.ex.ReadExcavatorPositionStruct(ExcavatorInfo.sName);

            // Vector3's constructor order puts the roll reading in X, the height in Y and the
            // pitch in Z.
            vOriginalAntenna2 = new Vector3(mainMenuForm.ex.ReadRollAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName), mainMenuForm.ex.ReadHeightAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName), mainMenuForm.ex.ReadPitchAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName));
            fOriginalHeightAntenna1 = mainMenuForm.ex.ReadHeightMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName);

            // Only points present in both sets are compared. For example, 5 recorded and 3
            // reference coordinates give 3 error rows.
            int iMinimumLength = ExcavatorInfo.dCoordinates.Length;
            if (iMinimumLength > ReferenceInfo.dCoordinates.Length)
            {
                iMinimumLength = ReferenceInfo.dCoordinates.Length;
            }


            dPositionError = new IxraVo.Vector.dVector3[iMinimumLength];
            vResultVector = new IxraVo.Vector.dVector3[iMinimumLength];
            // Both arrays are filled with element objects so CalculateErrorPosition can assign
            // into vResultVector[i].X and the others directly.
            UsefulArrayMethods.IntitalizeAll(ref dPositionError);
            UsefulArrayMethods.IntitalizeAll(ref vResultVector);



            // Header and instruction text go onto the form bitmap once here. DrawTextBoxes later
            // repaints the background from UnDisturbed_BackGroundBitmap.
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.BackGroundMap_SetBucketPushNext, FontClass.Font_Regular_30f, new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(400, 10, 230, mainMenuForm.graphicParameters.BucketCalibrationLabelHeight)));

            mainMenuForm.gmc.graphBitmapMet.DrawWholebackGroundPictureSeeThrough(PNGImageNamed.Move_Illustration_Position1_640x360(), Graphics_ZalriViaForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            SaveButton.Pressed += new EventHandler(SaveButton_Pressed);


            // The model is set to focus on the bucket tip in plane digging with a bucket
            // reference, so vPartOfBucketTipInUse after EquateExcavator is the tip offset used for
            // the error.
            updateExcavator = new UpdateExcavator(mainMenuForm.ex.GetCurrentExcavatorType(mainMenuForm), FocusSetting.FocusBucketTip, Possible_Projects_OneDTwoD.PlaneDigging,
                mainMenuForm, enumReferenceMode.RefBucket);

            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f);

            TextBrush = new SolidBrush(mainMenuForm.graphicParameters.CalculatorTextBoxForeColor);
            TextBackGroundColor = mainMenuForm.graphicParameters.CalculatorTextBoxBackColor;
            TextDisplayedNotWrittenBrush = new SolidBrush(Color.FromArgb(162, 162, 162));
            ChosenTextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
            ChosenBackGroundBrush = new SolidBrush(ColorDP.ZalriViaGreen);


            // Excavator mode creates seven boxes, including the boom-bolt X and Z offsets. The
            // other mode creates six, adding antenna 2's roll box instead. Several boxes share the
            // same size parameter.
            if (UsefulBoolMethods.IsExcavator(mainMenuForm.gpsOrRegularModeEnum))
            {
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Xant, this, out TextBitmap_Xant, out TextPictureBox_Xant, mainMenuForm.graphicParameters.Coordinate_X_Optim);
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Yant, this, out TextBitmap_Yant, out TextPictureBox_Yant, mainMenuForm.graphicParameters.Coordinate_Y_Optim);
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Zant, this, out TextBitmap_Zant, out TextPictureBox_Zant, mainMenuForm.graphicParameters.Coordinate_Z_Optim);
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Xoff, this, out TextBitmap_Xoff, out TextPictureBox_Xoff, mainMenuForm.graphicParameters.Coordinate_X_Optim);
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Zoff, this, out TextBitmap_Zoff, out TextPictureBox_Zoff, mainMenuForm.graphicParameters.Coordinate_Z_Optim);
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_LengthStep, this, out TextBitmap_LengthStep, out TextPictureBox_LengthStep, mainMenuForm.graphicParameters.StepLengthConst);
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_PitchAntenna2, this, out TextBitmap_PitchAntenna2, out TextPictureBox_PitchAntenna2, mainMenuForm.graphicParameters.Coordinate_X_Optim);

            }
            else
            {
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Xant, this, out TextBitmap_Xant, out TextPictureBox_Xant, mainMenuForm.graphicParameters.Coordinate_X_Optim);
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Yant, this, out TextBitmap_Yant, out TextPictureBox_Yant, mainMenuForm.graphicParameters.Coordinate_Y_Optim);
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Zant, this, out TextBitmap_Zant, out TextPictureBox_Zant, mainMenuForm.graphicParameters.Coordinate_Z_Optim);
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_LengthStep, this, out TextBitmap_LengthStep, out TextPictureBox_LengthStep, mainMenuForm.graphicParameters.StepLengthConst);
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_PitchAntenna2, this, out TextBitmap_PitchAntenna2, out TextPictureBox_PitchAntenna2, mainMenuForm.graphicParameters.Coordinate_X_Optim);
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_RollAntenna2, this, out TextBitmap_RollAntenna2, out TextPictureBox_RollAntenna2, mainMenuForm.graphicParameters.Coordinate_X_Optim);
            }

            // Plus sits in the second slot of the bottom-right button row and minus in the first.
            AntennaXPluss = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this,2, 5), PNGImageNamed.Navigate_plus128x128(), "");
            AntennaXPluss.Pressed += new EventHandler(AntennaXPluss_Pressed);

            AntennaXMinus = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 5), PNGImageNamed.Navigate_minus_128x128(), "");
            AntennaXMinus.Pressed += new EventHandler(AntennaXMinus_Pressed);

            // Horizontal radius of antenna 1. For example, X = 0.6 and Z = -0.8 give fRadius = 1.0
            // and fSignZAntenna1 = -1.
            fRadius = Convert.ToSingle(Math.Sqrt(Math.Pow(updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X, 2) + Math.Pow(updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z, 2)));
            fSignZAntenna1 = updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z < 0 ? -1f : 1f;
            // Set before the first EquateExcavator call, so the tip is computed without the
            // model's surface check.
            updateExcavator.bSkipSurfaceCheck = true;


            // Errors are computed before the first draw so the table never shows the freshly
            // initialised values.
            CalculateErrorPosition(this.exPosStruct, ref dPositionError);
            
            DrawEverything();

            // In excavator mode the Z box gets no tap handler, so antenna 1's Z changes only
            // through the radius rule applied when X changes.
            if (UsefulBoolMethods.IsExcavator(mainMenuForm.gpsOrRegularModeEnum))
            {
                TextPictureBox_Xant.MouseUp += new MouseEventHandler(TextPictureBox_Xant_MouseUp);
                TextPictureBox_Yant.MouseUp += new MouseEventHandler(TextPictureBox_Yant_MouseUp);
                TextPictureBox_Xoff.MouseUp += new MouseEventHandler(TextPictureBox_Xoff_MouseUp);
                TextPictureBox_Zoff.MouseUp += new MouseEventHandler(TextPictureBox_Zoff_MouseUp);
                TextPictureBox_LengthStep.MouseUp += new MouseEventHandler(TextPictureBox_LengthStep_MouseUp);
                TextPictureBox_PitchAntenna2.MouseUp += new MouseEventHandler(TextPictureBox_PitchAntenna2_MouseUp);


                // Antenna 2 boxes are hidden unless two GPS antennas are in use, though they are
                // still created and drawn.
                if (mainMenuForm.gpsInformation.typeOfPositionSystem != TypeOfPositionSystem.Double_GPS)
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

                if (mainMenuForm.gpsInformation.typeOfPositionSystem != TypeOfPositionSystem.Double_GPS)
                {
                    TextPictureBox_PitchAntenna2.Visible = false;
                    TextPictureBox_RollAntenna2.Visible = false;
                }
            }



        }

        /// <summary>
        /// Each tap handler only moves the focus. The value is not changed until plus or minus is
        /// pressed.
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
        /// Redraws everything so the green highlight moves to the new box and the old one turns
        /// grey.
        /// </summary>
        private void SetFocus(TextBoxFocus textIncoming)
        {
            textBoxFocues = textIncoming;

            DrawEverything();
        }







        /// <summary>
        /// Decreases the displayed value of the focused box. Antenna 1's X and Y are shown negated,
        /// so for those the internal value is increased instead. For example, internal X = -1.200
        /// with step 0.01 becomes -1.190, and the box then shows 1.190. Other fields are decreased
        /// directly.
        /// </summary>
        void AntennaXMinus_Pressed(object sender, EventArgs e)
        {
            switch (textBoxFocues)
            {
                case TextBoxFocus.XAntTextBox:
                    // Adding to the internal X lowers the shown value, which is the negative of X.
                    updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X = updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X + fLengthStep;

                    if (UsefulBoolMethods.IsExcavator(mainMenuForm.gpsOrRegularModeEnum))
                    {
                        // The new Z keeps the antenna on the circle of radius fRadius, with the
                        // sign Z had at load. X is kept within ±fRadius.
                        SetAntenna1ZOnRadius();
                    }
                    break;

                case TextBoxFocus.ZAntTextBox:
                    updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z = updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z - fLengthStep;
                    break;

                case TextBoxFocus.XAntenna2TextBox:
                    vOriginalAntenna2.Z = vOriginalAntenna2.Z - fLengthStep;
                    break;

                case TextBoxFocus.ZAntenna2TextBox:
                    vOriginalAntenna2.X = vOriginalAntenna2.X - fLengthStep;
                    break;

                case TextBoxFocus.YAntTextBox:
                    // Y is shown negated as well, so adding here lowers the shown height.
                    updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Y = updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Y + fLengthStep;
                    break;

                case TextBoxFocus.XOffSet:
                    updateExcavator.vPosBoomBolt_ConstantStartPoint.X = updateExcavator.vPosBoomBolt_ConstantStartPoint.X - fLengthStep;
                    break;

                case TextBoxFocus.ZOffset:
                    updateExcavator.vPosBoomBolt_ConstantStartPoint.Z = updateExcavator.vPosBoomBolt_ConstantStartPoint.Z - fLengthStep;
                    break;

                case TextBoxFocus.Step:
                    // The step never goes below 0.001. From 0.002 one press gives 0.001, and the
                    // next press fails the test and leaves it unchanged. Rounding to 3 decimals
                    // removes float drift.
                    if (fLengthStep > 0.001F)
                    {
                        fLengthStep = Convert.ToSingle(Math.Round(fLengthStep - 0.001F, 3));
                    }
                    break;

            }

            // Every press, including a step-size change, recomputes all errors and redraws the
            // screen.
            CalculateErrorPosition(this.exPosStruct, ref dPositionError);
            DrawEverything();
        }





        /// <summary>
        /// For two-antenna setups, derives the boom heading for point iIncoming from antenna 2's
        /// recorded heading in degrees. The body vector is tilted by the point's pitch and negated
        /// roll, turned into an angle, and subtracted from the heading in radians. A negative
        /// result has 2π added. For example, 10° (0.1745 rad) minus 0.5 gives -0.3255, which
        /// becomes 5.9577. The result is written into exPosStruct, which is the same array
        /// CalculateErrorPosition passes in.
        /// </summary>
        private void SetHeadingBoomIfToAntenna(ExcavatorPositionStruct[] AnglesToCheck, int iIncoming)
        {

            if (mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem == TypeOfPositionSystem.Double_GPS)
            {
                // Rotates vBody_Ant1Ant2 in place, so SetAntennaBodyes must run again before the
                // next point.
                vBody_Ant1Ant2.TransformCoordinate(Matrix.RotationYawPitchRoll(0, (AnglesToCheck[iIncoming].angleStruct.fPitchAngle), -(AnglesToCheck[iIncoming]).angleStruct.fRollAngle));

                float CalculatedAngle = UsefulMathMethods.DirectionAngleGarvivan(vBody_Ant1Ant2);

                if (exPosStruct[iIncoming].fHeading_Antenna2 * Convert.ToSingle(Math.PI / 180) - CalculatedAngle < 0)
                {
                    exPosStruct[iIncoming].fHeading_Boom = Convert.ToSingle(2 * Math.PI) + exPosStruct[iIncoming].fHeading_Antenna2 * Convert.ToSingle(Math.PI / 180) - CalculatedAngle;
                }
                else
                {
                    exPosStruct[iIncoming].fHeading_Boom = exPosStruct[iIncoming].fHeading_Antenna2 * Convert.ToSingle(Math.PI / 180) - CalculatedAngle;
                }
            }

        }




        /// <summary>
        /// Builds vBody_Ant1Ant2 from antenna 1's start point (X and Y negated, Z kept) and
        /// vOriginalAntenna2 as stored. When antenna 1's body X is negative and antenna 2's is
        /// positive, the X component is ant1 minus ant2; in every other case it is ant2 minus ant1.
        /// Y is always ant2 minus ant1 and Z always ant1 minus ant2. For example, ant1 X = -0.3 and
        /// ant2 X = 0.4 give X = -0.7.
        /// </summary>
        private void SetAntennaBodyes()
        {
            float fBodyPosX_Ant1 = -updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X;
            float fBodyPosY_Ant1 = -updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Y;
            float fBodyPosZ_Ant1 = updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z;

            float fBodyPosX_Ant2 = vOriginalAntenna2.X;
            float fBodyPosY_Ant2 = vOriginalAntenna2.Y;
            float fBodyPosZ_Ant2 = vOriginalAntenna2.Z;

            if (fBodyPosX_Ant1 > 0 && fBodyPosX_Ant2 < 0)
            {
                vBody_Ant1Ant2 = new Vector3(fBodyPosX_Ant2 - fBodyPosX_Ant1, fBodyPosY_Ant2 - fBodyPosY_Ant1, fBodyPosZ_Ant1 - fBodyPosZ_Ant2);
            }
            else if (fBodyPosX_Ant2 > 0 && fBodyPosX_Ant1 < 0)
            {
                vBody_Ant1Ant2 = new Vector3(fBodyPosX_Ant1 - fBodyPosX_Ant2, fBodyPosY_Ant2 - fBodyPosY_Ant1, fBodyPosZ_Ant1 - fBodyPosZ_Ant2);
            }
            else
            {
                vBody_Ant1Ant2 = new Vector3(fBodyPosX_Ant2 - fBodyPosX_Ant1, fBodyPosY_Ant2 - fBodyPosY_Ant1, fBodyPosZ_Ant1 - fBodyPosZ_Ant2);
            }

            
        }




        /// <summary>
        /// Mirror of AntennaXMinus_Pressed. It raises the displayed value of the focused box,
        /// decreasing the internal negated X and Y of antenna 1 and increasing the rest. In the
        /// Step case the step grows by 0.001 with no upper limit.
        /// </summary>
        void AntennaXPluss_Pressed(object sender, EventArgs e)
        {
            switch (textBoxFocues)
            {
                case TextBoxFocus.XAntTextBox:
                    updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X = updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X - fLengthStep;

                    if (UsefulBoolMethods.IsExcavator(mainMenuForm.gpsOrRegularModeEnum))
                    {
                        SetAntenna1ZOnRadius();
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
                    fLengthStep = Convert.ToSingle(Math.Round(fLengthStep + 0.001F, 3));
                    break;

                case TextBoxFocus.XAntenna2TextBox:
                    vOriginalAntenna2.Z = vOriginalAntenna2.Z + fLengthStep;
                    break;

                case TextBoxFocus.ZAntenna2TextBox:
                    vOriginalAntenna2.X = vOriginalAntenna2.X + fLengthStep;
                    break;
            }

            CalculateErrorPosition(this.exPosStruct, ref dPositionError);
            DrawEverything();
        }

        /// <summary>
        /// X is clamped to ±fRadius before Z is derived. With fRadius = 1.0 and sign -1, X = 0.6
        /// gives Z = -0.8, and X = 1.05 is clamped to 1.0, giving Z = 0. The Max with 0.0 keeps
        /// float rounding from passing a tiny negative number to the square root.
        /// </summary>
        void SetAntenna1ZOnRadius()
        {
            updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X = Math.Max(-fRadius, Math.Min(fRadius, updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X));
            updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z = fSignZAntenna1 * Convert.ToSingle(Math.Sqrt(Math.Max(0.0, Math.Pow(fRadius, 2) - Math.Pow(updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X, 2))));
        }

        /// <summary>
        /// Order matters: DrawTextBoxes repaints the background over the form bitmap, which wipes
        /// the old error table. DrawError then draws the new table on top and assigns the bitmap to
        /// the picture box.
        /// </summary>
        void DrawEverything()
        {
            DrawTextBoxes();
            DrawError();
        }


        /// <summary>
        /// Draws the error table to the right of the boxes. There is one header row of axis names,
        /// then one row per compared point labelled 1, 2, … and spaced 40 scaled units apart, with
        /// each value rounded to 3 decimals.
        /// </summary>
        void DrawError()
        {
            float fFirstColumn = SizeAndLocationClass.AdjustToScreenSize(350, true);
            float fSecondColumn = SizeAndLocationClass.AdjustToScreenSize(450, true);
            float fThirdColumn = SizeAndLocationClass.AdjustToScreenSize(550, true);


            float fHeightFirstRow = SizeAndLocationClass.AdjustToScreenSize(110f, false);


            

            Graphics_ZalriViaForm.DrawString(sGreekCapitalDelta + mainMenuForm.gmc.getStringsMethods.GetXAxisProperly(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), ChosenTextBrush, fFirstColumn, fHeightFirstRow);
            Graphics_ZalriViaForm.DrawString(sGreekCapitalDelta + mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), ChosenTextBrush, fSecondColumn, fHeightFirstRow);
            Graphics_ZalriViaForm.DrawString(sGreekCapitalDelta + mainMenuForm.gmc.getStringsMethods.GetZAxisProperly(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), ChosenTextBrush, fThirdColumn, fHeightFirstRow);

            int iRowPlus;
            for (int i = 0; i < dPositionError.Length; i++)
            {
                // For countries where X and Y are swapped, the first column shows the Y error and
                // the second the X error, matching the swapped header meaning.
                if (UsefulBoolMethods.SwapCoordinatesXY(mainMenuForm.ex.ReadCountry()))
                {
                    iRowPlus = i + 1;
                    Graphics_ZalriViaForm.DrawString(iRowPlus.ToString() + ":", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), ChosenTextBrush, fFirstColumn - SizeAndLocationClass.AdjustToScreenSize(30, false), fHeightFirstRow + SizeAndLocationClass.AdjustToScreenSize(40 * iRowPlus, false));
                    Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(dPositionError[i].Y, 3).ToString(), 3), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), ChosenTextBrush, fFirstColumn, fHeightFirstRow + SizeAndLocationClass.AdjustToScreenSize(40 * iRowPlus, false));
                    Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(dPositionError[i].X, 3).ToString(), 3), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), ChosenTextBrush, fSecondColumn, fHeightFirstRow + SizeAndLocationClass.AdjustToScreenSize(40 * iRowPlus, false));
                    Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(dPositionError[i].Z, 3).ToString(), 3), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), ChosenTextBrush, fThirdColumn, fHeightFirstRow + SizeAndLocationClass.AdjustToScreenSize(40 * iRowPlus, false));

                }
                else
                {
                    iRowPlus = i + 1;
                    Graphics_ZalriViaForm.DrawString(iRowPlus.ToString() + ":", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), ChosenTextBrush, fFirstColumn - SizeAndLocationClass.AdjustToScreenSize(30, false), fHeightFirstRow + SizeAndLocationClass.AdjustToScreenSize(40 * iRowPlus, false));
                    Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(dPositionError[i].X, 3).ToString(), 3), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), ChosenTextBrush, fFirstColumn, fHeightFirstRow + SizeAndLocationClass.AdjustToScreenSize(40 * iRowPlus, false));
                    Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(dPositionError[i].Y, 3).ToString(), 3), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), ChosenTextBrush, fSecondColumn, fHeightFirstRow + SizeAndLocationClass.AdjustToScreenSize(40 * iRowPlus, false));
                    Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(dPositionError[i].Z, 3).ToString(), 3), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), ChosenTextBrush, fThirdColumn, fHeightFirstRow + SizeAndLocationClass.AdjustToScreenSize(40 * iRowPlus, false));
                }

            }


            // The form bitmap is only shown once this assignment and refresh run, after both the
            // boxes and the table are drawn.
            PictureBox_ZalriViaForm.Image = Bitmap_ZalriViaForm;
            PictureBox_ZalriViaForm.Refresh();
        }





        /// <summary>
        /// Focused: cleared to the text-box colour with a green rectangle inset 5 pixels and white
        /// text. Unfocused: grey background and light-grey text. The value shown is the negated
        /// internal X with 3 decimals and the length unit.
        /// </summary>
        private void DrawTextLabel_Xant()
        {
            switch (textBoxFocues)
            {
                case TextBoxFocus.XAntTextBox:
                    TextGraphics_Xant.Clear(TextBackGroundColor);
                    TextGraphics_Xant.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap_Xant.Width - 10, TextBitmap_Xant.Height - 10);
                    TextGraphics_Xant.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Convert.ToString(-updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X), 3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1f, 1f);
                    break;
                default:
                    TextGraphics_Xant.Clear(TextNotChosenBackGroundColor);
                    TextGraphics_Xant.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Convert.ToString(-updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X), 3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, TextDisplayedNotWrittenBrush, 1f, 1f);
                    break;
            }

            TextPictureBox_Xant.Image = TextBitmap_Xant;
            TextPictureBox_Xant.Refresh();
        }









        /// <summary>
        /// Shows antenna 1's height as the negated internal Y, so this matches what Save writes.
        /// </summary>
        private void DrawTextLabel_Yant()
        {
            switch (textBoxFocues)
            {
                case TextBoxFocus.YAntTextBox:
                    TextGraphics_Yant.Clear(TextBackGroundColor);
                    TextGraphics_Yant.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap_Xant.Width - 10, TextBitmap_Xant.Height - 10);
                    TextGraphics_Yant.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Convert.ToString(-updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Y), 3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1f, 1f);
                    break;
                default:
                    TextGraphics_Yant.Clear(TextNotChosenBackGroundColor);
                    TextGraphics_Yant.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Convert.ToString(-updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Y), 3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, TextDisplayedNotWrittenBrush, 1f, 1f);
                    break;
            }

            TextPictureBox_Yant.Image = TextBitmap_Yant;
            TextPictureBox_Yant.Refresh();
        }









        /// <summary>
        /// Antenna 1's Z is shown without sign change, unlike X and Y.
        /// </summary>
        private void DrawTextLabel_Zant()
        {
            switch (textBoxFocues)
            {
                case TextBoxFocus.ZAntTextBox:
                    TextGraphics_Zant.Clear(TextBackGroundColor);
                    TextGraphics_Zant.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap_Xant.Width - 10, TextBitmap_Xant.Height - 10);
                    TextGraphics_Zant.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z.ToString(), 3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1f, 1f);
                    break;
                default:
                    TextGraphics_Zant.Clear(TextNotChosenBackGroundColor);
                    TextGraphics_Zant.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z.ToString(), 3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, TextDisplayedNotWrittenBrush, 1f, 1f);
                    break;
            }

            TextPictureBox_Zant.Image = TextBitmap_Zant;
            TextPictureBox_Zant.Refresh();
        }














        /// <summary>
        /// Boom-bolt X offset, shown and saved without sign change. It exists only in excavator
        /// mode.
        /// </summary>
        private void DrawTextLabel_Xoff()
        {
            switch (textBoxFocues)
            {
                case TextBoxFocus.XOffSet:
                    TextGraphics_Xoff.Clear(TextBackGroundColor);
                    TextGraphics_Xoff.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap_Xant.Width - 10, TextBitmap_Xant.Height - 10);
                    TextGraphics_Xoff.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(updateExcavator.vPosBoomBolt_ConstantStartPoint.X.ToString(), 3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1f, 1f);
                    break;
                default:
                    TextGraphics_Xoff.Clear(TextNotChosenBackGroundColor);
                    TextGraphics_Xoff.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(updateExcavator.vPosBoomBolt_ConstantStartPoint.X.ToString(), 3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, TextDisplayedNotWrittenBrush, 1f, 1f);
                    break;
            }

            TextPictureBox_Xoff.Image = TextBitmap_Xoff;
            TextPictureBox_Xoff.Refresh();
        }








        /// <summary>
        /// Boom-bolt Z offset, shown and saved without sign change. It exists only in excavator
        /// mode.
        /// </summary>
        private void DrawTextLabel_Zoff()
        {
            switch (textBoxFocues)
            {
                case TextBoxFocus.ZOffset:
                    TextGraphics_Zoff.Clear(TextBackGroundColor);
                    TextGraphics_Zoff.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap_Xant.Width - 10, TextBitmap_Xant.Height - 10);
                    TextGraphics_Zoff.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(updateExcavator.vPosBoomBolt_ConstantStartPoint.Z.ToString(), 3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1f, 1f);
                    break;
                default:
                    TextGraphics_Zoff.Clear(TextNotChosenBackGroundColor);
                    TextGraphics_Zoff.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(updateExcavator.vPosBoomBolt_ConstantStartPoint.Z.ToString(), 3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, TextDisplayedNotWrittenBrush, 1f, 1f);
                    break;
            }



            TextPictureBox_Zoff.Image = TextBitmap_Zoff;
            TextPictureBox_Zoff.Refresh();
        }








        /// <summary>
        /// Shows the current step so the operator can see how far each press moves a value.
        /// </summary>
        private void DrawTextLabel_LengthStep()
        {
            switch (textBoxFocues)
            {
                case TextBoxFocus.Step:
                    TextGraphics_LengthStep.Clear(TextBackGroundColor);
                    TextGraphics_LengthStep.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap_Xant.Width - 10, TextBitmap_Xant.Height - 10);
                    TextGraphics_LengthStep.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(fLengthStep.ToString(), 3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1f, 1f);
                    break;
                default:
                    TextGraphics_LengthStep.Clear(TextNotChosenBackGroundColor);
                    TextGraphics_LengthStep.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(fLengthStep.ToString(), 3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, TextDisplayedNotWrittenBrush, 1f, 1f);
                    break;
            }


            TextPictureBox_LengthStep.Image = TextBitmap_LengthStep;
            TextPictureBox_LengthStep.Refresh();
        }







        /// <summary>
        /// Shows vOriginalAntenna2.Z, the value read from the pitch setting and saved back to it.
        /// </summary>
        private void DrawTextLabel_PitchAntenna2()
        {


            switch (textBoxFocues)
            {
                case TextBoxFocus.XAntenna2TextBox:
                    TextGraphics_PitchAntenna2.Clear(TextBackGroundColor);
                    TextGraphics_PitchAntenna2.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap_Xant.Width - 10, TextBitmap_Xant.Height - 10);
                    TextGraphics_PitchAntenna2.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vOriginalAntenna2.Z.ToString(), 3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1f, 1f);
                    break;
                default:
                    TextGraphics_PitchAntenna2.Clear(TextNotChosenBackGroundColor);
                    TextGraphics_PitchAntenna2.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vOriginalAntenna2.Z.ToString(), 3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, TextDisplayedNotWrittenBrush, 1f, 1f);
                    break;
            }


            TextPictureBox_PitchAntenna2.Image = TextBitmap_PitchAntenna2;
            TextPictureBox_PitchAntenna2.Refresh();
        }



        /// <summary>
        /// Shows vOriginalAntenna2.X, the value read from the roll setting. Save writes it as
        /// antenna 2's X length.
        /// </summary>
        private void DrawTextLabel_RollAntenna2()
        {

            switch (textBoxFocues)
            {
                case TextBoxFocus.ZAntenna2TextBox:
                    TextGraphics_RollAntenna2.Clear(TextBackGroundColor);
                    TextGraphics_RollAntenna2.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap_Xant.Width - 10, TextBitmap_Xant.Height - 10);
                    TextGraphics_RollAntenna2.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vOriginalAntenna2.X.ToString(), 3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1f, 1f);
                    break;
                default:
                    TextGraphics_RollAntenna2.Clear(TextNotChosenBackGroundColor);
                    TextGraphics_RollAntenna2.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vOriginalAntenna2.X.ToString(), 3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, TextDisplayedNotWrittenBrush, 1f, 1f);
                    break;
            }


            TextPictureBox_RollAntenna2.Image = TextBitmap_RollAntenna2;
            TextPictureBox_RollAntenna2.Refresh();
        }









        /// <summary>
        /// Places the boxes in a column 70 scaled units apart, starting at 40. The step box and the
        /// antenna 2 boxes move to an offset column. The layout follows the same mode split used
        /// when the boxes were created.
        /// </summary>
        void SetCoordinatePictureBoxPos()
        {
            if (UsefulBoolMethods.IsExcavator(mainMenuForm.gpsOrRegularModeEnum))
            {
                TextPictureBox_Xant.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(10, 40));
                TextPictureBox_Yant.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(10, 110));
                TextPictureBox_Zant.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(10, 180));
                TextPictureBox_Xoff.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(10, 250));
                TextPictureBox_Zoff.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(10, 320));

                TextPictureBox_LengthStep.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(100, 390));
                TextPictureBox_PitchAntenna2.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(300, 390));

            }
            else
            {
                TextPictureBox_Xant.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(10, 40));
                TextPictureBox_Yant.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(10, 110));
                TextPictureBox_Zant.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(10, 180));

                TextPictureBox_LengthStep.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(100, 250));
                TextPictureBox_PitchAntenna2.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(100, 320));
                TextPictureBox_RollAntenna2.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(100, 390));
            }

        }



        /// <summary>
        /// Repaints the whole form bitmap from the stored background, then draws every box for the
        /// current mode, places them, and draws each heading 20 units above its box. Antenna 2
        /// headings appear only with two antennas.
        /// </summary>
        internal void DrawTextBoxes()
        {

            /****Backgrund laddas i backGroundBitmap först****/
            Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap, new Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height),
                        new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height), GraphicsUnit.Pixel);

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

            SetCoordinatePictureBoxPos();


            if (UsefulBoolMethods.IsExcavator(mainMenuForm.gpsOrRegularModeEnum))
            {
                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_Antenna + " 1 " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_XGPS, Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(10, 20)));
                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_Antenna + " 1 " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_YGPS, Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(10, 90)));
                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_Antenna + " 1 " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_ZGPS, Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(10, 160)));
                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.Machine_LengthBoomOff_X, Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(10, 230)));
                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.Machine_LengthBoomOff_Z, Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(10, 300)));

                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_StepLength, Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(100, 370)));

                if (mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem == TypeOfPositionSystem.Double_GPS)
                {
                    mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_Antenna + " 2 " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_ZGPS, Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(300, 370)));
                }
            }
            else
            {
                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_Antenna + " 1 " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_XGPS, Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(10, 20)));
                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_Antenna + " 1 " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_YGPS, Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(10, 90)));
                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_Antenna + " 1 " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_ZGPS, Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(10, 160)));

                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_StepLength, Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(100, 230)));

                if (mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem == TypeOfPositionSystem.Double_GPS)
                {
                    mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_Antenna + " 2 " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_ZGPS, Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(100, 300)));
                    mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_Antenna + " 2 " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_XGPS, Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(100, 370)));
                }
            }

            // Refreshes without reassigning the image, because DrawError, which always follows,
            // does that.
            PictureBox_ZalriViaForm.Refresh();
        }


        /// <summary>
        /// Persists the edits for the current excavator. Antenna 1's X and Y are negated back to
        /// the shown values and Z is stored as is. The boom-bolt X and Z follow, then antenna 2's
        /// pitch from Z and X length from X.
        /// </summary>
        void SaveButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.ex.WriteBoomOff_XLength_Antenna1(mainMenuForm.ex.GetCurrentExcavatorName, Convert.ToString(-updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X));
            mainMenuForm.ex.WriteBoomOff_YLength_Antenna1(mainMenuForm.ex.GetCurrentExcavatorName, Convert.ToString(-updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Y));
            mainMenuForm.ex.WriteBoomOff_ZLength_Antenna1(mainMenuForm.ex.GetCurrentExcavatorName, updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z.ToString());
            mainMenuForm.ex.WriteBoomOff_XLength(mainMenuForm.ex.GetCurrentExcavatorName, updateExcavator.vPosBoomBolt_ConstantStartPoint.X.ToString());
            mainMenuForm.ex.WriteBoomOff_ZLength(mainMenuForm.ex.GetCurrentExcavatorName, updateExcavator.vPosBoomBolt_ConstantStartPoint.Z.ToString());

            mainMenuForm.ex.WritePitchLengthAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName, Convert.ToString(vOriginalAntenna2.Z));
            mainMenuForm.ex.WriteBoomOff_XLength_Antenna2(mainMenuForm.ex.GetCurrentExcavatorName, Convert.ToString(vOriginalAntenna2.X));
            // Antenna 2's height moves with antenna 1. For example, antenna 2 loaded at 2.00,
            // antenna 1 loaded at 1.50 and now shown as 1.53 gives 2.00 + 0.03 = 2.03.
            mainMenuForm.ex.WriteBoomOff_YLength_Antenna2(mainMenuForm.ex.GetCurrentExcavatorName, Convert.ToString(vOriginalAntenna2.Y + (-updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Y - fOriginalHeightAntenna1)));

            // The error table passed on is the one from the last recalculation, matching the saved
            // values.
            ShowErrorInfoForm showErrorInfoForm = new ShowErrorInfoForm(mainMenuForm, ExcavatorInfo.sName, ReferenceInfo.sName, fromDigWarn, dPositionError);
            showErrorInfoForm.Visible = true;
            showErrorInfoForm.Activate();


            DisposeAndClose();
        }


        /// <summary>
        /// Writes nothing. The edited values live only in updateExcavator and vOriginalAntenna2 and
        /// are dropped when the form is disposed.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {

            ShowErrorInfoForm showErrorInfoForm = new ShowErrorInfoForm(mainMenuForm, ExcavatorInfo.sName, ReferenceInfo.sName, fromDigWarn, dPositionError);
            showErrorInfoForm.Visible = true;
            showErrorInfoForm.Activate();


            DisposeAndClose();
        }




        /// <summary>
        /// Waits for bFinishedDrawing, then unhooks each handler before disposing its control. The
        /// Xoff, Zoff and RollAntenna2 boxes are null-checked because only one mode creates them.
        /// The form itself is closed last, after the model is disposed.
        /// </summary>
        internal  override void DisposeAndClose()
        {
            do
            {
            }
            while (!bFinishedDrawing);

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

            // Xant and Yant exist in both modes, so they are unhooked without a null check.
            TextPictureBox_Xant.MouseUp -= new MouseEventHandler(TextPictureBox_Xant_MouseUp);
            TextPictureBox_Yant.MouseUp -= new MouseEventHandler(TextPictureBox_Yant_MouseUp);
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

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }


            // The machine model is released before the form, because nothing here uses it after
            // closing.
            if (updateExcavator != null)
            {
                updateExcavator.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);

        }





        /// <summary>
        /// For each compared point, sets the compass angle according to the position system, loads
        /// that point's angles into the model, runs EquateExcavator, adds the resulting tip offset
        /// to the recorded antenna position, and subtracts the reference coordinate. The loop runs
        /// over vErrorArray's length, which is the minimum of both coordinate counts.
        /// </summary>
        void CalculateErrorPosition(ExcavatorPositionStruct[] AnglesToCheck, ref IxraVo.Vector.dVector3[] vErrorArray)
        {
            for (int i = 0; i < vErrorArray.Length; i++)
            {
                float fBucket_Angle = 0f;
                HeightOfBucket hBucket_Tipp_GPS = HeightOfBucket.BelowTarget;

                switch (mainMenuForm.gpsInformation.typeOfPositionSystem)
                {
                    case TypeOfPositionSystem.Single_GPS:

                        // Vector3 is a value type, so vTmp is a copy and the model's start point
                        // is not changed. Y is zeroed so only the horizontal offset is tilted by
                        // the point's negated pitch and roll.
                        Vector3 vTmp = updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS;
                        vTmp.Y = 0;
                        vTmp.TransformCoordinate(Matrix.RotationYawPitchRoll(0, -AnglesToCheck[i].angleStruct.fPitchAngle, -AnglesToCheck[i].angleStruct.fRollAngle));
                        // The heading is corrected by the angle of the tilted offset. For example,
                        // X = 0.5 and Z = 1.0 subtract atan(0.5) = 0.4636 rad. Z = 0 makes the
                        // float division infinite, and the arctangent is then ±π/2.
                        AnglesToCheck[i].angleStruct.fCompassAngle = AnglesToCheck[i].fHeadingOneAntenna - Convert.ToSingle(Math.Atan(vTmp.X / vTmp.Z));

                        break;


                    case TypeOfPositionSystem.Double_GPS:

                        // The body vector is rebuilt first because SetHeadingBoomIfToAntenna
                        // rotates it in place for each point.
                        SetAntennaBodyes();
                        SetHeadingBoomIfToAntenna(AnglesToCheck, i);
                        AnglesToCheck[i].angleStruct.fCompassAngle = exPosStruct[i].fHeading_Boom;

                        break;
                }


                // The angles must be set before EquateExcavator so the tip is computed for this
                // point's pose.
                updateExcavator.AS = AnglesToCheck[i].angleStruct;
                updateExcavator.EquateExcavator(ref fBucket_Angle, ref hBucket_Tipp_GPS, false);


                // The model's axes map to the coordinate axes in a rotated order: coordinate X
                // takes the tip's Z, Y takes its X, and Z takes its Y.
                vResultVector[i].X = AnglesToCheck[i].vAntennaPos.X + updateExcavator.vPartOfBucketTipInUse.Z;
                vResultVector[i].Y = AnglesToCheck[i].vAntennaPos.Y + updateExcavator.vPartOfBucketTipInUse.X;
                vResultVector[i].Z = AnglesToCheck[i].vAntennaPos.Z + updateExcavator.vPartOfBucketTipInUse.Y;

                // The error is computed minus reference on every axis, so a positive value means
                // the computed tip lies past the reference along that axis.
                vErrorArray[i] = IxraVo.Vector.dVector3.Subtract(vResultVector[i], ReferenceInfo.dCoordinates[i]);
            }



        }















        /// <summary>
        /// Designer container. Dispose releases it only when it was created.
        /// </summary>
        private IContainer components;



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FirstPointTrenchBottomForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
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
