/*
 * Calibrates one of two sensor settings, chosen by the PointInSequence passed in: the minimum
 * new-value filter constant or the maximum variation. Plus, Minus and Factory change the stored
 * value for the current excavator name, copy it into drawImageClass as a scale and a bar value,
 * and push it with SetVariationAndFilterConstants. A NewSensorData subscription redraws the screen
 * bitmap from drawImageClass on each sensor event. Back opens VariationCalibrationSettingsForm
 * with the index it was given and then closes this form, unsubscribing and disposing in
 * DisposeAndClose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using ZalriVia.GraphicClasses;
using ZalriVia.DrawingClasses;
using ZalriVia.MainMenu.Settings.MachineSettings;
using ZalriVia.MainMenu.Settings.MachineSettings.NewMachineDetails;
using ZalriVia.Sensor.SerialPortIO;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor;


namespace ZalriVia.MainMenu.Settings.SensorSettings
{
    internal class AlternativeVariationCalibrationForm : ZalriViaForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Step for each filter-constant press: 0.05.
        /// </summary>
        float fValueToAddFilterConstant = 0.05f;
        /// <summary>
        /// Step for each max-variation press: 100.
        /// </summary>
        float fValueToAddVariation = 100;

        /// <summary>
        /// Upper limit for max variation, also used as the full length of its scale.
        /// </summary>
        float fMaxVariaton = 5000;

        bool bStartDrawing = true;
        bool bDraw = true;

        /// <summary>
        /// Set to false only while a redraw is running; DisposeAndClose waits for it to be true
        /// again before disposing drawImageClass.
        /// </summary>
        bool bFinishedDrawing = true;

        DrawImageClass drawImageClass;

        /// <summary>
        /// Index received from the settings form, handed back unchanged when Back opens that form
        /// again.
        /// </summary>
        int iSelectedIndexIncoming;

        /// <summary>
        /// Selects which setting every button handler and the initial setup work on.
        /// </summary>
        PointInSequence pointInSequenceEnum;

        PictureBoxButton BackButton;
        
        PictureBoxButton PlussButton;
        PictureBoxButton MinusButton;

        PictureBoxButton FactorySettingsButton;
        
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
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "AlternativeVariationCalibrationForm";
            this.Text = "AlternativeVariationCalibrationForm";
            this.ResumeLayout(false);
        }

        internal AlternativeVariationCalibrationForm(MainMenuForm mainMenuFormIncoming, PointInSequence pointInSequenceEnumIncoming, int iSelectedIndexFromVarSet)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;

            iSelectedIndexIncoming = iSelectedIndexFromVarSet;

            pointInSequenceEnum = pointInSequenceEnumIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// drawImageClass is sized to the full screen resolution in RefBucket mode. The mode switch
        /// sets the caption and the first scale and value; any other enum value leaves them unset.
        /// The sensor subscription is added only after drawImageClass is ready, so the first event
        /// can draw.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            drawImageClass = new DrawImageClass(new Size(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), mainMenuForm, enumReferenceMode.RefBucket);

            ButtonSettings();
            LabelSettings();

            switch (pointInSequenceEnum)
            {
                case PointInSequence.FilterConstantCalibration:
                    drawImageClass.sVariationCalibrationText = mainMenuForm.allTextStrings.Sensor_CalibrateFilterConstantVariation;
                    SetDrawImageValuesFilter();
                    break;
                case PointInSequence.KickInValueCalibration:
                    drawImageClass.sVariationCalibrationText = mainMenuForm.allTextStrings.Sensor_CalibrateMaxVariation;
                    SetMaxVariationDrawImage();                    
                    break;
            }

            mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            drawImageClass.SetModeToVariationCalibration();
            // Pushes the stored constants so the sensor supervisor starts with the values shown.
            mainMenuForm.serialPortSupervisor.SetVariationAndFilterConstants();
        }
        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            // Buttons sit in the bottom-right grid at row 1: Factory in column 1, Plus in 3 and
            // Minus in 4.
            PlussButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 3, 1), ZalriVia.Presentation.Components.ImageFileRetriever.Navigate_plus128x128(), "");
            PlussButton.Pressed += new EventHandler(PlussButton_Pressed);

            MinusButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 4, 1), ZalriVia.Presentation.Components.ImageFileRetriever.Navigate_minus_128x128(), "");
            MinusButton.Pressed += new EventHandler(MinusButton_Pressed);

            FactorySettingsButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 1), ZalriVia.Presentation.Components.ImageFileRetriever.Factory_128x128(), mainMenuForm.allTextStrings.Navigation_Factory);
            FactorySettingsButton.Pressed += new EventHandler(FactorySettingsButton_Pressed);
            
        }
        private void LabelSettings()
        {
            
        }

        /// <summary>
        /// Clears bNewSensorData_ActionsFinished while working and always sets it back at the end.
        /// An event that arrives while bFinishedDrawing is false skips the redraw rather than
        /// starting a second one.
        /// </summary>
        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            if (bStartDrawing)
            {
                mainMenuForm.bNewSensorData_ActionsFinished = false;
                if (bDraw && bFinishedDrawing)
                {
                    bFinishedDrawing = false;
                    PictureBox_ZalriViaForm.Image = drawImageClass.ReturnScreenBitmap();
                    PictureBox_ZalriViaForm.Refresh();
                    bFinishedDrawing = true;
                }
            }
            mainMenuForm.bNewSensorData_ActionsFinished = true;
        }

        /// <summary>
        /// The handler is removed first so no new redraw can start. The loop then waits for a
        /// running redraw to finish before drawImageClass is disposed, followed by the buttons and
        /// their handlers, and finally CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }
            do { } while (!bFinishedDrawing);
            if (drawImageClass != null) { drawImageClass.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (PlussButton != null) { PlussButton.Dispose(); }
            if (MinusButton != null) { MinusButton.Dispose(); }
            if (FactorySettingsButton != null) { FactorySettingsButton.Dispose(); }

            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (PlussButton != null) { PlussButton.Pressed -= new EventHandler(PlussButton_Pressed); }
            if (MinusButton != null) { MinusButton.Pressed -= new EventHandler(MinusButton_Pressed); }
            if (FactorySettingsButton != null) { FactorySettingsButton.Pressed -= new EventHandler(FactorySettingsButton_Pressed); }
            if (drawImageClass != null) { drawImageClass.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (PlussButton != null) { PlussButton.Dispose(); }
            if (MinusButton != null) { MinusButton.Dispose(); }
            if (FactorySettingsButton != null) { FactorySettingsButton.Dispose(); }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Lowers the stored value, which raises the drawn bar because the bar shows the inverse.
        /// Filter: allowed while the constant is above 0.07, e.g. 0.20 becomes 0.15. Variation:
        /// allowed while it is at least 100, e.g. 300 becomes 200. When the limit is reached, a
        /// limit message form opens and this form is left disabled.
        /// </summary>
        private void PlussButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            switch (pointInSequenceEnum)
            {
                case PointInSequence.FilterConstantCalibration:
                    if (mainMenuForm.ex.ReadSensorMinimumNewValueFilterConstant(mainMenuForm.ex.GetCurrentExcavatorName) > 0.07)
                    {
                        mainMenuForm.ex.WriteSensorMinimumNewValueFilterConstant(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ReadSensorMinimumNewValueFilterConstant(mainMenuForm.ex.GetCurrentExcavatorName) - fValueToAddFilterConstant);
                        SetDrawImageValuesFilter();
                        this.Enabled = true;
                    }
                    else
                    {
                        TellThingsHaveBeenChosenForm thingHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Sensor_Limit, mainMenuForm.allTextStrings.Sensor_Reached);
                        thingHaveBeenChosenForm.Visible = true;
                        thingHaveBeenChosenForm.Activate();
                    }
                    break;
                case PointInSequence.KickInValueCalibration:
                    if (mainMenuForm.ex.ReadSensorMaxVariation(mainMenuForm.ex.GetCurrentExcavatorName) >= fValueToAddVariation)
                    {
                        mainMenuForm.ex.WriteSensorMaxVariation(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ReadSensorMaxVariation(mainMenuForm.ex.GetCurrentExcavatorName) - fValueToAddVariation);
                        SetMaxVariationDrawImage();                        
                        this.Enabled = true;
                    }
                    else
                    {
                        TellThingsHaveBeenChosenForm thingHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Sensor_Limit, mainMenuForm.allTextStrings.Sensor_Reached);
                        thingHaveBeenChosenForm.Visible = true;
                        thingHaveBeenChosenForm.Activate();
                    }
                    break;
            }
            // Runs on every press, including when the limit message was shown.
            mainMenuForm.serialPortSupervisor.SetVariationAndFilterConstants();
        }

        /// <summary>
        /// The bar is drawn against a 5000 scale as 5000 minus the stored variation: a stored 1200
        /// gives 3800.
        /// </summary>
        private void SetMaxVariationDrawImage()
        {
            drawImageClass.fLengthVariationCalibrationScale = fMaxVariaton;
            drawImageClass.fVarianCalibrationValue = fMaxVariaton - mainMenuForm.ex.ReadSensorMaxVariation(mainMenuForm.ex.GetCurrentExcavatorName);
        }

        /// <summary>
        /// The bar is drawn against a 0.95 scale as 1 minus the filter constant: a constant of 0.20
        /// gives 0.80.
        /// </summary>
        private void SetDrawImageValuesFilter()
        {
            drawImageClass.fLengthVariationCalibrationScale = 0.95f;
            drawImageClass.fVarianCalibrationValue = 1 - mainMenuForm.ex.ReadSensorMinimumNewValueFilterConstant(mainMenuForm.ex.GetCurrentExcavatorName);
        }

        /// <summary>
        /// Writes the initial value for the current mode, redraws the bar values, pushes the
        /// constants and re-enables the form.
        /// </summary>
        private void FactorySettingsButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            switch (pointInSequenceEnum)
            {
                case PointInSequence.FilterConstantCalibration:
                    mainMenuForm.ex.WriteSensorMinimumNewValueFilterConstant(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.fFilterConstantInitialValue);
                    SetDrawImageValuesFilter();
                    break;
                case PointInSequence.KickInValueCalibration:
                    mainMenuForm.ex.WriteSensorMaxVariation(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.fMaxVariationInitialValue);
                    SetMaxVariationDrawImage();
                    break;

            }
            mainMenuForm.serialPortSupervisor.SetVariationAndFilterConstants();
            this.Enabled = true;
        }

        /// <summary>
        /// Raises the stored value, which lowers the drawn bar. Filter: allowed while the constant
        /// is below 1, e.g. 0.30 becomes 0.35. Variation: allowed while it is below 5000, e.g. 4900
        /// becomes 5000, after which the limit message appears.
        /// </summary>
        private void MinusButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            switch (pointInSequenceEnum)
            {
                case PointInSequence.FilterConstantCalibration:
                    if (mainMenuForm.ex.ReadSensorMinimumNewValueFilterConstant(mainMenuForm.ex.GetCurrentExcavatorName) < 1)
                    {
                        mainMenuForm.ex.WriteSensorMinimumNewValueFilterConstant(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ReadSensorMinimumNewValueFilterConstant(mainMenuForm.ex.GetCurrentExcavatorName) + fValueToAddFilterConstant);
                        SetDrawImageValuesFilter();
                        this.Enabled = true;
                    }
                    else
                    {
                        TellThingsHaveBeenChosenForm thingHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Sensor_Limit, mainMenuForm.allTextStrings.Sensor_Reached);
                        thingHaveBeenChosenForm.Visible = true;
                        thingHaveBeenChosenForm.Activate();
                    }
                    break;
                case PointInSequence.KickInValueCalibration:
                    if (mainMenuForm.ex.ReadSensorMaxVariation(mainMenuForm.ex.GetCurrentExcavatorName) < fMaxVariaton)
                    {
                        mainMenuForm.ex.WriteSensorMaxVariation(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ReadSensorMaxVariation(mainMenuForm.ex.GetCurrentExcavatorName) + fValueToAddVariation);
                        SetMaxVariationDrawImage();                        
                        this.Enabled = true;
                    }
                    else
                    {
                        TellThingsHaveBeenChosenForm thingHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Sensor_Limit, mainMenuForm.allTextStrings.Sensor_Reached);
                        thingHaveBeenChosenForm.Visible = true;
                        thingHaveBeenChosenForm.Activate();
                    }
                    break;
            }
            mainMenuForm.serialPortSupervisor.SetVariationAndFilterConstants();
        }

        /// <summary>
        /// The settings form is opened and activated before this one is disposed, passing back the
        /// index received at construction.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            VariationCalibrationSettingsForm calibrationForm = new VariationCalibrationSettingsForm(mainMenuForm, iSelectedIndexIncoming);
            calibrationForm.Visible = true;
            calibrationForm.Activate();
            DisposeAndClose();
        }
    }
}
