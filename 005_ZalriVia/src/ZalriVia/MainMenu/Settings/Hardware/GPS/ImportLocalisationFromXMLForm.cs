/*
 * Lists the given project files by name and turns the one the user picks into stored
 * position-system entries, then returns to LocalisationForm. A file ending in "pcs" yields a
 * seven-parameter Helmert transformation and a projection, and the current geoid and both
 * adjustments are set to "sNone". Any other file yields a projection plus horizontal and vertical
 * adjustments, and the current geoid and Helmert are set to "sNone". All entries are written into
 * mainMenuForm.gpsInformation.positionSystemStruct and are named after the file. Back skips the
 * import.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System . Windows . Forms ;
using System . Drawing ;
using System . Windows . Forms ;
using System . Windows . Forms ;
using System . Drawing ;
using System . Windows . Forms ;
using System . Windows . Forms ;
using System . Windows . Forms ;
using System . Windows . Forms ;
using System . Windows . Forms ;
using System . Windows . Forms ;
using System . Windows . Forms ;
using System . Drawing ;
using System . Windows . Forms ;
using System . Windows . Forms ;
using System . Windows . Forms ;
using System . Windows . Forms ;
using System . Windows . Forms ;
using System . Windows . Forms ;
using System . Drawing ;
using System . Windows . Forms ;
using System . Drawing ;
using System . Windows . Forms ;
using System . Windows . Forms ;
using System . Windows . Forms ;
using System . Drawing ;
namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    internal class ImportLocalisationFromXMLForm : GraphicClasses.ZalriViaForm
    {
        #region Private Fields

        private System.ComponentModel.IContainer components;
        private ZalriVia.GraphicClasses.PictureBoxButton BackButton;
        private ZalriVia.GraphicClasses.PictureBoxButton UseButton;

        private ZalriVia.GraphicClasses.OneColumnListBox listBox;

        #endregion Private Fields

        #region Private Methods

        protected override void Dispose(bool disposing) {
            if ( disposing && ( components != null ) ) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            //
            // ImportLocalisationFromXMLForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = " ImportLocalisationFromXMLForm";
            this.Text = " ImportLocalisationFromXMLForm";

            this.ResumeLayout(false);
        }

        #endregion Private Methods

        #region Internal Methods

        /// <summary>
        /// Full paths in list order, so row i of the list box names projectFiles[i]; both handlers
        /// index this array with listBox.SelectedIndex.
        /// </summary>
        private String[] projectFiles;

        internal ImportLocalisationFromXMLForm(MainMenuForm mainMenuFormIncoming,
            String[] projectFiles) {
            InitializeComponent();
            this.projectFiles = projectFiles;
            mainMenuForm = mainMenuFormIncoming;
            // The backup flag is set as soon as the form opens, before any choice, so leaving with
            // Back still leaves it set.
            mainMenuForm.ex.StoreChangesMadeToSystemThatShouldBeBackedup(true);
            // Runs last because the controls read mainMenuForm and projectFiles, which the two
            // lines above set.
            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects() {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new System.EventHandler(BackButton_Pressed);
            UseButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            // The Use button is wired to DetailsButton_Pressed, which does the import.
            UseButton.Pressed += new System.EventHandler(DetailsButton_Pressed);

            listBox = new ZalriVia.GraphicClasses.OneColumnListBox(this, mainMenuForm);
            InitalizeOneGPSListBox();

            // Preselects the first file, so pressing Use without touching the list imports
            // projectFiles[0].
            listBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Adds only the name part of each path, so "dir\site.pcs" shows as "site.pcs"; the order
        /// matches projectFiles, which keeps rows and indices aligned.
        /// </summary>
        private void InitalizeOneGPSListBox() {
            for ( int i = 0; i < projectFiles.Length; i++ ) {
                listBox.AddItem(Path.GetFileName(projectFiles[i]));
            }
        }

        #region Event Handlers

        /// <summary>
        /// Reads the selected file into parameter structs and copies them into ProjectionParameters
        /// or adjustment objects. It hands them to mainMenuForm.ex under a name taken from the
        /// file, then goes back to LocalisationForm in both branches.
        /// </summary>
        private void DetailsButton_Pressed(object sender, System.EventArgs e) {
            LocalisationImportExport.StructsUsed.EllipsoidParameters ellipsoid;
            LocalisationImportExport.StructsUsed.TransverseMercatorParameters projection;
            LocalisationImportExport.StructsUsed.HelmertSevenPointTransformation tranform;
            String localisationname;
            ProjectionValuesForm.ProjectionParameters param;
            // A case-insensitive "pcs" ending picks the PCS reader; every other file goes through
            // the ZalriVia-produced-file branch.
            if ( projectFiles[listBox.SelectedIndex].ToLower().EndsWith("pcs") ) {
                // Fresh structs are passed by ref so the PCS reader can fill them.
                ellipsoid = new LocalisationImportExport.StructsUsed.EllipsoidParameters();
                projection = new LocalisationImportExport.StructsUsed.TransverseMercatorParameters();
                tranform = new LocalisationImportExport.StructsUsed.HelmertSevenPointTransformation();
                LocalisationImportExport.ReadInfoFromXML.ReadInfoPCSFile(projectFiles[listBox.SelectedIndex],
                    ref projection, ref ellipsoid, ref tranform);
                // The entry name is the file name without its extension, so "dir\site.pcs" is
                // stored as "site".
                localisationname = Path.GetFileNameWithoutExtension(projectFiles[listBox.SelectedIndex]);
                param = new ProjectionValuesForm.ProjectionParameters(false);
                param.ellipsoid = UsefulEnumConverter.GetEllipsoid(ellipsoid);
                // Angles are copied as read here, with no radian-to-degree step, unlike the other
                // branch; central meridian and longitude origin both come from OriginLong.
                param.dCentralMeridian = projection.OriginLong;
                param.dFalseEast = projection.OriginEast;
                param.dFalseNorth = projection.OriginNorth;
                param.dK0 = projection.ScaleFactor;
                param.dLatitudeOrigin = projection.OriginLat;
                param.dLongitudeOrigin = projection.OriginLong;
                param.typeOfProjection = TYpeOfProjection.TransverseMercator;

                // The Helmert is created under the file's name first, and the next call then makes
                // that same name current.
                mainMenuForm.ex.CreateNewHelmert(localisationname,
                    MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.TypeOfHelmert.SevenParameters,
                    (new ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.HelmertSevenPointTransformation.
                        Helmert3DParameters(tranform.ShiftX, tranform.ShiftY, tranform.ShiftZ,
                            tranform.Scale, tranform.RotX, tranform.RotY, tranform.RotZ,
                            tranform.OnLocalCoordinates)),
                    ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);

                mainMenuForm.ex.StoreCurrentHelmert(localisationname, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);

                // Unlike the other branch, nothing is deleted under this name before the
                // projection is created.
                mainMenuForm.ex.CreateNewProjection(localisationname,
                    param, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                // The PCS reader returns no geoid or adjustments, so these three are set to the
                // name "sNone".
                mainMenuForm.ex.StoreCurrentGeoid("sNone", ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                mainMenuForm.ex.StoreCurrentHorizontalAdjustment("sNone", ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                mainMenuForm.ex.StoreCurrentVerticalAdjustment("sNone", ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);

                GoToLocalisationForm();
            } else {
                LocalisationImportExport.StructsUsed.EllipsoidParameters ellipsoidParameters = new LocalisationImportExport.StructsUsed.EllipsoidParameters();
                LocalisationImportExport.StructsUsed.HorizontalAdjustementParameters hor = new LocalisationImportExport.StructsUsed.HorizontalAdjustementParameters();
                LocalisationImportExport.StructsUsed.TransverseMercatorParameters tr = new LocalisationImportExport.StructsUsed.TransverseMercatorParameters();
                LocalisationImportExport.StructsUsed.VerticalAdjustementParameters ver = new LocalisationImportExport.StructsUsed.VerticalAdjustementParameters();
                // The reader fills four structs: the projection, the ellipsoid, and the horizontal
                // and vertical adjustments.
                LocalisationImportExport.ReadInfoFromXML.ReadInfoZalriViaProducedFile(projectFiles[listBox.SelectedIndex],
                    ref tr, ref ellipsoidParameters, ref hor, ref ver);

                ProjectionValuesForm.ProjectionParameters projParam = new ProjectionValuesForm.ProjectionParameters(false);

                projParam.typeOfProjection = TYpeOfProjection.TransverseMercator;
                // Radians to degrees: an OriginLong of π/12 gives 15 for both the central meridian
                // and the longitude origin.
                projParam.dCentralMeridian = tr.OriginLong * 180.0 / Math.PI;
                projParam.dFalseEast = tr.OriginEast;
                projParam.dFalseNorth = tr.OriginNorth;
                projParam.dK0 = tr.ScaleFactor;
                projParam.dLatitudeOrigin = tr.OriginLat * 180.0 / Math.PI;
                projParam.dLongitudeOrigin = tr.OriginLong * 180.0 / Math.PI;
                // The ellipsoid is the known one whose radius and flattening the file gives; a file
                // giving another ellipsoid, or none, keeps the site ellipsoid.
                projParam.ellipsoid = MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.TemporarySiteAustralia;
                // Walks every Ellipsoid value in enum order and stops at the first match. A radius
                // of 6378137.0005 passes the 0.001 check against 6378137, while 6378137.002 fails.
                // A Flattening of 0 gives an infinite inverse whose difference is never below
                // 0.0001, so that file keeps the site default.
                foreach (MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid known in Enum.GetValues(typeof(MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid)))
                {
                    var knownParameters = MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.EllipsoidClass.GetEllipsoidParameters(known);
                    if (Math.Abs(knownParameters.a - ellipsoidParameters.Radius) < 0.001 && Math.Abs(1.0 / knownParameters.f - 1.0 / ellipsoidParameters.Flattening) < 0.0001)
                    {
                        projParam.ellipsoid = known;
                        break;
                    }
                }

                String localisationName = Path.GetFileNameWithoutExtension(projectFiles[listBox.SelectedIndex]);

                // Clears any projection and adjustments stored under this name before new ones are
                // created with it.
                mainMenuForm.ex.DeleteProjection(localisationName, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                mainMenuForm.ex.DeleteHorizontalAdjustment(localisationName, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                mainMenuForm.ex.DeleteVerticalAdjustment(localisationName, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                mainMenuForm.ex.CreateNewProjection(localisationName,
                    projParam, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);

                // Files of this kind carry no geoid or Helmert, so the current ones are set to the
                // name "sNone".
                mainMenuForm.ex.StoreCurrentGeoid("sNone", ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                mainMenuForm.ex.StoreCurrentHelmert("sNone", ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);

                HorizontalAdjustmentParameters horAdjust = new HorizontalAdjustmentParameters();
                horAdjust.OriginEast = hor.OriginEast;
                horAdjust.OriginNorth = hor.OriginNorth;
                // The file gives radians; the plain rotation field takes degrees.
                horAdjust.RotationAboutOrigin = hor.RotationAboutOrigin * 180.0 / Math.PI;
                // The radian value is kept alongside the degree value.
                horAdjust.RotationAboutOriginRad = hor.RotationAboutOrigin;
                horAdjust.ScaleFactor = hor.ScaleFactor;
                horAdjust.TranslationEast = hor.TranslationEast;
                horAdjust.TranslationNorth = hor.TranslationNorth;

                mainMenuForm.ex.CreateNewHorizontalAdjustment(localisationName, horAdjust,
                    ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);

                VerticalAdjustmentParameters verAdjust = new VerticalAdjustmentParameters();

                verAdjust.ConstantAdjustment = ver.ConstantAdjustment;
                verAdjust.OriginEast = ver.OriginEast;
                verAdjust.OriginNorth = ver.OriginNorth;
                verAdjust.SlopeEast = ver.SlopeEast;
                verAdjust.SlopeNorth = ver.SlopeNorth;
                // The file gives the slopes in metres per metre; the stored fields take parts per million.
                verAdjust.SlopeEastInPartsPerMillion = ver.SlopeEast * Math.Pow(10, 6);
                verAdjust.SlopeNorthInPartsPerMillion = ver.SlopeNorth * Math.Pow(10, 6);
                mainMenuForm.ex.CreateNewVerticalAdjustment(localisationName, verAdjust,
                    ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                GoToLocalisationForm();
            }
        }

        /// <summary>
        /// Leaves without reading the file.
        /// </summary>
        private void BackButton_Pressed(object sender, System.EventArgs e) {
            GoToLocalisationForm();
        }

        #endregion Event Handlers

        #endregion Internal Methods

        #region Private Methods

        /// <summary>
        /// Shows a new LocalisationForm before this form is disposed, so a window is always showing
        /// during the switch.
        /// </summary>
        private void GoToLocalisationForm() {
            new LocalisationForm(mainMenuForm, 0) { Visible = true }.Activate();
            DisposeAndClose();
        }

        #endregion Private Methods

        #region Internal Methods

        /// <summary>
        /// Unhooks both Pressed handlers, then disposes the picture box, the buttons and the list
        /// box, and finally closes through the shared helper.
        /// </summary>
        internal override void DisposeAndClose() {
            if ( BackButton != null ) { BackButton.Pressed -= new System.EventHandler(BackButton_Pressed); }
            if ( UseButton != null ) { UseButton.Pressed -= new System.EventHandler(DetailsButton_Pressed); }

            if ( PictureBox_ZalriViaForm != null ) { PictureBox_ZalriViaForm.Dispose(); }
            if ( BackButton != null ) { BackButton.Dispose(); }
            if ( UseButton != null ) { UseButton.Dispose(); }

            if ( listBox != null ) { listBox.Dispose(); }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #endregion Internal Methods
    }
}
