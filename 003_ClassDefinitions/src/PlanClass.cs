/*
 * Describes one uploaded plan file: its name, site, uploader, upload time, extension, optional
 * comment message, folder placement and size. The three-argument constructor takes site, plan ID
 * and uploader ID together, and ID cannot be changed afterwards. Two static helpers work on arrays
 * of plans: one reorders them by name, the other lists their names.
 */
using System;

using RentaDex.TimeDP;


namespace ClassDefinitions
{
 public class PlanClass
 {
  private string name;
  private long siteID;
  private long iD;
  private DateTimeDP timeUploaded;
  private string fileExtension;
  private long userIDUploader;

  private System.Boolean inFolderSystem;
  private MessageClass comment;
  private long folderSetupID;
  private long folderID;
  private System.Double numberOfBytes;

  private string usernameOfUploader;

  public string Name
  {
   get { return name; }
   set { name = value; }
  }

  public DateTimeDP TimeUploaded
  {
   get { return this.timeUploaded; }
   set { this.timeUploaded = value; }
  }

  public long SiteID
  {
   get { return this.siteID; }
   set { this.siteID = value; }
  }

  public System.String FileExtension
  {
   get { return this.fileExtension; }
   set { this.fileExtension = value; }
  }

  public MessageClass Comment
  {
   get { return this.comment; }
   set { this.comment = value; }
  }

  public System.Boolean InFolderSystem
  {
   get { return this.inFolderSystem; }
   set { this.inFolderSystem = value; }
  }

  public System.Int64 FolderSetupID
  {
   get { return this.folderSetupID; }
   set { this.folderSetupID = value; }
  }

  /// <summary>
  /// Reads and writes numberOfBytes as given; no unit conversion happens here.
  /// </summary>
  public System.Double SizeMegaBytes
  {
   get { return numberOfBytes; }
   set { numberOfBytes = value; }
  }

  public System.Int64 FolderID
  {
   get { return this.folderID; }
   set { this.folderID = value; }
  }

  public PlanClass(long siteID, long planID, long userIDUploader)
  {
   this.siteID = siteID;
   this.iD = planID;
   this.userIDUploader = userIDUploader;
  }
  /// <summary>
  /// Leaves ID, site and uploader at 0. Site and uploader can be set later; ID cannot.
  /// </summary>
  public PlanClass()
  {
  }

  public long ID
  {
   get { return this.iD; }
  }

  public long UserIDUploaded
  {
   get { return userIDUploader; }
   set { userIDUploader = value; }
  }

  public string UsernameOfUploader
  {
   get { return usernameOfUploader; }
   set { usernameOfUploader = value; }
  }
  /// <summary>
  /// Works the same way as the company sort: names become keys, Array.Sort moves each plan with its
  /// name, and the same array is returned. The sort is not stable for equal names, and null names
  /// come first.
  /// </summary>
  public static PlanClass[] SortByName(PlanClass[] plans)
  {
   string[] names = new string[plans.Length];
   for (int i = 0; i<plans.Length; i++)
    names[i] = plans[i].Name;
   Array.Sort(names, plans);
   return plans;
  }

  /// <summary>
  /// Copies names in input order without sorting, so index i of the result matches plans[i]. Null
  /// names stay null, and an empty input gives an empty array.
  /// </summary>
  public static string[] GetStringArray(PlanClass[] globalClassDefinitionsPlanClass)
  {
   string[] retVal = new string[globalClassDefinitionsPlanClass.Length];
   for (int i = 0; i<retVal.Length; i++)
   {
    retVal[i] = globalClassDefinitionsPlanClass[i].Name;
   }
   return retVal;
  }
 }
}
