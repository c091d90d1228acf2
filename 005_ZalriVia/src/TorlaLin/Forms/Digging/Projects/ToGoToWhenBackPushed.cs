/*
 * Two return targets; ProjectsForm is 0 and the default.
 */
using System.Reflection;

namespace TorlaLin.Forms.Digging.Projects
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum ToGoToWhenBackPushed
    {
        ProjectsForm,
        DiggingWindow
    }
}
