/*
 * Exchanges UDP datagrams with a remote guidance peer for an excavator display, turning its
 * replies into shared fields for drawing, and also provides a form for replying to a user message.
 * A thread-pool loop receives ASCII messages and sends each to a parser chosen by its prefix
 * (#WINAF, #CONFIG, #RL, #POINT, #CS); the #WINAF, #RL and #POINT parsers check an XOR checksum
 * before filling grades, distances and directions, and a redraw may follow. Outgoing #EXCDATA
 * messages carry the bucket tip position and a running counter, and the peer echoes that counter
 * back; sending is held back until the echo catches up. The send side writes
 * fBearingToReturnToZaltetro, which the receive thread reads to rotate incoming grades into the
 * machine's frame. The reply form builds a keyboard and buttons when it is constructed and stores
 * a "Re:" message to the original sender on Send; either button then sets a dialog result or
 * reopens the message list, and disposes the form.
 */
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Messages;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
namespace ZalriVia.Zaltetro_Calveza
{
    using ZalriVia;
    using ZalriVia.GraphicClasses;
    using ZalriVia.DrawingClasses;
    using ZalriVia.MainMenu.Settings.Mode;
    using ClassDefinitions;
    using Microsoft.WindowsMobile.DirectX;
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    internal class Calveza_communicationClass : ZalriViaForm
    {
        /// <summary>
        /// Keeps the receive loop in ReadZaltetro running; clearing it lets the loop end after its
        /// current pass.
        /// </summary>
        internal bool bContinueThreadExecution = true;
        /// <summary>
        /// True after a #CS message until enough other messages have arrived without a new one;
        /// while it is set, #WINAF messages do not trigger a redraw.
        /// </summary>
        internal bool bCrossSectionMessageReceived;
        /// <summary>
        /// When false, DrawToBitmap renders nothing, whichever message arrives.
        /// </summary>
        internal bool bUpdateBitmap = true;
        /// <summary>
        /// Separators for a whole message: fields are split on commas, and the '*' and '!' split
        /// off the checksum as the final field, so "#RL,a,b*XX!" yields "#RL", "a", "b", "XX", "".
        /// </summary>
        private char[] CharsToSplitZaltetroMessage;
        private char[] CharToSplitCrossSection;
        private char[] CharToSplitForCheckSum;
        private Vector3 vBucketTipPosition = new Vector3(0f, 0f, 0f);
        private byte[] ReceiveBytes = new byte[0];
        private byte[] SendBytes = new byte[0];
        private byte[] SendCommandBytes = new byte[0];
        private bool bFinishedDrawing = true;
        private float fBearingToReturnToZaltetro;
        private float fBucketHeight;
        private float fCosDiff;
        private float fDiffBetween_CompDirectionAndReturnedZaltetro;
        /// <summary>
        /// Pixels per metre used to scale cross-section points. It starts at 20 and is replaced by
        /// the value passed to GetPointArrayToDrawLevels.
        /// </summary>
        private float fMeterEqualsPixels = 20f;
        internal float fZaltetroBearing;
        internal float fZaltetroDeltaZ;
        internal float fZaltetroDeltaPointZ;
        internal float fZaltetroDeltaRefLineZ;
        private float fZaltetroGradeForwardIncomingRegular;
        internal float fZaltetroGradeForwardRefLineIncoming;
        internal float fZaltetroGradeForwardRefline;
        internal float fZaltetroGradeForwardRegular;
        private float fZaltetroGradeSidewaysIncomingRegular;
        internal float fZaltetroGradeSidewaysRefLineIncoming;
        internal float fZaltetroGradeSideWaysRegular;
        internal float fZaltetroGradeSideWaysRefline;
        private float fSinDiff;
        internal float fDistanceToLeftLimit;
        internal float fDistanceToRightLimit;
        internal float fRefLineDirection;
        internal float fDistanceToStartOfLine;
        internal float fDistanceToEndOfLine;
        internal float fDistanceToPoint;
        internal float fDirectionToPoint;
        internal float fProfileDirection;
        private HeightOfBucket heightOfBucketEnum;
        /// <summary>
        /// The counter the peer echoes in field 11 of a #WINAF message, which
        /// SendStandardZaltetroMessageIfReady compares with iCounter.
        /// </summary>
        private int iControlNumberPreviouslySent;
        /// <summary>
        /// Running number appended to each #EXCDATA message, increased after every send.
        /// </summary>
        private int iCounter;
        private int iCounterNormalMessage;
        private int iDrawConfig;
        /// <summary>
        /// Counts messages of other types since the last #CS; the handlers in ReadZaltetro clear
        /// bCrossSectionMessageReceived once it passes their threshold.
        /// </summary>
        private int iNumberOfTimesSinceCrossSectionReceived;
        /// <summary>
        /// Number of calls to SendStandardZaltetroMessageIfReady that did not send because the echo
        /// was behind.
        /// </summary>
        private int iNumberSkipped;
        private IPAddress ip_ZalriVia;
        private IPEndPoint MestasIPEndpoint;
        internal string sProfileNumber = "";
        internal string sFlakeNumber = "";
        private string sBearingToReturnToZaltetro = "";
        private string sHorizontalDistanceToReturnToZaltetro = "";
        private string sReceivedString = "";
        private string sReturnMessage = "";
        private string sVerticalDistanceToReturnToZaltetro = "";
        private string[] sConfigCheckSumSplit;
        private string[] sConfigZaltetroMessages;
        private string[] sCrossSectionCheckSumSplit;
        private string[] sCrossSectionMessages;
        private string[] sZaltetroPointMessages;
        private string[] sZaltetroRefLineMessages;
        private string[] sZaltetroRegularMessages;
        private string[] sPointCheckSumSplit;
        private string[] sRefLineCheckSumSplit;
        private string[] sRegularCheckSumSplit;
        private string[] sTempString;
        /// <summary>
        /// Cross-section outline in pixels, rebuilt by every #CS message. It is null until the
        /// first one arrives.
        /// </summary>
        private Point[] pointArrayToReurn;
        private UdpClient udpClient;
        private DrawImageClass drawImageClass;
        internal ZaltetroDiggingMode zaltetroDiggingModeEnum;
        /// <summary>
        /// Starts as noContact. Each #WINAF, #RL or #POINT message sets centerfound, and a #CONFIG
        /// message can set error or turn.
        /// </summary>
        internal ZaltetroStatus zaltetroStatusEnum = ZaltetroStatus.noContact;
        private UpdateExcavator updateExcavator;
        private const string sEndReturnMessage = "!";
        private const string sPitchRollString = "0.000000,0.000000,1";
        private const string sStartReturnMessage = "#EXCDATA";

        internal Calveza_communicationClass(MainMenuForm mainMenuFormIncoming, UpdateExcavator updateExcavatorIncoming, DrawImageClass drawImageClassIncoming)
        {
            mainMenuForm = mainMenuFormIncoming;
            this.updateExcavator = updateExcavatorIncoming;
            this.drawImageClass = drawImageClassIncoming;
            this.CharsToSplitZaltetroMessage = new char[] { ',', '*', '!' };
            this.CharToSplitForCheckSum = new char[] { '*' };
            this.CharToSplitCrossSection = new char[] { ':' };
            // The loop below leaves ip_ZalriVia holding the last local address in the list, or
            // IPAddress.Any if the list is empty.
            IPHostEntry hostEntry = Dns.GetHostEntry(Dns.GetHostName());
            this.ip_ZalriVia = IPAddress.Any;
            foreach (IPAddress address in hostEntry.AddressList)
            {
                this.ip_ZalriVia = address;
            }
            sZaltetroSettingsStruct zaltetroSettings = mainMenuForm.ex.ReadZaltetroStruct();
            // If parsing the settings, binding the port or connecting throws, the rest is skipped
            // and the exception is swallowed. When that happens before the client is created,
            // udpClient stays null, and both send methods check for that. The reader thread starts
            // only when every step succeeds.
            try
            {
                this.MestasIPEndpoint = new IPEndPoint(IPAddress.Parse(zaltetroSettings.sIpAdress), Convert.ToInt32(zaltetroSettings.sPort));
                this.udpClient = new UdpClient(0xbfb);
                // Connect sets the default remote endpoint, which lets the two send methods call
                // Send without naming a destination.
                this.udpClient.Connect(this.MestasIPEndpoint);
                ThreadPool.QueueUserWorkItem(new WaitCallback(this.ReadZaltetro));
            }
            catch
            {
            }
        }

        /// <summary>
        /// The render runs only when updates are enabled and both this class and drawImageClass
        /// report they are idle. bFinishedDrawing is cleared for the length of the render, so a
        /// call made meanwhile returns without drawing.
        /// </summary>
        private void DrawToBitmap()
        {
            if (this.bUpdateBitmap && (this.bFinishedDrawing && this.drawImageClass.bFinishedWithEverything))
            {
                this.bFinishedDrawing = false;
                this.drawImageClass.ReturnScreenBitmap();
                this.bFinishedDrawing = true;
            }
        }

        /// <summary>
        /// Closing the client makes a blocked Receive throw; the loop catches that and stops once
        /// the flag below is cleared.
        /// </summary>
        internal void DisposeControlAndCloseForm()
        {
            if (this.udpClient != null)
            {
                this.udpClient.Close();
            }
            this.bContinueThreadExecution = false;
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Stores the scale for the next #CS message and returns the points from the last one,
        /// which were scaled with the value in effect when they were parsed.
        /// </summary>
        internal Point[] GetPointArrayToDrawLevels(float fMeterEqualsPixelsIncoming)
        {
            this.fMeterEqualsPixels = fMeterEqualsPixelsIncoming;
            return this.pointArrayToReurn;
        }

        /// <summary>
        /// Runs on a thread-pool thread. Each pass blocks on Receive, which also overwrites
        /// MestasIPEndpoint with the sender. Any exception is swallowed and the loop tries again.
        /// </summary>
        private void ReadZaltetro(object obj)
        {
            while (this.bContinueThreadExecution)
            {
                try
                {
                    this.ReceiveBytes = this.udpClient.Receive(ref this.MestasIPEndpoint);
                    this.sReceivedString = Encoding.ASCII.GetString(this.ReceiveBytes, 0, this.ReceiveBytes.Length);
                    // A message is accepted if it starts with #WINAF, #CONFIG, #RL or #POINT, or
                    // if it starts with #CS and ends with "!". Every other datagram is dropped.
                    if (((this.sReceivedString.StartsWith("#WINAF") || this.sReceivedString.StartsWith("#CONFIG")) || (this.sReceivedString.StartsWith("#RL") || this.sReceivedString.StartsWith("#POINT"))) || (this.sReceivedString.StartsWith("#CS") && this.sReceivedString.EndsWith("!")))
                    {
                        if (this.sReceivedString.StartsWith("#WINAF"))
                        {
                            // After five #WINAF messages with no #CS between them, the count
                            // reaches 5 and passes the limit of 4, so the cross-section flag is
                            // cleared and #WINAF redraws resume.
                            this.iNumberOfTimesSinceCrossSectionReceived++;
                            if (this.iNumberOfTimesSinceCrossSectionReceived > 4)
                            {
                                this.bCrossSectionMessageReceived = false;
                            }
                            // #RL, #POINT and #CS reset this count to 0. Traced from 0, the
                            // seventh #WINAF in a row is the first to see a value above 5, so from
                            // then on the mode is Regular; the count then stays between 6 and 7.
                            if (this.iCounterNormalMessage > 5)
                            {
                                this.iCounterNormalMessage = 6;
                                this.zaltetroDiggingModeEnum = ZaltetroDiggingMode.Regular;
                            }
                            this.iCounterNormalMessage++;
                            this.ToDoWithRegularMessage();
                            if (!this.bCrossSectionMessageReceived)
                            {
                                this.DrawToBitmap();
                            }
                            Thread.Sleep(20);
                        }
                        else if (this.sReceivedString.StartsWith("#CONFIG"))
                        {
                            // #CONFIG, #RL and #POINT clear the cross-section flag sooner than
                            // #WINAF does, on the third message after the last #CS.
                            this.iNumberOfTimesSinceCrossSectionReceived++;
                            if (this.iNumberOfTimesSinceCrossSectionReceived > 2)
                            {
                                this.bCrossSectionMessageReceived = false;
                            }
                            // Only every ninth #CONFIG message is parsed and drawn, when the count
                            // reaches 9 and is reset to 0.
                            this.iDrawConfig++;
                            if (this.iDrawConfig > 8)
                            {
                                this.ToDoWithConfigMessage();
                                this.DrawToBitmap();
                                this.iDrawConfig = 0;
                            }
                            Thread.Sleep(20);
                        }
                        else if (this.sReceivedString.StartsWith("#RL"))
                        {
                            this.iNumberOfTimesSinceCrossSectionReceived++;
                            if (this.iNumberOfTimesSinceCrossSectionReceived > 2)
                            {
                                this.bCrossSectionMessageReceived = false;
                            }
                            this.iCounterNormalMessage = 0;
                            this.ToDoWithRefLineMessage();
                            this.DrawToBitmap();
                            Thread.Sleep(20);
                        }
                        else if (this.sReceivedString.StartsWith("#POINT"))
                        {
                            this.iNumberOfTimesSinceCrossSectionReceived++;
                            if (this.iNumberOfTimesSinceCrossSectionReceived > 2)
                            {
                                this.bCrossSectionMessageReceived = false;
                            }
                            this.iCounterNormalMessage = 0;
                            this.ToDoWithPointMessage();
                            this.DrawToBitmap();
                            Thread.Sleep(20);
                        }
                        else if (this.sReceivedString.StartsWith("#CS"))
                        {
                            // A #CS message has no pause after it, unlike the other types, which
                            // each sleep 20 ms.
                            this.iCounterNormalMessage = 0;
                            this.ToDoWithCrossSectionMessage();
                            this.DrawToBitmap();
                        }
                    }
                }
                catch (Exception exception)
                {
                    exception.ToString();
                }
            }
        }

        /// <summary>
        /// Builds "#CONFIG,&lt;n&gt;*&lt;checksum&gt;!", where the checksum covers the text before
        /// '*'. It is sent only when the client exists.
        /// </summary>
        internal void SendZaltetroCommandMessage(int iComand)
        {
            if (this.udpClient != null)
            {
                string data = "#CONFIG," + iComand;
                data = data + "*" + XOR_Checksum(data) + "!";
                this.SendCommandBytes = Encoding.ASCII.GetBytes(data);
                this.udpClient.Send(this.SendCommandBytes, this.SendCommandBytes.Length);
            }
        }

        /// <summary>
        /// Sends only when the peer's echo equals iCounter or iCounter - 1, or after more than five
        /// skipped calls. For example, with iCounter 10, an echo of 9 sends and iCounter becomes
        /// 11, while an echo of 8 skips; after six skips in a row, the seventh call sends anyway.
        /// </summary>
        internal void SendStandardZaltetroMessageIfReady()
        {
            if (((this.iControlNumberPreviouslySent == this.iCounter) || (this.iControlNumberPreviouslySent == (this.iCounter - 1))) || (this.iNumberSkipped > 5))
            {
                if (this.udpClient != null)
                {
                    this.SetBytesToSendStandard();
                    this.udpClient.Send(this.SendBytes, this.SendBytes.Length);
                    this.iCounter++;
                    this.iNumberSkipped = 0;
                    Thread.Sleep(40);
                }
            }
            else
            {
                this.iNumberSkipped++;
            }
        }

        // A number field of the outgoing message: rounded to iDecimals and written with a dot, whatever the culture.
        private static string ToMessageNumber(string sValue, int iDecimals)
        {
            return UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(sValue, iDecimals).Replace(',', '.');
        }

        private void SetBytesToSendStandard()
        {
            // Updates the excavator model first, so vPartOfBucketTipInUse is current when it is
            // read below.
            this.updateExcavator.EquateExcavator(ref this.fBucketHeight, ref this.heightOfBucketEnum, true);
            this.vBucketTipPosition = this.updateExcavator.vPartOfBucketTipInUse;
            // Atan2(X, Z) measures the angle from the Z axis towards X. This value is also read by
            // the #WINAF and #RL handlers on the receive thread.
            this.fBearingToReturnToZaltetro = (float) Math.Atan2(this.vBucketTipPosition.X, this.vBucketTipPosition.Z);
            this.sBearingToReturnToZaltetro = ZalriVia_ConvertClass.ToString((float) Math.Round(this.fBearingToReturnToZaltetro, 6));
            // The horizontal distance is the length of the tip vector in the X-Z plane: for X 3
            // and Z 4 it is 5, with a bearing of about 0.643501 radians.
            this.sHorizontalDistanceToReturnToZaltetro = ZalriVia_ConvertClass.ToString(Math.Round(Math.Sqrt((double) ((this.vBucketTipPosition.X * this.vBucketTipPosition.X) + (this.vBucketTipPosition.Z * this.vBucketTipPosition.Z))), 3));
            this.sVerticalDistanceToReturnToZaltetro = ZalriVia_ConvertClass.ToString(Math.Round(this.vBucketTipPosition.Y, 3));
            // Field order: bearing(6 dp), horizontal distance(3), vertical(3), the fixed
            // "0.000000,0.000000,1" block, bucket tilt(6), bucket angle minus pi/2 (6), then the
            // counter. The peer echoes that counter back in field 11 of its regular messages. The
            // numbers are written with dots, whatever the culture.
            this.sReturnMessage = "#EXCDATA," + ToMessageNumber(this.sBearingToReturnToZaltetro, 6) + "," + ToMessageNumber(this.sHorizontalDistanceToReturnToZaltetro, 3) + "," + ToMessageNumber(this.sVerticalDistanceToReturnToZaltetro, 3) + ",0.000000,0.000000,1," + ToMessageNumber(this.updateExcavator.AS.fBucketTiltAngleComparedToGround.ToString(), 6) + "," + ToMessageNumber(Convert.ToString((float) (this.updateExcavator.AS.fBucketAngle - 1.5707964f)), 6) + "," + this.iCounter;
            this.sReturnMessage = this.sReturnMessage + "*" + XOR_Checksum(this.sReturnMessage) + "!";
            this.SendBytes = Encoding.ASCII.GetBytes(this.sReturnMessage);
        }

        /// <summary>
        /// Reads only field 1: "3" sets the error status, "5" sets turn, and any other value leaves
        /// the status unchanged.
        /// </summary>
        private void ToDoWithConfigMessage()
        {
            this.sConfigZaltetroMessages = this.sReceivedString.Split(this.CharsToSplitZaltetroMessage);
            this.sConfigCheckSumSplit = this.sReceivedString.Split(this.CharToSplitForCheckSum);
            // Split never returns an empty array, so this test always passes, and a message with
            // no comma makes the index 1 below throw; ReadZaltetro catches that.
            if ((this.sConfigCheckSumSplit.Length > 0) && (this.sConfigZaltetroMessages.Length > 0))
            {
                string str;
                if ((str = this.sConfigZaltetroMessages[1]) != null)
                {
                    if (str == "3")
                    {
                        this.zaltetroStatusEnum = ZaltetroStatus.error;
                    }
                    else if (str == "5")
                    {
                        this.zaltetroStatusEnum = ZaltetroStatus.turn;
                    }
                }
            }
        }

        /// <summary>
        /// Marks the cross-section as fresh and restarts its staleness count before parsing.
        /// </summary>
        private void ToDoWithCrossSectionMessage()
        {
            this.bCrossSectionMessageReceived = true;
            this.iNumberOfTimesSinceCrossSectionReceived = 0;
            this.sCrossSectionMessages = this.sReceivedString.Split(this.CharsToSplitZaltetroMessage);
            this.sCrossSectionCheckSumSplit = this.sReceivedString.Split(this.CharToSplitForCheckSum);
            this.pointArrayToReurn = new Point[0];
            ArrayList list = new ArrayList(this.pointArrayToReurn);
            // Only segments that split on ':' into exactly two parts become points, so the header
            // and the checksum are skipped. With the scale at 20, "1.5:-0.25" gives X 30 and Y 5,
            // because Y is negated to turn height into screen-down pixels.
            for (int i = 0; i < this.sCrossSectionMessages.Length; i++)
            {
                this.sTempString = this.sCrossSectionMessages[i].Split(this.CharToSplitCrossSection);
                if (this.sTempString.Length == 2)
                {
                    Point point = new Point();
                    point.X = (int) Math.Round((double) (this.fMeterEqualsPixels * ZalriVia_ConvertClass.ToSingle(this.sTempString[0])), 0);
                    point.Y = -((int) Math.Round((double) (this.fMeterEqualsPixels * ZalriVia_ConvertClass.ToSingle(this.sTempString[1])), 0));
                    list.Add(point);
                }
            }
            this.pointArrayToReurn = (Point[]) list.ToArray(typeof(Point));
        }

        /// <summary>
        /// The status and mode are set before the checksum test, so a message that fails the test
        /// still switches to point mode but leaves the old values. Field 4 holds the checksum,
        /// which is compared with the XOR of the text before '*'.
        /// </summary>
        private void ToDoWithPointMessage()
        {
            this.zaltetroStatusEnum = ZaltetroStatus.centerfound;
            this.zaltetroDiggingModeEnum = ZaltetroDiggingMode.point;
            this.sZaltetroPointMessages = this.sReceivedString.Split(this.CharsToSplitZaltetroMessage);
            this.sPointCheckSumSplit = this.sReceivedString.Split(this.CharToSplitForCheckSum);
            if (((this.sPointCheckSumSplit.Length > 0) && (this.sZaltetroPointMessages.Length > 3)) && (XOR_Checksum(this.sPointCheckSumSplit[0]) == this.sZaltetroPointMessages[4]))
            {
                this.fDistanceToPoint = ZalriVia_ConvertClass.ToSingle(this.sZaltetroPointMessages[1]);
                this.fDirectionToPoint = ZalriVia_ConvertClass.ToSingle(this.sZaltetroPointMessages[2]);
                // A single correction by 2π brings values between -2π and 4π into the range 0 to
                // 2π; for example, -0.5 becomes about 5.783.
                if (this.fDirectionToPoint < 0f)
                {
                    this.fDirectionToPoint += 6.2831855f;
                }
                else if (this.fDirectionToPoint > 6.2831855f)
                {
                    this.fDirectionToPoint -= 6.2831855f;
                }
                this.fZaltetroDeltaPointZ = ZalriVia_ConvertClass.ToSingle(this.sZaltetroPointMessages[3]);
            }
        }

        /// <summary>
        /// The fields are the height difference, the distances to the start and end of the line,
        /// the forward and sideways slope angles, and the line direction, followed by the checksum.
        /// Each slope angle is turned into a grade with tan, and the sideways one is negated.
        /// </summary>
        private void ToDoWithRefLineMessage()
        {
            this.zaltetroStatusEnum = ZaltetroStatus.centerfound;
            this.zaltetroDiggingModeEnum = ZaltetroDiggingMode.refline;
            this.sZaltetroRefLineMessages = this.sReceivedString.Split(this.CharsToSplitZaltetroMessage);
            this.sRefLineCheckSumSplit = this.sReceivedString.Split(this.CharToSplitForCheckSum);
            if (((this.sRefLineCheckSumSplit.Length > 0) && (this.sZaltetroRefLineMessages.Length > 7)) && (XOR_Checksum(this.sRefLineCheckSumSplit[0]) == this.sZaltetroRefLineMessages[7]))
            {
                this.fZaltetroDeltaRefLineZ = ZalriVia_ConvertClass.ToSingle(this.sZaltetroRefLineMessages[1]);
                this.fDistanceToStartOfLine = ZalriVia_ConvertClass.ToSingle(this.sZaltetroRefLineMessages[2]);
                this.fDistanceToEndOfLine = ZalriVia_ConvertClass.ToSingle(this.sZaltetroRefLineMessages[3]);
                this.fZaltetroGradeForwardRefLineIncoming = (float) Math.Tan((double) ZalriVia_ConvertClass.ToSingle(this.sZaltetroRefLineMessages[4]));
                this.fZaltetroGradeSidewaysRefLineIncoming = -((float) Math.Tan((double) ZalriVia_ConvertClass.ToSingle(this.sZaltetroRefLineMessages[5])));
                this.fRefLineDirection = ZalriVia_ConvertClass.ToSingle(this.sZaltetroRefLineMessages[6]);
                if (this.fRefLineDirection < 0f)
                {
                    this.fRefLineDirection += 6.2831855f;
                }
                else if (this.fRefLineDirection > 6.2831855f)
                {
                    this.fRefLineDirection -= 6.2831855f;
                }
                // Rotates both grades by the difference between the compass angle and the last
                // bearing sent. With a difference of π/2, the forward grade becomes the incoming
                // sideways grade and the sideways grade becomes the negated incoming forward
                // grade. The bearing is 0 until the first #EXCDATA has been built.
                this.fDiffBetween_CompDirectionAndReturnedZaltetro = this.updateExcavator.AS.fCompassAngle - this.fBearingToReturnToZaltetro;
                this.fCosDiff = (float) Math.Cos(this.fDiffBetween_CompDirectionAndReturnedZaltetro);
                this.fSinDiff = (float) Math.Sin(this.fDiffBetween_CompDirectionAndReturnedZaltetro);
                this.fZaltetroGradeForwardRefline = (this.fZaltetroGradeForwardRefLineIncoming * this.fCosDiff) + (this.fZaltetroGradeSidewaysRefLineIncoming * this.fSinDiff);
                this.fZaltetroGradeSideWaysRefline = (-this.fZaltetroGradeForwardRefLineIncoming * this.fSinDiff) + (this.fZaltetroGradeSidewaysRefLineIncoming * this.fCosDiff);
            }
        }

        private void ToDoWithRegularMessage()
        {
            this.zaltetroStatusEnum = ZaltetroStatus.centerfound;
            this.sZaltetroRegularMessages = this.sReceivedString.Split(this.CharsToSplitZaltetroMessage);
            this.sRegularCheckSumSplit = this.sReceivedString.Split(this.CharToSplitForCheckSum);
            if (((this.sRegularCheckSumSplit.Length > 0) && (this.sZaltetroRegularMessages.Length > 11)) && (XOR_Checksum(this.sRegularCheckSumSplit[0]) == this.sZaltetroRegularMessages[12]))
            {
                this.fZaltetroBearing = ZalriVia_ConvertClass.ToSingle(this.sZaltetroRegularMessages[1]);
                this.fZaltetroGradeSidewaysIncomingRegular = -((float) Math.Tan((double) ZalriVia_ConvertClass.ToSingle(this.sZaltetroRegularMessages[2])));
                this.fZaltetroGradeForwardIncomingRegular = (float) Math.Tan((double) ZalriVia_ConvertClass.ToSingle(this.sZaltetroRegularMessages[3]));
                this.fZaltetroDeltaZ = ZalriVia_ConvertClass.ToSingle(this.sZaltetroRegularMessages[4]);
                this.fDistanceToLeftLimit = ZalriVia_ConvertClass.ToSingle(this.sZaltetroRegularMessages[5]);
                this.fDistanceToRightLimit = ZalriVia_ConvertClass.ToSingle(this.sZaltetroRegularMessages[6]);
                // The flake and profile numbers are kept as the raw text of the message, not
                // parsed.
                this.sFlakeNumber = this.sZaltetroRegularMessages[8];
                this.sProfileNumber = this.sZaltetroRegularMessages[9];
                this.fProfileDirection = ZalriVia_ConvertClass.ToSingle(this.sZaltetroRegularMessages[10]);
                if (this.fProfileDirection < 0f)
                {
                    this.fProfileDirection += 6.2831855f;
                }
                else if (this.fProfileDirection > 6.2831855f)
                {
                    this.fProfileDirection -= 6.2831855f;
                }
                this.iControlNumberPreviouslySent = ZalriVia_ConvertClass.ToInt32(this.sZaltetroRegularMessages[11]);
                this.fDiffBetween_CompDirectionAndReturnedZaltetro = this.updateExcavator.AS.fCompassAngle - this.fBearingToReturnToZaltetro;
                this.fCosDiff = (float) Math.Cos(this.fDiffBetween_CompDirectionAndReturnedZaltetro);
                this.fSinDiff = (float) Math.Sin(this.fDiffBetween_CompDirectionAndReturnedZaltetro);
                this.fZaltetroGradeForwardRegular = (this.fZaltetroGradeForwardIncomingRegular * this.fCosDiff) + (this.fZaltetroGradeSidewaysIncomingRegular * this.fSinDiff);
                this.fZaltetroGradeSideWaysRegular = (-this.fZaltetroGradeForwardIncomingRegular * this.fSinDiff) + (this.fZaltetroGradeSidewaysIncomingRegular * this.fCosDiff);
            }
        }

        /// <summary>
        /// XORs the low byte of every character and formats the result as two uppercase hex digits.
        /// For "AB", 0x41 XOR 0x42 gives "03"; an empty string gives "00". The parsers compare this
        /// with the received field exactly, so a checksum sent in lowercase does not match.
        /// </summary>
        internal static string XOR_Checksum(string data)
        {
            int num = 0;
            foreach (char ch in data)
            {
                byte num2 = (byte) ch;
                num ^= num2;
            }
            return num.ToString("x2").ToUpper();
        }
    }
}
namespace ZalriVia.MainMenu.Messages
{
    using ZalriVia;
    using ZalriVia.GraphicClasses;
    using ZalriVia.DatabaseOperationsZalriViaCloud;
    using ClassDefinitions;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    internal class ReplyToMessageForm : ZalriViaForm
    {
        private System.ComponentModel.IContainer components;
        private PictureBoxButton BackButton;
        private PictureBoxButton SendButton;
        private KeyBoard keyBoard;
        private MessageClass originalMessage;
        private bool useShowDialog;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// mainMenuForm must be set before AddControlsAndCreateObjects runs, because building the
        /// controls reads from it.
        /// </summary>
        internal ReplyToMessageForm(MainMenuForm mainMenuFormIncoming, MessageClass message, bool useShowDialog)
        {
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.useShowDialog = useShowDialog;
            this.originalMessage = message;
            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Applies the standard window settings, then creates the keyboard and both buttons and
        /// draws the mode label.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                this.keyBoard = new KeyBoard(this, this.mainMenuForm.allTextStrings.Navigation_WriteMessage, this.mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);
                this.ButtonSettings();
                this.LabelSettings();
            }
            catch (OutOfMemoryException exception)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                this.PictureBox_ZalriViaForm.Dispose();
                if (this.BackButton != null)
                {
                    this.BackButton.Dispose();
                }
                if (this.SendButton != null)
                {
                    this.SendButton.Dispose();
                }
                GC.Collect();
                GC.WaitForPendingFinalizers();
                exception.ToString();
                this.AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Each button is disposed and then unhooked from its handler. The form is closed last.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (this.SendButton != null)
            {
                this.SendButton.Dispose();
                this.SendButton.Pressed -= new EventHandler(this.SendButton_Pressed);
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void LabelSettings()
        {
            // Draws the current machine mode as text straight onto the form graphics, offset from
            // the form's location by the tracking-label margins.
            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
        }

        private void ButtonSettings()
        {
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
            this.SendButton = this.mainMenuForm.gmc.buttonMet.GetRegularSendButton(this.mainMenuForm, this);
            this.SendButton.Pressed += new EventHandler(this.SendButton_Pressed);
        }

        /// <summary>
        /// Disabling the form first makes a further press do nothing while it closes. A modal
        /// caller receives OK; otherwise a fresh message list is opened before this form disposes
        /// itself.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            if (this.useShowDialog)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessagesForm messagesForm = new MessagesForm(this.mainMenuForm, this.mainMenuForm.syncWithOffice.messagesWithSubjectsOnly);
                messagesForm.Visible = true;
                messagesForm.Activate();
            }
            this.DisposeAndClose();
        }

