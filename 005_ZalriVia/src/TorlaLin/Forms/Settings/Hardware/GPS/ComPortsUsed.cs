/*
 * Serial port choices; Both_COM1_And_COm2, at 2, names both ports.
 */
using System.Reflection;

namespace TorlaLin.Forms.Settings.Hardware.GPS
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum ComPortsUsed
    {
        COM1, 
        COM2, 
        Both_COM1_And_COm2
    }
}
