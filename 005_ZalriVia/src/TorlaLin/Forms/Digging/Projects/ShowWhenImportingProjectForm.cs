/*
 * Imports a project file in the background while showing animated progress text, then sends the
 * user onward once reading ends. The constructor picks a DXF or XML reader from the file name and
 * gives it the load struct. AddControlsAndCreateObjects queues that reader's read method on the
 * thread pool and starts a 100 ms UI timer. Each tick copies the reader's readStatus, redraws the
 * status text and stores it as previousStatus, so the text only resets when the status changes. A
 * terminal status sets bDisposeAndClose, after which the same tick opens the next form or starts
 * digging and closes this one.
 */
using System;
using System.Windows.Forms;
using TorlaLin.DrawingClasses;
using TorlaLin.HelpClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Verification;
using TorlaLin.Enums;
using ZalriVia;

namespace TorlaLin.Forms.Digging.Projects
{
    public class ShowWhenImportingProjectForm : ZalriViaForm
    {
        /// <summary>
        /// Latest status copied from the active reader on each tick; the reader runs on a pool
        /// thread and is only polled, never called back.
        /// </summary>
        ReadStatus readStatus;

        /// <summary>
        /// Set once in the constructor; every later branch uses it to choose between
        /// readDXFFromFile and readXMLFromFile, and only the matching one is created.
        /// </summary>
        bool isDXF;
        ZalriViaProjectsValues zalriViaProjectsValues;
        bool toExchangeFiles;

        ReadXMLFromFile readXMLFromFile;
        ReadDXFFromFile readDXFFromFile;
        string sTextToWrite;
        System.Windows.Forms.Timer timer;
        string[] saProjectFilesOnUSB;
        SourceOfProjectFile sourceOfProject;
        long projectID;
        
        string projectName;
        DateTime dateTimeAssociatedWithFile;
        /// <summary>
        /// Set by any terminal status in the switch and checked at the end of every tick to leave
        /// the form.
        /// </summary>
        bool bDisposeAndClose = false;

        /// <summary>
        /// Status seen on the previous tick. Its default is Started, the first enum value, so a
        /// first tick that already reads Started appends a dot instead of resetting the text.
        /// </summary>
        ReadStatus previousStatus;
        private System.ComponentModel.IContainer components;
        
        public ShowWhenImportingProjectForm(MainMenuForm mainMenuFormIncoming, string sFileNameWithEndingIncoming, ZalriViaProjectsValues zalriViaProjectValuesIncoming,
            string[] saProjectFilesOnUSBIncoming, SourceOfProjectFile sourceOfProject, long projectID, DateTime dateTimeAssociatedWithFile, string projectName, bool toExchangeFiles)
        {
            InitializeComponent();

            this.toExchangeFiles = toExchangeFiles;

            this.projectName = projectName;
            this.sourceOfProject = sourceOfProject;
            this.projectID = projectID;
            this.dateTimeAssociatedWithFile = dateTimeAssociatedWithFile;

            mainMenuForm = mainMenuFormIncoming;
            // Cleared before the reader is created, so the import starts with no map info held on
            // the main menu.
            mainMenuForm.xmlMapInfo = null;

            saProjectFilesOnUSB = saProjectFilesOnUSBIncoming;
            zalriViaProjectsValues = zalriViaProjectValuesIncoming;

            // Packs the file name, project identity and USB file list into one struct that either
            // reader accepts.
            ReadXMLFromFile.ProjectToLoadStruct projectToLoadStruct = ReadXMLFromFile.SetProjectToLoad(sFileNameWithEndingIncoming, projectName, mainMenuForm, saProjectFilesOnUSBIncoming,
                zalriViaProjectsValues, sourceOfProject, projectID, dateTimeAssociatedWithFile);


            // Lowercasing makes the test case-insensitive, so "Site.DXF" picks the DXF reader,
            // while any other ending, such as ".xml", goes to the XML reader.
            isDXF = sFileNameWithEndingIncoming.ToLower().EndsWith("dxf");
            

            if (isDXF)
            {
                readDXFFromFile = new ReadDXFFromFile(projectToLoadStruct);
            }
            else
            {
                readXMLFromFile = new ReadXMLFromFile(projectToLoadStruct);
            }
                        

            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            sTextToWrite = mainMenuForm.allTextStrings.Project_ReadingFile;

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);



