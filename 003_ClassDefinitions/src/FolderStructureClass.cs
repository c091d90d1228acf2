/*
 * Keeps a company's folder tree as a flat list of FolderStructure entries, each holding an ID, a
 * name and a parent ID; a parent ID of TopLevelID (-3) marks a root folder. Every tree query scans
 * that list in order and recurses through the links. Queries walk up through parents to build
 * export paths or find a top folder, and down through children to gather subfolders and the plans
 * inside them. FolderStructure is a struct, so changing an entry means building a replacement and
 * writing it back, as SetName does. DeleteFolders swaps in a whole new list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using RentaDex.TimeDP;
using ZalriVia.Business.Kinematics;

namespace ClassDefinitions
{
    public class FolderStructureClass
    {
        bool onlyForList;

        long iD;
        string name;
        long companyID;
        long userIdChanged;
        string userNameChanged;
        DateTimeDP lastChanged;

        public override string ToString()
        {
            return name;
        }

        /// <summary>
        /// A public, mutable list that callers fill directly. Nothing in the class checks that IDs
        /// are unique or that a parent ID exists.
        /// </summary>
        public List<FolderStructure> Folders = new List<FolderStructure> ();

        public FolderStructureClass(long id)
        {
            iD = id;
        }
        
        public bool OnlyForList
        {
            get { return onlyForList; }
            set { onlyForList = value; }
        }

        public long ID
        {
            get { return iD; }
            set { iD = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public long CompanyID
        {
            get { return companyID; }
            set { companyID = value; }
        }

        public string UserNameChanged
        {
            get { return userNameChanged; }
            set { userNameChanged = value; }
        }

        public long UserIdChanged
        {
            get { return userIdChanged; }
            set { userIdChanged = value; }
        }

        public DateTimeDP LastChanged
        {
            get { return lastChanged; }
            set { lastChanged = value; }
        }

        /// <summary>
        /// Copies every folder ID into an array and returns one more than what GetLargestItem gives
        /// for that array. What an empty folder list yields depends on that helper.
        /// </summary>
        public long GetNewFolderID()
        {
            long[] nfid = new long[Folders.Count];
            for (int i = 0; i < Folders.Count; i++)
            {
                nfid[i] = Folders[i].ID;
            }

            return 1 + GetValues.GetLargestItem(nfid);
        }

        /// <summary>
        /// Returns true of name and ParentID already exist
        /// </summary>
        public bool DoesStructureAlreadyExist(FolderStructure folderStructure)
        {
            for (int i = 0; i < Folders.Count; i++)
            {
                FolderStructure fst = Folders[i];

                if (fst.Name == folderStructure.Name)
                {
                    if (Folders[i].ParentID == folderStructure.ParentID)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public struct FolderStructure
        {
            long iD;
            string name;
            long parentID;

            public long ID
            {
                get { return iD; }
                set { iD = value; }
            }

            public string Name
            {
                get { return name; }
                set { name = value; }
            }

            public long ParentID
            {
                get { return parentID; }
                set { parentID = value; }
            }
        }

        /// <summary>
        /// Sentinel parent ID for a folder with no parent. GetParentID also returns it for an ID it
        /// cannot find, so a caller cannot tell a root folder's parent from a missing folder.
        /// </summary>
        public static long TopLevelID
        {
            get { return -3; }
        }

        /// <summary>
        /// Returns the parent of the first entry whose ID matches.
        /// </summary>
        public long GetParentID(long folderID)
        {
            for (int i = 0; i < Folders.Count; i++)
            {
                FolderStructure fst = Folders[i];
                if (fst.ID == folderID)
                {
                    return Folders[i].ParentID;
                }
            }

            //Could not find parent
            return TopLevelID;
        }

        /// <summary>
        /// Unlike GetParentID, the loop keeps scanning after a match, so when IDs are duplicated
        /// the last matching entry's name is returned. An unknown ID returns an empty string.
        /// </summary>
        public string GetNameFromID(long folderID)
        {
            string theName = string.Empty ;
            for (int i = 0; i < Folders.Count; i++)
            {
                FolderStructure fsc = Folders[i];
                if (fsc.ID == folderID)
                {
                    theName =  Folders[i].Name;
                }
            }
            return theName;
        }

        /// <summary>
        /// Renames every entry with the given ID by writing a new struct back at the same index. C#
        /// does not allow assigning to Folders[i].Name, because the list indexer returns a copy of
        /// the struct.
        /// </summary>
        public void SetName(long folderID, string nameToSet)
        {
            for (int i = 0; i < Folders.Count; i++)
            {
                FolderStructure fsc = Folders[i];
                if (fsc.ID == folderID)
                {
                    FolderStructure fst = new FolderStructure();
                    fst.ID = Folders[i].ID;
                    fst.Name = nameToSet;
                    fst.ParentID = Folders[i].ParentID;
                    Folders[i] = fst; 
                }
            }
        }

        /// <summary>
        /// Appends every descendant of folderID depth first, each child followed by its own
        /// subtree; folderID itself is not added. The list must hold no parent cycles, because a
        /// cycle would make the recursion endless.
        /// </summary>
        public void GetIdsOfSubFolders(long folderID, ref List<long> folderIDs)
        {
            for (int i = 0; i < Folders.Count; i++)
            {
                FolderStructure fsc = Folders[i];
                if (fsc.ParentID == folderID)
                {
                    folderIDs.Add(Folders[i].ID);
                    GetIdsOfSubFolders(Folders[i].ID, ref folderIDs);
                }
            }
        }

        /// <summary>
        /// Builds a new list keeping each entry whose ID is not in folderIDs. Descendants are
        /// removed only if their IDs are passed too, for example as gathered by GetIdsOfSubFolders.
        /// Anyone still holding the old Folders list keeps seeing the removed entries.
        /// </summary>
        public void DeleteFolders(long[] folderIDs)
        {
            List<FolderStructure> folderstructureList = new List<FolderStructure> ();

            for (int i = 0; i < Folders.Count; i++)
            {
                bool add = true;
                for (int j = 0; j < folderIDs.Length; j++)
                {
                    if (Folders[i].ID == folderIDs[j])
                    {
                        add = false;
                    }
                }

                if (add)
                {
                    folderstructureList.Add(Folders[i]);
                }
            }

            Folders = folderstructureList;
        }

        /// <summary>
        /// Builds the path from the root down to folderID, with a backslash after each name. For
        /// example, Root (parent -3), then Plans, then Site A gives Root\Plans\Site A\. An unknown
        /// ID gives an empty string.
        /// </summary>
        public string GetPathWhenExportingFolder(long folderID)
        {
            List<string> names = new List<string>();
            GetNamesFolderAndOfParentFolders(folderID, ref names);
            names.Reverse();
            StringBuilder name = new StringBuilder();
            for (int i = 0; i < names.Count; i++)
            {
                name.Append(names[i]);
                name.Append("\\");
            }

            return name.ToString();
        }

        /// <summary>
        /// Works like GetPathWhenExportingFolder but stops climbing at topID, so the path starts
        /// with topID's folder. For example, exporting Site A with topID set to Plans gives
        /// Plans\Site A\. If topID is not among the ancestors, the climb continues to the root. If
        /// folderID or any ID on the way up is missing, only a lone backslash is returned.
        /// </summary>
        public string GetPathWhenExportingOneFolder(long folderID, long topID)
        {
            List<string> names = new List<string>();
            if (GetNamesFolderAndOfParentFolders(folderID, ref names, topID))
            {
                names.Reverse();
                StringBuilder name = new StringBuilder();
                for (int i = 0; i < names.Count; i++)
                {
                    name.Append(names[i]);
                    name.Append("\\");
                }

                return name.ToString();
            }
            else
            {
                return "\\";
            }
        }
        /// <summary>
        /// Adds this folder's name, then recurses to its parent. It returns true on reaching a root
        /// or the stopHere folder, whose own name is included, and false as soon as an ID cannot be
        /// found.
        /// </summary>
        private bool GetNamesFolderAndOfParentFolders(long folderID, ref List<string> names, long stopHere)
        {
            for (int i = 0; i < Folders.Count; i++)
            {
                FolderStructure fst = Folders[i];

                if (fst.ID == folderID)
                {
                    names.Add(GetNameFromID(Folders[i].ID));

                    FolderStructure fs = Folders[i];
                    if (fs.ParentID != TopLevelID)
                    {
                        FolderStructure fsc = Folders[i];
                        if (fsc.ID != stopHere)
                        {
                            return GetNamesFolderAndOfParentFolders(Folders[i].ParentID, ref names, stopHere);
                        }
                        else
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
            }

            return false;

        }
        /// <summary>
        /// Climbs the same way without a stop folder, ending at a root. An ID missing from the list
        /// ends the climb quietly, keeping the names gathered so far.
        /// </summary>
        private void GetNamesFolderAndOfParentFolders(long folderID, ref List<string> names)
        {
            for (int i = 0; i < Folders.Count; i++)
            {
                FolderStructure fst = Folders[i];

                if (fst.ID == folderID)
                {
                    names.Add(GetNameFromID(Folders[i].ID));

                    FolderStructure fs = Folders[i];
                    if (fs.ParentID != TopLevelID)
                    {
                        GetNamesFolderAndOfParentFolders(Folders[i].ParentID, ref names);
                    }
                    else
                    {
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Same upward walk as the name version, but it collects IDs, from folderID first to its
        /// root last.
        /// </summary>
        private void GetIdsFolderAndOfParentFolders(long folderID, ref List<long> Ids)
        {
            for (int i = 0; i < Folders.Count; i++)
            {
                FolderStructure fst = Folders[i];

                if (fst.ID == folderID)
                {
                    Ids.Add(Folders[i].ID);

                    FolderStructure fs = Folders[i];
                    if (fs.ParentID != TopLevelID)
                    {
                        GetIdsFolderAndOfParentFolders(Folders[i].ParentID, ref Ids);
                    }
                    else
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Gathers the folder's own ID and all its descendant IDs. It then keeps each plan whose
        /// FolderID is among them, in plansToCheck order. IndexOf scans the whole ID list once for
        /// each plan.
        /// </summary>
        public PlanClass [] GetAllPlansInFolderAndSubFolder(FolderStructure folderStructure, PlanClass [] plansToCheck)
        {
            List<long> Ids = new List<long>();
            List<PlanClass> pcs = new List<PlanClass>();
            Ids.Add(folderStructure.ID);
            GetIdsOfSubFolders(folderStructure.ID, ref Ids);
            for (int i = 0; i < plansToCheck.Length; i++)
            {
                if (Ids.IndexOf(plansToCheck[i].FolderID) > -1)
                {
                    pcs.Add(plansToCheck[i]);
                }
            }
            return pcs.ToArray();    
        }

        /// <summary>
        /// Goes through folders in the order given and returns the ID of the first folder that lies
        /// on the chain from folderID up to its root, or 0 if none does. For example, with the
        /// chain Site A, Plans, Root and a folders array holding only Root, it returns Root's ID.
        /// </summary>
        public long  GetTopFolderID(long folderID, FolderStructure [] folders)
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
