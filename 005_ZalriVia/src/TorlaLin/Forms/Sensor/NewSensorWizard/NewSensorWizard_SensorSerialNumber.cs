using System;
using System.Drawing;
using System.Windows.Forms;

using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.Digging;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Sensor;
using ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard;
using ZalriVia;
using ZalriVia.Sensor.SerialPortIO;

namespace TorlaLin.Forms.Sensor.NewSensorWizard
{
  public class NewSensorWizard_SensorSerialNumber : ZalriViaForm
  {

    /// <summary>
    /// When true, the handlers write trace lines to the console; no other behaviour depends on it.
    /// </summary>
    private bool bDEBUG = false;

    /// <summary>
    /// Set by constructors 3 and 4. In the add-result handler it picks which sensor of a replace
    /// pair is deleted, and in bSensorSerialNotInUse it lets a serial already held by the
    /// counterpart sensor pass.
    /// </summary>
    private bool bToReplaceTrueFalse = false;
    /// <summary>
    /// True only for constructor 4, which makes the add-result handler delete from the pitch-roll
    /// pair instead of the arm pair.
    /// </summary>
    private bool bReplacePitchRollWindow = false;
    /// <summary>
    /// These replace flags are set in the add-result handler from the _AlreadyInstalled field of
    /// the counterpart sensor type.
    /// </summary>
    private bool bExistingSensorMustBeReplaced;
    private bool bArmSensorMustBeReplaced;
    private bool bArmLaserSensorMustBeReplaced;
    private bool bPitchRollSensorMustBeReplaced;
    private bool bPitchRollCompassSensorMustBeReplaced;
    /// <summary>
    /// Filled by GetSensorsNotAlreadyInstalled during setup.
    /// </summary>
    string[] sSensorNamesNotInSystem;
    TorlaLin.Controls.PictureBoxButton NextButton;
    TorlaLin.Controls.PictureBoxButton BackButton;
    /// <summary>
    /// True for constructors 3 and 4; it makes the add-result handler delete the replaced sensor
    /// after a successful add.
    /// </summary>
    bool bReplaceWindow;
    /// <summary>
    /// These hold the first and second entries of the array returned by NumberOfPossibleSensors.
    /// </summary>
    int iNumberOfPossibleSensors = 0;
    int iMaxNumberOfSensorsInChain = 0;

    /// <summary>
    /// Shared wizard state. This form reads SensorType and SensorName from it and writes the
    /// serial, name and type back into it.
    /// </summary>
    NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStore;

    ZalriVia.GraphicClasses.Calculator keyboard;

    /// <summary>
    /// Copied from the temporary store during setup, then used for the name lookup and the
    /// uncalibrated storage after a successful add.
    /// </summary>
    private enumTypeOfSensor currentSensorEnum;
    /// <summary>
    /// Localized display name of the sensor type, appended to the keypad prompt in LabelSettings.
    /// </summary>
    public string sSensorInUse = "";

    /// <summary>
    /// Records which constructor built the form. LabelSettings, ButtonSettings, the Back handler,
    /// the Next handler and the add-result handler all switch on it.
    /// </summary>
    enum enumClassCreatedBy
    {
      Constructor1 = 0,
      Constructor2_DiggingWarning_SensorNotAdded = 1,
      Constructor3_ReplaceArmSensor = 2,
      Constructor4_ReplacePRCSensor = 3
    }
    enumClassCreatedBy ClassCreatedBy;

    /// <summary>
    /// Each flag is checked when its counterpart type is the selected sensor, for example
    /// bArmSensor_AlreadyInstalled when an ArmLaserSensor is being added.
    /// </summary>
    bool bPitchRollCompassSensor_AlreadyInstalled = false;
    bool bPitchRollSensor_AlreadyInstalled = false;
    bool bArmSensor_AlreadyInstalled = false;
    bool bArmLaserSensor_AlreadyInstalled = false;

    /// <summary>
    /// Constructor 1 is the plain wizard path, with no replacement and no digging window to return
    /// to.
    /// </summary>
    public NewSensorWizard_SensorSerialNumber(MainMenu.MainMenuForm mainMenuFormIncoming, NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStoreIncoming)//constructor 1
    {
      // ClassCreatedBy must be set before AddControlsAndCreateObjects runs, because the label and
      // button setup switch on it.
      ClassCreatedBy = enumClassCreatedBy.Constructor1;
      InitializeComponent();
      bReplaceWindow = false;
      mainMenuForm = mainMenuFormIncoming;
      newSensorWizard_TemporaryStore = newSensorWizard_TemporaryStoreIncoming;

      AddControlsAndCreateObjects();
    }

