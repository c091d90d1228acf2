using Microsoft.DirectX;
using TorlaLin.Structs;
using ZalriVia;
using ZalriVia.DrawingClasses;

namespace TorlaLin.Forms.MainMenu
{
    /// <summary>
    /// The project members of the main window: the current project's background maps, its map
    /// info (surfaces and string lines) and the office information of its file, which the digging
    /// windows and the office sync read from here.
    /// </summary>
    public partial class MainMenuForm
    {
        // Where and how far around the machine the string lines were last taken from; before the
        // first position every point of the layer is taken.
        private Vector3 vPositionStringLinesTakenAround = new Vector3(0, 0, 0);
        private float fDistanceStringLinesTakenAround = float.MaxValue;

        /// <summary>
        /// The office information of the current project's file (set by SetProjectInformation).
        /// </summary>
        internal ProjectInformationStruct ProjectInformation => projectInformationStruct;

        /// <summary>
        /// Reads the plan id, the source and the time of the current project's file.
        /// </summary>
        public void SetProjectInformation()
        {
            string sProject = zalriViaProjectSettingsIO.CurrentProject;
            var information = new ProjectInformationStruct
            {
                PlanID = zalriViaProjectSettingsIO.ReadProjectID(sProject),
                SourceOfProjectFile = zalriViaProjectSettingsIO.ReadSourceOfProject(sProject)
            };
            information.TimeAssociatedWithFile = zalriViaProjectSettingsIO.ReadTimeCorrespondingToFile(sProject, information.SourceOfProjectFile);
            projectInformationStruct = information;
        }

        /// <summary>
        /// Reads the background maps of the current project again when they have changed
        /// (bChangesMadeToBackGroundMap) and marks the project's current map as the one measured against.
        /// </summary>
        public void InstanciateZalriViaMapStruct()
        {
            if (!bChangesMadeToBackGroundMap || zalriViaProjectSettingsIO == null)
            {
                return;
            }
            string sProject = zalriViaProjectSettingsIO.CurrentProject;
            string[] sBackGroundMapNames = zalriViaProjectSettingsIO.ReadAllBackGroundMapNames(sProject);
            var backGroundMaps = new ZalriViaBackGroundMapStruct[sBackGroundMapNames.Length];
            for (int i = 0; i < sBackGroundMapNames.Length; i++)
            {
                backGroundMaps[i] = zalriViaProjectSettingsIO.ReadBackGroundMapStruct(sProject, sBackGroundMapNames[i], this, false);
            }
            zalriViaBackGroundMapStruct = backGroundMaps;
            sLastProjectBackGroundMap = sProject;
            bChangesMadeToBackGroundMap = false;
            SetCurrentBackGroundMap(zalriViaProjectSettingsIO.ReadCurrentBackGroundMap(sProject));
        }

        /// <summary>
        /// The background map of this name becomes the one distances are measured against.
        /// </summary>
        public void SetCurrentBackGroundMap(string sBackGroundMapName)
        {
            foreach (ZalriViaBackGroundMapStruct backGroundMap in zalriViaBackGroundMapStruct)
            {
                backGroundMap.bInUseForDistCalc = backGroundMap.sName == sBackGroundMapName;
            }
        }

        /// <summary>
        /// Reads the map info (surfaces, string lines) of the current project, and of its reference
        /// project when it uses one, and takes the string lines of the current layer.
        /// </summary>
        public void SetXMLMapInfo()
        {
            string sProject = zalriViaProjectSettingsIO.CurrentProject;
            xmlMapInfo?.Dispose();
            xmlMapInfo = zalriViaProjectSettingsIO.ReadXML_Map_Info(sProject);
            if (zalriViaProjectSettingsIO.ReadUseSecondaryLayerProject(sProject))
            {
                xmlMapInfoSecondaryProject = zalriViaProjectSettingsIO.ReadXML_Map_Info(zalriViaProjectSettingsIO.ReadUseSecondaryLayerProjectName(sProject));
            }
            SetStringLinesToCalcFromWithRightLayer();
        }

        /// <summary>
        /// The string lines of the current layer within the distance around the machine that the
        /// last move gave (all of them before the first move) become the ones calculated from.
        /// </summary>
        public void SetStringLinesToCalcFromWithRightLayer()
        {
            int iLayer = zalriViaProjectSettingsIO.ReadCurrentLayer(zalriViaProjectSettingsIO.CurrentProject, this);
            xmlMapInfo.SetStringLinesToCalculateFrom(fDistanceStringLinesTakenAround, iLayer, vPositionStringLinesTakenAround);
        }

        /// <summary>
        /// Called by the drawing when the machine has moved far enough: in a string-line project the
        /// lines of the layer are taken again within fDistance of the new position.
        /// </summary>
        public void UpdateValuesWhenMovedGPS(Vector3 vPosition, int iCurrentLayer, float fDistance, GPS_GetInfoClass gpsGetInfo)
        {
            vPositionStringLinesTakenAround = vPosition;
            fDistanceStringLinesTakenAround = fDistance;
            if (gpsGetInfo.digModesZalriViaGPS == DiggingModes_ZalriViaGPS.Land_XML_StringLines)
            {
                xmlMapInfo.SetStringLinesToCalculateFrom(fDistance, iCurrentLayer, vPosition);
            }
        }
    }
}
