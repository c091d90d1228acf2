/*
 * Collects temporary profile alignment entries in an array that grows by one on each Add,
 * alongside an int array of PVI start positions.
 */
namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.HelpClasses
{
    struct TempProfileAlignementArray
    {
        internal TempProfileAllignment[] tempProfileAllignmentArrays;
        internal int[] iPVIStart; //END is start i+1


        /// <summary>
        /// Both arrays start empty, and the double argument is not stored.
        /// </summary>
        internal TempProfileAlignementArray(double dIncoming)
        {
            iPVIStart = new int[0];
            tempProfileAllignmentArrays = new TempProfileAllignment[0];
        }

        /// <summary>
        /// Copies every existing entry into an array one longer and puts the new entry last.
        /// Because this is a struct, the change only lands on the variable Add is called on.
        /// </summary>
        internal void Add(TempProfileAllignment tempProfileAlignementIcnoming)
        {
            TempProfileAllignment[] newTempProfileAlignArray = new TempProfileAllignment[this.tempProfileAllignmentArrays.Length + 1];

            for (int i = 0; i < this.tempProfileAllignmentArrays.Length; i++)
            {
                newTempProfileAlignArray[i] = this.tempProfileAllignmentArrays[i];
            }

            newTempProfileAlignArray[this.tempProfileAllignmentArrays.Length] = tempProfileAlignementIcnoming;
            this.tempProfileAllignmentArrays = newTempProfileAlignArray;
        }
    }
}
