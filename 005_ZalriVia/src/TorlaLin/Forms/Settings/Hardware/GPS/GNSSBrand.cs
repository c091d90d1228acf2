using System.Reflection;

namespace TorlaLin.Forms.Settings.Hardware.GPS
{ 
    /// <summary>
    /// Positional brand values; Other is 4 and is not last.
    /// </summary>
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum GNSSBrand
    {
            Alrinor,
            Septentrio,
            SelvaTro,
            Trimble,
            Other,
            DataGrid,
            Veltebex,
            Veltebex_v1,
            ZalriVia_GNSS,
            // Brands the settings reader names (their correction source follows the navigation setup).
            CSLogic,
            Vexxis
    }
}
