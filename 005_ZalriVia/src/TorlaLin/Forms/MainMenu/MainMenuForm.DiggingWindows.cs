using TorlaLin.Enums;

namespace TorlaLin.Forms.MainMenu
{
    public partial class MainMenuForm
    {
        /// <summary>
        /// The drain plow modes: the plow is the back tool that carries the antennas, and the
        /// machine is stored as a drain plow (ExcavatorSettingsIO, ChangeModeForm). Their digging
        /// window is DiggingFormDrainPlow.
        /// </summary>
        private bool SelectedModeIsDrainPlow
        {
            get
            {
                switch (SelectedMode)
                {
                    case GNSSMode.DoserWithAntennasOnBackTool:
                    case GNSSMode.DoserWithAntennasOnBackToolDemo:
                    case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                    case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                    case GNSSMode.DrainPlow:
                    case GNSSMode.DemoDrainPlow:
                        return true;
                    default:
                        return false;
                }
            }
        }
    }
}
