namespace ZalriVia.MachineSensors.Validation
{
    /// <summary>
    ///  Validation class for Com port number
    /// </summary>
    public class ComPortNumberValidation : IValidation
    {
        #region Variables

        /// <summary>
        /// Nullable so that a missing port number can be given and then rejected by IsValid.
        /// </summary>
        private int? portNumber;

        #endregion

        #region Public Methods
        /// <summary>
        /// Constructor for the class
        /// </summary>
        /// <param name="portNumber">Device Com Port Number</param>
        public ComPortNumberValidation(int? portNumber)
        {
            this.portNumber = portNumber;
        }

        /// <summary>
        /// Validate Com port number
        /// </summary>
        /// <returns>False if number is not within limits else True</returns>
        public bool IsValid()
        {
            bool isValid = false;
            // Accepts 1 to 256 inclusive; null, zero, negatives and values of 257 or more return
            // false. For example, 256 is valid and 257 is not.
            if (this.portNumber != null && this.portNumber > 0 && this.portNumber <= 256)
            {
                isValid = true;
            }
            return isValid;
        }

        #endregion
    }
}
