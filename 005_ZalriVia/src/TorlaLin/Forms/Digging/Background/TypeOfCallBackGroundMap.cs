using System.Reflection;

namespace TorlaLin.Forms.Digging.Background
{
    /// <summary>
    /// The second and third members both target an existing project; only the last changes its
    /// line.
    /// </summary>
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum TypeOfCallBackGroundMap
    {
        NewBackGroundMap,
        AddCoordinateExisting, //til prosjektet som finnes
        ChangeCoordinateExisting //til prosjektet som finnes, men endre linjen i projektet.
    }
}
