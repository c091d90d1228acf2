/*
 * Keeps a folder tree in memory as a flat list of ID, name and parent-ID entries, and answers
 * questions about it by linear scans. Upward walks follow ParentID until an entry whose parent is
 * TopLevelID. Downward walks recurse over entries whose ParentID matches, so the links must form a
 * tree: a cycle makes the recursion never end. These walks feed export path building, subtree plan
 * filtering and top-folder lookup, while SetName and DeleteFolders change the list in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ZalriVia.Business.Entities
{
    public class FolderStructureClass
    {
        /// <summary>
        /// A value type, so reading Folders[i] yields a copy; any change must replace the whole
        /// element, as SetName does.
        /// </summary>
        public struct FolderStructure
        {
            public long ID { get; set; }
            public string Name { get; set; }
            public long ParentID { get; set; }
        }

        /// <summary>
        /// Flat list of all folders. DeleteFolders swaps in a new list, so references to the old
        /// list stop seeing later changes.
        /// </summary>
        public List<FolderStructure> Folders = new List<FolderStructure>();

        public FolderStructureClass(long id)
        {
            ID = id;
        }
        public bool OnlyForList { get; set; }
        public long ID { get; set; }
        public string Name { get; set; }
        public long CompanyID { get; set; }
        public string UserNameChanged { get; set; }
        public long UserIdChanged { get; set; }
        public DateTime LastChanged { get; set; }

        /// <summary>
        /// The parent value that ends the upward walks, and the value GetParentID returns for an
        /// unknown ID.
        /// </summary>
        public static long TopLevelID
        {
            get
            {
                return -3;
            }
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Returns one more than what Kinematics.GetValues.GetLargestItem yields for all current
        /// IDs. Example: IDs 1, 4 and 2 with that call yielding 4 give a new ID of 5.
        /// </summary>
        public long GetNewFolderID()
        {
            long[] listOfFolderIDs = new long[Folders.Count];
            for (int i = 0; i < Folders.Count; i++)
            {
                listOfFolderIDs[i] = Folders[i].ID;
            }
            return 1 + Kinematics.GetValues.GetLargestItem(listOfFolderIDs);
        }

        /// <summary>
        /// Matches on Name (case-sensitive ordinal ==) and ParentID only, ignoring ID, so a name
        /// may repeat under different parents. Example: if "Roads" exists under 7, "roads" under 7
        /// does not count as existing.
        /// </summary>
        public bool DoesStructureAlreadyExist(FolderStructure folderStructure)
        {
            for (int i = 0; i < Folders.Count; i++)
            {
                if (this.Folders[i].Name == folderStructure.Name)
                {
                    if (this.Folders[i].ParentID == folderStructure.ParentID)
                    {
                        return true;
                    }
                }

            }
            return false;

        }


        /// <summary>
        /// Returns the ParentID of the first entry with that ID. An unknown ID also yields
        /// TopLevelID, so callers cannot tell it apart from a top-level folder.
        /// </summary>
        public long GetParentID(long folderID)
        {
            for (int i = 0; i < Folders.Count; i++)
            {
                if (this.Folders[i].ID == folderID)
                {
                    return this.Folders[i].ParentID;
                }

            }
            return TopLevelID;
        }

        /// <summary>
        /// Scans the whole list, so with duplicate IDs the last match wins; an unknown ID gives an
        /// empty string.
        /// </summary>
        public string GetNameFromID(long folderID)
        {
            string name = string.Empty;
            for (int i = 0; i < Folders.Count; i++)
            {
                if (this.Folders[i].ID == folderID)
                {
                    name = this.Folders[i].Name;
                }

            }
            return name;
        }

        /// <summary>
        /// Replaces each entry with that ID by a copy carrying the new name, because a struct
        /// element of a List cannot be changed through the indexer. An unknown ID changes nothing.
        /// </summary>
        public void SetName(long folderID, string nameToSet)
        {
            for (int i = 0; i < Folders.Count; i++)
            {
                if (this.Folders[i].ID == folderID)
                {
                    this.Folders[i] =  new FolderStructure()
                    {
                        ID = this.Folders[i].ID,
                        Name = nameToSet,
                        ParentID = this.Folders[i].ParentID
                    };
                }

            }

        }

        /// <summary>
        /// Appends every descendant of folderID, depth first, to the caller's list, but not
        /// folderID itself. Example: 2 under 1 and 3 under 2 give [2, 3] for folder 1.
        /// </summary>
        public void GetIdsOfSubFolders(long folderID, ref List<long> folderIDs)
        {
            for (int i = 0; i < Folders.Count; i++)
            {
                if (this.Folders[i].ParentID == folderID)
                {
                    folderIDs.Add(this.Folders[i].ID);
                    GetIdsOfSubFolders(this.Folders[i].ID, ref folderIDs);
                }

            }

        }

        /// <summary>
        /// Keeps only entries whose ID is not listed. Children of a removed folder stay unless
        /// their IDs are passed too; GetIdsOfSubFolders can supply them.
        /// </summary>
        public void DeleteFolders(long[] folderIDs)
        {
            List<FolderStructure> structureToKeep = new List<FolderStructure>();
            for (int i = 0; i < Folders.Count; i++)
            {
                bool keep = true;
                for (int j = 0; j < folderIDs.Length; j++)
                {
                    if (this.Folders[i].ID == folderIDs[j])
                    {
                        keep = false;
                    }
                }
                if (keep)
                {
                    structureToKeep.Add(this.Folders[i]);
                }
            }
            this.Folders = structureToKeep;
        }


        /// <summary>
        /// Builds the path from the topmost ancestor down to the folder, each name followed by a
        /// backslash. Example: Site (top) &gt; Area &gt; Drawings gives "Site\Area\Drawings\". An
        /// unknown ID gives an empty string.
        /// </summary>
        public string GetPathWhenExportingFolder(long folderID)
        {
            List<string> names = new List<string>();
            GetNamesFolderAndOfParentFolders(folderID, ref names);
            names.Reverse();
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < names.Count; i++)
            {
                sb.Append(names[i]);
                sb.Append("\\");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Works like GetPathWhenExportingFolder but stops at topID, so with topID set to Area the
        /// example gives "Area\Drawings\". If topID is not an ancestor, the full path comes back. A
        /// missing ID in the chain yields a single backslash.
        /// </summary>
        public string GetPathWhenExportingOneFolder(long folderID,long topID)
        {
            List<string> names = new List<string>();
            if(GetNamesFolderAndOfParentFolders(folderID, ref names,topID))
            {
                names.Reverse();
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < names.Count; i++)
                {
                    sb.Append(names[i]);
                    sb.Append("\\");
                }
                return sb.ToString();
            }
            return "\\";
        }

        /// <summary>
        /// Adds names from folderID upward and returns true on reaching a top-level entry or
        /// stopHere (its name included). Returns false when an ID in the chain is not in the list.
        /// </summary>
        bool GetNamesFolderAndOfParentFolders(long folderID, ref List<string> names,long stopHere)
        {

            for (int i = 0; i < Folders.Count; i++)
            {
                if (Folders[i].ID == folderID)
                {
                    names.Add(GetNameFromID(Folders[i].ID));
                    if (Folders[i].ParentID == TopLevelID || Folders[i].ID == stopHere)
                    {
                        return true;
                    }
                    else
                    {
                        return GetNamesFolderAndOfParentFolders(Folders[i].ParentID, ref names, stopHere);
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Performs the same upward walk with no stop ID or result; a missing parent simply ends it
        /// and leaves a partial list.
        /// </summary>
        void GetNamesFolderAndOfParentFolders(long folderID, ref List<string> names)
        {

            for (int i = 0; i < Folders.Count; i++)
            {
                if (Folders[i].ID == folderID)
                {
                    names.Add(GetNameFromID(Folders[i].ID));
                    if (Folders[i].ParentID == TopLevelID)
                    {
                        return;
                    }
                    else
                    {
                        GetNamesFolderAndOfParentFolders(Folders[i].ParentID, ref names);
                    }
                }

            }

        }
        /// <summary>
        /// Collects IDs from folderID upward, nearest first, ending at a top-level entry.
        /// </summary>
        void GetIdsFolderAndOfParentFolders(long folderID, ref List<long> Ids)
        {

            for (int i = 0; i < Folders.Count; i++)
            {
                if (Folders[i].ID == folderID)
                {
                    Ids.Add(Folders[i].ID);
                    if (Folders[i].ParentID == TopLevelID)
                    {
                        return;
                    }
                    else
                    {
                        GetIdsFolderAndOfParentFolders(Folders[i].ParentID, ref Ids);
                    }
                }

            }

        }

        /// <summary>
        /// Takes the folder plus all its descendants and returns the plans whose FolderID is among
        /// them, in input order; the array is empty when none match.
        /// </summary>
        public PlanClass[] GetAllPlansInFolderAndSubFolder(FolderStructure folderStructure, PlanClass[] plansToCheck)
        {
            List<long> foldersIDs = new List<long>();
            List<PlanClass> plans = new List<PlanClass>();
            foldersIDs.Add(folderStructure.ID);
            GetIdsOfSubFolders(folderStructure.ID, ref foldersIDs);
            for (int i = 0; i < plansToCheck.Length; i++)
            {
                if (foldersIDs.IndexOf(plansToCheck[i].FolderID) > -1)
                {
                    plans.Add(plansToCheck[i]);
                }
            }
            return plans.ToArray();

        }

        /// <summary>
        /// Builds the chain from folderID up to the top, with folderID first. Returns the first
        /// entry of folders, in array order, that lies on that chain, or 0 if none does. Example:
        /// chain [3, 2, 1] with folders {1, 2} gives 1.
        /// </summary>
        public long GetTopFolderID(long folderID, FolderStructure[] folders)
        {
            List<long> Ids = new List<long>();
            GetIdsFolderAndOfParentFolders(folderID, ref Ids);
            for (int i = 0; i < folders.Length; i++)
            {
                if (Ids.IndexOf(folders[i].ID) > -1)
                {
                    return Ids[Ids.IndexOf(folders[i].ID)];
                }
            }
            return 0;
        }
    }
}
