/*
 * Channel switch kinds; the value is not the count, so sixteen is 3.
 */
using System.Reflection;

namespace TorlaLin.Enums
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum TypeOfRadioChannelSwitch
    {
        None,
        three,
        six,
        sixteen
    }
}
