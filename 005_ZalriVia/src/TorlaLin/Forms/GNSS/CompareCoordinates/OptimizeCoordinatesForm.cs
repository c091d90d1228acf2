/*
 * Lets the user nudge the antenna and boom-bolt offsets of the current machine and see at once how
 * far the computed bucket-tip positions land from a set of reference coordinates. At load it reads
 * the stored pose records and offsets, sizes the error table to the shorter of the two coordinate
 * sets, and builds one drawn text box per editable value. Which boxes exist depends on whether the
 * selected mode is an excavator. Each plus or minus press changes the focused value by the current
 * step, reruns CalculateErrorPosition over every recorded pose, and repaints through
 * DrawEverything. Save writes the edited values through mainMenuForm.ex and Back writes nothing;
 * both then open ShowErrorInfoForm with the last error array and tear this form down through
 * DisposeAndClose.
 */
using System;
using System.Drawing;
using Microsoft.DirectX;
using System.ComponentModel;
using System.Windows.Forms;
using TorlaLin.Forms.MainMenu;
using ZalriVia;
using ZalriVia.DrawingClasses;
using ZalriVia.Business.Kinematics;
using static ZalriVia.UsefulBoolMethods;
using TorlaLin.Mathematics;
using static ZalriVia.UseFulDisposeMethods;
using ZalriVia.Presentation.Components;
using static ZalriVia.UsefulMathMethods;
using TorlaLin.Forms.Verification.GPSCoordinateCheck;
using TorlaLin.Structs;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.Controls;
using ZalriVia.MainMenu.Settings.Hardware.GPS;

namespace TorlaLin.Forms.GNSS.CompareCoordinates
{
    public class OptimizeCoordinatesForm: ZalriViaForm
    {

        #region The comments in the formula.

        public string sText_Xant = "";
        public string sText_Yant = "";
        public string sText_Zant = "";
        public string sText_Xoff = "";
        public string sText_Zoff = "";
        public string sText_LengthStep = "";
        public string sText_PitchAntenna2 = "";
        public string sText_RollAntenna2 = "";

        /// <summary>
        /// Bucket-tip position computed for each recorded pose, one entry per error row.
        /// CalculateErrorPosition overwrites every entry on each run before subtracting the
        /// matching reference coordinate.
        /// </summary>
        private dVector3[] vResultVector;
        #endregion

        /// <summary>
        /// Selects which value the plus and minus buttons change and which box is drawn
        /// highlighted. XAntenna2TextBox moves the Z component of vOriginalAntenna2 and
        /// ZAntenna2TextBox moves its X component, matching what the PitchAntenna2 and RollAntenna2
        /// boxes display.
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
        };

        /// <summary>
        /// Back leaves without writing anything and Save writes the edited offsets first; both are
        /// unhooked and disposed in DisposeAndClose.
        /// </summary>
        private PictureBoxButton BackButton;
        private PictureBoxButton SaveButton;

        private Brush TextBrush;
        /// <summary>
        /// Background used to clear a text box only while it has focus; a green inset rectangle is
        /// then filled over it, so it shows as a frame.
        /// </summary>
        private Color TextBackGroundColor;
        private Font TextFont;
        /// <summary>
        /// Grey text for values in boxes that do not have focus.
        /// </summary>
        private Brush TextDisplayedNotWrittenBrush;

        /// <summary>
        /// Kinematic model whose start-point vectors hold the values being edited:
        /// vAnt1SwingCenter_ConstantStartPoint_GPS for antenna 1 and
        /// vPosBoomBolt_ConstantStartPoint for the boom bolt. CalculateErrorPosition gives it each
        /// recorded pose in turn and reads the bucket tip back.
        /// </summary>
        UpdateExcavator updateExcavator;

        /// <summary>
        /// ExcavatorInfo gives the name under which pose records are read and one of the two
        /// coordinate counts; ReferenceInfo gives the measured coordinates that each computed tip
        /// is compared with, index by index.
        /// </summary>
        InfoToStoreCoordinate ExcavatorInfo;
        InfoToStoreCoordinate ReferenceInfo;

        /// <summary>
        /// One recorded pose per point, holding antenna position, angles and headings. Each error
        /// calculation overwrites the compass angle in it, and in dual-antenna mode the boom
        /// heading as well.
        /// </summary>
        ExcavatorPositionStruct[] exPosStruct;
        private PictureBoxButton AntennaXPluss;
        private PictureBoxButton AntennaXMinus;
        /// <summary>
        /// The character with code 916 is the Greek capital delta, put in front of each axis name
        /// in the error table header.
        /// </summary>
        string sGreekCapitalDelta = Convert.ToChar(916).ToString();
        /// <summary>
        /// Amount each plus or minus press adds or removes. With Step focused the buttons change
        /// this field itself by 0.001, and it is not lowered below 0.001.
        /// </summary>
        float fLengthStep = 0.01f;
        /// <summary>
        /// Distance of antenna 1 from the swing center in the X-Z plane, fixed at load. In
        /// excavator mode SetAntenna1ZOnRadius keeps antenna 1 on this circle while X is edited.
        /// </summary>
        private float fRadius;
        /// <summary>
        /// Sign of antenna 1's Z at load, so Z stays on the same side when it is rebuilt from the
        /// radius.
        /// </summary>
        private float fSignZAntenna1 = 1f;

        /// <summary>
        /// DisposeAndClose spins while this is false; it starts true.
        /// </summary>
        bool bFinishedDrawing = true;

        /// <summary>
        /// Green fill and white text mark the focused box; ChosenTextBrush also draws the whole
        /// error table.
        /// </summary>
        private Brush ChosenBackGroundBrush;
        private Brush ChosenTextBrush;
        /// <summary>
        /// Left at its default until a box is clicked, so the first enum member, XAntTextBox, is
        /// highlighted when the form opens.
        /// </summary>
        private TextBoxFocus textBoxFocues;
        private Color TextNotChosenBackGroundColor = ColorDP.ZalriViaGrey;
        /// <summary>
        /// Each editable value has its own bitmap, Graphics and PictureBox from
        /// InitializeCoordinateCalculator: the value is drawn into the bitmap, which is then set as
        /// the box image. Boxes the current mode does not create stay null, namely Xoff and Zoff
        /// outside excavator mode and RollAntenna2 in excavator mode.
        /// </summary>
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
        /// Computed tip minus reference coordinate for each point. It is rounded to three decimals
        /// only when drawn, and it is handed to ShowErrorInfoForm on leaving.
        /// </summary>
        private dVector3[] dPositionError;
        /// <summary>
        /// Vector from antenna 1 to antenna 2 in the machine frame. SetAntennaBodyes rebuilds it
        /// and SetHeadingBoomIfToAntenna rotates it in place, so it has to be rebuilt before each
        /// point.
        /// </summary>
        private Vector3 vBody_Ant1Ant2;
        /// <summary>
        /// Only passed on to ShowErrorInfoForm when the form is left.
        /// </summary>
        private bool fromDigWarn;
        //Original antenna 1 height
        private float fOriginalHeightAntenna1;
        //Original antenna 2 residual offset
        private Vector3 vOriginalAntenna2;

