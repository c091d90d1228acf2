using System;
using System.Collections.Generic;
using System.IO;
using ClassDefinitions;
using Xunit;
using LicenseTypes = ClassDefinitions.PositionSystemComputerLicenseClass.LicenseTypes;
using PaymentHistory = ClassDefinitions.PositionSystemComputerLicenseClass.PaymentHistory;

namespace ZalriVia.Tests
{
    public class ClassDefinitionsTests
    {
        [Theory]
        [InlineData(0.05, 0.02, BenchmarkTestClass.AccuracyResultEnum.approved)]     // on the approved limits
        [InlineData(0.04, 0.03, BenchmarkTestClass.AccuracyResultEnum.questionable)] // vertical outside approved
        [InlineData(0.12, 0.00, BenchmarkTestClass.AccuracyResultEnum.failed)]
        [InlineData(-5, -5, BenchmarkTestClass.AccuracyResultEnum.notPerformed)]
        public void BenchmarkTestIsGradedAgainstTheAccuracyLimits(double horizontal, double vertical, BenchmarkTestClass.AccuracyResultEnum expected)
        {
            var test = new BenchmarkTestClass
            {
                BenchMarkAccuracy = new BenchmarkAccuracyClass("Standard"),
                OffsetHorisontalInMeters = horizontal,
                OffsetVerticalInMeters = vertical,
            };

            test.SetAccuaryResult();

            Assert.Equal(expected, test.AccuracyResult);
        }

