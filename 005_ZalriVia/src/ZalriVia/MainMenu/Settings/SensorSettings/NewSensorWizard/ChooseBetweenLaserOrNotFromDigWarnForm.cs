/*
 * First step of the new-sensor wizard when it is entered from the digging warnings; the step
 * counter is drawn as "1/3". The user picks arm laser sensor or arm sensor from a list that starts
 * on the first item. Next stores the chosen type and name, marked as uncalibrated, in a fresh
 * NewSensorWizard_TemporaryStore. It then builds the serial-number step around that store and
 * hands it, with this form, to TellThingsHaveBeenChosenForm. Back rebuilds the digging-warnings
 * form from a new settings check and closes this one.
 */
using System;
using System.Windows.Forms;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using ZalriVia.GraphicClasses;
using System.Drawing;

namespace ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard
{       internal class ChooseBetweenLaserOrNotFromDigWarnForm : ZalriViaForm
    {       System.ComponentModel.IContainer components = null;
            ZalriVia.GraphicClasses.PictureBoxButton BackButton;
            ZalriVia.GraphicClasses.PictureBoxButton NextButton;
            ZalriVia.GraphicClasses.OneColumnListBox SensorTypeListBox;
            /// <summary>
            /// Created fresh in each setup run and handed to the serial-number step, which carries
            /// the wizard's choices forward.
            /// </summary>
            NewSensorWizard_TemporaryStore  newSensorWizard_TemporaryStore;

        /// <summary>
        /// Designer components are disposed only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {       if (disposing && (components != null))
                {       components.Dispose();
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
                // ChooseBetweenLaserOrNotFromDigWarnForm
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
                this.AutoScroll = true;
                this.ClientSize = new System.Drawing.Size(638, 455);
                this.Name = "ChooseBetweenLaserOrNotFromDigWarnForm";
                this.Text = "EnterSensorTypeForm";
                this.ResumeLayout(false);
        }

        #endregion

        #region Constructor
        /// <summary>
        /// mainMenuForm is assigned before setup because every setup step reads it.
        /// </summary>
        internal ChooseBetweenLaserOrNotFromDigWarnForm(MainMenuForm mainMenuForm)
        {       InitializeComponent();                          //needed to call the constructor for the form

                this.mainMenuForm= mainMenuForm;
                AddControlsAndCreateObjects();
        }
        #endregion

        #region AddControlsAndCreateObjects
        /// <summary>
        /// The list is filled by ListBoxSettings before SelectedIndex is set to 0, so a selection
        /// exists before the user touches the list.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {       try
                {       newSensorWizard_TemporaryStore = new NewSensorWizard_TemporaryStore();
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        ButtonSettings();
                        LabelSettings();
                        ListBoxSettings();

                        SensorTypeListBox.SelectedIndex = 0;
                }
                catch (OutOfMemoryException)
                {       MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                        MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                        // The picture box is disposed before the forced collection, and the whole
                        // setup then runs again from the start.
                        PictureBox_ZalriViaForm.Dispose();
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        AddControlsAndCreateObjects();                                                  //recursively restart the program
                }
        }
        #endregion

        #region DisposeAndClose
        /// <summary>
        /// The form is closed at the end with Close, after its picture box, list and buttons are
        /// disposed and their handlers removed.
        /// </summary>
        internal override void DisposeAndClose()
        {       if (PictureBox_ZalriViaForm != null)
                {       PictureBox_ZalriViaForm.Dispose();
                }
                if(SensorTypeListBox!=null)
                {       SensorTypeListBox.Dispose();
                }
                if(NextButton!=null)
                {       NextButton.Dispose();
                }
                if(BackButton != null)
                {       BackButton.Dispose();
                }
                if(BackButton!=null)
                {       BackButton.Pressed-=new EventHandler(BackButton_Pressed);
                }
                if(NextButton != null)
                {       NextButton.Pressed-=new EventHandler(NextButton_Pressed);
                }
                if(PictureBox_ZalriViaForm!=null)
                {       PictureBox_ZalriViaForm.Dispose();
                }
                if(SensorTypeListBox!=null)
                {       SensorTypeListBox.Dispose();
                }
                if(NextButton!=null)
                {       NextButton.Dispose();
                }
                if(BackButton!=null)
                {       BackButton.Dispose();
                }
                Close();
        }
        #endregion

