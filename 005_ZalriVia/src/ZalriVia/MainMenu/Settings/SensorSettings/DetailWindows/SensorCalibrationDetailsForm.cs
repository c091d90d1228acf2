/*
 * Shows a three-page help window for calibrating one sensor type, with an instruction string and
 * an illustration per page; the up and down buttons cycle pages 1→2→3→1 or the reverse. The
 * constructor stores the calling form and sensor type, applies the standard window settings and
 * runs AddControlsAndCreateObjects. That method picks the starting text and picture, creates the
 * buttons, copies the form's bitmap into ConstantBackGroundToDrawOn and draws page one. DrawText
 * is the single redraw path: it restores the copy, draws the current page's text and "n/3"
 * counter, picks the picture for page and sensor type, disposes any replaced picture and
 * refreshes. Back re-enables the calling form and closes this one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.Sensor.SerialPortIO;
using CalriLio;

namespace ZalriVia.MainMenu.Settings.SensorSettings.DetailWindows
{
    internal class SensorCalibrationDetailsForm : ZalriViaForm
    {
        private IContainer components;

        /// <summary>
        /// Current page, set to FirstMessage in AddControlsAndCreateObjects and changed only by the
        /// up and down handlers.
        /// </summary>
        private SensorCalibrationDetailsForm.MessageToDisplay messageToDisplayEnum;

        private PictureBoxButton UpButton;

        private PictureBoxButton DownButton;

        private PictureBoxButton BackButton;

        /// <summary>
        /// Picture currently shown; DrawText replaces it and disposes the old one, and
        /// DisposeAndClose disposes the last one.
        /// </summary>
        private Bitmap MessageBitmap;

        /// <summary>
        /// Page texts: pages two and three use Sensor_CenterPin for every handled type, except that
        /// the two bucket-calibration types use Sensor_TipOfBucket on page three.
        /// </summary>
        private String sFirstMessage;

        private String sSecondMessage;

        private String sThirdMessage;

        private Font TextFont;

        private Brush TextBrush;

        /// <summary>
        /// Copy of the form bitmap taken before any text is drawn; every DrawText starts from it,
        /// so earlier page text does not pile up.
        /// </summary>
        private Bitmap ConstantBackGroundToDrawOn;

        /// <summary>
        /// Chooses the pictures and texts in both AddControlsAndCreateObjects and DrawText.
        /// </summary>
        private enumTypeOfSensor TypeOfSensorEnum;

        /// <summary>
        /// The form that opened this window; Back sets its Enabled to true.
        /// </summary>
        private ZalriViaForm zalriViaFormCalling;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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

        /// <summary>
        /// The base settings are applied before AddControlsAndCreateObjects because that method
        /// clones Bitmap_ZalriViaForm and draws on Graphics_ZalriViaForm.
        /// </summary>
        internal SensorCalibrationDetailsForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaFormCallingIncoming, enumTypeOfSensor TypeOfSensorIncoming)
        {
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.zalriViaFormCalling = zalriViaFormCallingIncoming;
            this.TypeOfSensorEnum = TypeOfSensorIncoming;
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.AddControlsAndCreateObjects();
        }

        private void SetFontsPensAndBrushes()
        {
            // Only the brush is created here, which is why DisposeAndClose disposes TextBrush but
            // not TextFont.
            this.TextFont = FontClass.Font_Regular_30f;
            this.TextBrush = new System.Drawing.SolidBrush(ColorDP.ZalriViaWhite);
        }

        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // Sensor types without a case here leave MessageBitmap and the three strings
                // unassigned.
                switch (TypeOfSensorEnum)
                {
                    case enumTypeOfSensor.BoomSensor:
                        // For a boom sensor, ReadArticBoomBool on the current excavator name picks
                        // the Artic_Boom picture with Sensor_ArticBoomVertical; otherwise the
                        // plain boom picture with Sensor_BoomHorizontal.
                        if (this.mainMenuForm.ex.ReadArticBoomBool(this.mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm))
                        {
                            this.MessageBitmap = PNGImageNamed.Artic_Boom_Cal_540x395();
                            this.sFirstMessage = mainMenuForm.allTextStrings.Sensor_ArticBoomVertical;
                            this.sSecondMessage = mainMenuForm.allTextStrings.Sensor_CenterPin;
                            this.sThirdMessage = mainMenuForm.allTextStrings.Sensor_CenterPin;
                        }
                        else
                        {
                            this.MessageBitmap = PNGImageNamed.BoomCalPrettyClose_540x395();
                            this.sFirstMessage = mainMenuForm.allTextStrings.Sensor_BoomHorizontal;
                            this.sSecondMessage = mainMenuForm.allTextStrings.Sensor_CenterPin;
                            this.sThirdMessage =  mainMenuForm.allTextStrings.Sensor_CenterPin;
                        }
                        break;
                    case enumTypeOfSensor.ArmSensor:
                    // Arm and arm laser sensors share one picture and text set.
                    case enumTypeOfSensor.ArmLaserSensor:
                        this.MessageBitmap = PNGImageNamed.ArmCalPrettyClose_540x395();
                        this.sFirstMessage = mainMenuForm.allTextStrings.Sensor_ArmVertical;
                        this.sSecondMessage = mainMenuForm.allTextStrings.Sensor_CenterPin;
                        this.sThirdMessage = mainMenuForm.allTextStrings.Sensor_CenterPin;
                        break;
                    case enumTypeOfSensor.ArticBoomSensor:
                        this.MessageBitmap = PNGImageNamed.ArticBoomCalPrettyClose_540x395();
                        this.sFirstMessage = mainMenuForm.allTextStrings.Sensor_ArticBoomHorizontal;
                        this.sSecondMessage = mainMenuForm.allTextStrings.Sensor_CenterPin;
                        this.sThirdMessage = mainMenuForm.allTextStrings.Sensor_CenterPin;
                        break;
                    case enumTypeOfSensor.BucketSensor:
                        this.MessageBitmap = PNGImageNamed.BucketCalPrettyClose_540x395();
                        this.sFirstMessage = mainMenuForm.allTextStrings.Sensor_ControlArmHorizontal;
                        this.sSecondMessage = mainMenuForm.allTextStrings.Sensor_CenterPin;
                        this.sThirdMessage = mainMenuForm.allTextStrings.Sensor_CenterPin;
                        break;
                    case enumTypeOfSensor.BucketSensor_BucketCalibration:
                    // Both bucket-calibration types take their first picture from
                    // GetRegularBucketCalibration instead of a fixed PNG.
                    case enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket:
                        this.MessageBitmap =  UsefulBitmapMethods.GetRegularBucketCalibration(mainMenuForm);
                        this.sFirstMessage = mainMenuForm.allTextStrings.Sensor_BucketVertical;
                        this.sSecondMessage = mainMenuForm.allTextStrings.Sensor_CenterPin;
                        this.sThirdMessage = mainMenuForm.allTextStrings.Sensor_TipOfBucket;
                        break;
                }

                // Page one is set before DrawText runs, so the first draw always shows the first
                // message.
                this.messageToDisplayEnum = MessageToDisplay.FirstMessage;
                this.SetFontsPensAndBrushes();
                this.ButtonSettings();
                this.LabelSettings();
                // The copy is taken after window settings, buttons and labels are set and before
                // DrawText, fixing what every later redraw starts from.
                this.ConstantBackGroundToDrawOn = (Bitmap)this.Bitmap_ZalriViaForm.Clone();
                this.DrawText();
            }
            catch (OutOfMemoryException exception)
            {
                // On OutOfMemoryException it shows two message boxes, the second with
                // GC.GetTotalMemory(false) in bytes, forces a collection, waits for finalizers and
                // then runs the whole setup again from the start.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                GC.Collect();
                GC.WaitForPendingFinalizers();
                exception.ToString();
                this.AddControlsAndCreateObjects();
            }
        }

        private void ButtonSettings()
        {
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);

            // Up and Down are brought to the front so they stay above the other controls.
            this.UpButton = this.mainMenuForm.gmc.buttonMet.GetRegularUpButton(this.mainMenuForm, this);
            this.UpButton.Pressed+=new EventHandler(this.UpButton_Pressed);
            this.UpButton.BringToFront();
            
            this.DownButton = this.mainMenuForm.gmc.buttonMet.GetRegularDownButton(this.mainMenuForm, this);
            this.DownButton.Pressed+=new EventHandler(this.DownButton_Pressed);
            this.DownButton.BringToFront();
        }

        internal override void DisposeAndClose()
        {
            // Every field is checked for null first, since setup may have stopped before all of
            // them were assigned.
            if (this.UpButton != null) { this.UpButton.Dispose(); }
            if (this.DownButton != null) { this.DownButton.Dispose(); }
            if (this.PictureBox_ZalriViaForm != null) { this.PictureBox_ZalriViaForm.Dispose(); }
            if (this.BackButton != null) { this.BackButton.Dispose(); }

            if(MessageBitmap!=null){MessageBitmap.Dispose();}
            if(TextBrush!=null){TextBrush.Dispose();}
            if(ConstantBackGroundToDrawOn!=null){ConstantBackGroundToDrawOn.Dispose();}

            // Button handlers are detached before the form itself goes through CloseAndDispose.
            if (this.BackButton != null) { this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed); }
            if (this.UpButton != null) { this.UpButton.Pressed -= new EventHandler(this.UpButton_Pressed); }
            if (this.DownButton != null) { this.DownButton.Pressed -= new EventHandler(this.DownButton_Pressed); }
            if (this.UpButton != null) { this.UpButton.Dispose(); }
            if (this.DownButton != null) { this.DownButton.Dispose(); }
            if (this.PictureBox_ZalriViaForm != null) { this.PictureBox_ZalriViaForm.Dispose(); }
            if (this.BackButton != null) { this.BackButton.Dispose(); }

            if(MessageBitmap!=null){MessageBitmap.Dispose();}
            if(TextBrush!=null){TextBrush.Dispose();}
            if(ConstantBackGroundToDrawOn!=null){ConstantBackGroundToDrawOn.Dispose();}

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // This window is disabled first, then the caller is re-enabled, then this window is
            // disposed and closed.
            Enabled = false;
            zalriViaFormCalling.Enabled = true;
            this.DisposeAndClose();
        }

        private void UpButton_Pressed(object sender, EventArgs e)
        {
            // Up steps back one page and wraps: page 1 goes to 3, 3 to 2, 2 to 1.
            switch (this.messageToDisplayEnum)
            {
                case MessageToDisplay.FirstMessage:
                    this.messageToDisplayEnum = MessageToDisplay.ThirdMessage;
                    break;
                case MessageToDisplay.SecondMessage:
                    this.messageToDisplayEnum = MessageToDisplay.FirstMessage;
                    break;
                case MessageToDisplay.ThirdMessage:
                    this.messageToDisplayEnum = MessageToDisplay.SecondMessage;
                    break;
            }
            this.DrawText();
        }

        private void DownButton_Pressed(object sender, EventArgs e)
        {
            // Down steps forward one page and wraps: page 1 goes to 2, 2 to 3, 3 to 1.
            switch (this.messageToDisplayEnum)
            {
                case MessageToDisplay.FirstMessage:
                    this.messageToDisplayEnum = MessageToDisplay.SecondMessage;
                    break;
                case MessageToDisplay.SecondMessage:
                    this.messageToDisplayEnum = MessageToDisplay.ThirdMessage;
                    break;
                case MessageToDisplay.ThirdMessage:
                    this.messageToDisplayEnum = MessageToDisplay.FirstMessage;
                    break;
            }
            this.DrawText();
        }

        private void LabelSettings()
        {           
        }

        private void DrawText()
        {
            // Clearing to green and drawing the stored copy on top wipes the previous page before
            // anything new is drawn.
            this.Graphics_ZalriViaForm.Clear(System.Drawing.Color.Green);
            this.Graphics_ZalriViaForm.DrawImage(this.ConstantBackGroundToDrawOn, 0, 0);
      
            switch (this.messageToDisplayEnum)
            {
                case MessageToDisplay.FirstMessage:
                    {
                        // The page text is drawn at the TellWhatToDoLabelDistanceFromSide offset
                        // and y 40; the counter's font and position go through AdjustToScreenSize.
                        this.Graphics_ZalriViaForm.DrawString(this.sFirstMessage, this.TextFont, this.TextBrush, this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40f);
                        this.Graphics_ZalriViaForm.DrawString("1/3", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                                            SizeAndLocationClass.AdjustToScreenSize(580f, true), SizeAndLocationClass.AdjustToScreenSize(30f, false));
                        break;
                    }

                case MessageToDisplay.SecondMessage:
                    {
                        this.Graphics_ZalriViaForm.DrawString(this.sSecondMessage, this.TextFont, this.TextBrush, this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40f);
                        this.Graphics_ZalriViaForm.DrawString("2/3", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                                            SizeAndLocationClass.AdjustToScreenSize(580f, true), SizeAndLocationClass.AdjustToScreenSize(30f, false));
                        break; ;
                    }
                case MessageToDisplay.ThirdMessage:
                    {
                        this.Graphics_ZalriViaForm.DrawString(this.sThirdMessage, this.TextFont, this.TextBrush, this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40f);
                        this.Graphics_ZalriViaForm.DrawString("3/3", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                                            SizeAndLocationClass.AdjustToScreenSize(580f, true), SizeAndLocationClass.AdjustToScreenSize(30f, false));
                        break;
                    }
            }

            // The old reference is kept so that, once the switch below has chosen a new picture,
            // the replaced one can be disposed.
            Bitmap previousMessageBitmap = MessageBitmap;

            switch (TypeOfSensorEnum)
            {
                case enumTypeOfSensor.BoomSensor:
                    // For boom sensors ReadArticBoomBool is read again on every redraw, and the
                    // three strings are reassigned here as well; other types keep the strings set
                    // in AddControlsAndCreateObjects.
                    if (this.mainMenuForm.ex.ReadArticBoomBool(this.mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm))
                    {
                        switch (messageToDisplayEnum)
                        {
                            case MessageToDisplay.FirstMessage:
                                MessageBitmap = PNGImageNamed.Artic_Boom_Cal_540x395();
                                break;
                            case MessageToDisplay.SecondMessage:
                                MessageBitmap = PNGImageNamed.BoomCenterBoomCal_540x395();
                                break;
                            case MessageToDisplay.ThirdMessage:
                                MessageBitmap = PNGImageNamed.BoomCenterBoomCal_540x395();
                                break;
                        }

                        this.sFirstMessage = mainMenuForm.allTextStrings.Sensor_ArticBoomVertical;
                        this.sSecondMessage = mainMenuForm.allTextStrings.Sensor_CenterPin;
                        this.sThirdMessage = mainMenuForm.allTextStrings.Sensor_CenterPin;
                    }
                    else
                    {
                        switch (messageToDisplayEnum)
                        {
                            case MessageToDisplay.FirstMessage:
                                // On page one a wheel loader or either doser mode gets
                                // BoomCalib_WheelLoader; any other mode gets BoomCalPrettyClose.
                                if (UsefulBoolMethods.IsWheelLoader(mainMenuForm.gpsOrRegularModeEnum) || UsefulBoolMethods.IsDoserWithAntennaOnRoof(this.mainMenuForm.gpsOrRegularModeEnum)||
                                    UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(this.mainMenuForm.gpsOrRegularModeEnum))
                                {
                                        MessageBitmap = PNGImageNamed.BoomCalib_WheelLoader();
                                }
                                else
                                {
                                MessageBitmap = PNGImageNamed.BoomCalPrettyClose_540x395();
                                break;
                                }
                                break;
                            case MessageToDisplay.SecondMessage:
                                // Pages two and three show the same BoomCenterBoomCal picture;
                                // only the text differs.
                                MessageBitmap = PNGImageNamed.BoomCenterBoomCal_540x395();
                                break;
                            case MessageToDisplay.ThirdMessage:
                                MessageBitmap = PNGImageNamed.BoomCenterBoomCal_540x395();
                                break;
                        }

                        this.sFirstMessage = mainMenuForm.allTextStrings.Sensor_BoomHorizontal;
                        this.sSecondMessage = mainMenuForm.allTextStrings.Sensor_CenterPin;
                        this.sThirdMessage =  mainMenuForm.allTextStrings.Sensor_CenterPin;
                    }
                    break;
                // Arm types show ArmCalPrettyClose on page one and ArmCenterArmCal on pages two
                // and three.
                case enumTypeOfSensor.ArmSensor:
                case enumTypeOfSensor.ArmLaserSensor:
                    switch (messageToDisplayEnum)
                    {
                        case MessageToDisplay.FirstMessage:
                            MessageBitmap = PNGImageNamed.ArmCalPrettyClose_540x395();
                            break;
                        case MessageToDisplay.SecondMessage:
                            MessageBitmap = PNGImageNamed.ArmCenterArmCal_540x395();
                            break;
                        case MessageToDisplay.ThirdMessage:
                            MessageBitmap = PNGImageNamed.ArmCenterArmCal_540x395();
                            break;
                    }
                    break;
                case enumTypeOfSensor.ArticBoomSensor:
                    switch (messageToDisplayEnum)
                    {
                        case MessageToDisplay.FirstMessage:
                            MessageBitmap = PNGImageNamed.ArticBoomCalPrettyClose_540x395();
                            break;
                        case MessageToDisplay.SecondMessage:
                            MessageBitmap = PNGImageNamed.BoomCenterBoomCal_540x395();
                            break;
                        case MessageToDisplay.ThirdMessage:
                            MessageBitmap = PNGImageNamed.BoomCenterBoomCal_540x395();
                            break;
                    }
                    break;
                case enumTypeOfSensor.BucketSensor:
                    // The bucket sensor keeps its own page-one picture but uses the boom center
                    // picture on pages two and three.
                    switch (messageToDisplayEnum)
                    {
                        case MessageToDisplay.FirstMessage:
                            MessageBitmap = PNGImageNamed.BucketCalPrettyClose_540x395();
                            break;
                        case MessageToDisplay.SecondMessage:
                            MessageBitmap = PNGImageNamed.BoomCenterBoomCal_540x395();
                            break;
                        case MessageToDisplay.ThirdMessage:
                            MessageBitmap = PNGImageNamed.BoomCenterBoomCal_540x395();
                            break;
                    }
                    break;
                case enumTypeOfSensor.BucketSensor_BucketCalibration:
                case enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket:
                    // Bucket-calibration types use three different pictures: the regular bucket
                    // picture, then ArmCenterArmCal, then BucketTipBucketCal.
                    switch (messageToDisplayEnum)
                    {
                        case MessageToDisplay.FirstMessage:
                            MessageBitmap = UsefulBitmapMethods.GetRegularBucketCalibration(mainMenuForm);
                            break;
                        case MessageToDisplay.SecondMessage:
                            MessageBitmap = PNGImageNamed.ArmCenterArmCal_540x395();
                            break;
                        case MessageToDisplay.ThirdMessage:
                            MessageBitmap = PNGImageNamed.BucketTipBucketCal_540x395();
                            break;
                    }
                    break;
            }

            // The old picture is disposed only when it exists and is a different object from the
            // new one; if the same reference is chosen again it is kept.
            if (previousMessageBitmap != null && previousMessageBitmap != MessageBitmap)
            {
                previousMessageBitmap.Dispose();
            }

            // The picture is drawn after the text, then Refresh shows the finished page.
            this.mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(this.MessageBitmap, this.Graphics_ZalriViaForm);
            this.PictureBox_ZalriViaForm.Refresh(); 
        }

        /// <summary>
        /// The three pages, in the order that Down steps through them.
        /// </summary>
        private enum MessageToDisplay
        {
            FirstMessage,
            SecondMessage,
            ThirdMessage
        }
    }
}
