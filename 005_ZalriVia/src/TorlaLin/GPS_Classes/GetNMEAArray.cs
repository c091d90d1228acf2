using System;

namespace TorlaLin.GPS_Classes
{
    /// <summary>
    /// Contains the complete arrays of chars for the different NMEA telegrams.
    /// </summary>
    public partial class GetNMEAArray
    {
        /// <summary>
        /// Set only by GetArray(bool) and read by sample builders not shown here, so they keep
        /// whatever value the last GetArray(bool) call left.
        /// </summary>
        private bool bSkipFirstPartWhenExcavatorIsNotMoving;


        /// <summary>
        /// The only way the client can get the arrays, uses an index
        /// </summary>
        /// <param name="iArrayNumber">Which one do you want?</param>
        /// <returns>The Array</returns>
        public string[] GetArray(int iArrayNumber)
        {
            // Numbers 0 to 15 each select one fixed sample set; renumbering a case changes what
            // existing callers receive.
            switch (iArrayNumber)
            {
                case 0:
                    return LLQ_Sample1();
                case 1:
                    return LLQ_Sample2();
                case 2:
                    return ORP_Sample1();
                case 3:
                    return ORP_Sample2();
                case 4:
                    return HRP_and_GGA_Sample1();
                case 5:
                    return HRP_and_GGA_Sample2();
                case 6:
                    return HRP_and_GGA_Sample3();
                case 7:
                    return HRP_and_GGA_Sample4();
                case 8:
                    return NP_and_MP_Sample1();
                case 9:
                    return NP_and_MP_Sample2();
                case 10:
                    return GGA_Sample1();
                case 11:
                    return PJK_and_HDT_Sample1();
                case 12:
                    return PJK_Sample1();
                case 13:
                    return HRP_and_GGA_Sample5();
                case 14:
                    return HDT_and_GGA();
                case 15:
                    return PTPSR_and_GGA();
                // A negative or unknown number yields an empty array, never null, so callers can
                // iterate without a null check.
                default:
                    return new string[0];
            }
        }

        /// <summary>
        /// The only way the client can get the arrays, uses an index
        /// </summary>
        /// <param name="bTurnRound">Are you between?</param>
        /// <returns>The Array</returns>
        public string[] GetArray(bool bTurnRound)
        {
            // The two flags are always set as opposite values, so exactly one of skip-first-part
            // or only-first-part is active after this call.
            if (bTurnRound)
            {
                this.bSkipFirstPartWhenExcavatorIsNotMoving = true;
                this.bOnlyFirstPartWhenExcavatorIsNotMoving = false;
            }
            else
            {
                this.bSkipFirstPartWhenExcavatorIsNotMoving = false;
                this.bOnlyFirstPartWhenExcavatorIsNotMoving = true;
            }
            // Both variants come from ORP_Sample2; only the flags decide which part of that set is
            // used.
            return ORP_Sample2();
        }
    }
}