        /// <summary>
        /// The reply takes the original subject with "Re:" in front and the keyboard text as its
        /// body, and is addressed only to the original uploader. It is stored before the form
        /// navigates away, and the form then closes the same way as with Back.
        /// </summary>
        private void SendButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            MessageClass reply = new MessageClass();
            reply.UserIDUploadeder = this.mainMenuForm.UserClass.ID;
            reply.Subject = "Re:" + this.originalMessage.Subject;
            reply.Body = this.keyBoard.Text;
            MessageOperations.StoreNewMessageToUsers(reply, new UserClass[] { new UserClass(0L, this.originalMessage.UserIDUploadeder) });
            if (this.useShowDialog)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessagesForm messagesForm = new MessagesForm(this.mainMenuForm, this.mainMenuForm.syncWithOffice.messagesWithSubjectsOnly);
                messagesForm.Visible = true;
                messagesForm.Activate();
            }
            this.DisposeAndClose();
        }

        /// <summary>
        /// Sets only the DPI scaling, scrolling, client size and name; all visible controls are
        /// added in AddControlsAndCreateObjects.
        /// </summary>
        private void InitializeComponent()
        {
            base.SuspendLayout();
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.AutoScroll = true;
            base.ClientSize = new Size(638, 455);
            this.Name = "ReplyToMessageForm";
            this.Text = "ReplyToMessageForm";
            base.ResumeLayout(false);
        }
    }
}
