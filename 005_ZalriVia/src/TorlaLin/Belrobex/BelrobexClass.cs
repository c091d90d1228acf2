/*
 * Talks to an external unit over a serial port using checksummed text lines. SendBelrobexMessage
 * builds a "$DIG" line from the bucket tip position and writes it. Replies starting "$ANM" arrive
 * on the port's worker thread, are cut into lines and parsed into the public grade, limit, height
 * and bearing fields. HookOnToEvents must run after construction: it opens the port with the
 * settings read in the constructor and subscribes to the supervisor's NewSensorData event, which
 * drives the no-contact timeout. A reply releases the next send through bBelrobexMessageReceived,
 * and after a silence a send goes out anyway after a few calls.
 */
using System;
using System.IO.Ports;
using TorlaLin.Forms.MainMenu;
using ZalriVia.DrawingClasses;
using Microsoft.DirectX;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.Enums;
using ZalriVia;
using System.Reflection;
using System.Globalization;

namespace TorlaLin.Belrobex
{
    public class BelrobexClass
    {
        /// <summary>
        /// True while ExtractBelrobexInfo is parsing a line; it is set just before each parse and
        /// cleared at the end of it.
        /// </summary>
        public bool bStartedDoing = false;
        public BelrobexStatus belrobexStatusEnum = BelrobexStatus.noContact;
        public SerialPort serialPort1;
        public DrawImageClass drawImageClass;
        public string sInfoDisplayed = "";
        public float fBelrobexBearing = 0;
        /// <summary>
        /// The grades are divided by 100, and the sideways one also has its sign flipped. Both are
        /// then rotated by the difference between the compass angle and the bearing last sent.
        /// </summary>
        public float fGradeForwardRegular = 0;
        public float fGradeSideWays = 0;
        public float fDistanceToLeftLimit = 0;
        public float fDistanceToRightLimit = 0;
        public float fDeltaZ = 0;
        public float fProfileDirection = 0;
        private float fBucketHeight = 0;
        /// <summary>
        /// Calls to SendBelrobexMessage since the last actual send; a count above 3 forces a send
        /// even without a reply.
        /// </summary>
        private int iCounterSendBelrobex = 0;
        HeightOfBucket heightOfBucketEnum = HeightOfBucket.OnTarget; 
        /// <summary>
        /// Counts NewSensorData events since serial data was last seen; above 20 the status drops
        /// to noContact.
        /// </summary>
        private int iCounterSinceContactSerialPort = 0;
        Boolean bValuesReceivedCom = false;
        /// <summary>
        /// Calls to SendBelrobexMessage since the last "$ANM" reply; once it passes 10 it is held
        /// at 11 or 12.
        /// </summary>
        private int iCounterSinceBelrobexReceived = 0;
        private string sCheckSumToReturn = "";
        private readonly char[] CharToSplitForCheckSum;
        private string[] sCheckSumSplit;
        private readonly char[] CharsToSplitMessage;
        private string[] sMessages;
        private readonly string sComma = ",";
        private string ToSend = "";
        private readonly string sToStartSending  = "$DIG";
        /// <summary>
        /// Holds received text not yet ended by a newline, so a reply split across DataReceived
        /// events is joined before parsing.
        /// </summary>
        private string sLatestIncomingMessageCom = "";
        /// <summary>
        /// Bearing of the bucket tip in radians from the last SendBelrobexMessage; the grades in
        /// the reply are rotated against it.
        /// </summary>
        private double BearingToReturnToBelrobex = 0;
        /// <summary>
        /// Starts true, so the first call to SendBelrobexMessage sends at once.
        /// </summary>
        private bool bBelrobexMessageReceived =  true;
        private float fDiffBetween_CompDirectionAndReturnedBelrobex;
        private float fCosDiff;
        private float fSinDiff;
        private PositionSystemStruct posStruct;
        private readonly MainMenuForm mainMenuForm;


