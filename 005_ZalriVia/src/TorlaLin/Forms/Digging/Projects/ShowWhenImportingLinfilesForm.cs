/*
 * Shows progress while a project file is read on a thread-pool thread, and then routes the user on
 * the result. The constructor clears mainMenuForm.xmlMapInfo and builds a ReadLinFromFile from the
 * project details. AddControlsAndCreateObjects queues that reader's ReadXMLFileNow and starts a
 * 100 ms UI timer. Each tick polls readStatus, redraws a status line that grows by one dot per
 * tick, and on a done or error status sets a flag that closes the form. Errors open a
 * GeneralErrorForm over a new import form built from the same inputs, while success opens
 * ProjectsForm or starts digging.
 */
using ZalriVia.Presentation.Components;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ZalriVia;

namespace TorlaLin.Forms.Digging.Projects
{
    public class ShowWhenImportingLinfilesForm : ZalriViaForm
    {
        private ZalriViaProjectsValues zalriViaProjectsValues;

        /// <summary>
        /// The form only reads readStatus from this object, polling it on each timer tick while
        /// ReadXMLFileNow runs on a thread-pool thread.
        /// </summary>
        private ReadLinFromFile readXMLFromFile;

        private string sTextToWrite;

        /// <summary>
        /// A Windows Forms timer, so ticks run on the UI thread and may draw on the form directly.
        /// </summary>
        private System.Windows.Forms.Timer timer;

        private string sProjectName = "";

        /// <summary>
        /// Used only to rebuild the import form that is opened on an error status.
        /// </summary>
        private string[] saProjectFilesOnUSB;

        private SourceOfProjectFile sourceOfProject;

        private long projectID;

        private DateTime dateTimeAssociatedWithFile;

        private bool toExchange;

        /// <summary>
        /// Set by the done and error statuses and checked after drawing in the same tick, so the
        /// form closes in the tick that first sees such a status.
        /// </summary>
        private bool bDisposeAndClose;

        /// <summary>
        /// The status seen on the previous tick; a change of status clears the background and
        /// resets the text.
        /// </summary>
        private ReadLinFromFile.ReadStatus previousStatus;

        private IContainer components;

        /// <summary>
        /// Prevents drawing from starting again before the previous drawing has finished.
        /// </summary>
        private bool bFinishedDrawing = true;

