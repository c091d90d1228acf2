/*
 * Returns versions as System.Version values, using 0.0 whenever none can be read, either from the
 * assembly that called in or from an executable file's product version.
 */
using System;
using System.Diagnostics;
using System.IO;
using ZalriVia.Common.Utilities.FileUtilities;
using System.Reflection;

namespace ZalriVia.Data.Components
{
    public static class VersionMethods
    {
        public static Version GetAssemblyVersionOfCallingAssembly()
        {
            try
            {
                //Utilisation méthodes reflexive pour récupérer la version des assembly: Système.Reflexion.Assembly:Assembly.GetCallingAssembly().GetName().Version;
                return Assembly.GetCallingAssembly().GetName().Version;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return new Version(0,0);
            }
        }

        public static Version GetNewVersionOnUSB(string usbString, ref bool fileExists)
        {
            string executablePath = StartupPaths.ZalriViaNormalExePathOnUsb(usbString);
            if(File.Exists(executablePath))
            {
                // fileExists is set on both paths so the caller can tell a missing file from a
                // real 0.0 version.
                fileExists = true;
                return VersionMethods.GetVersion(executablePath);
            }
            fileExists = false;
            return new Version(0,0);
        }

        public static Version GetVersion(string filePath)
        {
            if (File.Exists(filePath))
            {
                FileVersionInfo readInfo = FileVersionInfo.GetVersionInfo(filePath);
                // Uses the four product version parts of the file's version resource, not its file
                // version.
                return new Version(readInfo.ProductMajorPart, readInfo.ProductMinorPart, readInfo.ProductBuildPart, readInfo.ProductPrivatePart);
            }
            return new Version(0,0);
        }
    }
}
