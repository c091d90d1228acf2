// Stand-in for OpenNETCF.IO.DriveInfo (OpenNETCF Smart Device Framework, Windows CE; not served by
// the package registry). It hands on to System.IO.DriveInfo and names each drive the way the
// callers expect a device to: "\" for the root and "\Folder" for a mounted store, so that a
// drive's name can be joined with a backslash path.
using System;

namespace OpenNETCF.IO
{
    public class DriveInfo
    {
        private readonly System.IO.DriveInfo drive;

        private DriveInfo(System.IO.DriveInfo drive)
        {
            this.drive = drive;
        }

        public static DriveInfo[] GetDrives()
        {
            System.IO.DriveInfo[] drives = System.IO.DriveInfo.GetDrives();
            DriveInfo[] result = new DriveInfo[drives.Length];
            for (int i = 0; i < drives.Length; i++)
                result[i] = new DriveInfo(drives[i]);
            return result;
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
