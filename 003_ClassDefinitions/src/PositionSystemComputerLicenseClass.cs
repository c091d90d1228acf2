/*
 * Tracks the license state of one positioning-system computer: hardware and owner data, its
 * current license level, and a list of payments made to dealers. Payments are only appended,
 * through AddPaymentHistory. The order they are added in matters, because HasPaidDealer decides
 * from the first payment that matches a dealer and year. GetPaymentHistoryForCompany reads the
 * same list to build a view for one company. It fills in level-0 placeholder entries where a
 * payment is missing, without storing them.
 */
using System;
using System.Collections.Generic;

using RentaDex.TimeDP;

namespace ClassDefinitions
{
 public class PositionSystemComputerLicenseClass
 {
  /// <summary>
  /// Values start at 1, so 0 is not a named level. LicenseLevelHigherOrEqual treats only Level1 and
  /// Level2 as paid levels.
  /// </summary>
  public enum LicenseTypes : byte { Level0 = 1, Level1 = 2, Level2 = 3, ShutDown = 4, Inventory = 5 };
  /// <summary>
  /// Why a device changed owner, stored as a short with the owner history.
  /// </summary>
  public enum OwnerChangeReason : short { LicenseChange = 1 };
  /// <summary>
  /// Shared by HasPaidDealer and GetPaymentHistoryForCompany. Entries are structs, so each Add
  /// stores a copy that the caller can no longer change.
  /// </summary>
  private List<PaymentHistory> paymentHistory = new List<PaymentHistory>();

  private long lastCoordinator;
  private bool rentalKit;
  private long hardwareID;
  /// <summary>
  /// A new object starts at Level0 rather than at the enum's default of 0.
  /// </summary>
  private LicenseTypes currentLicense = LicenseTypes.Level0;
  private string uniqueidentifier = string.Empty;
  private bool freeTrialAvailable;

  private List<LicenseApprovedByDealer> licenseHistory = new List<LicenseApprovedByDealer>();
  private long companyOwner;
  private string companyDealer;
  private long companyRenter;
  private string companyOwnerName;

  private struct LicenseApprovedByDealer
  {
   long companyIDDealer;
   long userIDApproved;
   bool approved;
   LicenseTypes licenseType;
  }

  public struct PaymentHistory
  {
   LicenseTypes levelPaidFor;
   DateTimeDP timeChanged;
   long companyPaidToId; // ID of the dealer company.
   int year;
   long changedByUserID; //The ID of the person within the dealer company that accepted the new level.
   string companyNamePaidTo;
   string userNameChanged;

   public LicenseTypes LevelPaidFor
   {
    get { return levelPaidFor; }
    set { levelPaidFor = value; }
   }

   public DateTimeDP TimeChanged
   {
    get { return timeChanged; }
    set { timeChanged = value; }
   }

   public long CompanyPaidToId
   {
    get { return companyPaidToId; }
    set { companyPaidToId = value; }
   }

   public int Year
   {
    get { return year; }
    set { year = value; }
   }

   public long ChangedByUserID
   {
    get { return changedByUserID; }
    set { changedByUserID = value; }
   }

   public string CompanyNamePaidTo
   {
    get { return companyNamePaidTo; }
    set { companyNamePaidTo = value; }
   }

   public string UserNameChanged
   {
    get { return userNameChanged; }
    set { userNameChanged = value; }
   }
  }

  public void AddPaymentHistory(PaymentHistory paymentHistory)
  {
   this.paymentHistory.Add(paymentHistory);
  }

  public bool RentalKit
  {
   get { return this.rentalKit; }
   set { this.rentalKit = value; }
  }

  public long LastCoordinator
  {
   get { return this.lastCoordinator; }
   set { this.lastCoordinator = value; }
  }

  public LicenseTypes CurrentLicense
  {
   get { return this.currentLicense; }
   set { this.currentLicense = value; }
  }

  public long HardwareID
  {
   get { return this.hardwareID; }
   set { this.hardwareID = value; }
  }

  public string Uniqueidentifier
  {
   get { return this.uniqueidentifier; }
   set { this.uniqueidentifier = value; }
  }

  public bool FreeTrialAvailable
  {
   get { return this.freeTrialAvailable; }
   set { this.freeTrialAvailable = value; }
  }

  public string DealerCompany
  {
   get { return this.companyDealer; }
   set { this.companyDealer = value; }
  }
  public long CompanyRenter
  {
   get { return this.companyRenter; }
   set { this.companyRenter = value; }
  }
  public long CompanyOwner
  {
   get { return this.companyOwner; }
   set { this.companyOwner = value; }
  }

