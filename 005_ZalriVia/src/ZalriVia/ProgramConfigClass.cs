/*
 * Always reports the configuration as the text RELEASE, the enum value's name produced by
 * Convert.ToString.
 */
using System;
using TorlaLin.Enums;
using System.Windows.Forms;

namespace ZalriVia
{
    public class ProgramConfigClass
    {
        public string READ_PROGRAM_CONFIGURATION()
        {
            return Convert.ToString(enumPROGRAM_CONFIGURATION.RELEASE);
        }
    }
}
