#region Using Declarations
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GraphicClasses;

using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia;
using ZalriVia.GnssPositioning;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
#endregion
namespace ZalriVia.Sensor.ExceptionForm
{
    /// <summary>
    ///  Form that shows the battery status of the sensors
    /// </summary>
    class BatteryWarningForm : ZalriViaForm
    {

        #region BatterypowerParameters
        /// <summary>
        /// Link quality values, filled by the out parameter of each battery voltage read. Only
        /// written here, never read back in this form.
        /// </summary>
        private short BoomLQI;
        private short ArmLQI;
        private short BucketLQI;
        private short PitchRollCompassLQI;
        private short ArticBoomLQI;
        private short TiltBucketLQI;
        private int iNumberOfSensorsBatteryDrawn;
        /// <summary>
        /// Starts at -500 until the first sensor is read. After that it holds the last sensor's
        /// value, because every sensor block writes over it.
        /// </summary>
        float fBatteryVoltage = -500;
        float fTemperatureCelcius = -500;
        #endregion
        
        //Color and write stuff
        private Color ScreenBitmapBackGroundColor;

        //Buttons
        private PictureBoxButton OKButton;
        private SolidBrush DiggingHeightBrush;
        private System.Windows.Forms.Timer windowsFormsTimer;

        //Strings
        private string sBoomSensorString;
        private string sPitchRollSensorString;
        private string sArmSensorString;
        private string sBucketSensorString;
        private string sArticBoomSensorString;
        private string sTiltSensorString;

        //Lightning bolts, telling how much power there are left in the batteries
        private BatteryPowerIcon Boom_PowerIcon;
        private BatteryPowerIcon Arm_PowerIcon;
        private BatteryPowerIcon Bucket_PowerIcon;
        private BatteryPowerIcon PitchRoll_PowerIcon;
        private BatteryPowerIcon ArticBoom_PowerIcon;
        private BatteryPowerIcon Tilt_PowerIcon;

        //BooleansToTellWhatSensorsSystemHas
        private bool bPitchRollIncluded;
        private bool bArmIncluded;
        private bool bBoomIncluded;
        private bool bTiltIncluded;
        private bool bArticBoomIncluded;
        private bool bBucketIncluded;
        //Windows designer code
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mainMenuFormIncoming"></param>
        internal BatteryWarningForm(MainMenuForm mainMenuFormIncoming)
        {

            //Windows stuff, copyed from other ZalriViaForms
            InitializeComponent();
            // Must be set before AddControlsAndCreateObjects, since every step in it reaches the
            // serial supervisor, text strings and graphics through mainMenuForm.
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }

        //COntrolVoids
        /// <summary>
        /// Buttons handler
        /// </summary>
        /// <param name="sender">Who did send</param>
        /// <param name="e"> what argument where their: NONE/GETEMPTY</param>
        private void OKButton_Pressed(object sender, EventArgs e)
        {
            DisposeAndClose();
        }

