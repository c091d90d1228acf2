using System.Globalization;
using BridaRa;
using ClassDefinitions;
using Xunit;
using ManualClass = ZalriVia.Business.Entities.ManualClass;

namespace ZalriVia.Tests
{
    public class BridaRaTests
    {
        [Fact]
        public void ValuesAreShownInTheProgramsWords()
        {
            Assert.Equal("User defined", LanguageMethods.GetString(TypeOfMessage.DefinedByUser));
            Assert.Equal("Update available", LanguageMethods.GetString(TypeOfMessage.UpdateOfMachineControlIsAvailable));
            Assert.Equal("External product", LanguageMethods.GetString(CompanyType.ExternalProductProvider));
            Assert.Equal("Contractor", LanguageMethods.GetString(CompanyType.Contracter));
            Assert.Equal("Machine control", LanguageMethods.GetString(UserType.MachineControl));
            Assert.Equal("Good", LanguageMethods.GetString(BenchmarkTestClass.AccuracyResultEnum.approved));
            Assert.Equal("Not performed", LanguageMethods.GetString(BenchmarkTestClass.AccuracyResultEnum.notPerformed));
            Assert.Equal("Failed", LanguageMethods.GetString(BenchmarkTestClass.AccuracyResultEnum.failed));
            Assert.Equal("Weekly", LanguageMethods.GetString(SiteClass.HowOftenToCheckBenchmarksEnum.weekly));
            Assert.Equal("Never", LanguageMethods.GetString(SiteClass.HowOftenToCheckBenchmarksEnum.never));
            Assert.Equal("Never", LanguageMethods.GetString(SiteClass.HowOftenToAutoSyncDocumentationEnum.never));
            Assert.Equal("Weekly", LanguageMethods.GetString(AccuracyReportRules.WhenToSendReportEnum.Weekly));
            Assert.Equal("On hold", LanguageMethods.GetString(SiteStatus.OnHold));
            Assert.Equal("Under repair", LanguageMethods.GetString(HardwareClass.StatusEnum.UnderRepair));
            Assert.Equal("Line", LanguageMethods.GetString(CodeListClass.TypeOfDocumentation.Line));
            Assert.Equal("ZalriVia office", LanguageMethods.GetString(ManualClass.ProductType.Office));
            Assert.Equal("Installation", LanguageMethods.GetString(ManualClass.TypeOfManual.Installation));
            Assert.Equal("12.5 ", LanguageMethods.RemoveShortForLength("12.5 M"));
        }

        [Fact]
        public void OnlyTheLanguagesWithWordsAreOffered()
        {
            Assert.Equal(new[] { "en-US" }, System.Array.ConvertAll(LanguageMethods.GetCulturesToDisplay(), c => c.Name));
        }

        [Theory]
        [InlineData("nb-NO", true)]
        [InlineData("nn-NO", true)]
        [InlineData("sv-SE", false)]
        public void NorwegianIsRecognisedInAllItsForms(string culture, bool norwegian)
        {
            Assert.Equal(norwegian, LanguageMethods.IsNorwegian(new CultureInfo(culture)));
        }
    }
}
