using System.Reflection;
using System.Resources;

// DependencyManager builds its dependency folder and user agent from these two attributes.
[assembly: AssemblyTrademark("ZalriVia")]
[assembly: AssemblyProduct("ZalriVia.Geodesy")]
// LocalizationManager.CountryNames falls back to the resources of this culture (English, as the .resx hold).
[assembly: NeutralResourcesLanguage("en-US")]
