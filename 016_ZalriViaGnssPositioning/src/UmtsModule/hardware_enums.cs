namespace ZalriVia.GnssPositioning.UmtsModule
{
    using System.Diagnostics.CodeAnalysis;
    using System.IO.Ports;
    using ZalriVia.GnssPositioning.GnssReceiver;

    /// <summary>Module interfaces.</summary>
    internal enum CinterionInterface
    {
        /// <summary>Unknown interface.</summary>
        Unknown,

        /// <summary>Modem interface.</summary>
        Modem,

        /// <summary>Application interface.</summary>
        Application
    }

    /// <summary>Module interface allocations.</summary>
    internal enum CinterionInterfaceAllocation
    {
        /// <summary>Basic allocation.</summary>
        Basic = 1,

        /// <summary>UART allocation.</summary>
        Uart,

        /// <summary>USB allocation.</summary>
        Usb,

        /// <summary>Mixed allocation.</summary>
        Mixed,

        /// <summary>NMEA allocation.</summary>
        Nmea,

        /// <summary>CDC ACM allocation.</summary>
        CdcAcm
    }

    /// <summary>General purpose input/output module pins.</summary>
    /// <seealso cref="CinGplArgument.Cgpio"/>
    internal enum GpioPin : byte
    {
        /// <summary>GPIO 1 (pin 4).</summary>
        Gpio1,

        /// <summary>GPIO 2 (pin 5).</summary>
        Gpio2,

        /// <summary>GPIO 3 (pin 6).</summary>
        Gpio3,

        /// <summary>GPIO 4 (pin 7).</summary>
        Gpio4,

        /// <summary>GPIO 5 (pin 8).</summary>
        Gpio5,

        /// <summary>GPIO 6 (pin 9).</summary>
        Gpio6,

        /// <summary>GPIO 7 (pin 13).</summary>
        Gpio7,

        /// <summary>GPIO 8 (pin 14).</summary>
        Gpio8,

        /// <summary>GPIO 9 (pin 19).</summary>
        Gpio9,

        /// <summary>GPIO 10 (pin 21).</summary>
        Gpio10,
    }

    /// <summary>General purpose input/output module pin directions.</summary>
    /// <seealso cref="CinGplArgument.Cgpio"/>
    internal enum GpioPinDirection : byte
    {
        /// <summary>Input pin.</summary>
        Input = 0,

        /// <summary>Output pin.</summary>
        Output = 1,

        /// <summary>Disabled.</summary>
        Disabled = 255
    }

    /// <summary>Analog-To-Digital converter module pins.</summary>
    /// <seealso cref="CinGplArgument.Cadc"/>
    internal enum AdcPin : byte
    {
        /// <summary>ADC 1 on pin 1.</summary>
        Adc1 = 0,
        
        /// <summary>ADC 2 on pin 18.</summary>
        Adc2 = 1,

        /// <summary>Unknown AD converter pin (this means the product does not have an ADC).</summary>
        Unknown = 255
    }

    /// <summary>DEBUG "LED" feature modes.</summary>
    /// <seealso cref="CinGplArgument.Cled"/>
    internal enum LedFeatureMode : byte
    {
        /// <summary>
        /// LED mode shall be disabled, no signal on output.
        /// </summary>
        Disabled = 0,
        
        /// <summary>LED mode shall be enabled (LED on).</summary>
        On = 1,
        
        /// <summary>
        /// LED mode shall be blinking (the GSM module shall control the led: LED on for 200ms and LED off for 600ms).
        /// </summary>
        Flash = 2,
    }
}
