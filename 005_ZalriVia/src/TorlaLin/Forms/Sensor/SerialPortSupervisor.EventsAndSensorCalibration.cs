/*
 * Handles the thread-safe side of the sensor supervisor form and its sensor selection.
 * Worker-thread callbacks are marshalled onto the form's UI thread before events are raised, and a
 * set of null-checked raisers fans notifications out to subscribers. The public methods steer the
 * shared worker object workerThreadReadProgress_SensorOne: they write target fields first and then
 * flip request flags that the worker acts on. GetInstalledAndEnabledSensors builds the ordered
 * list of active sensors from the six SensorXIs fields and the stored disabled flags for sensors 3
 * and 6. Calibration and viewing entry points choose one sensor number to stream, and calibration
 * also swaps filter constants and offsets in and out.
 */
using System;
using System.Windows.Forms;
using TorlaLin;
using TorlaLin.Structs;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor;
using TorlaLin.Sensor;

namespace TorlaLin.Forms.Sensor
{
  /// <summary>
  /// Summary description for SerialPortSupervisor.
  /// </summary>
  public partial class SerialPortSupervisor : ZalriViaForm
  {
    /// <summary>
    /// Callback that may run on a non-UI thread; it reports whether a sensor chain import succeeded
    /// by raising ResultOfImportingSensorChainEvent, and it always raises it on the form's thread.
    /// </summary>
    public void ResultOfImportingSensorChain(object sender, bool bSensorChainSuccessfullyImported)
    {
      // Off the UI thread, BeginInvoke queues a call of this same method onto the form's thread
      // and returns at once without waiting. That second call finds InvokeRequired false and takes
      // the else branch, so subscribers never run on the worker thread.
      if(this.InvokeRequired == true)
      {
        ResultOfImportingSensorChainEventHandler DelegateInstance = new ResultOfImportingSensorChainEventHandler(ResultOfImportingSensorChain);
        this.BeginInvoke(DelegateInstance, new object[]{sender, bSensorChainSuccessfullyImported});
      }
      else
      {
        // The incoming sender is dropped; subscribers always receive this form as the sender.
        if (ResultOfImportingSensorChainEvent != null)
          ResultOfImportingSensorChainEvent(this, bSensorChainSuccessfullyImported);
      }// if(invokeRequired)
    }// private void ResultOfImportingSensorChain()


    /// <summary>
    /// Callback that turns a coordinator serial number, given as raw bytes, into its decimal text
    /// and announces it through CoordinatorNowConnected on the UI thread.
    /// </summary>
    public void Fire_CoordinatorNowConnected(object sender, byte[] SN_CoordinatorIncoming)
    {
      if (this.InvokeRequired == true)
      {
        Fire_CoordinatorNowConnectedHandler DelegateInstance = new Fire_CoordinatorNowConnectedHandler(Fire_CoordinatorNowConnected);
        // The byte array reference is packed into the argument list, and the UI-thread call reads
        // the same array later, after this call has already returned.
        this.BeginInvoke(DelegateInstance, new object[] { sender, SN_CoordinatorIncoming });
      }
      else
      {
        string sSN_CoordinatorDecimalStyle = "";
        // The conversion is done by the main menu form, and only after marshalling; the string
        // starts empty and is filled through the out parameter.
        mainMenuForm.ConvertHexSerialNumberToDecimal(SN_CoordinatorIncoming, out sSN_CoordinatorDecimalStyle);

        // Raises the event inline with the same null check that OnCoordinatorNowConnected uses.
        if (CoordinatorNowConnected != null)
          CoordinatorNowConnected(this, sSN_CoordinatorDecimalStyle);
      }// if (this.InvokeRequired == true)
    }


    /// <summary>
    /// Raised by OnNewSensorData with this form as sender.
    /// </summary>
    public event NewSensorDataEventHandler NewSensorData;
    
    /// <summary>
    /// Public, unlike most raisers here, so code outside this class can announce new data through
    /// this form; nothing happens when no handler is attached.
    /// </summary>
    public void OnNewSensorData(EventArgs e)
    {
      if(NewSensorData!=null)
        NewSensorData(this,e);
    }

    /// <summary>
    /// Raised through OnSafeToDispose, which is private, so only this class decides when
    /// subscribers are told disposal may proceed.
    /// </summary>
    public event SafeToDisposeEventHandler SafeToDispose;
		private void OnSafeToDispose(EventArgs e)
		{
			if(SafeToDispose!=null)
      {
        SafeToDispose(this,e);
      }
    } // private void OnSafeToDispose(EventArgs e)
    // -----------------------------------------------------------

    public delegate void IdentifyNonRespondingSensorsCompleteEventHandler(Object sender);
    /// <summary>
    /// Carries only the sender, with no result data.
    /// </summary>
    public event IdentifyNonRespondingSensorsCompleteEventHandler IdentifyNonRespondingSensorsComplete;
		private void OnIdentifyNonRespondingSensorsComplete()
		{
      if(IdentifyNonRespondingSensorsComplete!=null)
      {
        IdentifyNonRespondingSensorsComplete(this);
      }
    } // private void OnIdentifyNonRespondingSensorsComplete()
    // -----------------------------------------------------------
    public delegate void ChangeRFChannelCompleteEventHandler(Object sender, bool bRFchangeSuccessful);
    public event ChangeRFChannelCompleteEventHandler ChangeRFChannelComplete;
		/// <summary>
		/// Reports the overall outcome of a radio channel change; per-sensor results go through
		/// ChangeRFChannelProgress instead.
		/// </summary>
		private void OnChangeRFChannelComplete(bool bRFchangeSuccessful)
		{
      if(ChangeRFChannelComplete!=null)
      {
        ChangeRFChannelComplete(this, bRFchangeSuccessful);
      }
    } // private void OnChangeRFChannelComplete(bool bRFchangeSuccessful)