        #region VoidTools
        /// <summary>
        /// As the name says
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            // Sensor flags are only ever set to true and never reset. After an out-of-memory
            // retry, a second pass gives the same set of included sensors.
            try
            {

                //Color of the text;
                DiggingHeightBrush = new SolidBrush(ColorDP.ZalriViaWhite);

                //Sets the right names
                sBoomSensorString = mainMenuForm.allTextStrings.Sensor_Boom;
                sBucketSensorString = mainMenuForm.allTextStrings.Sensor_Bucket;
                sArmSensorString = mainMenuForm.allTextStrings.Sensor_Arm;
                sPitchRollSensorString = mainMenuForm.allTextStrings.Sensor_PitchRoll;
                sArticBoomSensorString = mainMenuForm.allTextStrings.Sensor_ArticBoom;
                sTiltSensorString = mainMenuForm.allTextStrings.Sensor_TiltBucket;

                //gets the sensorsnames
                string[] PossibleSensorNames = mainMenuForm.ex.GetAllSensorNamesSystem();

                //For each sensor sensornames, the systems has
                for (int i = 0; i < PossibleSensorNames.Length; i++)
                {
                    //if it is an arm sensor
                    if (PossibleSensorNames[i] == mainMenuForm.ex.ArmLaserSensorString)
                    {
                        // The laser arm and the plain arm sensor both map to the same arm row, so
                        // a system with both still draws only one arm battery.
                        bArmIncluded = true;
                    }
                    //if it is an arm sensor
                    else if (PossibleSensorNames[i] == mainMenuForm.ex.ArmSensorString)
                    {
                        bArmIncluded = true;
                    }
                    //if it is an boom more arm sensor
                    else if (PossibleSensorNames[i] == mainMenuForm.ex.BoomSensorString)
                    {
                        bBoomIncluded = true;
                    }
                    //if it is an bucket more tilt sensor
                    else if (PossibleSensorNames[i] == mainMenuForm.ex.TiltBucketSensorString)
                    {
                        bTiltIncluded = true;
                    }
                    //if it is an boommore pitch roll sensor
                    else if (PossibleSensorNames[i] == mainMenuForm.ex.PitchRollCompassSensorString)
                    {
                        // The compass and the plain pitch/roll sensor share one row and are both
                        // read through the PitchRollCompass getters.
                        bPitchRollIncluded = true;
                    }
                    //if it is an simple pitch roll sensor
                    else if (PossibleSensorNames[i] == mainMenuForm.ex.PitchRollSensorString)
                    {
                        bPitchRollIncluded = true;
                    }
                    //if it is an arcticboom sensor
                    else if (PossibleSensorNames[i] == mainMenuForm.ex.ArticBoomSensorString)
                    {
                        bArticBoomIncluded = true;
                    }
                    //if it is a stand alone tilt sensor
                    else if (PossibleSensorNames[i] == mainMenuForm.ex.BucketSensorString)
                    {
                        bBucketIncluded = true;
                    }
                }

                //If arcticboom sensor is disabled ingore arcticboom
                bool bSensor3IsDisabled = true;
                bool bSensor6IsDisabled = true;

                // Both flags start as true, so if the read leaves them unchanged the sensor counts
                // as disabled and its row is hidden.
                mainMenuForm.ex.ReadSensorDisabledOrEnabled(3, ref bSensor3IsDisabled);
                mainMenuForm.ex.ReadSensorDisabledOrEnabled(6, ref bSensor6IsDisabled);

                // Only the articulated boom (sensor 3) and the tilt bucket (sensor 6) can be
                // switched off here. The other sensors show whenever they are fitted.
                if (bSensor3IsDisabled == true && bArticBoomIncluded == true)
                {
                    bArticBoomIncluded = false;
                }
                //if tiltbucket sensor is disabled ingore tiltbucket
                if (bSensor6IsDisabled == true && bTiltIncluded == true)
                {
                    bTiltIncluded = false;
                }

                //Some color settings

                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                // The OK button has to exist before the first draw, and the standard window
                // settings have to be applied before drawing onto Graphics_ZalriViaForm.
                ButtonSettings();
                ScreenBitmapBackGroundColor = ColorDP.ZalriViaWhite;
                LabelSettings();


                //If we lose communication
                mainMenuForm.serialPortSupervisor.SensorsNotRespondingException +=
                    new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.SensorsNotRespondingExceptionEventHandler
                        (serialPortSupervisor_SensorsNotRespondingException);

                //Handles the exception form.
                mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException +=
                    new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.SerialPortReadTimeOutExceptionEventHandler
                        (serialPortSupervisor_SerialPortReadTimeOutException);

                //Starts a timer
                windowsFormsTimer = new Timer();
                // The timer is created but stays off until the icons exist and the first
                // DrawScreen has run. An early tick would draw null icons.
                windowsFormsTimer.Tick += new EventHandler(windowsFormsTimer_Tick);
                //1 second indreval 
                windowsFormsTimer.Interval = 1000;

                #region SettingTheBatteryIconsAndKnowingWitchSensors
                //A counter of the number of sensors (for getting the right distance from the title)
                iNumberOfSensorsBatteryDrawn = 0;
                //If the sensor is there
                if (bBoomIncluded == true)
                {
                    //Gets temperature
                    fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetBoomSensorTemperature();
                    //Gets battery status
                    fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetBoomSensorBatteryVoltage(out BoomLQI);

                    //display it
                    Boom_PowerIcon = new BatteryPowerIcon(true,
                            mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage, fTemperatureCelcius),
                            Graphics_ZalriViaForm,
                            new Point(300, (110 + (40 * iNumberOfSensorsBatteryDrawn)
                                + (10 * iNumberOfSensorsBatteryDrawn))));

                    //number of sensor ++
                    iNumberOfSensorsBatteryDrawn++;
                }