        /// <summary>
        /// posStruct is read once here, and the serial settings in it are used later by
        /// HookOnToEvents.
        /// </summary>
        public BelrobexClass(MainMenuForm mainMenuFormIncoming, DrawImageClass drawImageClassIncoming)
        {
            mainMenuForm = mainMenuFormIncoming;
            drawImageClass = drawImageClassIncoming;
            posStruct = mainMenuForm.ex.ReadBelrobexStruct();
            // Commas separate the fields, and '*' and '!' also end a field, so the checksum after
            // '*' becomes its own element.
            CharsToSplitMessage = new char[] { ',', '*','!' };
            CharToSplitForCheckSum = new char[] { '*' };
        
        }

        public void HookOnToEvents()
        {
            SetupSerialPort
                (
                    posStruct.serialPortSettings.iBaudRate,
                    posStruct.serialPortSettings.iDataBits,
                    posStruct.serialPortSettings.parity,
                    posStruct.serialPortSettings.sComPortName,
                    posStruct.serialPortSettings.stopBits
                );

            mainMenuForm.serialPortSupervisor.NewSensorData += serialPortSupervisor_NewSensorData;
        }

        /// <summary>
        /// Each event ticks the timeout: if data came in since the last tick the count restarts,
        /// otherwise it grows. After 21 ticks in a row without data the status becomes noContact.
        /// </summary>
        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            iCounterSinceContactSerialPort++;
            if (bValuesReceivedCom)
            {
                iCounterSinceContactSerialPort = 0;
                bValuesReceivedCom = false;
            }
            if (iCounterSinceContactSerialPort > 20)
            { belrobexStatusEnum = BelrobexStatus.noContact; }
        }

        public void ReleaseSerialPorts()
        {
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -= serialPortSupervisor_NewSensorData;
            }

