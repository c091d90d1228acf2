/*
 * Holds a stored file's bytes together with its ID, name, upload time, uploader and a flag marking
 * it as new. Each value is a plain get/set property.
 */
using RentaDex.TimeDP;

namespace ClassDefinitions
{
    public class FileInfoClass
    {
        bool isNew;
        long iD;
        /// <summary>
        /// Starts as an empty array rather than null, so a fresh instance reports a length of 0.
        /// The setter accepts null, which would replace that empty array.
        /// </summary>
        byte[] byteArray = new byte [0];
        string fileName;
        DateTimeDP timeUpLoaded;
        long userIDOfUploader;

        public bool IsNew
        {
            get { return isNew; }
            set { isNew = value; }
        }

        public long ID
        {
            get { return iD; }
            set { iD = value; }
        }

        public byte[] ByteArray
        {
            get { return byteArray; }
            set { byteArray = value; }
        }

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        public DateTimeDP TimeUpLoaded
        {
            get { return timeUpLoaded; }
            set { timeUpLoaded = value; }
        }

        public long UserIDOfUploader
        {
            get { return userIDOfUploader; }
            set { userIDOfUploader = value; }
        }
    }
}
