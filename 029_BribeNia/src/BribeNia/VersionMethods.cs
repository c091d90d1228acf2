/*
 * Reads the versions of the installed and USB copies of the programs, of the calling assembly and
 * of IMG_data folder names. It returns Version(0, 0) whenever a file is missing, a name does not
 * fit or the assembly lookup throws. Because Version(0, 0) has no build or revision parts, it
 * compares lower than any four-part version that GetVersion builds, so a missing file sorts below
 * any real file version.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Reflection;

namespace BribeNia
{
    public static class VersionMethods
    {
        public static Version GetCurrentVersionZalriViaExe()
        {
            if (File.Exists(PathsNeededForStartup.ZalriViaNormalExePath))
            {
                return GetVersion(PathsNeededForStartup.ZalriViaNormalExePath);
            }
            else
            {
                return new Version(0, 0);
            }
        }

        public static Version GetAssemblyVersionOfCallingAssembly()
        {
            try
            {
                // GetCallingAssembly resolves to the assembly of the method that called this one,
                // not to the assembly of this class.
                Version v = Assembly.GetCallingAssembly().GetName().Version;
                return v;
            }
            catch (Exception objError)
            {
                objError.ToString();
                return new Version(0, 0);
            }          
        }
        /// <summary>
        /// Returns the newest software version on the USB flash rive
        /// </summary>
        /// <param Name="usbString"></param>
        /// <param Name="fileExists"></param>
        /// <returns></returns>
        public static Version GetNewVersionOnUSB(string usbString, ref bool fileExists)
        {
            // fileExists tells the caller whether 0.0 means a missing file rather than a real
            // version.
            if (File.Exists(PathsNeededForStartup.ZalriViaNormalExePathOnUsb(usbString)))
            {
                fileExists = true;
                return GetVersion(PathsNeededForStartup.ZalriViaNormalExePathOnUsb(usbString));
            }
            else
            {
                fileExists = false;
                return new Version(0, 0);
            }
        }
        /// <summary>
        /// Returns the version given in the directory name inside the zip file
        /// </summary>
        /// <param Name="directoryNameInZipFile"></param>
        /// <returns></returns>
        public static Version GetVersionFromIMGdatFile(string directoryNameInZipFile)
        {
            string s1 = directoryNameInZipFile.Replace("\\IMG_data.", string.Empty);
            string[] s2 = s1.Split('.');
            if (s2.Length == 4)
            {
                return new Version(Convert.ToInt32(s2[0]), Convert.ToInt32(s2[1]), Convert.ToInt32(s2[2]), Convert.ToInt32(s2[3]));
            }
            else
            {
                return new Version(0, 0);
            }

        }

        public static Version GetVersion(string filePath)
        {
            if (File.Exists(filePath))
            {
                FileVersionInfo objFileVersion = FileVersionInfo.GetVersionInfo(filePath);
                // Uses the product version fields from the file's version resource, not the file
                // version fields.
                Version peVersion = new Version(objFileVersion.ProductMajorPart, objFileVersion.ProductMinorPart, objFileVersion.ProductBuildPart, objFileVersion.ProductPrivatePart);
                return peVersion;
            }
            else
            {
                return new Version(0,0);
            }
        }

        public static Version GetCurrentVersionBribeNia()
        {
            if (File.Exists(PathsNeededForStartup.BribeNiaProgramExePath))
            {
                return GetVersion(PathsNeededForStartup.BribeNiaProgramExePath);
            }
            else
            {
                return new Version(0, 0);
            }
        }
    }
}
