/*
 * Channel choices where the channel number equals the value, so CH1_0x1A is 1 and CH16_0x0B is 16;
 * the hex suffix is not the value, and NONE_EXIT is 17.
 */
using System.Reflection;

namespace TorlaLin.Sensor
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum enumRadioChannelNumber
    {
        ERROR_RF_Mismatch_Btw_Sensors,//monitor from all circuit boards is different
        CH1_0x1A,
        CH2_0x19,
        CH3_0x18,
        CH4_0x17,
        CH5_0x16,
        CH6_0x15,
        CH7_0x14,
        CH8_0x13,
        CH9_0x12,
        CH10_0x11,
        CH11_0x10,
        CH12_0x0F,
        CH13_0x0E,
        CH14_0x0D,
        CH15_0x0C,
        CH16_0x0B,
        NONE_EXIT
    }
}
