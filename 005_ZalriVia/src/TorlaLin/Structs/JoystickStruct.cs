namespace TorlaLin.Structs
{
    /// <summary>
    /// Joystick structure.
    /// </summary>
    public struct JoystickStruct
    {
        /// <summary>
        /// Name.
        /// </summary>
        public string sName;
        /// <summary>
        /// Identifier.
        /// </summary>
        public string sId;
        /// <summary>
        /// Is left joystick.
        /// </summary>
        public bool bLeft;
    }
}
