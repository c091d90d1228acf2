/*
 * Shows a reading message with growing dots while a background map file is imported on a
 * thread-pool thread, then opens the next window when reading ends. The reader is chosen from the
 * lowercased extension: .xml goes to ReadXMLFromFile, .dxf goes to ReadDXFFromFile, and any other
 * extension goes to the Kof reader in ReadKofFileNow. A Windows Forms timer ticks every 2 seconds
 * on the UI thread and redraws the message. It detects completion either through the
 * bDisposeAndClose flag set by the Kof worker or by polling readStatus of the XML or DXF reader.
 * Once reading has finished, the tick opens the window selected by toReturnTo and closes this
 * form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.IO;
using System.Threading;

using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow;

using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.HelpClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.Kof;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.BackGroundMap
{
    class ShowWhenImportingBackGroundMapForm : ZalriViaForm
    {
        private System.ComponentModel.IContainer components;

        #region Variables
        /// <summary>
        /// Runs timer_Tick on the UI thread, which drives both the progress dots and the check for
        /// completion.
        /// </summary>
        System.Windows.Forms.Timer timer;

        /// <summary>
        /// Message being drawn; it starts as the reading text and gets one dot per tick.
        /// </summary>
        StringBuilder
             textToWrite = new StringBuilder();

        /// <summary>
        /// Guards the drawing block in timer_Tick, so that block is skipped while a previous draw
        /// is marked as in progress.
        /// </summary>
        bool
            bFinishedDrawing = true;

        string[] saProjectFilesOnUSB;

        ToGoToWhenBackPushed toGoWhenBackPushed;
        ZalriViaProjectsValues.ToReturnTo toReturnTo;
        string
            sProjectName,
            sFileNameWithPath;

        /// <summary>
        /// When true, the imported Kof map is also set up as the project's line and point data; the
        /// overwrite dialog passes false.
        /// </summary>
        bool bUseAsLineAndPointProject;

        /// <summary>
        /// Only the reader that matches the file type is created, and isXML or isDXF tells
        /// timer_Tick which one to poll.
        /// </summary>
        ReadXMLFromFile readXML;
        ReadDXFFromFile readDXF;

        /// <summary>
        /// bDisposeAndClose is set by the Kof worker thread or by timer_Tick, and timer_Tick reads
        /// it to leave the form.
        /// </summary>
        bool
            isDXF,
            isXML,
            bDisposeAndClose;
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "FirstPointTrenchBottomForm";
            this.Text = "FirstPointTrenchBottomForm";
            this.ResumeLayout(false);

        }
        #endregion

        #region constructor

        /// <summary>
        /// sFileNameWithEndingIncoming must include the extension, because
        /// AddControlsAndCreateObjects chooses the reader from it.
        /// </summary>
        internal ShowWhenImportingBackGroundMapForm(
            MainMenuForm mainMenuFormIncoming,
            string sFileNameWithEndingIncoming,
            string[] saProjectFilesOnUSBIncoming,
            ToGoToWhenBackPushed toGoWhenBackPushedIncoming,
            ZalriViaProjectsValues.ToReturnTo toReturnToIncoming,
            string sProjectNameIncoming,
            bool bUseAsPointAndLineProjectIncoming)
        {
            InitializeComponent();

            this.bUseAsLineAndPointProject = bUseAsPointAndLineProjectIncoming;

            this.sFileNameWithPath = sFileNameWithEndingIncoming;
            this.sProjectName = sProjectNameIncoming;
            this.mainMenuForm = mainMenuFormIncoming;

            this.toGoWhenBackPushed = toGoWhenBackPushedIncoming;
            this.toReturnTo = toReturnToIncoming;
            this.saProjectFilesOnUSB = saProjectFilesOnUSBIncoming;
            AddControlsAndCreateObjects();
        }
        #endregion

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            textToWrite.Append(mainMenuForm.allTextStrings.Project_ReadingFile);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            //Set up the Timer
            timer = new System.Windows.Forms.Timer();
            // A new dot is added every 2 seconds.
            timer.Interval = 2000;
            timer.Enabled = true;

            //Connect the event.
            timer.Tick += new EventHandler(timer_Tick);

            //Looks if the file is xml file, dxf file or kof file
            if (this.sFileNameWithPath.ToLower().EndsWith(".xml"))
            {
                //It is a xml file
                this.isXML = true;
                // The map is flagged as a background map named after the file without its
                // extension; these values travel in the load struct to the reader.
                ZalriViaProjectsValues mapNameAndTransparancyValues = new ZalriViaProjectsValues(
                    this.sProjectName,
                    this.mainMenuForm,
                    ZalriViaProjectsValues.ToReturnTo.DiggingForm,
                    ToGoToWhenBackPushed.DiggingWindow);

                mapNameAndTransparancyValues.UseAsBackGroundMap = true;
                mapNameAndTransparancyValues.NameBackGroundMap = Path.GetFileNameWithoutExtension(this.sFileNameWithPath);

                ReadXMLFromFile.ProjectToLoadStruct xmlFileToReadStruct =
                    ReadXMLFromFile.SetProjectToLoad(
                    this.sFileNameWithPath,
                    this.sProjectName,
                    this.mainMenuForm,
                    this.saProjectFilesOnUSB,
                    mapNameAndTransparancyValues,
                    SourceOfProjectFile.USBPen,
                    0,
                    DateTime.Now);

                //Start new thread that read what is in the xml file and adds relevant values.
                this.readXML = new ReadXMLFromFile(xmlFileToReadStruct);

                // Reading runs on a thread-pool thread, so the UI thread keeps ticking the
                // progress display.
                ThreadPool.QueueUserWorkItem(new WaitCallback(this.readXML.ReadXMLFileNow));
            }
            else if (this.sFileNameWithPath.ToLower().EndsWith(".dxf"))
            {
                //It is a dxf file
                this.isDXF = true;
                ZalriViaProjectsValues mapNameAndTransparancyValues = new ZalriViaProjectsValues(
                    this.sProjectName,
                    this.mainMenuForm,
                    ZalriViaProjectsValues.ToReturnTo.DiggingForm,
                    ToGoToWhenBackPushed.DiggingWindow);

                mapNameAndTransparancyValues.UseAsBackGroundMap = true;
                mapNameAndTransparancyValues.NameBackGroundMap = Path.GetFileNameWithoutExtension(this.sFileNameWithPath);

                // Builds the same load struct as the XML branch through
                // ReadXMLFromFile.SetProjectToLoad, because the DXF reader takes this struct type
                // too.
                ReadXMLFromFile.ProjectToLoadStruct xmlFileToReadStruct =
                    ReadXMLFromFile.SetProjectToLoad(
                    this.sFileNameWithPath,
                    this.sProjectName,
                    this.mainMenuForm,
                    this.saProjectFilesOnUSB,
                    mapNameAndTransparancyValues,
                    SourceOfProjectFile.USBPen,
                    0,
                    DateTime.Now);

                //Start new thread that read what is in the dxf file and adds relevant values.
                this.readDXF = new ReadDXFFromFile(xmlFileToReadStruct);

                ThreadPool.QueueUserWorkItem(new WaitCallback(this.readDXF.ReadFile));
            }
            else
            {
                //It is a kof file
                ThreadPool.QueueUserWorkItem(new WaitCallback(ReadKofFileNow));
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. Reads the Kof file into a background map struct, stores it
        /// for the project, and sets bDisposeAndClose so the next timer tick leaves the form. For
        /// Kof files this flag is the only completion signal.
        /// </summary>
        internal void ReadKofFileNow(object stateInfo)
        {
            //Read the kof file now
            Kof_Reader readKofFile = new Kof_Reader(this.sFileNameWithPath, mainMenuForm);

            ZalriViaBackGroundMapStruct zalriViaBackGroundMapStruct = readKofFile.GetZalriViaBackGroundMapStruct();

            // For a line and point project with no start/stop lines, all vectors are joined into
            // one line from index 0 to Length - 1. For example, 10 points give start 0 and stop 9,
            // and the map type is switched to lines.
            if (this.bUseAsLineAndPointProject && zalriViaBackGroundMapStruct.iStart_StopLinesArray.Length == 0)
            {
                zalriViaBackGroundMapStruct.iStart_StopLinesArray = new int[2][];
                zalriViaBackGroundMapStruct.iStart_StopLinesArray[0] = new int[1];
                zalriViaBackGroundMapStruct.iStart_StopLinesArray[1] = new int[1];

                zalriViaBackGroundMapStruct.iStart_StopLinesArray[0][0] = 0;
                zalriViaBackGroundMapStruct.iStart_StopLinesArray[1][0] = zalriViaBackGroundMapStruct.dVectorArray.Length - 1;

                zalriViaBackGroundMapStruct.typeOfBackGound = ZalriViaBackGroundMapStruct.TypeOfBackGround.LinesReadFromXMLFile;
                zalriViaBackGroundMapStruct.WithLines = true;
            }
            
            // Dots are removed from the project name before the storage calls below, so "Road.1"
            // becomes "Road1"; the changed field is also what the background map form later
            // receives.
            this.sProjectName = this.sProjectName.Replace(".", "");
            
            // A map of the same name is deleted first, so the write below replaces it.
            if (mainMenuForm.zalriViaProjectSettingsIO.DoesBackGroundMapAlreadyExist(zalriViaBackGroundMapStruct.sName, this.sProjectName))
            {
                //Delete the backgroundmap before
                mainMenuForm.zalriViaProjectSettingsIO.DeleteBackGroundMap(
                    this.sProjectName,
                    zalriViaBackGroundMapStruct.sName,
                    false);
            }

            mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(
                this.sProjectName,
                zalriViaBackGroundMapStruct,
                true,
                true,
                mainMenuForm);

            // For line and point projects, the first vector is stored as the value to subtract
            // from everything, and the current line is reset to 0. Those two writes are skipped
            // when there are no vectors, but the change flag and the map info update still run.
            if (this.bUseAsLineAndPointProject)
            {
                if (zalriViaBackGroundMapStruct.dVectorArray.Length > 0)
                {
                    mainMenuForm.zalriViaProjectSettingsIO.WriteValueToSubtractEverything(
                        this.sProjectName,
                        zalriViaBackGroundMapStruct.dVectorArray[0],
                        mainMenuForm);

                    //Just set it to zero
                    mainMenuForm.zalriViaProjectSettingsIO.WriteCurrentLinePointsAndLine(this.sProjectName, 0);
                }
                mainMenuForm.bChangesMadeToBackGroundMap = true;
                mainMenuForm.SetXMLMapInfo();
            }

            this.bDisposeAndClose = true;
        }

        /// <summary>
        /// On each tick the message is redrawn with one more dot, then the form leaves if finished,
        /// then the XML or DXF reader is polled.
        /// </summary>
        void timer_Tick(object sender, System.EventArgs e)
        {
            if (this.bFinishedDrawing)
            {
                this.bFinishedDrawing = false;

                mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

                textToWrite.Append(".");

                // Once the text grows past the limit scaled from 50, the background is redrawn and
                // the text restarts from the reading message, so the dots begin again instead of
                // running on.
                if (textToWrite.Length > SizeAndLocationClass.AdjustToScreenSize(50, true))
                {
                    mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                    textToWrite.Remove(0, textToWrite.Length);
                    textToWrite.Append(mainMenuForm.allTextStrings.Project_ReadingFile);
                }

                mainMenuForm.gmc.drawStringMet.ErrorWindowText(textToWrite.ToString(), Graphics_ZalriViaForm, mainMenuForm);
                PictureBox_ZalriViaForm.Refresh();
                bFinishedDrawing = true;
            }
            // This check comes before this tick's poll below, so a read found finished by the poll
            // closes the form on the next tick.
            if (bDisposeAndClose)
            {
                if (timer != null)
                {
                    //Disconnect the event.
                    timer.Tick -= new EventHandler(timer_Tick);
                }

                // DiggingForm restarts digging, both projects targets open the projects form, and
                // any other value opens the background map form for this project.
                switch (toReturnTo)
                {
                    case ZalriViaProjectsValues.ToReturnTo.DiggingForm:
                        mainMenuForm.StartRightDiggingFrom(false);
                        break;
                    case ZalriViaProjectsValues.ToReturnTo.ProjectsForm:
                    case ZalriViaProjectsValues.ToReturnTo.ProjectsFormSetupMenu:
                        new ProjectsForm(mainMenuForm, ZalriViaProjectsValues.ToReturnTo.ProjectsForm) { Visible = true }.Activate();
                        break;
                    default:
                        new BackGroundMapForm(
                            mainMenuForm,
                            this.sProjectName,
                            this.toGoWhenBackPushed,
                            toReturnTo) { Visible = true }.Activate();
                        break;
                }

                while (!bFinishedDrawing) { }

                DisposeAndClose();
            }

            // The poll runs after the leave check, so for XML and DXF the form closes one tick,
            // about 2 seconds, after completion is seen.
            if (isDXF)
            {
                if (UsefulBoolMethods.ReadXMLFinished(this.readDXF.readStatus))
                {
                    this.bDisposeAndClose = true;
                }
            }
            if (isXML)
            {
                if (UsefulBoolMethods.ReadXMLFinished(this.readXML.readStatus))
                {
                    this.bDisposeAndClose = true;
                }
            }
        }

        /// <summary>
        /// Unhooks the tick handler and disposes the picture box before closing.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (timer != null)
            {
                //Disconnect the event.
                timer.Tick -= new EventHandler(timer_Tick);
            }

            if ( PictureBox_ZalriViaForm != null )
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
