/*
 * Value type describing one file: its name, full and local paths, version, upload time, whether it
 * is the main file, the main file's version, and its place in a sequence. It holds no logic of its
 * own. FileMethods reads Name when filtering database files and FullPath when deleting. Being a
 * struct, it is copied on assignment, so setting a property on a copy leaves the original
 * unchanged.
 */
using System;
using RentaDex.TimeDP;

namespace ZalriViaIOMethods
{
    public struct FileStruct
    {

        private string name;
        private Version versionNumber;
        private DateTimeDP timeUploaded;
        private string fullPath;
        private string localPathWithFileName;
        private bool mainFile;
        private Version versionNumberMainFile;
        private short numberInSequence;

        public short NumberInSequence
        {
            get { return numberInSequence; }
            set { numberInSequence = value; }
        }
        public Version VersionNumberMainFile
        {
            get { return versionNumberMainFile; }
            set { versionNumberMainFile = value; }
        }
        public bool MainFile
        {
            get { return mainFile; }
            set { mainFile = value; }
        }
        public string LocalPathWithFileName
        {
            get { return localPathWithFileName; }
            set { localPathWithFileName = value; }
        }
        public string FullPath
        {
            get { return fullPath; }
            set { fullPath = value; }
        }
        public DateTimeDP TimeUploaded
        {
            get { return timeUploaded; }
            set { timeUploaded = value; }
        }
        public Version VersionNumber
        {
            get { return versionNumber; }
            set { versionNumber = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

    }


}
