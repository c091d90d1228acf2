/*
 * Records one uploaded error report: exception type, message and stack trace, the same three for
 * an inner exception, a version string, a coordinator serial and an upload time. All of these are
 * settable without checks.
 */
using System;

using RentaDex.TimeDP;
namespace ClassDefinitions
{
 public class ErrorLogClass
 {
  int coordinatorSerial;
  private string version;
  private string message;
  private string type;
  private string innerExceptionType;
  private string innerExceptionMessage;
  private string innerExceptionStackTrace;
  private string stackTrace;
  private DateTimeDP timeUpLoaded;

  /// <summary>
  /// Starts every text field as an empty string and the serial at 0, so a report with no inner
  /// exception still has non-null values. The upload time defaults to the local clock at
  /// construction, not UTC, until TimeUpLoaded is set.
  /// </summary>
  public ErrorLogClass()
  {
   coordinatorSerial = 0;
   innerExceptionMessage = "";
   innerExceptionStackTrace = "";
   innerExceptionType = "";
   message = "";
   stackTrace = "";
   timeUpLoaded = new DateTimeDP(DateTime.Now);
   type = "";
   version = "";
  }
  public int CoordinatorSerial
  {
   get { return this.coordinatorSerial; }
   set { this.coordinatorSerial = value; }
  }
  public string Version
  {
   get { return this.version; }
   set { this.version = value; }
  }
  public string InnerExceptionStackTrace
  {
   get { return this.innerExceptionStackTrace; }
   set { this.innerExceptionStackTrace = value; }
  }
  public string InnerExceptionMessage
  {
   get { return this.innerExceptionMessage; }
   set { this.innerExceptionMessage = value; }
  }
  public string InnerExceptionType
  {
   get { return this.innerExceptionType; }
   set { this.innerExceptionType = value; }
  }
  public string Type
  {
   get { return this.type; }
   set { this.type = value; }
  }
  public string Message
  {
   get { return this.message; }
   set { this.message = value; }
  }
  public string StackTrace
  {
   get { return this.stackTrace; }
   set { this.stackTrace = value; }
  }
  public DateTimeDP TimeUpLoaded
  {
   get { return this.timeUpLoaded; }
   set { this.timeUpLoaded = value; }
  }
 }
}
