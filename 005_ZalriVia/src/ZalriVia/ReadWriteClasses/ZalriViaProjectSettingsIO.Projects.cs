/*
 * Maps a project name to its per-project settings file and its map-info file, and reads and writes
 * single named settings in them, or in the shared settings file, through StoreSingleSetting and
 * ReadSingleSetting. Most accessors follow one pattern. They build the file name by appending a
 * fixed ending to the project name and stop early on an empty name. Then they store or read one
 * key and turn a missing key or a value of the wrong type into a fixed default. The instance field
 * operationSuccessful is shared by these methods and overwritten step by step, so it only
 * describes the latest call that set it. The project-level operations list, create, rename and
 * delete files in topLevelFolderPath. They keep sVALUE_DPS_CurrentProject, currentProjectFileName
 * and hashtableForCurrentProject in step with the current-project key stored in the shared
 * settings file.
 */
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using System;
using System.Collections;
using ZalriVia.Business.Kinematics;
using TorlaLin.Enums;
using System.IO;
using ZalriVia.Common.Utilities;
using ZalriVia.Common.Logging;
using ZalriVia.MainMenu;
using File = System.IO.File;

namespace ZalriVia.ReadWriteClasses
{
    /// <summary>
    /// Instances of this class will be stored in a specific folder on the tablet upon choice of "Save Project" on the main menu.
    /// </summary>
    public partial class ZalriViaProjectSettingsIO
    {
        #region private bool  GetProjectFileNameAndIDnumber(string sProjectNameIncoming, ref string sFileNameOfProject)

        /// <summary>
        /// The method returns the filename to be used to distinguish the settings of a certain project.
        /// Example: Project name = "project1" -> return "project1.dps".
        /// </summary>
        /// <param name="projectNameIncoming"></param>
        /// <param name="fileNameOfProject"></param>
        /// <returns></returns>
        private bool GetProjectFileNameAndIDnumber(string sProjectNameIncoming, ref string sFileNameOfProject)
        {
            // An empty name is the only input rejected: the caller gets false and the ref argument
            // keeps whatever it held before. A null name is not equal to "" and passes, and
            // concatenating null with the ending gives the ending alone.
            if (sProjectNameIncoming == "")
            {
                return false;
            }

            // No check is made that the file exists. Only the name is built, e.g. "project1" gives
            // "project1" + sZalriViaFileEnding.
            sFileNameOfProject = sProjectNameIncoming + sZalriViaFileEnding;
            return true;
        }
        #endregion

        #region private bool GetProjectFileNameAndIDnumberXMLMapInfo(string sProjectNameIncoming, ref string sFileNameOfProject)

        /// <summary>
        /// The method returns the filename to be used to distinguish the XMLMapInfo of a certain project.
        /// Example: Project name = "project1" -> return "project1.xmlmapinfo".
        /// </summary>
        /// <param name="sProjectNameIncoming"></param>
        /// <param name="sFileNameOfProject"></param>
        /// <returns></returns>
        private bool GetProjectFileNameAndIDnumberXMLMapInfo(string sProjectNameIncoming, ref string sFileNameOfProject)
        {
            // Uses the same empty-name rule as the settings-file builder and differs only in the
            // ending. Both files of a project therefore share one base name, which lets rename,
            // delete and the digging-mode writer find the map-info file from the project name
            // alone.
            if (sProjectNameIncoming == "")
            {
                return false;
            }

            sFileNameOfProject = sProjectNameIncoming + sZalriViaXMLMapInfoFileEnding;
            return true;
        }

        #endregion

        #region private bool GetDocumentationKeyAndIDnumber(string sDocumentationNameIncoming, ref string sKEY_DocumentationName)

        /// <summary>
        /// Unlike the two project-file builders, this one and the key builders below accept an
        /// empty name and return true in every case; the key is simply the name followed by the
        /// documentation ending.
        /// </summary>
        private bool GetDocumentationKeyAndIDnumber(string sDocumentationNameIncoming, ref string sKEY_DocumentationName)
        {
            sKEY_DocumentationName = sDocumentationNameIncoming + sDocumentationFileEnding;
            return true;
        }
        #endregion

        #region private bool GetBackGroundMapKeyAndIDnumber(string sBackGroundMapNameIncoming, ref string sKEY_BackGroundMapName)

        /// <summary>
        /// Same scheme as the documentation key: the name plus the background-map ending, with no
        /// check on the name.
        /// </summary>
        private bool GetBackGroundMapKeyAndIDnumber(string sBackGroundMapNameIncoming, ref string sKEY_BackGroundMapName)
        {
            sKEY_BackGroundMapName = sBackGroundMapNameIncoming + sBackGroundMapFileEnding;
            return true;
        }

        #endregion

        #region private bool GetBackGroundMapDocumentationKeyAndIDnumber(string sBackGroundMapDocumentationNameIncoming, ref string sKEY_BackGroundMapDocumentationName)

        /// <summary>
        /// The background-map documentation key is the name plus its own ending; an empty name
        /// gives the bare ending.
        /// </summary>
        private bool GetBackGroundMapDocumentationKeyAndIDnumber(string sBackGroundMapDocumentationNameIncoming, ref string sKEY_BackGroundMapDocumentationName)
        {
            sKEY_BackGroundMapDocumentationName = sBackGroundMapDocumentationNameIncoming + sBackGroundMapDocumentationFileEnding;
            return true;
        }
        #endregion

        #region private bool GetStringLineKeyAndIDnumber(string sStringLineNameIncoming, ref string sKEY_StringLineName)

        /// <summary>
        /// The string-line key is the name plus the string-line ending, returned through the ref
        /// argument.
        /// </summary>
        private bool GetStringLineKeyAndIDnumber(string sStringLineNameIncoming, ref string sKEY_StringLineName)
        {
            sKEY_StringLineName = sStringLineNameIncoming + sStringLineFileEnding;
            return true;
        }
        #endregion

        #region private bool GetClothoidLineKeyAndIDnumber(string sStringLineNameIncoming, ref string sKEY_ClothoidLineName)

        /// <summary>
        /// The parameter is named after string lines, but the ending appended is the clothoid one,
        /// so the key produced belongs to the clothoid scheme.
        /// </summary>
        private bool GetClothoidLineKeyAndIDnumber(string sStringLineNameIncoming, ref string sKEY_ClothoidLineName)
        {
            sKEY_ClothoidLineName = sStringLineNameIncoming + sClothoidLineFileEnding;
            return true;
        }
        #endregion

        #region public int[] AddToIntArray(int[] iOldArray, int iNewItem)

