/*
 * Holds one user account: login name and password, company link, personal and contact details,
 * login statistics, a user type and access rights within the user's own company. Both constructors
 * create a fresh AccessRightsClass and empty username and password, so these start non-null.
 * IsAdministrator decides only from CompanyID. SortByCompanyAndUserName reorders a caller's array
 * using a private wrapper that compares company name first, then username.
 */
using System;

using System.Collections.Generic;
using RentaDex.TimeDP;
namespace ClassDefinitions
{
 /// <summary>
 /// Defines a user of the ZalriVia Position System.
 /// </summary>
 public class UserClass
 {
  private CompanyType companyType;
  private bool technicalContactPerson;
  private bool administrativeContactPerson;
  private string password;
  private string username;
  private long companyID;
  private long iD;
  private string firstName;
  private string familyName;
  private string addressLineOne;
  private string addressLineTwo;
  private string addressLineThree;
  private string country;
  private string cellPhoneNumber;
  private string officePhoneNumber;
  private DateTimeDP timeCreated;
  private string eMailAdress;
  private UserType userType;
  private long numberOfTimesLoggedIn;
  private DateTimeDP lastLoggedIn;
  private DateTimeDP lastTimeMessagesRead;
  private AccessRightsClass accessRightsInOwnCompany;
  private bool deleted;
  private string companyName;

  public CompanyType CompanyType
  {
   get { return this.companyType; }
   set { this.companyType = value; }
  }

  /// <summary>
  /// Sets company and user IDs. Unlike the other record classes, ID also has a setter here.
  /// </summary>
  public UserClass(long companyID, long userID)
  {
   this.companyID = companyID;
   this.iD = userID;
   this.accessRightsInOwnCompany = new AccessRightsClass();
   username = "";
   password = "";
  }
  /// <summary>
  /// Returns the username, which is empty until Username is set.
  /// </summary>
  public override string ToString()
  {
   return this.username;
  }

  /// <summary>
  /// Gives the same starting state as the other constructor, with both IDs at 0.
  /// </summary>
  public UserClass()
  {
   this.companyID = 0;
   this.iD = 0;
   this.accessRightsInOwnCompany = new AccessRightsClass();
   username = "";
   password = "";
  }

  public long ID
  {
   get { return this.iD; }
   set { this.iD = value; }
  }

  public AccessRightsClass AccessRightsInOwnCompany
  {
   get { return this.accessRightsInOwnCompany; }
   set { this.accessRightsInOwnCompany = value; }
  }

  public System.Boolean Deleted
  {
   get { return this.deleted; }
   set { this.deleted = value; }
  }

  public string FirstName
  {
   get { return firstName; }
   set { firstName = value; }
  }
  public string FamilyName
  {
   get { return familyName; }
   set { familyName = value; }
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
  public System.String OfficePhoneNumber
  {
   get { return this.officePhoneNumber; }
   set { this.officePhoneNumber = value; }
  }
  public System.String CellPhoneNumber
  {
   get { return this.cellPhoneNumber; }
   set { this.cellPhoneNumber = value; }
  }

  public string Password
  {
   get { return password; }
   set { password = value; }
  }
  public System.String Username
  {
   get { return this.username; }
   set { this.username = value; }
  }

  public System.String CompanyName
  {
   get { return this.companyName; }
   set { this.companyName = value; }
  }
  public System.String EMailAdress
  {
   get { return this.eMailAdress; }
   set { this.eMailAdress = value; }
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

  public UserType UserType
  {
   get { return this.userType; }
   set { this.userType = value; }
  }

  public bool AdministrativeContactPerson
  {
   get { return administrativeContactPerson; }
   set { administrativeContactPerson = value; }
  }
  public bool TechnicalContactPerson
  {
   get { return technicalContactPerson; }
   set { technicalContactPerson = value; }
  }

  public DateTimeDP LastLoggedIn
  {
   get { return lastLoggedIn; }
   set { lastLoggedIn = value; }
  }
  public DateTimeDP LastTimeMessagesRead
  {
   get { return lastTimeMessagesRead; }
   set { lastTimeMessagesRead = value; }
  }
  public long NumberOfTimesLoggedIn
  {
   get { return numberOfTimesLoggedIn; }
   set { numberOfTimesLoggedIn = value; }
  }

  /// <summary>
  /// Wraps each user with its company name, sorts the wrappers with their CompareTo, then writes
  /// them back over the passed array, which is returned. Example: (Beta, anna), (Acme, zed), (Acme,
  /// bob) become (Acme, bob), (Acme, zed), (Beta, anna).
  /// </summary>
  public static UserClass[] SortByCompanyAndUserName(UserClass[] users)
  {
   List<UserClassWithCompanyName> userList = new List<UserClassWithCompanyName>();
   for (int i = 0; i<users.Length; i++)
   {
    // Reads the companyName field directly, the same value the CompanyName property returns. A
    // user whose company name was never set sorts with a null key.
    userList.Add(new UserClassWithCompanyName(users[i], users[i].companyName));
   }

   // List.Sort is not stable, so users with the same company and username may come out in any
   // order.
   userList.Sort();
   UserClassWithCompanyName[] retUserWCompanyName = userList.ToArray();
   for (int i = 0; i<retUserWCompanyName.Length; i++)
   {
    users[i] = retUserWCompanyName[i].userClass;
   }
   return users;
  }

  /// <summary>
  /// Depends only on CompanyID; UserType and access rights play no part.
  /// </summary>
  public bool IsAdministrator()
  {
   if (this.CompanyID == 2) //ZalriVia company is always id == 2. Other companies are from 3 up.
    return true;

   return false;
  }

  /// <summary>
  /// Pairs a user with a company name so List.Sort can order users through IComparable.
  /// </summary>
  private class UserClassWithCompanyName : IComparable
  {
   public UserClass userClass;
   public string companyName;
   public UserClassWithCompanyName(UserClass userClass, string companyName)
   {
    this.userClass = userClass;
    this.companyName = companyName;
   }
   /// <summary>
   /// obj must be another UserClassWithCompanyName. Any other object makes objU null, and the first
   /// comparison then throws NullReferenceException.
   /// </summary>
   public int CompareTo(object obj)
   {
    //Compairs the company first, sorted by company name. 
    //If  there are multiple users in the same company. Secondly sort by the user name
    // and asign the same sorting order to the rest of the fields.
    UserClassWithCompanyName objU = obj as UserClassWithCompanyName;

    // String.Compare uses the current culture and puts null before any string, so users without a
    // company name come first.
    int v = String.Compare(companyName,objU.companyName);
    if (v != 0)
     return v;

    // Reached only for equal company names; the username breaks the tie.
    int n = String.Compare(userClass.Username, objU.userClass.Username);
    if (n!=0)
     return n;

    return 0;
   }
  }
 }
}