            // The read runs on a thread-pool thread so the UI keeps running; the form learns of
            // progress only through the reader's readStatus field.
            if (isDXF)
            {
                System.Threading.ThreadPool.QueueUserWorkItem(readDXFFromFile.ReadFile);
            }
            else
            {
                System.Threading.ThreadPool.QueueUserWorkItem(readXMLFromFile.ReadXMLFileNow);
            }

            // A Windows Forms timer ticks on the UI thread, so timer_Tick may draw on the form
            // directly. At 100 ms, Started or Storing adds about ten dots a second.
            timer = new Timer();
            timer.Interval = 100;

            timer.Enabled = true;

            timer.Tick += new EventHandler(timer_Tick);
        }

        /// <summary>
        /// Cleared while a tick draws and set again afterwards; a tick that finds it false skips
        /// drawing but still reaches the close check below.
        /// </summary>
        bool bFinishedDrawing = true;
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
                        {
                            // The same status as last tick adds one dot; arriving from another
                            // status restarts at the reading text. Example: the text starts as the
                            // reading string, so three Started ticks in a row show it followed by
                            // three dots.
                            if (previousStatus == ReadStatus.Started)
                            {
                                sTextToWrite += ".";
                            }
                            else
                            {
                                sTextToWrite = mainMenuForm.allTextStrings.Project_ReadingFile;
                            }
                            
                            // The length is compared with a screen-scaled limit; once it is
                            // passed, the background is repainted to wipe the old dots and the
                            // text starts over, so the dots cycle instead of growing without end.
                            if (sTextToWrite.Length > ZalriVia.SizeAndLocationClass.AdjustToScreenSize(50, true))
                            {
                                //because otherwise text to write is out of bounds
                                mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);

                                sTextToWrite = mainMenuForm.allTextStrings.Project_ReadingFile;
                            }
                        }
                        break;
                    case ReadStatus.Storing:
                        {
                            // Unlike Started, this branch tests the length before adding a dot,
                            // against a scaled limit of 40 rather than 50.
                            if (previousStatus == ReadStatus.Storing)
                            {
                                if (sTextToWrite.Length > ZalriVia.SizeAndLocationClass.AdjustToScreenSize(40, true))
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

                                // On entering Storing, the old reading text is painted over before
                                // the storing text replaces it.
                                mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                                sTextToWrite = mainMenuForm.allTextStrings.Project_StoringFile;
                            }
                        }
                        break;
                    case ReadStatus.DoneStoring:
                        {
                            if (previousStatus != ReadStatus.DoneStoring)
                            {
                                mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                            }

                            sTextToWrite = mainMenuForm.allTextStrings.String_Done;
                            // Closing happens later in this same tick, after "Done" has been drawn
                            // once.
                            bDisposeAndClose = true;
                        }
                        break;
                    case ReadStatus.SomethingWrongWithFIle:
                        {
                            if(previousStatus != ReadStatus.SomethingWrongWithFIle)
                            {
                                mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                            }
                            sTextToWrite = mainMenuForm.allTextStrings.String_Done;
                            
                            // The error form is given a newly built import-files form, made from
                            // the same USB file list and project data, plus the error state for a
                            // bad file.
                            GeneralErrorForm generalErrorForm = new GeneralErrorForm(new ImportZalriViaProjectFilesForm(mainMenuForm, saProjectFilesOnUSB,
                                zalriViaProjectsValues, sourceOfProject, projectID, dateTimeAssociatedWithFile, toExchangeFiles), ErrorState.SomeThingWrongWithProjectFile);

                            generalErrorForm.Visible = true;
                            generalErrorForm.Activate();
                            
                            bDisposeAndClose = true;
                        }
                        break;
                    case ReadStatus.NoTrianglesFoundNoLinesFound:
                        {
                            if (previousStatus != ReadStatus.NoTrianglesFoundNoLinesFound)
                            {
                                mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                            }

                            sTextToWrite = mainMenuForm.allTextStrings.String_Done;
                           
                            // Same handling as the bad-file case, with the state for no triangles
                            // or line info found.
                            GeneralErrorForm generalErrorForm = new GeneralErrorForm(new ImportZalriViaProjectFilesForm(mainMenuForm, saProjectFilesOnUSB,
                                zalriViaProjectsValues, sourceOfProject, projectID, dateTimeAssociatedWithFile, toExchangeFiles), ErrorState.NoTrianglesOrLineInfoFound);

                            generalErrorForm.Visible = true;
                            generalErrorForm.Activate();
                            
                            bDisposeAndClose = true;
                        }
                        break;
                    case ReadStatus.NoTrianglesFoundOrNoLinesListed:
                        {
                            if (previousStatus != ReadStatus.NoTrianglesFoundOrNoLinesListed)
                            {
                                mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                            }

                            sTextToWrite = mainMenuForm.allTextStrings.String_Done;

                            // Same handling again, with the state for no triangles and no lines
                            // listed.
                            GeneralErrorForm generalErrorForm = new GeneralErrorForm(new ImportZalriViaProjectFilesForm(mainMenuForm, saProjectFilesOnUSB,
                                zalriViaProjectsValues, sourceOfProject, projectID, dateTimeAssociatedWithFile, toExchangeFiles), ErrorState.NoTrianglesAndNoLinesListed);

                            generalErrorForm.Visible = true;
                            generalErrorForm.Activate();
                            
                            bDisposeAndClose = true;
                        }
                        break;

                    // Any other status, such as Doing, leaves the text unchanged and keeps
                    // polling.
                    default:
                        break;
                }
                   
                // Draws whatever text the switch left; for a terminal status this is the only time
                // "Done" is drawn before closing.
                mainMenuForm.gmc.drawStringMet.ErrorWindowText(sTextToWrite, Graphics_ZalriViaForm, mainMenuForm);
                // Stored after the switch so the next tick compares against this tick's status.
                previousStatus = readStatus;
                PictureBox_ZalriViaForm.Refresh();
                
                bFinishedDrawing = true;                
            }


            // Sits outside the drawing guard, so the form closes on the same tick that set the
            // flag.
            if (bDisposeAndClose)
            {
                if (timer != null)
                {
                    // Detaching the handler keeps further ticks from reaching this method once the
                    // form is closing.
                    timer.Tick -= new EventHandler(timer_Tick);
                }

                // With ProjectsFormSetupMenu, the three error statuses open nothing here, since an
                // error form is already shown. Any other toReturnTo starts digging only when the
                // file was stored.
                if (zalriViaProjectsValues.toReturnTo == ZalriViaProjectsValues.ToReturnTo.ProjectsFormSetupMenu)
                {
                    if (readStatus != ReadStatus.SomethingWrongWithFIle &&
                        readStatus != ReadStatus.NoTrianglesFoundOrNoLinesListed && readStatus != ReadStatus.NoTrianglesFoundNoLinesFound)
                    {                        
                        ProjectsForm projectsForm = new ProjectsForm(mainMenuForm, zalriViaProjectsValues.toReturnTo);
                        projectsForm.Visible = true;
                        projectsForm.Activate();
                    }
                }
                else if (readStatus == ReadStatus.DoneStoring)
                {
                    mainMenuForm.StartRightDiggingFrom(false);                    
                }

                DisposeAndClose();
            }
        }

        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum ReadStatus
        {
            Started,
            Storing,
            DoneStoring,
            Doing,            
            NoTrianglesFoundNoLinesFound,
            NoTrianglesFoundOrNoLinesListed,
            SomethingWrongWithFIle,
        }

        /// <summary>
        /// Detaches the tick handler and disposes the picture box before the shared close helper;
        /// detaching again after the tick path has already done so changes nothing.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (timer != null)
            {
                timer.Tick -= new EventHandler(timer_Tick);

            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            
             ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        #region Windows Form Designer generated code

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DataForm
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

        #endregion
    }
}
