/*
 * Lets the user pick how the next coordinate of a background map will be obtained, then moves the
 * wizard to the form for that choice or saves the map. The chosen way is stored on the coordinate
 * struct before any navigation, and the Back handler reads and removes these stored ways to step
 * backwards. Each route creates the next form, shows and activates it, and only then disposes this
 * one through DisposeAndClose. The typeOfCall value decides whether Save is offered and where Back
 * leads.
 */
using System;
using ZalriVia;
using TorlaLin.Enums;
using ZalriVia.Presentation.Components;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Calculators;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using TorlaLin.Structs;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.BackGroundMap;
using ZalriVia.MainMenu;

namespace TorlaLin.Forms.Digging.Background
{
    public class ChooseHowToGetCoordinateBackGroundMapForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        /// <summary>
        /// Coordinates and chosen ways collected so far; it is passed to every form opened from
        /// here and written to the project on Save.
        /// </summary>
        private readonly ZalriViaBackGroundMapStruct dCoordinatesList;
        private OneColumnListBox listBox;
        private PictureBoxButton NextButton;
        private PictureBoxButton SaveButton;
        private readonly string sProjectName;
        /// <summary>
        /// Navigation targets that are passed through unchanged to each form this one opens.
        /// </summary>
        private readonly ToGoToWhenBackPushed toGoWhenBackPushed;
        private readonly ZalriViaProjectsValues.ToReturnTo toReturnTo;
        /// <summary>
        /// Tells whether a new map is being built or a coordinate is being added to an existing
        /// map; it controls Save visibility and the Back target.
        /// </summary>
        private readonly TypeOfCallBackGroundMap typeOfCall;
        private System.ComponentModel.IContainer components;

        public ChooseHowToGetCoordinateBackGroundMapForm(MainMenuForm mainMenuFormIncoming, string sProjectNameIncoming,
            ToGoToWhenBackPushed toGoWhenBackPushedIncoming,
            ZalriViaProjectsValues.ToReturnTo toReturnToIncoming,
            ZalriViaBackGroundMapStruct dCoordinatesListIncoming,
            TypeOfCallBackGroundMap typeOfCallBackGroundMapIncoming)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            dCoordinatesList = dCoordinatesListIncoming;
            toGoWhenBackPushed = toGoWhenBackPushedIncoming;
            mainMenuForm = mainMenuFormIncoming;
            sProjectName = sProjectNameIncoming;
            toReturnTo = toReturnToIncoming;
            typeOfCall = typeOfCallBackGroundMapIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += NextButton_Pressed;
            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            SaveButton.Pressed += SaveButton_Pressed;

