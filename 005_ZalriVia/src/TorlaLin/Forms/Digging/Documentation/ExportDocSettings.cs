/*
 * Carries the choices for one documentation export by value; a default instance holds
 * NumberOfDays, Kof, USBStick, zero days and null strings.
 */
using ZalriVia.Business.Entities;

namespace TorlaLin.Forms.Digging.Documentation
{
   public struct ExportDocSettings
    {
        public WayToChooseExportDoc wayToChooseExportDoc;
        public int iNumberOfDays;
        public TypesOfDocToExport typesOfDocToExport;
        public string sFileNameWhenSingle;
        public string sUSBPath;
        public string sProjectName;
        public WhereToTransfer whereToTransfer;
        public SiteClass Site;
    }
}
