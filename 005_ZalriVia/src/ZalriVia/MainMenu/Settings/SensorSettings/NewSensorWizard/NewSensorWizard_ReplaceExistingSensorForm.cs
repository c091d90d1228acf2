using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

//own 
using ZalriVia.GraphicClasses;
using ZalriVia.Sensor.SerialPortIO;

using ZalriVia.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard
{
    /// <summary>
    /// A form that asks if you want to replace a currently existing sensor with a new
    /// or just need to add an additional sensor. There are 2 different constructors,
    /// this form can tell if you want to replace the pitchroll or the arm sensor, but
    /// not both sensors.
    /// </summary>
    class NewSensorWizard_ReplaceExistingSensorForm : ZalriViaForm
    {
        /// <summary>
        /// Designer container; it is released in Dispose only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        //used to keep track of which class that created this form.
        private enum enumClassCreatedBy
        {
            /// <summary>
            /// Records which constructor ran. This decides which of the two bools is meaningful and
            /// which NewSensorWizard_SensorSerialNumber overload the Yes button calls.
            /// </summary>
            Constructor1_ReplaceArmSensor,
            Constructor2_ReplacePitchRollSensor
        }


        /// <summary>
        /// This is used to bring with us the serialnumbers etc. that we have already set
        /// in the wizard sequence.
        /// </summary>
        private NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStore;


        /// <summary>
        /// Backbutton that forwards you to the NewSensorWizard_Step1_SensorType.
        /// </summary>
        private PictureBoxButton BackButton;

        /// <summary>
        /// Yes button that forwards you to the NewSensorWizard_SensorSerialNumber.
        /// </summary>
        private PictureBoxButton YesButton;

        /// <summary>
        /// No button that forwards you to the NewSensorWizard_Step1_SensorType.
        /// </summary>
        private PictureBoxButton NoButton;

        //Lets this class keep track of which class that created this class.
        private enumClassCreatedBy ClassCreatedBy;

        //bool for 1. constructor
        /// <summary>
        /// Determines if the arm sensor needs to be replaced. ONLY USED IF CLASSCREATEDBY == CONSTRUCTOR1_REPLACEARMSENSOR.
        /// </summary>
        bool bArmSensorMustBeReplaced;

        //bool for 2. constructor
        /// <summary>
        /// Determines if the pitchroll sensor needs to be replaced. ONLY USED IF CLASSCREATEDBY == CONSTRUCTOR2_REPLACEPITCHROLLSENSOR.
        /// </summary>
        bool bPitchRollSensorMustBeReplaced;

        /// <summary>
        /// Variable to determine which sensor is currently being used, because its not always 1,2,3 or 4         
        /// </summary>
        ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor currentSensorEnum;


        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // Managed objects are released only on an explicit Dispose, not on the finalizer path.
            if (disposing && components != null)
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

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NewSensorWizard_ReplaceArmSensorForm";
            this.Text = "NewSensorWizard_ReplaceArmSensorForm";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Constructor used to create an instance of this Class.
        /// </summary>
        /// <param name="mainMenuFormIncoming">     </param>
        /// <param name="newSensorWizard_TemporaryStoreIncoming">   This class holds variables that are not used until the end of the wiz. </param>
        /// <param name="currentSensorEnumIncoming">    </param>
        /// <param name="bArmSensorMustBeReplacedIncoming">  </param>
        internal NewSensorWizard_ReplaceExistingSensorForm(MainMenuForm mainMenuFormIncoming, NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStoreIncoming, ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor currentSensorEnumIncoming,  bool bArmSensorMustBeReplacedIncoming)
        {
            // This overload takes the sensor enum before the bool. Argument order alone selects
            // the arm-sensor path.
            InitializeComponent();


            //set which constructor that made you.
            ClassCreatedBy = enumClassCreatedBy.Constructor1_ReplaceArmSensor;


            //set values.
            mainMenuForm = mainMenuFormIncoming;
            // Handed on unchanged to the serial number step when Yes is pressed.
            newSensorWizard_TemporaryStore = newSensorWizard_TemporaryStoreIncoming;

            currentSensorEnum = currentSensorEnumIncoming;


            //used in 1. constructor
            bArmSensorMustBeReplaced = bArmSensorMustBeReplacedIncoming;


            //create buttons and labels.
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Constructor used to create an instance of this Class.
        /// </summary>
        /// <param name="mainMenuFormIncoming">     </param>
        /// <param name="newSensorWizard_TemporaryStoreIncoming">   This class holds variables that are not used until the end of the wiz. </param>
        /// <param name="bPitchRollSensorMustBeReplacedIncoming">  </param>
        /// <param name="currentSensorEnumIncoming">    </param>
        internal NewSensorWizard_ReplaceExistingSensorForm(MainMenuForm mainMenuFormIncoming, NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStoreIncoming, bool bPitchRollSensorMustBeReplacedIncoming, ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor currentSensorEnumIncoming)
        {
            // This overload takes the bool before the sensor enum. Argument order alone selects
            // the pitchroll path.
            InitializeComponent();

            //set which constructor that made you.
            ClassCreatedBy = enumClassCreatedBy.Constructor2_ReplacePitchRollSensor;


            //set values.
            mainMenuForm = mainMenuFormIncoming;
            // Passed through to the next wizard step so earlier entries are kept.
            newSensorWizard_TemporaryStore = newSensorWizard_TemporaryStoreIncoming;

            currentSensorEnum = currentSensorEnumIncoming;


            //used in 2. constructor.
            bPitchRollSensorMustBeReplaced = bPitchRollSensorMustBeReplacedIncoming;


            //create buttons and labels.
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// This method creates all the controls and objects you need to run the program. This method also sets all
        /// start values for anything that needs to be set before first time the programm is running..
        /// Need all this in a method instead of the constructor so that we can call the method in one of the catch clauses.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            // The window settings are inside the try, so an out-of-memory retry applies them again
            // along with the buttons and labels.
            try
            {
                //set standard settings for the window.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                //create buttons
                ButtonSettings();

                //write labels.
                LabelSettings();
            }
            //if you have too many controls/objects etc. the program might run out of memory and throw an OutOfMemoryException.
            catch (OutOfMemoryException e)
            {
                // Before retrying, the picture box is disposed so its memory can be reclaimed by
                // the collection below.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));



                //Call methods that disposes of objects created.
                PictureBox_ZalriViaForm.Dispose();



                //Call garbage collection
                GC.Collect();
                // Lets finalizers of unreachable objects run before the setup is attempted again.
                GC.WaitForPendingFinalizers();
                e.ToString();

                //if we can release enough space we call upon the method again.
                AddControlsAndCreateObjects();
            }
        }

      
        /// <summary>
        /// All calls are null-guarded, so this works even when setup failed before a button
        /// existed.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
     
            if (BackButton != null)
                BackButton.Dispose();
            if (YesButton != null)
                YesButton.Dispose();
            if (NoButton != null)
                NoButton.Dispose();

            // Handlers are removed before the form is closed.
            if (BackButton != null)
                BackButton.Pressed -= BackButton_Pressed;
            if (YesButton != null)
                YesButton.Pressed -= YesButton_Pressed;
            if (NoButton != null)
                NoButton.Pressed -= NoButton_Pressed;

            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();

            if (BackButton != null)
                BackButton.Dispose();
            if (YesButton != null)
                YesButton.Dispose();
            if (NoButton != null)
                NoButton.Dispose();

            // Must stay last; it closes this form after its controls have been released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Creates and sets the needed labels.
        /// </summary>
        private void LabelSettings()
        {
            //Draw the tracking text.
            Graphics_ZalriViaForm.DrawString("Replace arm sensor?", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);



            // Both are empty if ClassCreatedBy matches no case. Each constructor sets one of the
            // two handled values, so both cases are covered.
            string sText = "";
            string sNumber = "";
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_ReplaceArmSensor:

                    // The step counter reflects the wizard length. The arm replacement path has 5
                    // steps and the other arm path 4, and this form is step 2 of either.
                    if (bArmSensorMustBeReplaced == true)
                        sNumber = "2/5";
                    else
                        sNumber = "2/4";


                    // The bool picks which replacement question is asked. It is meaningful only
                    // when the first constructor was used.
                    if (bArmSensorMustBeReplaced == true)
                        sText = mainMenuForm.allTextStrings.SensorReplaceArmWArmLaser;
                    else
                        sText = mainMenuForm.allTextStrings.SensorReplaceArmlaserWArm;

                    break;

                case enumClassCreatedBy.Constructor2_ReplacePitchRollSensor:

                    // The pitchroll path is 4 steps long whichever way the bool is set.
                    sNumber = "2/4";


                    // Meaningful only when the second constructor was used.
                    if (bPitchRollSensorMustBeReplaced == true)
                        sText = mainMenuForm.allTextStrings.SensorReplacePitchRollWPitchRollCompass;
                    else
                        sText = mainMenuForm.allTextStrings.SensorReplacePitchRollCompassWPitchRoll;

                    break;
            }

            //Set the number label
            Graphics_ZalriViaForm.DrawString(sNumber, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(((mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth)), false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

            //Set the sensor question label
            Graphics_ZalriViaForm.DrawString(sText, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),

            SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 80, mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));

        }

        /// <summary>
        /// Creates and sets all the needed buttons.
        /// </summary>
        private void ButtonSettings()
        {
            //Back Button Settings
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);


            // YES BUTTON
            //utilize the handles so we don't create new objects but use old handles/controls.
            if (this.Controls.Contains(YesButton) == true)
            {
                // Reuses a button already on the form instead of requesting a new one. Its handler
                // is not added again, so one press still fires once.
                YesButton.Visible = true;
                YesButton.BringToFront();
            }
            else
            {
                // On first setup the field is null and Contains is false, so the button is created
                // and subscribed here.
                YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);
                YesButton.Pressed += new EventHandler(YesButton_Pressed);
            }


            // NO BUTTON
            //utilize the handles so we don't create new objects but use old handles/controls.
            if (this.Controls.Contains(NoButton) == true)
            {
                // Same reuse rule as the Yes button: no second handler is attached.
                NoButton.Visible = true;
                NoButton.BringToFront();
            }
            else
            {
                // Created and subscribed only when no No button is on the form yet.
                NoButton = mainMenuForm.gmc.buttonMet.GetNoButtonWithCross(mainMenuForm, this);
                NoButton.Pressed += new EventHandler(NoButton_Pressed);
            }
        }

        #region BUTTONEVENTS
        /// <summary>
        /// The Method that is called when the BackButton is Pressed. Closes this form and sends you back
        /// to the NewSensorWizard_Step1_SensorType.
        /// </summary>
        /// <param name="sender"> The Picturebox </param>
        /// <param name="e"> The event </param>
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            //Create the new form that we will be moving to.
            NewSensorWizard_Step1_SensorTypeForm newSensorWizard_Step1_SensorTypeForm = new NewSensorWizard_Step1_SensorTypeForm(mainMenuForm);
            // The next form is shown before this one is disposed, so a window stays visible
            // throughout.
            newSensorWizard_Step1_SensorTypeForm.Visible = true;

            //Switch between the new form and the oldone
            newSensorWizard_Step1_SensorTypeForm.Activate();

            //we don't need this form anymore.
            DisposeAndClose();
        }

        /// <summary>
        /// Event that is called when the NoButton is clicked.
        /// </summary>
        /// <param name="sender"> </param>
        /// <param name="e">  </param>
        private void NoButton_Pressed(object sender, System.EventArgs e)
        {
            //Create the new form that we will be moving to.
            NewSensorWizard_Step1_SensorTypeForm newSensorWizard_Step1_SensorTypeForm = new NewSensorWizard_Step1_SensorTypeForm(mainMenuForm);
            // No returns to the same first wizard step as Back.
            newSensorWizard_Step1_SensorTypeForm.Visible = true;

            //Switch between the new form and the oldone
            newSensorWizard_Step1_SensorTypeForm.Activate();

            //we don't need this form anymore.
            DisposeAndClose();
        }

        /// <summary>
        /// Event that is called when the YesButton is clicked.
        /// </summary>
        /// <param name="sender"> </param>
        /// <param name="e">  </param>
        private void YesButton_Pressed(object sender, System.EventArgs e)
        {
            // Follows the constructor that created this form. Each case calls the
            // NewSensorWizard_SensorSerialNumber overload whose argument order matches that path,
            // passing the bool that path uses.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_ReplaceArmSensor:
                    //Create the new form that we will be moving to.
                    NewSensorWizard_SensorSerialNumber newSensorWizard_SensorSerialNumber = new NewSensorWizard_SensorSerialNumber(mainMenuForm, newSensorWizard_TemporaryStore, bArmSensorMustBeReplaced);
                    // Receives bArmSensorMustBeReplaced and the temporary store so the serial
                    // number step continues the arm path.
                    newSensorWizard_SensorSerialNumber.Activate();
                    newSensorWizard_SensorSerialNumber.Visible = true;

                    break;

                case enumClassCreatedBy.Constructor2_ReplacePitchRollSensor:



                    //Create the new form that we will be moving to.
                    NewSensorWizard_SensorSerialNumber newSensorWizard_SensorSerialNumber2 = new NewSensorWizard_SensorSerialNumber(bPitchRollSensorMustBeReplaced, mainMenuForm, newSensorWizard_TemporaryStore);
                    // Receives bPitchRollSensorMustBeReplaced first, selecting the pitchroll
                    // overload.
                    newSensorWizard_SensorSerialNumber2.Activate();
                    newSensorWizard_SensorSerialNumber2.Visible = true;

                    break;
            }

            //we don't need this form anymore.
            DisposeAndClose();
        }
        #endregion
    }
}