                //If the sensor is there
                if (bArmIncluded == true)
                {
                    // Icon rows are 50 px apart (40 + 10 per sensor) and start at y=110. For
                    // example, the third drawn sensor sits at 110 + 2*50 = 210. Names in
                    // DrawScreen use 100 + n*50, so they sit 10 px above their icon.
                    fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetArmSensorTemperature();
                    fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetArmSensorBatteryVoltage(out ArmLQI);

                    Arm_PowerIcon = new BatteryPowerIcon(true,
                        mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage, fTemperatureCelcius),
                        Graphics_ZalriViaForm,
                        new Point(300, (110 + (40 * iNumberOfSensorsBatteryDrawn)
                        + (10 * iNumberOfSensorsBatteryDrawn))));


                    // The row counter only moves for sensors that are included, so the rows stay
                    // packed with no gaps. DrawScreen must check the sensors in this same order so
                    // each name lines up with its icon.
                    iNumberOfSensorsBatteryDrawn++;
                }

                //If the sensor is there
                if (bArticBoomIncluded == true)
                {
                    fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetArticBoomSensorTemperature();
                    fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetArticBoomSensorBatteryVoltage(out ArticBoomLQI);

                    ArticBoom_PowerIcon = new BatteryPowerIcon(true,
                        mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage, fTemperatureCelcius),
                        Graphics_ZalriViaForm,
                        new Point(300, (110 + (40 * iNumberOfSensorsBatteryDrawn)
                        + (10 * iNumberOfSensorsBatteryDrawn))));

