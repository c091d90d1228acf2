/*
 * Radio protocols numbered 0 to 7 by position; Simplex is the default and PdlFst is 7.
 */
using System.Reflection;

namespace TorlaLin.Enums
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum RadioProtocol
    {
        Simplex,
        Trimtalk,
        PDLGmsk,
        Satel3AS,
        PDL4FSK,
        SatelEasy,
        TrimtalkP,
        PdlFst
    }
}
