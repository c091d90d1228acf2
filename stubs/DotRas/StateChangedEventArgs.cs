// Stand-in for the DotRas library (Windows remote access / dial-up), which the package registry
// does not serve. Only what the project's code names is here.
using System;

namespace DotRas
{
    /// <summary>
    /// Reported while a dial-up connection changes state; the project names the type and reads
    /// none of its members.
    /// </summary>
    public class StateChangedEventArgs : EventArgs
    {
    }
}