    /// <summary>
    /// Digging window name handed to DiggingWarningsForm once a constructor 2 flow has stored the
    /// sensor.
    /// </summary>
    private string sDiggingWindowToEnter;
    /// <summary>
    /// Holds the return value of the most recent StoreSensorSerialNumber call.
    /// </summary>
    private bool bCommandSuccessful;
    /// <summary>
    /// the constructor for when a sensor is connected to a PC, the user chooses a sensor, the sofware checks calibration
    /// and then informs the user a sensor calibration is necessary. to compensate for the warning window it immediately before
    /// last step enter the current digging window (after saving a temporary calibration)
    /// </summary>
    /// <param name="mainMenuFormIncoming"></param>
    /// <param name="newSensorWizard_TemporaryStoreIncoming"></param>
    public NewSensorWizard_SensorSerialNumber(MainMenu.MainMenuForm mainMenuFormIncoming, NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStoreIncoming, string sDiggingWindowToEnterIncoming)//constructor 2
    {
      ClassCreatedBy = enumClassCreatedBy.Constructor2_DiggingWarning_SensorNotAdded;
      InitializeComponent();
      mainMenuForm = mainMenuFormIncoming;
      bReplaceWindow = false;
      newSensorWizard_TemporaryStore = newSensorWizard_TemporaryStoreIncoming;
      sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

      AddControlsAndCreateObjects();
    }

    /// <summary>
    /// Constructor 3 replaces a sensor of the arm pair. ToReplaceIncoming picks the one deleted
    /// after a successful add: true deletes the arm sensor, false the arm laser sensor.
    /// </summary>
    public NewSensorWizard_SensorSerialNumber(MainMenu.MainMenuForm mainMenuFormIncoming, NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStoreIncoming,
      bool ToReplaceIncoming)
    {
      ClassCreatedBy = enumClassCreatedBy.Constructor3_ReplaceArmSensor;
      InitializeComponent();
      mainMenuForm = mainMenuFormIncoming;
      bReplaceWindow = true;
      bToReplaceTrueFalse = ToReplaceIncoming;
      bReplacePitchRollWindow = false;
      newSensorWizard_TemporaryStore = newSensorWizard_TemporaryStoreIncoming;

      bReplaceWindow = true;
      AddControlsAndCreateObjects();
    }

    /// <summary>
    /// Constructor 4 replaces a sensor of the pitch-roll pair: true deletes the pitch-roll sensor,
    /// false the pitch-roll-compass sensor. The bool comes first here, which gives this overload a
    /// signature distinct from constructor 3.
    /// </summary>
    public NewSensorWizard_SensorSerialNumber(bool bToReplaceIncoming, MainMenu.MainMenuForm mainMenuFormIncoming, NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStoreIncoming)
    {
      ClassCreatedBy = enumClassCreatedBy.Constructor4_ReplacePRCSensor;
      InitializeComponent();

      bReplaceWindow = true;
      bToReplaceTrueFalse = bToReplaceIncoming;
      bReplacePitchRollWindow = true;
      mainMenuForm = mainMenuFormIncoming;

      bReplaceWindow = true;
      newSensorWizard_TemporaryStore = newSensorWizard_TemporaryStoreIncoming;
      AddControlsAndCreateObjects();
    }


    /// <summary>
    /// this method is called by all constructors and adds all the necessary controls
    /// </summary>
    public override void AddControlsAndCreateObjects()
    {
      try
      {
        // A null store throws NullReferenceException here, and the OutOfMemoryException handler
        // below does not catch it.
        currentSensorEnum = newSensorWizard_TemporaryStore.SensorType;

        int[] iTemp = mainMenuForm.ex.NumberOfPossibleSensors();
        iNumberOfPossibleSensors = iTemp[0];
        iMaxNumberOfSensorsInChain = iTemp[1];

        // Subscribed before any serial is submitted, so the outcome of AddNewOrReplaceSensor
        // reaches this form's handler.
        mainMenuForm.serialPortSupervisor.ResultOfAddingSensor += new SerialPortSupervisor.ResultOfAddingSensorEventHandler(serialPortSupervisor_ResultOfAddingSensor);

        // The window is positioned before anything is drawn, because LabelSettings draws at
        // offsets from Location.
        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this); //positions the window

        ButtonSettings(); //createas the Back- and Next button

        sSensorNamesNotInSystem = mainMenuForm.GetSensorsNotAlreadyInstalled(sSensorNamesNotInSystem); //Checks sensor names in System. If they are not there then it will show up in ListBox

        // Types not listed here, such as ArticArmSensor, leave sSensorInUse empty, so the prompt
        // ends with a bare space.
        switch (newSensorWizard_TemporaryStore.SensorType)
        {
          case enumTypeOfSensor.ArmLaserSensor: sSensorInUse = mainMenuForm.allTextStrings.Sensor_ArmLaser; break;
          case enumTypeOfSensor.ArmSensor: sSensorInUse = mainMenuForm.allTextStrings.Sensor_Arm; break;
          case enumTypeOfSensor.BoomSensor: sSensorInUse = mainMenuForm.allTextStrings.Sensor_Boom; break;
          case enumTypeOfSensor.ArticBoomSensor: sSensorInUse = mainMenuForm.allTextStrings.Sensor_ArticBoom; break;
          case enumTypeOfSensor.PitchRollCompassSensor: sSensorInUse = mainMenuForm.allTextStrings.Sensor_PitchRollCompass; break;
          case enumTypeOfSensor.PitchRollSensor: sSensorInUse = mainMenuForm.allTextStrings.Sensor_PitchRoll; break;
          case enumTypeOfSensor.BucketSensor: sSensorInUse = mainMenuForm.allTextStrings.Sensor_Bucket; break;
          case enumTypeOfSensor.TiltBucketSensor: sSensorInUse = mainMenuForm.allTextStrings.Sensor_TiltBucket; break;
        }        

        // Labels are drawn after sSensorInUse is filled, because the prompt text includes it.
        LabelSettings();

        // The keypad is created last and its text cleared, so entry starts from an empty serial.
        keyboard = mainMenuForm.gmc.calculatorMet.GetSerialCalculator(this);
        keyboard.Text = "";
      }
      catch (OutOfMemoryException oomEx)
      {
        // After the background picture box is disposed and a full collection has run, the method
        // calls itself to rebuild the form from the start; a second memory failure takes this path
        // again.
        MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
        MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
        PictureBox_ZalriViaForm.Dispose();
        GC.Collect();//To collect garbage, first call the static GC.Collect method:
        GC.WaitForPendingFinalizers();//Then call GC.WaitForPendingFinalizers to wait until the destructors have run:
        oomEx.ToString();
        AddControlsAndCreateObjects();
      }
    }