        [Fact]
        public void CodeListIsExportedToCsvAndImportedBack()
        {
            var codeList = new CodeListClass(1);
            codeList.Add(new CodeListClass.SingleCodeList { Category = "Road", Description = "Edge", Code = "E1", TypeOfDocumentation = CodeListClass.TypeOfDocumentation.Line });
            codeList.Add(new CodeListClass.SingleCodeList { Category = "Pipe", Description = "Manhole", Code = "M1", UserComments = "lid" });
            codeList.Add(new CodeListClass.SingleCodeList { Category = "Road", Description = "Centre", Code = "C1" });
            string file = Path.Combine(Path.GetTempPath(), "CodeList_" + Guid.NewGuid().ToString("N") + ".csv");
            try
            {
                codeList.ExportToCSV(file);
                var imported = new CodeListClass(2);

                Assert.True(imported.ImportFromCSV(File.ReadAllLines(file)));

                Assert.Equal(3, imported.CodeLists.Count);
                for (int i = 0; i < 3; i++)
                {
                    Assert.Equal(codeList.CodeLists[i].ToString(), imported.CodeLists[i].ToString());
                    Assert.Equal(codeList.CodeLists[i].Category, imported.CodeLists[i].Category);
                    Assert.Equal(codeList.CodeLists[i].UserComments, imported.CodeLists[i].UserComments);
                    Assert.Equal(codeList.CodeLists[i].TypeOfDocumentation, imported.CodeLists[i].TypeOfDocumentation);
                }
                Assert.Equal(new[] { "Road", "Pipe" }, imported.GetAllCategories());
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Theory]
        [InlineData(new[] { "a;b" }, false, 0)]                         // too few fields: skipped
        [InlineData(new[] { "a;b;c;;l", "a;b" }, true, 1)]              // lowercase l is a single coordinate
        [InlineData(new[] { "a;b;c", "1;2;3;4;5;6;7;8", "x;y;z" }, false, 1)] // more than 7 fields stops the import
        public void CodeListImportRules(string[] lines, bool result, int imported)
        {
            var codeList = new CodeListClass(1);

            Assert.Equal(result, codeList.ImportFromCSV(lines));
            Assert.Equal(imported, codeList.CodeLists.Count);
            Assert.All(codeList.CodeLists, c => Assert.Equal(CodeListClass.TypeOfDocumentation.SingleCoordinate, c.TypeOfDocumentation));
        }

        [Fact]
        public void RemoveSingleCodeRemovesTheFirstMatchOnly()
        {
            var codeList = new CodeListClass(1);
            codeList.ImportFromCSV(new[] { "Road;Edge;E1;first", "Road;Edge;E1;second", "Road;Edge;E2" });

            codeList.RemoveSingleCode(new CodeListClass.SingleCodeList { Category = "Road", Description = "Edge", Code = "E1" });

            Assert.Equal(new[] { "second", "" }, codeList.CodeLists.ConvertAll(c => c.UserComments).ToArray());
        }

        [Theory]
        [InlineData(LicenseTypes.Level1, LicenseTypes.Level1, true)]
        [InlineData(LicenseTypes.Level2, LicenseTypes.Level2, true)]
        [InlineData(LicenseTypes.Level2, LicenseTypes.Level1, false)]
        [InlineData(LicenseTypes.Level0, LicenseTypes.Level0, false)]
        [InlineData(LicenseTypes.Level0, LicenseTypes.ShutDown, false)]
        public void DealerPaymentCoversTheCurrentLicence(LicenseTypes current, LicenseTypes paidFor, bool paid)
        {
            var licence = new PositionSystemComputerLicenseClass { CurrentLicense = current };
            licence.AddPaymentHistory(new PaymentHistory { CompanyPaidToId = 7, Year = 2020, LevelPaidFor = paidFor });

            Assert.Equal(paid, licence.HasPaidDealer(2020, 7));
            Assert.False(licence.HasPaidDealer(2021, 7));
            Assert.False(licence.HasPaidZalriVia(2020));
        }

        [Fact]
        public void OnlyTheFirstPaymentOfAYearCounts()
        {
            var licence = new PositionSystemComputerLicenseClass { CurrentLicense = LicenseTypes.Level1 };
            licence.AddPaymentHistory(new PaymentHistory { CompanyPaidToId = 2, Year = 2020, LevelPaidFor = LicenseTypes.Level0 });
            licence.AddPaymentHistory(new PaymentHistory { CompanyPaidToId = 2, Year = 2020, LevelPaidFor = LicenseTypes.Level2 });

            Assert.False(licence.HasPaidZalriVia(2020));
        }

        [Fact]
        public void PaymentHistoryGetsLevelZeroPlaceholdersForMissingPayees()
        {
            var licence = new PositionSystemComputerLicenseClass();
            licence.AddPaymentHistory(new PaymentHistory { CompanyPaidToId = 9, Year = 2019, LevelPaidFor = LicenseTypes.Level1 });
            licence.AddPaymentHistory(new PaymentHistory { CompanyPaidToId = 7, Year = 2019, LevelPaidFor = LicenseTypes.Level1 });

            PaymentHistory[] history = licence.GetPaymentHistoryForCompany(7, "Dealer");

            Assert.Equal(2, history.Length);
            Assert.Equal(7, history[0].CompanyPaidToId);
            Assert.Equal(2, history[1].CompanyPaidToId);
            Assert.Equal(LicenseTypes.Level0, history[1].LevelPaidFor);
            Assert.Equal(DateTime.UtcNow.Year, history[1].Year);
            Assert.Single(licence.GetPaymentHistoryForCompany(2, "ZalriVia")); // company 2 gets no second placeholder
        }

        private static string DocumentationRow(string type, string lineNumber)
        {
            var fields = new string[28];
            for (int i = 0; i < 26; i++) fields[i] = "0";
            fields[26] = type;
            fields[27] = lineNumber;
            return string.Join(";", fields);
        }

        [Fact]
        public void LinePointsAreCountedFromTheEndOfTheDocumentation()
        {
            var rows = new List<string> { "header", DocumentationRow("SingleCoordinate", "0"), DocumentationRow("line", "4"), DocumentationRow("Line", "4"), DocumentationRow("Line", "4") };
            int points = 0;

            Assert.Equal(CodeListClass.TypeOfDocumentation.Line, DocumentationClass.GetTypeOfDocumentation(rows, 4, ref points));
            Assert.Equal(3, points);

            int lineNumber = -1;
            Assert.Equal(CodeListClass.TypeOfDocumentation.SingleCoordinate, DocumentationClass.GetTypeOfDocumentation("a;b;c", ref lineNumber));
            Assert.Equal(CodeListClass.TypeOfDocumentation.SingleCoordinate, DocumentationClass.GetTypeOfDocumentation(DocumentationRow("Line", "x"), ref lineNumber));
            Assert.Equal(-1, lineNumber);
        }

        [Fact]
        public void CompaniesAreSortedByName()
        {
            var companies = new[] { new CompanyClass(3) { Name = "B" }, new CompanyClass(4) { Name = "A" }, new CompanyClass(5) { Name = "C" } };

            Assert.Equal(new long[] { 4, 3, 5 }, Array.ConvertAll(CompanyClass.SortByName(companies), c => c.ID));
        }

        private static FolderStructureClass SiteFolders()
        {
            var folders = new FolderStructureClass(1);
            folders.Folders.Add(new FolderStructureClass.FolderStructure { ID = 1, Name = "Site", ParentID = FolderStructureClass.TopLevelID });
            folders.Folders.Add(new FolderStructureClass.FolderStructure { ID = 2, Name = "Roads", ParentID = 1 });
            folders.Folders.Add(new FolderStructureClass.FolderStructure { ID = 5, Name = "Pipes", ParentID = 2 });
            folders.Folders.Add(new FolderStructureClass.FolderStructure { ID = 3, Name = "Walls", ParentID = 1 });
            return folders;
        }

        [Fact]
        public void FolderPathsAreBuiltFromTheRootOrAGivenTop()
        {
            var folders = SiteFolders();

            Assert.Equal("Site\\Roads\\Pipes\\", folders.GetPathWhenExportingFolder(5));
            Assert.Equal("Roads\\Pipes\\", folders.GetPathWhenExportingOneFolder(5, 2));
            Assert.Equal("\\", folders.GetPathWhenExportingOneFolder(9, 2));
            Assert.Equal(string.Empty, folders.GetPathWhenExportingFolder(9));
            Assert.Equal(2, folders.GetTopFolderID(5, new[] { new FolderStructureClass.FolderStructure { ID = 2 } }));
        }

        [Fact]
        public void FolderTreeIsEditedWithoutLosingOtherFolders()
        {
            var folders = SiteFolders();

            Assert.Equal(6, folders.GetNewFolderID());
            Assert.True(folders.DoesStructureAlreadyExist(new FolderStructureClass.FolderStructure { Name = "Pipes", ParentID = 2 }));
            Assert.False(folders.DoesStructureAlreadyExist(new FolderStructureClass.FolderStructure { Name = "Pipes", ParentID = 1 }));

            folders.SetName(2, "Streets");
            Assert.Equal("Site\\Streets\\Pipes\\", folders.GetPathWhenExportingFolder(5));

            var plans = new[] { new PlanClass { FolderID = 5 }, new PlanClass { FolderID = 3 }, new PlanClass { FolderID = 2 } };
            Assert.Equal(new long[] { 5, 2 }, Array.ConvertAll(folders.GetAllPlansInFolderAndSubFolder(folders.Folders[1], plans), p => p.FolderID));

            var ids = new List<long> { 2 };
            folders.GetIdsOfSubFolders(2, ref ids);
            folders.DeleteFolders(ids.ToArray());
            Assert.Equal(new long[] { 1, 3 }, folders.Folders.ConvertAll(f => f.ID).ToArray());
            Assert.Equal(FolderStructureClass.TopLevelID, folders.GetParentID(5));
        }

        [Fact]
        public void MovementPercentagesCountTheNewestMinutes()
        {
            var positionSystem = new PositionSystemClass();
            positionSystem.MovedMinuteByMinuteSinceRestart = new List<bool> { true, true, true, true, false, false, true, false, false, false };

            Assert.Equal(50, positionSystem.GetMovedSinceRestart());
            Assert.Equal(20, positionSystem.GetMovedlastSyncPeriod());
            Assert.Equal(80, positionSystem.GetMovedToday(30, 90));
        }
    }
}
