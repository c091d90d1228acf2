/*
 * Export targets; USBStick is 0 and the default, and ZalriViaWebDatabase is 1.
 */
using System.Reflection;

namespace TorlaLin.Forms.Digging.Documentation
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum WhereToTransfer
    {
        USBStick,
        ZalriViaWebDatabase
    }
}
