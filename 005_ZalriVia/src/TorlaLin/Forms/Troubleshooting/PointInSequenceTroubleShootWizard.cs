/*
 * Three wizard stages in order, from FirstPart at 0 to ThirdPart at 2.
 */
using System.Reflection;

namespace TorlaLin.Forms.Troubleshooting
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum PointInSequenceTroubleShootWizard
    {
        FirstPart,
        SecondPart,
        ThirdPart
    }
}
