/*
 * Shows an animated reading message while a grid file is imported from a USB path on a thread-pool
 * thread. AddControlsAndCreateObjects starts a 100 ms UI timer and queues ReadGridFile. The worker
 * picks an import route from the file extension, the grid type and the stored country, converts or
 * copies the file into the geoid store, updates and persists the shared position-system struct,
 * then sets bDisposeAndClose. Each timer tick redraws the message with one more dot. Once the tick
 * sees that flag, it opens GeoideFormGrid for the same grid type and closes this screen.
 */
namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Geoide
{
    using ZalriVia.MainMenu.Settings.Hardware.GPS;
    using System;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;

    internal class ShowWhenImportingGeoideGridForm : GraphicClasses.ZalriViaForm
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// True whenever no tick is in the middle of drawing; a tick draws only when it finds this
        /// set.
        /// </summary>
        private bool bFinishedDrawing = true;
        private string sTextToWrite;
        private System.Windows.Forms.Timer timer;
        private string sPath;
        private string[] saGeoideFilesOnUSB;
        /// <summary>
        /// Name under which the imported grid is stored; for an XY import two grids are created
        /// from it with the suffixes X and Y.
        /// </summary>
        private string sGeoideName;
        private string sUsbPath;
        private string sFileName;
        private GeoideFormGrid.TypeGrid typeGrid;
        /// <summary>
        /// Written by the worker thread and polled by timer_Tick on the UI thread; it is the
        /// worker's completion signal.
        /// </summary>
        private bool bDisposeAndClose;

        /// <summary>
        /// Every field is assigned before AddControlsAndCreateObjects, because that method queues
        /// the worker, which reads these fields straight away.
        /// </summary>
        internal ShowWhenImportingGeoideGridForm(MainMenuForm mainMenuFormIncoming, string sUsbPathIncoming, string sFileNameWithEndingIncoming, string[] saGeoideFilesOnUSBIncoming, string sGeoideNameIncoming, GeoideFormGrid.TypeGrid typeGridIncoming)
        {
            this.InitializeComponent();
            this.sFileName = sFileNameWithEndingIncoming;
            this.sUsbPath = sUsbPathIncoming;
            this.sGeoideName = sGeoideNameIncoming;
            base.mainMenuForm = mainMenuFormIncoming;
            this.typeGrid = typeGridIncoming;
            this.sPath = sUsbPathIncoming;
            this.saGeoideFilesOnUSB = saGeoideFilesOnUSBIncoming;
            this.AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            base.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.sTextToWrite = base.mainMenuForm.allTextStrings.Project_ReadingFile;
            base.mainMenuForm.gmc.drawStringMet.DrawFormTracking(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), base.Graphics_ZalriViaForm, base.mainMenuForm);
            this.timer = new System.Windows.Forms.Timer();
            // At 100 ms per tick, the message gains about ten dots per second.
            this.timer.Interval = 100;
            this.timer.Enabled = true;
            this.timer.Tick += new EventHandler(this.timer_Tick);
            // The worker is queued after the timer is running, so the reading message animates for
            // the whole import.
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.ReadGridFile));
        }

        /// <summary>
        /// Runs on a pool thread. Every outcome, including an unsupported extension, a failed
        /// parse or an exception while reading, ends with bDisposeAndClose set, so the screen
        /// always closes.
        /// </summary>
        internal void ReadGridFile(object stateInfo)
        {
            // GetExtension keeps the dot and the original case, for example "geo.DAT" gives
            // ".DAT". Each branch lowercases it before comparing, so ".dat" matches.
            string ex = Path.GetExtension(this.sFileName);
            // The folder and file name are joined with a forward slash, for example "/media/usb"
            // and "g.grd" give "/media/usb/g.grd".
            string path = this.sUsbPath + "/" + this.sFileName;
            int iNumRowsInside = 0;
            int iNumColsInside = 0;
            double dSWLatitudeInside = 0.0;
            double dLatitudeSpacingInside = 0.0;
            double dSWLongitudeInside = 0.0;
            double dLongitudeSpacingInside = 0.0;
            bool bCreated = false;
            // A copy or conversion that throws (stick removed, file locked) ends the import, and
            // completion is still signalled below.
            try
            {
            // For a .grd file only the header is read. If the header reads OK, the name is
            // assigned to the X, Y or Z slot according to the type, and the file is copied
            // unchanged. An XY type matches no switch case, so for it the file is copied without
            // any slot being assigned.
            if ((ex.ToLower() == ".grd") && (this.typeGrid != GeoideFormGrid.TypeGrid.GreatBritain))
            {
                double dGridMinimum = 0.0;
                double dGridMaximum = 0.0;
                if (UseFulBinaryMethods.GetGridHeaderInformationSurfer(path, ref iNumRowsInside, ref iNumColsInside, ref dSWLatitudeInside, ref dLatitudeSpacingInside, ref dSWLongitudeInside, ref dLongitudeSpacingInside, ref dGridMinimum, ref dGridMaximum) == TranslationsAndTransformations.Projections.DutchProjections.ErrorSituation.OK)
                {
                    bCreated = true;
                    if (bCreated)
                    {
                        switch (this.typeGrid)
                        {
                            case GeoideFormGrid.TypeGrid.X:
                                base.mainMenuForm.ex.StoreGridArrayX(this.sGeoideName, ref base.mainMenuForm.gpsInformation.positionSystemStruct, base.mainMenuForm);
                                break;

                            case GeoideFormGrid.TypeGrid.Y:
                                base.mainMenuForm.ex.StoreGridArrayY(this.sGeoideName, ref base.mainMenuForm.gpsInformation.positionSystemStruct, base.mainMenuForm);
                                break;

                            case GeoideFormGrid.TypeGrid.Z:
                                base.mainMenuForm.ex.StoreGridArrayZ(this.sGeoideName, ref base.mainMenuForm.gpsInformation.positionSystemStruct, base.mainMenuForm);
                                break;
                        }
                        // The final true lets the copy overwrite an existing file at the geoid
                        // path.
                        File.Copy(path, base.mainMenuForm.ex.GetGeoidFilePath(this.sGeoideName), true);
                    }
                }
            }
            else if ((ex.ToLower() == ".dat") && (this.typeGrid != GeoideFormGrid.TypeGrid.GreatBritain))
            {
                iNumRowsInside = 0;
                iNumColsInside = 0;
                dSWLatitudeInside = 0.0;
                dSWLongitudeInside = 0.0;
                double dSECornerLat = 0.0;
                double dSECornerLong = 0.0;
                dLongitudeSpacingInside = 0.0;
                dLatitudeSpacingInside = 0.0;
                bCreated = false;
                // An XY import converts the same text file twice, into an X file and a Y file;
                // only the last argument differs, true for X and false for Y. The Y conversion
                // runs only after X succeeds, and a Y failure still leaves bCreated true from the
                // X step.
                if (this.typeGrid == GeoideFormGrid.TypeGrid.XY)
                {
                    if (UseFulBinaryMethods.CreateTwoBinaryGridFileFromTextFile(path, base.mainMenuForm.ex.GetGeoidFilePath(this.sGeoideName + "X"), ref iNumRowsInside, ref iNumColsInside, ref dSWLatitudeInside, ref dSWLongitudeInside, ref dSECornerLat, ref dSECornerLong, ref dLatitudeSpacingInside, ref dLongitudeSpacingInside, true))
                    {
                        base.mainMenuForm.gpsInformation.positionSystemStruct.sBelgianX = this.sGeoideName + "X";
                        base.mainMenuForm.ex.CreateNewGeoid(this.sGeoideName + "X", iNumRowsInside, iNumColsInside, dSECornerLat, dSECornerLong, dSWLatitudeInside, dSWLongitudeInside, dLatitudeSpacingInside, dLongitudeSpacingInside, ref base.mainMenuForm.gpsInformation.positionSystemStruct, base.mainMenuForm, 0);
                        base.mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(base.mainMenuForm.gpsInformation.positionSystemStruct, base.mainMenuForm, false);
                        bCreated = true;
                        if (UseFulBinaryMethods.CreateTwoBinaryGridFileFromTextFile(path, base.mainMenuForm.ex.GetGeoidFilePath(this.sGeoideName + "Y"), ref iNumRowsInside, ref iNumColsInside, ref dSWLatitudeInside, ref dSWLongitudeInside, ref dSECornerLat, ref dSECornerLong, ref dLatitudeSpacingInside, ref dLongitudeSpacingInside, false))
                        {
                            base.mainMenuForm.gpsInformation.positionSystemStruct.sBelgianY = this.sGeoideName + "Y";
                            base.mainMenuForm.ex.CreateNewGeoid(this.sGeoideName + "Y", iNumRowsInside, iNumColsInside, dSECornerLat, dSECornerLong, dSWLatitudeInside, dSWLongitudeInside, dLatitudeSpacingInside, dLongitudeSpacingInside, ref base.mainMenuForm.gpsInformation.positionSystemStruct, base.mainMenuForm, 0);
                            base.mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(base.mainMenuForm.gpsInformation.positionSystemStruct, base.mainMenuForm, false);
                            bCreated = true;
                        }
                    }
                }
                else if (base.mainMenuForm.ex.ReadCountry() == AvailableCountrys.Belgium)
                {
                    if (UseFulBinaryMethods.CreateBinaryGridFileFromTextFileBelgium(path, base.mainMenuForm.ex.GetGeoidFilePath(this.sGeoideName), ref iNumRowsInside, ref iNumColsInside, ref dSWLatitudeInside, ref dSWLongitudeInside, ref dSECornerLat, ref dSECornerLong, ref dLatitudeSpacingInside, ref dLongitudeSpacingInside))
                    {
                        base.mainMenuForm.gpsInformation.positionSystemStruct.sGeoid = this.sGeoideName;
                        base.mainMenuForm.ex.CreateNewGeoid(this.sGeoideName, iNumRowsInside, iNumColsInside, dSECornerLat, dSECornerLong, dSWLatitudeInside, dSWLongitudeInside, dLatitudeSpacingInside, dLongitudeSpacingInside, ref base.mainMenuForm.gpsInformation.positionSystemStruct, base.mainMenuForm, 0);
                        base.mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(base.mainMenuForm.gpsInformation.positionSystemStruct, base.mainMenuForm, false);
                        bCreated = true;
                    }
                }
                else if (UseFulBinaryMethods.CreateBinaryGridFileFromTextFile(path, base.mainMenuForm.ex.GetGeoidFilePath(this.sGeoideName), ref iNumRowsInside, ref iNumColsInside, ref dSWLatitudeInside, ref dSWLongitudeInside, ref dSECornerLat, ref dSECornerLong, ref dLatitudeSpacingInside, ref dLongitudeSpacingInside))
                {
                    base.mainMenuForm.gpsInformation.positionSystemStruct.sGeoid = this.sGeoideName;
                    base.mainMenuForm.ex.CreateNewGeoid(this.sGeoideName, iNumRowsInside, iNumColsInside, dSECornerLat, dSECornerLong, dSWLatitudeInside, dSWLongitudeInside, dLatitudeSpacingInside, dLongitudeSpacingInside, ref base.mainMenuForm.gpsInformation.positionSystemStruct, base.mainMenuForm, 0);
                    base.mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(base.mainMenuForm.gpsInformation.positionSystemStruct, base.mainMenuForm, false);
                    bCreated = true;
                }
                // After any successful conversion, the name is assigned to the slot for the grid
                // type; XY has its own store call here, unlike the .grd route.
                if (bCreated)
                {
                    switch (this.typeGrid)
                    {
                        case GeoideFormGrid.TypeGrid.X:
                            base.mainMenuForm.ex.StoreGridArrayX(this.sGeoideName, ref base.mainMenuForm.gpsInformation.positionSystemStruct, base.mainMenuForm);
                            break;

                        case GeoideFormGrid.TypeGrid.Y:
                            base.mainMenuForm.ex.StoreGridArrayY(this.sGeoideName, ref base.mainMenuForm.gpsInformation.positionSystemStruct, base.mainMenuForm);
                            break;

                        case GeoideFormGrid.TypeGrid.Z:
                            base.mainMenuForm.ex.StoreGridArrayZ(this.sGeoideName, ref base.mainMenuForm.gpsInformation.positionSystemStruct, base.mainMenuForm);
                            break;

                        case GeoideFormGrid.TypeGrid.XY:
                            base.mainMenuForm.ex.StoreGridArrayXY(this.sGeoideName, ref base.mainMenuForm.gpsInformation.positionSystemStruct, base.mainMenuForm);
                            break;
                    }
                }
            }
            else if ((ex.ToLower() == ".txt") && (base.mainMenuForm.ex.ReadCountry() == AvailableCountrys.UK))
            {
                iNumRowsInside = 0;
                iNumColsInside = 0;
                dSWLatitudeInside = 0.0;
                dLongitudeSpacingInside = 0.0;
                double dNeglamFactorLat = 0.0;
                double dNeglamFactorLong = 0.0;
                dSWLongitudeInside = 0.0;
                dLatitudeSpacingInside = 0.0;
                bCreated = false;
                if (UseFulBinaryMethods.CreateGridFileFromTextFileGreatBritain(path, base.mainMenuForm.ex.GetGeoidFilePath(this.sGeoideName), ref iNumRowsInside, ref iNumColsInside, ref dSWLatitudeInside, ref dSWLongitudeInside, ref dNeglamFactorLat, ref dNeglamFactorLong, ref dLatitudeSpacingInside, ref dLongitudeSpacingInside))
                {
                    base.mainMenuForm.gpsInformation.positionSystemStruct.sBelgianX = this.sGeoideName + "X";
                    base.mainMenuForm.gpsInformation.positionSystemStruct.sBelgianY = this.sGeoideName + "Y";
                    base.mainMenuForm.gpsInformation.positionSystemStruct.sGeoid = this.sGeoideName;
                    base.mainMenuForm.ex.CreateNewGeoid(this.sGeoideName, iNumRowsInside, iNumColsInside, dNeglamFactorLat, dNeglamFactorLong, dSWLatitudeInside, dSWLongitudeInside, dLatitudeSpacingInside, dLongitudeSpacingInside, ref base.mainMenuForm.gpsInformation.positionSystemStruct, base.mainMenuForm, 0);
                    base.mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(base.mainMenuForm.gpsInformation.positionSystemStruct, base.mainMenuForm, false);
                    bCreated = true;
                    base.mainMenuForm.ex.StoreGridArrayGreatBritain(this.sGeoideName, ref base.mainMenuForm.gpsInformation.positionSystemStruct, base.mainMenuForm);
                }
            }
            }
            catch (Exception)
            {
            }

            this.bDisposeAndClose = true;
        }

        /// <summary>
        /// Runs on the UI thread every 100 ms, and keeps drawing until it sees the worker's
        /// completion flag.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (this.bFinishedDrawing)
            {
                this.bFinishedDrawing = false;
                base.mainMenuForm.gmc.drawStringMet.DrawFormTracking(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), base.Graphics_ZalriViaForm, base.mainMenuForm);
                this.sTextToWrite = this.sTextToWrite + ".";
                // Once the text grows past the screen-adjusted limit, it is reset to the base
                // message and the background is redrawn to clear the old dots. With a limit of 50
                // and a 15-character message, that happens after 36 ticks, about 3.6 s.
                if (this.sTextToWrite.Length > SizeAndLocationClass.AdjustToScreenSize(50, true))
                {
                    this.sTextToWrite = base.mainMenuForm.allTextStrings.Project_ReadingFile;
                    base.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(base.Graphics_ZalriViaForm);
                }
                base.mainMenuForm.gmc.drawStringMet.ErrorWindowText(this.sTextToWrite, base.Graphics_ZalriViaForm, base.mainMenuForm);
                // Refresh pushes what was drawn onto the picture box.
                base.PictureBox_ZalriViaForm.Refresh();
                this.bFinishedDrawing = true;
            }
            // The flag is checked after drawing, so the tick that sees completion still draws once
            // before the screen changes.
            if (this.bDisposeAndClose)
            {
                if (this.timer != null)
                {
                    // The handler is detached before the next screen opens, so no later tick runs
                    // this block again.
                    this.timer.Tick -= new EventHandler(this.timer_Tick);
                }
                new GeoideFormGrid(base.mainMenuForm, this.typeGrid) { Visible = true }.Activate();
                do
                {
                }
                while (!this.bFinishedDrawing);
                this.DisposeAndClose();
            }
        }

        /// <summary>
        /// The timer handler is detached again here; removing a handler that is no longer attached
        /// leaves the event unchanged. The picture box is disposed before the form is closed.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (this.timer != null)
            {
                this.timer.Tick -= new EventHandler(this.timer_Tick);
            }
            if (base.PictureBox_ZalriViaForm != null)
            {
                base.PictureBox_ZalriViaForm.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            base.ClientSize = new System.Drawing.Size(638, 455);
            base.Name = "FirstPointTrenchBottomForm";
            this.Text = "FirstPointTrenchBottomForm";
            base.ResumeLayout(false);
        }
    }
}
