/*
 * Drives an absolute rotary encoder over a serial port. Outgoing commands are small byte frames
 * built from a command and a four-bit address. A background thread parses each reply according to
 * the last command sent. That thread starts in the constructor, polls the port every 20 ms and
 * stores results in shared fields such as serialNumberFound, anwserArrived, commandResult,
 * resolution and the inherited angle properties. Callers first run
 * CheckIfContactCanBeMadeOnComAndGetRelevantParameters to open the port, wake the bus and find the
 * encoder's address, then StartReadingAngles, which queues a pool task that keeps requesting
 * position. Replies are matched only through lastCommandSent, so commands must go out one at a
 * time with a pause before the next.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using System.Reflection;
using ZalriVia;
using TorlaLin.Forms.MainMenu;


namespace TorlaLin
{
    public class USDigitalAbsoluteEncoderClass:RotationSensorClassWithSerialPort
    {
    

        /// <summary>
        /// Counts per 360 degrees as parsed from a ReadResolution reply. The angle code divides raw
        /// counts by it, and ReadMode parsing compares it with 256. It stays 0 until such a reply
        /// has been parsed.
        /// </summary>
        private short resolution;

        public short Resolution
        {
            get { return resolution; }
            set { resolution = value; }
        }
    
    

        /// <summary>
        /// The two bytes at positions 7 and 8 of a factory-info reply whose serial number matches
        /// the one found in the scan.
        /// </summary>
        private byte[] configuration;

        public byte[] Configuration
        {
            get { return configuration; }
            set { configuration = value; }
        }

        /// <summary>
        /// Built from the month, day and year fields of a matching factory-info reply.
        /// </summary>
        private DateTime dateMade;

        public DateTime DateMade
        {
            get { return dateMade; }
            set { dateMade = value; }
        }

        /// <summary>
        /// Bus addresses 0x0 to 0xF, so each fits in four bits. GetRequestByteWithAddress ORs the
        /// value into every addressed request byte.
        /// </summary>
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum AddressEnum : byte
        {
            A = 0x0A,
            B = 0x0B,
            C = 0x0C,
            D = 0x0D,
            E = 0x0E,
            F = 0x0F,
            Zero = 0x00,
            One = 0x01,
            Two = 0x02,
            Three = 0x03,
            Four = 0x04,
            Five = 0x05,
            Six = 0x06,
            Seven = 0x07,
            Eight = 0x08,
            Nine = 0x09,
        }

        /// <summary>
        /// Stored by the address scan once an encoder answers ReadSerialNumber. StartReadingAngles
        /// and the encoderInfo overloads use it for every later addressed frame.
        /// </summary>
        private AddressEnum address;

        public AddressEnum Address
        {
            get { return address; }
            set { address = value; }
        }

        /// <summary>
        /// Chosen from bit 5 of the ReadMode configuration byte: set means PositionChange, clear
        /// means AbsolutePosition.
        /// </summary>
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum PositionTypeMultiturnEnum : byte
        {
            PositionChange = 0x00,
            AbsolutePosition = 0x01,   
        }

        private PositionTypeMultiturnEnum positionTypeMultiturn;

        public PositionTypeMultiturnEnum PositionTypeMultiturn
        {
            get { return positionTypeMultiturn; }
            set { positionTypeMultiturn = value; }
        }


        /// <summary>
        /// Bytes used for a single-turn position, decided in ReadMode parsing. It is 2 when bit 4
        /// is set or resolution exceeds 256, otherwise 1. For example, resolution 4096 with bit 4
        /// clear gives 2, and resolution 256 gives 1.
        /// </summary>
        private byte sizeSingleTurn;

        public byte SizeSingleTurn
        {
            get { return sizeSingleTurn; }
            set { sizeSingleTurn = value; }
        }



        /// <summary>
        /// Reader thread created and started in the constructor. It loops forever and ends only
        /// through Dispose.
        /// </summary>
        private volatile Thread readThread; 


        /// <summary>
        /// Raises the stop flag so the SendAngleInformation loop ends, aborts the reader thread,
        /// then closes and disposes the port if one was created.
        /// </summary>
        public  override void Dispose()
        {
            stopReadingAngles = true;
            readThread.Abort();

            if (this.serialPort != null)
            {
                this.serialPort.Close();
                this.serialPort.Dispose();
            }

            GC.Collect();
        }





        /// <summary>
        /// Starts the reader thread immediately at AboveNormal priority. Until a port is open, the
        /// thread only sleeps in 20 ms steps.
        /// </summary>
        public USDigitalAbsoluteEncoderClass(MainMenuForm mainMenuForm, RotationSensorBrandEnum rotationSensorBrand, string displayName) : base(mainMenuForm, rotationSensorBrand)
        {
            this.DisplayName = displayName;
            this.readThread = new Thread(this.ReadThread);

            this.readThread.Name = this.GetType().Name + ".ReadThread";
            this.readThread.Priority = ThreadPriority.AboveNormal;

            this.readThread.Start();

        }

        /// <summary>
        /// Set by the reader when a 17-byte factory-info reply passes its checksum; the contact
        /// check waits on it.
        /// </summary>
        bool bFactoryInfoReturned;
        /// <summary>
        /// Loop guard for SendAngleInformation. StartReadingAngles clears it, and StopReadingAngles
        /// and Dispose set it.
        /// </summary>
        bool stopReadingAngles;



        public SerialPort SerialPort
        {
            get { return serialPort; }
            set { serialPort = value; }
        }



        /// <summary>
        /// Command whose reply the reader thread expects. Every SendMessage overload writes it
        /// before sending, and the reader uses it to choose how to parse incoming bytes. A reply
        /// that arrives after another command was sent is parsed as that later command's reply.
        /// </summary>
        private CommandsEnum lastCommandSent;

        /// <summary>
        /// Set by the reader on any position reply longer than 3 bytes. SendAngleInformation clears
        /// it before each request and uses it to decide when to send the next one.
        /// </summary>
        private bool anwserArrived;

        /// <summary>
        /// Outcome of the most recently parsed reply. Every handled command overwrites it, so it
        /// never reflects an older command.
        /// </summary>
        private CommandResultEnum commandResult;

        /// <summary>
        /// Cleared before each ReadSerialNumber probe and set by the reader when the reply is
        /// longer than 5 bytes.
        /// </summary>
        private bool serialNumberFound;

        
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum CommandResultEnum
        {
            Successful,NotSuccesful
        }

        /// <summary>
        /// Commands that can be sent. The reader has parse cases for eight of them; replies to
        /// WakeupAll, SetToMultiTurn, StrobeAll and Reset reach the default case and are discarded.
        /// </summary>
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum CommandsEnum
        {
           
            WakeupAll,
            ReadSerialNumber,
            SetOrigin,
            ReadMode,
            GetPosition,
            SetToMultiTurn,
            StrobeAll,
            Reset,
            ChangeMode,
            GetPositionAndStatus,
            ReadResolution,
            ReadFactoryInfo
        }

        public override string ToString()
        {
            return "US digital absolute encoder";
        }

        /// <summary>
        /// Opens the port, wakes the bus, then probes addresses with ReadSerialNumber, 100 ms each,
        /// stopping at the first that answers. Address F is never probed. For the found address it
        /// reads resolution before mode, because ReadMode parsing uses Resolution to size
        /// single-turn values, and then requests factory info. The result is whether a valid
        /// factory-info reply arrived: after the 1 s pause it polls up to ten more times at 100 ms.
        /// </summary>
        public override bool CheckIfContactCanBeMadeOnComAndGetRelevantParameters()
        {
            this.SetupSerialport();
            this.WakeUpAllSensors();
            foreach (AddressEnum addressEnum in new List<AddressEnum>() {  AddressEnum.A, AddressEnum.B, AddressEnum.C, AddressEnum.D, AddressEnum.E, AddressEnum.F, AddressEnum.Eight, AddressEnum.Five, AddressEnum.Four, AddressEnum.Nine, AddressEnum.One, AddressEnum.Seven, AddressEnum.Six, AddressEnum.Three, AddressEnum.Two, AddressEnum.Zero })
            {
                if (addressEnum!=AddressEnum.F)
                {
                    this.serialNumberFound = false;

                    this.SendMessage(CommandsEnum.ReadSerialNumber, addressEnum);


                    Thread.Sleep(100);

                    // The flag is read after a fixed 100 ms. A reply slower than that leaves it
                    // false, and the scan moves on to the next address.
                    if (this.serialNumberFound)
                    {
                        this.address = addressEnum;
                        this.SendMessage(CommandsEnum.ReadResolution, addressEnum);
                        Thread.Sleep(100);
                        this.SendMessage(CommandsEnum.ReadMode, addressEnum);
                        Thread.Sleep(100);

                        this.SendMessage(CommandsEnum.ReadFactoryInfo, addressEnum);
                     

                        Thread.Sleep(1000);


                        break;
                    }
                }
                
            }

            // If no address answered, no factory info was requested, and this loop just waits and
            // returns whatever the flag already holds.
            for (int i = 0; i < 10 && this.bFactoryInfoReturned == false; i++)
            {
                Thread.Sleep(100);
            }

            return this.bFactoryInfoReturned;
        }




        /// <summary>
        /// Sends the broadcast wake-up byte five times, 100 ms apart, so a wake-up takes about 500
        /// ms. These frames carry no address, and their replies are not parsed.
        /// </summary>
        private void WakeUpAllSensors()
        {
            for (int i = 0; i < 5; i++)
            {
                SendMessage(CommandsEnum.WakeupAll);
                System.Threading.Thread.Sleep(100);
            }
        }



        /// <summary>
        /// Creates the port on first use. When the configured name is among the system's port
        /// names, it (re)opens the port at 9600 baud, 8 data bits, no parity and one stop bit, with
        /// DTR and RTS on. When the name is missing, it sets ComPortNotFound and leaves the port
        /// unopened, so later writes are skipped silently.
        /// </summary>
        private void SetupSerialport()
        {
            string[] ports = SerialPort.GetPortNames();

            if(serialPort==null)
               this.serialPort = new SerialPort();

            if (!UsefulStringMethods.Contains(ports, ComPortName))
            {
                this.ConnectionStatus = ConnectionStatusEnum.ComPortNotFound;
                return;
            }

            //Needed if the module has not been closed previously (works fine with VMware)\\
            if (serialPort.IsOpen)
                serialPort.Close();


            this.serialPort.BaudRate = 9600;
            this.serialPort.DataBits = 8;
            // SerialPort accepts a PortName change only while closed, which the close above
            // ensures.
            this.serialPort.PortName = ComPortName;
            this.serialPort.StopBits = StopBits.One;
            this.serialPort.Parity = Parity.None;
            this.serialPort.DtrEnable = true;
            this.serialPort.RtsEnable = true;

            if (!this.serialPort.IsOpen)
                this.serialPort.Open();

            // Drops bytes left from earlier traffic so the reader does not parse them as the reply
            // to the next command.
            this.serialPort.DiscardInBuffer();
            this.ConnectionStatus = ConnectionStatusEnum.OK;
         
        }




        /// <summary>
        /// Writes only to an open port. With no port or a closed one, the frame is dropped without
        /// error, and the caller's later wait simply sees no reply.
        /// </summary>
        private void WriteBytes(byte[] bytes )
        {
            if (serialPort != null && this.serialPort.IsOpen)
            {
                this.serialPort.Write(bytes, 0, bytes.Length);
            }
               
        }



        /// <summary>
        /// Sends an unaddressed frame. lastCommandSent is set before writing so that even a fast
        /// reply is routed to the right parser.
        /// </summary>
        private void SendMessage(CommandsEnum command)
        {
              this.lastCommandSent = command;
              byte[] bytes  = this.GetBytes(command);
              WriteBytes(bytes);

        }


       



        /// <summary>
        /// Addressed frame built from the encoder object's Address, EncoderDirection and
        /// EncoderTurnMode.
        /// </summary>
        private void SendMessage(CommandsEnum command, USDigitalAbsoluteEncoderClass encoderInfo)
        {
            this.lastCommandSent = command;
            byte[] bytes = GetBytes(command, encoderInfo);

            WriteBytes(bytes);

        }


        /// <summary>
        /// Opens the port, wakes the bus and refreshes resolution. It then writes the current
        /// direction and turn mode with ChangeMode and hands polling to a thread-pool task. It
        /// assumes Address and EncoderTurnMode are already set, for instance by the contact check,
        /// since the reader parses positions by EncoderTurnMode.
        /// </summary>
        public override void StartReadingAngles()
        {

            this.stopReadingAngles = false;
            this.SetupSerialport();
            this.WakeUpAllSensors();

            SendMessage(CommandsEnum.ReadResolution, this.Address);
            Thread.Sleep(100);

            SendMessage(CommandsEnum.ChangeMode, this);
            Thread.Sleep(100);

            System.Threading.ThreadPool.QueueUserWorkItem(this.SendAngleInformation);

           
           
        }

        /// <summary>
        /// Returns false without sending when the port could not be opened. Otherwise it sends
        /// SetOrigin to the stored address and, after 100 ms, returns true only if commandResult is
        /// Successful. That field holds whatever reply the reader parsed last.
        /// </summary>
        public override bool CalibrateStraightForward()
        {
            SetupSerialport();

            if (this.ConnectionStatus != ConnectionStatusEnum.OK)
            
                return false;
            

            this.WakeUpAllSensors();
            SendMessage(CommandsEnum.SetOrigin, this);

            Thread.Sleep(100);

            if(this.commandResult==CommandResultEnum.Successful)
            
                return true;
            
            else
            
                return false;
            
        }

        /// <summary>
        /// Polls position every 20 ms until stopReadingAngles is set. A new GetPositionAndStatus
        /// request goes out as soon as the previous reply was seen, or after ten ticks without one.
        /// Traced with no reply, the counter climbs from 1 to 10 over ten ticks and the eleventh
        /// tick sends again, so a lost reply costs about 220 ms. While replies keep arriving, a
        /// request goes out on every tick.
        /// </summary>
        private void SendAngleInformation(object obj)
        {
            int numberOfReconnects = 0;
            while (!this.stopReadingAngles)
            {
                if (!this.anwserArrived && numberOfReconnects < 10)
                {
                    numberOfReconnects++;
                }
                else
                {
                    numberOfReconnects = 0;


                    this.anwserArrived = false;

                    SendMessage(CommandsEnum.GetPositionAndStatus, this);
                }
                Thread.Sleep(20);
                
            }
        }


        /// <summary>
        /// Only sets the flag. The polling task stops on its next 20 ms tick, while the reader
        /// thread and the port stay active.
        /// </summary>
        public override void StopReadingAngles()
        {

            stopReadingAngles = true;


        }


      











        /// <summary>
        /// XOR of the first length bytes; for example, {0x12, 0x34} with length 2 gives 0x26.
        /// Replies carry this value in their last byte. If length exceeds the array, the index
        /// error is swallowed and the XOR of the bytes present is returned. bytes[0] is read
        /// outside the try, so an empty array throws.
        /// </summary>
        private byte GetCheckSum(byte[] bytes, int length)
        {
            byte byteToReturn = bytes[0];
            try
            {
              for (int i = 1; i < length; i++)
              {
                  byteToReturn ^= bytes[i];

              }
            }
            catch 
            {
            }
            return byteToReturn;


        }



        /// <summary>
        /// Reads whatever bytes are waiting and treats them as one whole reply. Apart from the
        /// factory-info reply, which gets one more read period to complete, a reply split across
        /// two 20 ms reads fails the length checks and is dropped.
        /// </summary>
        private void ReadThread()
        {

            while (true)
            {
                // The thread idles until a port exists and is open. I/O, access, invalid-operation
                // and null-reference errors during a read are swallowed, so the loop survives a
                // port that closes or vanishes mid-read.
                if (this.serialPort != null && this.serialPort.IsOpen)
                {
                    try
                    {
                        var bytesToRead = this.serialPort.BytesToRead;
                        if (this.lastCommandSent == CommandsEnum.ReadFactoryInfo && bytesToRead > 0 && bytesToRead < 17)
                        {
                            Thread.Sleep(20);
                            bytesToRead = this.serialPort.BytesToRead;
                        }
                        if (bytesToRead > 0)
                        {
                            byte[] bytes = new byte[bytesToRead];
                            this.serialPort.Read(bytes, 0, bytes.Length);
                            // Parsing depends only on lastCommandSent at this moment, so a reply
                            // must be read before another command is sent.
                            switch (this.lastCommandSent)
                            {
                                case CommandsEnum.ReadFactoryInfo:
                                    // Factory-info layout as read here, all big-endian: bytes 2-3
                                    // model, 4-5 version, 7-8 configuration, 8-11 serial number,
                                    // 12 month, 13 day and 14-15 year. Byte 16 is the XOR of bytes
                                    // 0-15.
                                    if (bytes.Length == 17)
                                    {
                                        if (bytes[bytes.Length - 1] == GetCheckSum(bytes, 16))
                                        {
                                            //Serial number is already known

                                            if (this.SerialNumber == BitConverter.ToInt32(this.ReturnBytesBigEndian(bytes, 4, 8), 0).ToString())
                                            {

                                                this.Model = BitConverter.ToInt16(this.ReturnBytesBigEndian(bytes, 2, 2), 0).ToString();

                                                this.Version = BitConverter.ToInt16(this.ReturnBytesBigEndian(bytes, 2, 4), 0).ToString();
                                                this.Configuration = new byte[] { bytes[7], bytes[8] };


                                                int year = BitConverter.ToInt16(this.ReturnBytesBigEndian(bytes, 2, 14), 0);
                                                int day = bytes[13];
                                                int month = bytes[12];
                                                this.DateMade = new DateTime(year, month, day);
                                            }
                                            // Set whenever the checksum passes, even when the
                                            // serial did not match and no details were stored.
                                            this.bFactoryInfoReturned = true;
                                            this.commandResult = CommandResultEnum.Successful;
                                        }
                                        else
                                        {
                                            this.commandResult = CommandResultEnum.NotSuccesful;
                                        }

                                    }
                                    else
                                    {
                                        this.commandResult = CommandResultEnum.NotSuccesful;
                                    }

                                    break;

                                // ReadMode reply: 4 bytes, where byte 2 is the configuration byte
                                // and byte 3 is the XOR of bytes 0-2. Bit numbers passed to
                                // IsBitSet are 1-based, so bit 1 is value 0x01 and bit 3 is 0x04.
                                // This matches where ChangeMode frames place direction and turn
                                // mode.
                                case CommandsEnum.ReadMode:
                                    if (bytes.Length == 4)
                                    {
                                        if (bytes[bytes.Length - 1] == GetCheckSum(bytes, 3))
                                        {

                                            byte configByte = bytes[2];

                                            //Encoder Direction (Clockwise (CW), Counterclockwise (CCW))
                                            if (IsBitSet(1, configByte))
                                                this.EncoderDirection = EncoderDirectionEnum.ClockWise;
                                            else
                                                this.EncoderDirection = EncoderDirectionEnum.CounterClockWise;

                                            //Turn mode (single-turn, multi-turn)
                                            if (IsBitSet(3, configByte))
                                                this.EncoderTurnMode = EncoderTurnModeEnum.Multiturn;
                                            else
                                                this.EncoderTurnMode = EncoderTurnModeEnum.SingleTurn;


                                            // Uses Resolution, so the resolution reply must be
                                            // parsed before this one for the size to reflect the
                                            // device.
                                            if (IsBitSet(4, configByte))
                                                SizeSingleTurn = 2;
                                            else
                                            {
                                                if (this.Resolution > 256)
                                                    SizeSingleTurn = 2;
                                                else
                                                    SizeSingleTurn = 1;

                                            }
                                            if (IsBitSet(5, configByte))
                                                this.PositionTypeMultiturn = PositionTypeMultiturnEnum.PositionChange;
                                            else
                                                PositionTypeMultiturn = PositionTypeMultiturnEnum.AbsolutePosition;
                                            this.commandResult = CommandResultEnum.Successful;
                                        }
                                        else
                                            this.commandResult = CommandResultEnum.NotSuccesful;

                                    }
                                    else
                                        this.commandResult = CommandResultEnum.NotSuccesful;


                                    break;


                                case CommandsEnum.ReadSerialNumber:
                                    if (bytes.Length > 5)
                                    {
                                        // Big-endian Int32 taken from bytes 2 to 5; only the
                                        // length is checked, with no checksum.
                                        int serialNumber = BitConverter.ToInt32(this.ReturnBytesBigEndian(bytes, 4, 2), 0);

                                        this.SerialNumber = serialNumber.ToString();
                                        // Success here is what the address scan polls for after
                                        // each probe.
                                        this.serialNumberFound = true;
                                        this.commandResult = CommandResultEnum.Successful;
                                    }
                                    else
                                        this.commandResult = CommandResultEnum.NotSuccesful;
                                    break;
                                case CommandsEnum.ChangeMode:

                                    // The ChangeMode reply needs at least 4 bytes, and byte 3 must
                                    // equal the XOR of bytes 0-2.
                                    if (bytes.Length > 3)
                                    {
                                        if (GetCheckSum(bytes, 3) == bytes[3])
                                              this.commandResult = CommandResultEnum.Successful;
                                        else
                                            this.commandResult=CommandResultEnum.NotSuccesful;
                                     }
                                     else
                                        this.commandResult = CommandResultEnum.NotSuccesful;

                                     break;
                                // Position replies of 4 or more bytes set anwserArrived, which
                                // lets SendAngleInformation send the next request. The layout then
                                // depends on EncoderTurnMode as read from ReadMode.
                                case CommandsEnum.GetPositionAndStatus:

                                    if (bytes.Length > 3)
                                    {
                                        this.anwserArrived = true;
                                        switch (this.EncoderTurnMode)
                                        {
                                            case EncoderTurnModeEnum.SingleTurn:
                                                if (bytes.Length > 3)
                                                {
                                                    // The single-turn count is big-endian in bytes 1-2.
                                                    // For example, count 1024 at resolution 4096 gives
                                                    // 360 * 1024 / 4096 = 90 degrees before the range
                                                    // helper and AngleScaleFactor are applied.
                                                    short position = BitConverter.ToInt16(this.ReturnBytesBigEndian(bytes, 2, 1), 0);
                                                    this.RawAngle = Mathematics.MathLibrary.GetAngleToBetweenMinus180And180Deegrees(360 * position / (double)this.resolution);
                                                    this.AngleScaledCorrectly = Mathematics.MathLibrary.GetAngleInDegToBetweenZeroAndTreeSixty(this.AngleScaleFactor * this.RawAngle);
                                                    this.commandResult = CommandResultEnum.Successful;

                                                }
                                                else
                                                    this.commandResult = CommandResultEnum.NotSuccesful;
                                                break;

                                            case EncoderTurnModeEnum.Multiturn:
                                                if (bytes.Length > 5)
                                                {
                                                    byte errorByte = (byte)(bytes[5] << 4);

                                                    byte checksum = GetCheckSum(bytes, 4);
                                                    byte[] numberOfRotations = this.ReturnBytesBigEndian(bytes, 4, 1);
                                                    // The multi-turn count is a big-endian Int32 from
                                                    // bytes 1-4 and RawAngle is not wrapped, so 6144 at
                                                    // resolution 4096 gives 540 degrees. Only
                                                    // AngleScaledCorrectly passes through
                                                    // GetAngleInDegToBetweenZeroAndTreeSixty.
                                                    this.RawAngle = 360 * (BitConverter.ToInt32(numberOfRotations, 0) / (double)this.resolution);
                                                    this.AngleScaledCorrectly = Mathematics.MathLibrary.GetAngleInDegToBetweenZeroAndTreeSixty(this.AngleScaleFactor * this.RawAngle);
                                                    this.commandResult = CommandResultEnum.Successful;
                                                }
                                                else
                                                    this.commandResult = CommandResultEnum.NotSuccesful;
                                                break;
                                        }
                                    }

                                    else
                                        this.commandResult = CommandResultEnum.NotSuccesful;
                                    break;
                                // GetPosition replies are parsed exactly like GetPositionAndStatus
                                // replies.
                                case CommandsEnum.GetPosition:

                                    if (bytes.Length > 3)
                                    {
                                        this.anwserArrived = true;
                                        switch (this.EncoderTurnMode)
                                        {
                                            case EncoderTurnModeEnum.SingleTurn:
                                                if (bytes.Length > 3)
                                                {
                                                    short position = BitConverter.ToInt16(this.ReturnBytesBigEndian(bytes, 2, 1), 0);
                                                    this.RawAngle = Mathematics.MathLibrary.GetAngleToBetweenMinus180And180Deegrees(360 * position / (double)this.resolution);
                                                    this.AngleScaledCorrectly = Mathematics.MathLibrary.GetAngleInDegToBetweenZeroAndTreeSixty(this.AngleScaleFactor * this.RawAngle);
                                                    this.commandResult = CommandResultEnum.Successful;

                                                }
                                                else
                                                    this.commandResult = CommandResultEnum.NotSuccesful;
                                                break;

                                            case EncoderTurnModeEnum.Multiturn:
                                                if (bytes.Length > 5)
                                                {
                                                    byte errorByte = (byte)(bytes[5] << 4);

                                                    byte checksum = GetCheckSum(bytes, 4);
                                                    byte[] numberOfRotations = this.ReturnBytesBigEndian(bytes, 4, 1);
                                                    this.RawAngle = 360 * (BitConverter.ToInt32(numberOfRotations, 0) / (double)this.resolution);
                                                    this.AngleScaledCorrectly = Mathematics.MathLibrary.GetAngleInDegToBetweenZeroAndTreeSixty(this.AngleScaleFactor * this.RawAngle);
                                                    this.commandResult = CommandResultEnum.Successful;
                                                }
                                                else
                                                    this.commandResult = CommandResultEnum.NotSuccesful;
                                                break;
                                        }
                                    }

                                    else
                                        this.commandResult = CommandResultEnum.NotSuccesful;
                                    break;

                                // The resolution reply needs at least 5 bytes. Bytes 2-3 hold the
                                // big-endian value, and the last byte must equal the XOR of bytes
                                // 0-3. For example, bytes 2-3 of 0x10, 0x00 give 4096.
                                case CommandsEnum.ReadResolution:
                                    if (bytes.Length > 4)
                                    {
                                        if (bytes[bytes.Length - 1] == GetCheckSum(bytes, 4))
                                        {
                                            this.resolution = BitConverter.ToInt16(this.ReturnBytesBigEndian(bytes, 2, 2), 0);
                                            this.Resolution = this.resolution;
                                            this.commandResult = CommandResultEnum.Successful;
                                        }
                                        else
                                            this.commandResult = CommandResultEnum.NotSuccesful;
                                    }
                                    else
                                        this.commandResult = CommandResultEnum.NotSuccesful;
                                    break;
                                // SetOrigin reply: the last byte is compared with the XOR of bytes
                                // 0-1, with no length check.
                                case CommandsEnum.SetOrigin:

                                    if (bytes[bytes.Length - 1] == GetCheckSum(bytes, 2))
                                    {
                                        this.commandResult = CommandResultEnum.Successful;
                                    }
                                    else
                                    {
                                        this.commandResult = CommandResultEnum.NotSuccesful;
                                    }
                                    break;
                                // Replies to commands without a case here are read and discarded.
                                default:
                                    break;



                            }








                        }
                    }
                    catch (System.IO.IOException)
                    {
                    }
                    catch (UnauthorizedAccessException)
                    {
                    }
                    catch (InvalidOperationException)
                    {

                    }
                    catch (NullReferenceException)
                    {

                    }
                }
                Thread.Sleep(20);
            }

        }


        private void SendMessage(CommandsEnum command, AddressEnum address)
        {
            this.lastCommandSent = command;
            byte[] bytes = GetBytes(command, address);

            this.WriteBytes(bytes);
        }

        /// <summary>
        /// Tests a 1-based bit: IsBitSet(1, b) checks 0x01 and IsBitSet(4, b) checks 0x08.
        /// </summary>
        private static bool IsBitSet(int bitNumber, byte byteToCheck)
        {
            return (byteToCheck & (1 << (bitNumber - 1))) != 0;
        }

        /// <summary>
        /// Frames addressed through encoderInfo.Address. SetOrigin, position and resolution
        /// requests get fixed layouts. Every other command, including ChangeMode, becomes a
        /// three-byte mode write.
        /// </summary>
        private byte[] GetBytes(CommandsEnum command, USDigitalAbsoluteEncoderClass encoderInfo)
        {

            byte requestCommand = this.GetRequestByte(encoderInfo.Address, command);


            switch (command)
            {

                case CommandsEnum.SetOrigin:
                    return new byte[2] { requestCommand, 1 };

                case CommandsEnum.GetPosition:
                case CommandsEnum.GetPositionAndStatus:
                    return new byte[1] { requestCommand };
                case CommandsEnum.ReadResolution:
                    return new byte[2] { requestCommand, 9 };
                default:
                    // The mode byte is the direction value ORed with the turn-mode value shifted
                    // left by two. With direction 1 and turn mode 1 it is 0x05, which ReadMode
                    // parsing reads back as bits 1 and 3.
                    byte modeByte = 0;

                    modeByte |= (byte)encoderInfo.EncoderDirection;


                    byte turnMode = (byte)encoderInfo.EncoderTurnMode;

                    turnMode <<= 2;

                    modeByte |= turnMode;

                    return new byte[3] { requestCommand, 0x000C, modeByte };


            }
        }


        /// <summary>
        /// Unaddressed frames. Commands without a case here, such as ChangeMode or ReadFactoryInfo,
        /// fall through to the same single byte as WakeupAll.
        /// </summary>
        private byte[] GetBytes(CommandsEnum command)
        {

            switch (command)
            {
                case CommandsEnum.WakeupAll:
                    return new byte[1] { 0x006F};

                case CommandsEnum.StrobeAll:
                    return new byte[1] { 0x008F };
                case CommandsEnum.SetToMultiTurn:
                    return new byte[3] { 0x00FF, 0x000C, 0x0004 };
                case CommandsEnum.ReadSerialNumber:
                    return new byte[2] { 0x00FF, 0x003 };
                case CommandsEnum.SetOrigin:

                    return new byte[2] { 0x00FF, 1 };
                case CommandsEnum.Reset:
                    return new byte[2] { 0x000F, 0x000E };
                case CommandsEnum.ReadMode:
                    return new byte[2] { 0x00FF, 0x000B };
                case CommandsEnum.GetPosition:
                    return new byte[1] { 0x001F };
                case CommandsEnum.ReadResolution:
                    return new byte[2] { 0x00FF, 0x009 };


            }
            return new byte[1] { 0x006F };

        }

        /// <summary>
        /// Two-byte frames: the addressed request byte, then an operation byte. Commands not listed
        /// get 3, the same as ReadSerialNumber.
        /// </summary>
        private byte[] GetBytes(CommandsEnum command, AddressEnum address)
        {

            byte requestCommand = this.GetRequestByte(address, command);


            switch (command)
            {
                case CommandsEnum.ReadResolution:
                    return new byte[2] { requestCommand, 9 };
                case CommandsEnum.ReadSerialNumber:
                    return new byte[2] { requestCommand, 3 };
                case CommandsEnum.ReadMode:
                    return new byte[2] { requestCommand, 11 };
                case CommandsEnum.GetPosition:
                    return new byte[2] { requestCommand, 1 };
                case CommandsEnum.ReadFactoryInfo:
                    return new byte[2] { requestCommand, 8 };
            }
            return new byte[2] { requestCommand, 3 };


        }

        /// <summary>
        /// Picks the value ORed onto the address: 32 for GetPositionAndStatus, 1 for GetPosition
        /// and 240 otherwise. For example, address 5 with GetPositionAndStatus gives 0x20 | 0x05 =
        /// 0x25, and address A with ReadSerialNumber gives 0xF0 | 0x0A = 0xFA.
        /// </summary>
        private byte GetRequestByte(AddressEnum address, CommandsEnum command)
        {
            byte oneFourthBit = 0;
            switch (command)
            {
                case CommandsEnum.GetPositionAndStatus:
                    oneFourthBit = 32;
                    return GetRequestByteWithAddress(address, oneFourthBit);

                case CommandsEnum.GetPosition:

                    oneFourthBit = 1;
                    return GetRequestByteWithAddress(address, oneFourthBit);

                default:

                    oneFourthBit = 240;
                    return GetRequestByteWithAddress(address, oneFourthBit);

            }







        }

        private static byte GetRequestByteWithAddress(AddressEnum address, byte fourMostSignificant)
        {
            byte byteToReturn = (byte)address;
           

            byteToReturn= (byte)(fourMostSignificant | (byte)address);


            return byteToReturn;
        }
        /// <summary>
        /// Copies numberOfBytes starting at startIndex and reverses them on little-endian machines
        /// so BitConverter reads them most significant first. For example, bytes 0x10, 0x00 become
        /// 0x00, 0x10, which ToInt16 reads as 4096. An input shorter than startIndex +
        /// numberOfBytes throws IndexOutOfRangeException.
        /// </summary>
        private byte[] ReturnBytesBigEndian(byte[] bytesIncoming, int numberOfBytes, int startIndex)
        {

            byte[] bytes = new byte[numberOfBytes];
            for (int i = 0; i < numberOfBytes; i++)
            {
                bytes[i] = bytesIncoming[startIndex + i];
            }


            if (BitConverter.IsLittleEndian)
                Array.Reverse(bytes);


            return bytes;
        }
    }

}
