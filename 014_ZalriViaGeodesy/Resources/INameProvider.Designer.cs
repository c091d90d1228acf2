using System.Globalization;
using System.Resources;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Strings of the part, read from INameProvider.resx.
    /// </summary>
    internal static class INameProvider
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager => resourceManager ?? (resourceManager = new ResourceManager("ZalriVia.Geodesy.Resources.INameProvider", typeof(INameProvider).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string Length_BritishChainBenoit1895A => ResourceManager.GetString(nameof(Length_BritishChainBenoit1895A), Culture);

        internal static string Length_BritishChainBenoit1895B => ResourceManager.GetString(nameof(Length_BritishChainBenoit1895B), Culture);

        internal static string Length_BritishChainSears1922 => ResourceManager.GetString(nameof(Length_BritishChainSears1922), Culture);

        internal static string Length_BritishChainSears1922Truncated => ResourceManager.GetString(nameof(Length_BritishChainSears1922Truncated), Culture);

        internal static string Length_BritishFoot1865 => ResourceManager.GetString(nameof(Length_BritishFoot1865), Culture);

        internal static string Length_BritishFoot1936 => ResourceManager.GetString(nameof(Length_BritishFoot1936), Culture);

        internal static string Length_BritishFootBenoit1895A => ResourceManager.GetString(nameof(Length_BritishFootBenoit1895A), Culture);

        internal static string Length_BritishFootBenoit1895B => ResourceManager.GetString(nameof(Length_BritishFootBenoit1895B), Culture);

        internal static string Length_BritishFootSears1922 => ResourceManager.GetString(nameof(Length_BritishFootSears1922), Culture);

        internal static string Length_BritishFootSears1922Truncated => ResourceManager.GetString(nameof(Length_BritishFootSears1922Truncated), Culture);

        internal static string Length_BritishLinkBenoit1895A => ResourceManager.GetString(nameof(Length_BritishLinkBenoit1895A), Culture);

        internal static string Length_BritishLinkBenoit1895B => ResourceManager.GetString(nameof(Length_BritishLinkBenoit1895B), Culture);

        internal static string Length_BritishLinkSears1922 => ResourceManager.GetString(nameof(Length_BritishLinkSears1922), Culture);

        internal static string Length_BritishLinkSears1922Truncated => ResourceManager.GetString(nameof(Length_BritishLinkSears1922Truncated), Culture);

        internal static string Length_BritishYardBenoit1895A => ResourceManager.GetString(nameof(Length_BritishYardBenoit1895A), Culture);

        internal static string Length_BritishYardBenoit1895B => ResourceManager.GetString(nameof(Length_BritishYardBenoit1895B), Culture);

        internal static string Length_BritishYardSears1922 => ResourceManager.GetString(nameof(Length_BritishYardSears1922), Culture);

        internal static string Length_BritishYardSears1922Truncated => ResourceManager.GetString(nameof(Length_BritishYardSears1922Truncated), Culture);

        internal static string Length_Centimeter => ResourceManager.GetString(nameof(Length_Centimeter), Culture);

        internal static string Length_Chain => ResourceManager.GetString(nameof(Length_Chain), Culture);

        internal static string Length_ClarkesChain => ResourceManager.GetString(nameof(Length_ClarkesChain), Culture);

        internal static string Length_ClarkesFoot => ResourceManager.GetString(nameof(Length_ClarkesFoot), Culture);

        internal static string Length_ClarkesLink => ResourceManager.GetString(nameof(Length_ClarkesLink), Culture);

        internal static string Length_ClarkesYard => ResourceManager.GetString(nameof(Length_ClarkesYard), Culture);

        internal static string Length_Fathom => ResourceManager.GetString(nameof(Length_Fathom), Culture);

        internal static string Length_Foot => ResourceManager.GetString(nameof(Length_Foot), Culture);

        internal static string Length_GermanLegalMeter => ResourceManager.GetString(nameof(Length_GermanLegalMeter), Culture);

        internal static string Length_GoldCoastFoot => ResourceManager.GetString(nameof(Length_GoldCoastFoot), Culture);

        internal static string Length_Inch => ResourceManager.GetString(nameof(Length_Inch), Culture);

        internal static string Length_IndianFoot => ResourceManager.GetString(nameof(Length_IndianFoot), Culture);

        internal static string Length_IndianFoot1937 => ResourceManager.GetString(nameof(Length_IndianFoot1937), Culture);

        internal static string Length_IndianFoot1962 => ResourceManager.GetString(nameof(Length_IndianFoot1962), Culture);

        internal static string Length_IndianFoot1975 => ResourceManager.GetString(nameof(Length_IndianFoot1975), Culture);

        internal static string Length_IndianYard => ResourceManager.GetString(nameof(Length_IndianYard), Culture);

        internal static string Length_IndianYard1937 => ResourceManager.GetString(nameof(Length_IndianYard1937), Culture);

        internal static string Length_IndianYard1962 => ResourceManager.GetString(nameof(Length_IndianYard1962), Culture);

        internal static string Length_IndianYard1975 => ResourceManager.GetString(nameof(Length_IndianYard1975), Culture);

        internal static string Length_Kilometer => ResourceManager.GetString(nameof(Length_Kilometer), Culture);

        internal static string Length_Link => ResourceManager.GetString(nameof(Length_Link), Culture);

        internal static string Length_Meter => ResourceManager.GetString(nameof(Length_Meter), Culture);

        internal static string Length_Millimeter => ResourceManager.GetString(nameof(Length_Millimeter), Culture);

        internal static string Length_NauticalMile => ResourceManager.GetString(nameof(Length_NauticalMile), Culture);

        internal static string Length_Rod => ResourceManager.GetString(nameof(Length_Rod), Culture);

        internal static string Length_StatuteMile => ResourceManager.GetString(nameof(Length_StatuteMile), Culture);

        internal static string Length_USSurveyChain => ResourceManager.GetString(nameof(Length_USSurveyChain), Culture);

        internal static string Length_USSurveyFoot => ResourceManager.GetString(nameof(Length_USSurveyFoot), Culture);

        internal static string Length_USSurveyLink => ResourceManager.GetString(nameof(Length_USSurveyLink), Culture);

        internal static string Length_USSurveyMile => ResourceManager.GetString(nameof(Length_USSurveyMile), Culture);

        internal static string Length_Yard => ResourceManager.GetString(nameof(Length_Yard), Culture);
    }
}
