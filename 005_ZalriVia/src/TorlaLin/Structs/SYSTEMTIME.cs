namespace TorlaLin.Structs
{
    /// <summary>
    /// S y s t e m t i m e.
    /// </summary>
    public struct SYSTEMTIME
    {
        /// <summary>
        /// Year.
        /// </summary>
        public short year;
        /// <summary>
        /// Month.
        /// </summary>
        public short month;
        /// <summary>
        /// Day of week.
        /// </summary>
        public short dayOfWeek;
        /// <summary>
        /// Day.
        /// </summary>
        public short day;
        /// <summary>
        /// Hour.
        /// </summary>
        public short hour;
        /// <summary>
        /// Minute.
        /// </summary>
        public short minute;
        /// <summary>
        /// Second.
        /// </summary>
        public short second;
        /// <summary>
        /// Milliseconds.
        /// </summary>
        public short milliseconds;
    }
}