    /// <summary>
    /// when a new Window is called this method must be applied
    /// this ensures that not to much memory is used and the GC can clean up the older windows
    /// </summary>
    public override void DisposeAndClose()
    {
      // A call from a non-UI thread is re-run on the UI thread through Invoke. If the form is
      // already disposed, the exception is logged and nothing else happens.
      if (InvokeRequired)
      {
        try
        {
          this.Invoke((MethodInvoker)DisposeAndClose);
        }
        catch (ObjectDisposedException ode)
        {
          ZalriVia.Common.Logging.ExceptionLogger.LogToFile(ode);
        }
        return;
      }
      // Controls are disposed and the add-result handler removed before CloseAndDispose closes the
      // form itself.
      if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
      if (NextButton != null) { NextButton.Dispose(); }
      if (BackButton != null) { BackButton.Dispose(); }
      // Removing with a new delegate instance works because delegate equality compares target and
      // method, not the delegate object.
      if (mainMenuForm != null) { mainMenuForm.serialPortSupervisor.ResultOfAddingSensor -= new SerialPortSupervisor.ResultOfAddingSensorEventHandler(serialPortSupervisor_ResultOfAddingSensor); }
      if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
      if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
      if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
      if (NextButton != null) { NextButton.Pressed -= new EventHandler(NextButton_Pressed); }
      if (NextButton != null) { NextButton.Dispose(); }
      if (BackButton != null) { BackButton.Dispose(); }
      if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
      if (keyboard != null) { keyboard.Dispose(); }
      ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
    }

    /// <summary>
    /// Draws straight onto Graphics_ZalriViaForm instead of creating label controls.
    /// </summary>
    private void LabelSettings()
    {
      switch (ClassCreatedBy)
      {
        // Constructor 1 draws the current machine mode at top left and the step marker "2/3" at
        // top right. The marker's x comes from the screen width minus the scaled label offset and
        // width.
        case enumClassCreatedBy.Constructor1://Constructor 1______________________________________________________________________
          //String "WZ" MACHINE!
          Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
            new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
            Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
            Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);//"WZ" GAUGE LABEL

          //String "2/3"
          Graphics_ZalriViaForm.DrawString("2/3",

            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
            new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
            + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
          break;
        // Constructor 2 draws only the machine mode, with no step number. Constructors 3 and 4
        // match no case and draw neither label.
        case enumClassCreatedBy.Constructor2_DiggingWarning_SensorNotAdded:
          // Constructor 2.___________________________________________________________________________________
          //String "WZ" MACHINE!
          Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
            new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
            Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
            Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);//"WZ" GAUGE LABEL
          break;
      }

