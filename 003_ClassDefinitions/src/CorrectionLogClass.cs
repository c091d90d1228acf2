/*
 * Carries one correction log entry: when it was taken, the coordinator serial and company it
 * belongs to, the company name and the raw file bytes.
 */
using System;

using Microsoft.WindowsMobile.DirectX;
using Microsoft.WindowsMobile.DirectX.Direct3D;
using RentaDex.TimeDP;

namespace ClassDefinitions
{
 public class CorrectionLogClass
 {
  private DateTimeDP timeTaken;
  private System.Int64 coordinatorSerial;
  private System.Int64 companyID;
  private string companyName;
  private byte[] physicalFile;

  public DateTimeDP TimeTaken
  {
   get { return this.timeTaken; }
   set { this.timeTaken = value; }
  }
  public System.Int64 CoordinatorSerial
  {
   get { return this.coordinatorSerial; }
   set { this.coordinatorSerial = value; }
  }
  public System.Int64 CompanyID
  {
   get { return this.companyID; }
   set { this.companyID = value; }
  }

  /// <summary>
  /// Stores and returns the same array reference, so changes made to the bytes after setting show
  /// through this property.
  /// </summary>
  public byte[] PhysicalFile
  {
   get { return this.physicalFile; }
   set { this.physicalFile = value; }
  }

  public string CompanyName
  {
   get { return companyName; }
   set { companyName = value; }
  }
 }
}
