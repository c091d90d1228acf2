/*
 * Takes the number of degrees the operator says the cutter head turned, turns it into the rotation
 * sensor's angle scale factor and stores the sensor for the current excavator. The constructor
 * receives the raw angle change measured on the previous calibration screen. Setup starts the
 * sensor reading, draws the prompt and builds Back, Save and a plus/minus angle calculator. Save
 * divides the entered degrees by the measured change, replaces the stored sensor and returns to
 * the sensor entry screen. Back returns there without storing anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using ZalriVia;
using ZalriVia.GraphicClasses;

namespace TorlaLin.Forms.Sensor.ExternalSensors.RoationSensors
{
    public class PunchInNumberOfDegreesRotatedRotationSensorForm : ZalriViaForm
    {

        private TorlaLin.Controls.PictureBoxButton BackButton;

        private TorlaLin.Controls.PictureBoxButton SaveButton;

        private Calculator calculator;

        private RotateKnownNumberOfDegreesForm.WindowComeFromEnum windowComeFrom;

        private RotationSensorClass rotationSensor;

        /// <summary>
        /// Raw angle change measured on the calibration screen and used as the divisor of the scale
        /// factor. It may be negative, because only the entered value is made positive.
        /// </summary>
        private double anglesRotated = 0;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Fields are set before AddControlsAndCreateObjects runs, because setup reads mainMenuForm
        /// and rotationSensor. The sensor object passed in is the one later written back.
        /// </summary>
        public PunchInNumberOfDegreesRotatedRotationSensorForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, RotateKnownNumberOfDegreesForm.WindowComeFromEnum windowComeFromIncoming, RotationSensorClass rotationSensor, double anglesRotated)
        {
            InitializeComponent();
            this.anglesRotated = anglesRotated;

            mainMenuForm = mainMenuFormIncoming;
            windowComeFrom = windowComeFromIncoming;
            this.rotationSensor = rotationSensor;

            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            rotationSensor.StartReadingAngles();

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Sensors_DeegresRotated, Graphics_ZalriViaForm);


            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new System.EventHandler(BackButton_Pressed);

            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
            SaveButton.Pressed += new System.EventHandler(SaveButton_Pressed);

            // The operator types the degrees into this calculator; Save reads its Text and its
            // EnteredNumberIsZero flag.
            calculator = mainMenuForm.gmc.calculatorMet.GetRegularPlussMinusAngleCalculator(this);


        }

        private void SaveButton_Pressed(object sender, EventArgs e)
        {
            // A zero entry, or a measured turn of zero, is rejected so the stored scale factor is
            // never zero or infinite. The form stays open for a new entry.
            if (calculator.EnteredNumberIsZero || anglesRotated == 0)
            {
                GeneralErrorForm generalErrorForm = new GeneralErrorForm(this, ErrorState.NameCanNotBeZero);
                generalErrorForm.Visible = true;
                generalErrorForm.Activate();
            }
            else
            {
                double temp = Math.Abs(Convert.ToDouble(calculator.Text));
                rotationSensor.AngleScaleFactor = temp / anglesRotated;

                // The stored rotation sensor entry for the current excavator is deleted before the
                // add, so the record that remains carries the new AngleScaleFactor.
                mainMenuForm.ex.DeleteRotationSensor(0, mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName);
                mainMenuForm.ex.AddNewRotationSensor(rotationSensor, mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName);
                GoToRightForm();
            }

        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            GoToRightForm();
        }

        private void GoToRightForm()
        {
            // WindowComeFromEnum declares only EnterSensor, so this is the only destination. The
            // entry form gets the same rotationSensor object, including any new scale factor.
            if (windowComeFrom == RotateKnownNumberOfDegreesForm.WindowComeFromEnum.EnterSensor)
            {
                EnterSensor.EnterRotationSensorForm enterSensorForm = new EnterSensor.EnterRotationSensorForm(mainMenuForm, rotationSensor);
                enterSensorForm.Show();
                enterSensorForm.Activate();
                DisposeAndClose();
            }
        }



        //+++++++++++++++++++++++++++++++++
        //"Destructor"
        public override void DisposeAndClose()
        {
            // Button handlers are detached before the buttons are disposed. The drawing surface
            // and the buttons are then released, and CloseAndDispose closes the form.
            if (BackButton != null)
            {
                BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            }


            if (SaveButton != null)
            {
                SaveButton.Pressed -= new System.EventHandler(SaveButton_Pressed);
            }



            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }


            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (SaveButton != null)
            {
                SaveButton.Dispose();
            }




            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            // ChooseTypeOfZalriViaWorkForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
