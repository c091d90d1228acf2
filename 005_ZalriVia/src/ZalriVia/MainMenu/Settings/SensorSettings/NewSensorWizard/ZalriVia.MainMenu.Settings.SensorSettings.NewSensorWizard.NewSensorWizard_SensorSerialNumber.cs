using System;
using System.IO.Ports;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using ClassDefinitions;
using ZalriVia.GraphicClasses;
using ZalriVia.Sensor.SerialPortIO;

namespace ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard
{
    /// <summary>
    /// Builds on ZalriViaForm, overriding its AddControlsAndCreateObjects and DisposeAndClose, and
    /// draws through the inherited mainMenuForm, PictureBox_ZalriViaForm and Graphics_ZalriViaForm.
    /// </summary>
    internal class NewSensorWizard_SensorSerialNumber : ZalriViaForm
    {
        #region global level variables
        //The following variable is a switch variable to control debug statements.
        bool bDEBUG;

        /// <summary>
        /// Display name of the chosen sensor type, set in AddControlsAndCreateObjects and added to
        /// the prompt in LabelSettings; it stays "" for a type that switch does not list, such as
        /// ArticArmSensor.
        /// </summary>
        internal string sSensorInUse = "";

        /// <summary>
        /// Set only by constructors 3 and 4. In the result handler it picks which sensor name goes
        /// to DeleteSensor, and in bSensorSerialNotInUse it lets a serial match count as free when
        /// it sits on the counterpart sensor.
        /// </summary>
        bool bToReplaceTrueFalse;
        /// <summary>
        /// True only from constructor 4; it selects the pitch/roll pair instead of the arm pair,
        /// both when Back opens the replace form and when the result handler deletes a sensor.
        /// </summary>
        bool bReplacePitchRollWindow;
        /// <summary>
        /// These five flags are written by the sensor-type switch in the result handler, each
        /// copied from the matching _AlreadyInstalled flag of the counterpart sensor.
        /// </summary>
        bool bExistingSensorMustBeReplaced;
        bool bArmSensorMustBeReplaced;
        bool bArmLaserSensorMustBeReplaced;
        bool bPitchRollSensorMustBeReplaced;
        bool bPitchRollCompassSensorMustBeReplaced;
        /// <summary>
        /// array of Sensor Strings from "ZalriVia.Sensor.SerialPortIO.cs".
        /// </summary>
        string[] sSensorNamesNotInSystem;

        private PictureBoxButton NextButton;
        private PictureBoxButton BackButton;
        
        /// <summary>
        /// True for constructors 3 and 4; after a successful add it gates the DeleteSensor call
        /// that removes the sensor being replaced.
        /// </summary>
        bool bReplaceWindow;
        /// <summary>
        /// Filled from the two-entry array that NumberOfPossibleSensors returns during setup.
        /// </summary>
        int iNumberOfPossibleSensors;
        int iMaxNumberOfSensorsInChain;

        /// <summary>
        /// Wizard state handed in by the caller: SensorType is read here, while SensorName and
        /// SensorSerialNumber are written back for the later steps.
        /// </summary>
        NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStore;
        Calculator keyboard;
        /// <summary>
        /// Copy of the store's SensorType taken at setup; it picks the stored sensor name and is
        /// passed to StoreUncalibratedSensorToHardDisk.
        /// </summary>
        enumTypeOfSensor currentSensorEnum;

        /// <summary>
        /// Records which constructor built the form. ButtonSettings, LabelSettings,
        /// BackButton_Pressed, NextButton_Pressed and the result handler each switch on it.
        /// </summary>
        enum enumClassCreatedBy
        {
            Constructor1,
            Constructor2_DiggingWarning_SensorNotAdded,
            Constructor3_ReplaceArmSensor,
            Constructor4_ReplacePRCSensor}
        enumClassCreatedBy ClassCreatedBy;

        /// <summary>
        /// Read by the result handler to decide whether the counterpart of the new sensor must be
        /// replaced, for example PitchRollSensor when a PitchRollCompassSensor is added.
        /// </summary>
        bool bPitchRollCompassSensor_AlreadyInstalled;
        bool bPitchRollSensor_AlreadyInstalled;
        bool bArmSensor_AlreadyInstalled;
        bool bArmLaserSensor_AlreadyInstalled;

        /// <summary>
        /// Set only by constructor 2 and passed to DiggingWarningsForm by SensorNotCalibratedCase2;
        /// it stays null for the other constructors.
        /// </summary>
        string sDiggingWindowToEnter;

        bool bCommandSuccessful;

        /// <summary>
        /// Designer container, released in Dispose(bool) when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        #region “__________Constructors__________”
        /// <summary>
        /// Constructor 1
        /// </summary>
        /// <param name="mainMenuFormIncoming"></param>
        /// <param name="newSensorWizard_TemporaryStoreIncoming"></param>
        internal NewSensorWizard_SensorSerialNumber(MainMenuForm mainMenuFormIncoming, NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStoreIncoming)
        {
            // ClassCreatedBy has to be set before AddControlsAndCreateObjects, because
            // ButtonSettings and LabelSettings branch on it during setup.
            ClassCreatedBy = enumClassCreatedBy.Constructor1;
            // Applies the designer size and scaling first, so the window settings in
            // AddControlsAndCreateObjects build on them.
            InitializeComponent();

            bReplaceWindow = false;
            mainMenuForm = mainMenuFormIncoming;
            newSensorWizard_TemporaryStore = newSensorWizard_TemporaryStoreIncoming;
            // Subscribes the add-result handler, creates the buttons and the keyboard and draws
            // the prompt, all from the fields set just above.
            AddControlsAndCreateObjects();
        }



