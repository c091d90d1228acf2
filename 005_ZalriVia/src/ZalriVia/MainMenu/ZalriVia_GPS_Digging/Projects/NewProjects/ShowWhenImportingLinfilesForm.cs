/*
 * Shows a progress text while a project file is read on a ThreadPool thread, then routes the user
 * onward. The constructor clears mainMenuForm.xmlMapInfo and creates the ReadLinFromFile reader.
 * AddControlsAndCreateObjects queues the reader's ReadXMLFileNow and starts a 100 ms Windows Forms
 * timer. Each tick, on the UI thread, reads the reader's readStatus and redraws a dotted status
 * line. A final status either opens an error form leading back to the import list or, after a
 * successful read, opens the projects form or starts digging, and then this form disposes itself.
 */
using System;
using System.Windows.Forms;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.HelpClasses;
using System.Threading;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects
{
    class ShowWhenImportingLinfilesForm : ZalriVia.GraphicClasses.ZalriViaForm
    {
        ZalriViaProjectsValues zalriViaProjectsValues;
        string sProjectName = "";
        ReadLinFromFile readXMLFromFile;
        string sTextToWrite;
        System.Windows.Forms.Timer timer;
        /// <summary>
        /// Cleared while a tick redraws and set again afterwards, so drawing work is skipped if a
        /// tick arrives before the previous one finishes.
        /// </summary>
        bool bFinishedDrawing = true;
        /// <summary>
        /// Kept so an error form can rebuild the import list with the same files and source
        /// details.
        /// </summary>
        string[] saProjectFilesOnUSB;
        SourceOfProjectFile sourceOfProject;
        long projectID;
        DateTime dateTimeAssociatedWithFile;
        bool toExchange;


        /// <summary>
        /// Set by any final status. It is checked at the end of the same tick that set it.
        /// </summary>
        bool bDisposeAndClose;
        /// <summary>
        /// The status drawn on the previous tick. It decides whether to add a dot or restart the
        /// text, and whether the background needs clearing.
        /// </summary>
        ReadLinFromFile.ReadStatus previousStatus;
        internal ShowWhenImportingLinfilesForm(MainMenuForm mainMenuFormIncoming, ZalriViaProjectsValues zalriViaProjectValuesIncoming, string[] saProjectFilesOnUSBIncoming, string sProjectNameIncoming, SourceOfProjectFile sourceOfProject, long projectID, DateTime dateTimeAssociatedWithFile, bool toExchange)
        {
            InitializeComponent();
            this.toExchange = toExchange;
            this.sourceOfProject = sourceOfProject;
            this.projectID = projectID;
            this.dateTimeAssociatedWithFile = dateTimeAssociatedWithFile;
            mainMenuForm = mainMenuFormIncoming;
            // Cleared before the new reader is created for this project.
            mainMenuForm.xmlMapInfo = null;
            sProjectName = sProjectNameIncoming;
            saProjectFilesOnUSB = saProjectFilesOnUSBIncoming;
            zalriViaProjectsValues = zalriViaProjectValuesIncoming;
            readXMLFromFile = new ReadLinFromFile(mainMenuForm, zalriViaProjectsValues, sProjectName, sourceOfProject, projectID, dateTimeAssociatedWithFile);
            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            sTextToWrite = mainMenuForm.allTextStrings.Project_ReadingFile;
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            // The reader runs off the UI thread. Its readStatus, polled by the timer, is the only
            // link back to this form.
            ThreadPool.QueueUserWorkItem(readXMLFromFile.ReadXMLFileNow);

            timer = new System.Windows.Forms.Timer();
            // A 100 ms interval gives up to ten status checks per second.
            timer.Interval = 100;
            timer.Enabled = true;
            timer.Tick += new EventHandler(timer_Tick);
        }

        void timer_Tick(object sender, EventArgs e)
        {
            if (bFinishedDrawing)
            {
                bFinishedDrawing = false;
                mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
                switch (readXMLFromFile.readStatus)
                {
                    // While reading continues, each tick adds one dot, and the text restarts on
                    // entering this status. If the limit works out to 50 and the base text has 20
                    // characters, about 30 ticks (3 s) pass before the background is redrawn and
                    // the text starts over.
                    case ReadLinFromFile.ReadStatus.Started:
                        if (previousStatus == ReadLinFromFile.ReadStatus.Started)
                        {
                            sTextToWrite += ".";
                        }
                        else
                        {
                            sTextToWrite = mainMenuForm.allTextStrings.Project_ReadingFile;
                        }
                        if (sTextToWrite.Length > SizeAndLocationClass.AdjustToScreenSize(50, true))
                        {
                            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                            sTextToWrite = mainMenuForm.allTextStrings.Project_ReadingFile;
                        }
                        break;
                    // The first Storing tick clears the background and shows the storing text.
                    // Later ticks add dots up to the 40-based limit, then start again.
                    case ReadLinFromFile.ReadStatus.Storing:
                        if (previousStatus == ReadLinFromFile.ReadStatus.Storing)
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
                    // The background is cleared only when this status is first seen. The final
                    // text is set and the form is flagged to close.
                    case ReadLinFromFile.ReadStatus.DoneStoring:
                        if (previousStatus != ReadLinFromFile.ReadStatus.DoneStoring)
                        {
                            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                        }
                        sTextToWrite = mainMenuForm.allTextStrings.String_Done;
                        bDisposeAndClose = true;
                        break;
                    // Each error status opens GeneralErrorForm over a new
                    // ImportZalriViaProjectFilesForm built with the same files and source details.
                    // Because the close flag is set on the same tick, the error form is opened
                    // once.
                    case ReadLinFromFile.ReadStatus.SomethingWrongWithFIle:
                        if (previousStatus != ReadLinFromFile.ReadStatus.SomethingWrongWithFIle)
                        {
                            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                        }
                        sTextToWrite = mainMenuForm.allTextStrings.String_Done;
                        new GeneralErrorForm(new ImportZalriViaProjectFilesForm(mainMenuForm, saProjectFilesOnUSB, zalriViaProjectsValues, sourceOfProject, projectID, dateTimeAssociatedWithFile, toExchange), ErrorState.SomeThingWrongWithProjectFile) { Visible = true }.Activate();
                        bDisposeAndClose = true;
                        break;
                    case ReadLinFromFile.ReadStatus.NoTrianglesFoundLessThanTwoLinesFound:
                        if (previousStatus != ReadLinFromFile.ReadStatus.NoTrianglesFoundLessThanTwoLinesFound)
                        {
                            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                        }
                        sTextToWrite = mainMenuForm.allTextStrings.String_Done;
                        new GeneralErrorForm(new ImportZalriViaProjectFilesForm(mainMenuForm, saProjectFilesOnUSB, zalriViaProjectsValues, sourceOfProject, projectID, dateTimeAssociatedWithFile, toExchange), ErrorState.NoTrianglesOrLineInfoFound) { Visible = true }.Activate();
                        bDisposeAndClose = true;
                        break;
                    case ReadLinFromFile.ReadStatus.NoTrianglesFoundOrNoLinesListed:
                        if (previousStatus != ReadLinFromFile.ReadStatus.NoTrianglesFoundOrNoLinesListed)
                        {
                            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                        }
                        sTextToWrite = mainMenuForm.allTextStrings.String_Done;
                        new GeneralErrorForm(new ImportZalriViaProjectFilesForm(mainMenuForm, saProjectFilesOnUSB, zalriViaProjectsValues, sourceOfProject, projectID, dateTimeAssociatedWithFile, toExchange), ErrorState.NoTrianglesAndNoLinesListed) { Visible = true }.Activate();
                        bDisposeAndClose = true;
                        break;
                }

                // The text is drawn every tick. The status is then recorded and the picture box
                // refreshed so the drawing appears.
                mainMenuForm.gmc.drawStringMet.ErrorWindowText(sTextToWrite, Graphics_ZalriViaForm, mainMenuForm);
                previousStatus = readXMLFromFile.readStatus;
                PictureBox_ZalriViaForm.Refresh();
                bFinishedDrawing = true;
            }
            if (bDisposeAndClose)
            {
                // Unhooking the Tick handler keeps later ticks from running this method on a form
                // being closed.
                if (timer != null)
                {
                    timer.Tick -= new EventHandler(timer_Tick);
                }
                // On a failed read, the error form already leads back to the import screen, so
                // the projects form, or digging for any other return target, opens only after a
                // successful read.
                if (readXMLFromFile.readStatus != ReadLinFromFile.ReadStatus.SomethingWrongWithFIle && readXMLFromFile.readStatus != ReadLinFromFile.ReadStatus.NoTrianglesFoundOrNoLinesListed && readXMLFromFile.readStatus != ReadLinFromFile.ReadStatus.NoTrianglesFoundLessThanTwoLinesFound)
                {
                    // ProjectsFormSetupMenu reopens the projects form. Every other return target
                    // starts digging.
                    switch (zalriViaProjectsValues.toReturnTo)
                    {
                        case ZalriViaProjectsValues.ToReturnTo.ProjectsFormSetupMenu:
                            new ProjectsForm(mainMenuForm, zalriViaProjectsValues.toReturnTo) { Visible = true }.Activate();
                            break;
                        default:
                            mainMenuForm.StartRightDiggingFrom(false);
                            break;
                    }
                }
                // Reached for success and for each error status. In both cases the next form is
                // already open when this one closes.
                DisposeAndClose();
            }
        }

        /// <summary>
        /// Detaches the timer handler and releases the picture box before closing.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (timer != null)
            {
                timer.Tick -= new EventHandler(timer_Tick);
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ShowWhenImportingLinfilesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "FirstPointTrenchBottomForm";
            this.Text = "FirstPointTrenchBottomForm";
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
    }
}
