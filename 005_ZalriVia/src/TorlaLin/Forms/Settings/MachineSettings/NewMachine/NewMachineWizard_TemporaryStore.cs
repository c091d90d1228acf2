/*
 * Holds the values a user enters across the steps of the new-machine wizard so that one instance
 * can be passed between forms. Each length is kept as text, and each text field starts as an empty
 * string. Each yes/no option is a flag that starts false. The properties read and write their
 * fields directly, with no checking or conversion. VauleMustBeWrongForm reads ArmLength,
 * LengthLowerArmBoltToCtrlArm and LengthControlX from an instance and shows them to the user.
 */
using System.Drawing; // Needed for graphic designs etc.
namespace TorlaLin.Forms.Settings.MachineSettings.NewMachine
{
    public class NewMachineWizard_TemporaryStore
    {
        /// <summary>
        /// Has no initializer, so it holds the enum's default value until OriginalMode is assigned.
        /// </summary>
        private TorlaLin.Enums.GNSSMode originalMode;

        /// <summary>
        /// returns the gnss-mode that was set upon entering machine wizard
        /// </summary>
        public TorlaLin.Enums.GNSSMode OriginalMode
        {
            get { return originalMode; }
            set { originalMode = value; }
        }



        /// <summary>
        /// Starts as an empty string rather than null, so readers can concatenate or format it
        /// before the user has entered anything.
        /// </summary>
        string sBucketSensorPlaceMent = "";
        public string BucketSensorPlaceMent
        {
            get { return sBucketSensorPlaceMent; }
            set { sBucketSensorPlaceMent = value; }
        }
        string sMachineName = "";
        public string MachineName
        {
            get { return sMachineName; }
            set { sMachineName = value; }
        }


        /// <summary>
        /// These two are plain public fields, not properties, and nothing in this class reads or
        /// changes them.
        /// </summary>
        public bool bGoingBack = false;
        public int iSelectedIndexToUse = 0;

        string sBoomLength = "";
        public string BoomLength
        {
            get { return sBoomLength; }
            set { sBoomLength = value; }
        }

        string sArticBoomLength = "";
        public string ArticBoomLength
        {
            get { return sArticBoomLength; }
            set { sArticBoomLength = value; }
        }

        string sArmLength = "";
        public string ArmLength
        {
            get { return sArmLength; }
            set { sArmLength = value; }
        }

        string sArticArmLength = "";
        public string ArticArmLength
        {
            get { return sArticArmLength; }
            set { sArticArmLength = value; }
        }

        /// <summary>
        /// The articulated-boom and articulated-arm flags are separate from their length texts, and
        /// setting one does not clear or check the matching length.
        /// </summary>
        bool bMachineHasArticBoom = false;
        public bool MachineHasArticBoom
        {
            get { return bMachineHasArticBoom; }
            set { bMachineHasArticBoom = value; }
        }
        bool bMachineHasArticArm = false;
        public bool MachineHasArticArm
        {
            get { return bMachineHasArticArm; }
            set { bMachineHasArticArm = value; }
        }
        string sLengthCtrl = "";
        public string LengthCtrl
        {
            get { return sLengthCtrl; }
            set { sLengthCtrl = value; }
        }

        string sLengthLowerArmBoltToCtrlArm = "";
        public string LengthLowerArmBoltToCtrlArm
        {
            get { return sLengthLowerArmBoltToCtrlArm; }
            set { sLengthLowerArmBoltToCtrlArm = value; }
        }
        string sLengthControlX = "";
        public string LengthControlX
        {
            get { return sLengthControlX; }
            set { sLengthControlX = value; }
        }
        /// <summary>
        /// The sign is stored as its own flag, and this class never applies it to the
        /// LengthLowerArmBoltToCtrlArm text.
        /// </summary>
        bool bLengthLowerArmBoltToCtrlArm_IsNegative = false;
        public bool LengthLowerArmBoltToCtrlArm_IsNegative
        {
            get { return bLengthLowerArmBoltToCtrlArm_IsNegative; }
            set { bLengthLowerArmBoltToCtrlArm_IsNegative = value; }
        }
        string sLengthLink = "";
        public string LengthLink
        {
            get { return sLengthLink; }
            set { sLengthLink = value; }
        }

        /// <summary>
        /// The three boom offsets are stored independently, one text per axis, each defaulting to
        /// an empty string.
        /// </summary>
        string sBoomOff_X_Length = "";
        public string BoomOff_X_Length
        {
            get { return sBoomOff_X_Length; }
            set { sBoomOff_X_Length = value; }
        }
        string sBoomOff_Y_Length = "";
        public string BoomOff_Y_Length
        {
            get { return sBoomOff_Y_Length; }
            set { sBoomOff_Y_Length = value; }
        }
        string sBoomOff_Z_Length = "";
        public string BoomOff_Z_Length
        {
            get { return sBoomOff_Z_Length; }
            set { sBoomOff_Z_Length = value; }
        }
    }
}
