/*
 * Holds a project identifier, a source-of-file value and a timestamp, each in a private field
 * behind a plain get/set property with no checks.
 */
using TorlaLin.Enums;
using System;

namespace TorlaLin.Structs
{
    public struct ProjectInformationStruct
    {
        long projectID;
        SourceOfProjectFile sourceOfProjectFile;
        DateTime timeAssociatedWithFile;

        /// <summary>
        /// The identifier is exposed as PlanID but stored in the projectID field; both names refer
        /// to the same value.
        /// </summary>
        public long PlanID
        {
            get
            {
                return projectID;
            }
            set
            {
                projectID = value;
            }
        }

        public SourceOfProjectFile SourceOfProjectFile
        {
            get
            {
                return sourceOfProjectFile;
            }
            set
            {
                sourceOfProjectFile = value;
            }
        }

        public DateTime TimeAssociatedWithFile
        {
            get
            {
                return timeAssociatedWithFile;
            }
            set
            {
                timeAssociatedWithFile = value;
            }
        }
    }
}