        /// <summary>
        /// The method adds a certain integer to the end of an array and returns the new array.
        /// </summary>
        /// <param name="iOldArray"></param>
        /// <param name="iNewItem"></param>
        /// <returns></returns>
        public int[] AddToIntArray(int[] iOldArray, int iNewItem)
        {
            // The incoming array is only read. The ArrayList copies its elements, so the caller's
            // array stays as it was and a new, longer array is returned. Example: {4, 7} with 9
            // gives a new {4, 7, 9} while {4, 7} is unchanged.
            int[] iNewArray = iOldArray;

            ArrayList arrayList = new ArrayList(iNewArray);

            arrayList.Add(iNewItem);

            // ToArray(typeof(int)) builds a typed int[] but is declared as System.Array, hence the
            // cast; each call allocates a fresh array, so appending in a loop copies the whole
            // array each time.
            iNewArray = (int[])arrayList.ToArray(typeof(int));

            return iNewArray;
        }

        #endregion

        #region For the project in use: Acc. public string CurrentProject, ZalriViaDiggingMode m_ZalriViaDiggingMode, and StoreCurr(..)
        /// <summary>
        /// Property for the project in use when running ZalriVia. To change current project: Call "StoreCurrentProject(sProjectNameIncoming)"
        /// </summary>
        public string CurrentProject
        {
            get
            {
                // Returns the in-memory name; it is not re-read from the settings file, so it
                // reflects the last value assigned, for example by StoreCurrentProject,
                // ChangeProjectName or DeleteProject, and is null after the last project has been
                // deleted.
                return this.ReadCurrentProject();
            }
        }
        #endregion

        #region public bool StoreCurrentProject(string sProjectNameIncoming, MainMenuForm mainMenuFormIncoming, bool bWhenCreateNewProject)

        /// <summary>
        /// Method for setting 'sVALUE_DPS_CurrentProject' to the argument 'sProjectNameIncoming'. Is used when the project path has
        /// been chosen through the 'Change Project' dialog box.
        /// </summary>
        /// <param name="sProjectNameIncoming"></param>
        /// <returns></returns>
        public bool StoreCurrentProject(string sProjectNameIncoming, MainMenuForm mainMenuFormIncoming, bool bWhenCreateNewProject)
        {
            // The lock covers the settings-file write and the in-memory fields so that other
            // callers of readWriteLock see them change together. CreateNewProject calls this
            // method while already holding the same lock, which works because a C# lock can be
            // re-entered by the thread that holds it.
            lock (readWriteLock)
            {
                string sFileName = ""; // In order to use ref in method to come + setting of currentProjectFileName.
                // Only an empty name fails here. The file is not checked for existence, so
                // switching to a name without a settings file still goes on to store it as
                // current.
                operationSuccessful = this.GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName);
                if (operationSuccessful == true)
                {
                    #region Debug

                    if (bDEBUG_SCE == true)
                    {
                        Console.WriteLine("\nStoreCurrentProject(): GetProjectFileNameAndIDnumber() successful. ref sFileName = " + sFileName);
                    }

                    #endregion

                    // Now change name in the file 'zalriViaProjectSettings.dps', where the 'sVALUE_DPS_CurrentProject'
                    // and the 'sKEY_DPS_CurrentProject' are stored:
                    StoreSingleSetting(sKEY_DPS_CurrentProject, sProjectNameIncoming, projectSettingsFileName, ref operationSuccessful);
                    // The new name is persisted in the shared settings file before any in-memory
                    // field changes, so a failed write leaves the current project exactly as it
                    // was.
                    if (operationSuccessful == true)
                    {
                        #region Debug

                        if (bDEBUG_SCE == true)
                        {
                            Console.WriteLine("\nStoreCurrentProject(): StoreSingleSetting() successful.");
                        }

                        #endregion

                        // 'sVALUE_DPS_CurrentProject' will be changed to the sProjectNameIncoming.
                        sVALUE_DPS_CurrentProject = sProjectNameIncoming;

                        // 'currentProjectFileName' will be changed to the sFileName-value determined above.
                        currentProjectFileName = sFileName;
                        // Loads the new project's settings into hashtableForCurrentProject. Its
                        // outcome overwrites operationSuccessful, and that value is what the
                        // method returns below, not the result of the earlier write.
                        this.GetHashtable(currentProjectFileName, ref this.hashtableForCurrentProject, ref operationSuccessful);

                        // mainMenuFormIncoming itself must not be null because it is dereferenced
                        // here; only its GPS information is optional, and the transformation and
                        // value to subtract are refreshed when it exists.
                        if (mainMenuFormIncoming.gpsInformation != null)
                        {
                            mainMenuFormIncoming.gpsInformation.UpdateTransformationAndHeightAdjustedAndValueToSubtract();
                        }
                        // When called during project creation (true), no map-info dialog is
                        // opened; otherwise a new SetXMLMapInfoForm is made visible and activated
                        // for the project just switched to.
                        if (!bWhenCreateNewProject)
                        {
                            SetXMLMapInfoForm SXIF = new SetXMLMapInfoForm(mainMenuFormIncoming);
                            SXIF.Visible = true;
                            SXIF.Activate();
                        }
                        // Runs after the fields and hashtable are updated, so the form shows the
                        // values of the new project.
                        mainMenuFormIncoming.SetProjectInformation();

                        // True only if the hashtable load succeeded; the persisted current-project
                        // key and the in-memory fields have already changed even when it did not.
                        return operationSuccessful;
                    }
                    else
                    {
                        #region Debug

                        if (bDEBUG_SCE == true)
                        {
                            Console.WriteLine("\nStoreCurrentProject(): StoreSingleSetting() failed.");
                        }

                        #endregion
                        // Nothing in memory has changed on this path; the stored key may or may
                        // not have been written, depending on where StoreSingleSetting failed.
                        return false; // Failure.
                    }
                }
                else
                {
                    #region Debug

                    if (bDEBUG_SCE == true)
                    {
                        Console.WriteLine("\nStoreCurrentProject(): GetProjectFileNameAndIDnumber() failed => Project does not exist.");
                    }

                    #endregion

                    // This path is reached only for an empty project name, since that is the only
                    // case in which the name builder returns false.
                    return false; // Failure.
                }
            }
        }
        #endregion

        #region private string ReadCurrentProject() - for the project in use: "lastChosenProject"

        /// <summary>
        /// The method reads the current project 'sVALUE_DPS_CurrentProject' (i.e., not 'sVALUE_ZalriViaProject_Temp').
        /// </summary>
        /// <returns></returns>
        private string ReadCurrentProject()
        {
            return sVALUE_DPS_CurrentProject;
        }

        #endregion

        #region public string[] GetAllProjectNames() + public int NumberOfProjects {get;}

