/*
 * Shows a "reading file" screen while a background-map file is imported on a thread-pool thread.
 * The file extension picks the reader: ".xml" uses ReadXMLFromFile, ".dxf" uses ReadDXFFromFile,
 * and anything else is read as Kof by ReadKofFileNow. A two-second WinForms timer adds a dot to
 * the text on each tick and polls the XML or DXF reader's status. It also watches
 * bDisposeAndClose; once that flag is set, the timer opens the form chosen by toReturnTo and
 * closes this one. The Kof path sets the flag itself when it finishes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Threading;
using TorlaLin.HelpClasses;
using TorlaLin.Structs;
using TorlaLin.Documentation.Kof;
using TorlaLin.Enums;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.DrawingClasses.GraphicClasses;
using ZalriVia.DrawingClasses;
using TorlaLin.Forms.Settings.Hardware;
using TorlaLin.Documentation;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;

namespace TorlaLin.Forms.Digging.Background
{
    public class ShowWhenImportingBackGroundMapForm : Forms.ZalriViaForm
    {
        //Standard Windows code
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Cleared while a tick is drawing and set again afterwards. The closing path waits for it
        /// before disposing.
        /// </summary>
        private bool bFinishedDrawing = true;

        //own variables:
        StringBuilder textToWrite = new StringBuilder();
        /// <summary>
        /// A WinForms timer, so timer_Tick runs on the UI thread while the file is read on a worker
        /// thread.
        /// </summary>
        System.Windows.Forms.Timer timer;

        //own variables:
        string[] saProjectFilesOnUSB;
        ToGoToWhenBackPushed toGoWhenBackPushed;
        ZalriViaProjectsValues.ToReturnTo toReturnTo;
        String sProjectName;
        String sFileNameWithPath;

        /// <summary>
        /// When set, a Kof map with no lines gets one line through all of its points, and the
        /// project's offset and current line are written after import.
        /// </summary>
        bool bUseAsLineAndPointProject;

        //For the xml file:
        ReadXMLFromFile readXML;
        /// <summary>
        /// Only the reader that matches the extension is created; the other stays null.
        /// </summary>
        ReadDXFFromFile readDXF;

        //which to retrieve...
        bool isDXF = false;
        /// <summary>
        /// Exactly one of these flags is set, by the extension check, and it tells timer_Tick which
        /// reader's status to poll.
        /// </summary>
        bool isXML = false;

        //finished:
        bool bDisposeAndClose = false;

        public ShowWhenImportingBackGroundMapForm(MainMenuForm mainMenuFormIncoming, String sFileNameWithEndingIncoming, String[] saProjectFilesOnUSBIncoming, ToGoToWhenBackPushed toGoWhenBackPushedIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming, String sProjectNameIncoming, bool bUseAsPointAndLineProjectIncoming)
        {
            //Standard Windows code
            InitializeComponent();
            bUseAsLineAndPointProject = bUseAsPointAndLineProjectIncoming;
            sFileNameWithPath = sFileNameWithEndingIncoming;
            sProjectName = sProjectNameIncoming;
            mainMenuForm = mainMenuFormIncoming;
            toGoWhenBackPushed = toGoWhenBackPushedIncoming;
            toReturnTo = toReturnToIncoming;
            saProjectFilesOnUSB = saProjectFilesOnUSBIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            // The base text. Each tick appends one dot to it.
            this.textToWrite.Append(this.mainMenuForm.allTextStrings.Project_ReadingFile);
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);
            this.timer = new System.Windows.Forms.Timer();
            timer.Interval = 2000;
            timer.Enabled = true;
            timer.Tick += new System.EventHandler(this.timer_Tick);

            // The extension check ignores case, so "MAP.XML" also takes the XML path.
            if (this.sFileNameWithPath.ToLower().EndsWith(".xml"))
            {
                this.isXML = true;
                // The project values always target the digging form, whatever toReturnTo this form
                // received. The map is named after the file without its extension, e.g.
                // "roads.xml" becomes "roads".
                ZalriViaProjectsValues dpvToUse = new ZalriViaProjectsValues(sProjectName, this.mainMenuForm, ZalriViaProjectsValues.ToReturnTo.DiggingForm, ToGoToWhenBackPushed.DiggingWindow);
                dpvToUse.UseAsBackGroundMap = true;
                dpvToUse.NameBackGroundMap = Path.GetFileNameWithoutExtension(sFileNameWithPath);

                ReadXMLFromFile.ProjectToLoadStruct pStructToRetrieve;

                pStructToRetrieve = ReadXMLFromFile.SetProjectToLoad(sFileNameWithPath, sProjectName, mainMenuForm, saProjectFilesOnUSB, dpvToUse, SourceOfProjectFile.USBPen, 0L, DateTime.Now);
                readXML = new ReadXMLFromFile(pStructToRetrieve);
                // Reading runs on the thread pool, so this method returns at once and the timer
                // reports progress.
                ThreadPool.QueueUserWorkItem(new WaitCallback(readXML.ReadXMLFileNow));


            }
            else if (this.sFileNameWithPath.ToLower().EndsWith(".dxf"))
            {
                this.isDXF = true;
                ZalriViaProjectsValues dpvToUse = new ZalriViaProjectsValues(sProjectName, this.mainMenuForm, ZalriViaProjectsValues.ToReturnTo.DiggingForm, ToGoToWhenBackPushed.DiggingWindow);
                dpvToUse.UseAsBackGroundMap = true;
                dpvToUse.NameBackGroundMap = Path.GetFileNameWithoutExtension(sFileNameWithPath);

                ReadXMLFromFile.ProjectToLoadStruct pStructToRetrieve;

                pStructToRetrieve = ReadXMLFromFile.SetProjectToLoad(sFileNameWithPath, sProjectName, mainMenuForm, saProjectFilesOnUSB, dpvToUse, SourceOfProjectFile.USBPen, 0L, DateTime.Now);
                readDXF = new ReadDXFFromFile(pStructToRetrieve);
                ThreadPool.QueueUserWorkItem(new WaitCallback(readDXF.ReadFile));
            }
            else//Kof file:
            {
                // Any other extension is treated as a Kof file.
                ThreadPool.QueueUserWorkItem(new WaitCallback(ReadKofFileNow));
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. It reads, stores and optionally prepares the project, and
        /// sets bDisposeAndClose only as its final step, so the timer navigates after all writes
        /// are done.
        /// </summary>
        public void ReadKofFileNow(Object stateInfo)
        {
            Kof_Reader reader = new Kof_Reader(this.sFileNameWithPath, mainMenuForm);
            ZalriViaBackGroundMapStruct zalriViaBackGroundMapStruct = reader.GetZalriViaBackGroundMapStruct();

            // With no lines present, one line is built from the first to the last point. With 10
            // points the line starts at 0 and stops at 9; with no points the stop index would be
            // -1.
            if ((bUseAsLineAndPointProject) && (zalriViaBackGroundMapStruct.iStart_StopLinesArray.Length == 0))
            {
                zalriViaBackGroundMapStruct.iStart_StopLinesArray = new int[2][];

                zalriViaBackGroundMapStruct.iStart_StopLinesArray[0] = new int[1];
                zalriViaBackGroundMapStruct.iStart_StopLinesArray[1] = new int[1];

                zalriViaBackGroundMapStruct.iStart_StopLinesArray[0][0] = 0;
                zalriViaBackGroundMapStruct.iStart_StopLinesArray[1][0] = zalriViaBackGroundMapStruct.dVectorArray.Length - 1;
                zalriViaBackGroundMapStruct.typeOfBackGound = TypeOfBackGround.LinesReadFromXMLFile;
                zalriViaBackGroundMapStruct.WithLines = true;
            }

            // Dots are stripped from the project name before any storage call, e.g. "site.a"
            // becomes "sitea".
            this.sProjectName = sProjectName.Replace(".", "");

            // A stored map with the same name is deleted first, so the import replaces it.
            if (this.mainMenuForm.zalriViaProjectSettingsIO.DoesBackGroundMapAlreadyExist(zalriViaBackGroundMapStruct.sName, sProjectName))
            {
                this.mainMenuForm.zalriViaProjectSettingsIO.DeleteBackGroundMap(sProjectName, zalriViaBackGroundMapStruct.sName, false);
            }
            this.mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(sProjectName, zalriViaBackGroundMapStruct, true, true, mainMenuForm);

            if (bUseAsLineAndPointProject)
            {
                if (zalriViaBackGroundMapStruct.dVectorArray.Length > 0)
                {
                    this.mainMenuForm.zalriViaProjectSettingsIO.WriteValueToSubtractEverything(sProjectName, zalriViaBackGroundMapStruct.dVectorArray[0], mainMenuForm);
                    this.mainMenuForm.zalriViaProjectSettingsIO.WriteCurrentLinePointsAndLine(sProjectName, 0);
                }
                this.mainMenuForm.bChangesMadeToBackGroundMap = true;
                this.mainMenuForm.SetXMLMapInfo();
            }
            bDisposeAndClose = true;

        }   

        /// <summary>
        /// Each tick redraws the progress text first, then handles closing, then polls the reader.
        /// A reader that finishes during tick n therefore causes navigation on tick n+1, up to two
        /// seconds later.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (this.bFinishedDrawing)
            {
                this.bFinishedDrawing = false;

                //Draw the tracking
                mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

                this.textToWrite.Append(".");

                // Once the text grows past a screen-scaled length, the background is redrawn and
                // the text restarts from the base string.
                if (textToWrite.Length > SizeAndLocationClass.AdjustToScreenSize(50, true))
                {
                    this.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);
                    textToWrite.Remove(0, textToWrite.Length);
                    this.textToWrite.Append(this.mainMenuForm.allTextStrings.Project_ReadingFile);
                }
                mainMenuForm.gmc.drawStringMet.ErrorWindowText(this.textToWrite.ToString(), this.Graphics_ZalriViaForm, mainMenuForm);
                this.PictureBox_ZalriViaForm.Refresh();

                this.bFinishedDrawing = true;
            }

            if (bDisposeAndClose)
            {
                //unsubscribe to timer:
                if (this.timer != null)
                {
                    // Removing the handler stops any later tick from repeating the navigation
                    // below.
                    timer.Tick -= new System.EventHandler(this.timer_Tick);
                }

                // DiggingForm restarts the digging view. Both project-menu values open
                // ProjectsForm. Any other value opens BackGroundMapForm for this project.
                switch (toReturnTo)
                {
                    case ZalriViaProjectsValues.ToReturnTo.DiggingForm:
                        this.mainMenuForm.StartRightDiggingFrom(false);
                        break;
                    case ZalriViaProjectsValues.ToReturnTo.ProjectsForm:
                    case ZalriViaProjectsValues.ToReturnTo.ProjectsFormSetupMenu:
                        ProjectsForm pf = new ProjectsForm(this.mainMenuForm, ZalriViaProjectsValues.ToReturnTo.ProjectsForm);
                        pf.Visible = true;
                        pf.Activate();
                        break;
                    default:
                        BackGroundMapForm bgmf = new BackGroundMapForm(this.mainMenuForm, this.sProjectName, this.toGoWhenBackPushed, this.toReturnTo);
                        bgmf.Visible = true;
                        bgmf.Activate();
                        break;
                }

                while (!bFinishedDrawing) { };
                DisposeAndClose();
            }

            // isDXF is tested first, so readDXF, which is null on the other paths, is not
            // dereferenced.
            if ((isDXF) && (UsefulBoolMethods.ReadXMLFinished(this.readDXF.readStatus)))
            {
                bDisposeAndClose = true;
            }

            if ((isXML) && (UsefulBoolMethods.ReadXMLFinished(this.readXML.readStatus)))
            {
                bDisposeAndClose = true;
            }


        }

        #region Dispose
        public override void DisposeAndClose()
        {
            //unsubscribe to timer:
            if (this.timer != null)
            {
                timer.Tick -= new System.EventHandler(this.timer_Tick);
            }

            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            //Dispose and close of the form
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion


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

        #region InitializeComponent
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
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
        #endregion
    }
}
