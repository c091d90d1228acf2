/*
 * Lets the user step one of two compass settings up or down, or reset it, for the name returned by
 * GetCurrentExcavatorName, while a live gauge redraws on sensor events. The PointInSequence value
 * given at construction picks the setting that every button works on: either the minimum new-value
 * filter constant or the max variation. Each press reads the stored value, changes it, and
 * refreshes the gauge fields on DrawImageClass through SetDrawImageValuesFilter or
 * SetMaxVariationDrawImage. It then calls SetVariationAndFilterConstants on the serial port
 * supervisor. NewSensorData drives the redraws, and the bFinishedDrawing flag that it toggles is
 * what DisposeAndClose waits on before tearing the form down.
 */
using ZalriVia;
using ZalriVia.DrawingClasses;
using TorlaLin;
using TorlaLin.Controls;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Sensor;
using System.ComponentModel;
using System.Windows.Forms;
using ZalriVia.MainMenu.Settings.SensorSettings;
using ZalriVia.MainMenu.Settings.Hardware.SensorSettings.AdvancedSettings;

namespace TorlaLin.Forms.Sensor.VariationCalibration
{
    public class CompassVariationCalibrationForm : ZalriViaForm
    {
        private IContainer components;
        /// <summary>
        /// Picks which setting the plus, minus and factory buttons change. Only
        /// FilterConstantCalibration and KickInValueCalibration are handled; for any other value,
        /// every switch in this class does nothing.
        /// </summary>
        private PointInSequence pointInSequenceEnum;
        private PictureBoxButton BackButton;
        private PictureBoxButton PlussButton;
        private PictureBoxButton MinusButton;
        private PictureBoxButton FactorySettingsButton;
        private DrawImageClass drawImageClass;
        /// <summary>
        /// The index handed over at construction, passed back unchanged to
        /// AdvancedSensorSettingsForm when Back is pressed.
        /// </summary>
        private int iSelectedIndexIncoming;

        /// <summary>
        /// The filter constant changes by this step on each press. With the limits in
        /// PlussButton_Pressed and MinusButton_Pressed, a value on the 0.025 grid moves between
        /// about 0.025 and 1.0.
        /// </summary>
        private float fValueToAddFilterConstant = 0.025f;
        /// <summary>
        /// The max variation changes by this step on each press: PlussButton_Pressed subtracts it
        /// and MinusButton_Pressed adds it.
        /// </summary>
        private float fValueToAddVariation = 0.08726646f;
        /// <summary>
        /// The upper bound for the stored max variation in MinusButton_Pressed, and also the full
        /// length of the gauge scale in SetMaxVariationDrawImage.
        /// </summary>
        private float fMaxVariaton = 1.2217305f;
        /// <summary>
        /// bStartDrawing and bDraw gate the redraw in serialPortSupervisor_NewSensorData.
        /// bFinishedDrawing is false only while a bitmap is being produced and shown.
        /// </summary>
        private bool bStartDrawing = true;
        private bool bDraw = true;
        private bool bFinishedDrawing = true;


        /// <summary>
        /// The fields are stored before AddControlsAndCreateObjects runs, because it reads
        /// mainMenuForm and pointInSequenceEnum to pick the caption and the gauge values.
        /// </summary>
        public CompassVariationCalibrationForm(MainMenuForm mainMenuFormIncoming, PointInSequence pointInSequenceEnumIncoming, int iSelectedIndexFromVarSet)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            iSelectedIndexIncoming = iSelectedIndexFromVarSet;
            pointInSequenceEnum = pointInSequenceEnumIncoming;
            AddControlsAndCreateObjects();
        }



        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // The drawing surface is sized to the full screen resolution taken from mainMenuForm,
            // not to this form's client size.
            drawImageClass = new DrawImageClass(new System.Drawing.Size(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), mainMenuForm, enumReferenceMode.RefBucket);



            ButtonSettings();
            LabelSettings();

            // Sets the gauge caption and its initial scale and value from the stored setting, so
            // the first redraw already shows the current value.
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

