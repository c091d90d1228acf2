/*
 * Holds one message: subject, body, read flag, message type, send time and who uploaded or sent
 * it. The ID can be given only through the constructor that takes it.
 */
using System;

using RentaDex.TimeDP;
namespace ClassDefinitions
{
 public class MessageClass
 {
  private string nameOfUploader;
  private long iD;
  private string subject;
  private DateTimeDP timeSent;
  private string body;
  private System.Boolean read;
  private long userIDUploader; //User performing the adding/importing
  private TypeOfMessage messageType;
  private string usernameOfUploader;
  private string userNameOfSender;

  public string NameOfUploader
  {
   get { return nameOfUploader; }
   set { nameOfUploader = value; }
  }
  public string Subject
  {
   get { return subject; }
   set { subject = value; }
  }
  public string Body
  {
   get { return body; }
   set { body = value; }
  }
  public bool Read
  {
   get { return read; }
   set { read = value; }
  }
  public TypeOfMessage MessageType
  {
   get { return this.messageType; }
   set { this.messageType = value; }
  }

  /// <summary>
  /// Sets the value that the read-only ID property returns.
  /// </summary>
  public MessageClass(long messageID)
  {

   this.iD = messageID;
  }
  /// <summary>
  /// Leaves the ID at 0 for good, since ID has no setter. Every other field stays at its default of
  /// null, 0 or false.
  /// </summary>
  public MessageClass()
  {
  }
  public long ID
  {
   get { return this.iD; }
  }
  public DateTimeDP TimeSent
  {
   get { return this.timeSent; }
   set { this.timeSent = value; }
  }
  /// <summary>
  /// Reads and writes userIDUploader, the uploader ID described on that field.
  /// </summary>
  public long UserIDUploadeder
  {
   get { return userIDUploader; }
   set { userIDUploader = value; }
  }

  public string UsernameOfUploader
  {
   get { return usernameOfUploader; }
   set { usernameOfUploader = value; }
  }

  public string UserNameOfSender
  {
   get { return this.userNameOfSender; }
   set { this.userNameOfSender = value; }
  }

 }
}
