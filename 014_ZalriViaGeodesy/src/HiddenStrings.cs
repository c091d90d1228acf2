namespace ZalriVia.Geodesy
{
    // The part reads many of its strings (messages, format patterns, keywords) from a hidden
    // string table, through the accessors below, by number or by a short name. That table is not
    // part of this code and is not rebuilt here: each accessor gives an empty string. Text that
    // depends on them (some messages, angle formats, WKT keywords, grid header names) is empty.

    internal static class d
    {
        internal static string gk(int id) => string.Empty;
    }

    internal static class StringResolver
    {
        internal static string gk(int id) => string.Empty;
    }

    internal static class StringTable
    {
        internal static string Get(int id) => string.Empty;
    }

    internal static class StringResources
    {
        internal static string Get(int id) => string.Empty;
    }

    internal static partial class ErrorMessages
    {
        internal static string aie() => string.Empty;
        internal static string ans() => string.Empty;
    }

    internal static class Physics
    {
        internal static class GeoidTypes
        {
            internal static readonly string cff = string.Empty;
            internal static readonly string cid = string.Empty;
            internal static readonly string cja = string.Empty;
            internal static readonly string cjn = string.Empty;
            internal static readonly string dxc = string.Empty;
            internal static readonly string dxd = string.Empty;
            internal static readonly string dxe = string.Empty;
            internal static readonly string dxf = string.Empty;
        }
    }

    internal static class ai
    {
        internal static string lf() => string.Empty;
    }

    internal static class bb
    {
        internal static string aap() => string.Empty;
        internal static string aas() => string.Empty;
        internal static string aau() => string.Empty;
        internal static string aaw() => string.Empty;
        internal static string abs() => string.Empty;
        internal static string abv() => string.Empty;
        internal static string abw() => string.Empty;
        internal static string acd() => string.Empty;
        internal static string acf() => string.Empty;
        internal static string acg() => string.Empty;
        internal static string ada() => string.Empty;
        internal static string aev() => string.Empty;
        internal static string afo() => string.Empty;
        internal static string ahk() => string.Empty;
        internal static string aij() => string.Empty;
        internal static string ain() => string.Empty;
        internal static string aiu() => string.Empty;
        internal static string aix() => string.Empty;
        internal static string ajn() => string.Empty;
        internal static string ajo() => string.Empty;
        internal static string aka() => string.Empty;
        internal static string akq() => string.Empty;
        internal static string alg() => string.Empty;
        internal static string amu() => string.Empty;
        internal static string ank() => string.Empty;
        internal static string ant() => string.Empty;
        internal static string anu() => string.Empty;
        internal static string anv() => string.Empty;
        internal static string anw() => string.Empty;
        internal static string aob() => string.Empty;
        internal static string aqa() => string.Empty;
        internal static string aqd() => string.Empty;
        internal static string ars() => string.Empty;
        internal static string aru() => string.Empty;
        internal static string arw() => string.Empty;
        internal static string arx() => string.Empty;
        internal static string ary() => string.Empty;
        internal static string asl() => string.Empty;
        internal static string pc() => string.Empty;
        internal static string pd() => string.Empty;
        internal static string pp() => string.Empty;
        internal static string px() => string.Empty;
        internal static string py() => string.Empty;
        internal static string qk() => string.Empty;
        internal static string ql() => string.Empty;
        internal static string qm() => string.Empty;
        internal static string qn() => string.Empty;
        internal static string su() => string.Empty;
        internal static string ta() => string.Empty;
        internal static string tb() => string.Empty;
        internal static string tc() => string.Empty;
        internal static string td() => string.Empty;
        internal static string te() => string.Empty;
        internal static string tf() => string.Empty;
        internal static string tg() => string.Empty;
        internal static string th() => string.Empty;
        internal static string ti() => string.Empty;
        internal static string tj() => string.Empty;
        internal static string tk() => string.Empty;
        internal static string up() => string.Empty;
        internal static string vh() => string.Empty;
        internal static string vi() => string.Empty;
        internal static string vj() => string.Empty;
        internal static string vu() => string.Empty;
        internal static string wm() => string.Empty;
        internal static string wn() => string.Empty;
        internal static string wo() => string.Empty;
        internal static string wp() => string.Empty;
        internal static string wq() => string.Empty;
        internal static string wr() => string.Empty;
        internal static string ws() => string.Empty;
        internal static string xq() => string.Empty;
        internal static string zg() => string.Empty;
        internal static string zh() => string.Empty;
        internal static string zi() => string.Empty;
        internal static string zj() => string.Empty;
        internal static string zl() => string.Empty;
        internal static string zv() => string.Empty;
    }
}
