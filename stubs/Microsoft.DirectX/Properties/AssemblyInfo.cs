// Stand-in for Managed DirectX: the Windows Mobile twin converts its matrices from these fields.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Microsoft.WindowsMobile.DirectX")]
