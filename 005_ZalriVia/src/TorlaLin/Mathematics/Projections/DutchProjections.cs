using System.Reflection;

namespace TorlaLin.Mathematics.Projections
{
    /// <summary>
    /// The Dutch (RD) grid files. Reading the header of a Surfer grid file
    /// (UseFulBinaryMethods.GetGridHeaderInformationSurfer) reports through ErrorSituation.
    /// </summary>
    public static class DutchProjections
    {
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum ErrorSituation
        {
            OK,
            CouldNotReadFile
        }
    }
}