    public event ChangeRFChannelProgressEventHandler ChangeRFChannelProgress;
		/// <summary>
		/// Reports one sensor's result during a channel change, identified by iSensorNumber, so
		/// subscribers can track the change sensor by sensor.
		/// </summary>
		private void OnChangeRFChannelProgress(int iSensorNumber, bool bRFchangeSuccessful)
		{
      if(ChangeRFChannelProgress!=null)
      {
        ChangeRFChannelProgress(this, iSensorNumber, bRFchangeSuccessful);
      }
    } // private void OnChangeRFChannelProgress(int iSensorNumber, bool bRFchangeSuccessful)
    // -----------------------------------------------------------
    public delegate void RadioErrorEventHandler(Object sender);
    public event RadioErrorEventHandler RadioError;
    private void OnRadioError()
    {
      if (RadioError != null)
      {
        RadioError(this);
      }
    } // private void OnRadioError()
    // -----------------------------------------------------------
    public delegate void CoordinatorNowConnectedEventHandler(Object sender, string sSN_CoordinatorDecimalStyle);
    public event CoordinatorNowConnectedEventHandler CoordinatorNowConnected;
    /// <summary>
    /// Counterpart raiser for the event that Fire_CoordinatorNowConnected raises inline after
    /// marshalling; this one does not switch threads itself.
    /// </summary>
    private void OnCoordinatorNowConnected(string sSN_CoordinatorDecimalStyle)
    {
      if (CoordinatorNowConnected != null)
      {
        CoordinatorNowConnected(this, sSN_CoordinatorDecimalStyle);
      }
    }// private void OnCoordinatorNowConnected(string sSN_CoordinatorDecimalStyle)

    // -----------------------------------------------------------
    public delegate void KillCoordinatorWarningFormEventHandler(Object sender);
    public event KillCoordinatorWarningFormEventHandler KillCoordinatorWarningForm;
    private void OnKillCoordinatorWarningForm()
    {
      if (KillCoordinatorWarningForm != null)
      {
        KillCoordinatorWarningForm(this);
      }
    }// private void OnKillCoordinatorWarningForm()

    // -----------------------------------------------------------
    public delegate void KillDiagnosingFormEventHandler(Object sender);
    public event KillDiagnosingFormEventHandler KillDiagnosingForm;
    private void OnKillDiagnosingForm()
    {
      if (KillDiagnosingForm != null)
      {
        KillDiagnosingForm(this);
      }
    }// private void OnKillDiagnosingForm()

    /// <summary>
    /// Only declared here; no raiser for it appears in this class part.
    /// </summary>
    public event VerifyingRadioConnectionEventHandler VerifyingRadioConnection;

    public event ResultOfAddingSensorEventHandler ResultOfAddingSensor;
    private void OnResultOfAddingSensor(bool bSensorSuccessfullyAdded)
    {
      if(ResultOfAddingSensor!=null)
      {
        ResultOfAddingSensor(this, bSensorSuccessfullyAdded);
      }
    }// private void OnResultOfAddingSensor(bool bSensorSuccessfullyAdded)
    // -----------------------------------------------------------
    public delegate void ResultOfImportingSensorChainEventHandler(Object sender, bool bSensorChainSuccessfullyImported);
    public event ResultOfImportingSensorChainEventHandler ResultOfImportingSensorChainEvent;
    /// <summary>
    /// Raises the same event as ResultOfImportingSensorChain, but with no thread marshalling, so
    /// handlers run on whichever thread calls it.
    /// </summary>
    private void OnResultOfImportingSensorChainEvent(bool bSensorChainSuccessfullyImported)
    {
      if(ResultOfImportingSensorChainEvent!=null)
      {
        ResultOfImportingSensorChainEvent(this, bSensorChainSuccessfullyImported);
      }
    }

    public event CloseVerifyingRadioFormEventHandler CloseVerifyingRadioForm;
    private void OnCloseVerifyingRadioForm(EventArgs e)
    {
      if(CloseVerifyingRadioForm!=null)
      {
        CloseVerifyingRadioForm(this, e);
      }
    } // private void OnCloseVerifyingRadioForm(EventArgs e)

    /// <summary>
    /// Declared private, so only code inside this class can subscribe to or raise it.
    /// </summary>
    private event WorkerThreadReadProgressExceptionEventHandler WorkerThreadReadProgressException;
		private void OnWorkerThreadReadProgressException(EventArgs eventArgs, Exception e)
		{
			if(WorkerThreadReadProgressException!=null)
			{
				// Passes the event arguments and the exception; this form is not handed to the
				// handler, unlike the sender-based events above.
				WorkerThreadReadProgressException(eventArgs, e);
			}
		}

    public event SensorsNotRespondingExceptionEventHandler SensorsNotRespondingException;
    private void OnSensorsNotRespondingException(EventArgs e)
    {
      if (SensorsNotRespondingException!= null)
      {
        SensorsNotRespondingException(this, e);
      }
    }

    public event SerialPortReadTimeOutExceptionEventHandler SerialPortReadTimeOutException;
		/// <summary>
		/// Like the worker-thread exception raiser, forwards the event arguments and the exception
		/// without this form.
		/// </summary>
		private void OnSerialPortReadTimeOutException(EventArgs eventArgs, Exception e)
		{
			if(SerialPortReadTimeOutException!=null)
			{
				SerialPortReadTimeOutException(eventArgs,e);
			}
		}

