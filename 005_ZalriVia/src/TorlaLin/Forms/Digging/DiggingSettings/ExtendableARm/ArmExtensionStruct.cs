/*
 * Holds one arm extension as a name and a length in a value type, so each assignment or argument
 * pass gives the receiver its own copy.
 */
namespace TorlaLin.Forms.Digging.DiggingSettings.ExtendableARm
{
    public struct ArmExtensionStruct
    {
        /// <summary>
        /// The listing forms treat the name "AsMeasuredArmExtension" as a special entry and show a
        /// localized arm-length label for it instead.
        /// </summary>
        private string extensionName;
        private float extensionLength;

        public string ExtensionName
        {
            get
            {
                return this.extensionName;
            }
            set
            {
                this.extensionName = value;
            }
        }

        public float ExtensionLength
        {
            get
            {
                return this.extensionLength;
            }
            set
            {
                this.extensionLength = value;
            }
        }
    }
}
