/*
 * Holds one company record in memory: a fixed ID given at construction, settable contact and
 * address fields, creation data, a company type and a nested set of counters. Apart from ID, every
 * property is a plain get/set on its own field with no checks, so nulls and any values pass
 * through unchanged. SortByName is the one piece of logic, and it reorders a caller's array by
 * company name.
 */
using System;

using RentaDex.TimeDP;

namespace ClassDefinitions
{
 /// <summary>
 /// This class defines a company. The company ID is Read Only, and can only be initialized 
 /// by a constructor.
 /// </summary>
 public class CompanyClass
 {
  private long iD;
  private string name;
  private bool active;
  private string addressLineOne;
  private string addressLineTwo;
  private string addressLineThree;
  private string country;
  private string phoneNumber;
  private string homePage;
  private DateTimeDP timeCreated;
  private long createdByCompanyID;
  private string eMailAddress;
  private CompanyType companyType;

  /// <summary>
  /// A public field of struct type rather than a property, so company.CompanyStats.NumberOfSites =
  /// 5 changes this company's counters in place. Copying CompanyStats to a local first gives an
  /// independent copy, and changes to that copy are not seen here.
  /// </summary>
  public CompanyStatsStruct CompanyStats;

  /// <summary>
  /// The only way to set iD, since ID has no setter and there is no parameterless constructor.
  /// </summary>
  public CompanyClass(long iD)
  {
   this.iD = iD;
  }


  public long ID { get { return this.iD; } }

  public System.Boolean Deleted
  {
   get { return this.active; }
   set { this.active = value; }
  }

  public string Name
  {
   get { return name; }
   set { name = value; }
  }

  public System.String AddressLineOne
  {
   get { return this.addressLineOne; }
   set { this.addressLineOne = value; }
  }
  public System.String AddressLineTwo
  {
   get { return this.addressLineTwo; }
   set { this.addressLineTwo = value; }
  }
  public System.String AddressLineThree
  {
   get { return this.addressLineThree; }
   set { this.addressLineThree = value; }
  }
  public System.String Country
  {
   get { return this.country; }
   set { this.country = value; }
  }
  public System.String PhoneNumber
  {
   get { return this.phoneNumber; }
   set { this.phoneNumber = value; }
  }

  public System.String HomePage
  {
   get { return this.homePage; }
   set { this.homePage = value; }
  }

  public System.String EMailAddress
  {
   get { return this.eMailAddress; }
   set { this.eMailAddress = value; }
  }

  public DateTimeDP TimeCreated
  {
   get { return this.timeCreated; }
   set { this.timeCreated = value; }
  }

  public long CreatedByCompanyID
  {
   get { return this.createdByCompanyID; }
   set { this.createdByCompanyID = value; }
  }

  public CompanyType CompanyType
  {
   get { return this.companyType; }
   set { this.companyType = value; }
  }
  /// <summary>
  /// Builds a parallel array of names as keys, and Array.Sort(keys, items) moves each company along
  /// with its key, so the passed array itself is reordered and returned. Example: names "b", "a"
  /// leave the "a" company at index 0. Null names sort first, and companies with equal names may
  /// swap because Array.Sort is not stable. A null array or element throws.
  /// </summary>
  public static CompanyClass[] SortByName(CompanyClass[] companies)
  {
   string[] names = new string[companies.Length];
   for (int i = 0; i<companies.Length; i++)
    names[i] = companies[i].Name;
   Array.Sort(names, companies);
   return companies;
  }
  /// <summary>
  /// Value type: assigning it copies all seven counters, which all start at 0.
  /// </summary>
  public struct CompanyStatsStruct
  {
   int numberOfSites;
   int numberOfPlanFiles;
   int numberOfDocumentations;
   int numberOfKits;
   int numberOfBackups;
   int numberOfMeasuringDevices;
   int numberOfUsers;

   public int NumberOfSites
   {
    get { return numberOfSites; }
    set { numberOfSites = value; }
   }
   public int NumberOfPlanFiles
   {
    get { return numberOfPlanFiles; }
    set { numberOfPlanFiles = value; }
   }
   public int NumberOfDocumentations
   {
    get { return numberOfDocumentations; }
    set { numberOfDocumentations = value; }
   }
   public int NumberOfKits
   {
    get { return numberOfKits; }
    set { numberOfKits = value; }
   }
   public int NumberOfBackups
   {
    get { return numberOfBackups; }
    set { numberOfBackups = value; }
   }
   public int NumberOfMeasuringDevices
   {
    get { return numberOfMeasuringDevices; }
    set { numberOfMeasuringDevices = value; }
   }
   public int NumberOfUsers
   {
    get { return numberOfUsers; }
    set { numberOfUsers = value; }
   }
  }
 }
}
