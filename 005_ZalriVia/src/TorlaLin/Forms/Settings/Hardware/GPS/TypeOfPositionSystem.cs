/*
 * Single or double receiver setup; Single_GPS is 0 and the default.
 */
using System.Reflection;

namespace TorlaLin.Forms.Settings.Hardware.GPS
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum TypeOfPositionSystem
    {
        Single_GPS,
        Double_GPS
    }
}
