/*
 * String constants for test category attributes, grouping tests by kind, platform-specific runs
 * and execution speed so test runs can filter on them.
 */
namespace ZalriVia.Common.Utilities.QA
{
	public static class TestCategory
	{
		/// <see cref="Microsoft.VisualStudio.TestTools.UnitTesting.TestCategoryAttribute"/>
		public const string Unit = "UnitTest";

		public const string UnitLinuxOnly = "UnitTestLinuxOnly";
		public const string UnitWindowsOnly = "UnitTestWindowsOnly";
		public const string Manual = "ManualTest";
		// ReSharper disable once InconsistentNaming
		public const string Research = "ResearchTest";
		public const string PerformanceFastToExecute = "PerformanceFastToExecute";
		public const string PerformanceMediumToExecute = "PerformanceMediumToExecute";
		public const string PerformanceSlowToExecute = "PerformanceSlowToExecute";
		public const string Unsafe = "UnsafeTest";
		public const string Integration = "IntegrationTest";
		/// <summary>
		/// Unlike most values here, this one has no "Test" suffix, so filters must match "System"
		/// exactly.
		/// </summary>
		public const string System = "System";
	}
}
