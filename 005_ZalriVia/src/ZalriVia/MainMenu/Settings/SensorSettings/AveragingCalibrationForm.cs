/*
 * Lets the user set how many sensor readings are averaged for the current machine, shown as a bar
 * scale with a "count/max" caption. The constructor stores the main menu form, builds the buttons
 * and the drawing object, and subscribes to the serial port supervisor's new-sensor-data event.
 * From then on, each data event redraws the screen bitmap. The plus, minus and factory buttons
 * write a new count through mainMenuForm.ex and then refresh the drawn values. Back opens the
 * advanced sensor settings form, then unsubscribes and disposes this form's objects.
 */
using ZalriVia.GraphicClasses;
using System;
using System.Windows.Forms;
using ZalriVia.MainMenu.Settings;
using ZalriVia.DrawingClasses;
using System.Drawing;
using ZalriVia.Sensor.SerialPortIO;
using ZalriVia.MainMenu.Settings.Hardware.SensorSettings.AdvancedSettings;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor;

namespace ZalriVia.MainMenu.Settings.SensorSettings
{
    class AveragingCalibrationForm : ZalriViaForm
    {
        int iSelectedIndexIncoming;

        // GUI
        DrawImageClass drawImageClass;
        PictureBoxButton BackButton;
        PictureBoxButton PlussButton;
        PictureBoxButton MinusButton;
        PictureBoxButton FactorySettingsButton;
        System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Step applied by each plus or minus press, so the count moves by one per press.
        /// </summary>
        int iValueToAddAverage = 1;
        /// <summary>
        /// Upper limit for the averaging count, also used as the full length of the drawn scale.
        /// </summary>
        int iMaxAverage = 30;
        /// <summary>
        /// bStartDrawing and bDraw gate redrawing in the sensor data handler; bFinishedDrawing is
        /// false only while a bitmap is being produced.
        /// </summary>
        bool bStartDrawing = true;
        bool bDraw = true;
        bool bFinishedDrawing = true;

        /// <summary>
        /// InitializeComponent must run first, and mainMenuForm must be assigned before
        /// AddControlsAndCreateObjects, because that method dereferences it throughout.
        /// </summary>
        internal AveragingCalibrationForm(MainMenuForm mainMenuFormIncoming, int iSelectedIndexFromVarSet)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            iSelectedIndexIncoming = iSelectedIndexFromVarSet;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Adds stuff
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // The drawing surface is sized to the full screen resolution reported by the main menu
            // form.
            drawImageClass = new DrawImageClass(new Size(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), mainMenuForm, enumReferenceMode.RefBucket);
            
            ButtonSettings();
            LabelSettings();

            // Temporary caption without the "/max" suffix; SetDrawImageValuesFilter below replaces
            // it straight away.
            drawImageClass.sVariationCalibrationText = mainMenuForm.allTextStrings.Sensor_SetAveraging + " " + mainMenuForm.ex.ReadSensorNumberOfTimesToAverage(mainMenuForm.ex.GetCurrentExcavatorName).ToString();

            SetDrawImageValuesFilter();

            // From here on, every sensor data event triggers a redraw, so drawImageClass must
            // already exist and hold its values.
            mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            // The mode is switched last, so the first redraw already shows the calibration view
            // with the values set above.
            drawImageClass.SetModeToVariationCalibration();
        }

