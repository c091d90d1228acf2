/*
 * Shows a three-step calibration guide for one sensor type. Each step pairs a localized
 * instruction string with a picture, and the Up and Down buttons cycle through the steps. The
 * constructor stores the main menu, the calling form and the sensor type.
 * AddControlsAndCreateObjects then picks the first picture and the three strings for that type,
 * creates the buttons, snapshots the form background and draws step one. Each step change reruns
 * DrawText, which repaints from the snapshot, writes the step's text and an "n/3" counter, swaps
 * in the step's picture and refreshes the picture box. Back re-enables the calling form and tears
 * this window down through DisposeAndClose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TorlaLin.Forms.MainMenu;
using TorlaLin.Sensor;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia.Presentation.Components;
using ZalriVia.Common.Logging;

using TorlaLin.DrawingClasses.GraphicClasses;
using ZalriVia;

namespace TorlaLin.Forms.Sensor.DetailWindows
{
    public class SensorCalibrationDetailsForm : ZalriViaForm
    {
        /// <summary>
        /// Set at construction and read by both AddControlsAndCreateObjects and DrawText to pick
        /// pictures and strings; nothing changes it afterwards.
        /// </summary>
        enumTypeOfSensor TypeOfSensorEnum;
        /// <summary>
        /// The form that opened this window; Back re-enables it before this one closes.
        /// </summary>
        ZalriViaForm zalriViaFormCalling;

        /// <summary>
        /// The three steps of the guide. Down cycles them First, Second, Third and back to First,
        /// and Up cycles them in reverse.
        /// </summary>
        private enum MessageToDisplay
        {
            FirstMessage,
            SecondMessage,
            ThirdMessage
        }
        /// <summary>
        /// The current step. Setup resets it to FirstMessage, and it is the only state the Up and
        /// Down handlers change.
        /// </summary>
        MessageToDisplay messageToDisplayEnum;

        PictureBoxButton UpButton;
        PictureBoxButton DownButton;
        PictureBoxButton BackButton;

        /// <summary>
        /// The picture for the current step. DrawText replaces it per step and disposes the one it
        /// replaces, so it holds the picture last drawn.
        /// </summary>
        Bitmap MessageBitmap;

        /// <summary>
        /// Instruction texts for steps one to three, taken from mainMenuForm.allTextStrings; for
        /// most sensor types the second and third are the same center-pin text.
        /// </summary>
        string sFirstMessage;
        string sSecondMessage;
        string sThirdMessage;

        /// <summary>
        /// Set in SetFontsPensAndBrushes and used for the instruction line; DisposeAndClose
        /// disposes TextBrush but not the font.
        /// </summary>
        Font TextFont;
        Brush TextBrush;

        /// <summary>
        /// Copy of the form's background bitmap, taken before any step text is drawn; DrawText
        /// paints it first on every redraw so the previous step's text is covered.
        /// </summary>
        Bitmap ConstantBackGroundToDrawOn;

        /// <summary>
        /// Designer container; InitializeComponent does not create it, so it stays null and Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        ////////////////////////////////////////////////////////////
        //CONSTRUCTOR
        public SensorCalibrationDetailsForm(MainMenuForm mainMenuFormIncoming,
                                             ZalriViaForm zalriViaFormCallingIncoming,
                                            enumTypeOfSensor TypeOfSensorIncoming)
        {
            // Runs first so the designer size and DPI scaling are in place before the standard
            // window settings are applied.
            InitializeComponent();

            //object creation===================
            mainMenuForm = mainMenuFormIncoming;
            // mainMenuForm, set just above, and these fields must be assigned before the calls
            // below, because both window setup and AddControlsAndCreateObjects read them.
            zalriViaFormCalling = zalriViaFormCallingIncoming;
            TypeOfSensorEnum = TypeOfSensorIncoming;
            //==================================

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // Builds everything and draws step one, so the window is complete when the constructor
            // returns.
            AddControlsAndCreateObjects(); //this is where all controls are actually initially created

        }//END OF CONSTRUCTOR

        /// <summary>
        /// The brush is a new object on each call, owned by this form and disposed in
        /// DisposeAndClose; the font is taken from FontClass as is, without screen scaling.
        /// </summary>
        private void SetFontsPensAndBrushes()
        {
            TextFont = FontClass.Font_Regular_30f;

            TextBrush = new SolidBrush(ColorDP.ZalriViaWhite);

        }//END of SetFontsPensAndBrushes

        /// <summary>
        /// Picks the step-one picture and the three texts by sensor type, then builds the buttons,
        /// snapshots the background and draws the first step; DrawText must run last because it
        /// needs the font, brush and snapshot set here.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // A sensor type not listed here leaves MessageBitmap and the three strings unset.
                switch (TypeOfSensorEnum)
                {
                    case enumTypeOfSensor.BoomSensor:

                        // For the boom sensor, ReadArticBoomBool on the current excavator name
                        // decides between the articulated-boom picture with vertical wording and
                        // the regular boom picture with horizontal wording.
                        if (mainMenuForm.ex.ReadArticBoomBool(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm))
                        {
                            MessageBitmap = ImageFileRetriever.Artic_Boom_Cal_540x395();
                            sFirstMessage = mainMenuForm.allTextStrings.Sensor_ArticBoomVertical;
                            sSecondMessage = mainMenuForm.allTextStrings.Sensor_CenterPin;
                            sThirdMessage = mainMenuForm.allTextStrings.Sensor_CenterPin;
                        }
                        else
                        {
                            MessageBitmap = ImageFileRetriever.BoomCalPrettyClose_540x395();
                            sFirstMessage = mainMenuForm.allTextStrings.Sensor_BoomHorizontal;
                            sSecondMessage = mainMenuForm.allTextStrings.Sensor_CenterPin;
                            sThirdMessage = mainMenuForm.allTextStrings.Sensor_CenterPin;
                        }


                        break;

                    // Both arm sensor kinds share one picture and one set of texts.
                    case enumTypeOfSensor.ArmLaserSensor:
                    case enumTypeOfSensor.ArmSensor:
                        MessageBitmap = ImageFileRetriever.ArmCalPrettyClose_540x395();
                        sFirstMessage = mainMenuForm.allTextStrings.Sensor_ArmVertical;
                        sSecondMessage = mainMenuForm.allTextStrings.Sensor_CenterPin;
                        sThirdMessage = mainMenuForm.allTextStrings.Sensor_CenterPin;
                        break;

                    case enumTypeOfSensor.ArticBoomSensor:
                        MessageBitmap = ImageFileRetriever.ArticBoomCalPrettyClose_540x395();
                        sFirstMessage = mainMenuForm.allTextStrings.Sensor_ArticBoomHorizontal;
                        sSecondMessage = mainMenuForm.allTextStrings.Sensor_CenterPin;
                        sThirdMessage = mainMenuForm.allTextStrings.Sensor_CenterPin;
                        break;

                    case enumTypeOfSensor.BucketSensor:
                        MessageBitmap = ImageFileRetriever.BucketCalPrettyClose_540x395();
                        sFirstMessage = mainMenuForm.allTextStrings.Sensor_ControlArmHorizontal;
                        sSecondMessage = mainMenuForm.allTextStrings.Sensor_CenterPin;
                        sThirdMessage = mainMenuForm.allTextStrings.Sensor_CenterPin;
                        break;


                    // Both bucket-calibration cases take their first picture from
                    // GetRegularBucketCalibration, and they are the only cases whose third step
                    // uses the bucket-tip text.
                    case enumTypeOfSensor.BucketSensor_BucketCalibration:
                    case enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket:
                        MessageBitmap = ZalriVia.UsefulBitmapMethods.GetRegularBucketCalibration(mainMenuForm);
                        sFirstMessage = mainMenuForm.allTextStrings.Sensor_BucketVertical;
                        sSecondMessage = mainMenuForm.allTextStrings.Sensor_CenterPin;
                        sThirdMessage = mainMenuForm.allTextStrings.Sensor_TipOfBucket;
                        break;

                }//end switch for sensor direction detail



                // Always starts on step one, including when the catch block below reruns this
                // method.
                messageToDisplayEnum = MessageToDisplay.FirstMessage;



                SetFontsPensAndBrushes();

                // Creates Back, Up and Down and hooks their Pressed events to this form's
                // handlers.
                ButtonSettings(); //Most detail windows only _need_ the back button but I have yet to make a BackButton ONLY method --__--

                LabelSettings(); //Empty here, might not be neccesary to even have a method for it here

                // Taken after the buttons and before DrawText, so the snapshot holds the
                // background without any step text; taking it after DrawText would bake step one's
                // text into every later redraw.
                ConstantBackGroundToDrawOn = (Bitmap)Bitmap_ZalriViaForm.Clone();


                // Draws step one with the font, brush and snapshot prepared above.
                DrawText(); //BECAREFUL TO KEEP THIS AT THE END

            }
            catch (OutOfMemoryException)
            {
                // On OutOfMemoryException the user sees two message boxes. The second reports the
                // managed heap size without forcing a collection first.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                // Forces a full collection and waits for finalizers so that bitmaps and brushes no
                // longer referenced can free their memory before the retry.
                GC.Collect();
                GC.WaitForPendingFinalizers();

                // Reruns the whole setup from the start. If it fails again, that call's own catch
                // block retries again, so this repeats until one pass completes.
                AddControlsAndCreateObjects();
            }
        }//END of AddControlsAndCreateObjects

        /// <summary>
        /// Each button comes from the shared button helper for this form; Up and Down are brought
        /// to the front so they sit above the other controls.
        /// </summary>
        private void ButtonSettings()
        {
            //----------
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            //----------
            UpButton = mainMenuForm.gmc.buttonMet.GetRegularUpButton(mainMenuForm, this);
            UpButton.Pressed += new EventHandler(UpButton_Pressed);
            UpButton.BringToFront();

            //----------
            DownButton = mainMenuForm.gmc.buttonMet.GetRegularDownButton(mainMenuForm, this);
            DownButton.Pressed += new EventHandler(DownButton_Pressed);
            DownButton.BringToFront();

        }//END of ButtonSettings

        //This function is basically ZalriViaForm.Dispose() but it's used to ward off OutOfMemoryExceptions in the case of very frequent form loading and unloading
        public override void DisposeAndClose()
        {
            //inside
            if (UpButton != null)
            {
                // DisposeAndClose releases the buttons and the form's picture box, then the
                // bitmaps and brush this form created, then detaches the button handlers. Every
                // step has its own null check, so it can also run on a partly built form.
                UpButton.Dispose();
            }

            if (DownButton != null)
            {
                DownButton.Dispose();
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            //outside
            if (MessageBitmap != null)
            {
                MessageBitmap.Dispose();
            }

            if (TextBrush != null)
            {
                TextBrush.Dispose();
            }

            if (ConstantBackGroundToDrawOn != null)
            {
                ConstantBackGroundToDrawOn.Dispose();
            }



            //inside
            if (BackButton != null)
            {
                // Removing a freshly created EventHandler works because delegates compare equal by
                // target and method.
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (UpButton != null)
            {
                UpButton.Pressed -= new EventHandler(UpButton_Pressed);
            }

            if (DownButton != null)
            {
                DownButton.Pressed -= new EventHandler(DownButton_Pressed);
            }

            //------------
            //RESTUNT THINGS INSIDE 
            //------------

            if (UpButton != null)
            {
                UpButton.Dispose();
            }

            if (DownButton != null)
            {
                DownButton.Dispose();
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            //outside
            if (MessageBitmap != null)
            {
                MessageBitmap.Dispose();
            }

            if (TextBrush != null)
            {
                TextBrush.Dispose();
            }

            if (ConstantBackGroundToDrawOn != null)
            {
                ConstantBackGroundToDrawOn.Dispose();
            }

            // The form itself is closed and disposed last, after its own resources.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }//END of DisposeAndClose


        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disables this window first so no further presses reach it, hands input back to the
            // form passed in at construction, then tears down.
            this.Enabled = false;

            zalriViaFormCalling.Enabled = true;

            DisposeAndClose();
        }



        //--------------------------------
        private void UpButton_Pressed(object sender, EventArgs e)
        {
            // Up moves one step back with wrap-around: Third to Second, Second to First, First to
            // Third.
            switch (messageToDisplayEnum)
            {
                case MessageToDisplay.FirstMessage:
                    messageToDisplayEnum = MessageToDisplay.ThirdMessage;
                    break;
                case MessageToDisplay.SecondMessage:
                    messageToDisplayEnum = MessageToDisplay.FirstMessage;
                    break;
                case MessageToDisplay.ThirdMessage:
                    messageToDisplayEnum = MessageToDisplay.SecondMessage;
                    break;
            }//end of switch for Sensor Direction details

            DrawText();
        }//END of UpButton_Pressed
        private void DownButton_Pressed(object sender, EventArgs e)
        {

            // Down moves one step forward with wrap-around: First to Second, Second to Third,
            // Third to First.
            switch (messageToDisplayEnum)
            {
                case MessageToDisplay.FirstMessage:
                    messageToDisplayEnum = MessageToDisplay.SecondMessage;
                    break;
                case MessageToDisplay.SecondMessage:
                    messageToDisplayEnum = MessageToDisplay.ThirdMessage;
                    break;
                case MessageToDisplay.ThirdMessage:
                    messageToDisplayEnum = MessageToDisplay.FirstMessage;
                    break;
            }//end of switch for Sensor Direction details

            DrawText();
        }//END of DownButton_Pressed
        //--------------------------------

        private void LabelSettings()
        {

        }//END of LableSettings


        /// <summary>
        /// Redraws the whole window for the current step. It clears the surface, paints the
        /// background snapshot, then the instruction text and counter, then the step picture chosen
        /// by sensor type.
        /// </summary>
        private void DrawText()
        {
            // Clearing and then painting the snapshot ensures nothing from the previous step
            // remains.
            Graphics_ZalriViaForm.Clear(Color.Green);

            Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);

            switch (messageToDisplayEnum)
            {
                case MessageToDisplay.FirstMessage:
                    // The instruction sits at the shared side margin at a fixed y of 40. The
                    // counter beside it uses a screen-scaled 16pt font and a screen-adjusted
                    // position.
                    Graphics_ZalriViaForm.DrawString(sFirstMessage, 
                                                                    TextFont, 
                                                                    TextBrush, 
                                                                    mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                                    40
                                                                    );
                    // Step counter, for example "1/3" on the first step.
                    Graphics_ZalriViaForm.DrawString("1/3", 
                                                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                    new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                    SizeAndLocationClass.AdjustToScreenSize(580, true),
                                                                    SizeAndLocationClass.AdjustToScreenSize(30, false)
                                                                    );

                    break;
                case MessageToDisplay.SecondMessage:
                    Graphics_ZalriViaForm.DrawString(sSecondMessage,
                                                                    TextFont, 
                                                                    TextBrush, 
                                                                    mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                                    40
                                                                    );
                    Graphics_ZalriViaForm.DrawString("2/3",
                                                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                    new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                    SizeAndLocationClass.AdjustToScreenSize(580, true),
                                                                    SizeAndLocationClass.AdjustToScreenSize(30, false)
                                                                    );
                    break;
                case MessageToDisplay.ThirdMessage:
                    Graphics_ZalriViaForm.DrawString(sThirdMessage,
                                                                    TextFont, 
                                                                    TextBrush, 
                                                                    mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                                    40
                                                                    );
                    Graphics_ZalriViaForm.DrawString("3/3", 
                                                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                    new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                    SizeAndLocationClass.AdjustToScreenSize(580, true),
                                                                    SizeAndLocationClass.AdjustToScreenSize(30, false)
                                                                    );
                    break;
            }//end of switch for Sensor Direction details

            // Kept so the old picture can be released once the new one is chosen.
            Bitmap previousMessageBitmap = MessageBitmap;

            switch (TypeOfSensorEnum)
            {
                case enumTypeOfSensor.BoomSensor:

                    // Same check as in setup. For the articulated boom, step one shows the
                    // articulated picture and steps two and three show the center-boom picture.
                    if (mainMenuForm.ex.ReadArticBoomBool(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm))
                    {
                        switch (messageToDisplayEnum)
                        {
                            case MessageToDisplay.FirstMessage:
                                MessageBitmap = ImageFileRetriever.Artic_Boom_Cal_540x395();
                                break;
                            case MessageToDisplay.SecondMessage:
                                MessageBitmap = ImageFileRetriever.BoomCenterBoomCal_540x395();
                                break;
                            case MessageToDisplay.ThirdMessage:
                                MessageBitmap = ImageFileRetriever.BoomCenterBoomCal_540x395();
                                break;
                        }//end of switch for Sensor Direction details

                        // The strings are reassigned with the same values as in setup. Because the
                        // text above is already drawn, they only affect the next draw.
                        sFirstMessage = mainMenuForm.allTextStrings.Sensor_ArticBoomVertical;
                        sSecondMessage = mainMenuForm.allTextStrings.Sensor_CenterPin;
                        sThirdMessage = mainMenuForm.allTextStrings.Sensor_CenterPin;
                    }
                    else
                    {
                        switch (messageToDisplayEnum)
                        {
                            case MessageToDisplay.FirstMessage:
                                // For wheel loaders and the two roof-antenna doser modes, the
                                // first boom step shows the wheel-loader picture. This choice is
                                // made only here, so the picture chosen in setup is replaced on
                                // the first draw.
                                if ((ZalriVia.UsefulBoolMethods.IsWheelLoader(mainMenuForm.SelectedMode))
                                    || (ZalriVia.UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode))
                                    || (ZalriVia.UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.SelectedMode)))
                                {
                                    MessageBitmap = ImageFileRetriever.BoomCalib_WheelLoader();
                                }
                                else
                                {
                                    MessageBitmap = ImageFileRetriever.BoomCalPrettyClose_540x395();
                                }
                                break;
                            case MessageToDisplay.SecondMessage:
                                MessageBitmap = ImageFileRetriever.BoomCenterBoomCal_540x395();
                                break;
                            case MessageToDisplay.ThirdMessage:
                                MessageBitmap = ImageFileRetriever.BoomCenterBoomCal_540x395();
                                break;
                        }//end of switch for Sensor Direction details

                        sFirstMessage = mainMenuForm.allTextStrings.Sensor_BoomHorizontal;
                        sSecondMessage = mainMenuForm.allTextStrings.Sensor_CenterPin;
                        sThirdMessage = mainMenuForm.allTextStrings.Sensor_CenterPin;
                    }


                    break;

                // For arm sensors, step one shows the regular arm picture and steps two and three
                // show the center-arm picture.
                case enumTypeOfSensor.ArmLaserSensor:
                case enumTypeOfSensor.ArmSensor:
                    switch (messageToDisplayEnum)
                    {
                        case MessageToDisplay.FirstMessage:
                            MessageBitmap = ImageFileRetriever.ArmCalPrettyClose_540x395();
                            break;
                        case MessageToDisplay.SecondMessage:
                            MessageBitmap = ImageFileRetriever.ArmCenterArmCal_540x395();
                            break;
                        case MessageToDisplay.ThirdMessage:
                            MessageBitmap = ImageFileRetriever.ArmCenterArmCal_540x395();
                            break;
                    }//end of switch for Sensor Direction details
                    break;

                case enumTypeOfSensor.ArticBoomSensor:
                    switch (messageToDisplayEnum)
                    {
                        case MessageToDisplay.FirstMessage:
                            MessageBitmap = ImageFileRetriever.ArticBoomCalPrettyClose_540x395();
                            break;
                        case MessageToDisplay.SecondMessage:
                            MessageBitmap = ImageFileRetriever.BoomCenterBoomCal_540x395();
                            break;
                        case MessageToDisplay.ThirdMessage:
                            MessageBitmap = ImageFileRetriever.BoomCenterBoomCal_540x395();
                            break;
                    }//end of switch for Sensor Direction details
                    break;

                // The plain bucket sensor reuses the center-boom picture for steps two and three.
                case enumTypeOfSensor.BucketSensor:
                    switch (messageToDisplayEnum)
                    {
                        case MessageToDisplay.FirstMessage:
                            MessageBitmap = ImageFileRetriever.BucketCalPrettyClose_540x395();
                            break;
                        case MessageToDisplay.SecondMessage:
                            MessageBitmap = ImageFileRetriever.BoomCenterBoomCal_540x395();
                            break;
                        case MessageToDisplay.ThirdMessage:
                            MessageBitmap = ImageFileRetriever.BoomCenterBoomCal_540x395();
                            break;
                    }//end of switch for Sensor Direction details
                    break;

                // The bucket-calibration cases show a different picture for each step: the regular
                // bucket calibration, the center-arm picture and the bucket-tip picture.
                case enumTypeOfSensor.BucketSensor_BucketCalibration:
                case enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket:
                    switch (messageToDisplayEnum)
                    {
                        case MessageToDisplay.FirstMessage:
                            MessageBitmap = ZalriVia.UsefulBitmapMethods.GetRegularBucketCalibration(mainMenuForm);
                            break;
                        case MessageToDisplay.SecondMessage:
                            MessageBitmap = ImageFileRetriever.ArmCenterArmCal_540x395();
                            break;
                        case MessageToDisplay.ThirdMessage:
                            MessageBitmap = ImageFileRetriever.BucketTipBucketCal_540x395();
                            break;
                    }//end of switch for Sensor Direction details
                    break;

            }//end switch for sensor direction detail


            // Compared by reference: the old picture is disposed only when a different object was
            // returned, so the picture about to be drawn is never disposed.
            if (previousMessageBitmap != null && previousMessageBitmap != MessageBitmap)
            {
                previousMessageBitmap.Dispose();
            }

            // The picture is drawn after the text, at the place DrawDetailWindowPicture chooses.
            mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap, Graphics_ZalriViaForm);

            //refresh
            PictureBox_ZalriViaForm.Refresh();
        }//END of DrawText

        /// Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always passes disposal on to the base form so its resources are released too.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the designer client size and 96 DPI scaling with auto-scroll; the constructor calls
        /// this before anything else.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SensorCalibrationDetailsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "SensorCalibrationDetailsForm";
            this.Text = "SensorCalibrationDetailsForm";
            this.ResumeLayout(false);

        }
    }//END OF CLASS
}//END OF NAMESPACE
