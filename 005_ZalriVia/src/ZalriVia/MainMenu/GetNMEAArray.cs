/*
 * Selects canned NMEA sentence arrays by number, mapping indexes 0 to 15 to fixed sample methods.
 * A second overload always returns the ORP_Sample2 set, but first sets two flags whose names say
 * whether the first part is skipped or used alone.
 */
using System;

namespace ZalriVia.MainMenu
{
    partial class GetNMEAArray
    {
        private bool bSkipFirstPartWhenExcavatorIsNotMoving;

        /// <summary>
        /// Any number outside 0 to 15, negatives included, reaches default and yields an empty
        /// array instead of throwing; for example, 16 returns string[0].
        /// </summary>
        internal string[] GetArray(Int32 iArrayNumber)
        {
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
                default:
                    return new string[0];
            }
        }

        internal string[] GetArray(bool bTurnRound)
        {
            // True sets the skip flag and clears the only-first flag, and false does the reverse,
            // so this call never leaves both set.
            if (bTurnRound)
            {
                bSkipFirstPartWhenExcavatorIsNotMoving = true;
                bOnlyFirstPartWhenExcavatorIsNotMoving = false;
            }
            else
            {
                bSkipFirstPartWhenExcavatorIsNotMoving = false;
                bOnlyFirstPartWhenExcavatorIsNotMoving = true;
            }
            // Both flags are assigned before this call, so they already hold their new values
            // while ORP_Sample2 runs.
            return ORP_Sample2();
        }

    }

}
