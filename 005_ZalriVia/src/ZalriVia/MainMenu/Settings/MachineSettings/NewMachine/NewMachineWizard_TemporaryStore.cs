/*
 * Keeps the values a user enters in the new-machine wizard so they survive moving between its
 * steps. Each value sits in a private field behind a plain get/set property with no checks or
 * conversion, apart from two fields that callers write directly. Lengths are held as strings,
 * empty by default, so the text can be shown again exactly as typed. No conversion to numbers
 * happens in this class.
 */
using System.Windows.Forms;
using ZalriVia.TalraZo.Serialization;
using ZalriVia.OffRoadDataSet;
using ZalriVia.MachinesData;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MathBasedClasses.ExcavatorKinematics;
using ZalriVia.MissingFonctions;
using ObsaLin.Controls;

namespace ZalriVia.MainMenu.Settings.MachineSettings.NewMachine
{
  internal class NewMachineWizard_TemporaryStore
  {
    /// <summary>
    /// Only changed through OriginalMode; nothing in this class sets it on its own.
    /// </summary>
    private GPS_Or_RegularMode originalMode;

    internal GPS_Or_RegularMode OriginalMode
    {
      get { return originalMode; }
      set { originalMode = value; }
    }

    //The object be used for storing new values, while transactions with the 
    //user goes back and forth.
    private string sBucketSensorPlaceMent = "";
    /// <summary>
    /// A plain field rather than a property, so callers read and write it directly; it starts
    /// false.
    /// </summary>
    internal bool bGoingBack = false;

    /// <summary>
    /// Also a plain field, starting at 0.
    /// </summary>
    internal int iSelectedIndexToUse = 0;

    private string sMachineName = ""; 
    private bool bMachineHasArticBoom = false; 
    private bool bMachineHasArticArm = false;
    /// <summary>
    /// Every length below defaults to an empty string rather than null, so reading one that was
    /// never set gives "" and not a null reference.
    /// </summary>
    private string sBoomLength = "";
    private string sArticBoomLength = "";
    private string sArmLength = "";
    private string sArticArmLength = "";
    private string sLengthCtrl = ""; 
    private string sLengthLowerArmBoltToCtrlArm = "";
    private string sLengthControlX = "";
    /// <summary>
    /// The sign of the lower-arm-bolt-to-control-arm length is kept apart from its text, so both
    /// this flag and LengthLowerArmBoltToCtrlArm must be read to get the signed value.
    /// </summary>
    private bool bLengthLowerArmBoltToCtrlArm_IsNegative = false;
    private string sLengthLink = "";
    /// <summary>
    /// Three boom offset components, one per X, Y and Z axis, stored as text like the other
    /// lengths.
    /// </summary>
    private string sBoomOff_X_Length = "";
    private string sBoomOff_Y_Length = "";
    private string sBoomOff_Z_Length = "";

    internal string BucketSensorPlaceMent
    {
      get { return sBucketSensorPlaceMent; }
      set { sBucketSensorPlaceMent = value; }
    }

    internal string MachineName
    {
      get { return sMachineName; }
      set { sMachineName = value; }
    }

    internal bool MachineHasArticBoom
    {
      get { return bMachineHasArticBoom; }
      set { bMachineHasArticBoom = value; }
    }

    internal bool MachineHasArticArm
    {
      get { return bMachineHasArticArm; }
      set { bMachineHasArticArm = value; }
    }

    internal string BoomLength
    {
      get { return sBoomLength; }
      set { sBoomLength = value; }
    }

    internal string ArticBoomLength
    {
      get { return sArticBoomLength; }
      set { sArticBoomLength = value; }
    }


    internal string ArmLength
    {
      get { return sArmLength; }
      set { sArmLength = value; }
    }

    internal string ArticArmLength
    {
      get { return sArticArmLength; }
      set { sArticArmLength = value; }
    }

    internal string LengthCtrl
    {
      get { return sLengthCtrl; }
      set { sLengthCtrl = value; }
    }

    internal string LengthLowerArmBoltToCtrlArm
    {
      get { return sLengthLowerArmBoltToCtrlArm; }
      set { sLengthLowerArmBoltToCtrlArm = value; }
    }

    internal string LengthControlX
    {
      get { return sLengthControlX; }
      set { sLengthControlX = value; }
    }

    internal bool LengthLowerArmBoltToCtrlArm_IsNegative
    {
      get { return bLengthLowerArmBoltToCtrlArm_IsNegative; }
      set { bLengthLowerArmBoltToCtrlArm_IsNegative = value; }
    }

    internal string LengthLink
    {
      get { return sLengthLink; }
      set { sLengthLink = value; }
    }

    internal string BoomOff_X_Length
    {
      get { return sBoomOff_X_Length; }
      set { sBoomOff_X_Length = value; }
    }

    internal string BoomOff_Y_Length
    {
      get { return sBoomOff_Y_Length; }
      set { sBoomOff_Y_Length = value; }
    }

    internal string BoomOff_Z_Length
    {
      get { return sBoomOff_Z_Length; }
      set { sBoomOff_Z_Length = value; }
    }
  }//end of class NewMachineWizard_TemporaryStore
}//EndofNamespaceZalriVia.MainMenu.Settings.MachineSettings.NewMachine
