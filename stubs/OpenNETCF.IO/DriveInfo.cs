// Stand-in for OpenNETCF.IO.DriveInfo (OpenNETCF Smart Device Framework, Windows CE; not served by
// the package registry). It hands on to System.IO.DriveInfo, lists the root and the removable
// drives only, and names each drive the way the callers expect a device to: "\" for the root and
// "\Folder" for a mounted store, so that a drive's name can be joined with a backslash path.
using System;
using System.Collections.Generic;

namespace OpenNETCF.IO
{
    public class DriveInfo
    {
        private readonly System.IO.DriveInfo drive;

        private DriveInfo(System.IO.DriveInfo drive)
        {
            this.drive = drive;
        }

        // A device lists its root and its removable stores (storage cards, USB sticks), not the
        // machine's other mounts.
        public static DriveInfo[] GetDrives()
        {
            List<DriveInfo> result = new List<DriveInfo>();
            foreach (System.IO.DriveInfo drive in System.IO.DriveInfo.GetDrives())
                if (drive.Name == "/" || drive.DriveType == System.IO.DriveType.Removable)
                    result.Add(new DriveInfo(drive));
            return result.ToArray();
        }

        public System.IO.DirectoryInfo RootDirectory
        {
            get { return drive.RootDirectory; }
        }

        public long AvailableFreeSpace
        {
            get { return drive.AvailableFreeSpace; }
        }

        public long TotalFreeSpace
        {
            get { return drive.TotalFreeSpace; }
        }

        public long TotalSize
        {
            get { return drive.TotalSize; }
        }

        public override string ToString()
        {
            string name = drive.Name.Replace('/', '\\');
            if (name.Length > 1)
                name = name.TrimEnd('\\');
            return name;
        }
    }
}
