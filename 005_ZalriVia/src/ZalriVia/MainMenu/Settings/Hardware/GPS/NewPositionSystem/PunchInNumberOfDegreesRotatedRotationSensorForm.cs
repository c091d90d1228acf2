/*
 * Lets the user type how many degrees a rotation sensor was really turned, and turns that into the
 * sensor's angle scale factor. The caller supplies the angle the sensor measured. The constructor
 * stores the caller's data and then calls AddControlsAndCreateObjects, which starts the sensor
 * reading angles, draws the texts, and creates the buttons and the angle calculator. Save divides
 * the typed angle by the measured one and re-stores the sensor for the current excavator. Save and
 * Back both leave through GoToRightForm, which picks the next form from windowComeFrom.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.Settings.SensorSettings.ExternalSensors;
using ZalriVia.MainMenu.Settings.Hardware.SensorSettings.ExternalSensors.RoationSensors;
using ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor;
using ZalriVia.GraphicClasses;
using ZalriVia.Startup;
using ZalriVia.MainMenu;
using ZalriVia.Sensor.SerialPortIO;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem
{       internal class PunchInNumberOfDegreesRotatedRotationSensorForm : ZalriViaForm
        {       PictureBoxButton BackButton;
                PictureBoxButton SaveButton;
                Calculator calculator;

                /// <summary>
                /// Chooses the form GoToRightForm opens. Only EnterSensor opens a form and closes
                /// this one.
                /// </summary>
                RotateKnownNumberOfDegreesForm.WindowComeFromEnum windowComeFrom;

                ZalriVia.MainMenu.Settings.Hardware.SensorSettings.ExternalSensors.RoationSensors.RotationSensorClass rotationSensor;

                /// <summary>
                /// Angle the sensor measured during the known rotation, given by the caller. It is
                /// the divisor of AngleScaleFactor, which is why SaveButton_Pressed refuses zero.
                /// Its sign is kept.
                /// </summary>
                double anglesRotated;

                System.ComponentModel.IContainer components = null;
        

        #region public PunchInNumberOfDegreesRotatedRotationSensorForm(RotateKnownNumberOfDegreesForm.WindowComeFromEnum windowComeFromIncoming)
        /// <summary>
        /// The fields must be set before AddControlsAndCreateObjects runs, because it dereferences
        /// mainMenuForm and rotationSensor.
        /// </summary>
        internal PunchInNumberOfDegreesRotatedRotationSensorForm(MainMenuForm mainMenuForm, RotateKnownNumberOfDegreesForm.WindowComeFromEnum windowComeFromIncoming, ZalriVia.MainMenu.Settings.Hardware.SensorSettings.ExternalSensors.RoationSensors.RotationSensorClass rotationSensor, double anglesRotated)
        {       InitializeComponent();                                                                                 //needed to call the constructor for the form
                this.anglesRotated=anglesRotated;
                this.mainMenuForm= mainMenuForm;
                this.windowComeFrom=windowComeFromIncoming;
                this.rotationSensor=rotationSensor;

                AddControlsAndCreateObjects();
        }
        #endregion
        #region void AddControlsAndCreateObjects()                      //lägger till all kontroll och tillhörnade objekt i Formen
        /// <summary>
        /// Reading starts as soon as the form is built, before any button is pressed.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {       rotationSensor.StartReadingAngles();

                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                // Both texts are drawn onto the form's own graphics: the current machine mode as
                // tracking text, and the instruction to enter degrees rotated.
                mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
                mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Sensors_DeegresRotated, Graphics_ZalriViaForm);

                BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                BackButton.Pressed += new EventHandler(BackButton_Pressed);

                // Calculator-type save button; SaveButton_Pressed reads the calculator's text when
                // it is pressed.
                SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
                SaveButton.Pressed+=new EventHandler(SaveButton_Pressed);

                // The calculator accepts plus or minus angles, so the user can type the turn
                // either way.
                calculator = mainMenuForm.gmc.calculatorMet.GetRegularPlussMinusAngleCalculator(this);
        }
        #endregion
        #region SaveButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// A zero typed value or a zero measured angle opens an error form and leaves everything
        /// unchanged. Otherwise the sign of the typed value is dropped while the sign of
        /// anglesRotated is kept. For example, typing -90 after a measured -45 gives 90 / -45 =
        /// -2.0.
        /// </summary>
        void SaveButton_Pressed(object sender, EventArgs e)
        {       if(calculator.EnteredNumberIsZero==true || anglesRotated==0)
                {       new GeneralErrorForm(this, ErrorState.NameCanNotBeZero) {Visible=true}.Activate(); 
                }
                else
                {      double degreesToTurnCalculator=Math.Abs(Convert.ToDouble(calculator.Text));   //Enter degrees counterclockwise and clockwise, this is to OK both forms

                       // Scale factor = real degrees / measured degrees. For example, entering 90
                       // when the sensor measured 45 gives 2.0. A measured angle of zero is
                       // refused above.
                       rotationSensor.AngleScaleFactor=degreesToTurnCalculator/anglesRotated;

                        // The entry at index 0 is deleted first and the updated sensor added after
                        // it, so the new AngleScaleFactor is what gets stored for the current
                        // excavator.
                        mainMenuForm.ex.DeleteRotationSensor(0,mainMenuForm,mainMenuForm.ex.GetCurrentExcavatorName);
                        mainMenuForm.ex.AddNewRotationSensor(rotationSensor,mainMenuForm,mainMenuForm.ex.GetCurrentExcavatorName);
                        GoToRightForm();
                }
        }
        #endregion
        #region BackButton_Pressed(object sender, EventArgs e)
        /// <summary>
        /// Back leaves without changing AngleScaleFactor or the stored sensor.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {       GoToRightForm();
        }
        #endregion

        /// <summary>
        /// The next form is shown before this one closes, so a window stays on screen throughout.
        /// </summary>
        void GoToRightForm()
        {       switch(windowComeFrom)
                {       case RotateKnownNumberOfDegreesForm.WindowComeFromEnum.EnterSensor:
                                          new EnterRotationSensorForm(mainMenuForm, rotationSensor) {Visible=true}.Activate();
                                DisposeAndClose();
                        break;
                }  
        }
        #region  void DisposeAndClose()
        /// <summary>
        /// Each `-=` removes the handler added earlier, because delegates compare equal when target
        /// and method match. This happens before the buttons are disposed.
        /// </summary>
        internal override void DisposeAndClose()
        {       if(BackButton!=null)
                {       BackButton.Pressed-=new EventHandler(BackButton_Pressed);
                }
                if(SaveButton!=null)
                {       SaveButton.Pressed-=new EventHandler(SaveButton_Pressed);
                }
                if(PictureBox_ZalriViaForm!=null)
                {      PictureBox_ZalriViaForm.Dispose(); 
                }
                if(BackButton!=null)
                {       BackButton.Dispose(); 
                }
                if(SaveButton!=null)
                {       SaveButton.Dispose(); 
                }

                // The final close and dispose of the form itself.
                UseFulDisposeMethods.CloseAndDispose(this);
        }
        /// <summary>
        /// Designer components are disposed only on the explicit disposing path.
        /// </summary>
        protected override void Dispose( bool disposing )
        {       if( disposing )
                {       if (components != null) 
                        {       components.Dispose();
                        }
                }
                base.Dispose( disposing );
        }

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
 }  //between curly bracket of the class
}     //between curly brackets of the namespace