        /// <summary>
        /// Sets all settings for these types of buttons 
        /// </summary>
        private void ButtonSettings()        {
            // 1 NW 
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            // 1  NE
            PlussButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
                                                                                          mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 3, 1),
                                                                                          ZalriVia.Presentation.Components.ImageFileRetriever.Navigate_plus128x128(), "");
            PlussButton.Pressed += new EventHandler(PlussButton_Pressed);

            // 1  SE
                     MinusButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
                                                                                          mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 4, 1),
                                                                                          ZalriVia.Presentation.Components.ImageFileRetriever.Navigate_minus_128x128(), "");
                     MinusButton.Pressed += new EventHandler(MinusButton_Pressed);

                     FactorySettingsButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
                                                                                        mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 1),
                                                                                        ZalriVia.Presentation.Components.ImageFileRetriever.Factory_128x128(), mainMenuForm.allTextStrings.Navigation_Factory);
                     FactorySettingsButton.Pressed += new EventHandler(FactorySettingsButton_Pressed);

        }

        private void LabelSettings()        {
        }

        /// <summary>
        /// Initial drawing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            // The main menu's finished flag is cleared while drawing and set again on every exit
            // path, including when drawing is switched off.
            if (bStartDrawing)
            {
                mainMenuForm.bNewSensorData_ActionsFinished = false;

                if (bDraw && bFinishedDrawing)
                {
                    // Clearing this flag while the bitmap is built lets DisposeAndClose wait, so
                    // drawImageClass is not disposed in the middle of a draw.
                    bFinishedDrawing = false;
                    PictureBox_ZalriViaForm.Image = drawImageClass.ReturnScreenBitmap();
                    PictureBox_ZalriViaForm.Refresh();
                    bFinishedDrawing = true;
                }
            }
            mainMenuForm.bNewSensorData_ActionsFinished = true;
        }

        /// <summary>
        /// Clears image, calls serial methods etc.
        /// </summary>
        public override void DisposeAndClose()
        {
            // The handler is detached first so no new draw can start, and the loop below then
            // waits for any draw already in progress.
            if (mainMenuForm != null)
                mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);

            while (bFinishedDrawing == false) { }

            if (drawImageClass != null) drawImageClass.Dispose();
            if (BackButton != null) BackButton.Dispose();
            if (PlussButton != null) PlussButton.Dispose();
            if (MinusButton != null) MinusButton.Dispose();

            if(FactorySettingsButton!=null)FactorySettingsButton.Dispose();

            if (mainMenuForm != null)
                mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);

            if (BackButton != null) BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            if (PlussButton != null) PlussButton.Pressed -= new EventHandler(PlussButton_Pressed);
            if (MinusButton != null) MinusButton.Pressed -= new EventHandler(MinusButton_Pressed);

            if (FactorySettingsButton != null) FactorySettingsButton.Pressed -= new EventHandler(FactorySettingsButton_Pressed);

            if (drawImageClass != null) drawImageClass.Dispose();
            if (BackButton != null) BackButton.Dispose();
            if (PlussButton != null) PlussButton.Dispose();
            if (MinusButton != null) MinusButton.Dispose();

            if (FactorySettingsButton != null) FactorySettingsButton.Dispose();

            // Closes and disposes the form itself after its own buttons and drawing object are
            // released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Disables the form, then raises the stored count by one only while it is below 30 and
        /// refreshes the drawing. For example, 29 becomes 30, but pressing again at 30 shows the
        /// limit-reached form instead.
        /// </summary>
        private void PlussButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            if (mainMenuForm.ex.ReadSensorNumberOfTimesToAverage(mainMenuForm.ex.GetCurrentExcavatorName) < iMaxAverage)
            {
                mainMenuForm.ex.WriteSensorNumberOfTimesToAverage(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ReadSensorNumberOfTimesToAverage(mainMenuForm.ex.GetCurrentExcavatorName) + iValueToAddAverage);
                SetDrawImageValuesFilter();
                // Called with true here and false from the minus handler, so sensor array sizing
                // follows the count up or down.
                mainMenuForm.serialPortSupervisor.IncreaseOrDecreaseSensorArrays(true, false);
                this.Enabled = true;
            }
            else
                new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Sensor_Limit, mainMenuForm.allTextStrings.Sensor_Reached) {Visible = true}.Activate();
                
        }

        /// <summary>
        /// Sets values to be drawn
        /// </summary>
        private void SetMaxVariationDrawImage()
        {
            drawImageClass.fLengthVariationCalibrationScale = iMaxAverage;
            // The drawn value is the maximum minus the stored max variation; for example, a
            // variation of 10 draws 20 on a scale of 30.
            drawImageClass.fVarianCalibrationValue = iMaxAverage - mainMenuForm.ex.ReadSensorMaxVariation(mainMenuForm.ex.GetCurrentExcavatorName);
        }

        /// <summary>
        /// Sets values to be drawn
        /// </summary>
        private void SetDrawImageValuesFilter()
        {
            drawImageClass.fLengthVariationCalibrationScale = iMaxAverage;
            // The value reduces to the count itself: with a count of 5, 30 - (30 - 5) = 5, so the
            // bar fills 5 of 30.
            drawImageClass.fVarianCalibrationValue = drawImageClass.fLengthVariationCalibrationScale - (iMaxAverage - (float)mainMenuForm.ex.ReadSensorNumberOfTimesToAverage(mainMenuForm.ex.GetCurrentExcavatorName));
            // The caption reads the averaging text followed by, for example, "5/30".
            drawImageClass.sVariationCalibrationText = mainMenuForm.allTextStrings.Sensor_SetAveraging + " " + mainMenuForm.ex.ReadSensorNumberOfTimesToAverage(mainMenuForm.ex.GetCurrentExcavatorName).ToString() + "/" + iMaxAverage.ToString();
        }

        private void FactorySettingsButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

           // Writes the initial value constant from FileInputOutputConstants as the new count,
           // then redraws.
           mainMenuForm.ex.WriteSensorNumberOfTimesToAverage(mainMenuForm.ex.GetCurrentExcavatorName, ZalriVia.ReadWriteClasses.FileInputOutputConstants.iNumberOfTimesToAverageInitialValue);
           SetDrawImageValuesFilter();
           
           this.Enabled = true;
        }

        private void MinusButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            // The lower limit is 1. A count of 2 drops to 1, and pressing again at 1 shows the
            // limit-reached form.
            if (mainMenuForm.ex.ReadSensorNumberOfTimesToAverage(mainMenuForm.ex.GetCurrentExcavatorName) > 1)
            {
                mainMenuForm.ex.WriteSensorNumberOfTimesToAverage(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ReadSensorNumberOfTimesToAverage(mainMenuForm.ex.GetCurrentExcavatorName) - iValueToAddAverage);
                SetDrawImageValuesFilter();
                mainMenuForm.serialPortSupervisor.IncreaseOrDecreaseSensorArrays(false, false);
                this.Enabled = true;
            }
            else
                new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Sensor_Limit, mainMenuForm.allTextStrings.Sensor_Reached){Visible = true}.Activate();
        }

        /// <summary>
        /// Back
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // The advanced settings form is opened with index 0 before this form is torn down.
            new ZalriVia.MainMenu.Settings.Hardware.SensorSettings.AdvancedSettings.AdvancedSensorSettingsForm(mainMenuForm, 0) { Visible = true }.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Releases designer components, if any, before the base form disposes.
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
        /// Designer setup: DPI scaling, scrolling and a default client size of 638×455.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AveragingCalibrationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "AveragingCalibrationForm";
            this.Text = "AveragingCalibrationForm";
            this.ResumeLayout(false);

        }
    }
}