    public event LowBatteryWarningEventHandler LowBatteryWarning;
    /// <summary>
    /// The handler receives only the event arguments, with no sender.
    /// </summary>
    private void OnLowBatteryWarning(EventArgs eventArgs)
    {
      if (LowBatteryWarning != null)
      {
        LowBatteryWarning(eventArgs);
      }
    }// private void OnLowBatteryWarning()

    public event NewCoordinatorWarningEventHandler NewCoordinatorWarning;
    /// <summary>
    /// Same shape as the low battery warning: only the event arguments reach the handler.
    /// </summary>
    private void OnNewCoordinatorWarning(EventArgs eventArgs)
    {
      if (NewCoordinatorWarning != null)
      {
        NewCoordinatorWarning(eventArgs);
      }
    }// private void OnNewCoordinatorWarning()

    public delegate void NewSensorCheckedEventHandler(Object sender, enumTypeOfSensor sensor, bool bSensorIsDead);
    public event NewSensorCheckedEventHandler NewSensorChecked;
    /// <summary>
    /// Tells subscribers which sensor type was just checked and whether it was found dead.
    /// </summary>
    private void OnNewSensorChecked(enumTypeOfSensor sensor, bool bSensorIsDead)
    {
      if (NewSensorChecked != null)
      {
        NewSensorChecked(this, sensor, bSensorIsDead);
      }
    }// private void OnNewSensorChecked()

    #region Accessors

    /// <summary>
    /// Read-only views of the per-position sensor types; GetInstalledAndEnabledSensors reads the
    /// same backing fields to build its list.
    /// </summary>
    public enumTypeOfSensor _SensorOneIs
    {
      get { return SensorOneIs;}
    }
    public enumTypeOfSensor _SensorTwoIs
    {
      get { return SensorTwoIs; }
    }
    public enumTypeOfSensor _SensorThreeIs
    {
      get { return SensorThreeIs; }
    }
    public enumTypeOfSensor _SensorFourIs
    {
      get { return SensorFourIs; }
    }
    public enumTypeOfSensor _SensorFiveIs
    {
      get { return SensorFiveIs; }
    }
    public enumTypeOfSensor _SensorSixIs
    {
      get { return SensorSixIs; }
    }
    #endregion

    #region Public  methods
    /// <summary>
    /// Asks the worker to disable up to two sensors; the sensor numbers are stored on the worker
    /// before the request flag is raised.
    /// </summary>
    public void DisableInstalledSensors(SerialPortMethods.enumSensorNumber FirstSensorToDisable, SerialPortMethods.enumSensorNumber SecondSensorToDisable)
    {
      this.workerThreadReadProgress_SensorOne.FirstSensor_To_DISABLE = FirstSensorToDisable;
      this.workerThreadReadProgress_SensorOne.SecondSensor_To_DISABLE= SecondSensorToDisable;

      // Set last, so the two targets have already been written when the worker sees the request.
      workerThreadReadProgress_SensorOne.DisableInstalledSensors = true;
    }// public void DisableInstalledSensors()