            // The heading numbers the coordinate about to be entered: with two coordinates already
            // stored it shows coordinate 3.
            listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Project_Coordinate + " " +
                                            Convert.ToString(dCoordinatesList.dVectorArray.Length + 1) + ":",
                "", mainMenuForm);
            // Row 0 is the project punch entry and row 1 the reference point entry; the Next and
            // Save handlers map these indexes to Type and Bucket.
            listBox.AddItem(mainMenuForm.allTextStrings.Project_ProjectPunch);
            listBox.AddItem(mainMenuForm.allTextStrings.Digging_ReferencePoint);
            // Save is offered only once at least two coordinates are stored: with an array length
            // of 0 or 1 it is hidden.
            if (dCoordinatesList.dVectorArray.Length < 2) SaveButton.Visible = false;
            // When adding to an existing map, Save stays hidden whatever the coordinate count.
            if (typeOfCall == TypeOfCallBackGroundMap.AddCoordinateExisting) SaveButton.Visible = false;
            // Preselects row 0, so an immediate Next or Save maps to Type.
            listBox.SelectedIndex = 0;
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // Bucket is the value kept if the selected index matches no case, for example -1.
            var tempWayToChoosePoint = WayToChoosePoint.Bucket;
            switch (listBox.SelectedIndex)
            {
                case 0:
                    tempWayToChoosePoint = WayToChoosePoint.Type;
                    break;
                case 1:
                    tempWayToChoosePoint = WayToChoosePoint.Bucket;
                    break;
                case 2:
                    tempWayToChoosePoint = WayToChoosePoint.File;
                    break;
            }

            // Storing the way before navigating lets a later Back read it as the last way and
            // return to the matching form.
            dCoordinatesList.AddWayToChoosePoint(tempWayToChoosePoint);
            GoToRightForm(tempWayToChoosePoint);
        }

        private void SaveButton_Pressed(object sender, EventArgs e)
        {
            // Same index mapping as Next, so saving records the way Next would have recorded.
            var tempWayToChoosePoint = WayToChoosePoint.Bucket;
            switch (listBox.SelectedIndex)
            {
                case 0:
                    tempWayToChoosePoint = WayToChoosePoint.Type;
                    break;
                case 1:
                    tempWayToChoosePoint = WayToChoosePoint.Bucket;
                    break;
                case 2:
                    tempWayToChoosePoint = WayToChoosePoint.File;
                    break;
            }

            dCoordinatesList.AddWayToChoosePoint(tempWayToChoosePoint);
            // Writes the whole struct, including the way just added, under the project name before
            // returning to the background map overview.
            mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(sProjectName, dCoordinatesList, true, true,
                mainMenuForm);
            var tempForm = new BackGroundMapForm(mainMenuForm, sProjectName, toGoWhenBackPushed,
                toReturnTo);
            tempForm.Visible = true;
            tempForm.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Opens the entry form for the given way: Bucket goes to the bucket measurement form and
        /// Type to the coordinate entry form; only these two values are handled here.
        /// </summary>
        private void GoToRightForm(WayToChoosePoint tempWayToChoosePoint)
        {
            switch (tempWayToChoosePoint)
            {
                case WayToChoosePoint.Bucket:
                    var tempForm = new UseBucketBackGroundMapForm(mainMenuForm, sProjectName, toGoWhenBackPushed,
                        toReturnTo, dCoordinatesList, typeOfCall);
                    tempForm.Visible = true;
                    tempForm.Activate();
                    DisposeAndClose();
                    break;
                case WayToChoosePoint.Type:
                    // Empty X, Y and Z strings start the entry form blank, in regular coordinate
                    // mode.
                    var tempForm2 = new SetBackGroundMapCoordinateForm(mainMenuForm, "", "", "",
                        CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate, sProjectName, toGoWhenBackPushed,
                        toReturnTo, dCoordinatesList, typeOfCall);
                    tempForm2.Visible = true;
                    tempForm2.Activate();
                    DisposeAndClose();
                    break;
            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // A new map steps back through its recorded ways; adding to an existing map returns
            // straight to that map's coordinate list.
            switch (typeOfCall)
            {
                case TypeOfCallBackGroundMap.NewBackGroundMap:
                    if (dCoordinatesList.NumberOfWayToChoose > 0)
                    {
                        // Read before RemoveWayToChoosePoint runs, so the way to return to is
                        // kept.
                        var tempWayToChoosePoint = dCoordinatesList.LastWayToChoosePoint;
                        // Equal, nonzero counts mean the last way already produced a stored
                        // coordinate, so that coordinate is dropped as well. Example: two ways and
                        // two coordinates remove both the last coordinate and the last way; two
                        // ways and one coordinate remove only the way.
                        if (dCoordinatesList.NumberOfWayToChoose == dCoordinatesList.dVectorArray.Length &&
                            dCoordinatesList.dVectorArray.Length != 0)
                            //This is means that we have gone back in the calculator, if it is moree way to choose poits then we should have
                            dCoordinatesList.RemoveCoordinate();
                        dCoordinatesList.RemoveWayToChoosePoint();
                        GoToRightForm(tempWayToChoosePoint);
                        break;
                    }
                    else
                    {
                        // With no recorded way left, Back leaves the wizard for the naming step of
                        // a new map.
                        var tempForm2 = new BackGroundMapNameFor(mainMenuForm, sProjectName, toGoWhenBackPushed,
                            toReturnTo);
                        tempForm2.Visible = true;
                        tempForm2.Activate();
                        DisposeAndClose();
                        break;
                    }
                case TypeOfCallBackGroundMap.AddCoordinateExisting:
                    // Returns to the coordinate list of the existing map with row 0 selected.
                    var tempForm = new EnterBackGroundMapForm(mainMenuForm, toGoWhenBackPushed, sProjectName,
                        dCoordinatesList.sName, toReturnTo, dCoordinatesList, 0);
                    tempForm.Visible = true;
                    tempForm.Activate();
                    DisposeAndClose();
                    break;
            }
        }

        public override void DisposeAndClose()
        {
            // Handlers are detached before the controls are disposed, so no button still refers to
            // this form once it is closed.
            if (BackButton != null) BackButton.Pressed -= BackButton_Pressed;
            if (NextButton != null) NextButton.Pressed -= NextButton_Pressed;
            if (SaveButton != null) SaveButton.Pressed -= SaveButton_Pressed;

            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null)
                BackButton.Dispose();
            if (NextButton != null)
                NextButton.Dispose();
            if (SaveButton != null)
                SaveButton.Dispose();
            if (listBox != null)
                listBox.Dispose();
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases only the designer container; the buttons, list box and drawn picture box
            // are released in DisposeAndClose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            // ChooseTypeOfZalriViaWorkForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
