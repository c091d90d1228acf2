/*
 * Turns application values into display text, mostly localized strings from the WordsDP resources,
 * and works out which cultures the program offers. The culture methods form a chain: the system's
 * cultures are sorted by display name, filtered down to those with their own WordsDP resource set,
 * and the invariant entry is then swapped for en-US. Each GetString overload maps one enum (or a
 * bool) to a label with a switch. The default branch catches every value not listed, so a new enum
 * member quietly gets the fallback label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Resources;
using ClassDefinitions;
using ZalriVia.GnssPositioning;
using ManualClass = ZalriVia.Business.Entities.ManualClass;
namespace BridaRa
{
    public static class LanguageMethods
    {
        public static CultureInfo[] GetAllCulturesInSystem()
        {
            // AllCultures includes neutral cultures and the invariant culture, whose Name is
            // empty; GetCulturesToDisplay relies on that empty name.
            var cultures = CultureInfo.GetCultures(CultureTypes.AllCultures);
            var cultureStrings = new List<string>();
            foreach (CultureInfo ci in cultures)
            {
                cultureStrings.Add(ci.DisplayName);
            }

            // Sorts the cultures array in place, using the display names as keys, so cultures come
            // back in alphabetical order of DisplayName. The key array is a throwaway copy; only
            // the reordering of cultures matters.
            Array.Sort(cultureStrings.ToArray(), cultures);

            return cultures;
        }

        public static CultureInfo[] GetAllCulturesInProgram()
        {
            // The manager reads resources for the WordsDP type, the same resources the GetString
            // overloads draw their labels from.
            ResourceManager resourceManager = new ResourceManager(typeof(Properties.WordsDP));
            var allCultures = GetAllCulturesInSystem();
            List<CultureInfo> retList = new List<CultureInfo>();

            foreach (var newCulture in allCultures)
            {
                try
                {
                    // With tryParents false, a set is returned only when resources exist for this
                    // exact culture and are not inherited from a parent. For example, de-AT is
                    // listed only if it has its own set, even when de does. The invariant culture
                    // gets the neutral resources, so it is normally included.
                    var resourceSet = resourceManager.GetResourceSet(newCulture, true, false);
                    if (resourceSet != null)
                    {
                        retList.Add(newCulture);
                    }
                }
                catch
                {
                    // do nothing
                }
            }

            // The result keeps the alphabetical order from GetAllCulturesInSystem.
            return retList.ToArray();
        }

        public static CultureInfo[] GetCulturesToDisplay()
        {
            var retCultures = GetAllCulturesInProgram();
            for (int i = 0; i < retCultures.Length; i++)
            {
                // An empty Name marks the invariant culture. It is shown as en-US instead, keeping
                // the invariant culture's sort position rather than being re-sorted by the en-US
                // name.
                if (retCultures[i].Name == string.Empty)
                {
                    retCultures[i] = new CultureInfo("en-US");
                }
            }
            return retCultures;
        }

        /// <summary>
        /// Returns a single "x" for true and an empty string for false, never null.
        /// </summary>
        public static string GetXIfTrue(bool boolean)
        {
            if (boolean == true)
            {
                return "x";
            }
            return string.Empty;
        }

        public static bool IsNorwegian(CultureInfo cultureInfo)
        {
            // Accepts the general Norwegian code and both written-standard codes, so cultures such
            // as nb-NO and nn-NO both count as Norwegian.
            if (cultureInfo.TwoLetterISOLanguageName.ToLower() == "no" || cultureInfo.TwoLetterISOLanguageName.ToLower() == "nb" || cultureInfo.TwoLetterISOLanguageName.ToLower() == "nn")
            {
                return true;
            }

            return false;
        }

        public static string GetString(TypeOfMessage messageType)
        {
			switch (messageType) {
			case TypeOfMessage.DefinedByUser:
				return Properties.WordsDP.UserDefined;
			default:
				// Every message type except DefinedByUser, including values not yet listed, is
				// labelled as an available update.
				return Properties.WordsDP.UpdateAvailable;
			}
        }

        public static string GetString(CompanyType companyType)
        {
			switch (companyType) {
			case CompanyType.Dealer:
				return Properties.WordsDP.Dealer;
			case CompanyType.ExternalProductProvider:
				return Properties.WordsDP.ExternalProduct;
			default:
				// Any company type other than Dealer or ExternalProductProvider is labelled as a
				// contractor.
				return Properties.WordsDP.Contracter;
			}
        }
        public static string GetString(UserType userType)
        {
            switch (userType)
            {
				case UserType.Developer:
					return Properties.WordsDP.UserType_Developer;
				case UserType.Seller:
					return Properties.WordsDP.UserType_Seller;
				case UserType.Installer:
					return Properties.WordsDP.UserType_Installer;
                case UserType.Surveyor:
					return Properties.WordsDP.UserType_Surveyor;
                case UserType.MachineControl:
					return Properties.WordsDP.MachineControl;
                default:
					// The machine-driver label is the fallback for every user type not listed
					// above.
					return Properties.WordsDP.UserType_MachineDriver;
            }
        }
        public static string GetNativeName(string cultureName)
        {
            // The CultureInfo constructor throws CultureNotFoundException for a name the system
            // does not recognise. The exception is not caught here, so it reaches the caller.
            CultureInfo ci = new CultureInfo(cultureName);
            return ci.NativeName;
        }

        public static string GetString(ManualClass.ProductType productType)
        {
			switch (productType) {
			case ManualClass.ProductType.Office:
				return Properties.WordsDP.ZalriViaOffice;
			default:
				// Every product type other than Office gets the machine-control label.
				return Properties.WordsDP.MachineControl;
			}
        }

        public static string GetString(ManualClass.TypeOfManual typeOfManual)
        {
			switch (typeOfManual) {
			case ManualClass.TypeOfManual.Use:
				return Properties.WordsDP.Use;
			default:
				return Properties.WordsDP.Installation;
			}
        }

        public static string GetString(GnssRoverComponentId hardwareModelEnum)
        {
            // Enum names are returned as written in code, not localized.
            return hardwareModelEnum.ToString();
        }

        public static string GetString(FirmwareClass.ImportanceEnum importanceEnum)
        {
            return importanceEnum.ToString();
        }

        public static string GetString(CodeListClass.TypeOfDocumentation type)
        {
            switch (type)
            {
				case CodeListClass.TypeOfDocumentation.Line:
					return Properties.WordsDP.Surveying_Line;
				default:
					return Properties.WordsDP.Surveying_SingleCoordinate;
            }
        }

        public static string GetShortForLengthMeasuringUnit()
        {
            // The abbreviation comes from the resources, so it can differ between languages.
            return Properties.WordsDP.ShortForMeter;
        }

        public static string RemoveShortForLength(string p)
        {
            // Removes every occurrence of the localized abbreviation, wherever it appears. If the
            // abbreviation were "m", "12.5 m" would become "12.5 " with the space kept, and any
            // other "m" in the text would go too. A null argument throws.
            return p.Replace(GetShortForLengthMeasuringUnit(), string.Empty);
        }

        public static string GetString(BenchmarkTestClass.AccuracyResultEnum accuracyResultEnum)
        {
            switch (accuracyResultEnum)
            {
                case BenchmarkTestClass.AccuracyResultEnum.approved:
                    return Properties.WordsDP.Good;
                case BenchmarkTestClass.AccuracyResultEnum.questionable:
                    return Properties.WordsDP.Questionable;
                case BenchmarkTestClass.AccuracyResultEnum.notPerformed:
                    return Properties.WordsDP.NotPerformed;
                default:
                    // Anything not approved, questionable or notPerformed is reported as failed.
                    return Properties.WordsDP.Failed;
            }
        }

        public static object GetString(SiteClass.HowOftenToCheckBenchmarksEnum benchmarksChecks)
        {
            switch (benchmarksChecks)
            {
                case SiteClass.HowOftenToCheckBenchmarksEnum.daily:
                    return Properties.WordsDP.Daily;
                case SiteClass.HowOftenToCheckBenchmarksEnum.weekly:
                    return Properties.WordsDP.Weekly;
                default:
                    return Properties.WordsDP.Never;
            }
        }

        public static string GetString(SiteStatus siteStatus)
        {
            switch (siteStatus) {
			case SiteStatus.Finished:
				return Properties.WordsDP.Finished;
			case SiteStatus.Active:
				return Properties.WordsDP.Active;
			case SiteStatus.OnHold:
				return Properties.WordsDP.OnHold;
			default:
				// Finished is returned both for Finished and for any value not listed.
				return Properties.WordsDP.Finished;
			}
        }

        public static string GetString(bool yesIftrue)
        {
            if (yesIftrue)
                return Properties.WordsDP.Yes;

            // False maps to the NoAsInMessageRead resource rather than a plain "no" entry.
            return Properties.WordsDP.NoAsInMessageRead;
        }

        public static string GetString(AccuracyReportRules.WhenToSendReportEnum whenToSendReportEnum)
        {
            switch (whenToSendReportEnum)
            {
                case AccuracyReportRules.WhenToSendReportEnum.Weekly:
                    return Properties.WordsDP.Weekly;
                case AccuracyReportRules.WhenToSendReportEnum.Never:
                    return Properties.WordsDP.Never;
                default:
                    // Daily is the fallback here, unlike the benchmark-check overload above, which
                    // falls back to Never.
                    return Properties.WordsDP.Daily;
            }
        }

        public static object GetString(SiteClass.HowOftenToAutoSyncDocumentationEnum howOftenToAutosSync)
        {
            switch (howOftenToAutosSync)
            {
                case SiteClass.HowOftenToAutoSyncDocumentationEnum.never:
                    return Properties.WordsDP.Never;
                case SiteClass.HowOftenToAutoSyncDocumentationEnum.weekly:
                    return Properties.WordsDP.Weekly;
                default:
                    return Properties.WordsDP.Daily;
            }
        }

        public static object GetString(SiteClass.DocumentationFormatToExportEnum documenationFormatToExport)
        {
            switch (documenationFormatToExport)
            {
                case SiteClass.DocumentationFormatToExportEnum.ExportClassesOnly:
                    // These two labels are fixed literals and are the same in every language.
                    return "ExportClassesOnly";
                default:
                    return "ExportDocumenatationOnly";
            }
        }

        public static string GetString(PositionSystemClass.TypeOfPositionSystemEnum typeOfPositionSystemEnum)
        {
            // The argument is not inspected; every position-system type gets the same label.
            return Properties.WordsDP.NavSystem_ZalriViaMachineControl;
        }

        public static string GetString(HardwareClass.StatusEnum statusEnum)
        {
            switch (statusEnum)
            {
                case HardwareClass.StatusEnum.Replaced:
                    return Properties.WordsDP.Replaced;
                case HardwareClass.StatusEnum.UnderRepair:
                    return Properties.WordsDP.UnderRepair;
                default:
                    // Any status other than Replaced or UnderRepair is shown as working.
                    return Properties.WordsDP.Working;
            }
        }

        public static string GetString(HardwareSetupClass.HardwareSetupTypeEnum hardwareSetupTypeEnum)
        {
            switch (hardwareSetupTypeEnum)
            {
				case HardwareSetupClass.HardwareSetupTypeEnum.Radio:
					return Properties.WordsDP.Radio;
				case HardwareSetupClass.HardwareSetupTypeEnum.Rover:
					return Properties.WordsDP.Rover;
				case HardwareSetupClass.HardwareSetupTypeEnum.CellularModem:
					return Properties.WordsDP.CellularModem;
                case HardwareSetupClass.HardwareSetupTypeEnum.Computer:
					return Properties.WordsDP.Computer;
                default:
                    // Hardware setup types without their own case fall back to the generic Other
                    // label.
                    return Properties.WordsDP.Other;
            }
        }
    }
}
