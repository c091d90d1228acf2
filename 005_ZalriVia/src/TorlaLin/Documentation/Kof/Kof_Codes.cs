/*
 * Fixed text tokens for Kof document lines; each begins with a space, and the four line markers
 * share the " 09" prefix.
 */
namespace TorlaLin.Documentation.Kof
{
    public static class Kof_Codes
    {
        public const string Header = " 00";
        public const string Coordinate = " 05";
        public const string LineEnd = " 09 99";
        public const string LineStart = " 09 91";
        public const string LineStartSelvaTro = " 09 93";
        public const string LineEndsSelvaTro = " 09 96";
    }
}
