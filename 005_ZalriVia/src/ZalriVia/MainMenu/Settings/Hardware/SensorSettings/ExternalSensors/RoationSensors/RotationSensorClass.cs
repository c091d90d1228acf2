/*
 * Abstract base for a rotation sensor: it holds the sensor's connection status, calibration flag,
 * turn mode, direction, identity strings and brand, plus the raw and scaled angle values.
 * Subclasses supply the hardware work through the abstract start, stop, calibrate, dispose and
 * text methods, and they write the angle properties. The constructor fixes the owning form and the
 * brand. Every other field starts at its default until a subclass or caller sets it. GetBrandName
 * turns the brand into display text.
 */
using System;
using System.Reflection;

namespace ZalriVia.MainMenu.Settings.Hardware.SensorSettings.ExternalSensors.RoationSensors
{
    internal abstract class RotationSensorClass
    {
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        internal enum ConnectionStatusEnum
        {
            OK,
            ComPortNotFound,
            UnknownError
        }

        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        internal enum RotationSensorBrandEnum
        {            
            /// <summary>
            /// Numbering starts at 1, so the default value 0 of this enum matches no member, and
            /// GetBrandName returns an empty string for it.
            /// </summary>
            USDigital = 1
        }

        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        internal enum EncoderTurnModeEnum : byte
        { 
            SingleTurn,
            Multiturn
        }

        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        internal enum EncoderDirectionEnum : byte
        {
            ClockWise,
            CounterClockWise
        }

        #region Private Variables

        /// <summary>
        /// Defaults to OK (value 0), so a new instance reports OK before any connection attempt has
        /// set this field.
        /// </summary>
        private ConnectionStatusEnum connectionStatus;
        /// <summary>
        /// False until a caller sets Calibrated; nothing in this class changes it.
        /// </summary>
        private bool calibrated;
        private EncoderTurnModeEnum encoderTurnMode;
        private EncoderDirectionEnum encoderDirection;
        private String displayName;  // Name to show on the PDA
        private String serialNumber; // S/N of the rotation sensor
        private String model;
        private String version;
        private RotationSensorBrandEnum rotationSensorBrand;

        #endregion

        #region Public Variables

        /// <summary>
        /// Set once by the constructor and handed down to every subclass.
        /// </summary>
        internal MainMenuForm mainMenuForm;

        //resolution in Arc Degrees per shaft revolution     
        private double angleScaleFactor = 1.0f;

        // From 0-65535 count value converted to 3600 Degrees
        private double rawAngle;

        // From a 0-65535 count value to a therefore arc degree value - including turnings (thus values larger than 360) and zero-setting.
        private double angleScaledCorrectly;

        #endregion

        #region Properties
        internal ConnectionStatusEnum ConnectionStatus
        {
            get { return connectionStatus; }
            set { connectionStatus = value; }
        }

        /// <summary>
        /// Plain accessor with no range check; this class never multiplies any angle by the factor,
        /// so applying it is left to whoever reads or writes the angles.
        /// </summary>
        internal double AngleScaleFactor
        {
            get { return angleScaleFactor; }
            set { angleScaleFactor = value; }
        }

        internal bool Calibrated
        {
            get { return calibrated; }
            set { calibrated = value; }
        }

        internal EncoderTurnModeEnum EncoderTurnMode
        {
            get { return encoderTurnMode; }
            set { encoderTurnMode = value; }
        }

        internal EncoderDirectionEnum EncoderDirection
        {
            get { return encoderDirection; }
            set { encoderDirection = value; }
        }

        internal String DisplayName
        {
            get { return displayName; }
            set { displayName = value; }
        }

        internal String SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }

        internal String Model
        {
            get { return model; }
            set { model = value; }
        }

        internal String Version
        {
            get { return version; }
            set { version = value; }
        }

        internal RotationSensorBrandEnum RotationSensorBrand
        {
            get { return rotationSensorBrand; }
            set { rotationSensorBrand = value; }
        }

        #endregion

        // Constructor
        internal RotationSensorClass(MainMenuForm mainMenuForm, RotationSensorBrandEnum rotationSensorBrand)
        {
            // Only the form and the brand are fixed at construction; model, version, serial number
            // and display name stay null until assigned.
            this.mainMenuForm = mainMenuForm;
            this.rotationSensorBrand = rotationSensorBrand;
        }

        #region abstract functions

        internal abstract String ToString();

        internal abstract void Dispose();

        internal abstract void StartReadingAngles();

        /// <summary>
        /// The result tells the caller whether calibration succeeded; how it is judged depends on
        /// the subclass.
        /// </summary>
        internal abstract bool CalibrateStraightForward();

        internal abstract void StopReadingAngles();

        #endregion abstract functions

        #region Properties

        /// <summary>
        /// The setter stores the value unchanged, so any conversion from counts to degrees happens
        /// before this property is written.
        /// </summary>
        internal double RawAngle
        {
            set { rawAngle = value; }
            get { return rawAngle; }
        }


        /// <summary>
        /// The base class does not derive this from RawAngle; both values are written separately.
        /// </summary>
        internal double AngleScaledCorrectly
        {
            get { return angleScaledCorrectly; }
            set
            {
                angleScaledCorrectly = value;
            }
        }
        #endregion

        internal String GetBrandName()
        {
            // Adding a brand to the enum without a case here yields an empty display name.
            switch (rotationSensorBrand)
            {
                case RotationSensorBrandEnum.USDigital:
                    return "US Digital";

                default:
                    return String.Empty;
            }
        }

    }
}