  public string CompanyOwnerName
  {
   get { return this.companyOwnerName; }
   set { this.companyOwnerName = value; }
  }
  private List<LicenseApprovedByDealer> LicenseHistory
  {
   get { return this.licenseHistory; }
   set { this.licenseHistory = value; }
  }

  /// <summary>
  /// Checks payments made to company ID 2, the company UserClass.IsAdministrator treats as
  /// ZalriVia.
  /// </summary>
  public bool HasPaidZalriVia(int year)
  {
   return this.HasPaidDealer(year, 2);
  }

  /// <summary></summary>
  /// <returns>True if the first payment to the dealer for the given year is for level 1 or
  /// higher and covers the current license. Returns false otherwise.
  /// </returns>
  public bool HasPaidDealer(int year, long dealerCompanyID)
  {
   // Only the first entry whose dealer and year both match is checked, and later entries for the
   // same pair never change the result. Example: entries (dealer 5, year Y, Level0) then (dealer
   // 5, year Y, Level2) give false.
   foreach (PaymentHistory ph in paymentHistory)
   {
    if (ph.CompanyPaidToId == dealerCompanyID && ph.Year == year)
     return LicenseLevelHigherOrEqual(currentLicense, ph.LevelPaidFor);
   }
   return false;
  }

  /// <summary>
  /// The result depends on the level paid for. Level2 is always enough, and Level1 is enough unless
  /// the current license is Level2. Level0, ShutDown and Inventory never are. Example: current
  /// Level1 with Level1 paid gives true, while current Level2 with Level1 paid gives false.
  /// </summary>
  private bool LicenseLevelHigherOrEqual(LicenseTypes currentLicense, LicenseTypes levelPaidFor)
  {
   if (levelPaidFor == LicenseTypes.Level2) return true;
   if (levelPaidFor == LicenseTypes.Level1
    && currentLicense != LicenseTypes.Level2)
    return true;

   return false;
  }

  /// <summary>
  /// Collects, in stored order, every payment to company 2 and every payment to companyID;
  /// companyName is used only to label a placeholder. The result is a new array, and paymentHistory
  /// is not changed.
  /// </summary>
  public PaymentHistory[] GetPaymentHistoryForCompany(long companyID, string companyName)
  {
   List<PaymentHistory> pList = new List<PaymentHistory>();
   bool isZalriVia = false;
   bool isDealer = false;

   for (int i = 0; i<paymentHistory.Count; i++)
   {
    PaymentHistory ph = paymentHistory[i];

    // Checked first, so when companyID is 2 its payments land here and isDealer stays false.
    if (ph.CompanyPaidToId == 2)
    {
     pList.Add(paymentHistory[i]);
     isZalriVia = true;
    }
    else if (paymentHistory[i].CompanyPaidToId == companyID)
    {
     pList.Add(paymentHistory[i]);
     isDealer = true;
    }
   }

   if (!isZalriVia)
   { //If default payment for zalrivia was not found. Default to level 0
    PaymentHistory onTheFlyPayment = new PaymentHistory();
    onTheFlyPayment.CompanyPaidToId = 2;
    onTheFlyPayment.CompanyNamePaidTo = "ZalriVia";
    onTheFlyPayment.LevelPaidFor = LicenseTypes.Level0;
    onTheFlyPayment.TimeChanged = new DateTimeDP(DateTime.Now.ToUniversalTime());
    // Year comes from the UTC time, so around the turn of the year it can differ from the local
    // year.
    onTheFlyPayment.Year = onTheFlyPayment.TimeChanged.UtcDateTime.Year;
    pList.Add(onTheFlyPayment);
   }
   // The companyID != 2 test stops a second company-2 placeholder. Example: an empty history with
   // companyID 5 yields two Level0 entries, company 2 first and then company 5, while companyID 2
   // yields just one.
   if (!isDealer && companyID!=2)
   { //If default payment for dealer was not found. Default to level 0
    PaymentHistory onTheFlyPayment = new PaymentHistory();
    onTheFlyPayment.CompanyPaidToId = companyID;
    onTheFlyPayment.CompanyNamePaidTo = companyName;
    onTheFlyPayment.LevelPaidFor = LicenseTypes.Level0;
    onTheFlyPayment.TimeChanged = new DateTimeDP(DateTime.Now.ToUniversalTime());
    onTheFlyPayment.Year = onTheFlyPayment.TimeChanged.UtcDateTime.Year;
    pList.Add(onTheFlyPayment);
   }

   return pList.ToArray();
  }
 }
}