        /// <summary>
        /// Only disposed in Dispose(bool) when it is not null.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Stores both coordinate sets and the main menu reference before
        /// AddControlsAndCreateObjects runs, because that method reads all of them at once.
        /// </summary>
        public OptimizeCoordinatesForm(MainMenuForm mainMenuFormIncoming, 
            InfoToStoreCoordinate excavatorInfoIncoming, 
            InfoToStoreCoordinate referenceInfoIncoming,
            bool fromDigWarn)
        {
            InitializeComponent();

            this.fromDigWarn = fromDigWarn;
            this.mainMenuForm = mainMenuFormIncoming;

            ExcavatorInfo = excavatorInfoIncoming;
            ReferenceInfo = referenceInfoIncoming;
          
            AddControlsAndCreateObjects();
        }
        #region override void AddControlsAndCreateObjects()
        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            // Rounds 0.01 to two decimals, which leaves 0.01. The step starts from this value each
            // time the form opens.
            fLengthStep = (float) Math.Round(0.01, 2);

            // Pose records are read by the excavator info name. They must hold at least as many
            // entries as the error table, because CalculateErrorPosition indexes them with the
            // same counter.
            exPosStruct = mainMenuForm.ex.ReadExcavatorPositionStruct(ExcavatorInfo.sName);
            
