/*
 * Exchanges messages with a positioning device over a serial port. It sends the bucket tip's
 * horizontal distance, height and bearing as a "$DIG" line with a checksum, and parses "$ANM"
 * replies into a status, a height difference, grades, limit distances, a bearing and a display
 * text. The constructor only loads the port settings, so HookOnToEvents must follow to create the
 * port and subscribe to the sensor supervisor; ReleaseSerialPorts undoes both. Received grades are
 * rotated by the difference between the compass angle and the bearing last computed for sending.
 * Counters driven by sensor events and by send calls detect lost contact and limit resending.
 */
using System;


using System.IO.Ports;
using System.Globalization;


using ZalriVia.MainMenu.Settings.Hardware.GPS;

namespace ZalriVia.MainMenu
{
    // har händelser som uppstår i programmet, både från kontakt med radien, men också sådant som kollar kontakt.

    internal class BelrobexClass
    {
        // en del texter och variabler

        internal string sInfoDisplayed = "";


       
        /// <summary>
        /// Holds received text that does not yet end in a newline, so a line split across two
        /// DataReceived events is joined before it is parsed.
        /// </summary>
        string sLatestIncomingMessageCom = "";
        /// <summary>
        /// Fields of the last "$ANM" line, split on ',', '*' and '!'. Index 1 is the status, 2 to 7
        /// are the numeric values and 8 is the display text.
        /// </summary>
        private string[] sMessages;
        private string[] sCheckSumSplit;

     


        MainMenuForm mainMenuForm;

       

        
        bool bValuesReceivedCom;
        /// <summary>
        /// Set to noContact by the sensor-event counter, to error for any line not starting with
        /// "$ANM", and to centerfound or turn from a reply whose checksum matches.
        /// </summary>
        internal BelrobexClass.BelrobexStatus belrobexStatusEnum;


        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        internal enum BelrobexStatus
        {

            noContact,
            error,
            centerfound,
            turn

        }



        /// <summary>
        /// Bearing from the last reply, converted from degrees to radians; it is 0 when the field
        /// does not parse.
        /// </summary>
        internal float fBelrobexBearing;
        internal float fGradeSideWays;
        internal float fDeltaZ;
        /// <summary>
        /// Grades are stored as the received value divided by 100 and then rotated into the compass
        /// frame. The sideways grade also has its sign flipped when it is received.
        /// </summary>
        internal float fGradeForwardRegular;
        internal float fDistanceToLeftLimit;

        internal float fDistanceToRightLimit;

        internal float fProfileDirection;

        /// <summary>
        /// Cosine and sine of the angle between the compass heading and the sent bearing, used by
        /// the grade rotation.
        /// </summary>
        private float fCosDiff ;
        private float fSinDiff ;




        internal SerialPort serialPort1;

        private float fDiffBetween_CompDirectionAndReturnedBelrobex;

        private char[] CharsToSplitMessage;
        private char[] CharToSplitForCheckSum;

        string ToSend = "";
        string sToStartSending = "$DIG";
        string sComma = ",";
        string sCheckSumToReturn = "";


        
        ZalriVia.MainMenu.Settings.Hardware.GPS.PositionSystemStruct posStruct;

        /// <summary>
        /// Counts sensor events since serial data last arrived; a count above 20 means no contact.
        /// </summary>
        private int iCounterSinceContactSerialPort = 0;


        /// <summary>
        /// Starts true so that the first SendBelrobexMessage call sends at once, without waiting
        /// for a reply.
        /// </summary>
        private bool bBelrobexMessageReceived = true;

        /// <summary>
        /// True while a received line is being parsed. ExtractBelrobexInfo sets it back to false
        /// when it finishes.
        /// </summary>
        internal bool bStartedDoing = false;




        #region Constructor and event hooking
        internal BelrobexClass(MainMenuForm mainMenuFormIncoming,ZalriVia.DrawingClasses.DrawImageClass drawImageClassIncoming)
        {
            this.mainMenuForm = mainMenuFormIncoming;
            this.drawImageClass = drawImageClassIncoming;
            // Port settings are read from the stored struct here, but the port itself is only
            // created later, in HookOnToEvents.
            this.posStruct = mainMenuForm.ex.ReadBelrobexStruct();
            // Fields are split at ',', '*' and '!', while the checksum is the text after the first
            // '*'.
            CharsToSplitMessage = new char[3];

            CharsToSplitMessage[0] = ',';
            CharsToSplitMessage[1] = '*';
            CharsToSplitMessage[2] = '!';

            CharToSplitForCheckSum = new char[1];

            CharToSplitForCheckSum[0] = '*';


            


        }