            // Subscribing after drawImageClass is created means the handler never finds it null.
            // The compass mode is then set, and the current constants are pushed to the serial
            // port supervisor.
            mainMenuForm.serialPortSupervisor.NewSensorData += serialPortSupervisor_NewSensorData;
            drawImageClass.SetModeToVariationCalibrationCompass();
            mainMenuForm.serialPortSupervisor.SetVariationAndFilterConstants();

        }

        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new System.EventHandler(BackButton_Pressed);

            PlussButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 3, 1), ZalriVia.Presentation.Components.ImageFileRetriever.Navigate_plus128x128(), "");
            PlussButton.Pressed += new System.EventHandler(this.PlussButton_Pressed);

            MinusButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 4, 1), ZalriVia.Presentation.Components.ImageFileRetriever.Navigate_minus_128x128(), "");
            MinusButton.Pressed += new System.EventHandler(MinusButton_Pressed);

            FactorySettingsButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 1), ZalriVia.Presentation.Components.ImageFileRetriever.Factory_128x128(), mainMenuForm.allTextStrings.Navigation_Factory);
            FactorySettingsButton.Pressed += new System.EventHandler(this.FactorySettingsButton_Pressed);
        }

        private void LabelSettings()
        {
        }

        /// <summary>
        /// Runs on every NewSensorData event. The bNewSensorData_ActionsFinished flag on
        /// mainMenuForm is false while this handler works and is set true on every exit, including
        /// when drawing is switched off. A new bitmap is produced only if the previous one has
        /// finished, so a sample that arrives mid-draw is skipped rather than queued.
        /// </summary>
        private void serialPortSupervisor_NewSensorData(object sender, System.EventArgs e)
        {
            if (bStartDrawing)
            {
                mainMenuForm.bNewSensorData_ActionsFinished = false;

                if (bDraw && bFinishedDrawing)
                {
                    // Cleared before rendering and set again after Refresh. DisposeAndClose spins
                    // on this flag, so it waits out ReturnScreenBitmap and Refresh before
                    // disposing drawImageClass.
                    bFinishedDrawing = false;
                    PictureBox_ZalriViaForm.Image = drawImageClass.ReturnScreenBitmap();
                    PictureBox_ZalriViaForm.Refresh();
                    bFinishedDrawing = true;
                }
            }
            mainMenuForm.bNewSensorData_ActionsFinished = true;
        }


        /// <summary>
        /// The teardown order matters. Unsubscribing from NewSensorData first stops new redraws
        /// from starting; the loop then waits for any redraw already running, and only after that
        /// are drawImageClass and the buttons disposed.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -= serialPortSupervisor_NewSensorData;
            }
            // Spins without sleeping or yielding until bFinishedDrawing is true.
            do
            {
                //wait
            } while (!bFinishedDrawing);

            if (drawImageClass != null) { drawImageClass.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (PlussButton != null) { PlussButton.Dispose(); }
            if (MinusButton != null) { MinusButton.Dispose(); }
            if (FactorySettingsButton != null) { FactorySettingsButton.Dispose(); }


            // Removing a delegate that is not subscribed does nothing in .NET, so these removals
            // leave the event lists as the first block left them.
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -= serialPortSupervisor_NewSensorData;
            }
            if (BackButton != null) { BackButton.Pressed -= new System.EventHandler(BackButton_Pressed); }
            if (PlussButton != null) { PlussButton.Pressed -= new System.EventHandler(PlussButton_Pressed); }
            if (MinusButton != null) { MinusButton.Pressed -= new System.EventHandler(MinusButton_Pressed); }
            if (FactorySettingsButton != null) { FactorySettingsButton.Pressed -= new System.EventHandler(FactorySettingsButton_Pressed); }

            if (drawImageClass != null) { drawImageClass.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (PlussButton != null) { PlussButton.Dispose(); }
            if (MinusButton != null) { MinusButton.Dispose(); }
            if (FactorySettingsButton != null) { FactorySettingsButton.Dispose(); }

            // The form itself is closed and disposed last, after its own controls and
            // subscriptions have been released.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Plus lowers the stored number because the gauge draws its complement: 1 minus the filter
        /// constant, or fMaxVariaton minus the max variation. For example, a filter constant of
        /// 0.10 becomes 0.075, and the gauge value goes from 0.90 to 0.925.
        /// SetVariationAndFilterConstants runs after either branch, including at the limit.
        /// </summary>
        private void PlussButton_Pressed(object sender, System.EventArgs e)
        {
            Enabled = false;
            switch (pointInSequenceEnum)
            {
                case PointInSequence.FilterConstantCalibration:
                    // This is the lower limit: a step is taken only while the value is above 0.03.
                    // From 0.05, one press gives 0.025, and the next press shows the limit
                    // message.
                    if (mainMenuForm.ex.ReadCompassMinimumNewValueFilterConstant(mainMenuForm.ex.GetCurrentExcavatorName) > 0.03)
                    {
                        mainMenuForm.ex.WriteCompassMinimumNewValueFilterConstant(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ReadCompassMinimumNewValueFilterConstant(mainMenuForm.ex.GetCurrentExcavatorName) - fValueToAddFilterConstant);
                        SetDrawImageValuesFilter();
                        Enabled = true;
                    }
                    else
                    {
                        // At the limit, the stored value is not changed, and a message form with
                        // the limit texts is shown over this form.
                        new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Sensor_Limit, mainMenuForm.allTextStrings.Sensor_Reached) { Visible = true }.Activate();
                    }
                    break;
                case PointInSequence.KickInValueCalibration:
                    // Both sides are rounded to three decimals, so a value left a hair under the
                    // step by float subtraction still counts as equal. For example, 0.17453292
                    // minus 0.08726646 gives about 0.0873; since 0.087 >= 0.087, one more press
                    // reaches about 0, and the press after that shows the limit message.
                    if ((float)System.Math.Round(mainMenuForm.ex.ReadCompassMaxVariation(mainMenuForm.ex.GetCurrentExcavatorName), 3) >= (float)System.Math.Round(fValueToAddVariation, 3))
                    {
                        mainMenuForm.ex.WriteCompassMaxVariation(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ReadCompassMaxVariation(mainMenuForm.ex.GetCurrentExcavatorName) - fValueToAddVariation);
                        SetMaxVariationDrawImage();
                        Enabled = true;
                    }
                    else
                    {
                        new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Sensor_Limit, mainMenuForm.allTextStrings.Sensor_Reached) { Visible = true }.Activate();
                    }
                    break;
            }
            mainMenuForm.serialPortSupervisor.SetVariationAndFilterConstants();
        }

        /// <summary>
        /// The scale spans fMaxVariaton, and the drawn value is how far the stored max variation
        /// lies below it. For example, a stored 1.2217305 draws 0, and a stored 0.3490658 draws
        /// about 0.873.
        /// </summary>
        private void SetMaxVariationDrawImage()
        {
            drawImageClass.fLengthVariationCalibrationScale = fMaxVariaton;
            drawImageClass.fVarianCalibrationValue = fMaxVariaton - mainMenuForm.ex.ReadCompassMaxVariation(mainMenuForm.ex.GetCurrentExcavatorName);
        }

        /// <summary>
        /// The scale length of 0.975 equals 1 minus the lowest filter constant Plus reaches on the
        /// 0.025 grid. A constant of 0.025 therefore fills the scale, and a constant of 1.0 draws
        /// 0.
        /// </summary>
        private void SetDrawImageValuesFilter()
        {
            drawImageClass.fLengthVariationCalibrationScale = 0.975f;
            drawImageClass.fVarianCalibrationValue = 1 - mainMenuForm.ex.ReadCompassMinimumNewValueFilterConstant(mainMenuForm.ex.GetCurrentExcavatorName);
        }

        /// <summary>
        /// Writes the initial value from fFilterConstantInitialValueCompass or
        /// fMaxVariationCompassInitialValue for the current name. It then refreshes the gauge
        /// values, re-enables the form and pushes the constants.
        /// </summary>
        private void FactorySettingsButton_Pressed(object sender, System.EventArgs e)
        {
            Enabled = false;
            switch (pointInSequenceEnum)
            {
                case PointInSequence.FilterConstantCalibration:
                    mainMenuForm.ex.WriteCompassMinimumNewValueFilterConstant(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.fFilterConstantInitialValueCompass);
                    SetDrawImageValuesFilter();
                    break;
                case PointInSequence.KickInValueCalibration:
                    mainMenuForm.ex.WriteCompassMaxVariation(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.fMaxVariationCompassInitialValue);
                    SetMaxVariationDrawImage();
                    break;
            }
            Enabled = true;
            mainMenuForm.serialPortSupervisor.SetVariationAndFilterConstants();
        }

        /// <summary>
        /// Minus raises the stored number, so the drawn gauge value goes down.
        /// SetVariationAndFilterConstants runs after either branch, including at the limit.
        /// </summary>
        private void MinusButton_Pressed(object sender, System.EventArgs e)
        {
            Enabled = false;
            switch (pointInSequenceEnum)
            {
                case PointInSequence.FilterConstantCalibration:
                    // The value is rounded to three decimals before the check, so accumulated
                    // float error doesn't block the last step. From 0.975, one press gives 1.0,
                    // and the next press shows the limit message.
                    if ((float)System.Math.Round(mainMenuForm.ex.ReadCompassMinimumNewValueFilterConstant(mainMenuForm.ex.GetCurrentExcavatorName), 3) <= 0.975)
                    {
                        mainMenuForm.ex.WriteCompassMinimumNewValueFilterConstant(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ReadCompassMinimumNewValueFilterConstant(mainMenuForm.ex.GetCurrentExcavatorName) + fValueToAddFilterConstant);
                        SetDrawImageValuesFilter();
                        Enabled = true;
                    }
                    else
                    {
                        new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Sensor_Limit, mainMenuForm.allTextStrings.Sensor_Reached) { Visible = true }.Activate();
                    }
                    break;
                case PointInSequence.KickInValueCalibration:
                    // This is the upper limit: a step is taken only if the result would not exceed
                    // fMaxVariaton. Unlike the check in Plus, no rounding is applied here.
                    if (mainMenuForm.ex.ReadCompassMaxVariation(mainMenuForm.ex.GetCurrentExcavatorName) + fValueToAddVariation <= fMaxVariaton)
                    {
                        mainMenuForm.ex.WriteCompassMaxVariation(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ReadCompassMaxVariation(mainMenuForm.ex.GetCurrentExcavatorName) + fValueToAddVariation);
                        SetMaxVariationDrawImage();
                        Enabled = true;
                    }
                    else
                    {
                        new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Sensor_Limit, mainMenuForm.allTextStrings.Sensor_Reached) { Visible = true }.Activate();
                    }
                    break;
            }
            mainMenuForm.serialPortSupervisor.SetVariationAndFilterConstants();
        }


        /// <summary>
        /// A call made off the UI thread is re-run through Invoke. If the form is already disposed,
        /// Invoke throws ObjectDisposedException, which is logged, and the press is dropped.
        /// </summary>
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            if (InvokeRequired)
            {
                try
                {
                    this.Invoke((System.Windows.Forms.MethodInvoker)delegate
                    {
                        this.BackButton_Pressed(sender, e);
                    });
                }
                catch (System.ObjectDisposedException ex)
                {
                    ZalriVia.Common.Logging.ExceptionLogger.LogToFile(ex);
                }
                return;
            }

            // The next form is shown before this one is torn down, and it receives the index this
            // form was given.
            new AdvancedSensorSettingsForm(mainMenuForm, iSelectedIndexIncoming) { Visible = true }.Activate();
            DisposeAndClose();

        }



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // This is the designer cleanup pattern: components is disposed only when disposing is
            // true.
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
            // CompassVariationCalibrationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "CompassVariationCalibrationForm";
            this.Text = "CompassVariationCalibrationForm";

            this.ResumeLayout(false);

        }
        #endregion

    }
}
