/*
 * Imports a project file while showing a progress message. The constructor builds a load
 * description with ReadXMLFromFile.SetProjectToLoad and picks a DXF or XML reader from the file
 * name's ending. AddControlsAndCreateObjects starts that reader on a thread pool thread and starts
 * a 100 ms Windows Forms timer on the UI thread. Each tick reads the reader's readStatus, redraws
 * the tracking line and status text, and compares the status with previousStatus to tell a
 * continuing state from a new one. A finished or failed status sets bDisposeAndClose, after which
 * the tick opens the next form where needed and closes this one.
 */
using System;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using System.Reflection;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.HelpClasses;
using ClassDefinitions;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects
{
    /// <summary>
    /// Summary description for ShowWhenImportingProjectForm.
    /// </summary>
    internal class ShowWhenImportingProjectForm : ZalriViaForm
    {
        #region Enum
        /// <summary>
        /// States a reader reports while it works. The timer treats Started and Storing as ongoing,
        /// DoneStoring as success, and the three No.../SomethingWrong values as errors. Doing has
        /// no case in the switch, so on that state the previous text is drawn again unchanged.
        /// </summary>
        [Obfuscation(ApplyToMembers = true, Feature = "renaming")]
        internal enum ReadStatus
        {
            Started,
            Storing,
            DoneStoring,
            Doing,
            NoTrianglesFoundNoLinesFound,
            NoTrianglesFoundOrNoLinesListed,
            SomethingWrongWithFIle,
        }
        #endregion Enum
        #region Private variables
        private ReadStatus readStatus;
        private bool isDXF;
        private ZalriViaProjectsValues zalriViaProjectsValues;
        /// <summary>
        /// Used here only to pass on to ImportZalriViaProjectFilesForm when an error status sends
        /// the user back to the file list.
        /// </summary>
        private bool toExchangeFiles;
        private ReadXMLFromFile readXMLFromFile;
        private ReadDXFFromFile readDXFFromFile;
        private System.ComponentModel.IContainer components;
        private string sTextToWrite;
        private System.Windows.Forms.Timer timer;
        /// <summary>
        /// Kept so an error status can rebuild the import list form with the same files.
        /// </summary>
        private string[] saProjectFilesOnUSB;
        /// <summary>
        /// Starts true so the first tick reads the status. While a tick is drawing it is false, so
        /// a tick arriving meanwhile skips the status read and drawing.
        /// </summary>
        private bool bFinishedDrawing = true;
        private SourceOfProjectFile sourceOfProject;
        private long projectID;
        private string projectName;
        private DateTime dateTimeAssociatedWithFile;
        /// <summary>
        /// Set once reading has ended, whether successfully or not; checked at the end of every
        /// tick.
        /// </summary>
        private bool bDisposeAndClose;
        /// <summary>
        /// Starts at the enum default, Started, so on the first Started tick a dot is appended to
        /// the reading text set in AddControlsAndCreateObjects rather than resetting it.
        /// </summary>
        private ReadStatus previousStatus;
        #endregion Private variables
        #region Initializing screen
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Initializing screen
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ShowWhenImportingProjectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "FirstPointTrenchBottomForm";
            this.Text = "FirstPointTrenchBottomForm";
            this.ResumeLayout(false);
        }
        #endregion
        #region Constructor
        /// <param name="projectName">The projectname is needed when SourceOfProject is Server and the files are stored into the new project folder.</param>
        internal ShowWhenImportingProjectForm(
            MainMenuForm mainMenuFormIncoming, 
            string sFileNameWithEndingIncoming, 
            ZalriViaProjectsValues zalriViaProjectValuesIncoming, 
            string[] saProjectFilesOnUSBIncoming,
            SourceOfProjectFile sourceOfProject,
            long projectID,
            DateTime dateTimeAssociatedWithFile,
            string projectName,
            bool toExchangeFiles)
        {
            InitializeComponent();
            this.toExchangeFiles = toExchangeFiles;
            this.projectName = projectName;
            this.sourceOfProject = sourceOfProject;
            this.projectID = projectID;
            this.dateTimeAssociatedWithFile = dateTimeAssociatedWithFile;
            mainMenuForm = mainMenuFormIncoming;
            // Clears xmlMapInfo on the main menu form before the reader for the new file is set
            // up.
            mainMenuForm.xmlMapInfo = null;
            saProjectFilesOnUSB = saProjectFilesOnUSBIncoming;
            zalriViaProjectsValues = zalriViaProjectValuesIncoming;
            ReadXMLFromFile.ProjectToLoadStruct projectToLoad = ReadXMLFromFile.SetProjectToLoad(
                sFileNameWithEndingIncoming, projectName, mainMenuForm, saProjectFilesOnUSBIncoming, zalriViaProjectsValues, sourceOfProject, projectID, dateTimeAssociatedWithFile);
            // The comparison is case-insensitive: "Site.DXF" becomes "site.dxf" and selects the
            // DXF reader, while "site.xml" selects the XML reader. Only the chosen reader is
            // created; the other field stays null, and every later use checks isDXF first.
            isDXF = sFileNameWithEndingIncoming.ToLower().EndsWith("dxf");
            if (isDXF)
            {
                readDXFFromFile = new ReadDXFFromFile(projectToLoad);
            }
            else
            {
                readXMLFromFile = new ReadXMLFromFile(projectToLoad);
            }
            AddControlsAndCreateObjects();
        }
        #endregion Constructor
        #region Add controls
        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            sTextToWrite = mainMenuForm.allTextStrings.Project_ReadingFile;
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(
                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            if (isDXF)
            {
                // Reading runs off the UI thread. The form learns about progress only through the
                // reader's readStatus field, which the timer polls.
                System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(readDXFFromFile.ReadFile));
            }
            else
            {
                System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(readXMLFromFile.ReadXMLFileNow));
            }
            // A Windows Forms timer raises Tick on the UI thread, so the drawing in timer_Tick
            // runs on the form's own thread.
            timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Enabled = true;
            timer.Tick += new EventHandler(timer_Tick);
        }
        #endregion Add controls
        #region Event handlers
        void timer_Tick(object sender, EventArgs e)
        {
            if (bFinishedDrawing)
            {
                if (isDXF)
                {
                    readStatus = readDXFFromFile.readStatus;
                }
                else
                {
                    readStatus = readXMLFromFile.readStatus;
                }
                bFinishedDrawing = false;
                mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
                switch (readStatus)
                {
                    case ReadStatus.Started:
                        // While the status stays Started, one dot is added per tick; arriving from
                        // another status resets the text to the reading message.
                        if (previousStatus == ReadStatus.Started)
                        {
                            sTextToWrite += ".";
                        }
                        else
                        {
                            sTextToWrite = mainMenuForm.allTextStrings.Project_ReadingFile;
                        }
                        // Once the text is longer than AdjustToScreenSize(50, true), the
                        // background is redrawn to wipe the old dots and the text restarts, so the
                        // dots cycle.
                        if (sTextToWrite.Length > SizeAndLocationClass.AdjustToScreenSize(50, true))
                        {
                            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                            sTextToWrite = mainMenuForm.allTextStrings.Project_ReadingFile;
                        }
                        break;
                    case ReadStatus.Storing:
                        // Entering Storing clears the background and shows the storing text. While
                        // it stays Storing, dots are added until the text passes
                        // AdjustToScreenSize(40, true), then the background is cleared and the
                        // text restarts.
                        if (previousStatus == ReadStatus.Storing)
                        {
                            if (sTextToWrite.Length > SizeAndLocationClass.AdjustToScreenSize(40, true))
                            {
                                mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                                sTextToWrite = mainMenuForm.allTextStrings.Project_StoringFile;
                            }
                            else
                            {
                                sTextToWrite += ".";
                            }
                        }
                        else
                        {
                            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                            sTextToWrite = mainMenuForm.allTextStrings.Project_StoringFile;
                        }
                        break;
                    case ReadStatus.DoneStoring:
                        // The background is cleared only on the first tick in this state; the Done
                        // text is set every time.
                        if (previousStatus != ReadStatus.DoneStoring)
                        {
                            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                        }
                        sTextToWrite = mainMenuForm.allTextStrings.String_Done;
                        bDisposeAndClose = true;
                        break;
                    case ReadStatus.SomethingWrongWithFIle:
                        if (previousStatus != ReadStatus.SomethingWrongWithFIle)
                        {
                            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                        }
                        sTextToWrite = mainMenuForm.allTextStrings.String_Done;
                        // The error form is handed a new import list form built from the same
                        // files, source, project id, date and exchange flag as this form.
                        new GeneralErrorForm(
                            new ImportZalriViaProjectFilesForm(mainMenuForm, saProjectFilesOnUSB, zalriViaProjectsValues, sourceOfProject, projectID, dateTimeAssociatedWithFile, toExchangeFiles),
                            ErrorState.SomeThingWrongWithProjectFile) { Visible = true }.Activate();
                        //We're starting a new form, so we stop this here.
                        bDisposeAndClose = true;
                        break;
                    case ReadStatus.NoTrianglesFoundNoLinesFound:
                        if (previousStatus != ReadStatus.NoTrianglesFoundNoLinesFound)
                        {
                            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                        }
                        sTextToWrite = mainMenuForm.allTextStrings.String_Done;
                        new GeneralErrorForm(
                            new ImportZalriViaProjectFilesForm(mainMenuForm, saProjectFilesOnUSB, zalriViaProjectsValues, sourceOfProject, projectID, dateTimeAssociatedWithFile, toExchangeFiles),
                            ErrorState.NoTrianglesOrLineInfoFound) { Visible = true }.Activate();
                        //We're starting a new form, so we stop this here.
                        bDisposeAndClose = true;
                        break;
                    case ReadStatus.NoTrianglesFoundOrNoLinesListed:
                        if (previousStatus != ReadStatus.NoTrianglesFoundOrNoLinesListed)
                        {
                            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                        }
                        sTextToWrite = mainMenuForm.allTextStrings.String_Done;
                        new GeneralErrorForm(
                            new ImportZalriViaProjectFilesForm(mainMenuForm, saProjectFilesOnUSB, zalriViaProjectsValues, sourceOfProject, projectID, dateTimeAssociatedWithFile, toExchangeFiles),
                            ErrorState.NoTrianglesAndNoLinesListed) { Visible = true }.Activate();
                        //We're starting a new form, so we stop this here.
                        bDisposeAndClose = true;
                        break;
                }//end switch (readStatus)
                // The status text is drawn and the picture box refreshed before the closing step
                // below runs, so the final text is painted on the tick that ends reading.
                mainMenuForm.gmc.drawStringMet.ErrorWindowText(sTextToWrite, Graphics_ZalriViaForm, mainMenuForm);
                // Recorded after drawing, so the next tick compares against the status just shown.
                previousStatus = readStatus;
                PictureBox_ZalriViaForm.Refresh();
                bFinishedDrawing = true;
            }//end if (bFinishedDrawing)
            if (bDisposeAndClose)
            {
                // Detaching Tick first keeps further ticks from reaching this handler while the
                // next form is opened.
                if (timer != null) { timer.Tick -= new EventHandler(timer_Tick); }
                // When returning to the setup menu, the projects list is reopened only after
                // success; after an error, the error form opened in the switch is shown instead.
                if (zalriViaProjectsValues.toReturnTo == ZalriViaProjectsValues.ToReturnTo.ProjectsFormSetupMenu)
                {
                    if (readStatus != ReadStatus.SomethingWrongWithFIle && 
                        readStatus != ReadStatus.NoTrianglesFoundOrNoLinesListed &&
                        readStatus != ReadStatus.NoTrianglesFoundNoLinesFound)
                    {
                        new ProjectsForm(mainMenuForm, zalriViaProjectsValues.toReturnTo) { Visible = true }.Activate();
                    }
                }
                else
                {
                    // This branch also runs after an error, so outside the setup menu digging
                    // starts only when the file was stored.
                    if (readStatus == ReadStatus.DoneStoring)
                    {
                        mainMenuForm.StartRightDiggingFrom(false);
                    }
                }
                DisposeAndClose();
            }
        }//end void timer_Tick(object sender, EventArgs e)

        #endregion Event handlers
        #region Dispose and close
        /// <summary>
        /// Removing a handler that is already detached does nothing, so calling this after the
        /// tick's own detach has no further effect.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (timer != null) { timer.Tick -= new EventHandler(timer_Tick); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion Dispose and close
    }
}
