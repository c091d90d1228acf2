/*
 * Byte-sized directions numbered from 1, so the default zero matches no member.
 */
namespace ZalriVia.Enums
{
    public enum DirectionsFacing : byte { forward = 1, backward = 2, right = 3, left = 4, up = 5, down = 6 };
}
