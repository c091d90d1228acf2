using System.Windows.Forms;

using IxraVoCE;
using ZalriVia.GraphicClasses;
using ZalriVia.SingleGNSS.Base;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.LocalMemory;
using ZalriVia.Base;
using CyrerexClientCE;
using ClassDefinitionsCE;
using System.Data.SqlClient;
using TalraZo.Serialization;
using ZalriVia.GeoMath;
using ZalriVia.GNSS_Positioning;
using ZalriViaIOMethodsCE;
using RentaDexCE;

namespace ZalriVia
{
    /// <summary>
    /// Holds no members; constructing it has no effect.
    /// </summary>
    class publicEnums
    {
        public publicEnums()
        {
        }
    }
}
