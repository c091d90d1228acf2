// Stand-in for netDxf's DxfObjectException: the drawing file cannot be read as DXF.
using System;

namespace netDxf.IO
{
    public class DxfObjectException : Exception
    {
        public DxfObjectException(string message)
            : base(message)
        {
        }
    }
}
