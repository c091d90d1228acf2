/*
 * Base for rotation sensors. RotationSensorClass stores connection status, calibration flag, turn
 * mode, direction, scale factor, identity strings and the last raw and scaled angles, while
 * subclasses supply start and stop reading, straight-forward calibration, disposal and a text
 * form. RotationSensorClassWithSerialPort adds a COM port name, a public SerialPort field and an
 * abstract boolean check for the port. Nothing here converts RawAngle into AngleScaledCorrectly;
 * both are plain stored values set by subclasses or callers.
 */
using TorlaLin.Forms.MainMenu;
using System.IO.Ports;
using System.Reflection;

namespace TorlaLin
{
	public abstract class RotationSensorClass
	{
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum ConnectionStatusEnum { OK, ComPortNotFound, UnknownError }
        /// <summary>
        /// Only one brand is defined and it is numbered 1, so the zero value of this type matches
        /// no named member and GetBrandName returns an empty string for it.
        /// </summary>
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum RotationSensorBrandEnum { USDigital = 1 }
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum EncoderTurnModeEnum : byte { SingleTurn, Multiturn }
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum EncoderDirectionEnum : byte { ClockWise, CounterClockWise }

        private ConnectionStatusEnum connectionStatus;
        private bool calibrated;
        private EncoderTurnModeEnum encoderTurnMode;
        private EncoderDirectionEnum encoderDirection;

        private double angleScaleFactor = 1;
        private string displayName;
        private string serialNumber;
        private string model;
        private string version;

        private RotationSensorBrandEnum rotationSensorBrand;
        /// <summary>
        /// Public so subclasses and callers can reach the owning form; it holds whatever the
        /// constructor received, with no null check.
        /// </summary>
        public MainMenuForm mainMenuForm;

        private double rawAngle;
        private double angleScaledCorrectly;

        public ConnectionStatusEnum ConnectionStatus
        {
            get
            {
                return this.connectionStatus;
            }
            set
            {
                this.connectionStatus = value;
            }
        }
        
        public double AngleScaleFactor
        {
            get
            {
                return this.angleScaleFactor;
            }
            set
            {
                this.angleScaleFactor = value;
            }
        }

        public bool Calibrated
        {
            get
            {
                return this.calibrated;
            }
            set
            {
                this.calibrated = value;
            }
        }

        public EncoderTurnModeEnum EncoderTurnMode
        {
            get
            {
                return this.encoderTurnMode;
            }
            set
            {
                this.encoderTurnMode = value;
            }
        }

        public EncoderDirectionEnum EncoderDirection
        {
            get
            {
                return this.encoderDirection;
            }
            set
            {
                this.encoderDirection = value;
            }
        }

        public string DisplayName
        {
            get
            {
                return this.displayName;
            }
            set
            {
                this.displayName = value;
            }
        }

        public string SerialNumber
        {
            get
            {
                return this.serialNumber;
            }
            set
            {
                this.serialNumber = value;
            }
        }

        public string Model
        {
            get
            {
                return this.model;
            }
            set
            {
                this.model = value;
            }
        }

        public string Version
        {
            get
            {
                return this.version;
            }
            set
            {
                this.version = value;
            }
        }

        public RotationSensorBrandEnum RotationSensorBrand
        {
            get
            {
                return this.rotationSensorBrand;
            } 
            set
            {
                this.rotationSensorBrand = value;
            }
        }

        /// <summary>
        /// Only the form and the brand are stored here. Every other field keeps its default until
        /// it is set: status OK, not calibrated, SingleTurn, ClockWise and scale factor 1.
        /// </summary>
        public RotationSensorClass(MainMenuForm mainMenuForm, RotationSensorBrandEnum rotationSensorBrand)
        {
            this.mainMenuForm = mainMenuForm;
            this.rotationSensorBrand = rotationSensorBrand;
        }

        public double RawAngle
        {
            get
            {
                return this.rawAngle;
            }
            set
            {
                this.rawAngle = value;
            }
        }

        public double AngleScaledCorrectly
        {
            get
            {
                return this.angleScaledCorrectly;
            }
            set
            {
                this.angleScaledCorrectly = value;
            }
        }

        /// <summary>
        /// Any brand value other than USDigital, including an undefined number, yields
        /// string.Empty.
        /// </summary>
        public string GetBrandName()
        {
            if (this.rotationSensorBrand == RotationSensorBrandEnum.USDigital)
            {
                return "US Digital";
            }

            return string.Empty;
        }

        public abstract string ToString();
        public abstract void Dispose();
        public abstract void StartReadingAngles();
        public abstract bool CalibrateStraightForward();
        public abstract void StopReadingAngles();
    }

    public abstract class RotationSensorClassWithSerialPort : RotationSensorClass
    {
        private string comPortName;
        
        /// <summary>
        /// Not created in this class; a subclass or caller must assign it before use. ComPortName
        /// is kept in its own field and is not linked to the port object's name.
        /// </summary>
        public SerialPort serialPort;

        public RotationSensorClassWithSerialPort(MainMenuForm mainMenuForm, RotationSensorBrandEnum rotationSensorBrand) : base(mainMenuForm, rotationSensorBrand)
        {
        }

        /// <summary>
        /// Subclasses compute the bool for their port; this base class does not update
        /// ConnectionStatus from the result.
        /// </summary>
        public abstract bool CheckIfContactCanBeMadeOnComAndGetRelevantParameters();

        public string ComPortName
        {
            get
            {
                return comPortName;
            }
            set
            {
                comPortName = value;
            }
        }
    }
}
