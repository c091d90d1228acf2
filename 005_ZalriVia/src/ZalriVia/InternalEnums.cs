/*
 * Declares a class that has no fields and no enums. Its only member is a public parameterless
 * constructor that does nothing.
 */
using System.Windows.Forms;

using ZalriVia.Business.Kinematics;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ClassDefinitions;
using System.Data.SqlClient;
using ZalriViaIOMethods;
using RentaDex;

namespace ZalriVia
{
    class InternalEnums
    {
        public InternalEnums()
        {
        }
    }
}
