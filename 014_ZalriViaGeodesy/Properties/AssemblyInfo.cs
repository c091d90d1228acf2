using System.Reflection;

// DependencyManager builds its dependency folder and user agent from these two attributes.
[assembly: AssemblyTrademark("ZalriVia")]
[assembly: AssemblyProduct("ZalriVia.Geodesy")]