            // Antenna 2's stored roll, height and pitch offsets go into X, Y and Z. The Y value is
            // kept so Save can shift it by the same amount antenna 1's height moved.
            vOriginalAntenna2 = new Vector3(mainMenuForm.ex.ReadRollAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName),
                                            mainMenuForm.ex.ReadHeightAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName),
                                            mainMenuForm.ex.ReadPitchAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName));

            fOriginalHeightAntenna1 = mainMenuForm.ex.ReadHeightMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName);

            // The table covers only indices present in both sets: for example, 5 excavator points
            // and 4 reference points give 4 rows.
            int iLength = ExcavatorInfo.dCoordinates.Length;
            if (iLength > ReferenceInfo.dCoordinates.Length)
                iLength = ReferenceInfo.dCoordinates.Length;

            dPositionError = new dVector3[iLength];
            vResultVector = new dVector3[iLength];

            UsefulArrayMethods.IntitalizeAll(ref dPositionError);
            UsefulArrayMethods.IntitalizeAll(ref this.vResultVector);
  
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.BackGroundMap_SetBucketPushNext,
                                      FontClass.Font_Regular_30f,
                                      new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 
                                      SizeAndLocationClass.AdjustToScreenSize(new RectangleF(400, 10, 230, mainMenuForm.graphicParameters.BucketCalibrationLabelHeight)));


            mainMenuForm.gmc.graphBitmapMet.DrawWholebackGroundPictureSeeThrough(ImageFileRetriever.Move_Illustration_Position1_640x360(),
                                                                                 Graphics_ZalriViaForm);


            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm,
                                                                         this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);



            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            SaveButton.Pressed += new EventHandler(SaveButton_Pressed);


            // The model is built for the current machine type, focused on the bucket tip. Its
            // loaded start points are the starting values shown in the boxes.
            updateExcavator = new UpdateExcavator(mainMenuForm.ex.GetCurrentExcavatorType(mainMenuForm), FocusSetting.FocusBucketTip, Possible_Projects_OneDTwoD.PlaneDigging, mainMenuForm, enumReferenceMode.RefBucket);

            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f);
            TextBrush = new SolidBrush(mainMenuForm.graphicParameters.CalculatorTextBoxForeColor);
            TextBackGroundColor = mainMenuForm.graphicParameters.CalculatorTextBoxBackColor;
            TextDisplayedNotWrittenBrush = new SolidBrush(Color.FromArgb(162, 162, 162));

            ChosenTextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
            ChosenBackGroundBrush = new SolidBrush(ColorDP.ZalriViaGreen);


            // Excavator mode gets antenna 1 X, Y and Z, boom-bolt X and Z, the step, and antenna 2
            // Z. Other modes drop the boom-bolt boxes and add antenna 2 X.
            if (IsExcavator(mainMenuForm.SelectedMode))
            {
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Xant, this,
                                                                               out TextBitmap_Xant,
                                     out TextPictureBox_Xant, mainMenuForm.graphicParameters.Coordinate_X_Optim);

                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Yant, this,
                                                                               out TextBitmap_Yant,
                                     out TextPictureBox_Yant, mainMenuForm.graphicParameters.Coordinate_Y_Optim);

                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Zant, this,
                                                                               out TextBitmap_Zant,
                                     out TextPictureBox_Zant, mainMenuForm.graphicParameters.Coordinate_Z_Optim);

                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Xoff, this, 
                                                                               out TextBitmap_Xoff,
                                    out TextPictureBox_Xoff,mainMenuForm.graphicParameters.Coordinate_X_Optim);

                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Zoff, this,
                                                                               out TextBitmap_Zoff,
                                    out TextPictureBox_Zoff, mainMenuForm.graphicParameters.Coordinate_Z_Optim);

                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_LengthStep, this, 
                                                                               out TextBitmap_LengthStep,
                                    out TextPictureBox_LengthStep,
                                        mainMenuForm.graphicParameters.StepLengthConst);

                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_PitchAntenna2, this,
                                                                               out TextBitmap_PitchAntenna2,
                                    out TextPictureBox_PitchAntenna2, mainMenuForm.graphicParameters.Coordinate_X_Optim);
            }
            else
            {
                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Xant, this,
                                                                               out TextBitmap_Xant, out TextPictureBox_Xant, mainMenuForm.graphicParameters.Coordinate_X_Optim);

                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Yant, this,
                                                                               out TextBitmap_Yant,
                                     out TextPictureBox_Yant, mainMenuForm.graphicParameters.Coordinate_Y_Optim);

                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Zant, this,
                                                                               out TextBitmap_Zant,
                                     out TextPictureBox_Zant, mainMenuForm.graphicParameters.Coordinate_Z_Optim);

                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_LengthStep, this, 
                                                                               out TextBitmap_LengthStep,
                                    out TextPictureBox_LengthStep,
                                        mainMenuForm.graphicParameters.StepLengthConst);

                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_PitchAntenna2, this,
                                                                               out TextBitmap_PitchAntenna2,
                                    out TextPictureBox_PitchAntenna2, mainMenuForm.graphicParameters.Coordinate_X_Optim);

                mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_RollAntenna2, this, 
                                                                               out TextBitmap_RollAntenna2,
                                    out TextPictureBox_RollAntenna2, mainMenuForm.graphicParameters.Coordinate_X_Optim);
            }

            AntennaXPluss=mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
                                                                       mainMenuForm.gmc.buttonMet.
                                                                           Rectangle_RegularButton_RightBottom(this, 2, 5),
                                                                       ImageFileRetriever.Navigate_plus128x128(),
                                                                       "");

            AntennaXPluss.Pressed += new EventHandler(AntennaXPluss_Pressed);

            
            AntennaXMinus = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
                                           mainMenuForm.gmc.buttonMet.
                                               Rectangle_RegularButton_RightBottom(this, 1, 5),
                                           ImageFileRetriever.Navigate_minus_128x128(),
                                           "");

            AntennaXMinus.Pressed += new EventHandler(AntennaXMinus_Pressed);


            // For example, a loaded antenna 1 with X = -0.6 and Z = 0.8 gives fRadius = 1.0 and a
            // Z sign of +1.
            fRadius = (float)Math.Sqrt(Math.Pow(updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X, 2) + Math.Pow(updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z, 2));
            fSignZAntenna1 = updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z < 0 ? -1f : 1f;

            // This is set before the first error calculation, so every EquateExcavator call made
            // by this form runs with it.
            updateExcavator.bSkipSurfaceCheck = true;

            // Errors are computed once with the loaded values, so the table shows the starting
            // state before any press.
            CalculateErrorPosition(exPosStruct, ref dPositionError);

            DrawEverything();

            // In excavator mode the Zant box gets no MouseUp handler, so it cannot take focus; its
            // value follows X through SetAntenna1ZOnRadius.
            if (IsExcavator(mainMenuForm.SelectedMode))
            {
                TextPictureBox_Xant.MouseUp += new MouseEventHandler(TextPictureBox_Xant_MouseUp);
                TextPictureBox_Yant.MouseUp += new MouseEventHandler(TextPictureBox_Yant_MouseUp);
                TextPictureBox_Xoff.MouseUp += new MouseEventHandler(TextPictureBox_Xoff_MouseUp);
                TextPictureBox_Zoff.MouseUp += new MouseEventHandler(TextPictureBox_Zoff_MouseUp);
                TextPictureBox_LengthStep.MouseUp += new MouseEventHandler(TextPictureBox_LengthStep_MouseUp);
                TextPictureBox_PitchAntenna2.MouseUp += new MouseEventHandler(TextPictureBox_PitchAntenna2_MouseUp);

                // The antenna 2 boxes are hidden unless the system is dual-antenna. This check
                // reads gpsInformation.typeOfPositionSystem, while the heading labels in
                // DrawTextBoxes read positionSystemStruct.typeOfPositionSystem.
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
        #endregion

        #region Text Boxes Events
        private void TextPictureBox_Xant_MouseUp(Object sender, MouseEventArgs e)
        {
            SetFocus(TextBoxFocus.XAntTextBox);
        }

        private void TextPictureBox_Yant_MouseUp(Object sender, MouseEventArgs e)
        {
            SetFocus(TextBoxFocus.YAntTextBox);
        }

        private void TextPictureBox_Zant_MouseUp(Object sender, MouseEventArgs e)
        {
            SetFocus(TextBoxFocus.ZAntTextBox);
        }

        private void TextPictureBox_Zoff_MouseUp(Object sender, MouseEventArgs e)
        {
            SetFocus(TextBoxFocus.ZOffset);
        }

        private void TextPictureBox_LengthStep_MouseUp(Object sender, MouseEventArgs e)
        {
            SetFocus(TextBoxFocus.Step);
        }

        private void TextPictureBox_PitchAntenna2_MouseUp(Object sender, MouseEventArgs e)
        {
            // The box labelled PitchAntenna2 maps to XAntenna2TextBox, and the buttons then edit
            // vOriginalAntenna2.Z.
            SetFocus(TextBoxFocus.XAntenna2TextBox);
        }

        private void TextPictureBox_RollAntenna2_MouseUp(Object sender, MouseEventArgs e)
        {
            // The box labelled RollAntenna2 maps to ZAntenna2TextBox, and the buttons then edit
            // vOriginalAntenna2.X.
            SetFocus(TextBoxFocus.ZAntenna2TextBox);
        }

        

        private void TextPictureBox_Xoff_MouseUp(Object sender, MouseEventArgs e)
        {
            SetFocus(TextBoxFocus.XOffSet);
        }

        /// <summary>
        /// Only the highlight moves: the boxes and table are repainted, but no value changes and
        /// errors are not recomputed.
        /// </summary>
        private void SetFocus(TextBoxFocus textIncoming)
        {
            textBoxFocues = textIncoming;
            DrawEverything();
        }
        #endregion

        #region private void AntennaXMinus_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Lowers the focused value by fLengthStep. For antenna 1 X and Y the stored sign is the
        /// opposite of the shown sign, so the step is added to the stored field. For example,
        /// stored X = -0.50 shows 0.500; one press with step 0.01 stores -0.49 and shows 0.490.
        /// </summary>
        private void AntennaXMinus_Pressed(object sender, EventArgs e)
        {
            switch (textBoxFocues)
            {
                case TextBoxFocus.XAntTextBox:
                    updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X = (updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X + fLengthStep);

                    if (UsefulBoolMethods.IsExcavator(mainMenuForm.SelectedMode))
                    {
                        // Z is taken as the root of fRadius² − X², with the sign Z had at load.
                        // Example: r = 1.0 and X = 0.61 gives Z = 0.7924. X is kept within
                        // ±fRadius.
                        SetAntenna1ZOnRadius();
                    }
                 break;
                case TextBoxFocus.ZAntTextBox:
                    // Antenna 1 Z is shown and saved with its stored sign, so here the step is
                    // subtracted directly.
                    updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z = (updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z - fLengthStep);
                    break;
                case TextBoxFocus.XAntenna2TextBox:
                    vOriginalAntenna2.Z = (vOriginalAntenna2.Z - fLengthStep);
                    break;
                case TextBoxFocus.ZAntenna2TextBox:
                    vOriginalAntenna2.X = (vOriginalAntenna2.X - fLengthStep);
                    break;
                case TextBoxFocus.YAntTextBox:
                    // Y is shown negated like X, so adding to the stored value lowers the shown
                    // height.
                    updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Y = (updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Y + fLengthStep);
                    break;
                case TextBoxFocus.XOffSet:
                    updateExcavator.vPosBoomBolt_ConstantStartPoint.X = (updateExcavator.vPosBoomBolt_ConstantStartPoint.X - fLengthStep);
                    break;
                case TextBoxFocus.ZOffset:
                    updateExcavator.vPosBoomBolt_ConstantStartPoint.Z = (updateExcavator.vPosBoomBolt_ConstantStartPoint.Z - fLengthStep);
                    break;
                case TextBoxFocus.Step:
                    // Example: 0.010 becomes 0.009. At 0.001 the test fails and the step stays
                    // there. Rounding to three decimals keeps float drift from piling up over
                    // repeated presses.
                    if (fLengthStep > 0.001f)
                    {
                        fLengthStep = Convert.ToSingle(Math.Round(fLengthStep - 0.001f,3));
                    }
                    break;
                default:
                    break;
            }

            // This runs for every focus, including Step, so the table is always recomputed and
            // redrawn.
            CalculateErrorPosition(exPosStruct, ref dPositionError);
            DrawEverything();
        }

        /// <summary>
        /// Only used in dual-antenna mode: it finds the boom heading from antenna 2's heading.
        /// First the antenna vector is tilted by the point's pitch and negated roll (yaw 0), and
        /// the direction angle of the result is taken. That angle is subtracted from antenna 2's
        /// heading, converted from degrees to radians, and 2π is added when the difference is
        /// negative. Example: a heading of 10° is 0.1745 rad; with a vector angle of 0.5 the
        /// difference is -0.3255, giving 5.9577. The result is written into exPosStruct at the
        /// given index.
        /// </summary>
        private void SetHeadingBoomIfToAntenna(ExcavatorPositionStruct[] AnglesToCheck, int iIncoming)
        {
            if (mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem == TypeOfPositionSystem.Double_GPS)
            {
                // The transform changes vBody_Ant1Ant2 itself, which is why CalculateErrorPosition
                // calls SetAntennaBodyes before this for each point.
                vBody_Ant1Ant2.TransformCoordinate(
                    Matrix.RotationYawPitchRoll(0, AnglesToCheck[iIncoming].angleStruct.fPitchAngle, AnglesToCheck[iIncoming].angleStruct.fRollAngle * (-1)));

                float fAngleVector = MathLibrary.DirectionAngleBjorn(vBody_Ant1Ant2);

                if (exPosStruct[iIncoming].fHeading_Antenna2 *
                    Convert.ToSingle(MathematicalConstants.deg2rad) - fAngleVector < 0)
                {
                    exPosStruct[iIncoming].fHeading_Boom = ((float) (2*Math.PI) +
                                                            exPosStruct[iIncoming].fHeading_Antenna2*
                                                            Convert.ToSingle(MathematicalConstants.deg2rad) -
                                                            fAngleVector);
                }
                else
                {
                    exPosStruct[iIncoming].fHeading_Boom = (exPosStruct[iIncoming].fHeading_Antenna2 *
                                                            Convert.ToSingle(MathematicalConstants.deg2rad) -
                                                            fAngleVector);
                }
            }
        }

        /// <summary>
        /// Builds the antenna 1 to antenna 2 vector. Antenna 1's X and Y are negated to the shown
        /// sign and antenna 2's offsets are used as stored; Y is antenna 2 minus antenna 1 and Z is
        /// antenna 1 minus antenna 2. When the two X values are on opposite sides, X always comes
        /// out negative. Example: 0.5 and -0.3 give -0.8, and -0.5 and 0.3 also give -0.8. On the
        /// same side X is antenna 2 minus antenna 1.
        /// </summary>
        private void SetAntennaBodyes()
        {
            float fAnt1X = (updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X * (-1));
            float fAnt1Y = updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Y*(-1);
            float fAnt1Z = updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z;
            float fAnt2X = vOriginalAntenna2.X;
            float fAnt2Y = vOriginalAntenna2.Y;
            float fAnt2Z = vOriginalAntenna2.Z;

            if (fAnt1X > 0 && fAnt2X < 0)
            {
                vBody_Ant1Ant2 = new Vector3(fAnt2X - fAnt1X, fAnt2Y - fAnt1Y, fAnt1Z - fAnt2Z);
            }
            else if (fAnt2X > 0 && fAnt1X < 0)
            {
                vBody_Ant1Ant2 = new Vector3(fAnt1X - fAnt2X, fAnt2Y - fAnt1Y, fAnt1Z - fAnt2Z);
            }
            else
            {
                vBody_Ant1Ant2 = new Vector3(fAnt2X - fAnt1X, fAnt2Y - fAnt1Y, fAnt1Z - fAnt2Z);
            }
        }

        /// <summary>
        /// Mirror of AntennaXMinus_Pressed: each value moves by fLengthStep the other way. The step
        /// has no upper limit here.
        /// </summary>
        private void AntennaXPluss_Pressed(object sender, EventArgs e)
        {
            switch (textBoxFocues)
            {
                case TextBoxFocus.XAntTextBox:
                    // Subtracting from the stored X raises the shown X, because the shown X is its
                    // negation.
                    updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X = (updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X - fLengthStep);
                    if (UsefulBoolMethods.IsExcavator(mainMenuForm.SelectedMode))
                    {
                        SetAntenna1ZOnRadius();
                    }
                    break;

                case TextBoxFocus.ZAntTextBox:
                    updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z = (updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z + fLengthStep);
                    break;

                case TextBoxFocus.YAntTextBox:
                    updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Y = (updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Y - fLengthStep);
                    break;
                case TextBoxFocus.XOffSet:
                    updateExcavator.vPosBoomBolt_ConstantStartPoint.X = (updateExcavator.vPosBoomBolt_ConstantStartPoint.X + fLengthStep);
                    break;
                case TextBoxFocus.ZOffset:
                    updateExcavator.vPosBoomBolt_ConstantStartPoint.Z = (updateExcavator.vPosBoomBolt_ConstantStartPoint.Z + fLengthStep);
                    break;
                case TextBoxFocus.Step:
                    // Example: 0.010 becomes 0.011, rounded to three decimals.
                    fLengthStep = Convert.ToSingle(Math.Round(fLengthStep + 0.001f, 3));
                    break;
                case TextBoxFocus.XAntenna2TextBox:
                    vOriginalAntenna2.Z = (vOriginalAntenna2.Z + fLengthStep);
                    break;
                case TextBoxFocus.ZAntenna2TextBox:
                    vOriginalAntenna2.X = (vOriginalAntenna2.X + fLengthStep);
                    break;
                default:
                    break;
            }
            CalculateErrorPosition(exPosStruct, ref dPositionError);
            DrawEverything();
        }
        #endregion

        /// <summary>
        /// X is clamped into [-fRadius, fRadius] before the root, so the root's argument cannot go
        /// negative. Example: r = 1.0 and X = 1.005 gives X = 1.0 and Z = 0. Math.Max with 0.0 also
        /// covers a tiny negative left by float rounding at the edge.
        /// </summary>
        private void SetAntenna1ZOnRadius()
        {
            updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X = Math.Max(-fRadius, Math.Min(fRadius, updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X));
            updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z = fSignZAntenna1 * (float)Math.Sqrt(Math.Max(0.0, Math.Pow(fRadius, 2) - Math.Pow(updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X, 2)));
        }

        #region private void DrawEverything()
        /// <summary>
        /// Order matters: DrawTextBoxes repaints the undisturbed background over the whole form
        /// bitmap, and DrawError then draws the table on top of it.
        /// </summary>
        private void DrawEverything()
        {
            DrawTextBoxes();
            DrawError();
        }
        #endregion

        #region private void DrawError()
        /// <summary>
        /// Draws a header of Δ plus each axis name, then one row per point with a numbered label.
        /// Rows sit 40 scaled units apart below the header, so point i appears at row i + 1. Values
        /// are rounded to three decimals. The finished form bitmap is then pushed to the form's
        /// picture box.
        /// </summary>
        private void DrawError()
        {
            float fXValue = SizeAndLocationClass.AdjustToScreenSize(350, true);
            float fYValue = SizeAndLocationClass.AdjustToScreenSize(450, true);
            float fHeadingValue = SizeAndLocationClass.AdjustToScreenSize(550, true);
            float fTopPos = SizeAndLocationClass.AdjustToScreenSize(110f, false);

            Graphics_ZalriViaForm.DrawString(sGreekCapitalDelta + mainMenuForm.gmc.getStringsMethods.GetXAxisProperly(),
                                             SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f),
                                             ChosenTextBrush,
                                             fXValue,
                                             fTopPos);

            Graphics_ZalriViaForm.DrawString(sGreekCapitalDelta + mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(),
                                              SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f),
                                             ChosenTextBrush,
                                             fYValue,
                                             fTopPos);

            Graphics_ZalriViaForm.DrawString(sGreekCapitalDelta + mainMenuForm.gmc.getStringsMethods.GetZAxisProperly(),
                                             SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f),
                                             ChosenTextBrush,
                                             fHeadingValue,
                                             fTopPos);
            int iErrorNumber = 0;
            for (int i = 0; i < dPositionError.Length; i++)
            {
                // For countries where SwapCoordinatesXY holds, the first column shows the Y error
                // and the second the X error. The third column always shows Z, even though its
                // position variable is named for heading.
                if (SwapCoordinatesXY(mainMenuForm.ex.ReadCountry()))
                {
                    iErrorNumber = i + 1;
                    Graphics_ZalriViaForm.DrawString(iErrorNumber+":",
                                         SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f),
                                         ChosenTextBrush,
                                         fXValue - SizeAndLocationClass.AdjustToScreenSize(30, false),
                                         fTopPos + SizeAndLocationClass.AdjustToScreenSize(40*iErrorNumber, false));

                    Graphics_ZalriViaForm.DrawString(Math.Round(dPositionError[i].Y, 3).ToString().ReturnStringWithRightAmountOfDesimals(3),
                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f),
                                     ChosenTextBrush,
                                     fXValue,
                                     fTopPos + SizeAndLocationClass.AdjustToScreenSize(40*iErrorNumber, false));

                    Graphics_ZalriViaForm.DrawString(Math.Round(dPositionError[i].X, 3).ToString().ReturnStringWithRightAmountOfDesimals(3),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f),
                        ChosenTextBrush,
                        fYValue,
                        fTopPos + SizeAndLocationClass.AdjustToScreenSize(40*iErrorNumber, false));

                    Graphics_ZalriViaForm.DrawString(Math.Round(dPositionError[i].Z, 3).ToString().ReturnStringWithRightAmountOfDesimals(3),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f),
                        ChosenTextBrush,
                        fHeadingValue,
                        fTopPos + SizeAndLocationClass.AdjustToScreenSize(40*iErrorNumber, false));
                }
                else
                {
                    iErrorNumber = i + 1;
                    Graphics_ZalriViaForm.DrawString(iErrorNumber + ":",
                                         SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f),
                                         ChosenTextBrush,
                                         fXValue - SizeAndLocationClass.AdjustToScreenSize(30, false),
                                         fTopPos + SizeAndLocationClass.AdjustToScreenSize(40*iErrorNumber, false));

                    Graphics_ZalriViaForm.DrawString(Math.Round(dPositionError[i].X, 3).ToString().ReturnStringWithRightAmountOfDesimals(3),
                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f),
                                     ChosenTextBrush,
                                     fXValue,
                                     fTopPos + SizeAndLocationClass.AdjustToScreenSize(40*iErrorNumber, false));


                    Graphics_ZalriViaForm.DrawString(Math.Round(dPositionError[i].Y, 3).ToString().ReturnStringWithRightAmountOfDesimals(3),
                                           SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f),
                                           ChosenTextBrush,
                                           fYValue,
                                           fTopPos + SizeAndLocationClass.AdjustToScreenSize(40 * iErrorNumber, false));

                    Graphics_ZalriViaForm.DrawString(Math.Round(dPositionError[i].Z, 3).ToString().ReturnStringWithRightAmountOfDesimals(3),
                                           SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f),
                                           ChosenTextBrush,
                                           fHeadingValue,
                                           fTopPos + SizeAndLocationClass.AdjustToScreenSize(40 * iErrorNumber, false));
                }
            }
            
            // The image is assigned again before Refresh so the table drawn into the bitmap
            // appears on screen.
            PictureBox_ZalriViaForm.Image = Bitmap_ZalriViaForm;
            PictureBox_ZalriViaForm.Refresh();
        }
        #endregion

        #region Draw TextBoxes
        /// <summary>
        /// Each DrawTextLabel method follows the same pattern. A focused box is cleared, filled
        /// with a green rectangle inset 5 pixels and written in white; an unfocused box is cleared
        /// grey and written in grey. The value is followed by the length unit string. This one
        /// shows antenna 1 X negated, the same sign Save writes.
        /// </summary>
        private void DrawTextLabel_Xant()
        {
            
            if (textBoxFocues == TextBoxFocus.XAntTextBox)
            {
                TextGraphics_Xant.Clear(TextBackGroundColor);
                // The highlight rectangle is sized from TextBitmap_Xant for every box.
                TextGraphics_Xant.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap_Xant.Width - 10, TextBitmap_Xant.Height - 10);
                TextGraphics_Xant.DrawString((-updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X).ToString().ReturnStringWithRightAmountOfDesimals(3)+ mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                                                              TextFont,
                                                              ChosenTextBrush,
                                                              1,
                                                              1);
            }
            else
            {
                TextGraphics_Xant.Clear(TextNotChosenBackGroundColor);
                TextGraphics_Xant.DrawString((-updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X).ToString().ReturnStringWithRightAmountOfDesimals(3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                                                           TextFont,
                                                           TextDisplayedNotWrittenBrush,
                                                           1,
                                                           1);
            }

            // The bitmap is set as the image before Refresh so the redrawn value is shown.
            TextPictureBox_Xant.Image = TextBitmap_Xant;
            TextPictureBox_Xant.Refresh();
        }

        /// <summary>
        /// Shows antenna 1 Y negated, matching the sign Save writes for it.
        /// </summary>
        private void DrawTextLabel_Yant()
        {
            if (textBoxFocues == TextBoxFocus.YAntTextBox)
            {
                TextGraphics_Yant.Clear(TextBackGroundColor);
                TextGraphics_Yant.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap_Xant.Width - 10, TextBitmap_Xant.Height - 10);
                TextGraphics_Yant.DrawString((-updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Y).ToString().ReturnStringWithRightAmountOfDesimals(3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                                                              TextFont,
                                                              ChosenTextBrush,
                                                              1,
                                                              1);
            }
            else
            {
                TextGraphics_Yant.Clear(TextNotChosenBackGroundColor);
                TextGraphics_Yant.DrawString((-updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Y).ToString().ReturnStringWithRightAmountOfDesimals(3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                                                           TextFont,
                                                           TextDisplayedNotWrittenBrush,
                                                           1,
                                                           1);
            }

            TextPictureBox_Yant.Image = TextBitmap_Yant;
            TextPictureBox_Yant.Refresh();
        }
   

        /// <summary>
        /// Shows antenna 1 Z with its stored sign; in excavator mode it changes only through
        /// SetAntenna1ZOnRadius.
        /// </summary>
        private void DrawTextLabel_Zant()
        {
            if (textBoxFocues == TextBoxFocus.ZAntTextBox)
            {
                TextGraphics_Zant.Clear(TextBackGroundColor);
                TextGraphics_Zant.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap_Xant.Width - 10, TextBitmap_Xant.Height - 10);
                TextGraphics_Zant.DrawString(updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z.ToString().ReturnStringWithRightAmountOfDesimals(3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                                                              TextFont,
                                                              ChosenTextBrush,
                                                              1,
                                                              1);
            }
            else
            {
                TextGraphics_Zant.Clear(TextNotChosenBackGroundColor);
                TextGraphics_Zant.DrawString(updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z.ToString().ReturnStringWithRightAmountOfDesimals(3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                                                           TextFont,
                                                           TextDisplayedNotWrittenBrush,
                                                           1,
                                                           1);
            }

            TextPictureBox_Zant.Image = TextBitmap_Zant;
            TextPictureBox_Zant.Refresh();
        }

        /// <summary>
        /// Shows boom-bolt X as stored; only excavator mode creates this box.
        /// </summary>
        private void DrawTextLabel_Xoff()
        {
            if (textBoxFocues == TextBoxFocus.XOffSet)
            {
                TextGraphics_Xoff.Clear(TextBackGroundColor);
                TextGraphics_Xoff.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap_Xant.Width - 10, TextBitmap_Xant.Height - 10);
                TextGraphics_Xoff.DrawString(updateExcavator.vPosBoomBolt_ConstantStartPoint.X.ToString().ReturnStringWithRightAmountOfDesimals(3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                                                              TextFont,
                                                              ChosenTextBrush,
                                                              1,
                                                              1);
            }
            else
            {
                TextGraphics_Xoff.Clear(TextNotChosenBackGroundColor);
                TextGraphics_Xoff.DrawString(updateExcavator.vPosBoomBolt_ConstantStartPoint.X.ToString().ReturnStringWithRightAmountOfDesimals(3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                                                           TextFont,
                                                           TextDisplayedNotWrittenBrush,
                                                           1,
                                                           1);
            }

            TextPictureBox_Xoff.Image = TextBitmap_Xoff;
            TextPictureBox_Xoff.Refresh();
        }

        /// <summary>
        /// Shows boom-bolt Z as stored; only excavator mode creates this box.
        /// </summary>
        private void DrawTextLabel_Zoff()
        {
            if (textBoxFocues == TextBoxFocus.ZOffset)
            {
                TextGraphics_Zoff.Clear(TextBackGroundColor);
                TextGraphics_Zoff.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap_Xant.Width - 10, TextBitmap_Xant.Height - 10);
                TextGraphics_Zoff.DrawString(updateExcavator.vPosBoomBolt_ConstantStartPoint.Z.ToString().ReturnStringWithRightAmountOfDesimals(3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                                                              TextFont,
                                                              ChosenTextBrush,
                                                              1,
                                                              1);
            }
            else
            {
                TextGraphics_Zoff.Clear(TextNotChosenBackGroundColor);
                TextGraphics_Zoff.DrawString(updateExcavator.vPosBoomBolt_ConstantStartPoint.Z.ToString().ReturnStringWithRightAmountOfDesimals(3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                                                           TextFont,
                                                           TextDisplayedNotWrittenBrush,
                                                           1,
                                                           1);
            }

            TextPictureBox_Zoff.Image = TextBitmap_Zoff;
            TextPictureBox_Zoff.Refresh();
        }

        /// <summary>
        /// Shows the current step, which both buttons change while this box has focus.
        /// </summary>
        private void DrawTextLabel_LengthStep()
        {
            if (textBoxFocues == TextBoxFocus.Step)
            {
                TextGraphics_LengthStep.Clear(TextBackGroundColor);
                TextGraphics_LengthStep.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap_Xant.Width - 10, TextBitmap_Xant.Height - 10);
                TextGraphics_LengthStep.DrawString(fLengthStep.ToString().ReturnStringWithRightAmountOfDesimals(3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                                                              TextFont,
                                                              ChosenTextBrush,
                                                              1,
                                                              1);
            }
            else
            {
                TextGraphics_LengthStep.Clear(TextNotChosenBackGroundColor);
                TextGraphics_LengthStep.DrawString(fLengthStep.ToString().ReturnStringWithRightAmountOfDesimals(3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                                                           TextFont,
                                                           TextDisplayedNotWrittenBrush,
                                                           1,
                                                           1);
            }

            TextPictureBox_LengthStep.Image = TextBitmap_LengthStep;
            TextPictureBox_LengthStep.Refresh();
        }

        /// <summary>
        /// Shows vOriginalAntenna2.Z, the value Save writes as antenna 2's pitch length.
        /// </summary>
        private void DrawTextLabel_PitchAntenna2()
        {
            if (textBoxFocues == TextBoxFocus.XAntenna2TextBox)
            {
                TextGraphics_PitchAntenna2.Clear(TextBackGroundColor);
                TextGraphics_PitchAntenna2.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap_Xant.Width - 10, TextBitmap_Xant.Height - 10);
                TextGraphics_PitchAntenna2.DrawString(vOriginalAntenna2.Z.ToString().ReturnStringWithRightAmountOfDesimals(3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                                                              TextFont,
                                                              ChosenTextBrush,
                                                              1,
                                                              1);
            }
            else
            {
                TextGraphics_PitchAntenna2.Clear(TextNotChosenBackGroundColor);
                TextGraphics_PitchAntenna2.DrawString(vOriginalAntenna2.Z.ToString().ReturnStringWithRightAmountOfDesimals(3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                                                           TextFont,
                                                           TextDisplayedNotWrittenBrush,
                                                           1,
                                                           1);
            }

            TextPictureBox_PitchAntenna2.Image = TextBitmap_PitchAntenna2;
            TextPictureBox_PitchAntenna2.Refresh();
        }

        /// <summary>
        /// Shows vOriginalAntenna2.X, the value Save writes as antenna 2's X length; only
        /// non-excavator mode creates this box.
        /// </summary>
        private void DrawTextLabel_RollAntenna2()
        {
            if (textBoxFocues == TextBoxFocus.ZAntenna2TextBox)
            {
                TextGraphics_RollAntenna2.Clear(TextBackGroundColor);
                TextGraphics_RollAntenna2.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap_Xant.Width - 10, TextBitmap_Xant.Height - 10);
                TextGraphics_RollAntenna2.DrawString(vOriginalAntenna2.X.ToString().ReturnStringWithRightAmountOfDesimals(3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                                                              TextFont,
                                                              ChosenTextBrush,
                                                              1,
                                                              1);
            }
            else
            {
                TextGraphics_RollAntenna2.Clear(TextNotChosenBackGroundColor);
                TextGraphics_RollAntenna2.DrawString(vOriginalAntenna2.X.ToString().ReturnStringWithRightAmountOfDesimals(3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                                                           TextFont,
                                                           TextDisplayedNotWrittenBrush,
                                                           1,
                                                           1);
            }

            TextPictureBox_RollAntenna2.Image = TextBitmap_RollAntenna2;
            TextPictureBox_RollAntenna2.Refresh();
        }
        #endregion

        #region private void SetCoordinatePictureBoxPos() 
        /// <summary>
        /// Lays the boxes out in rows 70 units apart. Each box sits 20 units below the heading
        /// DrawTextBoxes writes for it, and the pitch box moves to the right column in excavator
        /// mode. Positions are set again on every repaint.
        /// </summary>
        private void SetCoordinatePictureBoxPos()
        {
            if (IsExcavator(mainMenuForm.SelectedMode))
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
        #endregion

        #region public void DrawTextBoxes()
        /// <summary>
        /// The undisturbed background is stretched over the whole form bitmap first, which wipes
        /// earlier headings and table values. The boxes, their positions and their headings are
        /// then redrawn. Only the boxes that exist in the current mode are drawn.
        /// </summary>
        public void DrawTextBoxes()
        {
           Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap,
                      new Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height),
                      new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height),
                      GraphicsUnit.Pixel);

          if (IsExcavator(mainMenuForm.SelectedMode))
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

            if (IsExcavator(mainMenuForm.SelectedMode))
            {
                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_Antenna + " 1 " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_XGPS,
                                                 Graphics_ZalriViaForm,
                                                 SizeAndLocationClass.AdjustToScreenSize(new Point(10, 20), false));
             
                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_Antenna + " 1 " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_YGPS,
                                                 Graphics_ZalriViaForm,
                                                 SizeAndLocationClass.AdjustToScreenSize(new Point(10, 90), false));

                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_Antenna + " 1 " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_ZGPS,
                                                 Graphics_ZalriViaForm,
                                                 SizeAndLocationClass.AdjustToScreenSize(new Point(10, 160), false));

                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.Machine_LengthBoomOff_X,
                                                 Graphics_ZalriViaForm,
                                                 SizeAndLocationClass.AdjustToScreenSize(new Point(10, 230), false));

                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.Machine_LengthBoomOff_Z,
                                                 Graphics_ZalriViaForm,
                                                 SizeAndLocationClass.AdjustToScreenSize(new Point(10, 300), false));

                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_StepLength,
                                                 Graphics_ZalriViaForm,
                                                 SizeAndLocationClass.AdjustToScreenSize(new Point(100, 370), false));

                // The antenna 2 heading is drawn only for dual-antenna systems, matching the box
                // that is hidden otherwise.
                if (mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem == TypeOfPositionSystem.Double_GPS)
                {
                    mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_Antenna + " 2 " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_ZGPS,
                                                     Graphics_ZalriViaForm,
                                                     SizeAndLocationClass.AdjustToScreenSize(new Point(300, 370), false));
                }
            }
            else
            {
                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_Antenna + " 1 " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_XGPS,
                                                             Graphics_ZalriViaForm,
                                                             SizeAndLocationClass.AdjustToScreenSize(new Point(10, 20), false));

                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_Antenna + " 1 " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_YGPS,
                                                 Graphics_ZalriViaForm,
                                                 SizeAndLocationClass.AdjustToScreenSize(new Point(10, 90), false));

                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_Antenna + " 1 " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_ZGPS,
                                                 Graphics_ZalriViaForm,
                                                 SizeAndLocationClass.AdjustToScreenSize(new Point(10, 160), false));

                mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_StepLength,
                                                 Graphics_ZalriViaForm,
                                                 SizeAndLocationClass.AdjustToScreenSize(new Point(100, 230), false));


                // Antenna 2 Z is labelled above the pitch box and antenna 2 X above the roll box,
                // matching which components those boxes show.
                if (mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem == TypeOfPositionSystem.Double_GPS)
                {
                    mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_Antenna + " 2 " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_ZGPS,
                                                     Graphics_ZalriViaForm,
                                                     SizeAndLocationClass.AdjustToScreenSize(new Point(100, 300), false));

                    mainMenuForm.gmc.drawStringMet.DrawHeadingOpimizeGPSForm(mainMenuForm.allTextStrings.GPS_Antenna + " 2 " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_XGPS,
                                                 Graphics_ZalriViaForm,
                                                 SizeAndLocationClass.AdjustToScreenSize(new Point(100, 370), false));
                }
            }

            // Refreshes the form's picture box after the headings are drawn.
            PictureBox_ZalriViaForm.Refresh();
        }
        #endregion

        #region private void SaveButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Writes every value, whatever the mode, so values with no box in this mode are written
        /// back unchanged. Antenna 1 X and Y go back negated to the shown sign. Then it opens
        /// ShowErrorInfoForm with the last computed errors and closes this form.
        /// </summary>
        private void SaveButton_Pressed(object sender, EventArgs e)
        {
           
                mainMenuForm.ex.WriteBoomOff_XLength_Antenna1(mainMenuForm.ex.GetCurrentExcavatorName, (-updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X).ToString());
                mainMenuForm.ex.WriteBoomOff_YLength_Antenna1(mainMenuForm.ex.GetCurrentExcavatorName, (-updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Y).ToString());
                mainMenuForm.ex.WriteBoomOff_ZLength_Antenna1(mainMenuForm.ex.GetCurrentExcavatorName, updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z.ToString());
                mainMenuForm.ex.WriteBoomOff_XLength(mainMenuForm.ex.GetCurrentExcavatorName, updateExcavator.vPosBoomBolt_ConstantStartPoint.X.ToString());
                mainMenuForm.ex.WriteBoomOff_ZLength(mainMenuForm.ex.GetCurrentExcavatorName, updateExcavator.vPosBoomBolt_ConstantStartPoint.Z.ToString());
                // Antenna 2's Z component is written as its pitch length and its X component as
                // its X length, matching where they were read from at load.
                mainMenuForm.ex.WritePitchLengthAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName, Convert.ToString(vOriginalAntenna2.Z));
                mainMenuForm.ex.WriteBoomOff_XLength_Antenna2(mainMenuForm.ex.GetCurrentExcavatorName, Convert.ToString(vOriginalAntenna2.X));
                // Antenna 2's height shifts by the same amount antenna 1's shown height moved
                // since load. Example: antenna 1 height 2.00 loaded and 2.05 now, antenna 2 at
                // 1.90, gives 1.95.
                mainMenuForm.ex.WriteBoomOff_YLength_Antenna2(mainMenuForm.ex.GetCurrentExcavatorName,
                                                              Convert.ToString(vOriginalAntenna2.Y + ((-updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Y) - fOriginalHeightAntenna1)));

                // The follow-up form gets the error array of the last recomputation, so it
                // reflects the saved values.
                ShowErrorInfoForm vShowErrorInformation = new ShowErrorInfoForm(mainMenuForm,
                                                                                 ExcavatorInfo.sName,
                                                                                 ReferenceInfo.sName,
                                                                                 fromDigWarn,
                                                                                 dPositionError);

                vShowErrorInformation.Visible = true;
                vShowErrorInformation.Activate();
                
            // Called last, because the follow-up form is built from fields that DisposeAndClose
            // tears down.
            DisposeAndClose();
        }
        #endregion

        #region private void BackButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Leaves without writing anything through mainMenuForm.ex. The follow-up form still gets
        /// the errors computed for the values as they were last edited.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            ShowErrorInfoForm vShowErrorInformation = new ShowErrorInfoForm(mainMenuForm,
                                                                        ExcavatorInfo.sName,
                                                                        ReferenceInfo.sName,
                                                                        fromDigWarn,
                                                                        dPositionError);

            vShowErrorInformation.Visible = true;
            vShowErrorInformation.Activate();

            DisposeAndClose();

        }
        #endregion

        #region public override void DisposeAndClose()
        /// <summary>
        /// Waits for drawing, unhooks every handler, and disposes the buttons, text bitmaps,
        /// Graphics objects, boxes, the form picture box and the model before closing. Unhooking
        /// with a new delegate works because delegates compare equal by target and method.
        /// </summary>
        public override void DisposeAndClose()
        {
            // Spins until bFinishedDrawing is true.
            do
            {
            } while (!bFinishedDrawing);

            AntennaXPluss.Pressed-=new EventHandler(AntennaXPluss_Pressed);
            AntennaXMinus.Pressed-=new EventHandler(AntennaXMinus_Pressed);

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
            // Xoff and Zoff exist only in excavator mode, so they are null-checked before
            // unhooking.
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
            // RollAntenna2 exists only outside excavator mode.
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

            // Both buttons are unhooked before either is disposed.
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

            // The model is disposed before the form itself is closed and disposed.
            if (updateExcavator != null)
            {
                updateExcavator.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

        #region Error calculation
        #region private void CalculateErrorPosition(ExcavatorPositionStruct[] AnglesToCheck, ref Vector3[] vErrorArray)
        /// <summary>
        /// For each error index it sets the point's compass angle from the current antenna offsets
        /// and runs the model on that pose. The tip is added to the recorded antenna position and
        /// the reference coordinate subtracted. The pose array must hold at least
        /// vErrorArray.Length entries. Compass angles in the pose array are overwritten on every
        /// run.
        /// </summary>
        private void CalculateErrorPosition(ExcavatorPositionStruct[] AnglesToCheck, ref dVector3[] vErrorArray)
        {
            for (int i = 0; i < vErrorArray.Length; i++)
            {
                // Reset for each point; the model fills them, but this method does not read them.
                float fExcMachineHeight = 0;
                HeightOfBucket vHeightOfBucket = HeightOfBucket.BelowTarget;

                // For position system types other than single and dual antenna, the compass angle
                // stays as recorded.
                switch (mainMenuForm.gpsInformation.typeOfPositionSystem)
                {
                    case TypeOfPositionSystem.Single_GPS:

                        // Vector3 is a struct, so this is a copy. Zeroing its Y and rotating it
                        // leave the model's start point unchanged.
                        Vector3 vAnt1SwingCenter_ConstantStartPointForPosError = updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS;
                        vAnt1SwingCenter_ConstantStartPointForPosError.Y = 0;

                        // The horizontal antenna offset is tilted by the point's negated pitch and
                        // roll, so its heading offset matches how the machine was leaning.
                        vAnt1SwingCenter_ConstantStartPointForPosError.TransformCoordinate(
                            Matrix.RotationYawPitchRoll(0,
                                                        AnglesToCheck[i].angleStruct.fPitchAngle*(-1),
                                                        AnglesToCheck[i].angleStruct.fRollAngle*(-1)));


                        // The boom heading is the antenna heading minus the offset angle
                        // atan(X/Z). Example: X = 0.3 and Z = 1.0 give atan = 0.2915, so a heading
                        // of 1.0 becomes 0.7085. A Z of 0 makes X/Z infinite and the angle ±π/2.
                        AnglesToCheck[i].angleStruct.fCompassAngle =
                            AnglesToCheck[i].fHeadingOneAntenna -
                            (float) Math.Atan(vAnt1SwingCenter_ConstantStartPointForPosError.X/
                                              vAnt1SwingCenter_ConstantStartPointForPosError.Z);
                        break;

                    // The body vector is rebuilt before SetHeadingBoomIfToAntenna because that
                    // method rotates it in place. Without this, the rotations from earlier points
                    // would pile up.
                    case TypeOfPositionSystem.Double_GPS:
                        SetAntennaBodyes();
                        
                        SetHeadingBoomIfToAntenna(AnglesToCheck, i);

                        AnglesToCheck[i].angleStruct.fCompassAngle = exPosStruct[i].fHeading_Boom;
                        break;
                }

                // The pose has to be set before EquateExcavator, whose result is read from
                // vPartOfBucketTipInUse just after.
                updateExcavator.AS = AnglesToCheck[i].angleStruct;

                updateExcavator.EquateExcavator(ref fExcMachineHeight, ref vHeightOfBucket, false);

                // The tip's axes are added to the recorded antenna position in a different order:
                // result X takes tip Z, Y takes tip X, and Z takes tip Y. Example: antenna (100,
                // 200, 50) with tip (1.0, -2.0, 3.0) gives (103, 201, 48).
                vResultVector[i].X = AnglesToCheck[i].vAntennaPos.X + updateExcavator.vPartOfBucketTipInUse.Z;
                vResultVector[i].Y = AnglesToCheck[i].vAntennaPos.Y + updateExcavator.vPartOfBucketTipInUse.X;
                vResultVector[i].Z = AnglesToCheck[i].vAntennaPos.Z + updateExcavator.vPartOfBucketTipInUse.Y;

                // Error = computed minus reference, by index. Example: a computed (103, 201, 48)
                // against a reference of (103.01, 200.98, 48.00) gives (-0.01, 0.02, 0).
                vErrorArray[i] = dVector3.Subtract(vResultVector[i], ReferenceInfo.dCoordinates[i]);
            }
        }
        #endregion
        #endregion

        #region private void InitializeComponent()
        /// <summary>
        /// Sets DPI autoscaling, scrolling and a 638 by 455 client size; the controls are added
        /// later in AddControlsAndCreateObjects.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            //
            // FirstPointTrenchBottomForm
            //
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;
            ClientSize = new Size(638, 455);
            Name = "FirstPointTrenchBottomForm";
            Text = "FirstPointTrenchBottomForm";
            ResumeLayout(false);
        }
        #endregion

        #region private void OnDispose(bool disposing)
        /// <summary>
        /// Disposes components only when called with disposing true, then hands on to the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
