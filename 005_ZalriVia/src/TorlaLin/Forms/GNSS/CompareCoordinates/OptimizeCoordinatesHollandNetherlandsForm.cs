/*
 * Lets the user nudge the antenna and boom-bolt offsets of the current machine and see at once how
 * far the bucket-tip positions computed from recorded samples land from a set of reference
 * coordinates. On open, AddControlsAndCreateObjects reads the recorded samples and stored offsets,
 * builds one value box per adjustable number and runs CalculateErrorPosition once. Tapping a box
 * sets textBoxFocues; the plus and minus buttons then change the matching offset or the step size,
 * recompute every sample's error and redraw through DrawEverything. The offsets are held in
 * updateExcavator and vOriginalAntenna2, which both the calculation and the drawing read, and they
 * are written to the machine settings only when Save is pressed. Save and Back both open
 * ShowErrorInfoForm with the latest per-sample errors and then dispose this form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.Forms.GNSS.CompareCoordinates;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Verification.GPSCoordinateCheck;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Structs;
using Microsoft.DirectX;
using ZalriVia.Business.Kinematics;
using TorlaLin.Enums;
using TorlaLin.Mathematics;
using ZalriVia.DrawingClasses;
using ZalriVia.Presentation.Components;

namespace TorlaLin.Forms.GNSS.CompareCoordinates
{
    /// <summary>
    /// Uses Graphics_ZalriViaForm, Bitmap_ZalriViaForm, PictureBox_ZalriViaForm and mainMenuForm
    /// without declaring them here. The error table is drawn onto the form bitmap. Each adjustable
    /// number gets its own small PictureBox, placed over that bitmap.
    /// </summary>
    public class OptimizeCoordinatesHollandNetherlandsForm : ZalriViaForm
    {
        //buttons             
        private PictureBoxButton
            BackButton,
            SaveButton;

        // text box variables        
        private Color TextBackGroundColor;
        /// <summary>
        /// Scaled 24-point font shared by every value box; it is set once in
        /// AddControlsAndCreateObjects before any box is drawn.
        /// </summary>
        private Font TextFont;
        /// <summary>
        /// The colours tie the error columns to the value boxes. brushRightLeft draws the sideways
        /// column and the X-type boxes, brushBackForward draws the forward column and the Z boxes,
        /// and brushHeight draws the height column and the antenna-1 Y box.
        /// </summary>
        private SolidBrush brushRightLeft, brushBackForward, brushHeight;

        //angles + vector used in above function
        private dVector3[] vResultVector;

        //objects
        private UpdateExcavator updateExcavator;
        /// <summary>
        /// ExcavatorInfo supplies the machine name whose recorded positions are read; ReferenceInfo
        /// supplies the target coordinates. The smaller of their two coordinate counts sets how
        /// many samples are compared, and both names are passed on to ShowErrorInfoForm.
        /// </summary>
        private InfoToStoreCoordinate
            ExcavatorInfo,
            ReferenceInfo;
        /// <summary>
        /// One recorded machine state per sample, read by ExcavatorInfo.sName.
        /// CalculateErrorPosition overwrites each entry's compass angle and, with two antennas, its
        /// boom heading every time it runs, so these fields hold the result of the latest pass.
        /// </summary>
        private ExcavatorPositionStruct[] exPosStruct;
        /// <summary>
        /// Both buttons act on whichever box textBoxFocues names; neither has its own target.
        /// </summary>
        private PictureBoxButton
            AntennaXPluss,
            AntennaXMinus;

        //values        
        float fRadius;
        /// <summary>
        /// Amount added or removed per button press for every offset box. The minus button cannot
        /// take it below 0.001, and the plus button has no upper limit.
        /// </summary>
        float fLengthStep = 0.01f;
        /// <summary>
        /// Sign of the antenna-1 Z offset at open, kept so that the circle rule in the X cases
        /// never flips the antenna to the other side of the swing centre.
        /// </summary>
        float fZSign = 1f;

        // for changing color in textbox
        private Brush
            ChosenBackGroundBrush,
            ChosenTextBrush;

        // defining GreekCapitalDelta
        string sGreekCapitalDelta = Convert.ToChar(916).ToString();

        // brush
        SolidBrush stepBrush;

        // textboxfoucs
        private TextBoxFocus textBoxFocues;

        //1
        Graphics TextGraphics_Xant;
        /// <summary>
        /// Each numbered group below is one value box: its Graphics draws into its Bitmap, and that
        /// Bitmap is then set as the PictureBox image and refreshed.
        /// </summary>
        Bitmap TextBitmap_Xant;
        PictureBox TextPictureBox_Xant;
        public string sText_Xant = "";

        //2
        Graphics TextGraphics_Yant;
        Bitmap TextBitmap_Yant;
        PictureBox TextPictureBox_Yant;
        public string sText_Yant = "";

        //3
        Graphics TextGraphics_Zant;
        Bitmap TextBitmap_Zant;
        PictureBox TextPictureBox_Zant;
        public string sText_Zant = "";

        //4
        Graphics TextGraphics_Xoff;
        Bitmap TextBitmap_Xoff;
        PictureBox TextPictureBox_Xoff;
        public string sText_Xoff = "";

        //5
        Graphics TextGraphics_Zoff;
        Bitmap TextBitmap_Zoff;
        PictureBox TextPictureBox_Zoff;
        public string sText_Zoff = "";

        //6
        Graphics TextGraphics_LengthStep;
        Bitmap TextBitmap_LengthStep;
        PictureBox TextPictureBox_LengthStep;
        public string sText_LengthStep = "";

        //7
        Graphics TextGraphics_PitchAntenna2;
        Bitmap TextBitmap_PitchAntenna2;
        PictureBox TextPictureBox_PitchAntenna2;
        public string sText_PitchAntenna2 = "";

        //8
        Graphics TextGraphics_RollAntenna2;
        Bitmap TextBitmap_RollAntenna2;
        PictureBox TextPictureBox_RollAntenna2;
        public string sText_RollAntenna2 = "";
        /// <summary>
        /// Per-sample raw difference, computed position minus reference coordinate, in the
        /// reference frame. Its length is the sample count fixed at open, and this array is what
        /// Save and Back hand to ShowErrorInfoForm.
        /// </summary>
        dVector3[] dPositionError;
        /// <summary>
        /// The same errors turned to the machine heading. DrawError shows Z as forward, X as
        /// sideways and Y as height.
        /// </summary>
        Vector3[] sideWaysForwardError;

        /// <summary>
        /// Which box the plus and minus buttons change. The field starts at the first member,
        /// XAntTextBox, so at open the antenna-1 X box is highlighted and the buttons act on it.
        /// </summary>
        private enum TextBoxFocus
        {
            XAntTextBox,
            YAntTextBox,
            ZAntTextBox,
            XOffSet,
            ZOffset,
            Step,
            /// <summary>
            /// Changes vOriginalAntenna2.Z, the value shown in the pitch-antenna-2 box.
            /// </summary>
            XAntenna2TextBox,
            /// <summary>
            /// Changes vOriginalAntenna2.X, the value shown in the roll-antenna-2 box.
            /// </summary>
            ZAntenna2TextBox,
        }
        /// <summary>
        /// Body-frame vector from antenna 1 to antenna 2. SetAntennaBodyes rebuilds it for each
        /// sample, because SetHeadingBoomIfToAntenna rotates it in place.
        /// </summary>
        Vector3 vBody_Ant1Ant2;
        /// <summary>
        /// DisposeAndClose waits on this flag. It starts true.
        /// </summary>
        private bool bFinishedDrawing = true;
        /// <summary>
        /// Grey background for boxes without focus. The focused box is instead cleared to
        /// TextBackGroundColor and given a green inset.
        /// </summary>
        Color TextNotChosenBackGroundColor = ColorDP.ZalriViaGrey;
        /// <summary>
        /// Not read here; it is only passed on to ShowErrorInfoForm on Save or Back.
        /// </summary>
        private bool fromDigWarn;
        /// <summary>
        /// Antenna-1 height as stored when the form opened. Save uses it to shift antenna 2's
        /// height by however much antenna 1's height was changed.
        /// </summary>
        private float fOriginalHeightAntenna1;
        /// <summary>
        /// Antenna-2 offsets read at open and then edited in place. X comes from the roll reader, Y
        /// from the height reader and Z from the pitch reader, and Save writes them back in that
        /// same mapping.
        /// </summary>
        private Vector3 vOriginalAntenna2;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// mainMenuForm and both coordinate sets must be assigned before
        /// AddControlsAndCreateObjects runs, because it reads all of them at once.
        /// </summary>
        public OptimizeCoordinatesHollandNetherlandsForm(MainMenuForm mainMenuFormIncoming, InfoToStoreCoordinate excavatorInfoIncoming,
                                                        InfoToStoreCoordinate referenceInfoIncoming, bool fromDigWarn)
        {
            
            // Sets DPI scaling and size first, so the window settings applied later override them.
            InitializeComponent();
            this.fromDigWarn = fromDigWarn;
            mainMenuForm = mainMenuFormIncoming;
            ExcavatorInfo = excavatorInfoIncoming;
            ReferenceInfo = referenceInfoIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Builds the whole screen. It reads the samples and offsets, sizes the error arrays,
        /// creates the value boxes for the current mode, computes the first errors and then wires
        /// the box click handlers. Mode matters: excavator mode adds the two boom-bolt boxes and
        /// omits the roll-antenna-2 box, and other modes do the reverse, so those fields stay null
        /// in the mode that does not create them.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {

            //making sure it is the same size as all the other show windows
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            
            // Resets the step to 0.01 on every open, whatever value it had before.
            fLengthStep = (float)System.Math.Round(0.01, 2);

            // One entry per recorded sample. CalculateErrorPosition indexes it with the same index
            // as the reference coordinates, so it needs at least as many entries as the sample
            // count set below.
            exPosStruct = mainMenuForm.ex.ReadExcavatorPositionStruct(ExcavatorInfo.sName);
            // Antenna 2 is read for the current machine, not for ExcavatorInfo.sName, so Save
            // writes back to the same machine these values came from.
            vOriginalAntenna2 = new Vector3(mainMenuForm.ex.ReadRollAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName), mainMenuForm.ex.ReadHeightAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName), mainMenuForm.ex.ReadPitchAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName));

            // Kept unchanged for the whole session as the base that Save compares the edited
            // antenna-1 height against.
            fOriginalHeightAntenna1 = mainMenuForm.ex.ReadHeightMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
            // Sample count is the smaller of the two coordinate lists. For example, 5 recorded
            // points and 4 reference points give 4 compared rows, and any extra recorded point is
            // ignored.
            int iTemp = ExcavatorInfo.dCoordinates.Length;
            if (ReferenceInfo.dCoordinates.Length < iTemp)
            {
                iTemp = ReferenceInfo.dCoordinates.Length;
            }
            dPositionError = new dVector3[iTemp];
            vResultVector = new dVector3[iTemp];
            sideWaysForwardError = new Vector3[iTemp];
            UsefulArrayMethods.IntitalizeAll(ref dPositionError);
            UsefulArrayMethods.IntitalizeAll(ref vResultVector);

            //main text                        
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            // Title drawn at x 400, y 10 before scaling, with the label height taken from the
            // graphic parameters.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.BackGroundMap_SetBucketPushNext, FontClass.Font_Regular_30f, new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(400, 10, 230, mainMenuForm.graphicParameters.BucketCalibrationLabelHeight)));

            //background
            mainMenuForm.gmc.graphBitmapMet.DrawWholebackGroundPictureSeeThrough(ImageFileRetriever.Move_Illustration_Position1_640x360(), Graphics_ZalriViaForm);

            //normal buttons
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;

            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            SaveButton.Pressed += SaveButton_Pressed;
            
            //Initialize objects
            updateExcavator = new UpdateExcavator(mainMenuForm.ex.GetCurrentExcavatorType(mainMenuForm), FocusSetting.FocusBucketTip, Possible_Projects_OneDTwoD.PlaneDigging, mainMenuForm, enumReferenceMode.RefBucket);
            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f);
            TextBackGroundColor = mainMenuForm.graphicParameters.CalculatorTextBoxBackColor;

            brushRightLeft = new SolidBrush(ColorDP.BelowGroundColor);
            brushBackForward = new SolidBrush(ColorDP.ExcavatorColor);
            brushHeight = new SolidBrush(ColorDP.ZalriViaWhite);
            ChosenTextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
            stepBrush = new SolidBrush(Color.Black);
            ChosenBackGroundBrush = new SolidBrush(ColorDP.ZalriViaGreen);

            //1
            if (UsefulBoolMethods.IsExcavator(mainMenuForm.SelectedMode))
            {
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Xant, this, out TextBitmap_Xant, out TextPictureBox_Xant, mainMenuForm.graphicParameters.Coordinate_X_Optim);
            }
            else
            {
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Xant, this, out TextBitmap_Xant, out TextPictureBox_Xant, mainMenuForm.graphicParameters.Coordinate_X_Optim);
            }
            //2
            if (UsefulBoolMethods.IsExcavator(mainMenuForm.SelectedMode))
            {
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Yant, this, out TextBitmap_Yant, out TextPictureBox_Yant, mainMenuForm.graphicParameters.Coordinate_Y_Optim);
            }
            else
            {
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Yant, this, out TextBitmap_Yant, out TextPictureBox_Yant, mainMenuForm.graphicParameters.Coordinate_Y_Optim);
            }
            //3
            if (UsefulBoolMethods.IsExcavator(mainMenuForm.SelectedMode))
            {
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Zant, this, out TextBitmap_Zant, out TextPictureBox_Zant, mainMenuForm.graphicParameters.Coordinate_Z_Optim);
            }
            else
            {
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Zant, this, out TextBitmap_Zant, out TextPictureBox_Zant, mainMenuForm.graphicParameters.Coordinate_Z_Optim);
            }
            //4
            if (UsefulBoolMethods.IsExcavator(mainMenuForm.SelectedMode))
            {
                // Created only in excavator mode; otherwise TextPictureBox_Xoff stays null, which
                // is why DisposeAndClose checks it.
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Xoff, this, out TextBitmap_Xoff, out TextPictureBox_Xoff, mainMenuForm.graphicParameters.Coordinate_X_Optim);          
            }
            //5
            if (UsefulBoolMethods.IsExcavator(mainMenuForm.SelectedMode))
            {
                // Excavator mode only, like the X box above; DisposeAndClose null-checks it as
                // well.
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Zoff, this, out TextBitmap_Zoff, out TextPictureBox_Zoff, mainMenuForm.graphicParameters.Coordinate_Z_Optim);          
            }

            //Step length
            mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_LengthStep, this, out TextBitmap_LengthStep, out TextPictureBox_LengthStep, mainMenuForm.graphicParameters.StepLengthConst);          

            //pitch antenna2
            mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_PitchAntenna2, this, out TextBitmap_PitchAntenna2, out TextPictureBox_PitchAntenna2, mainMenuForm.graphicParameters.Coordinate_X_Optim);
            //roll antenna2
            if (!UsefulBoolMethods.IsExcavator(mainMenuForm.SelectedMode))
            {
                // Created only outside excavator mode, so DisposeAndClose null-checks it.
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_RollAntenna2, this, out TextBitmap_RollAntenna2, out TextPictureBox_RollAntenna2, mainMenuForm.graphicParameters.Coordinate_X_Optim);
            }

            //Button plus
            AntennaXPluss = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 2, 5), ImageFileRetriever.Navigate_plus128x128(), "");
            AntennaXPluss.Pressed += AntennaXPluss_Pressed;

            //Button minus
            AntennaXMinus = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 5), ImageFileRetriever.Navigate_minus_128x128(), "");
            AntennaXMinus.Pressed += AntennaXMinus_Pressed;
            // Horizontal distance from the swing centre to antenna 1 at open, from the X and Z
            // offsets. With X −1.5 and Z 2.0 this gives 2.5. The X cases of both button handlers
            // keep antenna 1 on this circle.
            fRadius = (float)Math.Sqrt(Math.Pow(updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X, 2) + Math.Pow(updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z, 2));
            // A Z of exactly 0 counts as positive.
            fZSign = updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z < 0 ? -1f : 1f;

            //setting up text
            updateExcavator.bSkipSurfaceCheck = true;
            // bSkipSurfaceCheck is set just before this first calculation, so every
            // EquateExcavator call made by this form runs with it on. The errors must exist before
            // DrawEverything prints them.
            CalculateErrorPosition(exPosStruct, ref dPositionError, ref sideWaysForwardError);

            DrawEverything();
            // In excavator mode the antenna-1 Z box gets no click handler. Its value therefore
            // changes only through the circle rule when X is stepped, never directly.
            if (UsefulBoolMethods.IsExcavator(mainMenuForm.SelectedMode))
            {
                //1
                TextPictureBox_Xant.MouseUp += TextPictureBox_Xant_MouseUp;
                //2
                TextPictureBox_Yant.MouseUp += TextPictureBox_Yant_MouseUp;
                //4
                TextPictureBox_Xoff.MouseUp += TextPictureBox_Xoff_MouseUp;
                //5
                TextPictureBox_Zoff.MouseUp += TextPictureBox_Zoff_MouseUp;

                //Step length
                TextPictureBox_LengthStep.MouseUp += TextPictureBox_LengthStep_MouseUp;

                //pitch antenna2
                TextPictureBox_PitchAntenna2.MouseUp += TextPictureBox_PitchAntenna2_MouseUp;
                // With one antenna the antenna-2 box still exists and is still redrawn, but it
                // cannot be seen or tapped.
                if (mainMenuForm.gpsInformation.typeOfPositionSystem != ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Double_GPS)
                {
                    TextPictureBox_PitchAntenna2.Visible = false;
                }
            }
            else
            {
                //1
                TextPictureBox_Xant.MouseUp += TextPictureBox_Xant_MouseUp;
                //2
                TextPictureBox_Yant.MouseUp += TextPictureBox_Yant_MouseUp;
                //3
                TextPictureBox_Zant.MouseUp += TextPictureBox_Zant_MouseUp;

                //Step length
                TextPictureBox_LengthStep.MouseUp += TextPictureBox_LengthStep_MouseUp;

                //pitch antenna2
                TextPictureBox_PitchAntenna2.MouseUp += TextPictureBox_PitchAntenna2_MouseUp;
                //roll antenna2
                TextPictureBox_RollAntenna2.MouseUp += TextPictureBox_RollAntenna2_MouseUp;
                if (mainMenuForm.gpsInformation.typeOfPositionSystem != ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Double_GPS)
                {
                    TextPictureBox_PitchAntenna2.Visible = false;
                    // Outside excavator mode both antenna-2 boxes are hidden together when fewer
                    // than two antennas are fitted.
                    TextPictureBox_RollAntenna2.Visible = false;
                }
            }
        }

        /// <summary>
        /// Every box handler only records which value the plus and minus buttons act on; nothing is
        /// changed until a button is pressed.
        /// </summary>
        private void TextPictureBox_Xant_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SetFocus(TextBoxFocus.XAntTextBox);
        }

        private void TextPictureBox_Yant_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SetFocus(TextBoxFocus.YAntTextBox);
        }

        private void TextPictureBox_Zant_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SetFocus(TextBoxFocus.ZAntTextBox);
        }

        private void TextPictureBox_Zoff_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SetFocus(TextBoxFocus.ZOffset);
        }

        private void TextPictureBox_LengthStep_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SetFocus(TextBoxFocus.Step);
        }

        private void TextPictureBox_PitchAntenna2_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SetFocus(TextBoxFocus.XAntenna2TextBox);
        }

        private void TextPictureBox_RollAntenna2_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SetFocus(TextBoxFocus.ZAntenna2TextBox);
        }

        private void TextPictureBox_Xoff_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SetFocus(TextBoxFocus.XOffSet);
        }

        /// <summary>
        /// Redraws everything, not just the two boxes involved, because the highlight moves from
        /// the old box to the new one.
        /// </summary>
        private void SetFocus(TextBoxFocus textIncoming)
        {
            textBoxFocues = textIncoming;
            DrawEverything();
        }

        /// <summary>
        /// Minus handler. For antenna-1 X and Y it adds the step to the internal value, because
        /// those boxes show the negated value; the displayed number still goes down. All other
        /// offsets are reduced directly, and the step size itself goes down by 0.001.
        /// </summary>
        void AntennaXMinus_Pressed(object sender, EventArgs e)
        {
            switch (textBoxFocues)
            {
                // Displayed X is −X, so adding the step lowers the shown value. For example, with
                // step 0.01 an internal X of −1.50 becomes −1.49, and the box changes from 1.500
                // to 1.490.
                case TextBoxFocus.XAntTextBox:
                    updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X = updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X + fLengthStep;
                    if (UsefulBoolMethods.IsExcavator(mainMenuForm.SelectedMode))
                    {
                        // In excavator mode Z is solved again so that X² + Z² stays fRadius²,
                        // keeping the antenna on that circle as X moves. Z keeps the sign it had
                        // at open. Example: fRadius 2.5 and X −1.5 give Z 2.0.
                        updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z = fZSign * (float)Math.Sqrt(Math.Max(0, Math.Pow(fRadius, 2) - Math.Pow(updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X, 2)));
                    }
                    break;
                // Only reachable outside excavator mode, because only there does the Z box have a
                // click handler.
                case TextBoxFocus.ZAntTextBox:
                    updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z = updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z - fLengthStep;
                    break;
                // Antenna-2 values are shown and stored as they are, so subtracting lowers the
                // displayed value directly.
                case TextBoxFocus.XAntenna2TextBox:
                    vOriginalAntenna2.Z = vOriginalAntenna2.Z - fLengthStep;
                    break;
                case TextBoxFocus.ZAntenna2TextBox:
                    vOriginalAntenna2.X = vOriginalAntenna2.X - fLengthStep;
                    break;
                // Like X, Y is shown negated, so adding the step lowers the displayed antenna-1
                // height.
                case TextBoxFocus.YAntTextBox:
                    updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Y = updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Y + fLengthStep;
                    break;
                // Boom-bolt offsets are shown without negation, so minus simply subtracts.
                case TextBoxFocus.XOffSet:
                    updateExcavator.vPosBoomBolt_ConstantStartPoint.X = updateExcavator.vPosBoomBolt_ConstantStartPoint.X - fLengthStep;
                    break;
                case TextBoxFocus.ZOffset:
                    updateExcavator.vPosBoomBolt_ConstantStartPoint.Z = updateExcavator.vPosBoomBolt_ConstantStartPoint.Z - fLengthStep;
                    break;
                // Stops at 0.001. From 0.002 the step becomes 0.001; from 0.001 the test fails and
                // the step stays, so it never reaches zero or below.
                case TextBoxFocus.Step:
                    if (fLengthStep > 0.001F)
                    {
                        // Rounding to three decimals after each change keeps repeated presses on
                        // exact thousandths instead of letting float drift build up.
                        fLengthStep = Convert.ToSingle(Math.Round(fLengthStep - 0.001F, 3));
                    }
                    break;
                default:
                    break;
            }
            // Every press recomputes all samples before redrawing, so the table always matches the
            // offsets now shown in the boxes.
            CalculateErrorPosition(exPosStruct, ref dPositionError, ref sideWaysForwardError);
            DrawEverything();
        }

        /// <summary>
        /// With two antennas, finds the boom heading for one sample from antenna 2's recorded
        /// heading. It tilts the antenna-1-to-antenna-2 body vector by the sample's pitch and roll,
        /// takes that vector's direction angle from MathLibrary, and subtracts it from antenna 2's
        /// heading converted to radians. It has no effect unless the position system is Double_GPS.
        /// </summary>
        private void SetHeadingBoomIfToAntenna(ExcavatorPositionStruct[] AnglesToCheck,int iIncoming)
        {
            if (mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem== ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Double_GPS)
            {
                // TransformCoordinate changes vBody_Ant1Ant2 itself. SetAntennaBodyes must
                // therefore run before each call; without it, the tilt of earlier samples would
                // stack onto this one.
                vBody_Ant1Ant2.TransformCoordinate(Matrix.RotationYawPitchRoll(0, AnglesToCheck[iIncoming].angleStruct.fPitchAngle, -AnglesToCheck[iIncoming].angleStruct.fRollAngle));
                float OppositeHeading = MathLibrary.DirectionAngleBjorn(vBody_Ant1Ant2);
                // A negative difference is raised by 2π, so a result from a heading just past
                // north is never negative. For example, 10° is 0.1745 rad; with an opposite
                // heading of 0.5 the difference is −0.3255, so the boom heading becomes 2π +
                // 0.1745 − 0.5 ≈ 5.958.
                if ((exPosStruct[iIncoming].fHeading_Antenna2 * Convert.ToSingle(Math.PI / 180))- OppositeHeading<0)
                {
                    exPosStruct[iIncoming].fHeading_Boom = (Convert.ToSingle((Math.PI*2)) + (exPosStruct[iIncoming].fHeading_Antenna2 * Convert.ToSingle(Math.PI / 180))) - OppositeHeading;
                }
                else
                {
                    exPosStruct[iIncoming].fHeading_Boom = (exPosStruct[iIncoming].fHeading_Antenna2 * Convert.ToSingle(Math.PI / 180)) - OppositeHeading;
                }
            }
        }

        /// <summary>
        /// Builds vBody_Ant1Ant2 from the current antenna-1 offset and the edited antenna-2 offset.
        /// It is called once per sample so that the in-place rotation in SetHeadingBoomIfToAntenna
        /// always starts from the untilted vector.
        /// </summary>
        private void SetAntennaBodyes()
        {
            #region Vector 1
            // X and Y are negated into the same convention the value boxes display, and Z is taken
            // as it is.
            float fX_BoomOff = -updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X;
            float fY_BoomOff = -updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Y;
            float fZ_BoomOff = updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z;
            float fX_BodyAntenna2 = vOriginalAntenna2.X;
            float fY_BodyAntenna2 = vOriginalAntenna2.Y;
            float fZ_BodyAntenna2 = vOriginalAntenna2.Z;

            // The Y and Z parts are the same in every branch; only X depends on which side each
            // antenna is on.
            if (fX_BoomOff > 0 && fX_BodyAntenna2 < 0)
            {
                vBody_Ant1Ant2 = new Vector3(fX_BodyAntenna2 - fX_BoomOff, fY_BodyAntenna2 - fY_BoomOff, fZ_BoomOff - fZ_BodyAntenna2);
            }
            else if (fX_BodyAntenna2 > 0 && fX_BoomOff < 0)
            {
                // Only this case reverses the X difference. With antenna 2 at X 0.3 and antenna 1
                // at −0.5 it gives −0.8, where the other two branches would give 0.8.
                vBody_Ant1Ant2 = new Vector3(fX_BoomOff - fX_BodyAntenna2, fY_BodyAntenna2 - fY_BoomOff, fZ_BoomOff - fZ_BodyAntenna2);
            }
            else
            {
                vBody_Ant1Ant2 = new Vector3(fX_BodyAntenna2 - fX_BoomOff, fY_BodyAntenna2 - fY_BoomOff, fZ_BoomOff - fZ_BodyAntenna2);
            }
            #endregion
        }

        /// <summary>
        /// Plus handler. It mirrors the minus handler: antenna-1 X and Y are reduced internally so
        /// that their negated display goes up, and every other offset is increased directly.
        /// </summary>
        void AntennaXPluss_Pressed(object sender, EventArgs e)
        {
            switch (textBoxFocues)
            {
                case TextBoxFocus.XAntTextBox:
                    updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X = updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X - fLengthStep;
                    if (UsefulBoolMethods.IsExcavator(mainMenuForm.SelectedMode))
                    {
                        // The same circle rule as the minus case. Once |X| passes fRadius,
                        // Math.Max clamps the square root argument at 0, so Z becomes 0 rather
                        // than NaN. For example, with fRadius 2.5 and X −2.6, 6.25 − 6.76 is below
                        // zero, so Z is 0.
                        updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z = fZSign * (float)Math.Sqrt(Math.Max(0, Math.Pow(fRadius, 2) - Math.Pow(updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X, 2)));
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
                // The step grows by 0.001 per press with no upper limit, unlike the minus case.
                case TextBoxFocus.Step:
                    //round off becouse of weired issues with rounding
                    fLengthStep = Convert.ToSingle(Math.Round(fLengthStep + 0.001F, 3));
                    break;
                case TextBoxFocus.XAntenna2TextBox:
                    vOriginalAntenna2.Z = vOriginalAntenna2.Z + fLengthStep;
                    break;
                case TextBoxFocus.ZAntenna2TextBox:
                    vOriginalAntenna2.X = vOriginalAntenna2.X + fLengthStep;
                    break;
                default:
                    break;
            }
            CalculateErrorPosition(exPosStruct, ref dPositionError, ref sideWaysForwardError);
            DrawEverything();
        }

        /// <summary>
        /// The order matters: DrawTextBoxes repaints the whole form bitmap from the clean
        /// background, so the error table has to be drawn after it or it would be wiped.
        /// </summary>
        private void DrawEverything()
        {

            DrawTextBoxes();
            DrawError();
        }

        /// <summary>
        /// Prints the error table onto the form bitmap: three coloured column heads at scaled x
        /// 350, 450 and 550, y 110, then one row per sample. It then sets the bitmap as the form
        /// image and refreshes, which also shows the headings drawn earlier by DrawTextBoxes.
        /// </summary>
        private void DrawError()
        {
            float fXPosForward = SizeAndLocationClass.AdjustToScreenSize(350, true);
            float fXPosSideWays = SizeAndLocationClass.AdjustToScreenSize(450, true);
            float fXPosHeight = SizeAndLocationClass.AdjustToScreenSize(550, true);
            float fYPos = SizeAndLocationClass.AdjustToScreenSize(110f, false);
            Graphics_ZalriViaForm.DrawString(sGreekCapitalDelta + mainMenuForm.allTextStrings.GNSS_Forward, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), brushBackForward, fXPosForward, fYPos);
            Graphics_ZalriViaForm.DrawString(sGreekCapitalDelta + mainMenuForm.allTextStrings.Sensor_Sideways, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), brushRightLeft, fXPosSideWays, fYPos);
            Graphics_ZalriViaForm.DrawString(sGreekCapitalDelta + mainMenuForm.allTextStrings.Digging_Height, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), brushHeight, fXPosHeight, fYPos);
            int iCounter = 0;
            // Row n (counting from 1) sits 40·n below the heads before scaling, so row 1 is at y
            // 150 and row 2 at y 190, with its number printed 30 to the left of the forward
            // column.
            for (int i = 0; i < dPositionError.Length; i++)
            {
                iCounter = i + 1;
                Graphics_ZalriViaForm.DrawString(iCounter.ToString() + ":", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), ChosenTextBrush, fXPosForward - SizeAndLocationClass.AdjustToScreenSize(30, false), fYPos + SizeAndLocationClass.AdjustToScreenSize(40 * iCounter, false));
                // Forward is the Z part of the heading-turned error, sideways is X and height is
                // Y. Each is rounded to three decimals before formatting.
                Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(sideWaysForwardError[i].Z, 3).ToString(), 3), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), brushBackForward, fXPosForward, fYPos + SizeAndLocationClass.AdjustToScreenSize(40 * iCounter, false));
                Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(sideWaysForwardError[i].X, 3).ToString(),3), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), brushRightLeft, fXPosSideWays, fYPos + SizeAndLocationClass.AdjustToScreenSize(40 * iCounter, false));
                Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(sideWaysForwardError[i].Y, 3).ToString(),3), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), brushHeight, fXPosHeight, fYPos + SizeAndLocationClass.AdjustToScreenSize(40 * iCounter, false));
            }
            // Needed because DrawString only changes the bitmap; nothing shows until it is
            // reassigned and the control refreshes.
            PictureBox_ZalriViaForm.Image = Bitmap_ZalriViaForm;
            PictureBox_ZalriViaForm.Refresh();
        }

        /// <summary>
        /// Draws antenna-1 X as a highlighted box when focused and as a grey box otherwise. All
        /// value-box methods share this pattern and differ only in the value shown and the colour
        /// used when not focused.
        /// </summary>
        private void DrawTextLabel_Xant()
        {
            if (textBoxFocues == TextBoxFocus.XAntTextBox)
            {
                TextGraphics_Xant.Clear(TextBackGroundColor);
                // The green inset is 5 pixels from each edge. Every box's draw method sizes it
                // from the Xant bitmap, not from its own bitmap.
                TextGraphics_Xant.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap_Xant.Width - 10, TextBitmap_Xant.Height - 10);

                // Shows −X, the same negated value that Save writes as the antenna-1 X length.
                TextGraphics_Xant.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Convert.ToString(-updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X), 3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1.0f, 1.0f);
            }
            else
            {
                TextGraphics_Xant.Clear(TextNotChosenBackGroundColor);

                TextGraphics_Xant.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Convert.ToString(-updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X), 3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, brushRightLeft, 1.0f, 1.0f);
            }
            TextPictureBox_Xant.Image = TextBitmap_Xant;
            TextPictureBox_Xant.Refresh();
        }
        /// <summary>
        /// Shows −Y, matching the negated value Save writes as antenna-1 height.
        /// </summary>
        private void DrawTextLabel_Yant()
        {
            if (textBoxFocues == TextBoxFocus.YAntTextBox)
            {
                TextGraphics_Yant.Clear(TextBackGroundColor);
                TextGraphics_Yant.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap_Xant.Width - 10, TextBitmap_Xant.Height - 10);

                TextGraphics_Yant.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Convert.ToString(-updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Y), 3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1.0f, 1.0f);
            }
            else
            {
                TextGraphics_Yant.Clear(TextNotChosenBackGroundColor);

                TextGraphics_Yant.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Convert.ToString(-updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Y), 3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, brushHeight, 1.0f, 1.0f);
            }
            TextPictureBox_Yant.Image = TextBitmap_Yant;
            TextPictureBox_Yant.Refresh();
        }

        /// <summary>
        /// Z is shown without negation, matching Save.
        /// </summary>
        private void DrawTextLabel_Zant()
        {
            if (textBoxFocues == TextBoxFocus.ZAntTextBox)
            {
                TextGraphics_Zant.Clear(TextBackGroundColor);
                TextGraphics_Zant.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap_Xant.Width - 10, TextBitmap_Xant.Height - 10);

                TextGraphics_Zant.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z.ToString(), 3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1.0f, 1.0f);
            }
            else
            {
                TextGraphics_Zant.Clear(TextNotChosenBackGroundColor);

                TextGraphics_Zant.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z.ToString(), 3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, brushBackForward, 1.0f, 1.0f);
            }
            TextPictureBox_Zant.Image = TextBitmap_Zant;
            TextPictureBox_Zant.Refresh();
        }

        /// <summary>
        /// The boom-bolt X is shown as stored, with no negation.
        /// </summary>
        private void DrawTextLabel_Xoff()
        {
            if (textBoxFocues == TextBoxFocus.XOffSet)
            {
                TextGraphics_Xoff.Clear(TextBackGroundColor);
                TextGraphics_Xoff.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap_Xant.Width - 10, TextBitmap_Xant.Height - 10);
                TextGraphics_Xoff.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(updateExcavator.vPosBoomBolt_ConstantStartPoint.X.ToString(), 3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1.0f, 1.0f);
            }
            else
            {
                TextGraphics_Xoff.Clear(TextNotChosenBackGroundColor);

                TextGraphics_Xoff.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(updateExcavator.vPosBoomBolt_ConstantStartPoint.X.ToString(), 3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, brushRightLeft, 1.0f, 1.0f);
            }
            TextPictureBox_Xoff.Image = TextBitmap_Xoff;
            TextPictureBox_Xoff.Refresh();
        }

        private void DrawTextLabel_Zoff()
        {
            if (textBoxFocues == TextBoxFocus.ZOffset)
            {
                TextGraphics_Zoff.Clear(TextBackGroundColor);
                TextGraphics_Zoff.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap_Xant.Width - 10, TextBitmap_Xant.Height - 10);
                TextGraphics_Zoff.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(updateExcavator.vPosBoomBolt_ConstantStartPoint.Z.ToString(), 3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1.0f, 1.0f);
            }
            else
            {
                TextGraphics_Zoff.Clear(TextNotChosenBackGroundColor);

                TextGraphics_Zoff.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(updateExcavator.vPosBoomBolt_ConstantStartPoint.Z.ToString(), 3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, brushBackForward, 1.0f, 1.0f);
            }
            TextPictureBox_Zoff.Image = TextBitmap_Zoff;
            TextPictureBox_Zoff.Refresh();
        }

        /// <summary>
        /// The step is black when not focused, which sets it apart from the coloured offset boxes.
        /// </summary>
        private void DrawTextLabel_LengthStep()
        {
            if (textBoxFocues == TextBoxFocus.Step)
            {
                TextGraphics_LengthStep.Clear(TextBackGroundColor);
                TextGraphics_LengthStep.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap_Xant.Width - 10, TextBitmap_Xant.Height - 10);
                TextGraphics_LengthStep.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(fLengthStep.ToString(), 3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1.0f, 1.0f);
            }
            else
            {
                TextGraphics_LengthStep.Clear(TextNotChosenBackGroundColor);

                TextGraphics_LengthStep.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(fLengthStep.ToString(), 3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, stepBrush, 1.0f, 1.0f);
            }
            TextPictureBox_LengthStep.Image = TextBitmap_LengthStep;
            TextPictureBox_LengthStep.Refresh();
        }

        /// <summary>
        /// This box shows vOriginalAntenna2.Z, the value Save writes as the antenna-2 pitch length.
        /// </summary>
        private void DrawTextLabel_PitchAntenna2()
        {
            if (textBoxFocues == TextBoxFocus.XAntenna2TextBox)
            {
                TextGraphics_PitchAntenna2.Clear(TextBackGroundColor);
                TextGraphics_PitchAntenna2.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap_Xant.Width - 10, TextBitmap_Xant.Height - 10);
                TextGraphics_PitchAntenna2.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vOriginalAntenna2.Z.ToString(), 3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1.0f, 1.0f);
            }
            else
            {
                TextGraphics_PitchAntenna2.Clear(TextNotChosenBackGroundColor);

                TextGraphics_PitchAntenna2.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vOriginalAntenna2.Z.ToString(), 3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, brushRightLeft, 1.0f, 1.0f);
            }
            TextPictureBox_PitchAntenna2.Image = TextBitmap_PitchAntenna2;
            TextPictureBox_PitchAntenna2.Refresh();
        }

        /// <summary>
        /// This box shows vOriginalAntenna2.X, the value Save writes as antenna-2 X length.
        /// </summary>
        private void DrawTextLabel_RollAntenna2()
        {
            if (textBoxFocues == TextBoxFocus.ZAntenna2TextBox)
            {
                TextGraphics_RollAntenna2.Clear(TextBackGroundColor);
                TextGraphics_RollAntenna2.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap_Xant.Width - 10, TextBitmap_Xant.Height - 10);
                TextGraphics_RollAntenna2.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vOriginalAntenna2.X.ToString(), 3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, ChosenTextBrush, 1.0f, 1.0f);
            }
            else
            {
                TextGraphics_RollAntenna2.Clear(TextNotChosenBackGroundColor);

                TextGraphics_RollAntenna2.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vOriginalAntenna2.X.ToString(), 3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, TextFont, brushRightLeft, 1.0f, 1.0f);
            }
            TextPictureBox_RollAntenna2.Image = TextBitmap_RollAntenna2;
            TextPictureBox_RollAntenna2.Refresh();
        }

        /// <summary>
        /// Places the boxes 70 units apart vertically before scaling, each 20 below the heading
        /// that DrawTextBoxes writes for it. Excavator mode puts the step and antenna-2 boxes side
        /// by side at the bottom; other modes stack the step and both antenna-2 boxes in one column
        /// at x 100.
        /// </summary>
        private void SetCoordinatePictureBoxPos()
        {
            if (UsefulBoolMethods.IsExcavator(mainMenuForm.SelectedMode))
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
        /// Repaints the clean background, then every value box for the current mode, then the box
        /// positions and the headings above them. Because the first step erases the form bitmap,
        /// anything drawn on it before this call, such as the error table, has to be drawn again
        /// afterwards.
        /// </summary>
        public void DrawTextBoxes()
        {            
            // Stretches the stored undisturbed background over the whole form bitmap, wiping the
            // earlier table and headings so stale numbers never show through.
            Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap, new Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height), new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height), GraphicsUnit.Pixel);
            if (UsefulBoolMethods.IsExcavator(mainMenuForm.SelectedMode))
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
            // Positions are set on every redraw, although they depend only on the mode.
            SetCoordinatePictureBoxPos();
            //Drawing texts

            //1
            if (UsefulBoolMethods.IsExcavator(mainMenuForm.SelectedMode))
            {
                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_Antenna + " 1 " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_XGPS, Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(10, 20)));
            }
            else
            {
                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_Antenna + " 1 " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_XGPS, Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(10, 20)));
            }
            //2
            if (UsefulBoolMethods.IsExcavator(mainMenuForm.SelectedMode))
            {
                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_Antenna + " 1 " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_YGPS, Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(10, 90)));
            }
            else
            {
                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_Antenna + " 1 " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_YGPS, Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(10, 90)));
            }
            //3
            if (UsefulBoolMethods.IsExcavator(mainMenuForm.SelectedMode))
            {
                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_Antenna + " 1 " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_ZGPS, Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(10, 160)));
            }
            else
            {
                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_Antenna + " 1 " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_ZGPS, Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(10, 160)));
            }
            //4
            if (UsefulBoolMethods.IsExcavator(mainMenuForm.SelectedMode))
            {
                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.Machine_LengthBoomOff_X, Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(10, 230)));
            }
            //5
            if (UsefulBoolMethods.IsExcavator(mainMenuForm.SelectedMode))
            {
                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.Machine_LengthBoomOff_Z, Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(10, 300)));
            }

            if (UsefulBoolMethods.IsExcavator(mainMenuForm.SelectedMode))
            {                
                //Step
                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_StepLength, Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(100, 370)));
                // The antenna-2 heading is written only when two antennas are fitted, which
                // matches when its box stays visible.
                if (mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem == ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Double_GPS)
                {

                    mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_Antenna + " 2 " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_ZGPS, Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(300, 370)));
                }
            }
            else
            {                
                //Step
                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_StepLength, Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(100, 230)));
                // Outside excavator mode the two headings label the pitch box at y 320 and the
                // roll box at y 390, each 20 above its box.
                if (mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem == ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Double_GPS)
                {

                    mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_Antenna + " 2 " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_ZGPS, Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(100, 300)));
                    mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_Antenna + " 2 " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_XGPS, Graphics_ZalriViaForm, SizeAndLocationClass.AdjustToScreenSize(new Point(100, 370)));
                }
            }            
            PictureBox_ZalriViaForm.Refresh();
        }

        /// <summary>
        /// Writes all edited offsets to the current machine's settings as strings, then opens the
        /// error view and closes. Values are written for both modes, including boom-bolt offsets
        /// that cannot be edited outside excavator mode.
        /// </summary>
        void SaveButton_Pressed(object sender, EventArgs e)
        {
           
            // X and Y are negated back to the displayed convention, so the stored value equals
            // what the box showed.
            mainMenuForm.ex.WriteBoomOff_XLength_Antenna1(mainMenuForm.ex.GetCurrentExcavatorName, Convert.ToString(-updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X));
            mainMenuForm.ex.WriteBoomOff_YLength_Antenna1(mainMenuForm.ex.GetCurrentExcavatorName, Convert.ToString(-updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Y));
            mainMenuForm.ex.WriteBoomOff_ZLength_Antenna1(mainMenuForm.ex.GetCurrentExcavatorName, updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z.ToString());
            mainMenuForm.ex.WriteBoomOff_XLength(mainMenuForm.ex.GetCurrentExcavatorName, updateExcavator.vPosBoomBolt_ConstantStartPoint.X.ToString());
            mainMenuForm.ex.WriteBoomOff_ZLength(mainMenuForm.ex.GetCurrentExcavatorName, updateExcavator.vPosBoomBolt_ConstantStartPoint.Z.ToString());
            mainMenuForm.ex.WritePitchLengthAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName, Convert.ToString(vOriginalAntenna2.Z));
            mainMenuForm.ex.WriteBoomOff_XLength_Antenna2(mainMenuForm.ex.GetCurrentExcavatorName, Convert.ToString(vOriginalAntenna2.X));
            // Antenna 2's height moves by the same amount antenna 1's height was changed here. For
            // example, a stored antenna-1 height of 1.20 now shown as 1.25 adds 0.05, so an
            // antenna-2 Y of 1.10 is saved as 1.15.
            mainMenuForm.ex.WriteBoomOff_YLength_Antenna2(mainMenuForm.ex.GetCurrentExcavatorName, Convert.ToString(vOriginalAntenna2.Y+((-updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Y)-this.fOriginalHeightAntenna1)));

            // Gets the latest per-sample errors, so it reflects the offsets just saved.
            new ShowErrorInfoForm(mainMenuForm, ExcavatorInfo.sName, ReferenceInfo.sName, fromDigWarn, dPositionError) { Visible = true }.Activate();
            DisposeAndClose();
        }
        /// <summary>
        /// Leaves without writing anything. The edits made here are lost, but the errors passed on
        /// still reflect them.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            new ShowErrorInfoForm(mainMenuForm, ExcavatorInfo.sName, ReferenceInfo.sName, fromDigWarn, dPositionError) { Visible = true }.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Unhooks and disposes every control and drawing object, then closes the form. The Xoff,
        /// Zoff and roll boxes are null-checked because each exists in only one mode.
        /// </summary>
        public override void DisposeAndClose()
        {
            // Spins with no wait until bFinishedDrawing is true before anything is released.
            do
            {
            } while (!bFinishedDrawing);

            //Dispose objects and scene nodes
            AntennaXPluss.Pressed -= AntennaXPluss_Pressed;
            AntennaXMinus.Pressed -= AntennaXMinus_Pressed;

            UseFulDisposeMethods.Dispose(AntennaXMinus);
            UseFulDisposeMethods.Dispose(AntennaXPluss);

            //1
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

            TextPictureBox_Xant.MouseUp-= TextPictureBox_Xant_MouseUp;
            TextPictureBox_Yant.MouseUp-= TextPictureBox_Yant_MouseUp;
            if (TextPictureBox_Xoff != null)
            {
                TextPictureBox_Xoff.MouseUp -= TextPictureBox_Xoff_MouseUp;
            }
            if (TextPictureBox_Zoff != null)
            {
                TextPictureBox_Zoff.MouseUp -= TextPictureBox_Zoff_MouseUp;
            }
            
            TextPictureBox_LengthStep.MouseUp -= TextPictureBox_LengthStep_MouseUp;
            TextPictureBox_PitchAntenna2.MouseUp -= TextPictureBox_PitchAntenna2_MouseUp;
            if (TextPictureBox_RollAntenna2 != null)
            {
                TextPictureBox_RollAntenna2.MouseUp -= TextPictureBox_RollAntenna2_MouseUp;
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
                BackButton.Pressed -= BackButton_Pressed;
            }
            if (SaveButton != null)
            {
                SaveButton.Pressed -= SaveButton_Pressed;
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (SaveButton != null)
            {
                SaveButton.Dispose();
            }
            // The form's main picture box and the kinematic model are released last, just before
            // the form itself is closed.
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }            
            if (updateExcavator != null)
            {
                updateExcavator.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// For each sample up to the compared count, sets the machine heading from the recorded GPS
        /// heading and the current antenna-1 offset, runs the kinematic model with that sample's
        /// angles, and adds the resulting bucket-tip offset to the recorded antenna position. The
        /// difference from the matching reference coordinate is stored raw and also turned to the
        /// machine heading.
        /// </summary>
        private void CalculateErrorPosition(ExcavatorPositionStruct[] AnglesToCheck, ref dVector3[] vErrorArray, ref Vector3[] sidewaysForwardError)
        {
            for (int i = 0; i < vErrorArray.Length; i++)
            {
                float fHeight = 0;

                HeightOfBucket LineType = HeightOfBucket.BelowTarget;
                // For a position system other than single or double, the compass angle keeps
                // whatever value the sample already had.
                switch (mainMenuForm.gpsInformation.typeOfPositionSystem)
                {
                    case ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Single_GPS:
                        #region Single_GPS

                        // Vector3 is a struct, so this is a copy; setting Y to 0 and rotating it
                        // leaves the stored offset unchanged.
                        Vector3 vPosition = updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS;
                        vPosition.Y = 0;

                        // The tilt is applied with pitch and roll both negated, so the horizontal
                        // offset is taken as it lies in the tilted machine.
                        vPosition.TransformCoordinate(Matrix.RotationYawPitchRoll(0, -AnglesToCheck[i].angleStruct.fPitchAngle, -AnglesToCheck[i].angleStruct.fRollAngle));
                        #region calculating headings
                        // The compass is the single antenna's heading minus the angle of the
                        // offset. For example, X 0.5 and Z 2.0 give atan(0.25) ≈ 0.245 rad
                        // subtracted. Float division makes Z 0 give ±π/2, and X and Z both 0 give
                        // NaN.
                        AnglesToCheck[i].angleStruct.fCompassAngle = AnglesToCheck[i].fHeadingOneAntenna - (float)Math.Atan(vPosition.X / vPosition.Z);
                        #endregion
                        #endregion
                        break;
                    case ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Double_GPS:
                        #region Double_GPS
                        // Must run before SetHeadingBoomIfToAntenna so the body vector is rebuilt
                        // from the current offsets for every sample.
                        SetAntennaBodyes();
                        SetHeadingBoomIfToAntenna(AnglesToCheck, i);
                        AnglesToCheck[i].angleStruct.fCompassAngle = exPosStruct[i].fHeading_Boom;
                        #endregion
                        break;
                }

                // The model must hold this sample's angles before EquateExcavator runs, or the
                // previous sample's attitude would be used.
                updateExcavator.AS = AnglesToCheck[i].angleStruct;                

                // Height and line type are required by the signature; their results are not used
                // here.
                updateExcavator.EquateExcavator(ref fHeight, ref LineType, false);

                #region calculating position machine position from antenna off set 
                // The axes are crossed between the two frames: reference X takes the tip's Z,
                // reference Y takes the tip's X, and reference Z takes the tip's Y.
                vResultVector[i].X = AnglesToCheck[i].vAntennaPos.X + updateExcavator.vPartOfBucketTipInUse.Z;
                vResultVector[i].Y = AnglesToCheck[i].vAntennaPos.Y + updateExcavator.vPartOfBucketTipInUse.X;
                vResultVector[i].Z = AnglesToCheck[i].vAntennaPos.Z + updateExcavator.vPartOfBucketTipInUse.Y;

                // Computed minus reference, so a positive value means the computed point lies on
                // the positive side of the reference along that axis.
                vErrorArray[i] = dVector3.Subtract(vResultVector[i], ReferenceInfo.dCoordinates[i]);
                // Uses the compass angle just set for this sample, so the forward and sideways
                // split follows this sample's heading.
                sidewaysForwardError[i] = MathLibrary.GetSidewaysForwardError(vErrorArray[i].GetVector3(), AnglesToCheck[i].angleStruct.fCompassAngle);                
                #endregion
            }

        }

        /// <summary>
        /// Standard form dispose pattern, releasing the designer container before the base form.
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
        /// Sets DPI-based scaling and a 638 × 455 client size; the window settings applied in
        /// AddControlsAndCreateObjects then override the size.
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
