/*
 * Talks to an absolute rotary encoder over a serial port. It sends short command frames, each
 * starting with a byte that ORs a command prefix with the encoder's 4-bit address, and decodes the
 * replies into serial number, resolution, mode, factory data and angles. Callers and a thread-pool
 * poller send through SendMessage, which records the command in lastCommandSent. A read thread
 * started in the constructor checks the port every 20 ms and parses the waiting bytes according to
 * that recorded command. For this reason each send is followed by a sleep, and results come back
 * through flags and fields that the sender checks afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Threading;

namespace ZalriVia.MainMenu.Settings.Hardware.SensorSettings.ExternalSensors.RoationSensors
{
    internal class USDigitalAbsoluteEncoderClass : RotationSensorClassWithSerialPort
    {
        #region Member variables

        /// <summary>
        /// Counts per revolution, taken from the ReadResolution reply. Every angle divides the raw
        /// position by it, and the ReadMode handler compares it with 256 to choose SizeSingleTurn.
        /// Because the division is done in double, a zero resolution gives infinity or NaN rather
        /// than an exception.
        /// </summary>
        private short resolution;
        /// <summary>
        /// Two raw bytes copied from indices 7 and 8 of the factory-info reply, kept without
        /// further decoding.
        /// </summary>
        private byte[] configuration;
        private DateTime dateMade;
        private AddressEnum address;
        /// <summary>
        /// Set to 1 or 2 by the ReadMode handler, from mode bit 4 or else from the resolution.
        /// </summary>
        private byte sizeSingleTurn;
        private PositionTypeMultiturnEnum positionTypeMultiturn;
        /// <summary>
        /// Started in the constructor. Its loop has no exit condition of its own, so it ends
        /// through Abort in Dispose.
        /// </summary>
        private volatile Thread readThread;
        /// <summary>
        /// Set to true only by a factory-info reply whose checksum is valid. Nothing in this class
        /// sets it back to false, so once true it stays true for later contact checks.
        /// </summary>
        private bool bFactoryInfoReturned = false;
        /// <summary>
        /// Shared by the sending side and ReadThread. Waiting bytes are parsed by whatever command
        /// was sent last, so a reply that arrives after a newer command has been sent is parsed as
        /// that newer command's reply.
        /// </summary>
        private CommandsEnum lastCommandSent;
        /// <summary>
        /// Outcome of the most recently parsed reply. Nothing clears it before a send, so a reader
        /// that gets no new reply sees an older result.
        /// </summary>
        private CommandResultEnum commandResult;
        /// <summary>
        /// Loop flag for SendAngleInformation. StopReadingAngles and Dispose set it, and
        /// StartReadingAngles clears it.
        /// </summary>
        private bool stopReadingAngles = false;

        /// <summary>
        /// ReadThread sets this when a position reply of more than 3 bytes arrives, and
        /// SendAngleInformation clears it when it sends the next request. This lets the poller
        /// resend as soon as an answer is in, without waiting out its retry count.
        /// </summary>
        private bool anwserArrived = false;
        /// <summary>
        /// Cleared before each ReadSerialNumber probe and set by ReadThread when a reply longer
        /// than 5 bytes arrives; the address scan uses it to tell which address answered.
        /// </summary>
        private bool serialNumberFound = false;
        #endregion

        #region Public Method(s)

        /// <summary>
        /// Free native resources.
        /// </summary>
        internal override void Dispose()
        {
            // The polling loop is told to stop before the port is closed, so it stops writing. The
            // read thread runs an endless loop, so it is ended with Abort.
            stopReadingAngles = true;
            readThread.Abort();
            if (serialPort != null)
            {
                serialPort.Close();
                serialPort.Dispose();
            }

            GC.Collect();
        }

        #endregion

        #region Properties

        internal short Resolution
        {
            get { return resolution; }
            set { resolution = value; }
        }

        internal byte[] Configuration
        {
            get { return configuration; }
            set { configuration = value; }
        }

        internal DateTime DateMade
        {
            get { return dateMade; }
            set { dateMade = value; }
        }

        internal AddressEnum Address
        {
            get { return address; }
            set { address = value; }
        }

        internal PositionTypeMultiturnEnum PositionTypeMultiturn
        {
            get { return positionTypeMultiturn; }
            set { positionTypeMultiturn = value; }
        }


        internal byte SizeSingleTurn
        {
            get { return sizeSingleTurn; }
            set { sizeSingleTurn = value; }
        }

        #endregion

        #region constructors

        /// <summary>
        /// The read thread starts here and lives as long as the object. Until a port is assigned
        /// and open it only sleeps 20 ms per pass, so constructing the object sends nothing.
        /// </summary>
        internal USDigitalAbsoluteEncoderClass(MainMenuForm mainMenuForm, RotationSensorBrandEnum rotationSensorBrand, string displayName) :
            base(mainMenuForm, rotationSensorBrand)
        {
            DisplayName = displayName;

            // Create read thread
            readThread = new Thread(ReadThread)
            {
                Name = GetType().Name + ".ReadThread",
                Priority = ThreadPriority.AboveNormal
            };

            // Start it thread, startes reading if port is open
            readThread.Start();
        }

        #endregion

        #region Commands

        /// <summary>
        /// Exposes the base-class port field. The read thread and every send use whichever instance
        /// this holds at that moment, and SetupSerialport creates one when it is null.
        /// </summary>
        internal SerialPort SerialPort
        {
            get { return serialPort; }
            set { serialPort = value; }
        }

        internal override string ToString()
        {
            return "US digital absolute encoder";
        }

        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        internal enum CommandsEnum
        {
            WakeupAll = 0,
            ReadSerialNumber = 1,
            SetOrigin = 2,
            ReadMode = 3,
            GetPosition = 4,
            SetToMultiTurn = 5,
            StrobeAll = 6,
            Reset = 7,
            ChangeMode = 8,
            GetPositionAndStatus = 9,
            ReadResolution = 10,
            /// <summary>
            /// ReadFactoryInfo is the only command whose reply ReadThread gives an extra 20 ms to
            /// reach its full 17 bytes.
            /// </summary>
            ReadFactoryInfo = 11
        }

        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        internal enum CommandResultEnum
        {
            Successful = 0,
            NotSuccesful = 1
        }

        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        internal enum PositionTypeMultiturnEnum : byte
        {
            PositionChange = 0,
            AbsolutePosition = 1
        }

        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        internal enum AddressEnum : byte
        {
            /// <summary>
            /// Every value fits in 0 to 15, the low nibble of a request byte. For example, address
            /// C (12, 0x0C) under the 0xF0 prefix gives 0xFC.
            /// </summary>
            A = 10,
            B = 11,
            C = 12,
            D = 13,
            E = 14,
            F = 15,
            Zero = 0,
            One = 1,
            Two = 2,
            Three = 3,
            Four = 4,
            Five = 5,
            Six = 6,
            Seven = 7,
            Eight = 8,
            Nine = 9
        }

        #endregion

        #region Public Method(s)

        /// <summary>
        /// Opens the port, wakes the sensors and probes each address in the list's order, stopping
        /// at the first one that answers ReadSerialNumber. If the port is not found it stays
        /// closed, every write is dropped and no address answers, so the result depends only on
        /// bFactoryInfoReturned.
        /// </summary>
        internal override bool CheckIfContactCanBeMadeOnComAndGetRelevantParameters()
        {
            SetupSerialport();
            WakeUpAllSensors();

            // Probe order is the letters first, then the digits in the order listed. F is in the
            // list but is skipped by the check below.
            List<AddressEnum> addressList = new List<AddressEnum>();
            addressList.Add(AddressEnum.A);
            addressList.Add(AddressEnum.B);
            addressList.Add(AddressEnum.C);
            addressList.Add(AddressEnum.D);
            addressList.Add(AddressEnum.E);
            addressList.Add(AddressEnum.F);
            addressList.Add(AddressEnum.Eight);
            addressList.Add(AddressEnum.Five);
            addressList.Add(AddressEnum.Four);
            addressList.Add(AddressEnum.Nine);
            addressList.Add(AddressEnum.One);
            addressList.Add(AddressEnum.Seven);
            addressList.Add(AddressEnum.Six);
            addressList.Add(AddressEnum.Three);
            addressList.Add(AddressEnum.Two);
            addressList.Add(AddressEnum.Zero);

            foreach (AddressEnum item in addressList)
            {
                if (item != AddressEnum.F)
                {
                    // Cleared before each probe so that a flag left by an earlier address cannot
                    // count as an answer from this one. ReadThread has 100 ms to set it.
                    serialNumberFound = false;
                    SendMessage(CommandsEnum.ReadSerialNumber, item);
                    Thread.Sleep(100);

                    if (serialNumberFound)
                    {
                        // Stored before the follow-up reads, which go to the same address.
                        address = item;

                        // Resolution is read before the mode because the ReadMode handler falls
                        // back to Resolution to choose SizeSingleTurn. Each sleep lets ReadThread
                        // parse the reply while lastCommandSent still names its command, and the
                        // factory-info wait is the longest, for its 17-byte reply.
                        SendMessage(CommandsEnum.ReadResolution, item);
                        Thread.Sleep(100);
                        SendMessage(CommandsEnum.ReadMode, item);
                        Thread.Sleep(100);
                        SendMessage(CommandsEnum.ReadFactoryInfo, item);
                        Thread.Sleep(1000);
                        break;
                    }
                }
            }

            int counter = 0;
            while (!bFactoryInfoReturned && counter < 10)
            {
                counter++;
            }
            // True once a factory-info reply with a valid checksum has been parsed, even if its
            // serial number did not match the scanned one.
            return bFactoryInfoReturned;
        }

        /// <summary>
        /// Sends the one-byte wake-up frame, which carries no address, five times 100 ms apart.
        /// ReadThread has no case for WakeupAll, so any reply is read and ignored.
        /// </summary>
        private void WakeUpAllSensors()
        {
            for (int i = 0; i < 5; i++)
            {
                SendMessage(CommandsEnum.WakeupAll);
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// An open port is closed before its settings change, because SerialPort refuses a new
        /// PortName while open. It is then reopened at 9600 baud, 8 data bits, no parity and one
        /// stop bit, with DTR and RTS raised.
        /// </summary>
        private void SetupSerialport()
        {
            string[] ports = SerialPort.GetPortNames();
            if (serialPort == null)
            {
                serialPort = new SerialPort();
            }

            // If the configured name is not in the current port list, the status is set and the
            // method returns with the port still closed. Callers that ignore ConnectionStatus then
            // send nothing, because WriteBytes drops frames on a closed port.
            if (UsefulStringMethods.Contains(ports, ComPortName) == false)
            {
                ConnectionStatus = ConnectionStatusEnum.ComPortNotFound;
                return;
            }

            if (serialPort.IsOpen)
            {
                serialPort.Close();
            }

            serialPort.BaudRate = 9600;
            serialPort.DataBits = 8;
            serialPort.PortName = ComPortName;
            serialPort.StopBits = StopBits.One;
            serialPort.Parity = Parity.None;
            serialPort.DtrEnable = true;
            serialPort.RtsEnable = true;

            if (serialPort.IsOpen == false)
            {
                serialPort.Open();
            }

            // Drops bytes received before this point so that ReadThread does not parse stale data
            // as the reply to the next command.
            serialPort.DiscardInBuffer();

            ConnectionStatus = ConnectionStatusEnum.OK;
        }

        /// <summary>
        /// Writes only to an open port; otherwise the frame is dropped silently, with no exception.
        /// </summary>
        private void WriteBytes(byte[] bytes)
        {
            if (serialPort != null && serialPort.IsOpen)
            {
                serialPort.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>
        /// The three SendMessage overloads differ only in how the frame is built. Each sets
        /// lastCommandSent before writing, so ReadThread already uses the right parser when the
        /// reply arrives. This overload uses the fixed frames, which carry no encoder address.
        /// </summary>
        private void SendMessage(CommandsEnum command)
        {
            lastCommandSent = command;
            byte[] bytes = GetBytes(command);
            WriteBytes(bytes);
        }

        /// <summary>
        /// Builds the frame from this encoder's Address and, for mode changes, from its direction
        /// and turn mode.
        /// </summary>
        private void SendMessage(CommandsEnum command, USDigitalAbsoluteEncoderClass encoderInfo)
        {
            lastCommandSent = command;
            byte[] bytes = GetBytes(command, encoderInfo);
            WriteBytes(bytes);
        }

        /// <summary>
        /// Reopens the port, wakes the sensors, refreshes the resolution and writes the current
        /// direction and turn mode with ChangeMode before polling starts. The angle poller then
        /// runs on a thread-pool thread until stopReadingAngles is set.
        /// </summary>
        internal override void StartReadingAngles()
        {
            stopReadingAngles = false;
            SetupSerialport();
            WakeUpAllSensors();
            SendMessage(CommandsEnum.ReadResolution, Address);
            Thread.Sleep(100);
            // With this instance as the argument, ChangeMode falls into the default branch of
            // GetBytes and becomes {0xF0 | address, 0x0C, mode}.
            SendMessage(CommandsEnum.ChangeMode, this);
            Thread.Sleep(100);
            ThreadPool.QueueUserWorkItem(SendAngleInformation);
        }

        /// <summary>
        /// Sets the encoder's current position as its origin and reports success from commandResult
        /// 100 ms later. If the port is missing, it returns false before anything is sent.
        /// </summary>
        internal override bool CalibrateStraightForward()
        {
            SetupSerialport();
            if (ConnectionStatus != ConnectionStatusEnum.OK)
            {
                return false;
            }

            WakeUpAllSensors();

            // The frame is {0xF0 | address, 0x01}; with address 3 the first byte is 0xF3.
            SendMessage(CommandsEnum.SetOrigin, this);
            Thread.Sleep(100);
            // commandResult is not cleared before the send, so if no reply is parsed within the
            // 100 ms, the result of an earlier command decides the return value.
            if(commandResult == CommandResultEnum.Successful)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Polls the position every 20 ms. After a reply, the next request goes out on the
        /// following pass. Without one, the counter climbs from 1 to 10 over ten passes and the
        /// eleventh pass resends, roughly 220 ms later. If anwserArrived is false at start, the
        /// first request waits out that same delay.
        /// </summary>
        private void SendAngleInformation(Object obj)
        {
           
            int counter = 0;
            while (!stopReadingAngles)
            {
                if (!anwserArrived)
                {
                    if (counter < 10)
                    {
                        counter += 1;
                    }
                    else
                    {
                        counter = 0;
                        anwserArrived = false;
                        SendMessage(CommandsEnum.GetPositionAndStatus, this);
                    }
                }
                else
                {
                    counter = 0;
                    anwserArrived = false;
                    SendMessage(CommandsEnum.GetPositionAndStatus, this);
                }
                Thread.Sleep(20);
            }
            
        }

        /// <summary>
        /// Only sets the flag. The poller exits on its next pass, while the read thread and the
        /// port stay active.
        /// </summary>
        internal override void StopReadingAngles()
        {
            stopReadingAngles = true;
        }
        #endregion

        #region Private Method(s)
        /// <summary>
        /// XOR of bytes[0] through bytes[length - 1]; for {0x01, 0x02, 0x04} with length 3 the
        /// result is 0x07. The array must hold at least one byte, because bytes[0] is read outside
        /// the try. An index past the end stops the loop, and the XOR built so far is returned.
        /// </summary>
        private byte GetCheckSum(byte[] bytes, int length)
        {
            byte checksum = bytes[0];
            try
            {
                for (int i = 1; i < length; i++)
                {
                    checksum = (byte)(checksum ^ bytes[i]);
                }
            }
            catch
            {
            }
            return checksum;
        }

        /// <summary>
        /// Every 20 ms, takes all waiting bytes as one reply and parses it by lastCommandSent. Each
        /// case checks the length and, in most cases, a trailing XOR checksum, then stores the
        /// decoded values and sets commandResult. Port exceptions thrown when the port is closed or
        /// changed mid-read are swallowed, so the loop keeps going.
        /// </summary>
        private void ReadThread()
        {
            while (true)
            {
                if (serialPort != null && serialPort.IsOpen)
                {
                    try
                    {
                        // The factory-info reply gets one more poll period to complete.
                        if (lastCommandSent == CommandsEnum.ReadFactoryInfo && serialPort.BytesToRead > 0 && serialPort.BytesToRead < 17)
                        {
                            Thread.Sleep(20);
                        }
                        if (serialPort.BytesToRead > 0)
                        {
                            // All bytes available at this moment are taken as one reply. Apart
                            // from the factory info, a reply split across two polls fails the
                            // length checks below and gives NotSuccesful.
                            var bytesRead = new byte[serialPort.BytesToRead];
                            serialPort.Read(bytesRead, 0, bytesRead.Length);
                            switch (lastCommandSent)
                            {
                                case CommandsEnum.ReadFactoryInfo:
                                    // A factory-info reply is 17 bytes, and byte 16 must equal the
                                    // XOR of bytes 0 to 15. The model is in bytes 2 and 3, the
                                    // version in 4 and 5, the serial number in 8 to 11, the month
                                    // in 12, the day in 13 and the year in 14 and 15, with
                                    // multi-byte values read big-endian.
                                    if (bytesRead.Length == 17)
                                    {
                                        if (bytesRead[bytesRead.Length - 1] == GetCheckSum(bytesRead, 16))
                                        {
                                            short minor;

                                            // The fields are filled only when the serial number
                                            // matches the one found during the address scan. A
                                            // valid checksum still marks the info as returned when
                                            // it does not match.
                                            if (SerialNumber == BitConverter.ToInt32(ReturnBytesBigEndian(bytesRead, 4, 8), 0).ToString())
                                            {


                                                Model = BitConverter.ToInt16(ReturnBytesBigEndian(bytesRead, 2, 2), 0).ToString();
                                                minor = BitConverter.ToInt16(ReturnBytesBigEndian(bytesRead, 2, 4), 0);
                                                Version = minor.ToString();
                                                // Byte 8 is used twice: it is the second
                                                // configuration byte and also the first byte of the
                                                // serial number compared above.
                                                Configuration = new byte[2] { bytesRead[7], bytesRead[8] };
                                                var year = BitConverter.ToInt16(ReturnBytesBigEndian(bytesRead, 2, 14), 0);
                                                var day = bytesRead[13];
                                                var month = bytesRead[12];
                                                DateMade = new DateTime(year, month, day);
                                            }
                                            bFactoryInfoReturned = true;
                                            commandResult = CommandResultEnum.Successful;
                                        }
                                        else
                                        {
                                            commandResult = CommandResultEnum.NotSuccesful;
                                        }
                                    }
                                    else
                                    {
                                        commandResult = CommandResultEnum.NotSuccesful;
                                    }
                                    break;

                                case CommandsEnum.ReadMode:
                                    // A four-byte reply whose byte 2 holds mode flags, tested by
                                    // 1-based bit number. For 0x0A only bits 2 and 4 are set,
                                    // which gives counter-clockwise, single turn, SizeSingleTurn 2
                                    // and absolute position.
                                    if (bytesRead.Length == 4)
                                    {
                                        if (bytesRead[bytesRead.Length - 1] == GetCheckSum(bytesRead, 3))
                                        {
                                            var sensorMode = bytesRead[2];
                                            if (IsBitSet(1, sensorMode))
                                            {
                                                EncoderDirection = EncoderDirectionEnum.ClockWise;
                                            }
                                            else
                                            {
                                                EncoderDirection = EncoderDirectionEnum.CounterClockWise;
                                            }
                                            if (IsBitSet(3, sensorMode))
                                            {
                                                EncoderTurnMode = EncoderTurnModeEnum.Multiturn;
                                            }
                                            else
                                            {
                                                EncoderTurnMode = EncoderTurnModeEnum.SingleTurn;
                                            }
                                            if (IsBitSet(4, sensorMode))
                                            {
                                                SizeSingleTurn = 2;
                                            }
                                            // Else set size from resolution
                                            else if (Resolution > 256)
                                            {
                                                // With bit 4 clear, the resolution decides: 4096
                                                // gives 2 bytes, while 256 and below give 1.
                                                SizeSingleTurn = 2;
                                            }
                                            else
                                            {
                                                SizeSingleTurn = 1;
                                            }

                                            if (IsBitSet(5, sensorMode))
                                            {
                                                PositionTypeMultiturn = PositionTypeMultiturnEnum.PositionChange;
                                            }
                                            else
                                            {
                                                PositionTypeMultiturn = PositionTypeMultiturnEnum.AbsolutePosition;
                                            }
                                            commandResult = CommandResultEnum.Successful;
                                        }
                                        else
                                        {
                                            commandResult = CommandResultEnum.NotSuccesful;
                                        }
                                    }
                                    else
                                    {
                                        commandResult = CommandResultEnum.NotSuccesful;
                                    }
                                    break;
                                case CommandsEnum.ReadSerialNumber:
                                    // The serial number is bytes 2 to 5 read as a big-endian
                                    // Int32, so more than 5 bytes are needed. This reply is not
                                    // checked against a checksum.
                                    if (bytesRead.Length > 5)
                                    {
                                        SerialNumber = BitConverter.ToInt32(ReturnBytesBigEndian(bytesRead, 4, 2), 0).ToString();

                                        serialNumberFound = true;
                                        commandResult = CommandResultEnum.Successful;
                                    }
                                    else
                                    {
                                        commandResult = CommandResultEnum.NotSuccesful;
                                    }
                                    break;
                                case CommandsEnum.ChangeMode:
                                    // Byte 3 must equal the XOR of bytes 0 to 2.
                                    if (bytesRead.Length > 3)
                                    {
                                        if (GetCheckSum(bytesRead, 3) == bytesRead[3])
                                        {
                                            commandResult = CommandResultEnum.Successful;
                                        }
                                        else
                                        {
                                            commandResult = CommandResultEnum.NotSuccesful;
                                        }
                                    }
                                    else
                                    {
                                        commandResult = CommandResultEnum.NotSuccesful;
                                    }
                                    break;

                                case CommandsEnum.GetPositionAndStatus:
                                    // The turn mode from the ReadMode reply decides the layout.
                                    // anwserArrived is set before the layout is checked, so the
                                    // poller resends even when the reply proves too short for
                                    // multiturn.
                                    if (bytesRead.Length > 3)
                                    {
                                        anwserArrived = true;
                                        switch (EncoderTurnMode)
                                        {
                                            case EncoderTurnModeEnum.Multiturn:
                                                if (bytesRead.Length > 5)
                                                {
                                                    // Get status
                                                    var status = bytesRead[5];
                                                    byte status2 = (byte)(bytesRead[5] << 4);
                                                    status2 = (byte)(status2 >> 4);

                                                    // Here value must be right
                                                    var checksum = GetCheckSum(bytesRead, 4);
                                                    // The position is bytes 1 to 4 read as a big-endian
                                                    // Int32. With resolution 4096, a count of 1024 gives
                                                    // RawAngle 90 and 8192 gives 720, because RawAngle
                                                    // is not wrapped here.
                                                    var position = ReturnBytesBigEndian(bytesRead, 4, 1);
                                                    RawAngle = 360.0 * ((double)BitConverter.ToInt32(position, 0)
                                                        / (double)(resolution));
                                                    AngleScaledCorrectly = UsefulMathMethods.GetAngleInDegToBetweenZeroAndTreeSixty(AngleScaleFactor * RawAngle);
                                                    commandResult = CommandResultEnum.Successful;
                                                }
                                                else
                                                {
                                                    commandResult = CommandResultEnum.NotSuccesful;
                                                }
                                                break;
                                            case EncoderTurnModeEnum.SingleTurn:
                                                if (bytesRead.Length > 3)
                                                {
                                                    // Here value must be right
                                                    byte[] position = ReturnBytesBigEndian(bytesRead, 2, 1);
                                                    // The position is bytes 1 and 2 read as a big-endian
                                                    // Int16. With resolution 4096, a value of 1024 gives
                                                    // 90 degrees before the range helper is applied.
                                                    var deg = BitConverter.ToInt16(position, 0);
                                                    RawAngle = UsefulMathMethods.GetAngleToBetweenMinus180And180Deegrees((360.0 * deg) / resolution); //0 = 0degrees, 32767 = 360.0 - (360.0 / resolution)
                                                    AngleScaledCorrectly = UsefulMathMethods.GetAngleInDegToBetweenZeroAndTreeSixty(AngleScaleFactor * RawAngle);
                                                    commandResult = CommandResultEnum.Successful;
                                                }
                                                else
                                                {
                                                    commandResult = CommandResultEnum.NotSuccesful;
                                                }
                                                break;

                                            default:
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        commandResult = CommandResultEnum.NotSuccesful;
                                    }
                                    break;
                                // Uses the same layout and arithmetic as the GetPositionAndStatus
                                // case, so a change to one has to be repeated in the other.
                                case CommandsEnum.GetPosition:
                                    if (bytesRead.Length > 3)
                                    {
                                        anwserArrived = true;
                                        switch (EncoderTurnMode)
                                        {
                                            case EncoderTurnModeEnum.Multiturn:
                                                if (bytesRead.Length > 5)
                                                {
                                                    // Get status
                                                    var status = bytesRead[5];
                                                    byte status2 = (byte)(bytesRead[5] << 4);
                                                    status2 = (byte)(status2 >> 4);

                                                    // Here value must be right
                                                    var checksum = GetCheckSum(bytesRead, 4);
                                                    var position = ReturnBytesBigEndian(bytesRead, 4, 1);
                                                    RawAngle = 360.0 * ((double)BitConverter.ToInt32(position, 0)
                                                        / (double)(resolution));
                                                    AngleScaledCorrectly = UsefulMathMethods.GetAngleInDegToBetweenZeroAndTreeSixty(AngleScaleFactor * RawAngle);
                                                    commandResult = CommandResultEnum.Successful;
                                                }
                                                else
                                                {
                                                    commandResult = CommandResultEnum.NotSuccesful;
                                                }
                                                break;
                                            case EncoderTurnModeEnum.SingleTurn:
                                                if (bytesRead.Length > 3)
                                                {
                                                    byte[] position = ReturnBytesBigEndian(bytesRead, 2, 1);
                                                    var deg = BitConverter.ToInt16(position, 0);
                                                    RawAngle = UsefulMathMethods.GetAngleToBetweenMinus180And180Deegrees((360.0 * deg) / resolution); //0 = 0degrees, 32767 = 360.0 - (360.0 / resolution)
                                                    AngleScaledCorrectly = UsefulMathMethods.GetAngleInDegToBetweenZeroAndTreeSixty(AngleScaleFactor * RawAngle);
                                                    commandResult = CommandResultEnum.Successful;
                                                }
                                                else
                                                {
                                                    commandResult = CommandResultEnum.NotSuccesful;
                                                }
                                                break;

                                            default:
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        commandResult = CommandResultEnum.NotSuccesful;
                                    }
                                    break;

                                case CommandsEnum.ReadResolution:
                                    // The resolution is bytes 2 and 3 read as a big-endian Int16,
                                    // checked against the XOR of bytes 0 to 3 in the last byte.
                                    // For example, 0x10 0x00 gives 4096, and values of 0x8000 and
                                    // above come out negative.
                                    if (bytesRead.Length > 4)
                                    {
                                        if (bytesRead[bytesRead.Length - 1] == GetCheckSum(bytesRead, 4))
                                        {
                                            resolution = BitConverter.ToInt16(ReturnBytesBigEndian(bytesRead, 2, 2), 0);

                                            Resolution = resolution;
                                            commandResult = CommandResultEnum.Successful;
                                        }
                                        else
                                        {
                                            commandResult = CommandResultEnum.NotSuccesful;
                                        }
                                    }
                                    else
                                    {
                                        commandResult = CommandResultEnum.NotSuccesful;
                                    }

                                    break;
                                case CommandsEnum.SetOrigin:

                                    // Only the trailing byte is checked, against the XOR of bytes
                                    // 0 and 1. This reply has no length check.
                                    if (bytesRead[bytesRead.Length - 1] == GetCheckSum(bytesRead, 2))
                                    {
                                        commandResult = CommandResultEnum.Successful;
                                    }
                                    else
                                    {
                                        commandResult = CommandResultEnum.NotSuccesful;
                                    }
                                    break;

                                default:
                                    break;
                            }
                        }
                    }
                    catch (IOException)
                    {
                    }
                    catch (UnauthorizedAccessException)
                    {
                    }
                    // When some one changes port state while reading or writing ...
                    catch (InvalidOperationException)
                    {
                    }
                    catch (NullReferenceException)
                    {
                    }

                }

                // Also sleeps while the port is closed, so the thread stays idle until a port is
                // opened.
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Builds the frame for an explicit address. The scan uses this overload because Address is
        /// not known yet.
        /// </summary>
        private void SendMessage(CommandsEnum command, AddressEnum address)
        {
            lastCommandSent = command;
            byte[] bytes = GetBytes(command, address);
            WriteBytes(bytes);
        }

        /// <summary>
        /// bitNumber counts from 1: IsBitSet(1, b) tests 0x01 and IsBitSet(5, b) tests 0x10.
        /// </summary>
        private static bool IsBitSet(Int32 bitNumber, byte byteToCheck)
        {
            return (byteToCheck & (1 << (bitNumber - 1))) != 0;
        }

        #endregion

        #region Private methods for get bytes

        /// <summary>
        /// Frames addressed with encoderInfo.Address. Any command not listed, ChangeMode included,
        /// gets the mode frame: the direction goes in the low bits and the turn mode is shifted
        /// left by 2. So if both enums cast to 1, the mode byte is 0x05.
        /// </summary>
        private byte[] GetBytes(CommandsEnum command, USDigitalAbsoluteEncoderClass encoderInfo)
        {
            byte request = GetRequestByte(encoderInfo.Address, command);

            switch (command)
            {
                case CommandsEnum.SetOrigin:
                    return new byte[2] { request, 0x01 };
                case CommandsEnum.GetPosition:
                    return new byte[1] { request };
                case CommandsEnum.ReadResolution:
                    return new byte[2] { request, 0x09 };
                case CommandsEnum.GetPositionAndStatus:
                    return new byte[1] { request };
                default:
                    byte mode = 0;
                    mode |= (byte)encoderInfo.EncoderDirection;

                    byte turnMode = (byte)encoderInfo.EncoderTurnMode;
                    turnMode = (byte)(turnMode << 2);
                    mode |= turnMode;
                    return new byte[3] { request, 0x0C, mode };
            }
        }

        /// <summary>
        /// Fixed frames that carry no encoder address. Commands without a case, such as ChangeMode
        /// or ReadFactoryInfo, fall through to the wake-up byte 0x6F.
        /// </summary>
        private byte[] GetBytes(CommandsEnum command)
        {
            switch (command)
            {
                case CommandsEnum.WakeupAll:
                    return new byte[] { 0x6F };
                case CommandsEnum.ReadSerialNumber:
                    return new byte[2] { 0xFF, 0x03 };
                case CommandsEnum.SetOrigin:
                    return new byte[2] { 0xFF, 0x01 };
                case CommandsEnum.ReadMode:
                    return new byte[2] { 0xFF, 0x0B };
                case CommandsEnum.GetPosition:
                    return new byte[1] { 0x1F };
                case CommandsEnum.SetToMultiTurn:
                    return new byte[3] { 0xFF, 0x0C, 0x04 };
                case CommandsEnum.StrobeAll:
                    return new byte[1] { 0x8F };
                case CommandsEnum.Reset:
                    return new byte[2] { 0x0F, 0x0E };
                case CommandsEnum.ReadResolution:
                    return new byte[2] { 0xFF, 0x09 };
            }

            return new byte[] { 0x6F };
        }

        /// <summary>
        /// Addressed frames with the same second bytes as the fixed table. Commands not listed fall
        /// back to the ReadSerialNumber frame {request, 0x03}.
        /// </summary>
        private byte[] GetBytes(CommandsEnum command, AddressEnum address)
        {
            byte request = GetRequestByte(address, command);

            switch (command)
            {
                case CommandsEnum.ReadSerialNumber:
                    return new byte[2] { request, 0x03 };
                case CommandsEnum.ReadMode:
                    return new byte[2] { request, 0x0B };
                case CommandsEnum.GetPosition:
                    return new byte[2] { request, 0x01 };
                case CommandsEnum.ReadResolution:
                    return new byte[2] { request, 0x09 };
                case CommandsEnum.ReadFactoryInfo:
                    return new byte[2] { request, 0x08 };
            }

            return new byte[2] { request, 0x03 };
        }

        #endregion

        #region Private methods
        /// <summary>
        /// Chooses the prefix by command: 0x20 for GetPositionAndStatus, 0x01 for GetPosition and
        /// 0xF0 for every other command. For address A (0x0A) these give 0x2A, 0x0B and 0xFA.
        /// </summary>
        private byte GetRequestByte(AddressEnum address, CommandsEnum command)
        {
            byte fourMostSignificant = 0;
            switch (command)
            {
                case CommandsEnum.GetPositionAndStatus:
                    fourMostSignificant = 0x20;
                    return GetRequestByteWithAddress(address, fourMostSignificant);
                case CommandsEnum.GetPosition:
                    fourMostSignificant = 0x01;
                    return GetRequestByteWithAddress(address, fourMostSignificant);
                default:
                    fourMostSignificant = 0xF0;
                    return GetRequestByteWithAddress(address, fourMostSignificant);
            }
        }

        /// <summary>
        /// A plain bitwise OR of prefix and address. Nothing masks either part, so any bits they
        /// share merge.
        /// </summary>
        private static byte GetRequestByteWithAddress(AddressEnum address, byte fourMostSignificant)
        {
            byte request = (byte)address;
            request = (byte)(fourMostSignificant | request);
            return request;
        }

        /// <summary>
        /// Copies the relevant part of the array.
        /// When architecture is "Little Endian", the copy is reversed
        /// so that it is returned in Big Endian format.
        /// </summary>
        /// <param name="bytesIncoming">Input byte array</param>
        /// <param name="numberOfBytes">Number of returned bytes</param>
        /// <param name="startIndex">Start index in input array</param>
        /// <returns>Returns a copy of relevant part of an array</returns>
        private byte[] ReturnBytesBigEndian(byte[] bytesIncoming, int numberOfBytes, int startIndex)
        {
            // startIndex plus numberOfBytes must not exceed the input length, or the copy throws
            // IndexOutOfRangeException. For example, {0x00, 0x10, 0x00} with count 2 and start 1
            // gives {0x00, 0x10} on a little-endian machine, which BitConverter.ToInt16 reads as
            // 4096.
            var rawMemory = new byte[numberOfBytes];
            for (int i = 0; i < numberOfBytes; i++)
            {
                rawMemory[i] = bytesIncoming[startIndex + i];
            }

            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(rawMemory);
            }
            return rawMemory;
        }
        #endregion
    }
}
