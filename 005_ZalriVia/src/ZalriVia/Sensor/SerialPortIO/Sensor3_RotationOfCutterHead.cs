using System.IO.Ports;
using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.DemandAllSensorData;


namespace ZalriVia.Sensor.SerialPortIO
{
   [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
   internal enum enumTypeOfSensorMode
   {
    //Sensor/Receiver CommandsStringsToEEPROM:
      COMMAND_TurnOnLaser=0,//LaserToReceiver (Note: A laser receiver only receives all possible laser injections)
      COMMAND_TurnOFFLaser=1,//TurnOffLaserToReceiver
      
      //Don't tamper with the value below as it's saved to the EEPROM for permanent reference and we want this to be consistent for permanent reference regardless of what instrument you 
       //are using:
      AllSensorsIn_NormalMode=2,
      
      //Compass or laser mode:
      OneSensorIn_LaserMode=3,
      OneSensorIn_CompassMode=4,
      OneSensorIn_CompassMode_AndOneSensorIn_LaserMode=5,
      
      //Other
      FIRMWARE_BOOT_MODE=6, //This is to handle special problems
      SleepMode=7,
      IdentificationOfNonRespondingSensorOnGoing=8,
      /// <summary>
      /// This value of 9 sits above every real mode, so it can end a loop over the modes.
      /// </summary>
      EXIT_LOOP=9,//CommandToSensor
      }//enum
   
   //SensorTypes:
   [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
   internal enum enumTypeOfSensor//DON'T TOUCH THE ORDER OF ANYTHING BELOW !!!!!!!!!!
      {//INDEXED NUMBERS START IN ORDER OF THE CHAIN !!!!!!!!!, BUT VALUES BEFORE THAT ARE OUT OF INDEX ORDER JUST SO THAT THEY ARE CONSISTENT FOR COMMAND REFERENCE
       Compass_FOR_CALIBRATION_USE_ONLY=0,//The sensor has the compass position in the Communication Strings, but it's merely position that directs us to magnetometer calibration
       Compass_FOR_VERIFICATION_USE_ONLY=1,
       PitchRoll_FOR_CALIBRATION_USE_ONLY=2,//The sensor has the PitchRoll position in the Communication Strings, but it's merely position that directs us to sesnor calibration
       //SENSOR TYPES DIRECTLY RELATED TO SENSORS THAT ARE IN THE CHAIN:
       PitchRollCompassSensor,
       PitchRollSensor,
       BoomSensor,//This is always the first real sensor
       ArmSensor,
       ArmLaserSensor,
       BucketSensor,//use when in bucket assembly
       BucketSensor_BucketCalibration,//This is just the same as  Sensor_INDEX=enumTypeOfSensor.BucketSensor; in all respects except that it doesn't create     BucketSensor_TempMeasureToCalibration but uses BucketSensor_TempMeasureToCalibration
       BucketSensor_WhenDirectlyOnBucket,//Used when the BucketSensor is directlon on the bucket in calibration mode
       ArticBoomSensor,//
       ArticArmSensor,//
       TiltBucketSensor,//TILT BUCKET
       TiltBucketSensor_CalibrateTiltRotationAxisDirection,//TILT BUCKET
      
      /// <summary>
      /// This is 15 and sits after all chain sensors, so it can end a walk through the chain.
      /// Anything meant to count as a chain sensor has to go above it.
      /// </summary>
      NOT_INSTALLED_SO_EXIT,
      
      //=======================================================================================================================================Those below are not sesnors but sensors communication strings need places for them in the chain when we are dealing with COR
      
      CutterHeadRotation,
     }//enum


   //Communication:
   [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
   internal enum enumSensorCommunicationStatus
     {
       /// <summary>
       /// These values are implicit, so adding a status in the middle renumbers every later one.
       /// </summary>
       InitCoord_calls_RestoreEEPROM_true,
       InitCoord_calls_RestoreEEPROM_false,
       InitCoord_calls_StartStream,
       InitCoord_calls_ChangeSensorMode,
     
       ChekIfDirect_Starts,
       ChekIfDirect_Result_OK,
       ChekIfDirect_Result_NotOK,
     
       OneDASD_MakeSureSensorChainIsRunning_DirectLink_NotOK,
     
       //If sensor is not in chain and we need data from it : 
       OneDASD_SingleSensorDataRequestedByUser_NOTinChain_TryingDirectLink,
       OneDASD_SingleSensorDataRequestedByUser_NOTinChain_DirectLink_OK,
       OneDASD_SingleSensorDataRequestedByUser_NOTinChain_DirectLink_NotOK,
     
       //If sensor is not in chain and we need data from it : 
       OneDASD_SingleSensorDataRequestedByUser_DirectLink_TryingDirectLink,
       OneDASD_SingleSensorDataRequestedByUser_DirectLink_DirectLink_OK,
       OneDASD_SingleSensorDataRequestedByUser_DirectLink_DirectLink_NotOK,
       Testing4,
       /// <summary>
       /// Keep this last so it stays above every real status.
       /// </summary>
       EXIT_NOT_SET
       
      }//enum
   
      
   //Backup: 
   [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
   internal enum enumSensorAngle_Calibration
        {
         /// <summary>
         /// Each member's value times 45 gives its angle in degrees, so Deg_135 is 3. That only
         /// holds while the eight angles stay in this order with no gaps.
         /// </summary>
         Deg_0,
         Deg_45,
         Deg_90,
         Deg_135,
         Deg_180,
         Deg_225,
         Deg_270,
         Deg_315,
         /// <summary>
         /// This is 8, one past Deg_315, so a loop over the angles can stop here.
         /// </summary>
         EXIT_LOOP
        }
   
   [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
   internal enum enumReasonForReconfiguringOrVerifyingSensorChain
       {
         //Reason for reconfiguring:
       DeletingSensor,
       AddingSensor,
       SensorSuccessfullyAdded,
       StartupVerification,
       FailedToAdd_SensorIsDead,
       FailedToAdd_NoCoordinator,
       Restoring_Chain,
       MakeSure_VerifyingRadioForm_IsClosed,
   
       DisablingSensor3,
       DisablingSensor3andSensor6,
       DisablingSensor3andEnablingSensor6,
   
       EnablingSensor3,
       EnablingSensor3andSensor6,
       EnablingSensor3andDisablingSensor6,
       EnablingSensor6,
       }
   
   }//namespace ZalriVia.Sensor.SerialPortIO
   
namespace ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.DemandAllSensorData
   {
     [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
     internal enum enumNewCoordinator_UserDecidedTo
        {
          /// <summary>
          /// These are the operator's three answers when a new coordinator unit is found: use it,
          /// check again, or leave things as they are.
          /// </summary>
          GO_UseNew,
          Wait_CheckAgain,
          EXIT_DO_NOTHING,
          }
   
   }//namespace ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.DemandAllSensorData
