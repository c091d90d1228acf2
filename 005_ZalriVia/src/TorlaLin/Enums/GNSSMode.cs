using System.Reflection;

namespace TorlaLin.Enums
{
    /// <summary>
    /// The first member is set to 100, and the rest count up from there.
    /// </summary>
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum GNSSMode
    {
        /// <summary>
        /// For example, Excavator3D is 101 and Belrobex is 102; the last member is 118.
        /// </summary>
        Excavator2D = 100, 
        Excavator3D,
        Belrobex,
        BackHoe2D,
        DemoExcavator3D,
        WheelLoader,
        DemoWheelLoader,
        DemoDoser,
        Doser,
        Dredger,
        DemoDredger,
        Harvester,
        DemoHarvester,
        DoserWithAntennasOnBackTool,
        DoserWithAntennasOnBackToolDemo,
        DoserWithAntennasOnRoof,
        DoserWithAntennasOnRoofDemo,
        DoserWithAntennasOnRoofWithBackTool,
        DoserWithAntennasOnRoofWithBackToolDemo,
        DemoBackHoe2D,
        DrainPlow,
        DemoDrainPlow,
        // Modes the callers name that stood only in other versions of this enum (after the others, so
        // the stored numbers of the modes above stay).
        Zaltetro,
        DoserWithAntennasOnBlade,
        DoserWithAntennasOnBladeDemo,
        DredgerWithTwoAntennas,
        TrackedExcavator_Boom1_Base2_Rotate3,
        TrackedExcavator_Boom1_Base2_Rotate4,
        TrackedEx_Reverse_Boom2,
        TrackedEx_Reverse_Boom3,
        TrackedEx_Reverse_Boom4,
        OldCodeBL_Reverse_Boom5
    }

}
