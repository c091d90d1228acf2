/*
 * Lets the user set how many readings the boom sensor averages for the current excavator, and
 * shows that count as a calibration gauge that is redrawn on each sensor update. The constructor
 * builds the drawing object and the buttons, then subscribes to the serial port supervisor's
 * NewSensorData event, whose handler renders a fresh screen bitmap while drawing is enabled. The
 * plus and minus buttons step the stored count by one, keeping it between 1 and 30. They then
 * refresh the gauge values and tell the supervisor to grow or shrink its sensor arrays, while the
 * factory button writes the initial value back. DisposeAndClose unsubscribes, waits for any draw
 * in progress to finish, and then disposes the drawing object and buttons before closing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GraphicClasses;
using ZalriVia.DrawingClasses;

using ZalriVia.MainMenu.Settings.Hardware.SensorSettings.AdvancedSettings;
using ZalriVia.Sensor.SerialPortIO;
using CalriLio;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor;

namespace ZalriVia.MainMenu.Settings.SensorSettings
{
	internal class AveragingBoomCalibrationForm : ZalriViaForm
	{
        #region Add controls and images

        private System.ComponentModel.IContainer components;
        private DrawImageClass drawImageClass;
        /// <summary>
        /// Step that the plus and minus buttons apply to the stored averaging count.
        /// </summary>
        int iValueToAddAverage = 1;
        /// <summary>
        /// Upper bound for the averaging count and also the full length of the gauge scale; the
        /// lower bound of 1 is fixed in MinusButton_Pressed.
        /// </summary>
        int iMaxAverage = 30;
        /// <summary>
        /// Index passed in by the caller and kept for the life of the form.
        /// </summary>
        int iSelectedIndexIncoming;
        /// <summary>
        /// Together with bDraw this gates rendering in the sensor handler; both start true and
        /// nothing in this class changes them.
        /// </summary>
        bool bStartDrawing = true;
        bool bDraw = true;
        /// <summary>
        /// False only while ReturnScreenBitmap and Refresh run; DisposeAndClose spins until it is
        /// true again, so the drawing object is not disposed in the middle of a render.
        /// </summary>
        bool bFinishedDrawing = true;

        PictureBoxButton BackButton;
        PictureBoxButton PlussButton;
        PictureBoxButton MinusButton;
        PictureBoxButton FactorySettingsButton;

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, that is from an explicit Dispose
            // call and not from a finalizer.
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
            // AveragingBoomCalibrationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "AveragingBoomCalibrationForm";
            this.Text = "AveragingBoomCalibrationForm";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// mainMenuForm must be assigned before AddControlsAndCreateObjects runs, because every
        /// step there reads services and text from it.
        /// </summary>
        internal AveragingBoomCalibrationForm(MainMenuForm mainMenuFormIncoming, int iSelectedIndexFromVarSet)
        {
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.iSelectedIndexIncoming = iSelectedIndexFromVarSet;

            this.AddControlsAndCreateObjects();

        }

        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // The drawing bitmap is sized to the full screen resolution rather than the form's
            // client size, and uses bucket reference mode.
            this.drawImageClass = new DrawImageClass(new Size(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), this.mainMenuForm, enumReferenceMode.RefBucket);

            this.ButtonSettings();
            this.LabelSettings();

            // This text is replaced right after by SetDrawImageValuesFilter, which appends the
            // maximum as "/30".
            this.drawImageClass.sVariationCalibrationText = this.mainMenuForm.allTextStrings.Sensor_SetAveraging + " " + 
                this.mainMenuForm.ex.ReadSensorNumberOfTimesToAverageBoomSensor(mainMenuForm.ex.GetCurrentExcavatorName).ToString();

            //Set the drawImageClass
            this.SetDrawImageValuesFilter();

            // From here on, every sensor update redraws this form until DisposeAndClose removes
            // the handler.
            this.mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);

            this.drawImageClass.SetModeToVariationCalibration();

        }

        private void ButtonSettings()
        {
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);

            this.PlussButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 3, 1), ZalriVia.Presentation.Components.ImageFileRetriever.Navigate_plus128x128(), "");
            this.PlussButton.Pressed += new EventHandler(this.PlussButton_Pressed);
            this.MinusButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 4, 1), ZalriVia.Presentation.Components.ImageFileRetriever.Navigate_minus_128x128(), "");
            this.MinusButton.Pressed += new EventHandler(this.MinusButton_Pressed);

            this.FactorySettingsButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 1), ZalriVia.Presentation.Components.ImageFileRetriever.Factory_128x128(), this.mainMenuForm.allTextStrings.Navigation_Factory);
            this.FactorySettingsButton.Pressed += new EventHandler(FactorySettingsButton_Pressed);
        }

        private void LabelSettings()
        {
        }

        /// <summary>
        /// Sets the main menu flag bNewSensorData_ActionsFinished to false while work is in
        /// progress and back to true at the end, even when nothing was drawn. An update that
        /// arrives while bFinishedDrawing is false skips the frame instead of starting a second
        /// render.
        /// </summary>
        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            if (this.bStartDrawing)
            {
                this.mainMenuForm.bNewSensorData_ActionsFinished = false;
                if (this.bDraw == true && this.bFinishedDrawing)
                {
                    this.bFinishedDrawing = false;
                    this.PictureBox_ZalriViaForm.Image = this.drawImageClass.ReturnScreenBitmap();
                    this.PictureBox_ZalriViaForm.Refresh();
                    this.bFinishedDrawing = true;
                }
            }

            this.mainMenuForm.bNewSensorData_ActionsFinished = true;
        }

        public override void DisposeAndClose()
        {
            if(this.mainMenuForm != null)
                this.mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);

            // Busy-waits until any render started by the sensor handler has set bFinishedDrawing
            // back to true.
            do
            {
            } while (!this.bFinishedDrawing);

            if (this.drawImageClass != null)
                this.drawImageClass.Dispose();


            if (BackButton != null)
                BackButton.Dispose();

            if (PlussButton != null)
                PlussButton.Dispose();

            if (MinusButton != null)
                MinusButton.Dispose();

            if (FactorySettingsButton != null)
                FactorySettingsButton.Dispose();

            if (this.mainMenuForm != null)
                this.mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);

            if (BackButton != null)
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);

            if (PlussButton != null)
                this.PlussButton.Pressed -= new EventHandler(this.PlussButton_Pressed);

            if (MinusButton != null)
                this.MinusButton.Pressed -= new EventHandler(this.MinusButton_Pressed);

            if (FactorySettingsButton != null)
                this.FactorySettingsButton.Pressed -= new EventHandler(FactorySettingsButton_Pressed);

            if (this.drawImageClass != null)
                this.drawImageClass.Dispose();


            if (BackButton != null)
                BackButton.Dispose();

            if (PlussButton != null)
                PlussButton.Dispose();

            if (MinusButton != null)
                MinusButton.Dispose();

            if (FactorySettingsButton != null)
                FactorySettingsButton.Dispose();

            // The form itself is closed and disposed last, after each object it owns has been
            // released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void PlussButton_Pressed(object sender, EventArgs e)
        {
            // The form stays disabled while the stored value is rewritten, so repeated taps are
            // not handled meanwhile.
            this.Enabled = false;
            
            // Example: with 29 stored, 29 < 30, so 30 is written; with 30 stored, the limit
            // message is shown instead.
            if(this.mainMenuForm.ex.ReadSensorNumberOfTimesToAverageBoomSensor(mainMenuForm.ex.GetCurrentExcavatorName) < this.iMaxAverage)
            {
                this.mainMenuForm.ex.WriteSensorNumberOfTimesToAverageBoomSensor(this.mainMenuForm.ex.GetCurrentExcavatorName,
                    this.mainMenuForm.ex.ReadSensorNumberOfTimesToAverageBoomSensor(this.mainMenuForm.ex.GetCurrentExcavatorName) + this.iValueToAddAverage);

                this.SetDrawImageValuesFilter();

                // The first argument true asks the supervisor to enlarge its sensor arrays to
                // match the higher count.
                this.mainMenuForm.serialPortSupervisor.IncreaseOrDecreaseSensorArrays(true, true);

                this.Enabled = true;
            }
            else
            {
                // At the limit, a message form built with this form and the limit texts is shown,
                // and this method leaves Enabled false.
                TellThingsHaveBeenChosenForm tellThingsForm = new TellThingsHaveBeenChosenForm(this, this.mainMenuForm, this.mainMenuForm.allTextStrings.Sensor_Limit, this.mainMenuForm.allTextStrings.Sensor_Reached);
                tellThingsForm.Visible = true; 
                tellThingsForm.Activate();
            }
        }

        /// <summary>
        /// Alternative gauge setting based on the stored maximum variation: the scale is 30 and the
        /// value is 30 minus that variation, so a variation of 10 gives 20.
        /// </summary>
        private void SetMaxVariationDrawImage()
        {
            this.drawImageClass.fLengthVariationCalibrationScale = this.iMaxAverage;
            this.drawImageClass.fVarianCalibrationValue = this.iMaxAverage - this.mainMenuForm.ex.ReadSensorMaxVariation(mainMenuForm.ex.GetCurrentExcavatorName);
        }

        /// <summary>
        /// The gauge value works out to the stored count itself, since 30 - (30 - n) = n. Example:
        /// n = 5 gives a gauge at 5 of 30 and text ending in " 5/30".
        /// </summary>
        private void SetDrawImageValuesFilter()
        {
            this.drawImageClass.fLengthVariationCalibrationScale = this.iMaxAverage;
            this.drawImageClass.fVarianCalibrationValue = this.drawImageClass.fLengthVariationCalibrationScale - (iMaxAverage - (float)this.mainMenuForm.ex.ReadSensorNumberOfTimesToAverageBoomSensor(mainMenuForm.ex.GetCurrentExcavatorName));
            this.drawImageClass.sVariationCalibrationText = this.mainMenuForm.allTextStrings.Sensor_SetAveraging + " " +
                this.mainMenuForm.ex.ReadSensorNumberOfTimesToAverageBoomSensor(mainMenuForm.ex.GetCurrentExcavatorName).ToString() + "/" + this.iMaxAverage.ToString();
        }

        private void FactorySettingsButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            // Writes the initial value from FileInputOutputConstants; unlike the plus and minus
            // buttons, this path does not call IncreaseOrDecreaseSensorArrays.
            this.mainMenuForm.ex.WriteSensorNumberOfTimesToAverageBoomSensor(this.mainMenuForm.ex.GetCurrentExcavatorName, 
                ZalriVia.ReadWriteClasses.FileInputOutputConstants.iNumberOfTimesToAverageInitialValue);

            this.SetDrawImageValuesFilter();

            this.Enabled = true;
        }

        private void MinusButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            // Example: with 2 stored, 1 is written; with 1 stored, the limit message is shown, so
            // the count never drops below 1.
            if (this.mainMenuForm.ex.ReadSensorNumberOfTimesToAverageBoomSensor(mainMenuForm.ex.GetCurrentExcavatorName) > 1)
            {
                this.mainMenuForm.ex.WriteSensorNumberOfTimesToAverageBoomSensor(this.mainMenuForm.ex.GetCurrentExcavatorName, 
                    this.mainMenuForm.ex.ReadSensorNumberOfTimesToAverageBoomSensor(this.mainMenuForm.ex.GetCurrentExcavatorName) - this.iValueToAddAverage);

                this.SetDrawImageValuesFilter();

                // The first argument false asks the supervisor to shrink its sensor arrays to
                // match the lower count.
                this.mainMenuForm.serialPortSupervisor.IncreaseOrDecreaseSensorArrays(false, true);
                this.Enabled = true;
            }
            else
            {
                TellThingsHaveBeenChosenForm tellThingsForm = new TellThingsHaveBeenChosenForm(this, this.mainMenuForm, this.mainMenuForm.allTextStrings.Sensor_Limit, this.mainMenuForm.allTextStrings.Sensor_Reached);
                tellThingsForm.Visible = true; 
                tellThingsForm.Activate();
            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // The next form is opened and activated before this one is torn down; DisposeAndClose
            // is called last.
            ZalriViaForm goToForm = new AdvancedSensorSettingsForm(this.mainMenuForm, 0);
            goToForm.Visible = true; 
            goToForm.Activate();

            DisposeAndClose();
        }

        #endregion 

	}
}