        internal void HookOnToEvents()
        {


            // The port is created before the subscription, so contact supervision starts with a
            // port already in place.
            SetupSerialPort(posStruct.serialPortSettings.iBaudRate, posStruct.serialPortSettings.iDataBits, posStruct.serialPortSettings.parity, posStruct.serialPortSettings.sComPortName, posStruct.serialPortSettings.stopBits);
            this.mainMenuForm.serialPortSupervisor.NewSensorData += new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);


        }

        

        // begin to execute something every time the serialport receives something,

        void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {

            // Each sensor event counts up, and the counter is reset when serial data has arrived
            // since the previous event. For example, 21 events in a row with no serial data switch
            // the status to noContact.
            this.iCounterSinceContactSerialPort++;

            if (this.bValuesReceivedCom == true)
            {
                this.iCounterSinceContactSerialPort = 0;
                this.bValuesReceivedCom = false;

            }


            if (this.iCounterSinceContactSerialPort > 20)
            {

                this.belrobexStatusEnum = BelrobexStatus.noContact;

            }
        }

       

        // close down everything in the belrobexClass

        internal void ReleaseSerialPorts()
        {
            if (this.mainMenuForm != null)
            {
                // Unsubscribing with a new delegate for the same method removes the earlier
                // subscription, because delegate equality compares the target and the method.
                this.mainMenuForm.serialPortSupervisor.NewSensorData -= new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }

            if (this.serialPort1 != null)
            {
                if (this.serialPort1 != null)
                {
                    this.serialPort1.DataReceived -= new SerialDataReceivedEventHandler(serialPort1_DataReceived);
                }

                this.serialPort1.Dispose();


            }
        }

        #endregion

        #region Init Serialport and events associated with it
        // the serialport that is used to communicate between Windows and radien, and visa versa.

        internal void SetupSerialPort(int iBaudrateIncoming, int iDataBitsIncoming, Parity parityIncoming, String scomPortsUsedIncoming, StopBits StopBitsIncoming)
        {
            // A new SerialPort is created on every call. The settings are applied before Open so
            // that the port opens with them.
            this.serialPort1 = new SerialPort();

            this.serialPort1.BaudRate = iBaudrateIncoming;
            this.serialPort1.DataBits = iDataBitsIncoming;
            this.serialPort1.Parity = parityIncoming;
            this.serialPort1.PortName = scomPortsUsedIncoming;
            this.serialPort1.StopBits = StopBitsIncoming;
            // The port is opened only if the device reports at least one port; otherwise it stays
            // closed and SendBelrobexMessage skips writing.
            if ((this.serialPort1.IsOpen == false) && (SerialPort.GetPortNames().Length > 0))
            {
                try
                {
                    // An open failure, such as a port already in use or an unknown name, is
                    // swallowed. The port then stays closed, just as when no ports exist.
                    this.serialPort1.Open();
                }
                catch (Exception)
                {
                }
            }


            // The handler is attached whether or not Open succeeded.
            this.serialPort1.DataReceived += new SerialDataReceivedEventHandler(serialPort1_DataReceived);

        }


        /// <summary>
        /// SerialPort raises this event on a secondary thread, so the parsing and the redraw in
        /// ExtractBelrobexInfo run off the UI thread.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {

            this.bValuesReceivedCom = true;

            // ReadExisting returns whatever is buffered so far, which may be part of a line or
            // several lines.
            sLatestIncomingMessageCom += this.serialPort1.ReadExisting();