        public string[] GetAllProjectNames()
        {
            // The folder must exist, or GetFiles throws. The result holds the full paths of files
            // directly in the folder, not in subfolders, in whatever order the file system yields,
            // so the project order is not guaranteed sorted.
            string[] sAllFilesInDirectory = System.IO.Directory.GetFiles(topLevelFolderPath); // Including path information.

            ArrayList alFiles = new ArrayList(new string[] { });

            for (int i = 0; i < sAllFilesInDirectory.Length; i++)
            {
                // Map-info files are skipped by an exact, case-sensitive comparison of the
                // extension, while text files are skipped case-insensitively. At this stage every
                // other file is kept as a project, whatever its extension.
                if (Path.GetExtension(sAllFilesInDirectory[i]) != sZalriViaXMLMapInfoFileEnding)
                {
                    if (Path.GetExtension(sAllFilesInDirectory[i]).ToLower() != ".txt")
                    {
                        alFiles.Add(Path.GetFileNameWithoutExtension(sAllFilesInDirectory[i])); // Remove path information.
                    }
                }
            }

            sAllFilesInDirectory = (string[])alFiles.ToArray(typeof(string));

            for (int i = 0; i < sAllFilesInDirectory.Length; i++)
            {
                // A second strip removes one more extension, so a file named "a.b.ext" ends up as
                // "a". Names with no further dot are unchanged by this pass.
                sAllFilesInDirectory[i] = Path.GetFileNameWithoutExtension(sAllFilesInDirectory[i]); // This is for getting rid of the extension.
            }

            // The project settings file itself is not a project, hence it is left out of the returned array.

            string[] ret = new string[sAllFilesInDirectory.Length - 1];
            // The result is one slot shorter than the list, so the settings file's base name is
            // expected among the names exactly once. Names before it keep their index and names
            // after it move down by one. Example: {"p1", settings name, "p2"} gives {"p1", "p2"}.
            bool bHasAlreadyBeenFound = false;
            for (int i = 0; i < sAllFilesInDirectory.Length; i++)
            {
                if (sAllFilesInDirectory[i] != Path.GetFileNameWithoutExtension(projectSettingsFileName))
                {
                    // Until the settings name has been passed, index i maps straight into ret;
                    // afterwards i - 1 closes the gap it left.
                    if (bHasAlreadyBeenFound == false) ret[i] = sAllFilesInDirectory[i];
                    else ret[i - 1] = sAllFilesInDirectory[i];
                }
                else
                {
                    bHasAlreadyBeenFound = true;
                }
            }
            return ret;
        }
        public int NumberOfProjects
        {
            get
            {
                // Rescans the folder on every read, so using it repeatedly, as in a loop bound,
                // touches the file system each time.
                return GetAllProjectNames().Length;
            }
        }
        #endregion