        #region LabelSettings
        /// <summary>
        /// Two texts are drawn on the form graphics. The machine mode goes at the tracking-label
        /// position. The step counter "1/3" goes at window width minus side distance minus label
        /// width, so its right edge keeps that distance from the window's right side.
        /// </summary>
        void LabelSettings()
        {       Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                Graphics_ZalriViaForm.DrawString("1/3", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.graphicParameters.MenuWindowSizeGet.Width - mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide - mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
        }
        #endregion

        #region ListBoxSettings
        /// <summary>
        /// The order of the added items defines the indexes used in NextButton_Pressed: 0 is the
        /// arm laser sensor and 1 is the arm sensor. Change both places together.
        /// </summary>
        void ListBoxSettings()
        {       SensorTypeListBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Sensor_TellToEnterSensorTypeText,"", mainMenuForm);     //tell to select type

                SensorTypeListBox.AddItem(mainMenuForm.allTextStrings.Sensor_ArmLaser);
                SensorTypeListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Arm);
        }
        #endregion

        #region ButtonSettings
        void ButtonSettings()
        {       Point FormStartPointMenu  = Location;
                Rectangle  BackButtonRectangle   = new Rectangle((FormStartPointMenu.X+mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide),//where the button is being placed
                                                                (this.Location.Y+mainMenuForm.graphicParameters.MenuWindowSizeGet.Height  -mainMenuForm.graphicParameters.MenuBackButtonHeight-mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom),                                                          //Y position of the focused area of the button
                                                                (mainMenuForm.graphicParameters.MenuBackButtonWidth),
                                                                (mainMenuForm.graphicParameters.MenuBackButtonHeight));      //the focused width and height


                Point FormStartPoint    = Location;
                Rectangle  SelectButtonRectangle         = new Rectangle((FormStartPoint.X+mainMenuForm.graphicParameters.MenuWindowSizeGet.Width- mainMenuForm.graphicParameters.SelectButtonWidth-mainMenuForm.graphicParameters.SelectButtonDistanceFromSide), //Rectangle being the focused area of the button, X cordinate
                                                                (this.Location.Y+mainMenuForm.graphicParameters.MenuWindowSizeGet.Height-mainMenuForm.graphicParameters.SelectButtonHeight-mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom),                           //Y cordinate
                                                                (mainMenuForm.graphicParameters.SelectButtonWidth),                  //focused Rectangle width
                                                                (mainMenuForm.graphicParameters.SelectButtonHeight));                //focused Rectangle height

                // Back and Next come from the shared button factory; only their Pressed handlers
                // are set here.
                BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                BackButton.Pressed+=new EventHandler(BackButton_Pressed);

                NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                NextButton.Pressed+=new EventHandler(NextButton_Pressed);
        }
        #endregion

        #region BackButtonEvent
        /// <summary>
        /// The digging-warnings form is given a fresh result of
        /// CheckExcavatorSettingsOKBeforeDigging, so it reflects the current settings.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {       this.Enabled=false;

                //return form
                DiggingWarningsForm diggingWarningForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");

                // Any exception while showing the warnings form is swallowed, so this form still
                // closes below.
                try
                {       diggingWarningForm.Visible=true;
                        diggingWarningForm.Activate();
                }
                catch
                {
                }

                DisposeAndClose();
        }
        #endregion

        #region go to the next window
        /// <summary>
        /// Disabling this form blocks further presses while the confirmation form is up. This form
        /// is not closed here; it is passed on as the first argument of
        /// TellThingsHaveBeenChosenForm.
        /// </summary>
        void NextButton_Pressed(object sender, EventArgs e)
        {       this.Enabled = false;

                // A sensor entered through the wizard starts uncalibrated.
                newSensorWizard_TemporaryStore.SensorCalibrated = false;                            //cant call this sensor calibrated

                // The selected list index is mapped to a sensor type and name. Any index other
                // than 0 or 1 leaves both unset in the store.
                switch(SensorTypeListBox.SelectedIndex)
                {       case 0:
                                newSensorWizard_TemporaryStore.SensorType = ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.ArmLaserSensor;
                                newSensorWizard_TemporaryStore.SensorName = mainMenuForm.ex.ArmLaserSensorString;
                        break;
                case 1:
                                newSensorWizard_TemporaryStore.SensorType = ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.ArmSensor;
                                newSensorWizard_TemporaryStore.SensorName = mainMenuForm.ex.ArmSensorString;                              
                        break;
                }

                // The serial-number step is only constructed here. It is handed to
                // TellThingsHaveBeenChosenForm rather than shown directly.
                NewSensorWizard_SensorSerialNumber newSensorWizard_SensorSerialNumber=new NewSensorWizard_SensorSerialNumber(mainMenuForm, newSensorWizard_TemporaryStore, "");


                // The confirmation form receives the name of the chosen item and the "choose"
                // navigation text, along with this form and the next step.
                new TellThingsHaveBeenChosenForm(this,
                                                 newSensorWizard_SensorSerialNumber,
                                                 mainMenuForm,
                                                 SensorTypeListBox.ItemName(SensorTypeListBox.SelectedIndex),
                                                 mainMenuForm.allTextStrings.Navigation_Choose) {Visible=true}.Activate();
        }
        #endregion
    }
}