                    iNumberOfSensorsBatteryDrawn++;
                }

                //If the sensor is there
                if (bBucketIncluded == true)
                {
                    fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetBucketSensorTemperature();
                    fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetBucketSensorBatteryVoltage(out BucketLQI);

                    Bucket_PowerIcon = new BatteryPowerIcon(true,
                        mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage, fTemperatureCelcius),
                        Graphics_ZalriViaForm,
                        new Point(300, (110 + (40 * iNumberOfSensorsBatteryDrawn)
                        + (10 * iNumberOfSensorsBatteryDrawn))));

                    iNumberOfSensorsBatteryDrawn++;
                }

                //If the sensor is there
                if (bPitchRollIncluded == true)
                {
                    fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetPitchRollCompassSensorTemperature();
                    fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetPitchRollCompassSensorBatteryVoltage(out PitchRollCompassLQI);

                    PitchRoll_PowerIcon = new BatteryPowerIcon(true,
                        mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage, fTemperatureCelcius),
                        Graphics_ZalriViaForm,
                        new Point(300, (110 + (40 * iNumberOfSensorsBatteryDrawn)
                        + (10 * iNumberOfSensorsBatteryDrawn))));

                    iNumberOfSensorsBatteryDrawn++;
                }

                //If the sensor is there
                if (bTiltIncluded == true)
                {

                    fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetTiltBucketSensorTemperature();
                    fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetTiltBucketSensorBatteryVoltage(out TiltBucketLQI);

                    Tilt_PowerIcon = new BatteryPowerIcon(true,
                        mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage, fTemperatureCelcius),
                        Graphics_ZalriViaForm,
                        new Point(300, (110 + (40 * iNumberOfSensorsBatteryDrawn)
                        + (10 * iNumberOfSensorsBatteryDrawn))));

                    iNumberOfSensorsBatteryDrawn++;
                }
                #endregion

                //Draws the screen
                DrawScreen();

                //starts the timer
                windowsFormsTimer.Enabled = true;
            }


            catch (OutOfMemoryException e)
            {
                //In case of the awfull outofmemoryexception
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                // Disposing the picture box and collecting garbage before the retry frees graphics
                // memory. The retry calls this method again recursively and has no limit, so
                // repeated out-of-memory failures keep looping.
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));

                PictureBox_ZalriViaForm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                e.ToString();
                AddControlsAndCreateObjects();
            }


            catch (Exception e)
            {
                // Any other failure is swallowed. The form stays open with whatever was created
                // before the error, and the timer may never start.
                e.ToString();
            }

        }

        /// <summary>
        /// Incase of lost connection
        /// </summary>
        /// <param name="eventArgs"></param>
        /// <param name="e"></param>
        void serialPortSupervisor_SerialPortReadTimeOutException(EventArgs eventArgs, Exception e)
        {
            DisposeAndClose();
        }
        /// <summary>
        /// Incase of lost connection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serialPortSupervisor_SensorsNotRespondingException(object sender, EventArgs e)
        {
            DisposeAndClose();
        }

        /// <summary>
        /// The Timer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void windowsFormsTimer_Tick(object sender, EventArgs e)
        {
            //draws the screen
            DrawScreen();

            //Brings itselt to top
            this.BringToFront();
            // Each tick redraws the sensors with fresh readings and pulls the form back on top, so
            // other windows cannot hide the battery status.
            this.Focus();
        }

        /// <summary>
        /// As the name says
        /// </summary>
        public override void DisposeAndClose()
        {
            //Removes the events
            if (mainMenuForm != null)
            {
                // Unsubscribing from the supervisor events stops a later timeout from calling
                // DisposeAndClose on a form that is already closed.
                mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException -=
                   new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.SerialPortReadTimeOutExceptionEventHandler
                       (serialPortSupervisor_SerialPortReadTimeOutException);

                mainMenuForm.serialPortSupervisor.SensorsNotRespondingException -= new
                    ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.SensorsNotRespondingExceptionEventHandler
                        (serialPortSupervisor_SensorsNotRespondingException);
            }

            //Stops it
            windowsFormsTimer.Enabled = false;
            // The null check comes after the timer is already used on the line above it, so a form
            // whose setup failed before the timer was created will throw here.
            if (windowsFormsTimer != null)
            {
                //Removes it from the timer 
                windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick);
            }

            //Removes the events and disposes
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (OKButton != null)
            {
                OKButton.Dispose();
            }

            //Remove
            if (OKButton != null)
            {
                OKButton.Pressed -= new EventHandler(OKButton_Pressed);
            }
            //Disposes
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (OKButton != null)
            {
                OKButton.Dispose();
            }
            if (DiggingHeightBrush != null)
            {
                DiggingHeightBrush.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion
        #region Method
        /// <summary>
        /// Label Settings unused
        /// </summary>
        private void LabelSettings()
        {
        }

        /// <summary>
        /// Upper/headline label setting, and handles the size of it
        /// </summary>
        private void DrawScreen()
        {
            // The red fill is only visible where the background bitmap does not cover the form.
            Graphics_ZalriViaForm.Clear(Color.Red);

            //UpdatePowerIcons
            Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap,
                                            new Rectangle(0, 0,
                                                          Bitmap_ZalriViaForm.Width,
                                                          Bitmap_ZalriViaForm.Height),
                                            new Rectangle(0, 0,
                                                          mainMenuForm.UnDisturbed_BackGroundBitmap.Width,
                                                          mainMenuForm.UnDisturbed_BackGroundBitmap.Height),
                                            GraphicsUnit.Pixel);

            //a new title
            #region SettingTheBatteryIconsAndKnowingWitchSensors
            iNumberOfSensorsBatteryDrawn = 0;

            // The row counter is reset on every redraw so the names get the same y positions that
            // the icons were placed at when they were built.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Sensor_BatteryStatus + ":",
                                             FontClass.Font_Regular_24f,
                                             DiggingHeightBrush,
                                             30,
                                             30);

            //If the sensor exsist
            if (bBoomIncluded == true)
            {
                // Readings are fetched again on every tick, so the icon reflects the current
                // voltage and temperature rather than the values at construction.
                fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetBoomSensorTemperature();
                fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetBoomSensorBatteryVoltage(out BoomLQI);

                //Write its name
                Graphics_ZalriViaForm.DrawString(sBoomSensorString,
                                                 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                 DiggingHeightBrush,
                                                 30,
                                                 (100 + (40 * iNumberOfSensorsBatteryDrawn)
                                                 + (10 * iNumberOfSensorsBatteryDrawn)));

                //Update and display the lightningbolts, that tells how much power is left in the batteries
                Boom_PowerIcon.DrawBatteryIcon(mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage, fTemperatureCelcius));

                iNumberOfSensorsBatteryDrawn++;
            }

            if (bArmIncluded == true)
            {

                fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetArmSensorTemperature();
                fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetArmSensorBatteryVoltage(out ArmLQI);

                //Write its name
                Graphics_ZalriViaForm.DrawString(sArmSensorString,
                                                 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                 DiggingHeightBrush,
                                                 30,
                                                 (100 + (40 * iNumberOfSensorsBatteryDrawn)
                                                 + (10 * iNumberOfSensorsBatteryDrawn)));

                //Update and display the lightningbolts, that tells how much power is left in the batteries
                Arm_PowerIcon.DrawBatteryIcon(mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage, fTemperatureCelcius));

                iNumberOfSensorsBatteryDrawn++;
            }

            if (bArticBoomIncluded == true)
            {
                fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetArticBoomSensorTemperature();
                fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetArticBoomSensorBatteryVoltage(out ArticBoomLQI);

                //Write its name
                Graphics_ZalriViaForm.DrawString(sArticBoomSensorString,
                                                 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                 DiggingHeightBrush,
                                                 30,
                                                 (100 + (40 * iNumberOfSensorsBatteryDrawn)
                                                 + (10 * iNumberOfSensorsBatteryDrawn)));

                //Update and display the lightningbolts, that tells how much power is left in the batteries
                ArticBoom_PowerIcon.DrawBatteryIcon(mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage, fTemperatureCelcius));

                iNumberOfSensorsBatteryDrawn++;
            }

            if (bBucketIncluded == true)
            {
                fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetBucketSensorTemperature();
                fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetBucketSensorBatteryVoltage(out BucketLQI);

                //Write its name
                Graphics_ZalriViaForm.DrawString(sBucketSensorString,
                                                 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                 DiggingHeightBrush,
                                                 30,
                                                 (100 + (40 * iNumberOfSensorsBatteryDrawn)
                                                 + (10 * iNumberOfSensorsBatteryDrawn)));

                //Update and display the lightningbolts, that tells how much power is left in the batteries
                Bucket_PowerIcon.DrawBatteryIcon(mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage, fTemperatureCelcius));

                iNumberOfSensorsBatteryDrawn++;
            }

            if (bPitchRollIncluded == true)
            {
                fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetPitchRollCompassSensorTemperature();
                fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetPitchRollCompassSensorBatteryVoltage(out PitchRollCompassLQI);

                //Write its name
                Graphics_ZalriViaForm.DrawString(sPitchRollSensorString,
                                                 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                 DiggingHeightBrush,
                                                 30,
                                                 (100 + (40 * iNumberOfSensorsBatteryDrawn)
                                                 + (10 * iNumberOfSensorsBatteryDrawn)));

                //Update and display the lightningbolts, that tells how much power is left in the batteries
                PitchRoll_PowerIcon.DrawBatteryIcon(mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage, fTemperatureCelcius));

                iNumberOfSensorsBatteryDrawn++;
            }

            if (bTiltIncluded == true)
            {
                fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetTiltBucketSensorTemperature();
                fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetTiltBucketSensorBatteryVoltage(out TiltBucketLQI);

                //Write its name
                Graphics_ZalriViaForm.DrawString(sTiltSensorString,
                                                 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                 DiggingHeightBrush,
                                                 30,
                                                 (100 + (40 * iNumberOfSensorsBatteryDrawn)
                                                 + (10 * iNumberOfSensorsBatteryDrawn)));

                //Update and display the lightningbolts, that tells how much power is left in the batteries
                Tilt_PowerIcon.DrawBatteryIcon(mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage, fTemperatureCelcius));

                iNumberOfSensorsBatteryDrawn++;
            }
            #endregion
            //Refres the screen
            PictureBox_ZalriViaForm.Refresh();
        }
        /// <summary>
        /// Button settings
        /// </summary>
        private void ButtonSettings()
        {
            // The OK handler is attached here and removed again in DisposeAndClose.
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this,
                                                              mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new EventHandler(OKButton_Pressed);
        }

        #region windowsDesignerCode
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // BatteryWarningForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "BatteryWarningForm";
            this.Text = "BatteryWarningForm";
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
