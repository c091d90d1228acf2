/*
 * Assembly-wide debug switches kept as mutable static fields. Each starts false and changes only
 * when code in the same assembly assigns it, because the class is internal.
 */
namespace TorlaLin.ReadWriteClasses
{
    internal static class DebuggingToggler
    {
        public static bool bDEBUG;
        public static bool bDEBUG_SensorsRecentlyDelted;
        public static bool bDEBUG_DelEx;
        public static bool bDEBUG_InitHash;
        public static bool bDEBUG_SCE;
        public static bool bDEBUG_Battery;
        public static bool bDEBUG_StdSensVal;
        public static bool bDEBUG_SN;
        public static bool bDEBUG_EEPROM_Acc;
        public static bool bDEBUG_EEPROM;
        public static bool bDEBUG_SSS;
        public static bool bDEBUG_GASNES;
        public static bool bDEBUG_PRC;
        public static bool bDEBUG_DSEIS;
        public static bool bDEBUG_RSS;
        public static bool bDEBUG_IO_Bug_2010_11_25;
        public static bool bDEBUG_ExOnly;
    }
}
