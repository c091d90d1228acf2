namespace ZalriVia.MainMenu.Settings.ProgramSettings
{
    /// <summary>
    /// Memory of this computer for the computer info screen: the physical memory in the layout of
    /// the system's memory status, read through the framework's computer information.
    /// </summary>
    internal static class ComputerInfo
    {
        internal struct MEMORYSTATUS
        {
            public uint dwMemoryLoad;
            public ulong dwTotalPhys;
            public ulong dwAvailPhys;
        }

        internal static MEMORYSTATUS GetMemory()
        {
            Microsoft.VisualBasic.Devices.ComputerInfo computerInfo = new Microsoft.VisualBasic.Devices.ComputerInfo();
            MEMORYSTATUS memoryStatus = new MEMORYSTATUS();
            memoryStatus.dwTotalPhys = computerInfo.TotalPhysicalMemory;
            memoryStatus.dwAvailPhys = computerInfo.AvailablePhysicalMemory;
            if (memoryStatus.dwTotalPhys > 0)
                memoryStatus.dwMemoryLoad = (uint)(100 - 100 * memoryStatus.dwAvailPhys / memoryStatus.dwTotalPhys);
            return memoryStatus;
        }

        internal static double GetMegaBytesFromBytes(double bytes)
        {
            return bytes / (1024.0 * 1024.0);
        }
    }
}