        /// <summary>
        /// Constructor 2
        /// </summary>
        /// <param name="mainMenuFormIncoming"></param>
        /// <param name="newSensorWizard_TemporaryStoreIncoming"></param>
        /// <param name="sDiggingWindowToEnterIncoming"></param>
        internal NewSensorWizard_SensorSerialNumber(MainMenuForm mainMenuFormIncoming,
            NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStoreIncoming, string sDiggingWindowToEnterIncoming)
        {
            // Digging-warning path: Back and a failed add both return to DiggingWarningsForm, and
            // a successful add goes through SensorNotCalibratedCase2.
            ClassCreatedBy = enumClassCreatedBy.Constructor2_DiggingWarning_SensorNotAdded;
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            bReplaceWindow = false;

            newSensorWizard_TemporaryStore = newSensorWizard_TemporaryStoreIncoming;
            // Kept so that SensorNotCalibratedCase2 can reopen the digging window the user was
            // heading to.
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            AddControlsAndCreateObjects();

        }

        /// <summary>
        /// Constructor 3
        /// </summary>
        /// <param name="mainMenuFormIncoming"></param>
        /// <param name="newSensorWizard_TemporaryStoreIncoming"></param>
        /// <param name="ToReplaceIncoming"></param>
        internal NewSensorWizard_SensorSerialNumber(MainMenuForm mainMenuFormIncoming,
            NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStoreIncoming, bool ToReplaceIncoming)
        {
            // Arm replacement: with bReplaceWindow true and bReplacePitchRollWindow false, a
            // successful add deletes ArmSensorString when ToReplaceIncoming is true and
            // ArmLaserSensorString otherwise.
            ClassCreatedBy = enumClassCreatedBy.Constructor3_ReplaceArmSensor;
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            bReplaceWindow = true;
            bToReplaceTrueFalse = ToReplaceIncoming;
            bReplacePitchRollWindow = false;

            newSensorWizard_TemporaryStore = newSensorWizard_TemporaryStoreIncoming;

            bReplaceWindow = true;

            // No case in ButtonSettings covers this constructor, so no BackButton is made and only
            // Next is shown.
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Constructor 4
        /// </summary>
        /// <param name="bToReplaceIncoming"></param>
        /// <param name="mainMenuFormIncoming"></param>
        /// <param name="newSensorWizard_TemporaryStoreIncoming"></param>
        internal NewSensorWizard_SensorSerialNumber(bool bToReplaceIncoming, MainMenuForm mainMenuFormIncoming,
            NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStoreIncoming)
        {
            // Pitch/roll replacement: the bool comes first here, which keeps the signature apart
            // from constructor 3's (MainMenuForm, store, bool).
            ClassCreatedBy = enumClassCreatedBy.Constructor4_ReplacePRCSensor;
            InitializeComponent();

            bReplaceWindow = true;
            bToReplaceTrueFalse = bToReplaceIncoming;
            // With this true, a successful add deletes PitchRollSensorString when
            // bToReplaceIncoming is true and PitchRollCompassSensorString otherwise.
            bReplacePitchRollWindow = true;

            mainMenuForm = mainMenuFormIncoming;

            bReplaceWindow = true;

            newSensorWizard_TemporaryStore = newSensorWizard_TemporaryStoreIncoming;

            // As with constructor 3, ButtonSettings makes only the Next button for this path.
            AddControlsAndCreateObjects();
        }
        #endregion

        #region “__________override void AddControlsAndCreateObjects()__________”
        /// <summary>
        /// Runs once from every constructor, after ClassCreatedBy, the replace flags and the store
        /// are set.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // The snapshot taken here is what the result handler later writes back into the
                // store as SensorType.
                currentSensorEnum = newSensorWizard_TemporaryStore.SensorType;

                //[0] = iNumberOfPossibleSensors, [1] = iMaxNumberOfSensorsInChain.
                int[] iSensorValues = mainMenuForm.ex.NumberOfPossibleSensors();
                // Index 0 is the number of possible sensors and index 1 the chain maximum, so the
                // array needs at least two entries.
                iNumberOfPossibleSensors = iSensorValues[0];
                iMaxNumberOfSensorsInChain = iSensorValues[1];

                // The subscription is removed again in DisposeAndClose, in BackButton_Pressed and
                // at the top of the handler itself. Each removal passes a new delegate, which
                // still matches because delegate equality compares target and method.
                mainMenuForm.serialPortSupervisor.ResultOfAddingSensor +=
                    new SerialPortSupervisor.ResultOfAddingSensorEventHandler(serialPortSupervisor_ResultOfAddingSensor);

                // Applied before ButtonSettings, because the button code places its rectangles
                // from this.Location.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();

                // The field goes in with its current value, null on the first run, and is replaced
                // by the returned array.
                sSensorNamesNotInSystem = mainMenuForm.GetSensorsNotAlreadyInstalled(sSensorNamesNotInSystem);


                // Maps the sensor type to its display text; a type with no case here leaves
                // sSensorInUse as "".
                switch (newSensorWizard_TemporaryStore.SensorType)
                {
                    case enumTypeOfSensor.ArmLaserSensor:
                        sSensorInUse = mainMenuForm.allTextStrings.Sensor_ArmLaser;
                        break;
                    case enumTypeOfSensor.ArmSensor:
                        sSensorInUse = mainMenuForm.allTextStrings.Sensor_Arm;
                        break;
                    case enumTypeOfSensor.BoomSensor:
                        sSensorInUse = mainMenuForm.allTextStrings.Sensor_Boom;
                        break;
                    case enumTypeOfSensor.ArticBoomSensor:
                        sSensorInUse = mainMenuForm.allTextStrings.Sensor_ArticBoom;
                        break;
                    case enumTypeOfSensor.PitchRollCompassSensor:
                        sSensorInUse = mainMenuForm.allTextStrings.Sensor_PitchRollCompass;
                        break;
                    case enumTypeOfSensor.PitchRollSensor:
                        sSensorInUse = mainMenuForm.allTextStrings.Sensor_PitchRoll;
                        break;
                    case enumTypeOfSensor.BucketSensor:
                        sSensorInUse = mainMenuForm.allTextStrings.Sensor_Bucket;
                        break;
                    case enumTypeOfSensor.TiltBucketSensor:
                        sSensorInUse = mainMenuForm.allTextStrings.Sensor_TiltBucket;
                        break;
                }

                // Must follow the switch, because the prompt drawn in LabelSettings ends with
                // sSensorInUse.
                LabelSettings();

                keyboard = mainMenuForm.gmc.calculatorMet.GetSerialCalculator(this);
                // Clears the keyboard so the serial starts empty; Next later rejects fewer than
                // seven characters.
                keyboard.Text = "";
            }
            catch (OutOfMemoryException ex_OutOfMemoryException)
            {
                // On OutOfMemoryException the setup shows two messages, disposes the form's
                // picture box, forces a full collection and finalizer pass, and then calls
                // AddControlsAndCreateObjects again from the top.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                // The picture box is released before GC.Collect so its memory can be reclaimed in
                // that collection.
                PictureBox_ZalriViaForm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex_OutOfMemoryException.ToString();
                AddControlsAndCreateObjects();
            }
        }
        #endregion

