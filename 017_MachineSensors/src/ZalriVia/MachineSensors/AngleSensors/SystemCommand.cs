/*
 * Command codes for switching outputs and CAN resistors and for queries over RS232 or UART. Every
 * value is below 64, so each fits in one byte.
 */
namespace ZalriVia.MachineSensors.AngleSensors
{
    public enum SystemCommand
    {
        Output3On = 0,
        Output2On = 1,
        CAN3Resistor2On = 2,
        CAN3Resistor1On = 3,
        CAN2Resistor2On = 4,
        CAN2Resistor1On = 5,
        CAN1Resistor2On = 6,
        CAN1Resistor1On = 7,
        /// <summary>
        /// Each Off value is its On counterpart plus 8. For example, Output3On 0 becomes Output3Off
        /// 8, and CAN1Resistor1On 7 becomes CAN1Resistor1Off 15.
        /// </summary>
        Output3Off = 8,
        Output2Off = 9,
        CAN3Resistor2Off = 10,
        CAN3Resistor1Off = 11,
        CAN2Resistor2Off = 12,
        CAN2Resistor1Off = 13,
        CAN1Resistor2Off = 14,
        CAN1Resistor1Off = 15,
        /// <summary>
        /// From here on, queries come in pairs: the RS232 code is even and the UART code is one
        /// higher. Some numbers, such as 24, 25, 32, 33, 48 and 49, are not used.
        /// </summary>
        FindShockRS232 = 16,
        FindShockUart = 17,
        Find6DRS232 = 18,
        Find6DUart = 19,
        FindTiltRS232 = 20,
        FindTiltUart = 21,
        SayHelloRS232 = 22,
        SayHelloUart = 23,
        FindCAN3RS232 = 26,
        FindCAN3Uart = 27,
        FindCAN2RS232 = 28,
        FindCAN2Uart = 29,
        FindCAN1RS232 = 30,
        FindCAN1Uart = 31,
        GetAddressRS232 = 34,
        GetAddressUart = 35,
        GetNameRS232 = 36,
        GetNameUart = 37,
        GetSerialRS232 = 38,
        GetSerialUart = 39,
        CurrentGaugeRS232 = 40,
        CurrentGaugeUart = 41,
        GetOut3VoltageRS232 = 42,
        GetOut3VoltageUart = 43,
        GetOut2VoltageRS232 = 44,
        GetOut2VoltageUart = 45,
        Get24VVoltageRS232 = 46,
        Get24VVoltageUart = 47,
        GetSystemClockRS232 = 50,
        GetSystemClockUart = 51,
        Get3V3VoltageRS232 = 52,
        Get3V3VoltageUart = 53,
        Get5VVoltageRS232 = 54,
        Get5VVoltageUart = 55,
        FactoryReset = 60,
        BlinkOff = 61,
        BlinkOn = 62,
        Reset = 63
    }
}