    /// <summary>
    /// Requests that up to two sensors be re-enabled, dropping any request for sensor Three or Six
    /// when that sensor is not in the configured sensor names. Other sensor numbers are passed
    /// through unchecked. A surviving second target moves into the first slot when the first is
    /// dropped, so the worker always reads the first slot before the second.
    /// </summary>
    public void EnableDisabledSensors(SerialPortMethods.enumSensorNumber FirstSensorToEnable, SerialPortMethods.enumSensorNumber SecondSensorToEnable)
    {
      if (bDEBUG_DisableSensors)
      {
        Console.WriteLine("________________________________________________________________________________");
        Console.WriteLine("");
        Console.WriteLine("\nSerialPortSupervisor.EnableDisabledSensors(): FirstSensorToEnable = " + FirstSensorToEnable.ToString());
        Console.WriteLine("\nSerialPortSupervisor.EnableDisabledSensors(): SecondSensorToEnable = " + SecondSensorToEnable.ToString());
      }

      bool bDismissFirst = false;
      bool bDismissSecond = false;

      // Read Sensor Enumeration bits for which sensors have been installed
      // in this particular Arrowhead.  Remember, two can be installed max.
      // but only one can be enabled by the user...
      //
      string[] stringArrayOfSensorNames;
      bool bArticBoomSensor = false;
      bool bTiltBucketSensor = false;

      // The configured sensor names are compared by string equality with the artic boom and tilt
      // bucket names, which stand for sensors Three and Six in the switches below.
      stringArrayOfSensorNames = mainMenuForm.ex.GetAllSensorNamesSystem();

      // A null name list leaves both flags false, so any request for Three or Six is then
      // dismissed.
      if (stringArrayOfSensorNames != null)
      {
        for (int i = 0; i < stringArrayOfSensorNames.Length; i++)
        {
          if (stringArrayOfSensorNames[i] == mainMenuForm.ex.ArticBoomSensorString)
            bArticBoomSensor = true; // (3)
          else if (stringArrayOfSensorNames[i] == mainMenuForm.ex.TiltBucketSensorString)
            bTiltBucketSensor = true; // (6)
        }// for(int i=0;i<stringArrayOfSensorNames.Length;i++)
      }// if(stringArrayOfSensorNames != null)

      if (bDEBUG_DisableSensors)
      {
        Console.WriteLine("\nSerialPortSupervisor.EnableDisabledSensors(): bArticBoomSensor = " + bArticBoomSensor.ToString());
        Console.WriteLine("\nSerialPortSupervisor.EnableDisabledSensors(): bTiltBucketSensor = " + bTiltBucketSensor.ToString());
      }
      // Only Three and Six can be dismissed; every other value, including NONE_SO_EXIT, falls to
      // the default branch and is kept as given.
      switch(FirstSensorToEnable)
      {
        case SerialPortMethods.enumSensorNumber.Three:
        {
          if(!bArticBoomSensor)
          {
            bDismissFirst = true;
            if (bDEBUG_DisableSensors)
            {
              Console.WriteLine("\nSerialPortSupervisor.EnableDisabledSensors(): Sensor#3 NOT installed, so enabling aborted");
            }
          }
          break;
        }
        case SerialPortMethods.enumSensorNumber.Six:
        {
          if(!bTiltBucketSensor)
          {
            bDismissFirst = true;
            if (bDEBUG_DisableSensors)
            {
              Console.WriteLine("\nSerialPortSupervisor.EnableDisabledSensors(): Sensor#6 NOT installed, so enabling aborted");
            }
          }
          break;
        }
        default:
        {
          break;
        }
      }// switch(FirstSensorToEnable)

      // Same check for the second target, recorded separately so the two outcomes can be combined
      // below.
      switch(SecondSensorToEnable)
      {
        case SerialPortMethods.enumSensorNumber.Three:
        {
          if(!bArticBoomSensor)
          {
            bDismissSecond = true;
            if (bDEBUG_DisableSensors)
            {
              Console.WriteLine("\nSerialPortSupervisor.EnableDisabledSensors(): Sensor#3 NOT installed, so enabling aborted");
            }
          }
          break;
        }
        case SerialPortMethods.enumSensorNumber.Six:
        {
          if(!bTiltBucketSensor)
          {
            bDismissSecond = true;
            if (bDEBUG_DisableSensors)
            {
              Console.WriteLine("\nSerialPortSupervisor.EnableDisabledSensors(): Sensor#6 NOT installed, so enabling aborted");
            }
          }
          break;
        }
        default:
        {
          break;
        }
      }// switch (SecondSensorToEnable)
      //
      if(!bDismissFirst && !bDismissSecond)
      {
        // Arm LVDT or Arm Laser
        this.workerThreadReadProgress_SensorOne.FirstSensor_To_ENABLE = FirstSensorToEnable;
        
        // Artic Boom, Artic Arm, or Tilt Bucket
        this.workerThreadReadProgress_SensorOne.SecondSensor_To_ENABLE = SecondSensorToEnable;

        // Both targets survived and are passed unchanged. If both were dismissed, none of the
        // three branches runs: no target is written and the enable flag is not raised.
        workerThreadReadProgress_SensorOne.EnableDisabledSensors = true;
      }
      else if(bDismissFirst && !bDismissSecond)
      {
        // Arm LVDT or Arm Laser
        this.workerThreadReadProgress_SensorOne.FirstSensor_To_ENABLE = SecondSensorToEnable;
        
        // Artic Boom, Artic Arm, or Tilt Bucket
        this.workerThreadReadProgress_SensorOne.SecondSensor_To_ENABLE = SerialPortMethods.enumSensorNumber.NONE_SO_EXIT;

        // The first target was dropped, so the second moves into the first slot and NONE_SO_EXIT
        // marks the second as empty. For example, Three with Six, when only the tilt bucket is
        // configured, becomes Six followed by NONE_SO_EXIT. A call of Three with NONE_SO_EXIT,
        // when Three is absent, still raises the flag, with both slots holding NONE_SO_EXIT.
        workerThreadReadProgress_SensorOne.EnableDisabledSensors = true;
      }
      else if(!bDismissFirst && bDismissSecond)
      {
        // Arm LVDT or Arm Laser
        this.workerThreadReadProgress_SensorOne.FirstSensor_To_ENABLE = FirstSensorToEnable;
        
        // Artic Boom, Artic Arm, or Tilt Bucket
        this.workerThreadReadProgress_SensorOne.SecondSensor_To_ENABLE = SerialPortMethods.enumSensorNumber.NONE_SO_EXIT;

        // Only the second target was dropped, so the first stays in place and the second slot is
        // marked NONE_SO_EXIT.
        workerThreadReadProgress_SensorOne.EnableDisabledSensors = true;
      }

    }// public void EnableDisabledSensors()

