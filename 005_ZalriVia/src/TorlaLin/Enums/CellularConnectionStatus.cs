/*
 * Steps and outcomes of bringing up the cellular and radio link, numbered 0 to 18 by position;
 * FailedNoContact is 0, so an unset status reads as that failure.
 */
using System.Reflection;

namespace TorlaLin.Enums
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum CellularConnectionStatus
    {
        FailedNoContact,
        ConnectingToCellChip,
        ConnectingToGPSBoard,
        ConnectingIP,
        ConnectingAPN,
        ConnectingMountPoint,
        FailedIP,
        FailedAPN,
        FailedMountPoint,
        ReturnValueInPlace,
        SettingUPGPSCard,
        RoverSettings,
        ListOfMountPointsOK,
        ConnectingToRadio,
        CommunicatingRadio,
        ListOfRadioChannelsOK,
        SavingBaszenlaLor,
        Disconnection,
        FindingVersionForRadio
    }
}
