/*
 * Imports a localisation chosen from a list of file paths into the shared position system, then
 * returns to LocalisationForm. The constructor takes a backup and fills a one-column list with the
 * file names. Pressing Use reads the selected file with one of two XML readers, chosen by how its
 * path ends, and turns the result into named entries through mainMenuForm.ex: a projection plus
 * either a Helmert or horizontal and vertical adjustments. Every ex call receives
 * mainMenuForm.gpsInformation.positionSystemStruct by ref, so the calls share one struct and each
 * works on what the earlier ones left in it. Both buttons finish in GoToLocalisationForm, which
 * opens a new LocalisationForm and then disposes this form.
 */
using ZalriVia.Data.Components;
using ZalriVia.Data.Components.Xml;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.HorizontalAdjustmentSettings.NewHorizontalAdjustment;
using TorlaLin.Forms.Settings.Hardware.VerticalAdjustmentSettings.NewHorizontalAdjustment;
using TorlaLin.Mathematics;
using TorlaLin.Mathematics.LocalTransformations;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations;
using ZalriVia;
using Helmert3DParameters = TorlaLin.Mathematics.LocalTransformations.HelmertTransformation.Helmert3DParameters;
using EllipsoidParameters = ZalriVia.Data.Components.EllipsoidParameters;
using ProjectionParameters = TorlaLin.Forms.Settings.Hardware.NoPredefinedProjectionsForm.NewProjection.ProjectionValuesForm.ProjectionParameters;
using static TorlaLin.Mathematics.LocalTransformations.HelmertTransformation;
using static TorlaLin.Forms.Settings.Hardware.NoPredefinedProjectionsForm.NewProjection.ProjectionValuesForm;

namespace TorlaLin.Forms.Settings.Hardware
{
    public class ImportLocalisationFromXMLForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;

        private PictureBoxButton UseButton;

        private OneColumnListBox listBox;

        /// <summary>
        /// Full paths as passed in. List row i shows the file name of projectFiles[i], so
        /// listBox.SelectedIndex indexes this array directly.
        /// </summary>
        private string[] projectFiles;

        private IContainer components;

