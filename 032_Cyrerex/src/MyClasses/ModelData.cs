/*
 * Holds one model file's record as public settable properties: id, file name, project, folder,
 * size, hash, user, message, two times and an action string.
 */
using System;

namespace Cyrerex.MyClasses
{
    public class ModelData
    {
        public uint id { get; set; }
        public string filename { get; set; }
        public string projectname { get; set; }
        public string folder { get; set; }
        public long filesize { get; set; }
        public string hash { get; set; }
        public string username { get; set; }
        public string message { get; set; }
        public Double unixtime { get; set; }
        public Double timestamp { get; set; }
        public string action { get; set; }

        /// <summary>
        /// Sets the strings to empty rather than null; timestamp is not assigned, so it keeps the
        /// double default of 0.
        /// </summary>
        public ModelData()
        {
            this.id = 0;
            this.filename = "";
            this.projectname = "";
            this.folder = "";
            this.filesize = 0;
            this.hash = "";
            this.username = "";
            this.message = "";
            this.unixtime = 0;
            this.action = "";
        }
        /// <summary>
        /// The arguments list action before unixtime, which is not the property order. timestamp is
        /// not set here either.
        /// </summary>
        public ModelData(uint id, string filename, string projectname, string folder,
            long filesize, string hash, string username, string message, string action, Double unixtime)
        {
            this.id = id;
            this.filename = filename;
            this.projectname = projectname;
            this.folder = folder;
            this.filesize = filesize;
            this.hash = hash;
            this.username = username;
            this.message = message;
            this.unixtime = unixtime;
            this.action = action;
        }
    }
}
