using System;
using System.Collections;
using RentaDex.TimeDP;

namespace ClassDefinitions
{
 /// <summary>
 /// This class defines a Site. Every site is connected to one company.
 /// The site ID is Read Only, and can only be initialized 
 /// when a site object is created by a constructor.
 /// </summary>
 public class SiteClass
 {
  /// <summary>
  /// Folder use is off by default, and both sync settings default to never. Any enum field that is
  /// not given an initialiser here starts at 0, which matches none of the declared members.
  /// </summary>
  private DocumentationFormatToExportEnum documentationFormatToExport;
  private bool useFolderStructure = false;
  private long folderStructureID;
  private HowOftenToCheckBenchmarksEnum howOftenToCheckBenchmarks = HowOftenToCheckBenchmarksEnum.never;
  private HowOftenToAutoSyncDocumentationEnum howOftenToAutoSyncDocumentation = HowOftenToAutoSyncDocumentationEnum.never;
  /// <summary>
  /// True unless changed.
  /// </summary>
  private bool northIsX = true;

  private long companyID;
  private string name;
  private long iD;
  private DateTimeDP timeCreated;
  private DateTimeDP lastChanged;
  private SiteStatus siteStatus;
  private string companyName;

  #region public accessor methods

  public DocumentationFormatToExportEnum DocumentationFormatToExport
  {
   get { return this.documentationFormatToExport; }
   set { this.documentationFormatToExport = value; }
  }
  public System.Boolean UseFolderStructure
  {
   get { return this.useFolderStructure; }
   set { this.useFolderStructure = value; }
  }
  public System.Int64 FolderStructureID
  {
   get { return this.folderStructureID; }
   set { this.folderStructureID = value; }
  }

  public HowOftenToCheckBenchmarksEnum HowOftenToCheckBenchmarks
  {
   get { return this.howOftenToCheckBenchmarks; }
   set { this.howOftenToCheckBenchmarks = value; }
  }

  public HowOftenToAutoSyncDocumentationEnum HowOftenToAutoSyncDocumentation
  {
   get { return this.howOftenToAutoSyncDocumentation; }
   set { this.howOftenToAutoSyncDocumentation = value; }
  }
  #endregion

  /// <summary>
  /// The site ID can be set only here. The parameterless constructor leaves it at 0.
  /// </summary>
  public SiteClass(long companyID, long siteID)
  {
   this.companyID = companyID;
   this.iD = siteID;
  }
  public SiteClass()
  {
  }

  public long ID
  {
   get { return this.iD; }
  }

  public string Name
  {
   get { return name; }
   set { name = value; }
  }

  public System.String CompanyName
  {
   get { return this.companyName; }
   set { this.companyName = value; }
  }

  public DateTimeDP TimeCreated
  {
   get { return this.timeCreated; }
   set { this.timeCreated = value; }
  }

  public long CompanyID
  {
   get { return this.companyID; }
   set { this.companyID = value; }
  }

  public SiteStatus SiteStatus
  {
   get { return this.siteStatus; }
   set { this.siteStatus = value; }
  }

  public bool NorthIsX
  {
   get { return this.northIsX; }
   set { this.northIsX = value; }
  }

  public DateTimeDP LastChanged
  {
   get { return this.lastChanged; }
   set { this.lastChanged = value; }
  }



  /// <summary>
  /// Sorts the given array in place by Name and returns that same array.
  /// </summary>
  public static SiteClass[] SortByName(SiteClass[] sites)
  {
   string[] names = new string[sites.Length];
   for (int i = 0; i<sites.Length; i++)
    names[i] = sites[i].Name;
   Array.Sort(names, sites);
   return sites;
  }
  /// <summary>
  /// All values start at 1, so a value of 0 always means the setting was never assigned.
  /// </summary>
  // The main program (005) names these values as its own version of the office classes does; where
  // it names the same setting, the name stands for the same value.
  public enum DocumentationFormatToExportEnum : byte { kof = 1, csv = 2, dxf = 3, LandXml = 4, ExportClassesOnly = 5,
   KOF = kof, CSV = csv, BOTH = 6 };
  public enum HowOftenToCheckBenchmarksEnum : byte { never = 1, daily = 2, weekly = 3,
   Off = never, EveryDay = daily, OnceADay = daily, EveryWeek = weekly, OnceAWeek = weekly,
   AcceptableDeviationOrMoreThanADay = 4, MoreThenOnceEveryWeek = 5, OnlyIfNotPerformed = 6 };
  public enum HowOftenToAutoSyncDocumentationEnum : byte { never = 1, daily = 2, weekly = 3, Each10Minutes = 4,
   EveryDay = daily, EveryWeek = weekly };

  /// <summary>
  /// Returns null when Name is unset, for example when the site is shown in list controls.
  /// </summary>
  public override string ToString()
  {
   return this.name;
  }
 }

 /// <summary>
 /// Orders sites so that Active comes first, then OnHold, then every other status. Arguments must
 /// be SiteClass, or the cast throws.
 /// </summary>
 public class SiteClassComparer : IComparer
 {
  public int Compare(object siteAobject, object siteBobject)
  {
   if (((SiteClass)siteBobject).SiteStatus == ((SiteClass)siteAobject).SiteStatus)
    return 0; // The two sites are of the same status. Keep the sorting order as is.

   if (((SiteClass)siteBobject).SiteStatus==SiteStatus.Active)	// If site Status of object B is Active, sorting winner.
    return 1;

   if (((SiteClass)siteAobject).SiteStatus == SiteStatus.Active) // If site Status of object A is Active, sorting winner.
    return -1;

   if (((SiteClass)siteBobject).SiteStatus == SiteStatus.OnHold)	// If site Status of object B is On Hold, sorting winner.
    return 1;

   if (((SiteClass)siteAobject).SiteStatus == SiteStatus.OnHold) // If site Status of object A is On Hold, sorting winner.
    return -1;

   // Two different statuses that are both neither Active nor OnHold compare as equal, so their
   // relative order is unspecified.
   return 0;
  }
 }
}
