/*
 * Imports a geoid grid file from a removable drive while an animated "reading" message is shown.
 * The constructor stores the drive path, file name, target geoid name and grid type.
 * AddControlsAndCreateObjects then draws the window, starts a 100 ms UI timer and queues
 * ReadGridFile on a thread-pool thread. ReadGridFile picks a conversion by file extension, grid
 * type and configured country, updates mainMenuForm.gpsInformation.positionSystemStruct and writes
 * the grid under the geoid's file path, and then sets bDisposeAndClose. The timer runs on the UI
 * thread: each tick redraws the dots, and once it sees that flag it opens GeoideFormGrid for the
 * same grid type and closes this form.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO;

using TorlaLin.Mathematics.Projections;
using TorlaLin.Forms.MainMenu;
using ZalriVia.MainMenu.Settings.Hardware.GPS;

namespace TorlaLin.Forms.Settings.Hardware.GeoideSettings.NewGeoide
{
    public class ShowWhenImportingGeoideGridForm : ZalriViaForm
    {
        #region Fields and constructor

        #region Fields and constructor

        /// <summary>
        /// Guards the drawing block in timer_Tick. It is false while a frame is being drawn and
        /// true otherwise, and it starts true so that the first tick draws.
        /// </summary>
        private bool bFinishedDrawing = true;
        /// <summary>
        /// Message drawn under the tracking bar. It starts as Project_ReadingFile and gains one dot
        /// per tick until it passes the screen-scaled length, when it is reset.
        /// </summary>
        private string sTextToWrite;
        /// <summary>
        /// Windows Forms timer, so timer_Tick runs on the UI thread and not on the worker thread
        /// that reads the file.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        #endregion

        private string sPath;
        private string[] saGeoideFilesOnUSB;
        private string sGeoideName;
        private string sUsbPath;
        private string sFileName;
        /// <summary>
        /// Selects the conversion branch in ReadGridFile and is passed on to the GeoideFormGrid
        /// that opens when the import ends.
        /// </summary>
        private GeoideFormGrid.TypeGrid typeGrid;

        /// <summary>
        /// Set by ReadGridFile when it ends, whether it succeeded, failed, threw or matched no
        /// branch. timer_Tick reads it to leave the form.
        /// </summary>
        private bool bDisposeAndClose;
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Every field must be set before AddControlsAndCreateObjects runs, because it queues
        /// ReadGridFile, which reads sFileName, sUsbPath, sGeoideName and typeGrid on another
        /// thread.
        /// </summary>
        public ShowWhenImportingGeoideGridForm(MainMenuForm mainMenuFormIncoming, string sUsbPathIncoming, string sFileNameWithEndingIncoming, string[] saGeoideFilesOnUSBIncoming, string sGeoideNameIncoming, GeoideFormGrid.TypeGrid typeGridIncoming)
        {
            this.InitializeComponent();

            this.sFileName = sFileNameWithEndingIncoming;
            this.sUsbPath = sUsbPathIncoming;
            this.sGeoideName = sGeoideNameIncoming;
            this.mainMenuForm = mainMenuFormIncoming;
            this.typeGrid = typeGridIncoming;
            sPath = sUsbPathIncoming;
            this.saGeoideFilesOnUSB = saGeoideFilesOnUSBIncoming;

            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // The message must hold its base text before the first tick, because each tick appends
            // to it.
            sTextToWrite = mainMenuForm.allTextStrings.Project_ReadingFile;
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            // The timer starts before the worker is queued, so even a read that ends at once is
            // noticed on a later tick.
            timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Enabled = true;
            timer.Tick += new EventHandler(timer_Tick);

            // ReadGridFile runs off the UI thread, which keeps the form responsive. Its only
            // signal back to the form is bDisposeAndClose.
            ThreadPool.QueueUserWorkItem(new WaitCallback(ReadGridFile));
        }

        #endregion


        #region Read file

        /// <summary>
        /// Read the geoid file
        /// </summary>
        public void ReadGridFile(object stateInfo)
        {
            // The extension is compared lower-cased below, so "GEO.GRD" and "geo.grd" take the
            // same branch.
            string sExtension = System.IO.Path.GetExtension(sFileName);
            // Joined with a forward slash: for sUsbPath "D:" and sFileName "geo.dat" the source is
            // "D:/geo.dat".
            string sPathComplete = sUsbPath + "/" + sFileName;
            int iRows = 0;
            int iCols = 0;
            double dLowerLeftXCoordinate = 0;
            double dBoxSize = 0;
            double dLowerLeftYCoordinate = 0;
            double dBoxHeight = 0;
            bool bResult = false;

            // A copy or conversion that throws (stick removed, file locked) ends the import, and
            // completion is still signalled below.
            try
            {
            // A .grd file is not converted. Only its header is read, the OK status of that read
            // decides whether the import goes on, and then the file itself is copied.
            if (sExtension.ToLower() == ".grd" && typeGrid != GeoideFormGrid.TypeGrid.GreatBritain)
            {
                double dMinZCoordinate = 0;
                double dMaxZCoordinate = 0;
                if (ZalriVia.UseFulBinaryMethods.GetGridHeaderInformationSurfer(sPathComplete, ref iRows, ref iCols, ref dLowerLeftXCoordinate, ref dLowerLeftYCoordinate, ref dBoxSize, ref dBoxHeight, ref dMinZCoordinate, ref dMaxZCoordinate) == DutchProjections.ErrorSituation.OK)
                {
                    bResult = true;

                    if (bResult)
                    {
                        // Only X, Y and Z record a grid here. Any other grid type that passes the
                        // header check still gets the copy below.
                        switch (typeGrid)
                        {
                            case GeoideFormGrid.TypeGrid.X:

                                mainMenuForm.ex.StoreGridArrayX(sGeoideName, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                                break;

                            case GeoideFormGrid.TypeGrid.Y:

                                mainMenuForm.ex.StoreGridArrayY(sGeoideName, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                                break;

                            case GeoideFormGrid.TypeGrid.Z:

                                mainMenuForm.ex.StoreGridArrayZ(sGeoideName, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                                break;
                        }

                        // The third argument, true, overwrites any file already at the geoid's
                        // path.
                        File.Copy(sPathComplete, mainMenuForm.ex.GetGeoidFilePath(sGeoideName), true);
                    }
                }
            }
            else if (sExtension.ToLower() == ".dat" && typeGrid != GeoideFormGrid.TypeGrid.GreatBritain)
            {
                // The locals are reset for this branch. Each conversion fills them by ref, and
                // CreateNewGeoid receives them as the grid's dimensions, origin, cell sizes and
                // value range.
                iRows = 0; iCols = 0; dLowerLeftXCoordinate = 0; dLowerLeftYCoordinate = 0; dBoxSize = 0; dBoxHeight = 0;
                double dMinZCoordinate = 0; double dMaxZCoordinate = 0; bResult = false;

                // An XY text file yields two binary grids from one source. The first call, with
                // true, writes to the path for the name plus "X", and the second, with false,
                // writes to the path for the name plus "Y"; for sGeoideName "NL" these are the
                // paths for "NLX" and "NLY".
                if (typeGrid == GeoideFormGrid.TypeGrid.XY)
                {
                    if (ZalriVia.UseFulBinaryMethods.CreateTwoBinaryGridFileFromTextFile(sPathComplete, mainMenuForm.ex.GetGeoidFilePath(sGeoideName + "X"), ref iRows, ref iCols, ref dLowerLeftXCoordinate, ref dLowerLeftYCoordinate, ref dMinZCoordinate, ref dMaxZCoordinate, ref dBoxSize, ref dBoxHeight, true))
                    {
                        // The struct field is set before CreateNewGeoid, so the struct passed by
                        // ref, and then stored, already names the new X grid.
                        mainMenuForm.gpsInformation.positionSystemStruct.sBelgianX = sGeoideName + "X";
                        mainMenuForm.ex.CreateNewGeoid(sGeoideName + "X", iRows, iCols, dMinZCoordinate, dMaxZCoordinate, dLowerLeftXCoordinate, dLowerLeftYCoordinate, dBoxSize, dBoxHeight, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, 0);
                        mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false);
                        bResult = true;

                        // Calculate the Y-Grid
                        if (ZalriVia.UseFulBinaryMethods.CreateTwoBinaryGridFileFromTextFile(sPathComplete, mainMenuForm.ex.GetGeoidFilePath(sGeoideName + "Y"), ref iRows, ref iCols, ref dLowerLeftXCoordinate, ref dLowerLeftYCoordinate, ref dMinZCoordinate, ref dMaxZCoordinate, ref dBoxSize, ref dBoxHeight, false))
                        {
                            // The Y conversion is tried only after the X conversion succeeded, and
                            // it reuses the same locals, which it overwrites.
                            mainMenuForm.gpsInformation.positionSystemStruct.sBelgianY = sGeoideName + "Y";
                            mainMenuForm.ex.CreateNewGeoid(sGeoideName + "Y", iRows, iCols, dMinZCoordinate, dMaxZCoordinate, dLowerLeftXCoordinate, dLowerLeftYCoordinate, dBoxSize, dBoxHeight, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, 0);
                            mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false);
                            bResult = true;
                        }
                    }
                }
                else
                {
                    // A non-XY .dat file goes to a Belgian text reader when the configured country
                    // is Belgium and to the general reader otherwise. Both write a single grid
                    // under sGeoideName.
                    if (mainMenuForm.ex.ReadCountry() == ZalriVia.AvailableCountrys.Belgium)
                    {
                        if (ZalriVia.UseFulBinaryMethods.CreateBinaryGridFileFromTextFileBelgium(sPathComplete, mainMenuForm.ex.GetGeoidFilePath(sGeoideName), ref iRows, ref iCols, ref dLowerLeftXCoordinate, ref dLowerLeftYCoordinate, ref dMinZCoordinate, ref dMaxZCoordinate, ref dBoxSize, ref dBoxHeight))
                        {
                            // The name is set before CreateNewGeoid so that the struct it updates
                            // by ref, and that is stored next, carries the new grid.
                            mainMenuForm.gpsInformation.positionSystemStruct.sGeoid = sGeoideName;
                            mainMenuForm.ex.CreateNewGeoid(sGeoideName, iRows, iCols, dMinZCoordinate, dMaxZCoordinate, dLowerLeftXCoordinate, dLowerLeftYCoordinate, dBoxSize, dBoxHeight, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, 0);
                            mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false);
                            bResult = true;
                        }
                    }
                    else
                    {
                        if (ZalriVia.UseFulBinaryMethods.CreateBinaryGridFileFromTextFile(sPathComplete, mainMenuForm.ex.GetGeoidFilePath(sGeoideName), ref iRows, ref iCols, ref dLowerLeftXCoordinate, ref dLowerLeftYCoordinate, ref dMinZCoordinate, ref dMaxZCoordinate, ref dBoxSize, ref dBoxHeight))
                        {
                            mainMenuForm.gpsInformation.positionSystemStruct.sGeoid = sGeoideName;
                            mainMenuForm.ex.CreateNewGeoid(sGeoideName, iRows, iCols, dMinZCoordinate, dMaxZCoordinate, dLowerLeftXCoordinate, dLowerLeftYCoordinate, dBoxSize, dBoxHeight, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, 0);
                            mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false);
                            bResult = true;
                        }
                    }
                }


                // bResult is true if at least one conversion succeeded. For XY, a failed Y step
                // after a good X step therefore still reaches StoreGridArrayXY.
                if (bResult)
                {
                    // Unlike the .grd branch, XY has its own case here.
                    switch (typeGrid)
                    {
                        case GeoideFormGrid.TypeGrid.X:

                            mainMenuForm.ex.StoreGridArrayX(sGeoideName, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                            break;

                        case GeoideFormGrid.TypeGrid.Y:

                            mainMenuForm.ex.StoreGridArrayY(sGeoideName, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                            break;

                        case GeoideFormGrid.TypeGrid.Z:

                            mainMenuForm.ex.StoreGridArrayZ(sGeoideName, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                            break;
                        case GeoideFormGrid.TypeGrid.XY:

                            mainMenuForm.ex.StoreGridArrayXY(sGeoideName, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                            break;
                    }
                }
            }
            else if (sExtension.ToLower() == ".txt" && mainMenuForm.ex.ReadCountry() == ZalriVia.AvailableCountrys.UK)
            {
                iRows = 0; iCols = 0; dLowerLeftXCoordinate = 0; dLowerLeftYCoordinate = 0; dBoxSize = 0; dBoxHeight = 0;
                bResult = false;
                double dMinXCoordinate = 0; double dMaxXCoordinate = 0;
                // This reader returns minimum and maximum X values, which are passed to
                // CreateNewGeoid in the places where the other branches pass minimum and maximum
                // Z.
                if (ZalriVia.UseFulBinaryMethods.CreateGridFileFromTextFileGreatBritain(sPathComplete, mainMenuForm.ex.GetGeoidFilePath(sGeoideName), ref iRows, ref iCols, ref dLowerLeftXCoordinate, ref dLowerLeftYCoordinate, ref dMinXCoordinate, ref dMaxXCoordinate, ref dBoxSize, ref dBoxHeight))
                {
                    // All three name fields are set before CreateNewGeoid. For sGeoideName "Grid1"
                    // they become "Grid1X", "Grid1Y" and "Grid1".
                    mainMenuForm.gpsInformation.positionSystemStruct.sBelgianX = sGeoideName + "X";
                    mainMenuForm.gpsInformation.positionSystemStruct.sBelgianY = sGeoideName + "Y";
                    mainMenuForm.gpsInformation.positionSystemStruct.sGeoid = sGeoideName;
                    mainMenuForm.ex.CreateNewGeoid(sGeoideName, iRows, iCols, dMinXCoordinate, dMaxXCoordinate, dLowerLeftXCoordinate, dLowerLeftYCoordinate, dBoxSize, dBoxHeight, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, 0);
                    mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false);
                    bResult = true;

                    // Runs only on success, and only after the position system has been stored.
                    mainMenuForm.ex.StoreGridArrayGreatBritain(sGeoideName, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                }
            }
            }
            catch (Exception)
            {
            }

            // necessary for the timer
            bDisposeAndClose = true;
        }

        #endregion


        #region Check if finished

        /// <summary>
        /// Called every timer event to check if we need to go to next form
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            // Drawing is skipped while a previous frame is marked unfinished. The close check
            // below runs either way.
            if (bFinishedDrawing)
            {
                bFinishedDrawing = false;

                mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

                // Adds one dot per tick. With a base text of length L and a limit T, the text
                // resets after T - L + 1 ticks, about (T - L + 1) × 100 ms.
                sTextToWrite += ".";

                // The limit is 50 scaled by AdjustToScreenSize. Past it, the text returns to its
                // base and the background is redrawn to wipe out the old dots.
                if (sTextToWrite.Length > ZalriVia.SizeAndLocationClass.AdjustToScreenSize(50, true))
                {
                    sTextToWrite = mainMenuForm.allTextStrings.Project_ReadingFile;
                    mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                }
                mainMenuForm.gmc.drawStringMet.ErrorWindowText(sTextToWrite, Graphics_ZalriViaForm, mainMenuForm);
                // Repaints the picture box so that the newly drawn frame shows.
                PictureBox_ZalriViaForm.Refresh();

                bFinishedDrawing = true;
            }

            // Becomes true on the first tick after the worker has finished.
            if (bDisposeAndClose)
            {
                if (timer != null)
                {
                    // The handler is detached first so that a later tick cannot run this block
                    // again while the form closes. An equal delegate removes the handler.
                    timer.Tick -= new EventHandler(timer_Tick);
                }

                // The next form is opened before this one is disposed, and it receives the same
                // grid type.
                new GeoideFormGrid(mainMenuForm, typeGrid) { Visible = true }.Activate();

                // check if we can dispose and close
                do { } while (!bFinishedDrawing);

                this.DisposeAndClose();
            }
        }
        #endregion


        #region Dispose and close methods

        /// <summary>
        /// Also reached from timer_Tick after the handler has been detached there. Removing a
        /// handler that is no longer attached does nothing.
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
            // The form itself is closed and disposed after its picture box.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Designer disposal pattern: the components container, if present, is disposed before the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout uses DPI autoscaling from a 96 DPI base and a 638 by 455 client area.
        /// SetStandardWindowSettings is applied after it, in AddControlsAndCreateObjects.
        /// </summary>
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
    }
}