        public ShowWhenImportingLinfilesForm(MainMenuForm mainMenuFormIncoming, ZalriViaProjectsValues zalriViaProjectValuesIncoming, string[] saProjectFilesOnUSBIncoming, string sProjectNameIncoming, SourceOfProjectFile sourceOfProject, long projectID, DateTime dateTimeAssociatedWithFile, bool toExchange)
        {
            InitializeComponent();
            this.toExchange = toExchange;
            this.sourceOfProject = sourceOfProject;
            this.projectID = projectID;
            this.dateTimeAssociatedWithFile = dateTimeAssociatedWithFile;
            mainMenuForm = mainMenuFormIncoming;
            // Cleared before a new file is read.
            mainMenuForm.xmlMapInfo = null;
            sProjectName = sProjectNameIncoming;
            this.saProjectFilesOnUSB = saProjectFilesOnUSBIncoming;
            this.zalriViaProjectsValues = zalriViaProjectValuesIncoming;
            // The reader must exist before AddControlsAndCreateObjects queues it.
            readXMLFromFile = new ReadLinFromFile(mainMenuForm, this.zalriViaProjectsValues, sProjectName, sourceOfProject, projectID, dateTimeAssociatedWithFile);
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            sTextToWrite = mainMenuForm.allTextStrings.Project_ReadingFile;
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            // Runs the reader in the background so the UI thread stays free for the timer to poll
            // its status.
            ThreadPool.QueueUserWorkItem(readXMLFromFile.ReadXMLFileNow);
            timer = new System.Windows.Forms.Timer();
            // 100 ms gives about ten status updates per second, each adding one dot while the
            // status is unchanged.
            timer.Interval = 100;
            timer.Enabled = true;
            timer.Tick += timer_Tick;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            if (bFinishedDrawing)
            {
                bFinishedDrawing = false;
                mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
                switch (readXMLFromFile.readStatus)
                {
                    case ReadLinFromFile.ReadStatus.Started:
                        // A dot is added each tick while the status stays Started; the first
                        // Started tick resets the text instead.
                        if (previousStatus == ReadLinFromFile.ReadStatus.Started)
                        {
                            sTextToWrite += ".";
                        }
                        else
                        {
                            sTextToWrite = mainMenuForm.allTextStrings.Project_ReadingFile;
                        }
                        // Dots are appended before this check, e.g. if the limit is 50 and the
                        // base text has 20 characters, the 31st dot makes 51 characters, which
                        // clears the background and restarts the text.
                        if (sTextToWrite.Length > SizeAndLocationClass.AdjustToScreenSize(50, true))
                        {
                            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                            sTextToWrite = mainMenuForm.allTextStrings.Project_ReadingFile;
                        }
                        break;
                    case ReadLinFromFile.ReadStatus.Storing:
                        if (previousStatus == ReadLinFromFile.ReadStatus.Storing)
                        {
                            // The check comes before appending, so the Storing text can reach one
                            // character over the limit before it restarts.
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
                    case ReadLinFromFile.ReadStatus.DoneStoring:
                        // The background is cleared only on the first Done tick, and the close
                        // flag ends polling in this same tick.
                        if (previousStatus != ReadLinFromFile.ReadStatus.DoneStoring)
                        {
                            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                        }
                        sTextToWrite = mainMenuForm.allTextStrings.String_Done;
                        bDisposeAndClose = true;
                        break;
                    case ReadLinFromFile.ReadStatus.SomethingWrongWithFIle:
                        if (previousStatus != ReadLinFromFile.ReadStatus.SomethingWrongWithFIle)
                        {
                            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                        }
                        sTextToWrite = mainMenuForm.allTextStrings.String_Done;
                        // The error form receives a new import form built from the same arguments;
                        // because the close flag is set in this tick, it opens only once.
                        new GeneralErrorForm(new ImportZalriViaProjectFilesForm(mainMenuForm, saProjectFilesOnUSB, zalriViaProjectsValues, sourceOfProject, projectID, dateTimeAssociatedWithFile, toExchange), ErrorState.SomeThingWrongWithProjectFile)
                        {
                            Visible = true
                        }.Activate();
                        bDisposeAndClose = true;
                        break;
                    case ReadLinFromFile.ReadStatus.NoTrianglesFoundLessThanTwoLinesFound:
                        if (previousStatus != ReadLinFromFile.ReadStatus.NoTrianglesFoundLessThanTwoLinesFound)
                        {
                            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                        }
                        sTextToWrite = mainMenuForm.allTextStrings.String_Done;
                        new GeneralErrorForm(new ImportZalriViaProjectFilesForm(mainMenuForm, saProjectFilesOnUSB, zalriViaProjectsValues, sourceOfProject, projectID, dateTimeAssociatedWithFile, toExchange), ErrorState.NoTrianglesOrLineInfoFound)
                        {
                            Visible = true
                        }.Activate();
                        bDisposeAndClose = true;
                        break;
                    case ReadLinFromFile.ReadStatus.NoTrianglesFoundOrNoLinesListed:
                        if (previousStatus != ReadLinFromFile.ReadStatus.NoTrianglesFoundOrNoLinesListed)
                        {
                            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                        }
                        sTextToWrite = mainMenuForm.allTextStrings.String_Done;
                        new GeneralErrorForm(new ImportZalriViaProjectFilesForm(mainMenuForm, saProjectFilesOnUSB, zalriViaProjectsValues, sourceOfProject, projectID, dateTimeAssociatedWithFile, toExchange), ErrorState.NoTrianglesAndNoLinesListed)
                        {
                            Visible = true
                        }.Activate();
                        bDisposeAndClose = true;
                        break;
                }
                // The text is drawn on every tick, whatever the status, before the picture box is
                // refreshed.
                mainMenuForm.gmc.drawStringMet.ErrorWindowText(sTextToWrite, Graphics_ZalriViaForm, mainMenuForm);
                previousStatus = readXMLFromFile.readStatus;
                PictureBox_ZalriViaForm.Refresh();
                bFinishedDrawing = true;
            }
            // Checked outside the drawing guard so closing does not wait for a drawing pass.
            if (bDisposeAndClose)
            {
                if (timer != null)
                {
                    // Removing the handler first keeps a later tick from repeating the navigation
                    // below.
                    timer.Tick -= timer_Tick;
                }
                // Back to the projects menu, or to digging, only on success; on error the error
                // form is already open and leads back to the import screen.
                if (readXMLFromFile.readStatus != ReadLinFromFile.ReadStatus.SomethingWrongWithFIle && readXMLFromFile.readStatus != ReadLinFromFile.ReadStatus.NoTrianglesFoundOrNoLinesListed && readXMLFromFile.readStatus != ReadLinFromFile.ReadStatus.NoTrianglesFoundLessThanTwoLinesFound)
                {
                    // On success, the projects form opens when the return target is the setup
                    // menu; otherwise digging starts through StartRightDiggingFrom(false).
                    if (zalriViaProjectsValues.toReturnTo == ZalriViaProjectsValues.ToReturnTo.ProjectsFormSetupMenu)
                    {
                        new ProjectsForm(mainMenuForm, zalriViaProjectsValues.toReturnTo)
                        {
                            Visible = true
                        }.Activate();
                    }
                    else
                    {
                        mainMenuForm.StartRightDiggingFrom(false);
                    }
                }
                DisposeAndClose();
            }
        }

        /// <summary>
        /// Removing the Tick handler a second time after timer_Tick has removed it has no effect in
        /// .NET, so this method is also safe to call on its own.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (timer != null)
            {
                timer.Tick -= timer_Tick;
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Releases only the designer container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets DPI scaling at 96 dpi and a 638 by 455 client size.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            base.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "FirstPointTrenchBottomForm";
            this.Text = "FirstPointTrenchBottomForm";
            this.ResumeLayout(false);
        }
    }
}