        #region public bool CreateNewProject(string sProjectNameIncoming, ...)
        /// <summary>
        /// The method creates a new project with default settings.
        /// </summary>
        /// <param name="sProjectNameIncoming"></param>
        /// <returns></returns>
        public bool CreateNewProject(string sProjectNameIncoming, DiggingModes_ZalriViaGPS digModeZalriViaGPSIncoming,
            dVector3 dValueToSubtractEverything, MainMenuForm mainMenuFormIncoming,
            bool bWriteValueToSubtract, SourceOfProjectFile sourceOfProject, long projectID, DateTime timeCorreespondingToFile)
        {
            // The whole creation sequence runs under readWriteLock, and the nested
            // StoreCurrentProject takes the same lock again on this thread.
            lock (readWriteLock)
            {
                // First lets "clean", i.e., remove unwanted "."s.
                sProjectNameIncoming = sProjectNameIncoming.Replace(".", "");

                // Dots have been removed first, so "site.1" becomes "site1" and the stored name,
                // the file name and the current-project key all use the same cleaned form.
                string sFileName = "";
                GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName); // Will update sFileName.
                // A fresh hashtable with just the project name seeds the new file; the other
                // settings are added key by key afterwards.
                Hashtable hashtableForCreateNewProject = new Hashtable();

                // NOTE: This is sort of "overkill", but these are the method arguments needed to endure GET/SET/STORE methods in this class.
                // Hence, just to make things useful without having to change code too much.
                hashtableForCreateNewProject.Add(sKEY_ProjectName_whose_VALUE_is_string, sProjectNameIncoming);
                // Writes the seed hashtable to the project's settings file before any per-key
                // write, so the later StoreSingleSetting calls find a file for this name.
                this.StoreHashtable(hashtableForCreateNewProject, sFileName, ref operationSuccessful);

                // Then make project current:
                StoreCurrentProject(sProjectNameIncoming, mainMenuFormIncoming, true);

                // Then, update new ZalriVia-specific settings:
                WriteDiggingModeZalriViaGPS(sProjectNameIncoming, digModeZalriViaGPSIncoming);

                // Each Write call rebuilds the file name from the cleaned name and stores one key,
                // overwriting operationSuccessful as it goes.
                WriteSourceOfProject(sProjectNameIncoming, sourceOfProject);

                WriteProjectID(sProjectNameIncoming, projectID);

                this.WriteTimeCorrespondingToFile(sProjectNameIncoming, timeCorreespondingToFile);

                // Then, update value to subtract from everything:
                if (bWriteValueToSubtract == true)
                {
                    // The value to subtract from everything is written only when requested, and it
                    // is written after the project has been made current.
                    WriteValueToSubtractEverything(sProjectNameIncoming, dValueToSubtractEverything, mainMenuFormIncoming);
                }

                // Returns the shared flag as left by the latest step that set it, not a
                // combination of all the steps above.
                return operationSuccessful;
            }
        }
        #endregion

        #region public bool ChangeProjectName(string sProjectNameIncoming, string sNewProjectName)

        /// <summary>
        ///  The method changes the name of the .dps-file of a certain project:
        /// </summary>
        /// <param name="sProjectNameIncoming"></param>
        /// <param name="sNewProjectName"></param>
        /// <returns></returns>
        public bool ChangeProjectName(string sProjectNameIncoming, string sNewProjectName)
        {
            string sFileName = "";
            // Only an empty old name fails here; whether the old settings file exists is not
            // checked before the write below.
            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName); // Will update sFileName.
            if (operationSuccessful == true)
            {
                // The stored name value inside the file changes first. The files are then renamed
                // to match, since file names are what GetAllProjectNames reports.
                this.StoreSingleSetting(sKEY_ProjectName_whose_VALUE_is_string, sNewProjectName, sFileName, ref operationSuccessful);

                // Then, if all went well, lets update 'sVALUE_DPS_CurrentProject'.
                if (operationSuccessful == true)
                {
                    // File.Move throws if the source is missing or the target name is already
                    // taken. Nothing in this method catches it, so the stored name may already
                    // have changed when that happens.
                    File.Move(topLevelFolderPath + sFileName, topLevelFolderPath + sNewProjectName + sZalriViaFileEnding);
                    string sOldXMLMapInfoFileName = "";
                    GetProjectFileNameAndIDnumberXMLMapInfo(sProjectNameIncoming, ref sOldXMLMapInfoFileName);
                    // The map-info file is optional, so it is moved only when present; afterwards
                    // both files carry the new base name.
                    if (File.Exists(topLevelFolderPath + sOldXMLMapInfoFileName))
                        File.Move(topLevelFolderPath + sOldXMLMapInfoFileName, topLevelFolderPath + sNewProjectName + sZalriViaXMLMapInfoFileEnding);

                    // The shared settings file and the in-memory current name need updating only
                    // when the renamed project is the current one; other renames return true at
                    // once.
                    if (sVALUE_DPS_CurrentProject == sProjectNameIncoming)
                    {
                        #region Debug
                        if (bDEBUG == true)
                        {
                            Console.WriteLine("\nChangeProjectName(): sVALUE_DPS_CurrentProject == sProjectNameIncoming.");
                        }
                        #endregion

                        // Meaning that the project in view for the user should also be updated.
                        this.StoreSingleSetting(sKEY_DPS_CurrentProject, sNewProjectName, projectSettingsFileName,
                            ref operationSuccessful);
                        if (operationSuccessful == true)
                        {
                            #region Debug
                            if (bDEBUG == true)
                            {
                                Console.WriteLine("\nChangeProjectName() successfull. Returning 'true'.");
                            }
                            #endregion

                            sVALUE_DPS_CurrentProject = sNewProjectName;
                            // Rebuilt from the new name with the same ending, so it matches the
                            // settings file moved above and later per-project reads of the current
                            // project find it.
                            currentProjectFileName = sNewProjectName + sZalriViaFileEnding;

                            return true; // Project changed OK.
                        }
                        else
                        {
                            #region Debug
                            if (bDEBUG == true)
                            {
                                Console.WriteLine("\nChangeProjectName() failed to update 'sVALUE_DPS_CurrentProject'. Returning 'false'.");
                            }
                            #endregion

                            // On this path the files have already been renamed, but the
                            // current-project key and fields still hold the old name.
                            return false; // Failed to update 'sVALUE_DPS_CurrentProject'.
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    #region Debug
                    if (bDEBUG == true)
                    {
                        Console.WriteLine("\nChangeProjectName(): Failed. Returning 'false'.");
                    }
                    #endregion

                    return false; // Failed.
                }
            }
            else
            {
                #region Debug
                if (bDEBUG == true)
                {
                    Console.WriteLine("\nChangeProjectName(): Project does not exist. Returning 'false'.");
                }
                #endregion

                return false; // Project does not exist.
            }
        }
        #endregion

        #region public void WriteCurrentLineToReadAgainstStringLine(string stringLineIncoming) + public void ReadCurrentLineToReadAgainstStringLine()  
        /// <summary>
        /// Method for writing setting to keep track of the current string line that the project has been read against.
        /// </summary>
        /// <param name="sProjectNameIncoming"></param>
        /// <param name="stringLineLayerIncoming"></param>
        public void WriteCurrentLineToReadAgainstStringLine(string sProjectNameIncoming, string stringLineLayerIncoming)
        {
            string sFileName = "";
            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName); // Will update sFileName.
            if (operationSuccessful == true)
            {
                // Nothing is returned; success or failure shows only in operationSuccessful once
                // the call is done.
                StoreSingleSetting(sCurrentLineToReadAgainstStringLine, stringLineLayerIncoming, sFileName,
                    ref operationSuccessful);
            }
        }

        /// <summary>
        /// Method for reading setting to keep track of the current string line that the project has been read against.
        /// If no setting is stored, the center line of the layer (if any) is returned.
        /// </summary>
        /// <param name="sProjectNameIncoming"></param>
        /// <param name="stringLineLayerIncoming"></param>
        public string ReadCurrentLineToReadAgainstStringLine(string sProjectNameIncoming, StringLineLayer stringLineLayerIncoming)
        {
            // The placeholder is cast only when ReadSingleSetting reports success, so it is never
            // cast on the fallback paths.
            object oRet = new object();

            string sFileName = "";
            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName); // Will update sFileName.

            if (operationSuccessful == true)
            {
                // A stored value that is not a string makes the cast below throw, and this method
                // does not catch it.
                ReadSingleSetting(sCurrentLineToReadAgainstStringLine, sFileName, ref oRet, ref operationSuccessful);

                if (operationSuccessful == true)
                {
                    return (string)oRet;
                }

                // I.e., project has no project specific settings yet. Hence choose the center line of the layer:
                string sCenterLineName = "";
                // Fallback when nothing is stored: the first string line flagged bCenterLine
                // supplies its original name, and with no such line the result is an empty string.
                // The layer argument must not be null on this path.
                for (int i = 0; i < stringLineLayerIncoming.stringLinesInLayer.Length; i++)
                {
                    if (stringLineLayerIncoming.stringLinesInLayer[i].bCenterLine)
                    {
                        sCenterLineName = stringLineLayerIncoming.stringLinesInLayer[i].sOriginalName;
                        break;
                    }
                }
                return sCenterLineName;
            }
            else return ""; // For when GetProjectFileNameAndIDnumber() fails.
        }
        #endregion

        #region public void WriteFlakeLockedStringLine(string stringLineLayerIncoming) + public string ReadFlakeLockedStringLine(string sProjectNameIncoming)
        /// <summary>
        /// Method for writing setting to keep track of the current flake locked string line (if any) that the project has merged up to a certain distance.
        /// </summary>
        /// <param name="sProjectNameIncoming"></param>
        /// <param name="stringLineLayerIncoming"></param>
        public void WriteFlakeLockedStringLine(string sProjectNameIncoming, string stringLineLayerIncoming)
        {
            string sFileName = "";
            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName); // Will update sFileName.
            if (operationSuccessful == true)
            {
                StoreSingleSetting(sFlakeLockedStringLine, stringLineLayerIncoming, sFileName,
                    ref operationSuccessful);
            }
        }

        /// <summary>
        /// Method for reading setting to keep track of the current flake locked string line (if any) that the project has merged up to a certain distance.
        /// </summary>
        /// <param name="sProjectNameIncoming"></param>
        /// <param name="mainMenuFormIncoming"></param>
        public string ReadFlakeLockedStringLine(string sProjectNameIncoming, MainMenuForm mainMenuFormIncoming)
        {
            // Returns the stored flake-locked line only if it is still part of the current layer;
            // every negative outcome gives the form's Project_None text.
            string sFileName = "";
            object oRet = new object();
            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName); // Will update sFileName.

            if (operationSuccessful == true)
            {
                ReadSingleSetting(sFlakeLockedStringLine, sFileName, ref oRet, ref operationSuccessful);

                if (operationSuccessful == true)
                {
                    string sStringLineThatIsFlakeLockedInProjectSettings = (string)oRet; // Not the "real" name.

                    // Let's first check if that string line is within the current layer:
                    // (Because otherwise the method below might fail...)
                    int iCurrentLayer = mainMenuFormIncoming.zalriViaProjectSettingsIO.ReadCurrentLayer(
                        mainMenuFormIncoming.zalriViaProjectSettingsIO.CurrentProject, mainMenuFormIncoming);

                    // The layer checked is the current layer of the form's current project, not
                    // necessarily of sProjectNameIncoming, and the index must be within
                    // stringLineLayerArray.
                    bool bStringLineIsWithinCurrentLayer = false;
                    // Names are matched on sOriginalName by exact, case-sensitive comparison, the
                    // same field the center-line fallback returns.
                    for (int i = 0; i < mainMenuFormIncoming.xmlMapInfo.stringLineLayerArray[iCurrentLayer].stringLinesInLayer.Length; i++)
                    {
                        if (mainMenuFormIncoming.xmlMapInfo.stringLineLayerArray[iCurrentLayer].stringLinesInLayer[i].sOriginalName == sStringLineThatIsFlakeLockedInProjectSettings)
                        {
                            bStringLineIsWithinCurrentLayer = true;
                            break;
                        }
                    }

                    if (bStringLineIsWithinCurrentLayer == false)
                    {
                        // A stored line that is no longer in the current layer is reported as none
                        // rather than returned, so callers never get a name they cannot find in
                        // that layer.
                        return mainMenuFormIncoming.allTextStrings.Project_None;
                    }

                    // Meaning that the re-read string line is within the current layer. Hence it can be returned.
                    return sStringLineThatIsFlakeLockedInProjectSettings;
                }
                else return mainMenuFormIncoming.allTextStrings.Project_None; // I.e., project has no project specific settings yet..
            }
            else return mainMenuFormIncoming.allTextStrings.Project_None; // For when GetProjectFileNameAndIDnumber() fails.
        }
        #endregion

        #region "Line-creation"-methods

        /// <summary>
        /// Stores the flag in the named project's settings file; no value is returned, so the
        /// outcome shows only in operationSuccessful.
        /// </summary>
        public void WriteUseCreatedLinePointsAndLine(string sProjectNameIncoming, bool bUseCreatedLine)
        {
            string sFileName = "";
            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName); // Will update sFileName.
            if (operationSuccessful == true)
            {
                StoreSingleSetting(sUseCreatedLinePointsAndLine, bUseCreatedLine, sFileName,
                    ref operationSuccessful);
            }
        }
        /// <summary>
        /// Returns false both for a stored false and for a missing setting or an empty name, so the
        /// caller cannot tell these cases apart.
        /// </summary>
        public bool ReadUseCreatedLinePointsAndLine(string sProjectNameIncoming, MainMenuForm mainMenuFormIncoming)
        {
            string sFileName = "";
            object oRet = new object();
            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName); // Will update sFileName.

            if (operationSuccessful == true)
            {
                ReadSingleSetting(sUseCreatedLinePointsAndLine, sFileName, ref oRet, ref operationSuccessful);

                if (operationSuccessful == true)
                {
                    return (bool)oRet;
                }
                else return false; // I.e., project has no project specific settings yet..
            }
            else return false; // For when GetProjectFileNameAndIDnumber() fails.
        }


        public void WritePointsToReadPointsAndLine(string sProjectNameIncoming, int iIFirstPoint, int iJFirstPoint,
            int iISecondPoint, int iJSecondPoint)
        {
            string sFileName = "";
            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName); // Will update sFileName.
            if (operationSuccessful == true)
            {
                // First point:
                StoreSingleSetting(sPointsToReadPointsAndLineIFirstPoint, iIFirstPoint, sFileName,
                    ref operationSuccessful);
                StoreSingleSetting(sPointsToReadPointsAndLineJFirstPoint, iJFirstPoint, sFileName,
                    ref operationSuccessful);

                // Second point:
                StoreSingleSetting(sPointsToReadPointsAndLineISecondPoint, iISecondPoint, sFileName,
                    ref operationSuccessful);
                StoreSingleSetting(sPointsToReadPointsAndLineJSecondPoint, iJSecondPoint, sFileName,
                    ref operationSuccessful);
            }
        }
        /// <summary>
        /// Out parameters must be assigned on every path, hence the zeros both in the else branch
        /// and in the catch.
        /// </summary>
        public void ReadPointsToReadPointsAndLine(string sProjectNameIncoming, out int iIFirstPoint, out int iJFirstPoint,
            out int iISecondPoint, out int iJSecondPoint)
        {
            try
            {
                string sFileName = "";
                object oRet = new object();
                operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName); // Will update sFileName.

                if (operationSuccessful == true)
                {
                    // First point:
                    ReadSingleSetting(sPointsToReadPointsAndLineIFirstPoint, sFileName, ref oRet, ref operationSuccessful);
                    // The success flag of each read is not checked before the cast. A cast that
                    // throws lands in the catch, which sets all four values to zero, including
                    // those already read.
                    iIFirstPoint = (int)oRet;

                    ReadSingleSetting(sPointsToReadPointsAndLineJFirstPoint, sFileName, ref oRet, ref operationSuccessful);
                    iJFirstPoint = (int)oRet;

                    // Second point:
                    ReadSingleSetting(sPointsToReadPointsAndLineISecondPoint, sFileName, ref oRet, ref operationSuccessful);
                    iISecondPoint = (int)oRet;

                    ReadSingleSetting(sPointsToReadPointsAndLineJSecondPoint, sFileName, ref oRet, ref operationSuccessful);
                    iJSecondPoint = (int)oRet;

                }
                else
                {
                    iIFirstPoint = 0;
                    iISecondPoint = 0;
                    iJFirstPoint = 0;
                    iJSecondPoint = 0;
                }
            }
            catch
            {
                iIFirstPoint = 0;
                iISecondPoint = 0;
                iJFirstPoint = 0;
                iJSecondPoint = 0;
            }
        }

        /// <summary>
        /// Stores the index of the line to choose as an int key in the project's settings file.
        /// </summary>
        public void WriteCurrentLinePointsAndLine(string sProjectNameIncoming, int iLineToChooseIncoming)
        {
            string sFileName = "";
            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName); // Will update sFileName.
            if (operationSuccessful == true)
            {
                StoreSingleSetting(sCurrentLinePointsAndLine, iLineToChooseIncoming, sFileName,
                    ref operationSuccessful);
            }
        }
        #endregion
        /// <summary>
        /// Returns 0 for a missing setting or an empty name, which is the same value as a stored
        /// index of 0.
        /// </summary>
        public int ReadCurrentLinePointsAndLine(string sProjectNameIncoming, MainMenuForm mainMenuFormIncoming)
        {
            string sFileName = "";
            object oRet = new object();
            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName); // Will update sFileName.

            if (operationSuccessful == true)
            {
                ReadSingleSetting(sCurrentLinePointsAndLine, sFileName, ref oRet, ref operationSuccessful);

                if (operationSuccessful == true)
                {
                    return (int)oRet;
                }
                else return 0; // I.e., project has no project specific settings yet..
            }
            else return 0; // For when GetProjectFileNameAndIDnumber() fails.
        }

        #region public string[] GetProjectPath(string sProjectNameIncoming, bool bZalriViaOrXMLMapInfo)

        /// <summary>
        /// The method returns the full path information for the normal ZalriVia project .dps -file stored on the tablet.
        /// E.g., sProjectNameIncoming = "mypath" -> C:\Projects\mypath.dps
        /// And in the second position of the return array, if the project also has an .xmlmapinfo.
        /// In the first position, otherwise, returned is String.Empty.
        /// </summary>
        /// <param name="sProjectNameIncoming"></param>
        /// <returns></returns>
        public string[] GetProjectPath(string sProjectNameIncoming, MainMenuForm mainMenuFormincoming)
        {
            // Both slots start as String.Empty, so a caller can test ret[0] to learn whether the
            // settings file exists.
            string sFileName = "";
            string[] ret = new string[2];
            ret[0] = String.Empty;
            ret[1] = String.Empty;

            operationSuccessful
               = this.GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName);
            // Both an empty name and a missing settings file leave both slots empty.
            if ((operationSuccessful) && (System.IO.File.Exists(topLevelFolderPath
               + sFileName)))
            {
                ret[0] = topLevelFolderPath + sFileName;
                // sFileName is reused for the map-info name. ret[1] is filled whenever the
                // settings file exists, without checking that the map-info file is there, so
                // callers that need it must test it themselves.
                operationSuccessful = GetProjectFileNameAndIDnumberXMLMapInfo(sProjectNameIncoming, ref sFileName);
                ret[1] = topLevelFolderPath + sFileName;
            }

            return ret;
        }


        #endregion

        #region public bool DeleteProject(string sProjectNameIncoming, MainMenuForm mainMenuFormincoming)

        public bool DeleteProject(string sProjectNameIncoming, MainMenuForm mainMenuFormincoming)
        {
            // Any exception from the file operations or from switching projects is caught and
            // reported as false.
            try
            {
                string sFileName = "";

                #region Debug
                if (bDEBUG_DelEx == true)
                {
                    Console.WriteLine("\n -#- DeleteProject() entered with sProjectNameIncoming = " + sProjectNameIncoming);
                }
                #endregion

                operationSuccessful
                    = this.GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName);
                if (operationSuccessful == true)
                {
                    #region Debug
                    if (bDEBUG_DelEx == true)
                    {
                        Console.WriteLine("\n -#- DeleteProject(): ref sFileName = "
                            + sFileName);
                    }
                    #endregion

                    // Main path: the settings file exists and is deleted first, then the map-info
                    // file if present.
                    if (System.IO.File.Exists(topLevelFolderPath + sFileName) == true)
                    {
                        System.IO.File.Delete(topLevelFolderPath + sFileName);

                        // operationSuccessful is set again here, and its value decides the true or
                        // false result further down.
                        operationSuccessful = GetProjectFileNameAndIDnumberXMLMapInfo(sProjectNameIncoming, ref sFileName);
                        if (System.IO.File.Exists(topLevelFolderPath + sFileName) == true)
                            System.IO.File.Delete(topLevelFolderPath + sFileName);

                        #region Now, lets also check if the project to be deleted was the loaded project.

                        if (sVALUE_DPS_CurrentProject == sProjectNameIncoming)
                        {
                            // Get all projects besides the one going to be deleted:
                            string[] sAllProjectNames = this.GetAllProjectNames();

                            // If any project left, then:
                            if (sAllProjectNames.Length > 0)
                            {
                                // Since the file is already deleted, it no longer appears in the
                                // list, so the first remaining name in folder listing order
                                // becomes current. Passing false opens the map-info dialog for it,
                                // as a regular project change does.
                                this.StoreCurrentProject(sAllProjectNames[0], mainMenuFormincoming, false);
                            }
                            else
                            {
                                // With no project left, all three current-project fields are
                                // cleared to null, so CurrentProject then returns null. The key in
                                // the shared settings file is not changed here.
                                sVALUE_DPS_CurrentProject = null;
                                currentProjectFileName = null;
                                hashtableForCurrentProject = null;
                            }
                        }
                        #endregion

                        if (operationSuccessful == true)
                        {
                            #region Debug
                            if (bDEBUG_DelEx == true)
                            {
                                Console.WriteLine("\n -#- DeleteProject(): Project successfully deleted. Returning 'true'.");
                                Console.WriteLine("\n -#- DeleteProject(): 'sVALUE_DPS_CurrentProject' = "
                                    + sVALUE_DPS_CurrentProject);
                                Console.WriteLine("\n -#- DeleteProject(): NumberOfProjects() returns = "
                                    + NumberOfProjects.ToString());
                            }
                            #endregion

                            return true; // Success.
                        }
                        else
                        {
                            #region Debug
                            if (bDEBUG_DelEx == true)
                            {
                                Console.WriteLine("\n -#- DeleteProject(): Project not successfully deleted. Returning 'false'.");
                            }
                            #endregion

                            return false; // Failure.
                        }
                    }
                    else
                    {
                        // Fallback when no settings file exists: every file in the folder whose
                        // name up to the first dot equals the project name is deleted, whatever
                        // its extension. Example: for "p1", "p1.xmlmapinfo" and "p1.old.bak" are
                        // removed, but "p10.dps" is not. The current-project fields are not
                        // touched on this path.
                        bool success = false;
                        string[] ret = Directory.GetFiles(topLevelFolderPath);
                        for (int i = 0; i < ret.Length; i++)
                        {
                            if (Path.GetFileName(ret[i]).Split(new char[] { '.' })[0] == sProjectNameIncoming)
                            {
                                File.Delete(ret[i]);
                                success = true;
                            }
                        }
                        // True if at least one file matched and was deleted, false if none did.
                        return success;
                    }
                }
                else
                {
                    #region Debug
                    if (bDEBUG_DelEx == true)
                    {
                        Console.WriteLine("\n -#- DeleteProject(): 'GetProjectFileNameAndIDnumber()' returned 'false'.");
                    }
                    #endregion

                    return false; // Failure.
                }
            }
            catch (Exception exc)
            {
                exc.ToString();
                return false;
            }
        }

        #endregion

        #region public bool DoesProjectAlreadyExist(string sProjectNameIncoming)

        public bool DoesProjectAlreadyExist(string sProjectNameIncoming)
        {
            return false;
        }
        #endregion

        #region public ZalriViaDiggingMode sZalriViaDiggingMode and StoreDDPDM + public bool WriteZalriViaDiggingMode and ReadZalriViaDiggingMode

        /// <summary>
        /// The digging mode is written to both the settings file and the map-info file, so it can
        /// be read from either. The second write happens only after the first has succeeded.
        /// </summary>
        public bool WriteDiggingModeZalriViaGPS(string sProjectNameIncoming, DiggingModes_ZalriViaGPS sDiggingModeZalriViaGPSIncoming)
        {
            string sFileName = "";

            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName);
            if (operationSuccessful == true)
            {
                StoreSingleSetting(sDiggingModeZalriViaGPSFileName, sDiggingModeZalriViaGPSIncoming, sFileName,
                    ref operationSuccessful);
                if (operationSuccessful == true)
                {
                    // sFileName is reused for the map-info name; the value returned is that of the
                    // second write.
                    operationSuccessful = GetProjectFileNameAndIDnumberXMLMapInfo(sProjectNameIncoming, ref sFileName);

                    if (operationSuccessful == true)
                    {
                        StoreSingleSetting(sDiggingModeZalriViaGPSFileName, sDiggingModeZalriViaGPSIncoming, sFileName,
                            ref operationSuccessful);
                    }

                    return operationSuccessful;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public DiggingModes_ZalriViaGPS ReadDiggingModeZalriViaGPS(string sProjectNameIncoming)
        {
            string sFileName = "";
            object oRet = new object();

            // The current project's mode is read from its settings file, and any other project's
            // mode from its map-info file, which WriteDiggingModeZalriViaGPS also fills.
            if (sProjectNameIncoming == this.CurrentProject)
            {
                operationSuccessful = this.GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName);
            }
            else
            {
                operationSuccessful = this.GetProjectFileNameAndIDnumberXMLMapInfo(sProjectNameIncoming, ref sFileName);
            }

            if (operationSuccessful == true)
            {
                ReadSingleSetting(sDiggingModeZalriViaGPSFileName, sFileName,
                    ref oRet, ref operationSuccessful);

                if (operationSuccessful == true)
                {
                    try
                    {
                        // If the stored value cannot be unboxed to the enum, Unknown is returned,
                        // the same as for a missing key or an empty name.
                        return (DiggingModes_ZalriViaGPS)oRet;
                    }
                    catch (Exception exc)
                    {
                        exc.ToString();
                        return DiggingModes_ZalriViaGPS.Unknown;
                    }
                }
                else return DiggingModes_ZalriViaGPS.Unknown;
            }
            else return DiggingModes_ZalriViaGPS.Unknown;
        }



        /// <summary>
        /// Writes only to the settings file, unlike the digging mode, which also goes into the
        /// map-info file.
        /// </summary>
        public bool WriteSourceOfProject(string sProjectNameIncoming, SourceOfProjectFile sSourceOfProjectIncoming)
        {
            string sFileName = "";

            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName);
            if (operationSuccessful == true)
            {
                // The value is stored as int. The read casts the boxed value straight to the enum,
                // and a failed cast gives MadeInZalriVia.
                StoreSingleSetting(sSourceOfProjectFileName, (int)sSourceOfProjectIncoming, sFileName,
                    ref operationSuccessful);
                if (operationSuccessful == true)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public SourceOfProjectFile ReadSourceOfProject(string sProjectNameIncoming)
        {
            string sFileName = "";
            object oRet = new object();

            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName);
            if (operationSuccessful == true)
            {
                ReadSingleSetting(sSourceOfProjectFileName, sFileName, ref oRet, ref operationSuccessful);
                if (operationSuccessful == true)
                {
                    try
                    {
                        return (SourceOfProjectFile)oRet;
                    }
                    catch (Exception exc)
                    {
                        exc.ToString();
                        // MadeInZalriVia is the fallback for a missing key, a bad type and an
                        // empty name alike.
                        return SourceOfProjectFile.MadeInZalriVia;
                    }
                }
                else return SourceOfProjectFile.MadeInZalriVia;
            }
            else return SourceOfProjectFile.MadeInZalriVia;
        }


        /// <summary>
        /// Stores the ID as a long in the project's settings file; the result reflects that single
        /// store.
        /// </summary>
        public bool WriteProjectID(string sProjectNameIncoming, long sProjectIDIncoming)
        {
            string sFileName = "";

            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName);
            if (operationSuccessful == true)
            {
                StoreSingleSetting(sProjectIDFileName, sProjectIDIncoming, sFileName,
                    ref operationSuccessful);
                if (operationSuccessful == true)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

       public  long ReadProjectID(string sProjectNameIncoming)
        {
            object oRet = new object();
            string sFileName = "";

            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName);
            if (operationSuccessful == true)
            {
                ReadSingleSetting(sProjectIDFileName, sFileName, ref oRet, ref operationSuccessful);
                if (operationSuccessful == true)
                {
                    try
                    {
                        // Unboxing with (long) succeeds only for a boxed long, so a value that
                        // comes back as another numeric type throws and yields 0, the same as a
                        // missing key or an empty name.
                        return (long)oRet;
                    }
                    catch (Exception exc )
                    {
                        exc.ToString();
                        return 0;
                    }
                }
                else return 0;
            }
            else return 0;
        }

        /// <summary>
        /// Same pattern as the project ID, stored as a long under the site key.
        /// </summary>
        public bool WriteSiteID(string sProjectNameIncoming, long sSiteIDIncoming)
        {
            string sFileName = "";

            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName);
            if (operationSuccessful == true)
            {
                StoreSingleSetting(sSiteIDFileName, sSiteIDIncoming, sFileName,
                    ref operationSuccessful);
                if (operationSuccessful == true)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public long ReadSiteID(string sProjectNameIncoming)
        {
            object oRet = new object();
            string sFileName = "";

            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName);
            if (operationSuccessful == true)
            {
                ReadSingleSetting(sSiteIDFileName, sFileName, ref oRet, ref operationSuccessful);
                if (operationSuccessful == true)
                {
                    try
                    {
                        // Same unboxing rule and default of 0 as ReadProjectID.
                        return (long)oRet;
                    }
                    catch (Exception exc)
                    {
                        exc.ToString();
                        return 0;
                    }
                }
                else return 0;
            }
            else return 0;
        }

        #region Last category

        /// <summary>
        /// Stores the last category string for the named project in its settings file.
        /// </summary>
        public bool WriteLastCategory(string sProjectNameIncoming, string sLastCategoryIncoming)
        {
            string sFileName = "";

            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName);
            if (operationSuccessful == true)
            {
                StoreSingleSetting(sLastCategoryFileName, sLastCategoryIncoming, sFileName,
                    ref operationSuccessful);
                if (operationSuccessful == true)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public string ReadLastCategory(string sProjectNameIncoming)
        {
            object oRet = new object();
            string sFileName = "";

            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName);

            if (operationSuccessful == true)
            {
                ReadSingleSetting(sLastCategoryFileName, sFileName, ref oRet, ref operationSuccessful);
                if (operationSuccessful == true)
                {
                    try
                    {
                        // A stored value that is not a string makes the cast throw and gives
                        // String.Empty; a stored null would be returned as null.
                        return (string)oRet;
                    }
                    catch (Exception exc)
                    {
                        exc.ToString();
                        return String.Empty;
                    }
                }
                else return String.Empty;
            }
            else
            {
                return String.Empty;
            }
        }
        #endregion

        #region Last Code

        /// <summary>
        /// Same pattern as the last category, stored under the last-code key.
        /// </summary>
        public bool WriteLastCode(string sProjectNameIncoming, string sLastCodeIncoming)
        {
            string sFileName = "";

            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName);
            if (operationSuccessful == true)
            {
                StoreSingleSetting(sLastCodeFileName, sLastCodeIncoming, sFileName,
                    ref operationSuccessful);
                if (operationSuccessful == true)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public string ReadLastCode(string sProjectNameIncoming)
        {
            object oRet = new object();
            string sFileName = "";

            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName);

            if (operationSuccessful == true)
            {
                ReadSingleSetting(sLastCodeFileName, sFileName, ref oRet, ref operationSuccessful);
                if (operationSuccessful == true)
                {
                    try
                    {
                        // Same outcomes as ReadLastCategory: String.Empty for a missing key, an
                        // empty name or a non-string value.
                        return (string)oRet;
                    }
                    catch (Exception exc)
                    {
                        exc.ToString();
                        return String.Empty;
                    }
                }
                else return String.Empty;
            }
            else
            {
                return String.Empty;
            }
        }
        #endregion

        /// <summary>
        /// Stores the DateTime for the project; ReadTimeCorrespondingToFile reads it back only for
        /// some project sources.
        /// </summary>
        public bool WriteTimeCorrespondingToFile(string sProjectNameIncoming, DateTime sTimeCorrespondingToFileIncoming)
        {
            string sFileName = "";

            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName);

            if (operationSuccessful == true)
            {
                this.StoreSingleSetting(sTimeCorrespondingToFileFileName, sTimeCorrespondingToFileIncoming, 
                    sFileName, ref operationSuccessful);

                if (operationSuccessful == true)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The fallbacks here are DateTime.Now, the moment of the call, so a project with no stored
        /// time reports a different time on each read.
        /// </summary>
        public DateTime ReadTimeCorrespondingToFile(string sProjectNameIncoming, 
            SourceOfProjectFile sourceOfProject)
        {
            string sFileName = "";
            object oRet = new object();

            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, 
                ref sFileName);

            if (operationSuccessful == true)
            {
                // The stored time is used only for the projects made here or brought on a USB drive. Other sources take the
                // project's creation time instead.
                if (sourceOfProject == SourceOfProjectFile.MadeInZalriVia
                    || sourceOfProject == SourceOfProjectFile.USBPen)
                {
                    this.ReadSingleSetting(sTimeCorrespondingToFileFileName, sFileName, 
                        ref oRet, ref operationSuccessful);

                    if (operationSuccessful == true)
                    {
                        try
                        {
                            return (DateTime)oRet;
                        }
                        catch (Exception exc)
                        {
                            exc.ToString();
                            return DateTime.Now;
                        }
                    }
                    else return DateTime.Now;
                }
                else
                    return this.ReadDateTimeProjectCreated(sProjectNameIncoming);
            }
            else
            {
                return DateTime.Now;
            }
        }

        /// <summary>
        /// Line thickness is kept in the shared settings file, not per project, so no project name
        /// is needed and the value applies whichever project is current.
        /// </summary>
        public bool WriteLineThicknessStringLine(float lineThicknessStringLineIncoming)
        {
            StoreSingleSetting(sLineThicknessFileName, lineThicknessStringLineIncoming, projectSettingsFileName, ref operationSuccessful);

            if(operationSuccessful == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 2 is the default width for a missing key or a value that is not a boxed float; a stored
        /// double, for instance, would not unbox to float and would give 2.
        /// </summary>
        public float ReadLineThicknessStringLine()
        {
            object oRet = new object();

            this.ReadSingleSetting(sLineThicknessFileName, projectSettingsFileName,
                ref oRet, ref operationSuccessful);

            if(operationSuccessful == true)
            {
                try
                {
                    return (float)oRet;
                }
                catch (Exception exc)
                {
                    exc.ToString();
                    return 2f;
                }
            }
            else return 2f;
        }

        /// <summary>
        /// Same shared-file storage as the string-line thickness, under the background-map key.
        /// </summary>
        public bool WriteLineThicknessBackGroundMap(float lineThicknessBackGroundMapIncoming)
        {
            StoreSingleSetting(sLineThicknessBackGroundMapFileName, lineThicknessBackGroundMapIncoming, projectSettingsFileName, ref operationSuccessful);

            if (operationSuccessful == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same unboxing rule and default of 2 as ReadLineThicknessStringLine, read from the shared
        /// settings file.
        /// </summary>
        public float ReadLineThicknessBackGroundMap()
        {
            object oRet = new object();

            this.ReadSingleSetting(sLineThicknessBackGroundMapFileName, projectSettingsFileName,
                ref oRet, ref operationSuccessful);

            if (operationSuccessful == true)
            {
                try
                {
                    return (float)oRet;
                }
                catch (Exception exc)
                {
                    exc.ToString();
                    return 2f;
                }
            }
            else return 2f;
        }


        #region HeightAdjusted*********************
        /// <summary>
        /// The height adjustment is stored per project as a string rather than as a number.
        /// </summary>
        public bool WriteProjectHeightAdjusted(string sProjectNameIncoming,
           string sProjectHeightAdjustedIncoming)
        {
            string sFileName = "";

            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming,
                ref sFileName);

            if (operationSuccessful == true)
            {
                this.StoreSingleSetting(sProjectHeightAdjustedFileName,
                    sProjectHeightAdjustedIncoming, sFileName, ref operationSuccessful);

                if (operationSuccessful == true)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the string "0" as default for a missing key, an empty name or a value that is
        /// not a string.
        /// </summary>
        public string ReadProjectHeightAdjusted(string sProjectNameIncoming)
        {
            string sFileName = "";
            object oRet = new object();

            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming,
                ref sFileName);

            if (operationSuccessful == true)
            {
                this.ReadSingleSetting(sProjectHeightAdjustedFileName, sFileName,
                    ref oRet, ref operationSuccessful);

                if (operationSuccessful == true)
                {
                    try
                    {
                        return (string)oRet;
                    }
                    catch (Exception exc)
                    {
                        exc.ToString();
                        return "0";
                    }
                }
                else return "0";
            }
            else
            {
                return "0";
            }
        }

        #endregion

        /// <summary>
        /// Stored in the shared settings file like the line thickness values, so it applies to all
        /// projects.
        /// </summary>
        public bool WriteFillRectangles(bool sFillRectanglesIncoming)
        {
            StoreSingleSetting(sFillRectanglesFileName, sFillRectanglesIncoming, projectSettingsFileName, ref operationSuccessful);

            if (operationSuccessful == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion
    }
}
