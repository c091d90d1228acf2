/*
 * Shows an animated reading message while a thread-pool thread imports a geoid grid file from a
 * USB folder into the geoid store. AddControlsAndCreateObjects starts a 100 ms UI timer and queues
 * ReadGridFile. The worker picks a reader by file extension, and for .bin also by the configured
 * country, then registers the geoid and stores the position system. It signals that it is finished
 * only through bDisposeAndClose, which each timer tick checks after redrawing the dots. Once that
 * flag is set, the tick opens GeoideForm and closes this form.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;


using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Geoide
{
    /// <summary>
    /// Summary description for ShowWhenImportingGeoideForm.
    /// </summary>
    internal class ShowWhenImportingGeoideForm : ZalriViaForm
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Message drawn on each tick; it grows by one dot per tick and is reset to the reading
        /// text when it gets too long.
        /// </summary>
        private string sTextToWrite;
        private System.Windows.Forms.Timer timer;

        /// <summary>
        /// Holds the USB folder. ReadGridFile declares its own local sPath with the file name
        /// appended, which hides this field inside that method.
        /// </summary>
        private string sPath;

        private string[] saGeoideFilesOnUSB;

        private string sGeoideName;
        private string sUsbPath;
        private string sFileName;
        /// <summary>
        /// Written by the worker thread and read by the UI timer; once true, the next tick leaves
        /// the form.
        /// </summary>
        bool bDisposeAndClose = false;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: the designer components are released only on an explicit
            // Dispose.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FirstPointTrenchBottomForm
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

        /// <summary>
        /// Guards the timer's drawing so that one tick's redraw finishes before the next starts; it
        /// is also checked before the form is closed.
        /// </summary>
        bool bFinishedDrawing = true;
        //Constructor
        internal ShowWhenImportingGeoideForm(MainMenuForm mainMenuFormIncoming, string sUsbPathIncoming, string sFileNameWithEndingIncoming, string[] saGeoideFilesOnUSBIncoming, string sGeoideNameIncoming)
        {
            InitializeComponent();

            // All names and paths must be stored before AddControlsAndCreateObjects, because it
            // queues the worker that reads them.
            sFileName = sFileNameWithEndingIncoming;
            sUsbPath = sUsbPathIncoming;
            sGeoideName = sGeoideNameIncoming;

            mainMenuForm = mainMenuFormIncoming;
            sPath = sUsbPathIncoming;
            saGeoideFilesOnUSB = saGeoideFilesOnUSBIncoming;
            AddControlsAndCreateObjects();
            
            
        }

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            sTextToWrite = mainMenuForm.allTextStrings.Project_ReadingFile;
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);

            timer = new System.Windows.Forms.Timer();
            // One tick every 100 ms adds one dot, so about ten dots appear per second while the
            // import runs.
            timer.Interval = 100;
            timer.Enabled = true;
            timer.Tick += new EventHandler(this.timer_Tick);

            // ReadGridFile runs on a pool thread, leaving the UI thread free to run the timer
            // animation.
            ThreadPool.QueueUserWorkItem(ReadGridFile);
        }

        internal void ReadGridFile(Object stateInfo)
        {
            // The extension is compared in lower case below, so .DAT and .dat take the same
            // branch. A file with no extension matches no branch, and nothing is imported.
            string sExtension = Path.GetExtension(sFileName);

            // Builds the full source path; for example, folder E: and file geoid.gsf give
            // E:\geoid.gsf.
            string sPath = sUsbPath + "\\" + sFileName;

            // These receive the column and row counts, bounds, grid spacing and undefined marker
            // by ref from whichever reader succeeds, and are then passed to CreateNewGeoid.
            int iNumberOfColumns = 0;
            int iNumberOfRows = 0;
            double dLowestNorthing = 0;
            double dLowestEasting = 0;
            double dHighestNorthing = 0;
            double dHighestEasting = 0;
            double dGridSize = 0;
            double dSurferUndefined = 0;
            bool bSuccededCreatingGeoidGridFile = false;
            // Stays 0 except in the Norwegian branch, whose header reader fills it by ref.
            int iRotationAngleForGeoidInRadian = 0;
            // A copy or conversion that throws (stick removed, file locked) ends the import, and
            // completion is still signalled below.
            try
            {


            // Each converting branch writes a binary grid to GetGeoidFilePath(sGeoideName). Only
            // on success does it set sGeoid, create the geoid with the struct passed by ref, and
            // store the position system. That order ensures the stored struct names the new geoid.
            if (sExtension.ToLower() == ".dat")
            {
                // Belgian .dat text files use their own converter; for every other country the
                // general text converter is used.
                if (mainMenuForm.ex.ReadCountry() == AvailableCountrys.Belgium)
                {
                    if (UseFulBinaryMethods.CreateBinaryGridFileFromTextFileBelgium(sPath, mainMenuForm.ex.GetGeoidFilePath(sGeoideName), ref iNumberOfColumns, ref iNumberOfRows, ref dLowestNorthing, ref dLowestEasting, ref dHighestNorthing, ref dHighestEasting, ref dGridSize, ref dSurferUndefined))
                    {
                        mainMenuForm.gpsInformation.positionSystemStruct.sGeoid = sGeoideName;

                        mainMenuForm.ex.CreateNewGeoid(sGeoideName, iNumberOfColumns, iNumberOfRows, dHighestNorthing, dHighestEasting, dLowestNorthing, dLowestEasting, dGridSize, dSurferUndefined, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, iRotationAngleForGeoidInRadian);
                        mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false);
                        bSuccededCreatingGeoidGridFile = true;
                    }
                }
                else
                {
                    if (UseFulBinaryMethods.CreateBinaryGridFileFromTextFile(sPath, mainMenuForm.ex.GetGeoidFilePath(sGeoideName), ref iNumberOfColumns, ref iNumberOfRows, ref dLowestNorthing, ref dLowestEasting, ref dHighestNorthing, ref dHighestEasting, ref dGridSize, ref dSurferUndefined))
                    {
                        mainMenuForm.gpsInformation.positionSystemStruct.sGeoid = sGeoideName;

                        mainMenuForm.ex.CreateNewGeoid(sGeoideName, iNumberOfColumns, iNumberOfRows, dHighestNorthing, dHighestEasting, dLowestNorthing, dLowestEasting, dGridSize, dSurferUndefined, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, iRotationAngleForGeoidInRadian);
                        mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false);
                        bSuccededCreatingGeoidGridFile = true;
                    }
                }
            }
            else if (sExtension.ToLower() == ".gsf")
            {
                if (UseFulBinaryMethods.CreateBinaryGridFileFromGSFFile(sPath, mainMenuForm.ex.GetGeoidFilePath(sGeoideName), ref iNumberOfColumns, ref iNumberOfRows, ref dLowestNorthing, ref dLowestEasting, ref dHighestNorthing, ref dHighestEasting, ref dGridSize, ref dSurferUndefined))
                {
                    mainMenuForm.gpsInformation.positionSystemStruct.sGeoid = sGeoideName;

                    mainMenuForm.ex.CreateNewGeoid(sGeoideName, iNumberOfColumns, iNumberOfRows, dHighestNorthing, dHighestEasting, dLowestNorthing, dLowestEasting, dGridSize, dSurferUndefined, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, iRotationAngleForGeoidInRadian);
                    mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false);
                    bSuccededCreatingGeoidGridFile = true;
                }
            }
            else if (sExtension.ToLower() == ".bin" && mainMenuForm.ex.ReadCountry() == AvailableCountrys.FaroeIslands)
            {
                if (UseFulBinaryMethods.CreateBinaryGridFileFromFaroeIslandsBinary(sPath, mainMenuForm.ex.GetGeoidFilePath(sGeoideName), ref iNumberOfColumns, ref iNumberOfRows, ref dLowestNorthing, ref dLowestEasting, ref dHighestNorthing, ref dHighestEasting, ref dGridSize, ref dSurferUndefined))
                {
                    bSuccededCreatingGeoidGridFile = true;

                    mainMenuForm.gpsInformation.positionSystemStruct.sGeoid = sGeoideName;

                    mainMenuForm.ex.CreateNewGeoid(sGeoideName, iNumberOfColumns, iNumberOfRows, dHighestNorthing, dHighestEasting, dLowestNorthing, dLowestEasting, dGridSize, dSurferUndefined, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, iRotationAngleForGeoidInRadian);
                    mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false);

                    bSuccededCreatingGeoidGridFile = true;
                }
            }
            else if (sExtension.ToLower() == ".bin" && mainMenuForm.ex.ReadCountry() == AvailableCountrys.Denmark)
            {
                if (UseFulBinaryMethods.CreateBinaryGridFileFromDanishBinary(sPath, mainMenuForm.ex.GetGeoidFilePath(sGeoideName), ref iNumberOfColumns, ref iNumberOfRows, ref dLowestNorthing, ref dLowestEasting, ref dHighestNorthing, ref dHighestEasting, ref dGridSize, ref dSurferUndefined))
                {
                    bSuccededCreatingGeoidGridFile = true;

                    mainMenuForm.gpsInformation.positionSystemStruct.sGeoid = sGeoideName;

                    mainMenuForm.ex.CreateNewGeoid(sGeoideName, iNumberOfColumns, iNumberOfRows, dHighestNorthing, dHighestEasting, dLowestNorthing, dLowestEasting, dGridSize, dSurferUndefined, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, iRotationAngleForGeoidInRadian);
                    mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false);

                    bSuccededCreatingGeoidGridFile = true;
                }
            }
            else if (sExtension.ToLower() == ".gri")
            {
                if (UseFulBinaryMethods.CreateBinaryGridFileFromFinlandGri(sPath, mainMenuForm.ex.GetGeoidFilePath(sGeoideName), ref iNumberOfColumns, ref iNumberOfRows, ref dLowestNorthing, ref dLowestEasting, ref dHighestNorthing, ref dHighestEasting, ref dGridSize, ref dSurferUndefined))
                {
                    bSuccededCreatingGeoidGridFile = true;

                    mainMenuForm.gpsInformation.positionSystemStruct.sGeoid = sGeoideName;

                    mainMenuForm.ex.CreateNewGeoid(sGeoideName, iNumberOfColumns, iNumberOfRows, dHighestNorthing, dHighestEasting, dLowestNorthing, dLowestEasting, dGridSize, dSurferUndefined, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, iRotationAngleForGeoidInRadian);
                    mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false);

                    bSuccededCreatingGeoidGridFile = true;
                }
            }
            else if (sExtension.ToLower() == ".bin" || sExtension.ToLower() == ".grd")
            {
                // This branch does not convert the file. Only its header is read, and after
                // registration the original file is copied over any existing geoid file of that
                // name.
                if (UseFulBinaryMethods.GetNorwegianGridInformation(sPath, ref iNumberOfColumns, ref iNumberOfRows, ref dLowestNorthing, ref dLowestEasting, ref dHighestNorthing, ref dHighestEasting, ref dGridSize, ref dSurferUndefined, ref iRotationAngleForGeoidInRadian))
                {
                    bSuccededCreatingGeoidGridFile = true;//return OK - file is Norwegian file
                    if (bSuccededCreatingGeoidGridFile)
                    { 
                        mainMenuForm.gpsInformation.positionSystemStruct.sGeoid = sGeoideName;
                        mainMenuForm.ex.CreateNewGeoid(sGeoideName, iNumberOfColumns, iNumberOfRows, dHighestNorthing, dHighestEasting, dLowestNorthing, dLowestEasting, dGridSize, dSurferUndefined, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, iRotationAngleForGeoidInRadian);
                        mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false);

                        File.Copy(sPath, mainMenuForm.ex.GetGeoidFilePath(sGeoideName), true);
                    }
                }
                else
                {
                    double dNUll1=0, dNUll2 = 0;
                    // Fallback when the Norwegian header read fails: a Surfer header read
                    // returning OK marks the file as usable; otherwise nothing is registered or
                    // copied.
                    if (UseFulBinaryMethods.GetGridHeaderInformationSurfer(sPath, ref iNumberOfColumns, ref iNumberOfRows, ref dLowestNorthing, ref dGridSize, ref dLowestEasting, ref dSurferUndefined, ref dNUll1, ref dNUll2) == ZalriVia_GPS_Digging.TranslationsAndTransformations.Projections.DutchProjections.ErrorSituation.OK)
                    {
                        bSuccededCreatingGeoidGridFile = true;//return OK - file is Surfer file
                    }
                    if (bSuccededCreatingGeoidGridFile)
                    {
                        mainMenuForm.gpsInformation.positionSystemStruct.sGeoid = sGeoideName;
                        mainMenuForm.ex.CreateNewGeoid(sGeoideName, iNumberOfColumns, iNumberOfRows, dHighestNorthing, dHighestEasting, dLowestNorthing, dLowestEasting, dGridSize, dSurferUndefined, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, iRotationAngleForGeoidInRadian);
                        mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false);

                        File.Copy(sPath, mainMenuForm.ex.GetGeoidFilePath(sGeoideName), true);
                    }
                }
            }
            }
            catch (Exception)
            {
            }

            // Set after the try/catch, so the timer closes the form whether or not the import
            // succeeded.
            bDisposeAndClose = true;
        }

        private void timer_Tick(object sender, System.EventArgs e)
        {
            // Redraws the tracking header, then appends a dot and draws the message; the flag is
            // cleared during the redraw and set again when it ends.
            if (bFinishedDrawing)
            {
                bFinishedDrawing = false;

                mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);

                sTextToWrite += ".";

                // Once the text is longer than the screen-scaled length from
                // AdjustToScreenSize(50, true), the background is redrawn to wipe the old dots and
                // the text starts over.
                if (sTextToWrite.Length > SizeAndLocationClass.AdjustToScreenSize(50, true))
                {
                    mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                    sTextToWrite = mainMenuForm.allTextStrings.Project_ReadingFile;
                }

                mainMenuForm.gmc.drawStringMet.ErrorWindowText(sTextToWrite, Graphics_ZalriViaForm,  this.mainMenuForm);

                // Refresh pushes this tick's drawing on the picture box to the screen.
                PictureBox_ZalriViaForm.Refresh();

                bFinishedDrawing = true;
            }

            // Checked on every tick. The handler is removed first, so no later tick runs this code
            // again while GeoideForm is opening.
            if (bDisposeAndClose)
            {
                if(timer!=null)
                {
                    timer.Tick -= new System.EventHandler(this.timer_Tick);
                }

                // GeoideForm is shown before this form is disposed, so a form stays on screen
                // during the switch.
                new ZalriVia.MainMenu.Settings.Hardware.GPS.GeoideForm(mainMenuForm) { Visible = true }.Activate();
                
                while (!bFinishedDrawing)//wait 
                { 
                    
                }

                DisposeAndClose();
            }
                
        }

        internal override void DisposeAndClose()
        {
            // timer_Tick may already have removed this handler; removing a delegate that is not
            // attached leaves the event unchanged.
            if(timer!=null)
            {
                timer.Tick -= new System.EventHandler(this.timer_Tick);
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
