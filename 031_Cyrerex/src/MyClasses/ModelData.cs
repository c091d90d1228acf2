using System.Linq;

namespace Cyrerex.MyClasses
{
    /// <summary>
    /// Server-side description of one model file; the lowercase property names match the server's
    /// JSON fields.
    /// </summary>
    public class ModelData
    {
        uint mid;
        string mfilename;
        string mprojectname;
        string mfolder;
        long mfilesize;
        string mhash;
        string musername;
        string mmessage;
        double munixtime;
        double mtimestamp;
        string maction;

        public uint id { get { return mid; } set { mid = value; } }
        public string filename { get { return mfilename; } set { mfilename = value; } }
        public string projectname { get { return mprojectname; } set { mprojectname = value; } }
        public string folder { get { return mfolder; } set { mfolder = value; } }
        public long filesize { get { return mfilesize; } set { mfilesize = value; } }
        public string hash { get { return mhash; } set { mhash = value; } }
        public string username { get { return musername; } set { musername = value; } }
        public string message { get { return mmessage; } set { mmessage = value; } }
        public double unixtime { get { return munixtime; } set { munixtime = value; } }
        public double timestamp { get { return mtimestamp; } set { mtimestamp = value; } }
        public string action { get { return maction; } set { maction = value; } }

        /// <summary>
        /// Default ModelData constructor
        /// </summary>
        public ModelData()
        {
            // Every string gets "" instead of null so comparisons and string building need no null
            // checks; timestamp is left at 0.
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
        /// Set ModelData from workstation's perspective
        /// </summary>
        /// <param name="id">threedmodel id</param>
        /// <param name="filename">model file name</param>
        /// <param name="folder">array of usernames that this model should belong to</param>
        /// <param name="projectname">name of the project</param>
        /// <param name="filesize">file size</param>
        /// <param name="hash">filename + project name + file size hashed using sha1 then encoded using base64</param>
        /// <param name="username">name of the user who's account has these files</param>
        /// <param name="message">General string (optional), is shown in Cyrerex (could be a warning if models are old)</param>
        /// <param name="unixtime">Unix time that comes ONLY when setting the model in the server. NOT when checkin for models</param>
        public ModelData(uint id, string filename, string projectname, string folder, long filesize, string hash, string username, string message, string action, double unixtime)
        {
            // The parameter order puts action before unixtime, while the doc comment lists no
            // action; callers must pass them in this order.
            this.id = id;
            this.filename = filename;
            this.projectname = projectname;
            this.folder = folder;
            this.filesize = filesize;
            this.hash = hash;
            this.username = username;
            this.message = message;
            // Zero unless the model was being set on the server, per the parameter doc.
            this.unixtime = unixtime;
            this.action = action;
        }
    }
}