        public ImportLocalisationFromXMLForm(MainMenuForm mainMenuFormIncoming, string[] projectFiles)
        {
            InitializeComponent();
            this.projectFiles = projectFiles;
            mainMenuForm = mainMenuFormIncoming;
            // A backup named Auto is taken when the form opens, before any import can change the
            // position system.
            ZalriVia.Data.LocalStorage.BackupManager.CreateBackup("Auto");
            mainMenuForm.ex.StoreChangesMadeToSystemThatShouldBeBackedup(true);
            // Runs last because it needs mainMenuForm and projectFiles, which are set above.
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
            UseButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            UseButton.Pressed += DetailsButton_Pressed;
            listBox = new OneColumnListBox(this, mainMenuForm);
            InitalizeOneGPSListBox();
            // Row 0 is selected up front so Use has a row to act on. LocalisationForm only opens
            // this form after its search reports at least one file.
            listBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Adds one row per path, in array order, showing only the file name and extension so that
        /// row positions match projectFiles.
        /// </summary>
        private void InitalizeOneGPSListBox()
        {
            for (int i = 0; i < projectFiles.Length; i++)
            {
                listBox.AddItem(Path.GetFileName(projectFiles[i]));
            }
        }

        /// <summary>
        /// Imports the selected file. The branch is chosen by the path's last three characters, and
        /// ToLower makes the test case-blind. Because the pattern has no dot, both "Site.PCS" and a
        /// name that merely ends in "pcs" take the first branch. Every other file is read as a
        /// ZalriVia-produced file.
        /// </summary>
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            if (projectFiles[listBox.SelectedIndex].ToLower().EndsWith("pcs"))
            {
                // The structs start at default, so any field the reader does not fill stays zero.
                EllipsoidParameters ellipsoidsParameters = default(EllipsoidParameters);
                TransverseMercatorParameters transverseMercatorParameters = default(TransverseMercatorParameters);
                HelmertTransformationParameters helmert7ParameterINM = default(HelmertTransformationParameters);
                ZalriVia.Data.Components.Xml.XmlReader.ReadInfoPCSFile(projectFiles[listBox.SelectedIndex], ref transverseMercatorParameters, ref ellipsoidsParameters, ref helmert7ParameterINM);
                string projectionName = Path.GetFileNameWithoutExtension(projectFiles[listBox.SelectedIndex]);
                ProjectionParameters projectionParameters = new ProjectionParameters(false);
                projectionParameters.ellipsoid = ZalriVia.UsefulEnumConverter.GetEllipsoid(ellipsoidsParameters);
                // Unlike the other branch, angles here are copied without the rad2deg conversion.
                // The central meridian and the origin longitude both take OriginLong.
                projectionParameters.dCentralMeridian = transverseMercatorParameters.OriginLong;
                projectionParameters.dFalseEast = transverseMercatorParameters.OriginEast;
                projectionParameters.dFalseNorth = transverseMercatorParameters.OriginNorth;
                projectionParameters.dK0 = transverseMercatorParameters.ScaleFactor;
                projectionParameters.dLatitudeOrigin = transverseMercatorParameters.OriginLat;
                projectionParameters.dLongitudeOrigin = transverseMercatorParameters.OriginLong;
                projectionParameters.typeOfProjection = TYpeOfProjection.TransverseMercator;
                // The arguments go in this order: shifts X, Y and Z, then scale, then rotations X,
                // Y and Z, then the OnLocalCoordinates flag. All are copied unchanged from the
                // file.
                Helmert3DParameters helmert3DParamater = new Helmert3DParameters(helmert7ParameterINM.ShiftX, helmert7ParameterINM.ShiftY, helmert7ParameterINM.ShiftZ, helmert7ParameterINM.Scale, helmert7ParameterINM.RotX, helmert7ParameterINM.RotY, helmert7ParameterINM.RotZ, helmert7ParameterINM.OnLocalCoordinates);
                // The Helmert entry is created under the file name and then made current by
                // StoreCurrentHelmert. Each call takes positionSystemStruct by ref, so later calls
                // see the changes earlier ones made.
                mainMenuForm.ex.CreateNewHelmert(projectionName, TypeOfHelmert.SevenParameters, helmert3DParamater, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                mainMenuForm.ex.StoreCurrentHelmert(projectionName, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                mainMenuForm.ex.CreateNewProjection(projectionName, projectionParameters, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                // Geoid and both adjustments are set to "sNone", the marker that LocalisationForm
                // shows as none. The imported Helmert and projection are therefore used without a
                // geoid or adjustments.
                mainMenuForm.ex.StoreCurrentGeoid("sNone", ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                mainMenuForm.ex.StoreCurrentHorizontalAdjustment("sNone", ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                mainMenuForm.ex.StoreCurrentVerticalAdjustment("sNone", ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                GoToLocalisationForm();
            }
            else
            {
                EllipsoidParameters ellipsoidParameters = default(EllipsoidParameters);
                HorizontalAdjustementParameters horizontalAdjustementParameters = default(HorizontalAdjustementParameters);
                TransverseMercatorParameters transverseMercatorParameters2 = default(TransverseMercatorParameters);
                VerticalAdjustementParameters verticalAdjustementParameters = default(VerticalAdjustementParameters);
                // Fills all four structs from the file in one call. As above, fields the reader
                // leaves alone stay zero.
                ZalriVia.Data.Components.Xml.XmlReader.ReadInfoZalriViaProducedFile(projectFiles[listBox.SelectedIndex], ref transverseMercatorParameters2, ref ellipsoidParameters, ref horizontalAdjustementParameters, ref verticalAdjustementParameters);
                ProjectionParameters projectionParameters2 = new ProjectionParameters(false);
                projectionParameters2.typeOfProjection = TYpeOfProjection.TransverseMercator;
                // rad2deg is 180/π and turns radians into degrees; e.g. 0.0523599 rad
                // becomes about 3.0°.
                projectionParameters2.dCentralMeridian = transverseMercatorParameters2.OriginLong * ZalriVia.UseFul_Constants.rad2deg;
                projectionParameters2.dFalseEast = transverseMercatorParameters2.OriginEast;
                projectionParameters2.dFalseNorth = transverseMercatorParameters2.OriginNorth;
                projectionParameters2.dK0 = transverseMercatorParameters2.ScaleFactor;
                projectionParameters2.dLatitudeOrigin = transverseMercatorParameters2.OriginLat * ZalriVia.UseFul_Constants.rad2deg;
                projectionParameters2.dLongitudeOrigin = transverseMercatorParameters2.OriginLong * ZalriVia.UseFul_Constants.rad2deg;
                // The ellipsoid is the known one whose radius and flattening the file gives; a file
                // giving another ellipsoid, or none, keeps the site ellipsoid.
                projectionParameters2.ellipsoid = Ellipsoid.TemporarySiteAustralia;
                // Enum.GetValues yields the members in ascending value order, so if two ellipsoids
                // share the same axis and flattening, the first one wins.
                foreach (Ellipsoid known in Enum.GetValues(typeof(Ellipsoid)))
                {
                    var knownParameters = EllipsoidClass.GetEllipsoidParameters(known);
                    // Semi-major axes must agree within 0.001 and inverse flattenings within
                    // 0.0001. For example, 298.25722 against 298.2572 differs by 0.00002, so it
                    // matches. A Flattening of zero makes its inverse infinity, so the difference
                    // is infinity or NaN and no member matches.
                    if (Math.Abs(knownParameters.a - ellipsoidParameters.Radius) < 0.001 && Math.Abs(1.0 / knownParameters.f - 1.0 / ellipsoidParameters.Flattening) < 0.0001)
                    {
                        projectionParameters2.ellipsoid = known;
                        break;
                    }
                }
                string text = Path.GetFileNameWithoutExtension(projectFiles[listBox.SelectedIndex]);
                // Entries already stored under this file name are deleted first. Re-importing the
                // same file then recreates its projection and adjustments from the new values.
                mainMenuForm.ex.DeleteProjection(text, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                mainMenuForm.ex.DeleteHorizontalAdjustment(text, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                mainMenuForm.ex.DeleteVerticalAdjustment(text, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                mainMenuForm.ex.CreateNewProjection(text, projectionParameters2, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                mainMenuForm.ex.StoreCurrentGeoid("sNone", ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                // This branch reads no Helmert, so the current Helmert is set to "sNone".
                mainMenuForm.ex.StoreCurrentHelmert("sNone", ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                // The file's adjustment structs are copied field by field into the types that the
                // ex create methods take.
                HorizontalAdjustmentParameters horizontalAdjustmentParameters = default(HorizontalAdjustmentParameters);
                horizontalAdjustmentParameters.OriginEast = horizontalAdjustementParameters.OriginEast;
                horizontalAdjustmentParameters.OriginNorth = horizontalAdjustementParameters.OriginNorth;
                // The rotation is kept twice: converted to degrees here, and in radians on the
                // next line.
                horizontalAdjustmentParameters.RotationAboutOrigin = horizontalAdjustementParameters.RotationAboutOrigin * ZalriVia.UseFul_Constants.rad2deg;
                horizontalAdjustmentParameters.RotationAboutOriginRad = horizontalAdjustementParameters.RotationAboutOrigin;
                horizontalAdjustmentParameters.ScaleFactor = horizontalAdjustementParameters.ScaleFactor;
                horizontalAdjustmentParameters.TranslationEast = horizontalAdjustementParameters.TranslationEast;
                horizontalAdjustmentParameters.TranslationNorth = horizontalAdjustementParameters.TranslationNorth;
                mainMenuForm.ex.CreateNewHorizontalAdjustment(text, horizontalAdjustmentParameters, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                VerticalAdjustmentParameters verticalAdjustmentParameters = default(VerticalAdjustmentParameters);
                verticalAdjustmentParameters.ConstantAdjustment = verticalAdjustementParameters.ConstantAdjustment;
                verticalAdjustmentParameters.OriginEast = verticalAdjustementParameters.OriginEast;
                verticalAdjustmentParameters.OriginNorth = verticalAdjustementParameters.OriginNorth;
                verticalAdjustmentParameters.SlopeEast = verticalAdjustementParameters.SlopeEast;
                verticalAdjustmentParameters.SlopeNorth = verticalAdjustementParameters.SlopeNorth;
                // The file gives the slopes in metres per metre; the stored fields take parts per million.
                verticalAdjustmentParameters.SlopeEastInPartsPerMillion = verticalAdjustementParameters.SlopeEast * Math.Pow(10, 6);
                verticalAdjustmentParameters.SlopeNorthInPartsPerMillion = verticalAdjustementParameters.SlopeNorth * Math.Pow(10, 6);
                mainMenuForm.ex.CreateNewVerticalAdjustment(text, verticalAdjustmentParameters, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                GoToLocalisationForm();
            }
        }

        /// <summary>
        /// Leaves without importing, and returns to the same place a finished import does.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            GoToLocalisationForm();
        }

        /// <summary>
        /// A new LocalisationForm is opened with row 0 selected and made visible before this form
        /// closes, so one window replaces the other. That constructor can itself hand over to a
        /// country-specific form.
        /// </summary>
        private void GoToLocalisationForm()
        {
            new LocalisationForm(mainMenuForm, 0)
            {
                Visible = true
            }.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Detaches both handlers before disposing the controls, so the buttons keep no references
        /// to this form. It then closes the form through CloseAndDispose. The null checks let it
        /// run even if setup stopped before a control was created.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }
            if (UseButton != null)
            {
                UseButton.Pressed -= DetailsButton_Pressed;
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (UseButton != null)
            {
                UseButton.Dispose();
            }
            if (listBox != null)
            {
                listBox.Dispose();
            }
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// components is disposed only when it exists; InitializeComponent here never assigns it.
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
        /// Sets up the bare window: DPI scaling from 96 DPI, scrolling, and a 638 by 455 client
        /// area. All controls are added later by AddControlsAndCreateObjects.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = " ImportLocalisationFromXMLForm";
            this.Text = " ImportLocalisationFromXMLForm";
            this.ResumeLayout(false);
        }
    }
}
