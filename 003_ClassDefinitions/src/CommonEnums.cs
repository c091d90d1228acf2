/*
 * Wraps one enum naming two coordinate system directions, NorthEast and NorthWest, numbered from
 * 1.
 */
using Microsoft.WindowsMobile.DirectX;
using ZalriVia.Business.Kinematics;

namespace ClassDefinitions
{
    public class CommonEnums
    {
        public enum CoordinateSystemDirectionEnum : int
        {
            NorthEast = 1,
            NorthWest = 2,
        }
    }
}
