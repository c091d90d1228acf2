/*
 * Shows one step of a wizard that asks how the next background-map coordinate will be obtained.
 * The list offers two choices: type the value into a calculator form, or measure it with the
 * bucket. The constructor stores the project name, navigation targets, coordinate collection and
 * call type, then builds the buttons and the list. Next records the chosen way in the coordinate
 * collection and opens the matching entry form, while Save records it, writes the collection for
 * the project and returns to the background-map form. Back either removes the last recorded way,
 * and sometimes the last coordinate, or leaves for an earlier screen, depending on the call type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;

using TalraZo.Serialization.NewEventAndDelegates;


namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.BackGroundMap
{
    /// <summary>
    /// Each button handler opens the next form and then calls DisposeAndClose, so this form does
    /// not stay open once a press has taken effect.
    /// </summary>
    internal class ChooseHowToGetCoordinateBackGroundMapForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        private PictureBoxButton SaveButton;

        /// <summary>
        /// Decides whether Save is offered and where Back leads: AddCoordinateExisting returns to
        /// the map entry form, and NewBackGroundMap steps back through the recorded ways.
        /// </summary>
        private TypeOfCallBackGroundMap typeOfCall;

        private OneColumnListBox listBox;

        /// <summary>
        /// Passed unchanged to each form opened from here, as is toReturnTo below.
        /// </summary>
        private ToGoToWhenBackPushed toGoWhenBackPushed;

        private ZalriViaProjectsValues.ToReturnTo toReturnTo;

        private string sProjectName;

        /// <summary>
        /// Holds the coordinates entered so far and the way each was chosen; its vector count sets
        /// the heading number and the Save rule, and it is handed on to the next form.
        /// </summary>
        private ZalriViaBackGroundMapStruct dCoordinatesList;



        internal ChooseHowToGetCoordinateBackGroundMapForm(MainMenuForm mainMenuFormIncoming, string sProjectNameIncoming,
               ToGoToWhenBackPushed toGoWhenBackPushedIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming,
               ZalriViaBackGroundMapStruct dCoordinatesListIncoming,TypeOfCallBackGroundMap typeOfCallBackGroundMapIncoming)
        {
            InitializeComponent();

            // These assignments must come before the AddControlsAndCreateObjects call at the end,
            // since that method reads mainMenuForm, dCoordinatesList and typeOfCall.
            dCoordinatesList = dCoordinatesListIncoming;

            toGoWhenBackPushed = toGoWhenBackPushedIncoming;
            mainMenuForm = mainMenuFormIncoming;
            sProjectName = sProjectNameIncoming;

            toReturnTo = toReturnToIncoming;

            typeOfCall = typeOfCallBackGroundMapIncoming;
           
            // nu har vi overført alle ting til denne klassen, og kan nu kalde metoden AddControlsAndCreateObjects();
            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), base.Graphics_ZalriViaForm, mainMenuForm);
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);
            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Regular);
            SaveButton.Pressed += new EventHandler(SaveButton_Pressed);
            
            // The heading numbers the coordinate about to be added: with 2 coordinates already
            // stored it shows Project_Coordinate followed by 3 and a colon.
            listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Project_Coordinate + " " + System.Convert.ToString(dCoordinatesList.dVectorArray.Length + 1) + ":", "", mainMenuForm);

            // Item order matters, because the Next and Save handlers read index 0 as typing the
            // coordinate and index 1 as using the bucket.
            listBox.AddItem(mainMenuForm.allTextStrings.Project_ProjectPunch);
            listBox.AddItem(mainMenuForm.allTextStrings.Digging_ReferencePoint);

            // Save is hidden until at least two coordinates exist, so with 0 or 1 stored only Next
            // and Back are offered; when adding to an existing map, the switch below hides Save
            // regardless of the count.
            if (dCoordinatesList.dVectorArray.Length < 2)
            {
                SaveButton.Visible = false;
            }

            switch (typeOfCall)
            {
                case TypeOfCallBackGroundMap.AddCoordinateExisting:
                    SaveButton.Visible = false;
                    break;
                default:
                    break;
            }

            // Preselecting index 0 means that pressing Next without choosing opens the
            // typed-coordinate form.
            listBox.SelectedIndex = 0;
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // Bucket is the value kept if SelectedIndex matches none of the cases.
            WayToChoosePoint tempWayToChoosePoint = WayToChoosePoint.Bucket;

            switch (listBox.SelectedIndex)
            {
                // use calculator
                case 0:
                    tempWayToChoosePoint = WayToChoosePoint.Type;
                    break;

                // use bucket
                case 1:
                    tempWayToChoosePoint = WayToChoosePoint.Bucket;
                    break;

                // use File
                case 2:
                    tempWayToChoosePoint = WayToChoosePoint.File;
                    break;

            }

            // The way is recorded before moving on, because BackButton_Pressed later relies on the
            // count and order of these records to step back.
            dCoordinatesList.AddWayToChoosePoint(tempWayToChoosePoint);

            GoToRightForm(tempWayToChoosePoint);
        }

        /// <summary>
        /// Records the chosen way just as Next does, but then writes the collection for the project
        /// with its first flag true and returns to the background-map form instead of collecting
        /// another coordinate.
        /// </summary>
        private void SaveButton_Pressed(object sender, EventArgs e)
        {
            WayToChoosePoint tempWayToChoosePoint = WayToChoosePoint.Bucket;

            switch (listBox.SelectedIndex)
            {
                // use calculator
                case 0:
                    tempWayToChoosePoint = WayToChoosePoint.Type;
                    break;

                // use bucket
                case 1:
                    tempWayToChoosePoint = WayToChoosePoint.Bucket;
                    break;

                // use File
                case 2:
                    tempWayToChoosePoint = WayToChoosePoint.File;
                    break;
            }

            dCoordinatesList.AddWayToChoosePoint(tempWayToChoosePoint);

            mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(sProjectName, dCoordinatesList, true, true, mainMenuForm);

            BackGroundMapForm temp = new BackGroundMapForm(mainMenuForm, sProjectName, toGoWhenBackPushed, toReturnTo);
            temp.Visible = true;
            temp.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Opens the entry form for the given way and closes this one, passing on the same project,
        /// navigation and coordinate state.
        /// </summary>
        private void GoToRightForm(WayToChoosePoint tempWayToChoosePoint)
        {
            switch (tempWayToChoosePoint)
            {
                // use bucket
                case WayToChoosePoint.Bucket:
                    UseBucketBackGroundMapForm useBucketForm = new UseBucketBackGroundMapForm(mainMenuForm, sProjectName, toGoWhenBackPushed, toReturnTo, dCoordinatesList, typeOfCall );
                    useBucketForm.Visible = true;
                    useBucketForm.Activate();
                    DisposeAndClose();
                    break;

                // use calculator
                case WayToChoosePoint.Type:
                    // Blank X, Y and Z strings use the constructor that puts the calculator in
                    // wizard mode, so it opens with empty fields.
                    SetBackGroundMapCoordinateForm useCalculatorForm = new SetBackGroundMapCoordinateForm(mainMenuForm, "", "", "", CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate, sProjectName, toGoWhenBackPushed, toReturnTo, dCoordinatesList, typeOfCall);
                    useCalculatorForm.Visible = true;
                    useCalculatorForm.Activate();
                    DisposeAndClose();
                    break;

            }

        }

        /// <summary>
        /// Back leads to a different place for each call type; any other call type leaves this form
        /// open.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            switch (typeOfCall)
            {
                case TypeOfCallBackGroundMap.AddCoordinateExisting:
                    EnterBackGroundMapForm tempBackGroundForm = new EnterBackGroundMapForm(mainMenuForm, toGoWhenBackPushed, sProjectName, dCoordinatesList.sName, toReturnTo, dCoordinatesList, 0);
                    tempBackGroundForm.Visible = true;
                    tempBackGroundForm.Activate();
                    DisposeAndClose();
                    break;

                case TypeOfCallBackGroundMap.NewBackGroundMap:

                     // Example for a new map: with one way recorded and one coordinate stored, the
                     // counts match, so the coordinate and then the way are removed and the same
                     // entry form reopens to take that value again. With one way recorded and no
                     // coordinate yet, only the way is removed.
                     if (dCoordinatesList.NumberOfWayToChoose > 0)
                    {
                        // The last way is read before it is removed, so the same kind of entry
                        // form can be reopened.
                        WayToChoosePoint tempWay = dCoordinatesList.LastWayToChoosePoint;

                        if (dCoordinatesList.NumberOfWayToChoose == dCoordinatesList.dVectorArray.Length && dCoordinatesList.dVectorArray.Length > 0)
                        {
                            dCoordinatesList.RemoveCoordinate();
                        }

                        dCoordinatesList.RemoveWayToChoosePoint();

                        GoToRightForm(tempWay);
                    }
                    else
                    {
                        // With no ways recorded, Back leaves the coordinate loop for the map-name
                        // form.
                        BackGroundMapNameFor backGroundMapNameForm = new BackGroundMapNameFor(mainMenuForm, sProjectName, toGoWhenBackPushed, toReturnTo);
                        backGroundMapNameForm.Visible = true;
                        backGroundMapNameForm.Activate();
                        DisposeAndClose();
                    }
                    break;
            }
        }



        #region standard methods

        /// <summary>
        /// Detaches each button handler before disposing the controls and the picture box, and each
        /// null check lets this run even if a control was never created. CloseAndDispose then
        /// closes the form itself.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }
            if (SaveButton != null)
            {
                SaveButton.Pressed -= new EventHandler(SaveButton_Pressed);
            }


            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (NextButton != null)
            {
                NextButton.Dispose();
            }
            if (SaveButton != null)
            {
                SaveButton.Dispose();
            }
            if (listBox != null)
            {
                listBox.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #region "Windows Form Designer generated code "

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Designer setup only; everything visible is built in AddControlsAndCreateObjects.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ChooseTypeOfZalriViaWork
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);
        }

        #endregion
        #endregion
    }
}