            int iLineEnd;
            // Each complete line, including its '\n', is cut off and parsed. For example, a buffer
            // of "$ANM...\n$AN" parses the first line and keeps "$AN" for the next event.
            while ((iLineEnd = sLatestIncomingMessageCom.IndexOf('\n')) >= 0)
            {
                string sLine = sLatestIncomingMessageCom.Substring(0, iLineEnd + 1);
                sLatestIncomingMessageCom = sLatestIncomingMessageCom.Substring(iLineEnd + 1);
                bStartedDoing = true;
                ExtractBelrobexInfo(sLine);
            }

        }

       

        #endregion


       #region Belrobex extraction methods

        private void ExtractBelrobexInfo(string sLatestMessageIncoming)
        {

            this.bValuesReceivedCom = true;

            if (sLatestMessageIncoming.StartsWith("$ANM"))
            {

                sMessages = sLatestMessageIncoming.Split(CharsToSplitMessage);
                sCheckSumSplit = sLatestMessageIncoming.Split(CharToSplitForCheckSum);

                // The checksum check needs text after a '*'. A "$ANM" line without one skips
                // parsing but still resets the reply counter and redraws below.
                if (sCheckSumSplit.Length > 1)
                {
                    if (sCheckSumSplit[1].Length > 2)
                    {

                        // Keeps only the two hex digits and drops the trailing line end, such as
                        // "\r\n". The text before the '*', plus the '*' itself, is then summed
                        // just as the sender sums it.
                        sCheckSumSplit[1] = sCheckSumSplit[1].Substring(0, 2);

                    }
                    // first it should check that the checksum is correct, before it continues:
                    if (sCheckSumSplit[1] == GetCheckSum(sCheckSumSplit[0] + "*"))
                    {
                        // A field 1 of "D" means centerfound; any other value, including an empty
                        // one, means turn.
                        if (sMessages[1] == "D")
                        {

                            belrobexStatusEnum = BelrobexStatus.centerfound;

                        }
                        else
                        {
                            belrobexStatusEnum = BelrobexStatus.turn;
                        }


                        try
                        {
                            // Each numeric field falls back to 0 if it is missing or cannot be
                            // parsed. InvariantCulture makes '.' the decimal separator whatever
                            // the system locale.
                            fDeltaZ = Convert.ToSingle(sMessages[2], CultureInfo.InvariantCulture);
                        }
                        catch { fDeltaZ = 0F; }


                        try
                        {

                            // A received 250 becomes a grade of 2.5.
                            fGradeForwardRegular = Convert.ToSingle(sMessages[3], CultureInfo.InvariantCulture) / 100F;
                        }
                        catch { fGradeForwardRegular = 0F; }

                        try
                        {


                            // The value is negated as well as scaled, so "+150" becomes -1.5.
                            fGradeSideWays = -Convert.ToSingle(sMessages[4], CultureInfo.InvariantCulture) / 100F;
                        }
                        catch { fGradeSideWays = 0F; }


                        try
                        {

                            fDistanceToLeftLimit = Convert.ToSingle(sMessages[5], CultureInfo.InvariantCulture);
                        }
                        catch { fDistanceToLeftLimit = 0F; }
                        try
                        {
                            fDistanceToRightLimit = Convert.ToSingle(sMessages[6], CultureInfo.InvariantCulture);
                        }
                        catch { fDistanceToRightLimit = 0; }



                        try
                        {
                            // Converts degrees to radians: 90 becomes about 1.5708.
                            fBelrobexBearing = Convert.ToSingle(sMessages[7], CultureInfo.InvariantCulture) * (float)Math.PI / 180F;
                        }
                        catch { fBelrobexBearing = 0F; }

                        sInfoDisplayed = sMessages[8];

                        // Angle between the compass heading and the bearing computed in the last
                        // SendBelrobexMessage call, both taken as radians.
                        fDiffBetween_CompDirectionAndReturnedBelrobex = drawImageClass.updateExcavator.AS.fCompassAngle - (float)BearingToReturnToBelrobex;

                        fCosDiff =(float)Math.Cos((double)fDiffBetween_CompDirectionAndReturnedBelrobex);
                        fSinDiff  = (float)Math.Sin((double)fDiffBetween_CompDirectionAndReturnedBelrobex);


                        float fGradeForwardReceived = fGradeForwardRegular;
                        // Rotates both grades by that angle. With a difference of 0 they stay as
                        // received. With π/2, the forward grade takes the sideways value and the
                        // sideways grade becomes the negated forward value.
                        fGradeForwardRegular = fGradeForwardReceived * fCosDiff + fGradeSideWays * fSinDiff;

                        // The sideways grade is computed from the received forward value.
                        fGradeSideWays = -fGradeForwardReceived * fSinDiff + fGradeSideWays * fCosDiff;


                    }
                }

                // Reset for any "$ANM" line, even one whose checksum did not match, so such a line
                // still counts as a reply for resending and redrawing.
                iCounterSinceBelrobexReceived = 0;

                // The bucket is compared to the surface and the screen is redrawn after every
                // "$ANM" line.
                this.drawImageClass.updateExcavator.CheckBucketComparedToSurface(ref fBucketHeight, ref heightOfBucketEnum);
                this.drawImageClass.ReturnScreenBitmap();


                // Lets the next SendBelrobexMessage call send immediately.
                this.bBelrobexMessageReceived = true;
            }
            else
            {

                // Any other line, including empty or partial text, sets the status to error.
                belrobexStatusEnum = BelrobexStatus.error;


            }
            this.bStartedDoing = false;





        }


       


        
        /// <summary>
        /// Each call updates the bearing. A message is sent only when a reply has arrived since the
        /// last send or when more than three calls have passed, so without replies one message goes
        /// out every fourth call.
        /// </summary>
        internal void SendBelrobexMessage()
        {
            // Bearing in radians from the tip's X and Z, measured from the Z axis. X=3 and Z=4
            // give about 0.6435 rad, or 36.870 degrees. ExtractBelrobexInfo keeps using this value
            // for the grade rotation.
            BearingToReturnToBelrobex = Math.Atan2(drawImageClass.updateExcavator.vPartOfBucketTipInUse.X, drawImageClass.updateExcavator.vPartOfBucketTipInUse.Z);


            if ((iCounterSendBelrobex > 3)||(bBelrobexMessageReceived))
            {


                bBelrobexMessageReceived = false;

                drawImageClass.updateExcavator.EquateExcavator(ref fBucketHeight, ref heightOfBucketEnum, true);




                // The message is "$DIG,<horizontal distance>,<height>,<bearing in degrees>,*",
                // followed by the checksum and CRLF. The distance is sqrt(X²+Z²), so X=3 and Z=4
                // give 5.
                ToSend = sToStartSending
                       + sComma
                           + GetCorrectValueTextWithPlussMinus(Math.Sqrt(Math.Pow(drawImageClass.updateExcavator.vPartOfBucketTipInUse.X, 2) + Math.Pow(drawImageClass.updateExcavator.vPartOfBucketTipInUse.Z, 2)))
                           + sComma
                           + GetCorrectValueTextWithPlussMinus(drawImageClass.updateExcavator.vPartOfBucketTipInUse.Y)
                           + sComma
                           + GetCorrectValueTextWithPlussMinus(180.0 * BearingToReturnToBelrobex / (Math.PI))
                           + sComma
                           + "*";


                // The checksum covers everything up to and including the '*', matching how replies
                // are checked.
                sCheckSumToReturn = GetCheckSum(ToSend);

                ToSend = ToSend + sCheckSumToReturn + "\r\n";


                // Nothing is written while the port is closed, but the counters still reset as if
                // a message had been sent.
                if (this.serialPort1.IsOpen == true)
                {
                    this.serialPort1.Write(ToSend);
                }

                iCounterSendBelrobex = 0;

                // After more than 10 calls without a reply, the screen is redrawn on each send,
                // and the counter is held at 11 so it stops growing.
                if (iCounterSinceBelrobexReceived > 10)
                {
                    this.drawImageClass.ReturnScreenBitmap();
                    iCounterSinceBelrobexReceived = 11;

                }
            }

            iCounterSendBelrobex++;
            iCounterSinceBelrobexReceived++;


        }


        #endregion


        #region checksum and utilities
        // helping utilities to this class.
        private string GetCheckSum(string sIncoming)
        {

            // Byte-sum checksum as two uppercase hex digits. For "A", the sum is 65 and 256 − 65 =
            // 191, giving "BF".
            return (Convert.ToInt32(256) - SumBytes(sIncoming) % Convert.ToInt32(256)).ToString("X2");
        }

        private int SumBytes(string sIncoming)
        {

            int iReturnValue = 0;


            char echarTemp;
            // Sums the UTF-16 code of each char; for ASCII text this equals the byte value.
            foreach (char charTemp in sIncoming)
            {
                echarTemp = charTemp;


                iReturnValue = iReturnValue + Convert.ToInt32(echarTemp);

            }


            return iReturnValue;



        }

        private string GetCorrectValueTextWithPlussMinus(double dincoming)
        {


            // Rounds to three decimals first. Non-negative values get an explicit '+' so every
            // field carries a sign, and a comma decimal separator from the current culture is
            // replaced by '.'.
            dincoming = Math.Round(dincoming, 3);
            if (dincoming >= 0.0)
            {
                return "+" + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dincoming.ToString(), 3).Replace(',', '.');
            }
            else
            {
                return UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dincoming.ToString(), 3).Replace(',', '.');
            }


        }



        


       

        

       

        #endregion


        internal ZalriVia.DrawingClasses.DrawImageClass drawImageClass;
        private float fBucketHeight;
        private HeightOfBucket heightOfBucketEnum;
        private int iCounterSendBelrobex;

        private int iCounterSinceBelrobexReceived;

        private double BearingToReturnToBelrobex;



       
    }
}