      // Every path draws the prompt asking for the serial of the sensor type named in
      // sSensorInUse.
      mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Sensor_TypeSensorSerial + " " + sSensorInUse, Graphics_ZalriViaForm);

    }

    private void ButtonSettings()
    {
      Rectangle r_BackButtonLocation = new Rectangle(Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
        Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight
        - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);

      Rectangle r_SelectButtonLocation = new Rectangle(Location.X + mainMenuForm.graphicParameters.MenuWindowSizeGet.Width
        - mainMenuForm.graphicParameters.SelectButtonWidth - mainMenuForm.graphicParameters.SelectButtonDistanceFromSide,
        Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.SelectButtonHeight - mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom,
        mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);

      // Only constructors 1 and 2 match a case here. For constructors 3 and 4, BackButton stays
      // null, which the null checks in DisposeAndClose allow for.
      switch (ClassCreatedBy)
      {
        case enumClassCreatedBy.Constructor1://Constructor 1______________________________________________________________________

          BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
          BackButton.Pressed += new EventHandler(BackButton_Pressed);
          break;
        case enumClassCreatedBy.Constructor2_DiggingWarning_SensorNotAdded:
          // Constructor 2.___________________________________________________________________________________
          switch (newSensorWizard_TemporaryStore.SensorType)
          {
            // In the digging-warning path, arm and pitch-roll-compass sensors get the wizard-style
            // Back button and every other type gets the regular one.
            case(enumTypeOfSensor.ArmSensor):
            case(enumTypeOfSensor.PitchRollCompassSensor):
              BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
              BackButton.Pressed += new EventHandler(BackButton_Pressed);
              break;
            default:
              // Create and show the Back button.
              BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
              BackButton.Pressed += new EventHandler(BackButton_Pressed);
              break;
          }
          break;
      }
      //___________________________________________________USING IT FOR ALL _______________________________________________________
      NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
      NextButton.Pressed += new EventHandler(NextButton_Pressed);
    }

    private void BackButton_Pressed(object sender, EventArgs e)
    {
      // Disabling the form blocks a second press while the next window opens.
      this.Enabled = false;
      // Unsubscribed first, so a late add result cannot start navigation from a form that is
      // closing.
      if (mainMenuForm != null) { mainMenuForm.serialPortSupervisor.ResultOfAddingSensor -= new SerialPortSupervisor.ResultOfAddingSensorEventHandler(serialPortSupervisor_ResultOfAddingSensor); }
      switch (ClassCreatedBy)
      {
        case enumClassCreatedBy.Constructor1://Constructor 1_____________________________________________________________________
          if (bReplaceWindow)
          {
            if (bReplacePitchRollWindow)
            {
              new NewSensorWizard_ReplaceExistingSensorForm(mainMenuForm, newSensorWizard_TemporaryStore, bToReplaceTrueFalse, newSensorWizard_TemporaryStore.SensorType) { Visible = true }.Activate();
            }
            else
            {
              new NewSensorWizard_ReplaceExistingSensorForm(mainMenuForm, newSensorWizard_TemporaryStore, newSensorWizard_TemporaryStore.SensorType, bToReplaceTrueFalse) { Visible = true }.Activate();
            }
          }
          else//default
          {
            // Without a replace window, Back returns to the first wizard step, the sensor type
            // choice.
            new NewSensorWizard_Step1_SensorTypeForm(mainMenuForm) { Visible = true }.Activate();
          }
          break;
        case enumClassCreatedBy.Constructor2_DiggingWarning_SensorNotAdded://Constructor 2.___________________________________________________________________________________
          // Constructor 2 returns to the digging warnings, rebuilt from a fresh settings check.
          // Unlike SensorNotCalibratedCase2, it passes an empty digging window name.
          DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
          // Errors while showing the warnings form are ignored, so this form still closes below.
          try
          { diggingWarningsForm.Visible = true; diggingWarningsForm.Activate(); }
          catch { } //skip 
          break;
      }
      // Reached for every constructor, after the next window has been shown.
      DisposeAndClose();
    }

    /// <summary>
    /// an internal event when the sensor has successfully added
    /// activates a method depanding on the Class
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="bSensorSuccessfullyAdded"></param>
    void serialPortSupervisor_ResultOfAddingSensor(object sender, bool bSensorSuccessfullyAdded)
    {
      // Pumps pending window messages before the result is handled.
      Application.DoEvents();
      if (bDEBUG) { Console.WriteLine("· · · NewSensorWizard_SensorSerialNumber(): _ResultOfAddingSensor · · ·"); }
      // Removed at once, so later results do not run this navigation again on this form.
      if (mainMenuForm != null) { mainMenuForm.serialPortSupervisor.ResultOfAddingSensor -= new SerialPortSupervisor.ResultOfAddingSensorEventHandler(serialPortSupervisor_ResultOfAddingSensor); }
      if (bSensorSuccessfullyAdded)
      {
        string[] sExcavatorNames = new string[0];
        string[] sMachinesOnHarddrive = new string[0];
        // Fills sExcavatorNames with every stored machine name.
        mainMenuForm.ex.GetAllMachinesNames(ref sExcavatorNames);

        if (sExcavatorNames != null)
        {
          foreach (string ExcavatorName in sExcavatorNames)
          {
            // For a pitch-roll or pitch-roll-compass sensor, the compass and pitch-roll
            // calibration flags are cleared on every stored machine except the temporary one, so
            // each of them reads as not calibrated.
            if (ExcavatorName != mainMenuForm.ex.TemporaryExcavatorNameString)
            {
              if ((newSensorWizard_TemporaryStore.SensorType == enumTypeOfSensor.PitchRollCompassSensor) || (newSensorWizard_TemporaryStore.SensorType == enumTypeOfSensor.PitchRollSensor))
              {
                mainMenuForm.ex.WriteBoolCompassCalibratedOldMethod(ExcavatorName, false);
                mainMenuForm.ex.WriteBoolPitchRollCalibrated(ExcavatorName, false);
              }
            }
          }
        }
        Application.DoEvents();

        // The replaced sensor is deleted only after the add succeeded. Example: constructor 4 with
        // bToReplaceTrueFalse true deletes PitchRollSensorString, and constructor 3 with false
        // deletes ArmLaserSensorString.
        if (bReplaceWindow)
        {
          if (bReplacePitchRollWindow)
          {
            if (bToReplaceTrueFalse)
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
        }
        switch (ClassCreatedBy)
        {
          case enumClassCreatedBy.Constructor1://First constructor_____________________________________________________
          case enumClassCreatedBy.Constructor3_ReplaceArmSensor:
          case enumClassCreatedBy.Constructor4_ReplacePRCSensor:
            // "0" stays as the name if currentSensorEnum matches none of the cases below.
            String SelectedSensorName = "0";
            byte[] SelectedSensorSerialNumber = new byte[8];
            switch (currentSensorEnum)
            {
              // For each paired type, the counterpart's installed flag sets the replace flags.
              // Example: a PitchRollCompassSensor with bPitchRollSensor_AlreadyInstalled true sets
              // bPitchRollSensorMustBeReplaced and bExistingSensorMustBeReplaced; otherwise both
              // are cleared.
              case enumTypeOfSensor.PitchRollCompassSensor:
                SelectedSensorName = mainMenuForm.ex.PitchRollCompassSensorString;
                if (bPitchRollSensor_AlreadyInstalled)
                {
                  bPitchRollSensorMustBeReplaced = true;
                  bExistingSensorMustBeReplaced = true;
                }
                else
                {
                  bPitchRollSensorMustBeReplaced = false;
                  bExistingSensorMustBeReplaced = false;
                }
                if (bDEBUG) { Console.WriteLine("sSelectedSensorName = mainMenuForm.ex.PitchRollCompassSensorString"); if (bPitchRollSensorMustBeReplaced) { Console.WriteLine("bPitchRollSensorMustBeReplaced == true"); } }
                break;
              case enumTypeOfSensor.PitchRollSensor:
                SelectedSensorName = mainMenuForm.ex.PitchRollSensorString;
                if (bPitchRollCompassSensor_AlreadyInstalled)
                {
                  bPitchRollCompassSensorMustBeReplaced = true;
                  bExistingSensorMustBeReplaced = true;
                }
                else
                {
                  bPitchRollCompassSensorMustBeReplaced = false;
                  bExistingSensorMustBeReplaced = false;
                }
                if (bDEBUG) { Console.WriteLine("sSelectedSensorName = mainMenuForm.ex.PitchRollSensorString"); if (bPitchRollCompassSensorMustBeReplaced) { Console.WriteLine("bPitchRollCompassSensorMustBeReplaced == true"); } }
                break;
              case enumTypeOfSensor.BoomSensor:
                SelectedSensorName = mainMenuForm.ex.BoomSensorString;
                if (bDEBUG) { Console.WriteLine("sSelectedSensorName = mainMenuForm.ex.BoomSensorString"); }
                break;
              case enumTypeOfSensor.ArmSensor:
                SelectedSensorName = mainMenuForm.ex.ArmSensorString;
                if (bArmLaserSensor_AlreadyInstalled)
                {
                  bArmLaserSensorMustBeReplaced = true;
                  bExistingSensorMustBeReplaced = true;
                }
                else
                {
                  bArmLaserSensorMustBeReplaced = false;
                  bExistingSensorMustBeReplaced = false;
                }
                if (bDEBUG) { Console.WriteLine("sSelectedSensorName = mainMenuForm.ex.ArmSensorString."); if (bArmLaserSensorMustBeReplaced) { Console.WriteLine("bArmLaserSensorMustBeReplaced == true"); } }
                break;
              case enumTypeOfSensor.ArmLaserSensor:
                SelectedSensorName = mainMenuForm.ex.ArmLaserSensorString;
                if (bArmSensor_AlreadyInstalled)
                {
                  bArmSensorMustBeReplaced = true;
                  bExistingSensorMustBeReplaced = true;
                }
                else
                {
                  bArmSensorMustBeReplaced = false;
                  bExistingSensorMustBeReplaced = false;
                }
                if (bDEBUG) { Console.WriteLine("sSelectedSensorName = mainMenuForm.ex.ArmLaserSensorString"); if (bArmSensorMustBeReplaced) { Console.WriteLine("bArmSensorMustBeReplaced == true"); } }
                break;
              case enumTypeOfSensor.BucketSensor:
                SelectedSensorName = mainMenuForm.ex.BucketSensorString;
                if (bDEBUG) { Console.WriteLine("sSelectedSensorName = mainMenuForm.ex.BucketSensorString"); }
                break;
              case enumTypeOfSensor.TiltBucketSensor:
                SelectedSensorName = mainMenuForm.ex.TiltBucketSensorString;
                if (bDEBUG) { Console.WriteLine("sSelectedSensorName = mainMenuForm.ex.TiltBucketSensorString"); }
                break;
              case enumTypeOfSensor.ArticBoomSensor:
                SelectedSensorName = mainMenuForm.ex.ArticBoomSensorString;
                if (bDEBUG) { Console.WriteLine("sSelectedSensorName = mainMenuForm.ex.ArticBoomSensorString"); }
                break;
              case enumTypeOfSensor.ArticArmSensor:
                SelectedSensorName = mainMenuForm.ex.ArticArmSensorString;
                if (bDEBUG) { Console.WriteLine("sSelectedSensorName = mainMenuForm.ex.ArticArmSensorString"); }
                break;
            }
            if (bDEBUG) { Console.WriteLine("\nNewSensorWizard_SensorSerialNumber(): currentSensorEnum = " + currentSensorEnum.ToString()); }

            // Type, name and serial are written back, so the stored sensor and later wizard steps
            // use the final values.
            newSensorWizard_TemporaryStore.SensorType = currentSensorEnum;
            newSensorWizard_TemporaryStore.SensorName = SelectedSensorName;
            newSensorWizard_TemporaryStore.SensorSerialNumber = keyboard.Text;

            if (bDEBUG) { Console.WriteLine("\nNewSensorWizard_SensorSerialNumber(): ex.NumberOfExcavators() = " + mainMenuForm.ex.NumberOfExcavators()); }
            // With no stored machines, the sensor is stored as uncalibrated and sensor settings
            // opens directly.
            if (mainMenuForm.ex.NumberOfExcavators() == 0)
            {
              mainMenuForm.StoreUncalibratedSensorToHardDisk(currentSensorEnum);
              new SensorSettingsForm(mainMenuForm) { Visible = true }.Activate();
              DisposeAndClose();
            }
            else
            {
              if (mainMenuForm.ex.DoesSensorAlreadyExistInExcavator(SelectedSensorName))
              {
                switch (newSensorWizard_TemporaryStore.SensorType)
                {
                  case (enumTypeOfSensor.PitchRollCompassSensor):
                    Boolean bPitchRollOrCompassAlreadyCalibrated = false;
                    mainMenuForm.ex.ReadBoolPitchRollCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, ref bPitchRollOrCompassAlreadyCalibrated);
                    ToDoWhenSensorNotCalibratedCase1();
                    break;
                  case (enumTypeOfSensor.PitchRollSensor):
                    Boolean bPitchRollOrCompassAlreadyCalibrated_ = false;
                    mainMenuForm.ex.ReadCompassCalibratedNewMethod(mainMenuForm.ex.GetCurrentExcavatorName);
                    mainMenuForm.ex.ReadBoolPitchRollCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, ref bPitchRollOrCompassAlreadyCalibrated_);
                    ToDoWhenSensorNotCalibratedCase1();
                    break;                   
                  default:
                    ToDoWhenSensorNotCalibratedCase1();
                    break;
                }
              }
              else
              {
                ToDoWhenSensorNotCalibratedCase1();
              }
            }
            break;
          case enumClassCreatedBy.Constructor2_DiggingWarning_SensorNotAdded://Second constructor.__________________________________________________
            // Constructor 2 uses the name already in the temporary store rather than one derived
            // from the type, and every branch ends in SensorNotCalibratedCase2.
            if (mainMenuForm.ex.DoesSensorAlreadyExistInExcavator(newSensorWizard_TemporaryStore.SensorName))
            {
              //search if there are already calibration settings available
              switch (newSensorWizard_TemporaryStore.SensorType)
              {
                case (enumTypeOfSensor.PitchRollCompassSensor):
                  Boolean bPitchRollOrCompassAlreadyCalibrated = false;
                  mainMenuForm.ex.ReadBoolPitchRollCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, ref bPitchRollOrCompassAlreadyCalibrated);
                  SensorNotCalibratedCase2();
                  break;
                case (enumTypeOfSensor.PitchRollSensor):
                  Boolean bPitchRollOrCompassAlreadyCalibrated_ = false;
                  mainMenuForm.ex.ReadCompassCalibratedNewMethod(mainMenuForm.ex.GetCurrentExcavatorName);
                  mainMenuForm.ex.ReadBoolPitchRollCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, ref bPitchRollOrCompassAlreadyCalibrated_);
                  SensorNotCalibratedCase2();
                  break;                 
                default:
                  SensorNotCalibratedCase2();
                  break;
              }
            }
            else
            {
              SensorNotCalibratedCase2();
            }
            break;
        }//end of switch (ClassCreatedBy)
        Application.DoEvents();
      }
        // else if serial port not successfully added.
      else
      {
        // On failure, constructors 1, 3 and 4 return to sensor settings and constructor 2 to the
        // digging warnings.
        switch (ClassCreatedBy)
        {
          case enumClassCreatedBy.Constructor1://First constructor.__________________________________________________
          case enumClassCreatedBy.Constructor3_ReplaceArmSensor:
          case enumClassCreatedBy.Constructor4_ReplacePRCSensor:
            new SensorSettingsForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
            break;
          case enumClassCreatedBy.Constructor2_DiggingWarning_SensorNotAdded://Second constructor.__________________________________________________
            // Passes an empty digging window name, as the Back path does.
            DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
            try
            { diggingWarningsForm.Visible = true; diggingWarningsForm.Activate(); }
            catch { } //skip 
            DisposeAndClose();
            break;
        }//end of switch (ClassCreatedBy)
      }//end of else // if serila port not successfullt added.
      Application.DoEvents();
    }//end of serialPortSupervisor_ResultOfAddingSensor()

    /// <summary>
    /// when the current sensor is loaded in the current excavator. 
    /// If the sensor has not been calibrated it will redirect the user to the Digging Warning window
    /// </summary>
    private void SensorNotCalibratedCase2()
    {
      // Storing comes first, so CheckExcavatorSettingsOKBeforeDigging on the next line runs after
      // the sensor is saved.
      mainMenuForm.StoreUncalibratedSensorToHardDisk(currentSensorEnum);
      // sDiggingWindowToEnter, received by constructor 2, is passed to the warnings form here.
      DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
      try
      { diggingWarningsForm.Visible = true; diggingWarningsForm.Activate(); }
      catch { } //skip
      DisposeAndClose();
    }
    /// <summary>
    /// stores the sensor as uncalibrated and opens the sensor settings window
    /// </summary>
    private void ToDoWhenSensorNotCalibratedCase1()
    {
      // Same order as SensorNotCalibratedCase2: store the sensor, open the next window, then close
      // this one.
      mainMenuForm.StoreUncalibratedSensorToHardDisk(currentSensorEnum);
      new SensorSettingsForm(mainMenuForm) { Visible = true }.Activate();
      DisposeAndClose();
    }

    /// <summary>
    /// this event is called when pressing the next button
    /// the user has to check if the input is correct
    /// based on the input you have pass or fail for completing this window
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void NextButton_Pressed(object sender, EventArgs e)
    {
      // The typed text goes into the store before validation, so a rejected serial stays there
      // until the next attempt.
      newSensorWizard_TemporaryStore.SensorSerialNumber = keyboard.Text;

      // The form stays disabled while the message or confirmation form opened below is shown.
      this.Enabled = false;
      bool bSensorSerialIsOk = false;
      // Serials shorter than 7 characters get the length message: "123456" is rejected, while
      // "1234567" goes on to the checks below.
      if (keyboard.Text.Length >= 7)
      {
        // The replace constructors 3 and 4 accept any serial of sufficient length without the
        // duplicate check.
        if (ClassCreatedBy == enumClassCreatedBy.Constructor3_ReplaceArmSensor)
        {
          bSensorSerialIsOk = true;
        }
        else if (ClassCreatedBy == enumClassCreatedBy.Constructor4_ReplacePRCSensor)
        {
          bSensorSerialIsOk = true;
        }
        else
        {
          // The other constructors accept the serial only if bSensorSerialNotInUse finds no
          // conflicting stored sensor.
          bSensorSerialIsOk = bSensorSerialNotInUse(newSensorWizard_TemporaryStore.SensorSerialNumber);
        }
        if (bSensorSerialIsOk)//if so ask if it is correct
        {
          new SensorSerialCorrectYesNoForm(this, mainMenuForm, newSensorWizard_TemporaryStore.SensorSerialNumber) { Visible = true }.Activate();
        }
        else
        {
          // Reached when the serial matches one already stored for a sensor that does not qualify
          // as a replace counterpart.
          new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Sensor_SerialAlreadyInUseFirstPart,
              mainMenuForm.allTextStrings.Sensor_SerialAlreadyInUseSecondPart) { Visible = true }.Activate();
        }
      }
      else
      {
        new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Sensor_SerialNumberMustBe16CharFirstPart,
          mainMenuForm.allTextStrings.Sensor_SerialNumberMustBe16CharSecondPart) { Visible = true }.Activate();
      }

      Application.DoEvents();
    }

    /// <summary>
    /// if the user has pressed the yes button on the checking form
    /// this method will run. it calls two methods
    /// 1) to store the serial to the hard drive
    /// 2) to let the serialPortSupervisor add a new sensor
    /// </summary>
    public void ToDoWhenSerialIsOk()
    {
      // The typed text is also copied to mainMenuForm.sTempSerialNumber.
      mainMenuForm.sTempSerialNumber = keyboard.Text;
      // The serial is stored twice under the same sensor name: first as the bytes from
      // ConvertDecimalSerialNumberToHex, then as the typed string. bCommandSuccessful keeps only
      // the second result.
      bCommandSuccessful = mainMenuForm.ex.StoreSensorSerialNumber(newSensorWizard_TemporaryStore.SensorName, mainMenuForm.ConvertDecimalSerialNumberToHex(newSensorWizard_TemporaryStore.SensorSerialNumber));
      bCommandSuccessful = mainMenuForm.ex.StoreSensorSerialNumber(newSensorWizard_TemporaryStore.SensorName, newSensorWizard_TemporaryStore.SensorSerialNumber);
      if (bDEBUG) { Console.WriteLine("\nNewSensorWizard_SensorSerialNumber.ToDoWhenSerialIsOk(): _TemporaryStore.SensorType = " + newSensorWizard_TemporaryStore.SensorType.ToString()); }
      // This form learns the outcome only through its ResultOfAddingSensor handler, which then
      // picks the next window.
      mainMenuForm.serialPortSupervisor.AddNewOrReplaceSensor(newSensorWizard_TemporaryStore.SensorType);
      Application.DoEvents();
    }//end of ToDoWhenSerialIsOK()

    /// <summary>
    /// Wired-sensor variant: stores the serial only when it differs from the one already stored
    /// under the same name, and neither calls AddNewOrReplaceSensor nor navigates.
    /// </summary>
    public void ToDoWhenSerialIsOkForWiredSensors()
    {
      if (!checkIfSensorAlreadyAdded(newSensorWizard_TemporaryStore.SensorName, newSensorWizard_TemporaryStore.SensorSerialNumber))
      {
        mainMenuForm.sTempSerialNumber = keyboard.Text;
        bCommandSuccessful = mainMenuForm.ex.StoreSensorSerialNumber(newSensorWizard_TemporaryStore.SensorName, mainMenuForm.ConvertDecimalSerialNumberToHex(newSensorWizard_TemporaryStore.SensorSerialNumber));
        bCommandSuccessful = mainMenuForm.ex.StoreSensorSerialNumber(newSensorWizard_TemporaryStore.SensorName, newSensorWizard_TemporaryStore.SensorSerialNumber);
      } 
    }//end of ToDoWhenSerialIsOK()

    /// <summary>
    /// checks if there are already serial numbers stored to the hard drive
    /// </summary>
    /// <param name="sToMakeSerialFrom"></param>
    /// <returns></returns>
    private bool bSensorSerialNotInUse(String sToMakeSerialFrom)
    {
      // Returns true, meaning the serial is free, when there is no name list or every name in it
      // is null.
      String[] sSensorNames = mainMenuForm.ex.GetAllSensorNamesSystem();
      if (sSensorNames != null)
      {
        bool bTempNameNull = false;
        for (int i = 0; i < sSensorNames.Length; i++)
        {
          // bTempNameNull becomes true as soon as one name is not null; only when all names are
          // null does the method return early.
          if (sSensorNames[i] != null) { bTempNameNull = true; }
        }
        if (!bTempNameNull) { return true; }

      }
      else { return true; }
      // The typed decimal serial is converted to the byte form that ReadSensorSerialNumber fills,
      // so the two can be compared byte by byte.
      byte[] bSerialNumberFirst = mainMenuForm.ConvertDecimalSerialNumberToHex(sToMakeSerialFrom);
     
      byte[] bSerialNumberNext = new byte[0];
      for (int i = 0; i < sSensorNames.Length; i++)
      {
        mainMenuForm.ex.ReadSensorSerialNumber(sSensorNames[i], ref bSerialNumberNext);
        bool SerialIsTheSame = true;
        // Compares every byte except the last two of the shorter array. With two 8-byte serials,
        // bytes 0 to 5 are compared. If either array has two bytes or fewer, nothing is compared
        // and the serial counts as the same.
        for (int j = 0; j < bSerialNumberFirst.Length - 2 && j < bSerialNumberNext.Length - 2; j++)
        {
          if (bSerialNumberNext[j] != bSerialNumberFirst[j]) { SerialIsTheSame = false; }
        }
        // The first stored sensor whose serial matches decides the result.
        if (SerialIsTheSame)
        {
          // When replacing, a match passes only if it belongs to the counterpart of the selected
          // type. Example: adding an ArmSensor whose serial is stored under ArmLaserSensorString
          // returns true, while a match under any other name returns false.
          if (bToReplaceTrueFalse)
          {
            switch (newSensorWizard_TemporaryStore.SensorType)
            {
              case (enumTypeOfSensor.PitchRollCompassSensor):
              if (sSensorNames[i] == mainMenuForm.ex.PitchRollSensorString) { return true; } else { return false; }
              case (enumTypeOfSensor.PitchRollSensor):
              if (sSensorNames[i] == mainMenuForm.ex.PitchRollCompassSensorString) { return true; } else { return false; }
              case (enumTypeOfSensor.ArmLaserSensor):
              if (sSensorNames[i] == mainMenuForm.ex.ArmSensorString) { return true; } else { return false; }
              case (enumTypeOfSensor.ArmSensor):
              if (sSensorNames[i] == mainMenuForm.ex.ArmLaserSensorString) { return true; } else { return false; }
              default:
              return false;
            }
          }
          else { return false; }
        }
      }
      // No stored sensor matched, so the serial is free.
      return true;
    }


    /// <summary>
    /// method checks if the sensor already exisits in the current excavator
    /// </summary>
    /// <param name="SensorName"></param>
    /// <param name="SerialNumberToBeAdded"></param>
    /// <returns></returns>
    private bool checkIfSensorAlreadyAdded(String SensorName, String SerialNumberToBeAdded)
    {
      // The stored and typed serial strings are compared exactly, so a difference in letter case
      // or spacing counts as a different sensor.
      if (mainMenuForm.ex.ReadSensorSerialNumber(SensorName) == SerialNumberToBeAdded) { return true; }
      else { return false; }
    }
    #region Windows Form Designer generated code
   
    /// <summary>
    /// Standard designer dispose; the form's own cleanup is in DisposeAndClose.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Designer setup with DPI autoscaling, scrolling and a 638 by 455 client size.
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
