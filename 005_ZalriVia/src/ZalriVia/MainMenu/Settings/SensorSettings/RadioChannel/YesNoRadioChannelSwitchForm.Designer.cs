using ZalriVia.GraphicClasses;
using ZalriVia.Sensor.SerialPortIO;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.Settings.SensorSettings.RadioChannel
{
    internal class YesNoRadioChannelSwitchForm : ZalriViaForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        static bool bDEBUG;
        private enum enumClassCreatedBy { Constructor1_Default, Constructor2_PromptingUser };

        private System.Drawing.Imaging.ImageAttributes ColorToBeInvisible;
        private Bitmap StraightHourGlassBitmap;
        private Bitmap TiltedHourGlassBitmap;
        private bool bHourGlassStraight = true;
        private bool bDrawing = false;
        private enumClassCreatedBy ClassCreatedBy;

        private enum enumCurrentlyDisplayingPB { IllustrationPB1, IllustrationPB2, EXIT };


        private PictureBoxButton YesButton;
        private PictureBoxButton NoButton;
        private PictureBoxButton RetryButton;
        private PictureBoxButton BackButton;

        private enumRadioChannelNumber selectedRadioChannel = enumRadioChannelNumber.NONE_EXIT;
        private Timer windowsFormsTimer;

        private bool bRadioChannelSwitchOnGoing = false;
        private bool bChangeRFChannelComplete = false;

        private bool bChangeRFChannelSuccessful = false;

        private enum enumRFchangeStatus { RF_Change_Successful, RF_Change_Failed, UNKNOWN_EXIT_LOOP };

        private string sRFchangeStatusSensor1 = "";
        private string sRFchangeStatusSensor2 = "";
        private string sRFchangeStatusSensor3 = "";
        private string sRFchangeStatusSensor4 = "";
        private string sRFchangeStatusSensor5 = "";
        private string sRFchangeStatusSensor6 = "";

        private enumRFchangeStatus RFchangeStatusSensor1 = enumRFchangeStatus.UNKNOWN_EXIT_LOOP;
        private enumRFchangeStatus RFchangeStatusSensor2 = enumRFchangeStatus.UNKNOWN_EXIT_LOOP;
        private enumRFchangeStatus RFchangeStatusSensor3 = enumRFchangeStatus.UNKNOWN_EXIT_LOOP;
        private enumRFchangeStatus RFchangeStatusSensor4 = enumRFchangeStatus.UNKNOWN_EXIT_LOOP;
        private enumRFchangeStatus RFchangeStatusSensor5 = enumRFchangeStatus.UNKNOWN_EXIT_LOOP;
        private enumRFchangeStatus RFchangeStatusSensor6 = enumRFchangeStatus.UNKNOWN_EXIT_LOOP;

        private bool bRF_Change_Failed = false;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            // YesNoRadioChannelSwitchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "YesNoRadioChannelSwitchForm";
            this.Text = "YesNoRadioChannelSwitchForm";
            this.ResumeLayout(false);

        }

        #endregion



        internal YesNoRadioChannelSwitchForm(MainMenuForm mainMenuFormIncoming, enumRadioChannelNumber selectedRadioChannelIncoming)
        {
            InitializeComponent();

            //   allowing DrawScreenMethod() during construction
            mainMenuForm = mainMenuFormIncoming;

            this.selectedRadioChannel = selectedRadioChannelIncoming;

            this.ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;
            AddControlsAndCreateObjects();

        }

        internal YesNoRadioChannelSwitchForm(MainMenuForm mainMenuFormIncoming, enumRadioChannelNumber selectedRadioChannelIncoming, bool bDummyBool)
        {
            InitializeComponent();

            //   allowing DrawScreenMethod() during construction
            mainMenuForm = mainMenuFormIncoming;

            this.selectedRadioChannel = selectedRadioChannelIncoming;

            this.ClassCreatedBy = enumClassCreatedBy.Constructor2_PromptingUser;
            AddControlsAndCreateObjects();
        }


        public override void AddControlsAndCreateObjects()
        {

            try
            {

                #region Added long time ago
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                #endregion

                ButtonSettings();


                //
                StraightHourGlassBitmap = CalriLio.PNGImageNamed.hourglass_Green_128x128();
                TiltedHourGlassBitmap = CalriLio.PNGImageNamed.hourglass_Green_Rotated90degCW_128x128();


                //"Color.FromArgb(62, 113, 8)" is the colour made invisible when the hourglass images are drawn.
                ColorToBeInvisible = new System.Drawing.Imaging.ImageAttributes();
                ColorToBeInvisible.SetColorKey(Color.FromArgb(62, 113, 8), Color.FromArgb(62, 113, 8));


                LabelSettings(false);


                #region The WindowsFormsTimer that tells when to switch between pics in the animation
                //    Set the Interval, which determines how often the hourglass switches
                //    between displaying the two images. Set to 1000 milliseconds
                //    (that is, 1 second).
                windowsFormsTimer = new Timer();
                windowsFormsTimer.Tick += new EventHandler(windowsFormsTimer_Tick);
                windowsFormsTimer.Interval = 1000;
                #endregion


                //  Subscribing EventHandlers
                mainMenuForm.serialPortSupervisor.ChangeRFChannelComplete += serialPortSupervisor_ChangeRFChannelComplete;
                mainMenuForm.serialPortSupervisor.ChangeRFChannelProgress += serialPortSupervisor_ChangeRFChannelProgress;


                if (ClassCreatedBy == enumClassCreatedBy.Constructor2_PromptingUser)
                {
                    DrawScreen();
                    mainMenuForm.serialPortSupervisor.ChangeRadioChannel(selectedRadioChannel);
                    bRadioChannelSwitchOnGoing = true;

                    windowsFormsTimer.Enabled = true;
                }



            }
            catch (System.OutOfMemoryException Exc)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");

                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());

                PictureBox_ZalriViaForm.Dispose();

                if (YesButton != null)
                {
                    YesButton.Dispose();
                }
                if (NoButton != null)
                {
                    NoButton.Dispose();
                }
                if (RetryButton != null)
                {
                    RetryButton.Dispose();
                }
                if (BackButton != null)
                {
                    BackButton.Dispose();
                }


                GC.Collect();
                GC.WaitForPendingFinalizers();

                Exc.ToString();

                AddControlsAndCreateObjects();
            }

        }

        public override void DisposeAndClose()
        {
            windowsFormsTimer.Enabled = false;

            //  Unsubscribing EventHandlers
            if (mainMenuForm != null) { mainMenuForm.serialPortSupervisor.ChangeRFChannelComplete -= new SerialPortSupervisor.ChangeRFChannelCompleteEventHandler(serialPortSupervisor_ChangeRFChannelComplete); }
            if (mainMenuForm != null) { mainMenuForm.serialPortSupervisor.ChangeRFChannelProgress -= new SerialPortSupervisor.ChangeRFChannelProgressEventHandler(serialPortSupervisor_ChangeRFChannelProgress); }


            while (bDrawing) { } //   Let's not try to dispose while DrawScreen() still is still running.



            if (TiltedHourGlassBitmap != null) { TiltedHourGlassBitmap.Dispose(); }
            if (StraightHourGlassBitmap != null) { StraightHourGlassBitmap.Dispose(); }

            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (YesButton != null) { YesButton.Dispose(); }
            if (NoButton != null) { NoButton.Dispose(); }
            if (RetryButton != null) { RetryButton.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (windowsFormsTimer != null) { windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick); }


            //  Unsubscribing EventHandlers
            if (mainMenuForm != null) { mainMenuForm.serialPortSupervisor.ChangeRFChannelComplete -= new SerialPortSupervisor.ChangeRFChannelCompleteEventHandler(serialPortSupervisor_ChangeRFChannelComplete); }
            if (mainMenuForm != null) { mainMenuForm.serialPortSupervisor.ChangeRFChannelProgress -= new SerialPortSupervisor.ChangeRFChannelProgressEventHandler(serialPortSupervisor_ChangeRFChannelProgress); }
            //  Unsubscribing EventHandlers
            if (RetryButton != null) { RetryButton.Pressed -= new EventHandler(RetryButton_Pressed); }
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (YesButton != null) { YesButton.Pressed -= new EventHandler(YesButton_Pressed); }
            if (NoButton != null) { NoButton.Pressed -= new EventHandler(NoButton_Pressed); }




            if (StraightHourGlassBitmap != null) { StraightHourGlassBitmap.Dispose(); }
            if (TiltedHourGlassBitmap != null) { TiltedHourGlassBitmap.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (YesButton != null) { YesButton.Dispose(); }
            if (NoButton != null) { NoButton.Dispose(); }
            if (RetryButton != null) { RetryButton.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }

            UseFulDisposeMethods.CloseAndDispose(this);
        }






        private void LabelSettings(bool bRepaint)
        {
            if (bRepaint)
            {
                Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap,
                                       new Rectangle(0, 0, this.Bitmap_ZalriViaForm.Width, this.Bitmap_ZalriViaForm.Height),
                                       new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height),
                                       GraphicsUnit.Pixel);
            }

            if (bRF_Change_Failed)
            {
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Radio_RFchangeFailedTryAgain,
                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                     new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                     SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 50,
                                                                                            mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                                                                                            mainMenuForm.graphicParameters.EntireScreenLabelHeight)));

            }
            else if (!bChangeRFChannelComplete)
            {

                if (!bRadioChannelSwitchOnGoing)
                {
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Radio_AreYouSureYouWantToChangeRadioChannel,
                                      SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                      new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                      SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 50,
                                                                                             mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                                                                                             mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
                }
                else
                {
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Sensor_WaitWhileChangingRadioChannel ,
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                                  new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 50,
                                                                                                                        mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                                                                                                                        mainMenuForm.graphicParameters.EntireScreenLabelHeight)));

                    if (this.RFchangeStatusSensor6 != enumRFchangeStatus.UNKNOWN_EXIT_LOOP)
                    {

                        Graphics_ZalriViaForm.DrawString(sRFchangeStatusSensor6,
                                                                      SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                                      new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
									  													SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 120,
																															mainMenuForm.graphicParameters.EntireScreenLabelWidth,
																															mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
                    }
                    if (this.RFchangeStatusSensor5 != enumRFchangeStatus.UNKNOWN_EXIT_LOOP)
                    {
                        Graphics_ZalriViaForm.DrawString(sRFchangeStatusSensor5,
                                                                      SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                                      new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
									  													SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 160,
																															mainMenuForm.graphicParameters.EntireScreenLabelWidth,
																															mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
                    }
                    if (RFchangeStatusSensor4 != enumRFchangeStatus.UNKNOWN_EXIT_LOOP)
                    {
                        Graphics_ZalriViaForm.DrawString(sRFchangeStatusSensor4,
                                                                      SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                                      new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
									  													SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 200,
																															mainMenuForm.graphicParameters.EntireScreenLabelWidth,
																															mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
                    }
                    if (RFchangeStatusSensor3 != enumRFchangeStatus.UNKNOWN_EXIT_LOOP)
                    {
                        Graphics_ZalriViaForm.DrawString(sRFchangeStatusSensor3,
                                                                      SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                                      new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
									  													SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 240,
																															mainMenuForm.graphicParameters.EntireScreenLabelWidth,
																															mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
                    }
                    if (RFchangeStatusSensor2 != enumRFchangeStatus.UNKNOWN_EXIT_LOOP)
                    {
                        Graphics_ZalriViaForm.DrawString(sRFchangeStatusSensor2,
                                                                      SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                                      new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
									  													SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 280,
																															mainMenuForm.graphicParameters.EntireScreenLabelWidth,
																															mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
                    }
                    if (RFchangeStatusSensor1 != enumRFchangeStatus.UNKNOWN_EXIT_LOOP)
                    {
                        Graphics_ZalriViaForm.DrawString(sRFchangeStatusSensor1,
                                                                      SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                                      new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
																		SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 320,
																															mainMenuForm.graphicParameters.EntireScreenLabelWidth,
																															mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
                    }
                }

            }
            else
            {
                Graphics_ZalriViaForm.Clear(Color.Black);

                if (bChangeRFChannelSuccessful)
                {
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Radio_RFchangeSuccessful,
                                         SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                         new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                         SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 50,
                                                                                                mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                                                                                                mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
                }
                else
                {
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Radio_RFchangeFailedTryAgain,
                                         SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                         new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                         SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 50,
                                                                                                mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                                                                                                mainMenuForm.graphicParameters.EntireScreenLabelHeight)));

                }

                PictureBox_ZalriViaForm.Invalidate();

            }


            //What happens below needs to happen, but not when Form is in construction.
            if (bRepaint) { PictureBox_ZalriViaForm.Refresh(); }

        }




        private void ButtonSettings()
        {


            if (bRF_Change_Failed)
            {
                if (this.Controls.Contains(RetryButton))
                {
                    RetryButton.Visible = true;
                    RetryButton.BringToFront();
                }
                else
                {
                    RetryButton = mainMenuForm.gmc.buttonMet.GetRetryButton(mainMenuForm, this);
                    RetryButton.Pressed += new EventHandler(RetryButton_Pressed);
                    RetryButton.BringToFront();
                }

                if (this.Controls.Contains(BackButton))
                {
                    BackButton.Visible = true;
                    BackButton.BringToFront();
                }
                else
                {
                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    BackButton.BringToFront();
                }
            }
            else
            {
                if (this.Controls.Contains(RetryButton))
                {
                    RetryButton.Visible = false;
                    RetryButton.SendToBack();
                }

                if (this.Controls.Contains(BackButton))
                {
                    BackButton.Visible = false;
                    BackButton.SendToBack();
                }





                if (!bChangeRFChannelComplete)
                {
                    if (bRadioChannelSwitchOnGoing)
                    {
                        if (this.Controls.Contains(YesButton))
                        {
                            YesButton.Visible = false;
                            YesButton.SendToBack();
                        }

                        if (this.Controls.Contains(NoButton))
                        {
                            NoButton.Visible = false;
                            NoButton.SendToBack();
                        }
                    }
                    else
                    {
                        switch (this.ClassCreatedBy)
                        {
                            case (enumClassCreatedBy.Constructor1_Default):

                                #region Constructor1_Default    Don't show these buttons while power supply is switching radio channels.
                                if (this.Controls.Contains(YesButton))
                                {
                                    YesButton.Visible = true;
                                    YesButton.BringToFront();
                                }
                                else
                                {
                                    YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);
                                    YesButton.Pressed += new EventHandler(YesButton_Pressed);
                                }

                                if (this.Controls.Contains(NoButton))
                                {
                                    NoButton.Visible = true;
                                    NoButton.BringToFront();
                                }
                                else
                                {
                                    NoButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this);
                                    NoButton.Pressed += new EventHandler(NoButton_Pressed);
                                }
                                #endregion
                                break;

                            case (enumClassCreatedBy.Constructor2_PromptingUser):
                                break;
                        }
                    }
                }
                else
                {
                    if (this.Controls.Contains(YesButton))
                    {
                        YesButton.Visible = false;
                        YesButton.SendToBack();
                    }

                    if (this.Controls.Contains(NoButton))
                    {
                        NoButton.Visible = false;
                        NoButton.SendToBack();
                    }

                }
            }



        }



        private void windowsFormsTimer_Tick(object sender, EventArgs e)
        {
            DrawScreen();
        }








        private void DrawScreen()
        {
            //  Allowing the Dispose method to know this method is still drawing onto the PictureBox_ZalriViaForm
            bDrawing = true;

            Graphics_ZalriViaForm.Clear(Color.Red);

            Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap,
                                   new Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height),
                                   new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height),
                                   GraphicsUnit.Pixel);


            if (!bChangeRFChannelComplete)
            {
                if (bHourGlassStraight)
                {
                    Graphics_ZalriViaForm.DrawImage(StraightHourGlassBitmap, SizeAndLocationClass.AdjustToScreenSize(new Rectangle(280, 180, StraightHourGlassBitmap.Width, StraightHourGlassBitmap.Height), SizeAndLocationClass.AdjustMentType.LocationAndWidth),
                                 0, 0, StraightHourGlassBitmap.Width, StraightHourGlassBitmap.Height, GraphicsUnit.Pixel, ColorToBeInvisible);
                    bHourGlassStraight = false;
                }
                else
                {
                    Graphics_ZalriViaForm.DrawImage(TiltedHourGlassBitmap, SizeAndLocationClass.AdjustToScreenSize(new Rectangle(280, 180, TiltedHourGlassBitmap.Width, TiltedHourGlassBitmap.Height), SizeAndLocationClass.AdjustMentType.LocationAndWidth),
                                 0, 0, TiltedHourGlassBitmap.Width, TiltedHourGlassBitmap.Height, GraphicsUnit.Pixel, ColorToBeInvisible);
                    bHourGlassStraight = true;
                }
            }


            LabelSettings(false);


            PictureBox_ZalriViaForm.Refresh();

            BringToFront();
            bDrawing = false;
        }





        private void serialPortSupervisor_ChangeRFChannelComplete(object sender, bool bRFchangeSuccessful)
        {


            //  Unsubscribing EventHandler
            if (mainMenuForm != null) { mainMenuForm.serialPortSupervisor.ChangeRFChannelComplete -= new SerialPortSupervisor.ChangeRFChannelCompleteEventHandler(serialPortSupervisor_ChangeRFChannelComplete); }


            if (bDEBUG)
            {
                System.Console.WriteLine("\nYesNoRadioChannelSwitchForm.ChangeRFChannelComplete(): bRFchangeSuccessful = " + bRFchangeSuccessful.ToString());
            }

            bChangeRFChannelSuccessful = bRFchangeSuccessful;

            windowsFormsTimer.Enabled = false;

            bChangeRFChannelComplete = true;
            bRadioChannelSwitchOnGoing = false;

            if (bRFchangeSuccessful)
            {
                RadioChannelSwitchSuccessfulForm RadioChannelSwitchSuccessfulFormLocal = new RadioChannelSwitchSuccessfulForm(mainMenuForm);
                RadioChannelSwitchSuccessfulFormLocal.Visible = true;
                RadioChannelSwitchSuccessfulFormLocal.Activate();
                DisposeAndClose();
            }
            else
            {
                PrepareRadioChannelSwitchForm PrepareRadioChannelSwitchFormLocal = new PrepareRadioChannelSwitchForm(mainMenuForm);
                PrepareRadioChannelSwitchFormLocal.Visible = true;
                PrepareRadioChannelSwitchFormLocal.Activate();
                DisposeAndClose();
            }

        }



        private void serialPortSupervisor_ChangeRFChannelProgress(object sender, int iSensorNumber, bool bRFchangeSuccessful)
        {
            if (bDEBUG)
            {
                System.Console.WriteLine("\n_ChangeRFChannelProgress(): iSensorNumber = " + iSensorNumber + ", bRFchangeSuccessful = " + bRFchangeSuccessful.ToString());
            }

            if (bRFchangeSuccessful)
            {
                switch (iSensorNumber)
                {
                    case 1:
                        sRFchangeStatusSensor1 = mainMenuForm.allTextStrings.Radio_RFisOK + " : " + mainMenuForm.allTextStrings.Sensor_Boom + " " + mainMenuForm.allTextStrings.Sensor_Sensor;
                        RFchangeStatusSensor1 = enumRFchangeStatus.RF_Change_Successful;
                        break;
                    case 2:
                        sRFchangeStatusSensor2 = mainMenuForm.allTextStrings.Radio_RFisOK + " : " + mainMenuForm.allTextStrings.Sensor_PitchRoll + " " + mainMenuForm.allTextStrings.Sensor_Sensor;
                        RFchangeStatusSensor2 = enumRFchangeStatus.RF_Change_Successful;
                        break;
                    case 3:
                        sRFchangeStatusSensor3 = mainMenuForm.allTextStrings.Radio_RFisOK + " : " + mainMenuForm.allTextStrings.Sensor_ArticBoom + " " + mainMenuForm.allTextStrings.Sensor_Sensor;
                        RFchangeStatusSensor3 = enumRFchangeStatus.RF_Change_Successful;
                        break;
                    case 4:
                        sRFchangeStatusSensor4 = mainMenuForm.allTextStrings.Radio_RFisOK + " : " + mainMenuForm.allTextStrings.Sensor_ArmLaser + " " + mainMenuForm.allTextStrings.Sensor_Sensor;
                        RFchangeStatusSensor4 = enumRFchangeStatus.RF_Change_Successful;
                        break;
                    case 5:
                        sRFchangeStatusSensor5 = mainMenuForm.allTextStrings.Radio_RFisOK + " : " + mainMenuForm.allTextStrings.Sensor_Bucket + " " + mainMenuForm.allTextStrings.Sensor_Sensor;
                        RFchangeStatusSensor5 = enumRFchangeStatus.RF_Change_Successful;
                        break;
                    case 6:
                        sRFchangeStatusSensor6 = mainMenuForm.allTextStrings.Radio_RFisOK + " : " + mainMenuForm.allTextStrings.Sensor_TiltBucket + " " + mainMenuForm.allTextStrings.Sensor_Sensor;
                        RFchangeStatusSensor6 = enumRFchangeStatus.RF_Change_Successful;
                        break;
                }
            }
            else
            {
                bRF_Change_Failed = true;

                switch (iSensorNumber)
                {
                    case 1:
                        sRFchangeStatusSensor1 = mainMenuForm.allTextStrings.Sensor_Boom + " " + mainMenuForm.allTextStrings.Sensor_Sensor + "...";
                        RFchangeStatusSensor1 = enumRFchangeStatus.RF_Change_Failed;
                        break;
                    case 2:
                        sRFchangeStatusSensor2 = mainMenuForm.allTextStrings.Sensor_PitchRoll + " " + mainMenuForm.allTextStrings.Sensor_Sensor + "...";
                        RFchangeStatusSensor2 = enumRFchangeStatus.RF_Change_Failed;
                        break;
                    case 3:
                        sRFchangeStatusSensor3 = mainMenuForm.allTextStrings.Sensor_ArticBoom + " " + mainMenuForm.allTextStrings.Sensor_Sensor + "...";
                        RFchangeStatusSensor3 = enumRFchangeStatus.RF_Change_Failed;
                        break;
                    case 4:
                        sRFchangeStatusSensor4 = mainMenuForm.allTextStrings.Sensor_ArmLaser + " " + mainMenuForm.allTextStrings.Sensor_Sensor + "...";
                        RFchangeStatusSensor4 = enumRFchangeStatus.RF_Change_Failed;
                        break;
                    case 5:
                        sRFchangeStatusSensor5 = mainMenuForm.allTextStrings.Sensor_Bucket + " " + mainMenuForm.allTextStrings.Sensor_Sensor + "...";
                        RFchangeStatusSensor5 = enumRFchangeStatus.RF_Change_Failed;
                        break;
                    case 6:
                        sRFchangeStatusSensor6 = mainMenuForm.allTextStrings.Sensor_TiltBucket + " " + mainMenuForm.allTextStrings.Sensor_Sensor + "...";
                        RFchangeStatusSensor6 = enumRFchangeStatus.RF_Change_Failed;
                        break;
                }



                windowsFormsTimer.Enabled = false;

                bChangeRFChannelComplete = false;
                bRadioChannelSwitchOnGoing = false;

                ButtonSettings();
                LabelSettings(true);
            }
        }




        private void YesButton_Pressed(System.Object sender, System.EventArgs e)
        {
            DrawScreen();
            mainMenuForm.serialPortSupervisor.ChangeRadioChannel(selectedRadioChannel);

            bRadioChannelSwitchOnGoing = true;

            ButtonSettings();

            windowsFormsTimer.Enabled = true;
        }



        private void NoButton_Pressed(System.Object sender, System.EventArgs e)
        {
            //  Unsubscribing EventHandler
            if (mainMenuForm != null) { mainMenuForm.serialPortSupervisor.ChangeRFChannelComplete -= new SerialPortSupervisor.ChangeRFChannelCompleteEventHandler(serialPortSupervisor_ChangeRFChannelComplete); }
            if (mainMenuForm != null) { mainMenuForm.serialPortSupervisor.ChangeRFChannelProgress -= new SerialPortSupervisor.ChangeRFChannelProgressEventHandler(serialPortSupervisor_ChangeRFChannelProgress); }



            PrepareRadioChannelSwitchForm PrepareRadioChannelSwitchFormLocal = new PrepareRadioChannelSwitchForm(mainMenuForm);
            PrepareRadioChannelSwitchFormLocal.Visible = true;
            PrepareRadioChannelSwitchFormLocal.Activate();
            DisposeAndClose();
        }



        private void RetryButton_Pressed(System.Object sender, System.EventArgs e)
        {
            mainMenuForm.serialPortSupervisor.RF_Switch_Status(enumRF_Switch_Failed_UserDecidedTo.TryAgain);
            bRF_Change_Failed = false;
            bRadioChannelSwitchOnGoing = true;
            DrawScreen();
            ButtonSettings();

            windowsFormsTimer.Enabled = true;
        }





        private void BackButton_Pressed(System.Object sender, System.EventArgs e)
        {

            if (bDEBUG)
            {
                Console.WriteLine("\nYesNoRadioChannelSwitchForm.BackButton_Pressed() calls serialPortSupervisor.RF_Switch_Status(Abort).");
            }
            mainMenuForm.serialPortSupervisor.RF_Switch_Status(enumRF_Switch_Failed_UserDecidedTo.Abort);

            //  Unsubscribing EventHandler
            if (mainMenuForm != null) { mainMenuForm.serialPortSupervisor.ChangeRFChannelComplete -= new SerialPortSupervisor.ChangeRFChannelCompleteEventHandler(serialPortSupervisor_ChangeRFChannelComplete); }
            if (mainMenuForm != null) { mainMenuForm.serialPortSupervisor.ChangeRFChannelProgress -= new SerialPortSupervisor.ChangeRFChannelProgressEventHandler(serialPortSupervisor_ChangeRFChannelProgress); }



            switch (this.ClassCreatedBy)
            {
                case (enumClassCreatedBy.Constructor1_Default):

                    PrepareRadioChannelSwitchForm PrepareRadioChannelSwitchFormLocal = new PrepareRadioChannelSwitchForm(mainMenuForm);
                    PrepareRadioChannelSwitchFormLocal.Visible = true;
                    PrepareRadioChannelSwitchFormLocal.Activate();
                    DisposeAndClose();
                    break;

                case (enumClassCreatedBy.Constructor2_PromptingUser):
                    DisposeAndClose();
                    break;
            }


        }





    }
}