    /// <summary>
    /// Returns the active sensors in fixed position order, One, Two, Three, Four, Five, Six,
    /// leaving out any that are not installed. Three and Six are also left out when their stored
    /// disabled flag is set. One, Four and Five are always included, so the length ranges from 3 to
    /// 6.
    /// </summary>
    public enumTypeOfSensor[] GetInstalledAndEnabledSensors()
    {
      // Placeholder only; every branch below replaces it with a new array.
      enumTypeOfSensor[] SensorArray = new enumTypeOfSensor[3];
      
      // 0 = Boom Sensor
      // 3 = Artic Boom
      // 4 = Arm Sensor
      // 5 = Bucket Sensor
      // 6 = Tilt Bucket
      mainMenuForm.ex.ReadSensorDisabledOrEnabled(3, ref bSensor3_isDisabled);
      // Both disabled flags are refreshed into the class fields by reference on every call, so the
      // fields also keep the latest stored state for other members.
      mainMenuForm.ex.ReadSensorDisabledOrEnabled(6, ref bSensor6_isDisabled);

      // Shrink the array to only have valid avaliable sensors
      // The array length MUST be static for a particular Arrowhead
      //
      // Cases:
      // One sensor	    = 0, 4,  5 + 1
      // One sensor	    = 0, 2,  4,  5 + 2
      // One sensor	    = 0, 4,  5 + 3, 6
      // Two sensors    = 0, 3,  4,  5 + 1
      // Two sensors    = 0, 3,  4,  5, 6 + 2
      // Two sensors    = 0, 2, 3, 4,  5 + 3
      // Three sensors  = 0, 2, 3, 4,  5, 6 + 1
      // ------------------------------------
      //
      if (SensorTwoIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT &&
          SensorThreeIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
      {
        // Two and Three are both absent here, so only Six can add a fourth entry, and only when it
        // is installed and not disabled. Sensor 3's disabled flag is not consulted in this branch.
        if(SensorSixIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
        {
          SensorArray = new enumTypeOfSensor[3];

          SensorArray[0] = SensorOneIs;
          SensorArray[1] = SensorFourIs;
          SensorArray[2] = SensorFiveIs;
        }
        else if(bSensor6_isDisabled)
        {
          // Case One sensor	  = 0, 4, 5 + 3							 

          SensorArray = new enumTypeOfSensor[3];

          SensorArray[0] = SensorOneIs;
          SensorArray[1] = SensorFourIs;
          SensorArray[2] = SensorFiveIs;
        }
        else
        {
          // Case One sensor         = 0, 4, 5, 6 + 3							 

          SensorArray = new enumTypeOfSensor[4];

          SensorArray[0] = SensorOneIs;
          SensorArray[1] = SensorFourIs;
          SensorArray[2] = SensorFiveIs;
          SensorArray[3] = SensorSixIs;
        }
      }
      else if (SensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT &&
               SensorThreeIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
      {
        // Two is installed and Three is not. The result is One, Two, Four and Five, plus Six when
        // Six is installed and enabled; for example, an enabled Six gives a length of 5.
        if (SensorSixIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
        {// Case Two sensors      = 0, 2, 4,  5 + 2

          SensorArray = new enumTypeOfSensor[4];

          SensorArray[0] = SensorOneIs;
          SensorArray[1] = SensorTwoIs;
          SensorArray[2] = SensorFourIs;
          SensorArray[3] = SensorFiveIs;

        }
        else if (bSensor6_isDisabled)
        {
          // Case Two sensors      = 0, 2, 4,  5, 6 + 2

          SensorArray = new enumTypeOfSensor[4];

          SensorArray[0] = SensorOneIs;
          SensorArray[1] = SensorTwoIs;
          SensorArray[2] = SensorFourIs;
          SensorArray[3] = SensorFiveIs;
        }
        else
        {
          // Case Two sensors      = 0, 2, 4, 5, 6 + 2
          SensorArray = new enumTypeOfSensor[5];

          SensorArray[0] = SensorOneIs;
          SensorArray[1] = SensorTwoIs;
          SensorArray[2] = SensorFourIs;
          SensorArray[3] = SensorFiveIs;
          SensorArray[4] = SensorSixIs;
        }

      }
      else if (SensorTwoIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT &&
               SensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
      {
        // Case Two sensors        	= 0, 3, 4,  5, 6 + 1
        // Case Two sensors        	= 0, 3, 4,  5 + 1
        // Case One sensor	        = 0, 4,  5 + 4, 6
        // Case One sensor	        = 0, 4,  5 + 4
        // Case Three sensors       = 0, 3, 4,  5, 6 + 1

        if (SensorSixIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
        {
          // Three is installed but Six is not, so only Three's disabled flag decides between 3 and
          // 4 entries.
          if(bSensor3_isDisabled)
          {
            SensorArray = new enumTypeOfSensor[3];

            SensorArray[0] = SensorOneIs;
            SensorArray[1] = SensorFourIs;
            SensorArray[2] = SensorFiveIs;
          }
          else
          {
            SensorArray = new enumTypeOfSensor[4];

            SensorArray[0] = SensorOneIs;
            SensorArray[1] = SensorThreeIs;
            SensorArray[2] = SensorFourIs;
            SensorArray[3] = SensorFiveIs;
          }

        }
        else if(bSensor3_isDisabled && bSensor6_isDisabled)
        {
          // Case One sensor	        = 0, 4, 5 + 3, 6

          SensorArray = new enumTypeOfSensor[3];

          // With both 3 and 6 installed, the four combinations of their disabled flags below
          // choose lengths 3, 5, 4 or 4, in that order.
          SensorArray[0] = SensorOneIs;
          SensorArray[1] = SensorFourIs;
          SensorArray[2] = SensorFiveIs;
        }
        else if (!bSensor3_isDisabled && !bSensor6_isDisabled)
        {
          // Case Three sensors       = 0, 3, 4,  5, 6 + 1

          SensorArray = new enumTypeOfSensor[5];

          SensorArray[0] = SensorOneIs;
          SensorArray[1] = SensorThreeIs;
          SensorArray[2] = SensorFourIs;
          SensorArray[3] = SensorFiveIs;
          SensorArray[4] = SensorSixIs;

        }
        else if (!bSensor3_isDisabled && bSensor6_isDisabled)
        {
          // Case Two sensors      = 0, 3, 4,  5 + 3
          SensorArray = new enumTypeOfSensor[4];

          SensorArray[0] = SensorOneIs;
          SensorArray[1] = SensorThreeIs;
          SensorArray[2] = SensorFourIs;
          SensorArray[3] = SensorFiveIs;

        }
        else if (bSensor3_isDisabled && !bSensor6_isDisabled)
        {
          // Case One sensor	      = 0, 4, 5 + 3, 6
          SensorArray = new enumTypeOfSensor[4];

          SensorArray[0] = SensorOneIs;
          SensorArray[1] = SensorFourIs;
          SensorArray[2] = SensorFiveIs;
          SensorArray[3] = SensorSixIs;
        }

      }// else if (SensorTwoIs == NOT_INSTALLED_SO_EXIT && SensorThreeIs != NOT_INSTALLED_SO_EXIT)
      else if (SensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT &&
               SensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
      {
        // Case Three sensors      = 0, 2, 3, 4,  5, 6 + 1
        // Case Two sensors	      = 0, 2, 3, 4,  5 + 2
        // Case One sensor	        = 0, 3, 4,  5 + 3, 6
        // Case One sensor	        = 0, 3, 4,  5 + 3

        if (SensorSixIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
        {// Case Two sensors      = 0, 2, 3, 4, 5 + 2

          // Two and Three are both installed and Six is not, so the result is five entries, or
          // four when Three is disabled.
          if(bSensor3_isDisabled)
          {
            SensorArray = new enumTypeOfSensor[4];

            SensorArray[0] = SensorOneIs;
            SensorArray[1] = SensorTwoIs;
            SensorArray[2] = SensorFourIs;
            SensorArray[3] = SensorFiveIs;
          }// if(bSensor3_isDisabled)
          else
          {
            SensorArray = new enumTypeOfSensor[5];

            SensorArray[0] = SensorOneIs;
            SensorArray[1] = SensorTwoIs;
            SensorArray[2] = SensorThreeIs;
            SensorArray[3] = SensorFourIs;
            SensorArray[4] = SensorFiveIs;
          }

        }
        else if (bSensor3_isDisabled && bSensor6_isDisabled)
        {
          // Case One sensor    = 0, 3, 4,  5 + 3, 6
          SensorArray = new enumTypeOfSensor[4];

          SensorArray[0] = SensorOneIs;
          SensorArray[1] = SensorTwoIs;
          SensorArray[2] = SensorFourIs;
          SensorArray[3] = SensorFiveIs;
        }
        else if(!bSensor3_isDisabled && !bSensor6_isDisabled)
        {
          // Every sensor is installed and both 3 and 6 are enabled, which gives the full six
          // entries in position order.
          SensorArray = new enumTypeOfSensor[6];

          SensorArray[0] = SensorOneIs;
          SensorArray[1] = SensorTwoIs;
          SensorArray[2] = SensorThreeIs;
          SensorArray[3] = SensorFourIs;
          SensorArray[4] = SensorFiveIs;
          SensorArray[5] = SensorSixIs;
        }
				else if (!bSensor3_isDisabled && bSensor6_isDisabled)
				{
					// Case One sensor    = 0, 3, 4,  5 + 3														
					SensorArray = new enumTypeOfSensor[5];

					SensorArray[0] = SensorOneIs;
					SensorArray[1] = SensorTwoIs;
					SensorArray[2] = SensorThreeIs;
					SensorArray[3] = SensorFourIs;
					SensorArray[4] = SensorFiveIs;
				}
				else if (bSensor3_isDisabled && !bSensor6_isDisabled)
        {
          // Case One sensor    = 0, 3, 4,  5, 6 + 3
          SensorArray = new enumTypeOfSensor[5];

          SensorArray[0] = SensorOneIs;
          SensorArray[1] = SensorTwoIs;
          SensorArray[2] = SensorFourIs;
          SensorArray[3] = SensorFiveIs;
          SensorArray[4] = SensorSixIs;
        }

      }
      else
      {
        // The four branches above test every equal/not-equal combination of SensorTwoIs and
        // SensorThreeIs. This fallback returns three entries holding the enum's default value.
        SensorArray = new enumTypeOfSensor[3];
      }
      //
      return SensorArray;
    }//public enumTypeOfSensor[] GetInstalledAndEnabledSensors()


    /// <summary>
    /// Hands the user's answer to the new-coordinator prompt to the worker through a single field
    /// write.
    /// </summary>
    public void NewCoordinator_UserDecides(enumNewCoordinator_UserDecidedTo UserDecidedTo)
    {
      workerThreadReadProgress_SensorOne.NewCoordinator_UserDecidedTo = UserDecidedTo;
    }// public void NewCoordinator_UserDecides()



    // Calibration
    // =============================================================================================		
    public void StartSensorCalibration(enumTypeOfSensor SensorToCalibrateIncoming)
    {
      // Starts calibration of one sensor. It clears the accumulated accelerometer and compass
      // buffers, swaps in the calibration filter constant and asks the worker to stream only the
      // chosen sensor. It then either applies calibration offsets or, for tilt rotation axis
      // calibration, restarts the sensor chain. StopSensorCalibration undoes the filter, stream
      // and offset changes.
      try
      {
        // Each buffer is replaced with a fresh one-element struct, so readings gathered before
        // this call are not carried into the new calibration.
        compassXStruct = new floatArrayStruct(1);
        compassYStruct = new floatArrayStruct(1);
        compassZStruct = new floatArrayStruct(1);

        fAcc_XSensorOne = new floatArrayStruct(1);
        fAcc_YSensorOne = new floatArrayStruct(1);

        fAcc_XSensorThree = new floatArrayStruct(1);
        fAcc_YSensorThree = new floatArrayStruct(1);

        fAcc_XSensorFour = new floatArrayStruct(1);
        fAcc_YSensorFour = new floatArrayStruct(1);

        fAcc_XSensorFive = new floatArrayStruct(1);
        fAcc_YSensorFive = new floatArrayStruct(1);

        fAcc_XSensorSix = new floatArrayStruct(1);
        fAcc_YSensorSix = new floatArrayStruct(1);

        // Used during calibration, files used during operation...
        this.fFilterConstant_PitchRoll = mainMenuForm.ex.fFilterConstantCalibration;
        // Single-sensor mode is switched on before the sensor number is chosen below; cases that
        // choose no number leave the previous value in place.
        workerThreadReadProgress_SensorOne.SingleSensorDataRequestedByUser = true;

        bool bSensorTiltRotationAxisCalibration = false;

        // Maps a sensor type to the worker's sensor number. The default branch and
        // BucketSensor_BucketCalibration set no number at all.
        switch (SensorToCalibrateIncoming)
        {
          case enumTypeOfSensor.BoomSensor:
          {
            workerThreadReadProgress_SensorOne.SingleSensorOfWhichDataRequestedByUser = SerialPortMethods.enumSensorNumber.One;
            break;
          }
          case enumTypeOfSensor.Compass_FOR_CALIBRATION_USE_ONLY:
          case enumTypeOfSensor.Compass_FOR_VERIFICATION_USE_ONLY:
          case enumTypeOfSensor.PitchRoll_FOR_CALIBRATION_USE_ONLY:
          case enumTypeOfSensor.PitchRollCompassSensor:
          case enumTypeOfSensor.PitchRollSensor:
          {// The "PitchRollCompassSensor" is the co-sensor associatd with Sensor #2 or Sensor #4.

            // Pitch, roll and compass types are read from sensor Four in wheel loader, doser,
            // dredger or drain plow modes, and from sensor Two otherwise.
            if(ZalriVia.UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.SelectedMode))
            {
              workerThreadReadProgress_SensorOne.SingleSensorOfWhichDataRequestedByUser = SerialPortMethods.enumSensorNumber.Four;
            }
            else
            {
              workerThreadReadProgress_SensorOne.SingleSensorOfWhichDataRequestedByUser = SerialPortMethods.enumSensorNumber.Two;
            }

            break;
          }
          case enumTypeOfSensor.ArticBoomSensor:
          {
            // Sensor Three may be disabled, so it is asked to be re-enabled first. That request is
            // dropped when no artic boom sensor is configured, but streaming of Three is still
            // requested.
            EnableDisabledSensors(
              SerialPortMethods.enumSensorNumber.Three, 
              SerialPortMethods.enumSensorNumber.NONE_SO_EXIT);
            workerThreadReadProgress_SensorOne.SingleSensorOfWhichDataRequestedByUser = SerialPortMethods.enumSensorNumber.Three;
            break;
          }
          case enumTypeOfSensor.ArmSensor:
          case enumTypeOfSensor.ArmLaserSensor:
          {
            workerThreadReadProgress_SensorOne.SingleSensorOfWhichDataRequestedByUser = SerialPortMethods.enumSensorNumber.Four;
            break;
          }
          case enumTypeOfSensor.BucketSensor:
          case enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket:
          {// NOTE:  "enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket" is for WhenDirectlyOnBucket scenario
            workerThreadReadProgress_SensorOne.SingleSensorOfWhichDataRequestedByUser = SerialPortMethods.enumSensorNumber.Five;
            break;
          }
          // Streaming no single sensor number, this case only marks the calibration as the
          // chain-restart kind handled after the switch.
          case enumTypeOfSensor.BucketSensor_BucketCalibration:
          {
            bSensorTiltRotationAxisCalibration = true;
            break;
          }
          case enumTypeOfSensor.TiltBucketSensor:
          {
            // Same pattern as the artic boom case, applied to sensor Six and the tilt bucket
            // sensor.
            EnableDisabledSensors(
              SerialPortMethods.enumSensorNumber.Six, 
              SerialPortMethods.enumSensorNumber.NONE_SO_EXIT);
            workerThreadReadProgress_SensorOne.SingleSensorOfWhichDataRequestedByUser = SerialPortMethods.enumSensorNumber.Six;
            break;
          }
          case enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection:
          { 
            // If user does decide to have Sensor#7 "Bucket Sensor" mounted directly 
            // on the bucket, then we need to resort back to the traditional TiltBucket
            // calibration.
            if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket &&
                mainMenuForm.ex.ReadBucketSensorPlacement(
                  mainMenuForm.ex.GetCurrentExcavatorName, true) == 
                mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
            {// "DIRECTLY ON BUCKET"
              // The placement check runs only when the bucket-placement option is on, because of
              // short-circuit evaluation. When the sensor sits directly on the bucket, this
              // becomes an ordinary sensor Five calibration, with offsets applied after the
              // switch.
              workerThreadReadProgress_SensorOne.SingleSensorOfWhichDataRequestedByUser = SerialPortMethods.enumSensorNumber.Five;
            }
            else
            {
              // Traditional placement applies calibration offsets here, before
              // SetcurrentExcavatorType, and then restarts the chain below instead of applying
              // them again.
              bSensorTiltRotationAxisCalibration = true;
              // Default, traditional bucket placement:
              SetSensorOffsetsAndDirections(true);
            }
            break;
          }

          default:
          {
            break;
          }
        }// switch(TypeOfSensorIncoming)

        
        if(bDEBUG_SSC)
        {
          // Debug output of the sensor number finally requested, including a value left unchanged
          // by the switch.
          Console.WriteLine("\nSerialPortSupervisor.StartSensorCalibration(): _SensorOne.SingleSensorOfWhichDataRequestedByUser = " + 
            this.workerThreadReadProgress_SensorOne.SingleSensorOfWhichDataRequestedByUser.ToString());
        }

        // We only have to alter this only when a Sensor Calibration is initiated
        SetcurrentExcavatorType();

        // Offsets are applied after SetcurrentExcavatorType, so the settings picked up by that
        // call are already in place when the offsets are set.
        if (!bSensorTiltRotationAxisCalibration)
        {
          SetSensorOffsetsAndDirections(true);
        }
        else
        {
          // Start Sensor Acquisition Sequence using Sensor_MonitorLuminary...
          START_SENSOR_CHAIN();
        }
      }// try
      catch(Exception e)
      {
        // Any exception is caught here and printed only when bDEBUG is set; the caller receives no
        // error and the steps after the failing one are skipped.
        if (bDEBUG)
        {
          Console.WriteLine("\nSerialPortSupervisor.StartSensorCalibration(): Exception.");
          Console.WriteLine(e.ToString());
        }

        e.ToString();
      }
    }// public void StartSensorCalibration(enumTypeOfSensor SensorToCalibrateIncoming)

    // -----------------------------------------------------------------------

    public void StopSensorCalibration()
    {
      // Undoes StartSensorCalibration: restores the operating filter constants, returns the worker
      // to streaming all sensors and restores the operating offsets and directions.
      try
      {
        // Used during calibration, files used during operation...
        SetVariationAndFilterConstants();

        // Clearing this flag ends the single-sensor stream that StartSensorCalibration or
        // StartViewingSensorInfo turned on.
        workerThreadReadProgress_SensorOne.SingleSensorDataRequestedByUser = false;

        // In the OLD Tilt Rotation Axis procedure we had to alter sensor chain
        // and have the arrowhead stream out both sensors, but that should no longer be true.  Keeping this variable in case.
        bSensorChainAlteredStreamMustBeReStarted = false;

        if (bDEBUG)
        {
          Console.WriteLine("\nSerialPortSupervisor.StopSensorCalibration()");
        }

        // We only have to clear this only when a Sensor Calibration is halted:
        SetcurrentExcavatorType();

        // The false argument selects the operating offsets, in contrast to the true passed when
        // calibration starts; it runs after SetcurrentExcavatorType, matching the order used at
        // start.
        SetSensorOffsetsAndDirections(false);
      }// try
      catch(Exception e)
      {
        // As in StartSensorCalibration, a failure is only printed under bDEBUG and later steps are
        // skipped.
        if (bDEBUG)
        {
          Console.WriteLine("\nSerialPortSupervisor.StopSensorCalibration(): Exception.");
          Console.WriteLine(e.ToString());
        }

        e.ToString();
      }
    }// public void StopSensorCalibration()
    
    
    //
    public void StartViewingSensorInfo(enumTypeOfSensor TypeOfSensorIncoming)
    {
      // Streams one sensor for display only. There is no buffer reset, no filter change, no
      // re-enabling and no offset change, so StopViewingSensorInfo only has to clear this flag.
      workerThreadReadProgress_SensorOne.SingleSensorDataRequestedByUser = true;

      // Types without a case here, and the three types in the last case, leave the previously
      // chosen sensor number in place.
      switch (TypeOfSensorIncoming)
      {
        case enumTypeOfSensor.BoomSensor:
        {
          workerThreadReadProgress_SensorOne.SingleSensorOfWhichDataRequestedByUser = SerialPortMethods.enumSensorNumber.One; // Was Three;
          break;
        }
        case enumTypeOfSensor.Compass_FOR_CALIBRATION_USE_ONLY:
        case enumTypeOfSensor.Compass_FOR_VERIFICATION_USE_ONLY:
        case enumTypeOfSensor.PitchRoll_FOR_CALIBRATION_USE_ONLY:
        case enumTypeOfSensor.PitchRollCompassSensor:
        case enumTypeOfSensor.PitchRollSensor:
        {
          // Unlike calibration, pitch, roll and compass types always map to sensor Two here,
          // whatever the selected mode.
          workerThreadReadProgress_SensorOne.SingleSensorOfWhichDataRequestedByUser = SerialPortMethods.enumSensorNumber.Two;
          break;
        }
        case enumTypeOfSensor.ArticBoomSensor:
        {
          workerThreadReadProgress_SensorOne.SingleSensorOfWhichDataRequestedByUser = SerialPortMethods.enumSensorNumber.Three; // Was Six
          break;
        }
        case enumTypeOfSensor.ArmSensor:
        case enumTypeOfSensor.ArmLaserSensor:
        {
          workerThreadReadProgress_SensorOne.SingleSensorOfWhichDataRequestedByUser = SerialPortMethods.enumSensorNumber.Four; // Was Five
          break;
        }
        case enumTypeOfSensor.BucketSensor:
        {
          workerThreadReadProgress_SensorOne.SingleSensorOfWhichDataRequestedByUser = SerialPortMethods.enumSensorNumber.Five; // Was Six
          break;
        }
        case enumTypeOfSensor.TiltBucketSensor:
        {
          workerThreadReadProgress_SensorOne.SingleSensorOfWhichDataRequestedByUser = SerialPortMethods.enumSensorNumber.Six; // Was Five
          break;
        }
        // These types request no particular sensor; the flag set above stays true, so the worker
        // keeps the earlier sensor number.
        case enumTypeOfSensor.BucketSensor_BucketCalibration:
        case enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket:
        case enumTypeOfSensor.ArticArmSensor:
        {
          break;
        }
      }// switch(TypeOfSensorIncoming)
    }// public void StartViewingSensorInfo(enumTypeOfSensor TypeOfSensorIncoming)
    
    //
    public void StopViewingSensorInfo()
    {
      // Only the streaming flag is cleared; filter constants and offsets were not changed by
      // StartViewingSensorInfo, so there is nothing to restore.
      workerThreadReadProgress_SensorOne.SingleSensorDataRequestedByUser = false;
    }// public void StopViewingSensorInfo()

    #endregion




  }// public class SerialPortSupervisor : ZalriViaForm
}// namespace TorlaLin.Forms.Sensor