            if (serialPort1 != null)
            {
                if (serialPort1 != null)
                {
                    serialPort1.DataReceived -= new SerialDataReceivedEventHandler(serialPort1_DataReceived);
                }
                serialPort1.Dispose();
            }
        }


        /// <summary>
        /// The port is opened only when the system reports at least one port. If it stays closed,
        /// the handler is still attached and SendBelrobexMessage skips writing.
        /// </summary>
        public  void SetupSerialPort(int iBaudrateIncoming, int iDataBitsIncoming, Parity parityIncoming, string scomPortsUsedIncoming, StopBits StopBitsIncoming)
        {
            serialPort1 = new SerialPort();
            serialPort1.BaudRate = iBaudrateIncoming;
            serialPort1.DataBits = iDataBitsIncoming;
            serialPort1.Parity = parityIncoming;
            serialPort1.PortName = scomPortsUsedIncoming;
            serialPort1.StopBits = StopBitsIncoming;
            if (serialPort1.IsOpen == false)
            {
                if (SerialPort.GetPortNames().Length > 0)
                {
                    // Any exception from Open is discarded and the port stays closed.
                    try
                    {
                        serialPort1.Open();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            serialPort1.DataReceived += new SerialDataReceivedEventHandler(serialPort1_DataReceived);
        }



        /// <summary>
        /// SerialPort raises DataReceived on a worker thread. Arriving data is buffered, and each
        /// complete line is parsed on its own.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            bValuesReceivedCom = true;
            // ReadExisting returns whatever is buffered, which may be part of a line or several
            // lines; each complete line, newline included, is parsed, and the rest is kept.
            // Example: the buffer "$ANM,D,...*3A\r\n$AN" parses the first line and keeps "$AN" for
            // the next event.
            sLatestIncomingMessageCom += serialPort1.ReadExisting();
            int iLineEnd;
            while ((iLineEnd = sLatestIncomingMessageCom.IndexOf('\n')) >= 0)
            {
                string sLine = sLatestIncomingMessageCom.Substring(0, iLineEnd + 1);
                sLatestIncomingMessageCom = sLatestIncomingMessageCom.Substring(iLineEnd + 1);
                bStartedDoing = true;
                ExtractBelrobexInfo(sLine);
            }
        }

        private void ExtractBelrobexInfo(string sLatestMessageIncoming)
        {
            bValuesReceivedCom = true;
            // A line not starting with "$ANM" only sets the status to error.
            if (sLatestMessageIncoming.StartsWith("$ANM"))
            {
                sMessages = sLatestMessageIncoming.Split(CharsToSplitMessage);
                //Checksum
                sCheckSumSplit = sLatestMessageIncoming.Split(CharToSplitForCheckSum);
                // The checksum covers everything before the first '*' plus the '*' itself, the
                // same way GetCheckSum is applied to outgoing lines. With no '*' nothing is
                // parsed, but the steps after this block still run.
                if (sCheckSumSplit.Length > 1)
                {
                    // The text after '*' still holds the line ending, for example "3A\r\n", so
                    // only its first two characters are compared.
                    if (sCheckSumSplit[1].Length > 2)
                    { sCheckSumSplit[1] = sCheckSumSplit[1].Substring(0, 2); }

                    String sCheckSumActual = GetCheckSum(sCheckSumSplit[0] + CharToSplitForCheckSum[0]);
                    if (sCheckSumSplit[1] == sCheckSumActual)
                    {
                        // Field 1 sets the status: "D" gives centerfound, and anything else gives
                        // turn.
                        if (sMessages[1] == "D")
                        { belrobexStatusEnum = BelrobexStatus.centerfound;}
                        else
                        { belrobexStatusEnum = BelrobexStatus.turn;}

                        // Each number is parsed with the invariant culture, so '.' is the decimal
                        // separator. A field that fails to parse becomes 0 without affecting the
                        // others.
                        try
                        { fDeltaZ = Convert.ToSingle(sMessages[2], CultureInfo.InvariantCulture); }
                        catch { fDeltaZ = 0; }

                        try
                        { fGradeForwardRegular = Convert.ToSingle(sMessages[3], CultureInfo.InvariantCulture) / 100; }
                        catch { fGradeForwardRegular = 0; }

                        try
                        { fGradeSideWays = -Convert.ToSingle(sMessages[4], CultureInfo.InvariantCulture) / 100; }
                        catch { fGradeSideWays = 0; }

                        try
                        { fDistanceToLeftLimit = Convert.ToSingle(sMessages[5], CultureInfo.InvariantCulture);}
                        catch { fDistanceToLeftLimit = 0; }

                        try
                        { fDistanceToRightLimit = Convert.ToSingle(sMessages[6], CultureInfo.InvariantCulture);}
                        catch { fDistanceToRightLimit = 0; }

                        // 0.0174532925 is π/180, which turns degrees into radians; for example, 90
                        // becomes about 1.5708.
                        try
                        { fBelrobexBearing = Convert.ToSingle(sMessages[7], CultureInfo.InvariantCulture) * 0.0174532925f; }
                        catch { fBelrobexBearing = 0; }

                        sInfoDisplayed = sMessages[8];

                        // The grade pair is rotated by this difference. With a difference of π/2,
                        // cos is 0 and sin is 1, so the new forward grade is the old sideways
                        // grade and the new sideways grade is minus the old forward grade.
                        fDiffBetween_CompDirectionAndReturnedBelrobex = drawImageClass.updateExcavator.AS.fCompassAngle - (float)BearingToReturnToBelrobex;
                        fCosDiff = (float)Math.Cos(fDiffBetween_CompDirectionAndReturnedBelrobex);
                        fSinDiff = (float)Math.Sin(fDiffBetween_CompDirectionAndReturnedBelrobex);
                        // The forward grade is copied because the next line overwrites it before
                        // the sideways line needs the old value.
                        float fGradeForwardOriginal = fGradeForwardRegular;
                        fGradeForwardRegular = (fGradeForwardRegular * fCosDiff) + (fGradeSideWays * fSinDiff);
                        fGradeSideWays = -fGradeForwardOriginal * fSinDiff + fGradeSideWays * fCosDiff;
                    }
                }
                // These steps run for every "$ANM" line, whether or not the checksum matched: the
                // reply counter restarts, the bucket is checked against the surface, the screen is
                // redrawn and the next send is released.
                iCounterSinceBelrobexReceived = 0;

                drawImageClass.updateExcavator.CheckBucketComparedToSurface(ref fBucketHeight, ref heightOfBucketEnum);
                drawImageClass.ReturnScreenBitmap();

                bBelrobexMessageReceived = true;
            }
            else
            { belrobexStatusEnum = BelrobexStatus.error; }
            bStartedDoing = false;
        }


        /// <summary>
        /// Each call recomputes the bearing, but a line is written only when a reply has arrived
        /// since the last send or more than 3 calls have passed. Without replies: after a send the
        /// counter ends at 1, the calls that see 1, 2 and 3 skip, and the call that sees 4 sends.
        /// </summary>
        public void SendBelrobexMessage()
        {
           
            // Atan2(X, Z) gives the bearing of the bucket tip in the X–Z plane in radians; for
            // example, X 1 and Z 1 give π/4.
            BearingToReturnToBelrobex =  Math.Atan2(drawImageClass.updateExcavator.vPartOfBucketTipInUse.X,drawImageClass.updateExcavator.vPartOfBucketTipInUse.Z);
            if (iCounterSendBelrobex > 3 || bBelrobexMessageReceived == true)
            {
                bBelrobexMessageReceived = false;
                drawImageClass.updateExcavator.EquateExcavator(ref fBucketHeight, ref heightOfBucketEnum, true);
                // The line holds "$DIG", the horizontal distance sqrt(X²+Z²), the height Y and the
                // bearing in degrees, each signed. It ends with ",*", the checksum and CRLF. For
                // example, X 3 and Z 4 give a distance of 5.
                ToSend = sToStartSending + sComma + 
                    GetCorrectValueTextWithPlussMinus(Math.Sqrt(Math.Pow(drawImageClass.updateExcavator.vPartOfBucketTipInUse.X, 2) + Math.Pow(drawImageClass.updateExcavator.vPartOfBucketTipInUse.Z, 2))) +
                    sComma + 
                    GetCorrectValueTextWithPlussMinus(drawImageClass.updateExcavator.vPartOfBucketTipInUse.Y) + 
                    sComma +
                    GetCorrectValueTextWithPlussMinus(180 * BearingToReturnToBelrobex / Math.PI) + 
                    sComma + "*";
                sCheckSumToReturn = GetCheckSum(ToSend);
                ToSend = ToSend + sCheckSumToReturn + "\r\n";
                if (serialPort1.IsOpen == true)
                { serialPort1.Write(ToSend); }

                iCounterSendBelrobex = 0;
                // With no reply for more than 10 calls, each send redraws the screen, because
                // otherwise only a reply triggers a redraw. Resetting the counter to 11 keeps it
                // from growing.
                if (iCounterSinceBelrobexReceived > 10)
                {
                    drawImageClass.ReturnScreenBitmap();
                    iCounterSinceBelrobexReceived = 11;
                }

            }
            iCounterSendBelrobex = iCounterSendBelrobex + 1;
            iCounterSinceBelrobexReceived = iCounterSinceBelrobexReceived + 1;
        }

        /// <summary>
        /// Adds the character codes, takes the sum mod 256 and subtracts that from 256, giving two
        /// upper-case hex digits for remainders 1 to 255. Example: "$*" sums to 36+42=78, and
        /// 256−78=178 gives "B2".
        /// </summary>
        string GetCheckSum(string sIncoming)
        {
            
            return (Convert.ToInt32(256) - SumBytes(sIncoming) % Convert.ToInt32(256)).ToString("X2");
        }

        int SumBytes(string sIncoming)
        {
            int iSumToReturn = 0;
            var memberInfos = sIncoming.ToCharArray();
            foreach (char cInQuestion in memberInfos)
            { iSumToReturn = iSumToReturn + Convert.ToInt32(cInQuestion); }
            
            return iSumToReturn;
        }
    
        /// <summary>
        /// Rounds to three decimals and puts "+" before zero and positive values; negative values
        /// keep the minus sign from ToString. A decimal comma from the current culture is turned
        /// into '.'.
        /// </summary>
        string GetCorrectValueTextWithPlussMinus(double dincoming)
        {
            dincoming = Math.Round(dincoming, 3);
            if (dincoming >= 0)
            {
                return "+" + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dincoming.ToString(), 3).Replace(',', '.');
            }
            else
            {
                return UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dincoming.ToString(), 3).Replace(',', '.');
            }
        }

        /// <summary>
        /// noContact at the start and after the timeout, error for a line not starting with "$ANM",
        /// and centerfound or turn from field 1 of a reply whose checksum matched.
        /// </summary>
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum BelrobexStatus { noContact, error, centerfound, turn }

    }
}