        #region “__________Completely Dispose Of Objects__________”
        /// <summary>
        /// Releases the drawn picture, both buttons, the add-result subscription, the button
        /// handlers and the keyboard, then calls CloseAndDispose on the form. Each step checks for
        /// null first, because constructors 3 and 4 never create a BackButton.
        /// </summary>
        internal override void DisposeAndClose()
        {

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (NextButton != null)
            {
                NextButton.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (mainMenuForm != null)
            {
                // Detaching here keeps a later ResultOfAddingSensor from reaching a form that has
                // already closed.
                mainMenuForm.serialPortSupervisor.ResultOfAddingSensor -=
                    new SerialPortSupervisor.ResultOfAddingSensorEventHandler(serialPortSupervisor_ResultOfAddingSensor);
            }

            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (NextButton != null)
            {
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }
            if (NextButton != null)
            {
                NextButton.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            // The serial calculator was created by GetSerialCalculator during setup and is
            // released together with the form.
            if (keyboard != null)
            {
                keyboard.Dispose();
            }

            // Runs last, after every object and subscription this form owns has been released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

        #region “__________LabelSettings()__________”
        /// <summary>
        /// Sets the labels.
        /// </summary>
        private void LabelSettings()
        {
            // Constructor 1 draws the machine-mode text at the top left and the step label "2/3"
            // at the top right. Constructor 2 draws only the mode text, and constructors 3 and 4
            // draw neither before the shared prompt.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1:

                    this.Graphics_ZalriViaForm.DrawString(
                        mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        this.Location.Y + (float)mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                    // The label's x is the screen width minus the scaled sum of its side distance
                    // and width, so its right edge sits that distance from the screen edge. For a
                    // 1024-wide screen and a scaled sum of 120, the label starts at x = 904.
                    this.Graphics_ZalriViaForm.DrawString("2/3",
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        (float)(mainMenuForm.ComputerScreenResolution.Width -
                        SizeAndLocationClass.AdjustToScreenSize(
                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false))
                        , (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;

                case enumClassCreatedBy.Constructor2_DiggingWarning_SensorNotAdded:

                    this.Graphics_ZalriViaForm.DrawString(
                        mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        this.Location.Y + (float)mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                    break;
            }

            #region Text
            // The prompt joins Sensor_TypeSensorSerial, a space and sSensorInUse; for a type with
            // no display name it ends in the lone space.
            mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(
                mainMenuForm.allTextStrings.Sensor_TypeSensorSerial + " " +
                sSensorInUse, this.Graphics_ZalriViaForm);
            #endregion Text

        }//End 'private void LabelSettings()'
        #endregion

        #region “__________private void ButtonSettings()__________”
        /// <summary>
        /// Creates the Back and Next buttons through buttonMet and hooks their Pressed events; the
        /// constructor path decides which Back button is made, or whether one is made at all.
        /// </summary>
        private void ButtonSettings()
        {
            Rectangle rectangleOriginalImage;
            Point WindowLocation = this.Location;

            rectangleOriginalImage = new Rectangle(WindowLocation.X +
                mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                (this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height -
                mainMenuForm.graphicParameters.MenuBackButtonHeight -
                mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom),
                mainMenuForm.graphicParameters.MenuBackButtonWidth,
                mainMenuForm.graphicParameters.MenuBackButtonHeight);

            #region "BackButton and NextButton"
            rectangleOriginalImage = new Rectangle(WindowLocation.X +
                mainMenuForm.graphicParameters.MenuWindowSizeGet.Width -
                mainMenuForm.graphicParameters.SelectButtonWidth -
                mainMenuForm.graphicParameters.SelectButtonDistanceFromSide,
                (this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height -
                mainMenuForm.graphicParameters.SelectButtonHeight -
                mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom),
                mainMenuForm.graphicParameters.SelectButtonWidth,
                mainMenuForm.graphicParameters.SelectButtonHeight);

            // Constructor 1 gets the wizard Back button. Constructor 2 gets the wizard one for
            // ArmSensor and ArmLaserSensor and the regular one for other types. Constructors 3 and
            // 4 fall through with BackButton left null.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1:
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton
                        (mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    break;

                case enumClassCreatedBy.Constructor2_DiggingWarning_SensorNotAdded:
                    switch (newSensorWizard_TemporaryStore.SensorType)
                    {
                        case enumTypeOfSensor.ArmSensor:
                        case enumTypeOfSensor.ArmLaserSensor:
                            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton
                                (mainMenuForm, this);
                            BackButton.Pressed += new EventHandler(BackButton_Pressed);
                            break;
                        default:
                            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton
                                (mainMenuForm, this);
                            BackButton.Pressed += new EventHandler(BackButton_Pressed);
                            break;
                    }
                    break;
            }
            // Next is created and hooked for every constructor path.
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator
                (mainMenuForm, this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);
            #endregion

        }//End 'private void ButtonSettings()'
        #endregion

        #region "Back button"
        /// <summary>
        /// Leaves this step: opens the window that matches the constructor path, then disposes the
        /// form.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form blocks another press while the next window opens and this one is
            // torn down.
            this.Enabled = false;

            // Detaching before navigating means a late add result cannot also open a window from
            // this form.
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.ResultOfAddingSensor -=
                    new SerialPortSupervisor.ResultOfAddingSensorEventHandler(serialPortSupervisor_ResultOfAddingSensor);
            }

            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1:
                    // bReplacePitchRollWindow picks one of two
                    // NewSensorWizard_ReplaceExistingSensorForm overloads, which differ only in
                    // whether the bool or the sensor type comes first.
                    if (bReplaceWindow)
                    {
                        if (bReplacePitchRollWindow)
                        {
                            NewSensorWizard_ReplaceExistingSensorForm ReplaceSensorForm =
                                new NewSensorWizard_ReplaceExistingSensorForm(
                                mainMenuForm, newSensorWizard_TemporaryStore, bToReplaceTrueFalse, newSensorWizard_TemporaryStore.SensorType);
                            ReplaceSensorForm.Visible = true;
                            ReplaceSensorForm.Activate();
                        }
                        else
                        {
                            NewSensorWizard_ReplaceExistingSensorForm ReplaceSensorForm =
                                new NewSensorWizard_ReplaceExistingSensorForm(
                                mainMenuForm, newSensorWizard_TemporaryStore, newSensorWizard_TemporaryStore.SensorType, bToReplaceTrueFalse);
                            ReplaceSensorForm.Visible = true;
                            ReplaceSensorForm.Activate();
                        }
                    }
                    else
                    {
                        // Outside the replace case, Back restarts the wizard at the sensor-type
                        // step.
                        NewSensorWizard_Step1_SensorTypeForm NewSensorWizard_Step1_SensorTypeForm =
                            new NewSensorWizard_Step1_SensorTypeForm(mainMenuForm);
                        NewSensorWizard_Step1_SensorTypeForm.Visible = true;
                        NewSensorWizard_Step1_SensorTypeForm.Activate();
                    }
                    break;

                case enumClassCreatedBy.Constructor2_DiggingWarning_SensorNotAdded:

                    // The digging warnings are built from a fresh
                    // CheckExcavatorSettingsOKBeforeDigging result with an empty window name.
                    ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm DiggingWarningsForm =
                        new ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm(mainMenuForm,
                        mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
                    // The empty catch swallows any exception from showing or activating the
                    // warnings form, so DisposeAndClose below still runs.
                    try
                    {
                        DiggingWarningsForm.Visible = true;
                        DiggingWarningsForm.Activate();
                    }
                    catch { }

                    break;
            }

            // Runs for every constructor path, after any new window is shown.
            DisposeAndClose();
        }
        #endregion

        #region “__________serialPortSupervisor_ResultOfAddingSensor()__________”
        void serialPortSupervisor_ResultOfAddingSensor(Object sender, bool bSensorSuccessfullyAdded)
        {
            #region DEBUG - serialPortSupervisor_ResultOfAddingSensor()
            if (bDEBUG)
            {
                Console.WriteLine("•  •  •  NewSensorWizard_SensorSerialNumber(): _ResultOfAddingSensor  •  •  •");
            }
            #endregion 'DEBUG'

            // Unsubscribing first means one add attempt produces at most one navigation from this
            // form.
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.ResultOfAddingSensor -=
                    new SerialPortSupervisor.ResultOfAddingSensorEventHandler(serialPortSupervisor_ResultOfAddingSensor);
            }

            // Each constructor path inside this block ends in a return, so the final switch runs
            // only when bSensorSuccessfullyAdded is false.
            if (bSensorSuccessfullyAdded == true)
            {
                // Starts with an empty array that GetAllMachinesNames fills through ref; the null
                // check covers a null coming back.
                string[] sAllExcavators = new string[0];
                mainMenuForm.ex.GetAllMachinesNames(ref sAllExcavators);
                if (sAllExcavators != null)
                {
                    #region 'Loop through and set the appropriate prior settings to _FALSE.'
                    for (int j = 0; j < sAllExcavators.Length; j++)
                    {
                        // Every machine except TemporaryExcavatorNameString gets both calibration
                        // flags written false, and only for the two pitch/roll sensor types. With
                        // machines A and B and temporary name B, only A is reset.
                        if (sAllExcavators[j] != mainMenuForm.ex.TemporaryExcavatorNameString)
                        {
                            switch (newSensorWizard_TemporaryStore.SensorType)
                            {
                                case enumTypeOfSensor.PitchRollCompassSensor:
                                case enumTypeOfSensor.PitchRollSensor:
                                    mainMenuForm.ex.WriteBoolCompassCalibratedOldMethod(sAllExcavators[j], false);
                                    mainMenuForm.ex.WriteBoolPitchRollCalibrated(sAllExcavators[j], false);
                                    break;
                            }
                        }


                    }
                    #endregion
                }


                // Only the replace paths delete. Pitch/roll window: true deletes
                // PitchRollSensorString, false deletes PitchRollCompassSensorString. Arm window:
                // true deletes ArmSensorString, false deletes ArmLaserSensorString.
                if (bReplaceWindow)
                {
                    if (bReplacePitchRollWindow)
                    {
                        if (bToReplaceTrueFalse)
                        //Replacing PitchRoll
                        {
                            mainMenuForm.ex.DeleteSensor(mainMenuForm.ex.PitchRollSensorString);
                        }
                        else
                        {
                            mainMenuForm.ex.DeleteSensor(mainMenuForm.ex.PitchRollCompassSensorString);
                        }
                    }
                    else
                    {
                        if (bToReplaceTrueFalse)
                        {
                            mainMenuForm.ex.DeleteSensor(mainMenuForm.ex.ArmSensorString);
                        }
                        else
                        {
                            mainMenuForm.ex.DeleteSensor(mainMenuForm.ex.ArmLaserSensorString);
                        }
                    }

                }//End 'if (bReplaceWindow)'

                // Constructors 1, 3 and 4 share one success path that ends at SensorSettingsForm;
                // constructor 2 ends at the digging warnings.
                switch (ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1:
                    case enumClassCreatedBy.Constructor3_ReplaceArmSensor:
                    case enumClassCreatedBy.Constructor4_ReplacePRCSensor:
                        #region "Show PitchRollSettings"
                        // "0" remains as the name if currentSensorEnum matches none of the cases
                        // below.
                        string sSelectedSensorName = "0";
                        // Maps the type to its stored sensor name. For the four types with a
                        // counterpart (PR↔PRC, Arm↔ArmLaser), the counterpart's _AlreadyInstalled
                        // flag is copied into its MustBeReplaced flag and into
                        // bExistingSensorMustBeReplaced.
                        switch (currentSensorEnum)
                        {
                            case enumTypeOfSensor.PitchRollCompassSensor:
                                sSelectedSensorName = mainMenuForm.ex.PitchRollCompassSensorString;
                                if (bPitchRollSensor_AlreadyInstalled == true)
                                {
                                    bPitchRollSensorMustBeReplaced = true;
                                    bExistingSensorMustBeReplaced = true;
                                }
                                else
                                {
                                    bPitchRollSensorMustBeReplaced = false;
                                    bExistingSensorMustBeReplaced = false;
                                }
                                #region DEBUG - serialPortSupervisor_ResultOfAddingSensor()
                                if (bDEBUG)
                                {
                                    Console.WriteLine("sSelectedSensorName = mainMenuForm.ex.PitchRollCompassSensorString");
                                    if (bPitchRollSensorMustBeReplaced == true)
                                    {
                                        Console.WriteLine("bPitchRollSensorMustBeReplaced == true");
                                    }
                                }
                                #endregion 'DEBUG'
                                break;
                            case enumTypeOfSensor.PitchRollSensor:
                                sSelectedSensorName = mainMenuForm.ex.PitchRollSensorString;
                                if (bPitchRollCompassSensor_AlreadyInstalled == true)
                                {
                                    bPitchRollCompassSensorMustBeReplaced = true;
                                    bExistingSensorMustBeReplaced = true;
                                }
                                else
                                {
                                    bPitchRollCompassSensorMustBeReplaced = false;
                                    bExistingSensorMustBeReplaced = false;
                                }
                                #region DEBUG - serialPortSupervisor_ResultOfAddingSensor()
                                if (bDEBUG)
                                {
                                    Console.WriteLine("sSelectedSensorName = mainMenuForm.ex.PitchRollSensorString");
                                    if (bPitchRollCompassSensorMustBeReplaced == true)
                                    {
                                        Console.WriteLine("bPitchRollCompassSensorMustBeReplaced == true");
                                    }
                                }
                                #endregion 'DEBUG'
                                break;
                            case enumTypeOfSensor.BoomSensor:
                                sSelectedSensorName = mainMenuForm.ex.BoomSensorString;
                                #region DEBUG - serialPortSupervisor_ResultOfAddingSensor()
                                if (bDEBUG)
                                {
                                    Console.WriteLine("sSelectedSensorName = mainMenuForm.ex.BoomSensorString");
                                }
                                #endregion 'DEBUG'
                                break;
                            case enumTypeOfSensor.ArmSensor:
                                sSelectedSensorName = mainMenuForm.ex.ArmSensorString;
                                if (bArmLaserSensor_AlreadyInstalled == true)
                                {
                                    bArmLaserSensorMustBeReplaced = true;
                                    bExistingSensorMustBeReplaced = true;
                                }
                                else
                                {
                                    bArmLaserSensorMustBeReplaced = false;
                                    bExistingSensorMustBeReplaced = false;
                                }
                                #region DEBUG - serialPortSupervisor_ResultOfAddingSensor()
                                if (bDEBUG)
                                {
                                    Console.WriteLine("sSelectedSensorName = mainMenuForm.ex.ArmSensorString.");
                                    if (bArmLaserSensorMustBeReplaced == true)
                                    {
                                        Console.WriteLine("bArmLaserSensorMustBeReplaced == true");
                                    }
                                }
                                #endregion 'DEBUG'
                                break;
                            case enumTypeOfSensor.ArmLaserSensor:
                                sSelectedSensorName = mainMenuForm.ex.ArmLaserSensorString;
                                if (bArmSensor_AlreadyInstalled == true)
                                {
                                    bArmSensorMustBeReplaced = true;
                                    bExistingSensorMustBeReplaced = true;
                                }
                                else
                                {
                                    bArmSensorMustBeReplaced = false;
                                    bExistingSensorMustBeReplaced = false;
                                }
                                #region DEBUG - serialPortSupervisor_ResultOfAddingSensor()
                                if (bDEBUG)
                                {
                                    Console.WriteLine("sSelectedSensorName = mainMenuForm.ex.ArmLaserSensorString");
                                    if (bArmSensorMustBeReplaced == true)
                                    {
                                        Console.WriteLine("bArmSensorMustBeReplaced == true");
                                    }
                                }
                                #endregion 'DEBUG'
                                break;
                            case enumTypeOfSensor.BucketSensor:
                                sSelectedSensorName = mainMenuForm.ex.BucketSensorString;
                                #region DEBUG - serialPortSupervisor_ResultOfAddingSensor()
                                if (bDEBUG)
                                {
                                    Console.WriteLine("sSelectedSensorName = mainMenuForm.ex.BucketSensorString");
                                }
                                #endregion 'DEBUG'
                                break;
                            case enumTypeOfSensor.TiltBucketSensor:
                                sSelectedSensorName = mainMenuForm.ex.TiltBucketSensorString;
                                #region DEBUG - serialPortSupervisor_ResultOfAddingSensor()
                                if (bDEBUG)
                                {
                                    Console.WriteLine("sSelectedSensorName = mainMenuForm.ex.TiltBucketSensorString");
                                }
                                #endregion 'DEBUG'
                                break;
                            case enumTypeOfSensor.ArticBoomSensor:
                                sSelectedSensorName = mainMenuForm.ex.ArticBoomSensorString;
                                #region DEBUG - serialPortSupervisor_ResultOfAddingSensor()
                                if (bDEBUG)
                                {
                                    Console.WriteLine("sSelectedSensorName = mainMenuForm.ex.ArticBoomSensorString");
                                }
                                #endregion 'DEBUG'
                                break;
                            case enumTypeOfSensor.ArticArmSensor:
                                sSelectedSensorName = mainMenuForm.ex.ArticArmSensorString;
                                #region DEBUG - serialPortSupervisor_ResultOfAddingSensor()
                                if (bDEBUG)
                                {
                                    Console.WriteLine("sSelectedSensorName = mainMenuForm.ex.ArticArmSensorString");
                                }
                                #endregion 'DEBUG'
                                break;
                        }
                        #region DEBUG - serialPortSupervisor_ResultOfAddingSensor()
                        if (bDEBUG)
                        {
                            Console.WriteLine("\nNewSensorWizard_SensorSerialNumber(): currentSensorEnum = " + currentSensorEnum.ToString());
                        }
                        #endregion 'DEBUG'

                        // Writes the chosen type, the stored name and the typed serial back into
                        // the shared store for whichever window comes next.
                        newSensorWizard_TemporaryStore.SensorType = currentSensorEnum;
                        newSensorWizard_TemporaryStore.SensorName = sSelectedSensorName;
                        newSensorWizard_TemporaryStore.SensorSerialNumber = keyboard.Text;

                        #region DEBUG - serialPortSupervisor_ResultOfAddingSensor()
                        if (bDEBUG)
                        {
                            Console.WriteLine("\nNewSensorWizard_SensorSerialNumber(): ex.NumberOfExcavators() = " +
                                mainMenuForm.ex.NumberOfExcavators().ToString());
                        }
                        #endregion 'DEBUG'

                        // With zero excavators the sensor is stored uncalibrated and the user goes
                        // to SensorSettingsForm; the return skips the checks below.
                        if (mainMenuForm.ex.NumberOfExcavators() == 0)
                        {
                            mainMenuForm.StoreUncalibratedSensorToHardDisk(currentSensorEnum);

                            SensorSettingsForm SensorSettingsForm1 =
                                new SensorSettingsForm(mainMenuForm);
                            SensorSettingsForm1.Visible = true;
                            SensorSettingsForm1.Activate();
                            DisposeAndClose();
                            return;
                        }
                        #endregion


                        if (mainMenuForm.ex.DoesSensorAlreadyExistInExcavator(sSelectedSensorName) == true)
                        {
                            bool bPitchRollIsCalib = false;
                            switch (newSensorWizard_TemporaryStore.SensorType)
                            {
                                case enumTypeOfSensor.PitchRollSensor:
                                    bPitchRollIsCalib = false;
                                    mainMenuForm.ex.ReadCompassCalibratedNewMethod(mainMenuForm.ex.GetCurrentExcavatorName);
                                    mainMenuForm.ex.ReadBoolPitchRollCalibrated(mainMenuForm.ex.GetCurrentExcavatorName,
                                        ref bPitchRollIsCalib);
                                    ToDoWhenSensorNotCalibratedCase1();
                                    return;
                                case enumTypeOfSensor.PitchRollCompassSensor:
                                    bool bPRCalib = false;
                                    mainMenuForm.ex.ReadBoolPitchRollCalibrated(mainMenuForm.ex.GetCurrentExcavatorName,
                                        ref bPRCalib);
                                    ToDoWhenSensorNotCalibratedCase1();
                                    return;
                                default:
                                    ToDoWhenSensorNotCalibratedCase1();
                                    return;
                            }
                        }
                        else
                        {
                            ToDoWhenSensorNotCalibratedCase1();
                            return;
                        }
                    case enumClassCreatedBy.Constructor2_DiggingWarning_SensorNotAdded:

                        // This path checks the SensorName already in the store rather than a name
                        // mapped from the type, and every branch ends in SensorNotCalibratedCase2.
                        if (mainMenuForm.ex.DoesSensorAlreadyExistInExcavator(newSensorWizard_TemporaryStore.SensorName)
                            == true)
                        {
                            bool bPitchRollIsCalib = false;
                            switch (newSensorWizard_TemporaryStore.SensorType)
                            {
                                case enumTypeOfSensor.PitchRollSensor:
                                    mainMenuForm.ex.ReadCompassCalibratedNewMethod(mainMenuForm.ex.GetCurrentExcavatorName);
                                    mainMenuForm.ex.ReadBoolPitchRollCalibrated(mainMenuForm.ex.GetCurrentExcavatorName,
                                        ref bPitchRollIsCalib);
                                    SensorNotCalibratedCase2();
                                    return;
                                case enumTypeOfSensor.PitchRollCompassSensor:
                                    bool bPitchRollCompassIsCalib = false;
                                    mainMenuForm.ex.ReadBoolPitchRollCalibrated(mainMenuForm.ex.GetCurrentExcavatorName,
                                        ref bPitchRollCompassIsCalib);
                                    SensorNotCalibratedCase2();
                                    return;
                                default:
                                    SensorNotCalibratedCase2();
                                    return;
                            }
                        }
                        else
                        {
                            SensorNotCalibratedCase2();
                            return;
                        }
                }
            }
            // Reached only on a failed add: constructors 1, 3 and 4 go back to SensorSettingsForm,
            // and constructor 2 goes to the digging warnings with an empty window name.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1:
                case enumClassCreatedBy.Constructor3_ReplaceArmSensor:
                case enumClassCreatedBy.Constructor4_ReplacePRCSensor:
                    SensorSettingsForm SensorSettingsForm =
                        new SensorSettingsForm(mainMenuForm);
                    SensorSettingsForm.Visible = true;
                    SensorSettingsForm.Activate();
                    DisposeAndClose();
                    break;
                case enumClassCreatedBy.Constructor2_DiggingWarning_SensorNotAdded:

                    ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm DiggingWarningsForm =
                        new ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm(mainMenuForm,
                        mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
                    try
                    {
                        DiggingWarningsForm.Visible = true;

                        DiggingWarningsForm.Activate();
                    }
                    catch { }
                    DisposeAndClose();
                    break;
            }
        }


        /// <summary>
        /// Success exit for the digging-warning path: stores the sensor as uncalibrated and reopens
        /// the warnings with sDiggingWindowToEnter, where the back and failure paths pass "".
        /// </summary>
        private void SensorNotCalibratedCase2()
        {
            mainMenuForm.StoreUncalibratedSensorToHardDisk(currentSensorEnum);

            ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm DiggingWarningsForm99 =
                new ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm(mainMenuForm,
            mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
            // As elsewhere, any exception from showing the warnings is swallowed so that the form
            // is still disposed.
            try
            {
                DiggingWarningsForm99.Visible = true;

                DiggingWarningsForm99.Activate();
            }
            catch { }
            DisposeAndClose();
        }

        /// <summary>
        /// Success exit for constructors 1, 3 and 4: stores the sensor as uncalibrated and returns
        /// the user to SensorSettingsForm before disposing this form.
        /// </summary>
        private void ToDoWhenSensorNotCalibratedCase1()
        {
            mainMenuForm.StoreUncalibratedSensorToHardDisk(currentSensorEnum);

            SensorSettingsForm SensorSettingsForm1 =
                new SensorSettingsForm(mainMenuForm);
            SensorSettingsForm1.Visible = true;
            SensorSettingsForm1.Activate();
            DisposeAndClose();
        }
        #endregion 'void serialPortSupervisor_ResultOfAddingSensor()'

        #region 'NextButton Controls'
        /// <summary>
        /// Checks the typed serial and opens either the confirmation form or a message form, each
        /// given this form as owner.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            newSensorWizard_TemporaryStore.SensorSerialNumber = keyboard.Text;

            // The form is disabled before any child form opens; nothing in this method turns it
            // back on.
            this.Enabled = false;
            bool bSensorIsValid = false;
            // Seven characters is the minimum length: a six-character entry gets the length
            // message, while a seven-character one moves on to the duplicate check.
            if (keyboard.Text.Length >= 7)
            {
                // The two replace paths skip the duplicate check, because the serial may already
                // belong to the sensor being swapped out.
                if (ClassCreatedBy == enumClassCreatedBy.Constructor3_ReplaceArmSensor)
                {
                    bSensorIsValid = true;
                }
                else if (ClassCreatedBy == enumClassCreatedBy.Constructor4_ReplacePRCSensor)
                {
                    bSensorIsValid = true;
                }
                else
                {
                    // Constructors 1 and 2 accept the serial only if no stored sensor already
                    // holds it.
                    bSensorIsValid = bSensorSerialNotInUse(newSensorWizard_TemporaryStore.SensorSerialNumber);
                }


                if (bSensorIsValid == true)
                {
                    // Receives this form and the serial from the store for confirmation.
                    SensorSerialCorrectYesNoForm SensorSerialCorrectYesNoForm1 =
                        new SensorSerialCorrectYesNoForm(this, mainMenuForm, newSensorWizard_TemporaryStore.SensorSerialNumber);
                    SensorSerialCorrectYesNoForm1.Visible = true;
                    SensorSerialCorrectYesNoForm1.Activate();
                }
                else
                {
                    // Tells the user the serial is already held by another sensor.
                    TellThingsHaveBeenChosenForm TellThingsHaveBeenChosenForm1 =
                        new TellThingsHaveBeenChosenForm(this, mainMenuForm,
                        mainMenuForm.allTextStrings.Sensor_SerialAlreadyInUseFirstPart,
                        mainMenuForm.allTextStrings.Sensor_SerialAlreadyInUseSecondPart);
                    TellThingsHaveBeenChosenForm1.Visible = true;
                    TellThingsHaveBeenChosenForm1.Activate();
                }
            }
            else
            {
                // Length failures show the two-part must-be text strings, built the same way as
                // the duplicate message.
                TellThingsHaveBeenChosenForm TellThingsHaveBeenChosenForm1 =
                    new TellThingsHaveBeenChosenForm(this, mainMenuForm,
                    mainMenuForm.allTextStrings.Sensor_SerialNumberMustBe16CharFirstPart,
                    mainMenuForm.allTextStrings.Sensor_SerialNumberMustBe16CharSecondPart);
                TellThingsHaveBeenChosenForm1.Visible = true;
                TellThingsHaveBeenChosenForm1.Activate();
            }
        }//End 'private void NextButton_Pressed(object sender, EventArgs e)'

        /// <summary>
        /// Internal, and not called by this class's own methods; it stores the serial and starts
        /// the add whose outcome arrives through ResultOfAddingSensor.
        /// </summary>
        internal void ToDoWhenSerialIsOk()
        {
            // The typed text is also kept on mainMenuForm as sTempSerialNumber.
            mainMenuForm.sTempSerialNumber = keyboard.Text;

            // StoreSensorSerialNumber is called twice for the same SensorName, first with the
            // bytes from ConvertDecimalSerialNumberToHex and then with the typed string.
            bCommandSuccessful = mainMenuForm.ex.StoreSensorSerialNumber(newSensorWizard_TemporaryStore.SensorName,
                mainMenuForm.ConvertDecimalSerialNumberToHex(newSensorWizard_TemporaryStore.SensorSerialNumber));

            bCommandSuccessful = mainMenuForm.ex.StoreSensorSerialNumber(newSensorWizard_TemporaryStore.SensorName,
                newSensorWizard_TemporaryStore.SensorSerialNumber);

            #region DEBUG - serialPortSupervisor_ResultOfAddingSensor()
            if (bDEBUG)
            {
                Console.WriteLine("\nNewSensorWizard_SensorSerialNumber.ToDoWhenSerialIsOk(): _TemporaryStore.SensorType = " +
                    newSensorWizard_TemporaryStore.SensorType);
            }
            #endregion 'DEBUG'

            // Starts the add or replace for the stored type; the handler subscribed during setup
            // receives the result.
            mainMenuForm.serialPortSupervisor.AddNewOrReplaceSensor(newSensorWizard_TemporaryStore.SensorType);

        }

        /// <summary>
        /// Returns true when the serial is free. If any stored sensor's serial matches, the result
        /// is false, except in replace mode, where a match on the counterpart of the new type
        /// counts as free.
        /// </summary>
        private bool bSensorSerialNotInUse(string sToMakeSerialFrom)
        {
            string[] sAllSensorNames = mainMenuForm.ex.GetAllSensorNamesSystem();

            
            //If no sensors exist return true
            if (sAllSensorNames != null)
            {
                // Despite its name, the flag turns true once any entry is non-null. An array of
                // only nulls, such as {null, null}, therefore returns true, just like a null
                // array.
                bool bIs_sAllSensorNames_Null = false;
                for (int i = 0; i < sAllSensorNames.Length; i++)
                {
                    if (sAllSensorNames[i] != null)
                    {
                        bIs_sAllSensorNames_Null = true;
                    }

                }

                if (bIs_sAllSensorNames_Null == false)
                {
                    return true;
                }
            }
            else
            {
                return true;
            }

            // The typed decimal serial is turned into bytes so it can be compared with each
            // sensor's stored serial.
            byte[] bSerialNumberToMatch = mainMenuForm.ConvertDecimalSerialNumberToHex(sToMakeSerialFrom);
            byte[] bCurrentSerialRead = new byte[0];

            for (int i = 0; i < sAllSensorNames.Length; i++)
            {
                // bCurrentSerialRead is refilled through ref for each sensor name, null entries
                // included.
                mainMenuForm.ex.ReadSensorSerialNumber(sAllSensorNames[i], ref bCurrentSerialRead);

                bool bBytesMatch = true;
                // Compares all but the last two bytes of the shorter array: with two 8-byte
                // serials, indexes 0 through 5 are checked. If either array has two bytes or
                // fewer, the loop does not run and the pair counts as a match.
                for (int j = 0; j < bSerialNumberToMatch.Length - 2 && j < bCurrentSerialRead.Length - 2; j++)
                {
                    if (bCurrentSerialRead[j] != bSerialNumberToMatch[j])
                    {
                        bBytesMatch = false;
                    }
                }

                if (bBytesMatch == true)
                {
                    // The first matching sensor decides the result, and later sensors are not
                    // checked. Replacing a PitchRollCompassSensor whose serial matches
                    // PitchRollSensorString gives true, while a match on any other sensor gives
                    // false.
                    if (bToReplaceTrueFalse == true)
                    {
                        #region "If sensor being replaced return true if current sensor is correct one"
                        switch (newSensorWizard_TemporaryStore.SensorType)
                        {
                            case enumTypeOfSensor.PitchRollCompassSensor:
                                if (sAllSensorNames[i] == mainMenuForm.ex.PitchRollSensorString)
                                {
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            case enumTypeOfSensor.PitchRollSensor:
                                if (sAllSensorNames[i] == mainMenuForm.ex.PitchRollCompassSensorString)
                                {
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            case enumTypeOfSensor.ArmLaserSensor:
                                if (sAllSensorNames[i] == mainMenuForm.ex.ArmSensorString)
                                {
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            case enumTypeOfSensor.ArmSensor:
                                if (sAllSensorNames[i] == mainMenuForm.ex.ArmLaserSensorString)
                                {
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }

                            default:
                                return false;
                        }
                        #endregion
                    }
                    else
                    {
                        // Outside replace mode, any match means the serial is taken.
                        return false;
                    }
                }
            }

            // No stored serial matched, so the serial is free.
            return true;
        }
        #endregion 'NextButton Controls'

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal: the components container is released only for an
            // explicit dispose, and then the base form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs for both explicit and finalizer disposal, after the components container.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // NewSensorWizard_SensorSerialNumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NewSensorWizard_SensorSerialNumber";
            this.Text = "SN_Form";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
