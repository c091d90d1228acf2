/*
 * Collects the points of a typed-in line project one coordinate per screen, as a chain of forms
 * sharing one List<dVector3>. In wizard mode each instance opens with empty fields. Next appends
 * the typed point and opens a new instance for the next index, and Back drops the last point and
 * reopens. Save appends the final point, creates the project and writes a background map with one
 * line through all points. Outside the wizard the fields are prefilled from the stored point, and
 * no handler changes the list. On double-GPS machines a bucket button fills the fields from the
 * measured bucket position.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.Enums;
using TorlaLin.Forms.Calculators;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.Structs;
using ZalriVia.DrawingClasses;
using ZalriVia.Business.Kinematics;
using ZalriVia.Presentation.Components;
using ZalriVia.MainMenu;
using ZalriVia.MainMenu.Settings.Hardware.GPS;

namespace TorlaLin.Forms.Digging.Projects
{
    public class ImplementMultipleLinesForm : CoordinateCalculatorForm
    {
        private PictureBoxButton BackButton;
        
        private PictureBoxButton NextButton;
        private PictureBoxButton SaveButton;
        /// <summary>
        /// forward is only carried unchanged into each new instance. bWizard picks the button set
        /// and decides whether Next and Save change the list.
        /// </summary>
        private bool forward, bWizard;
        /// <summary>
        /// Index of the point this screen edits. Outside the wizard it must be a valid index into
        /// coordinatesStoredList; in the wizard each new instance receives the list's Count, which
        /// is the next free slot.
        /// </summary>
        private int currentCoordinate;
        /// <summary>
        /// Shared by reference with every form in the chain, so Add and RemoveAt here are seen by
        /// the next instance.
        /// </summary>
        private List<dVector3> coordinatesStoredList;

        private PictureBoxButton getBucketAngle;

        /// <summary>
        /// Built in AddControlsAndCreateObjects and used only by getBucketAngle_Pressed to work out
        /// the bucket position.
        /// </summary>
        private DrawImageClass drawImageClass;

        private System.ComponentModel.IContainer components = null;

        public ImplementMultipleLinesForm(MainMenu.MainMenuForm mainMenuFormIncoming, HelpClasses.ZalriViaProjectsValues zalriViaProjectValuesIncoming, List<dVector3> coordinatesStoredList, bool forward, bool wizard, int currentCoordinate)
        {
            InitializeComponent();

            this.coordinateCalcMode = CoordinateCalcFormMode.RegCoordinate;
            this.mainMenuForm = mainMenuFormIncoming;
            this.zalriViaProjectsValues = zalriViaProjectValuesIncoming;
            this.forward = forward;
            this.bWizard = wizard;
            this.currentCoordinate = currentCoordinate;
            this.coordinatesStoredList = coordinatesStoredList;

            if (!wizard)
            {
                // The prefill reads coordinatesStoredList[currentCoordinate], so an index at or
                // past Count throws. Each axis goes through ReturnStringWithRightAmountOfDesimals
                // with 3.
                this.sText_X = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.coordinatesStoredList[currentCoordinate].X.ToString(), 3);
                this.sText_Y = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.coordinatesStoredList[currentCoordinate].Y.ToString(), 3);
                this.sText_Z = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.coordinatesStoredList[currentCoordinate].Z.ToString(), 3);
            }
            else
            {
                // Wizard screens always start blank, including one reopened by Back.
                this.sText_X = "";
                this.sText_Y = "";
                this.sText_Z = "";
            }

            this.AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            // Screen-sized drawing object in bucket reference mode, used only by the bucket
            // button.
            this.drawImageClass = new DrawImageClass(new Size(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), mainMenuForm, ZalriVia.enumReferenceMode.RefBucket);

            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);

            if (this.bWizard)
                this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
            else
                this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += this.BackButton_Pressed;

            // Outside the wizard this slot holds a Save-style button, but it is still wired to
            // NextButton_Pressed.
            if (this.bWizard)
                this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);
            else
                this.NextButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
            this.NextButton.Pressed += this.NextButton_Pressed;

            this.SaveButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.CalculatorNextToNext);
            this.SaveButton.Pressed += this.SaveButton_Pressed;

            // The heading is 1-based: index 0 shows as coordinate 1, and index 2 as coordinate 3.
            this.sHeading = this.mainMenuForm.allTextStrings.Project_Coordinate + " " + Convert.ToString(this.currentCoordinate + 1);

            this.SetSettingsCalculatorButtons();
            this.SetSettingsTextBoxes();

            this.textPanelModeEnum = TextPanelMode.InFocus;
            this.DrawTextBoxes();

            // The extra Save button appears only in the wizard once at least one point is stored,
            // that is, from the second coordinate on. SaveButton_Pressed reads
            // coordinatesStoredList[0] and relies on this.
            if (!this.bWizard)
                this.SaveButton.Visible = false;
            else
            {
                if (this.coordinatesStoredList.Count < 1)
                    this.SaveButton.Visible = false;
            }
            this.CalculatorButton.Visible = false;

            this.getBucketAngle = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 2, 1), this.mainMenuForm.gmc.graphBitmapMet.DrawImageSizeAndPlace(ImageFileRetriever.Digging_Bucket_167x128(), new Rectangle(0, 0, 128, 128), 0, 0), this.mainMenuForm.allTextStrings.Sensor_Bucket);
            this.getBucketAngle.Pressed += this.getBucketAngle_Pressed;

            // Bucket capture is offered only when the position system is Double_GPS.
            if (this.mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem == TypeOfPositionSystem.Double_GPS)
                this.getBucketAngle.Visible = true;
            else
                this.getBucketAngle.Visible = false;
        }

        /// <summary>
        /// EquateExcavator runs first, and its slope and height outputs are discarded.
        /// GetRealBucketCoordinate then turns the current GPS position into a bucket point, which
        /// goes into the calculator text fields with 3 decimals. Nothing is added to the list until
        /// Next or Save is pressed.
        /// </summary>
        private void getBucketAngle_Pressed(object sender, System.EventArgs e)
        {
            float fSlope_degree = 0;
            ZalriVia.HeightOfBucket heightOfBucket = ZalriVia.HeightOfBucket.BelowTarget;

            this.drawImageClass.updateExcavator.EquateExcavator(ref fSlope_degree, ref heightOfBucket, true);
            dVector3 currentVector = this.drawImageClass.updateExcavator.GetRealBucketCoordinate(this.mainMenuForm.gpsInformation.GPS_Position_Vector3, 5);

            this.CalculatorText_X = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(currentVector.X.ToString(), 3);
            this.CalculatorText_Y = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(currentVector.Y.ToString(), 3);
            this.CalculatorText_Z = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(currentVector.Z.ToString(), 3);
        }

        private void SaveButton_Pressed(object sender, EventArgs e)
        {
            // Only the wizard does anything here, and outside it the button is hidden.
            if (this.bWizard)
            {
                // Taken before the final point is appended; this is the vector passed to
                // CreateNewProject.
                dVector3 firstvector = this.coordinatesStoredList[0];

                bool copyMapToSD = true;
                string sprojectName = this.zalriViaProjectsValues.sProjectName;

                ZalriViaBackGroundMapStruct zalriViaBackGroundMap = new ZalriViaBackGroundMapStruct(sprojectName, TypeOfBackGround.LinesReadFromXMLFile);

                double dText_X = Con_W_tryca_ret0.ToDouble(this.sText_X);
                double dText_Y = Con_W_tryca_ret0.ToDouble(this.sText_Y);
                double dText_Z = Con_W_tryca_ret0.ToDouble(this.sText_Z);

                dVector3 currentVector = new dVector3(dText_X, dText_Y, dText_Z);

                bool bCoordinateIsEqual = false;
                if (this.coordinatesStoredList.Count > 0)
                    bCoordinateIsEqual = UsefulBoolMethods.VectorIsEqual(currentVector, this.coordinatesStoredList[this.coordinatesStoredList.Count - 1]);

                if (!bCoordinateIsEqual)
                {
                    // The project is created before any map data is written under its name.
                    this.mainMenuForm.zalriViaProjectSettingsIO.CreateNewProject(this.zalriViaProjectsValues.sProjectName, DiggingModes_ZalriViaGPS.TypedInLineAndPoints, firstvector, this.mainMenuForm, copyMapToSD, SourceOfProjectFile.MadeInZalriVia, 0, DateTime.Now);
                    this.coordinatesStoredList.Add(currentVector);

                    MessageBoxDP messageBox = new MessageBoxDP(this.mainMenuForm, this.mainMenuForm.allTextStrings.Digging_DoYouWantALineFromFirstToLastPoint, MessageBoxDP.Buttons.YesAndNo);
                    // Yes closes the outline by appending the first point again: with A and B
                    // stored and C typed, the list becomes A, B, C, A.
                    if (messageBox.ShowDialog() == DialogResult.Yes)
                        this.coordinatesStoredList.Add(this.coordinatesStoredList[0]);

                    zalriViaBackGroundMap.dVectorArray = this.coordinatesStoredList.ToArray();
                    // With more than one point and no lines yet, one line is defined: the first
                    // inner array holds its start index and the second holds its end index. For A,
                    // B, C, A that is start 0 and end 3. One point or fewer gives no lines.
                    if (zalriViaBackGroundMap.dVectorArray.Length > 1)
                    {
                        if (zalriViaBackGroundMap.iStart_StopLinesArray.Length == 0)
                        {
                            zalriViaBackGroundMap.iStart_StopLinesArray = new int[2][];
                            zalriViaBackGroundMap.iStart_StopLinesArray[0] = new int[1];
                            zalriViaBackGroundMap.iStart_StopLinesArray[1] = new int[1];

                            zalriViaBackGroundMap.iStart_StopLinesArray[0][0] = 0;
                            zalriViaBackGroundMap.iStart_StopLinesArray[1][0] = zalriViaBackGroundMap.dVectorArray.Length - 1;

                            zalriViaBackGroundMap.WithLines = true;
                        }
                    }
                    else
                        zalriViaBackGroundMap.WithLines = false;

                    this.mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(this.zalriViaProjectsValues.sProjectName, zalriViaBackGroundMap, true, true, this.mainMenuForm);

                    // With at least one point, the first point is passed to
                    // WriteValueToSubtractEverything and line index 0 to
                    // WriteCurrentLinePointsAndLine.
                    if (zalriViaBackGroundMap.dVectorArray.Length != 0)
                    {
                        this.mainMenuForm.zalriViaProjectSettingsIO.WriteValueToSubtractEverything(this.zalriViaProjectsValues.sProjectName, zalriViaBackGroundMap.dVectorArray[0], this.mainMenuForm);

                        this.mainMenuForm.zalriViaProjectSettingsIO.WriteCurrentLinePointsAndLine(this.zalriViaProjectsValues.sProjectName, 0);
                    }

                    // The main form's map-changed flag is set and SetXMLMapInfo is called before
                    // ProjectsForm opens.
                    this.mainMenuForm.bChangesMadeToBackGroundMap = true;
                    this.mainMenuForm.SetXMLMapInfo();

                    ProjectsForm projectsForm = new ProjectsForm(this.mainMenuForm, HelpClasses.ZalriViaProjectsValues.ToReturnTo.ProjectsForm);
                    projectsForm.Visible = true;
                    projectsForm.Activate();
                    this.DisposeAndClose();
                }
                else
                {
                    // A point equal to the last stored one shows an error and leaves the list and
                    // this form as they were.
                    GeneralErrorForm generalError = new GeneralErrorForm(this, ErrorState.CoordinateCanNotBeTheSame);
                    generalError.Visible = true;
                    generalError.Activate();
                }
            }
        }

        /// <summary>
        /// Example: with two points stored this screen is coordinate 3, and Next appends the typed
        /// point, making three, and opens coordinate 4. Outside the wizard a distinct point is
        /// ignored, and an equal one still shows the error.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            double dText_X = Con_W_tryca_ret0.ToDouble(this.sText_X);
            double dText_Y = Con_W_tryca_ret0.ToDouble(this.sText_Y);
            double dText_Z = Con_W_tryca_ret0.ToDouble(this.sText_Z);

            dVector3 currentVector = new dVector3(dText_X, dText_Y, dText_Z);

            bool bCoordinateIsEqual = false;
            if (this.coordinatesStoredList.Count > 0)
                bCoordinateIsEqual = UsefulBoolMethods.VectorIsEqual(currentVector, this.coordinatesStoredList[this.coordinatesStoredList.Count - 1]);

            if (!bCoordinateIsEqual)
            {
                if (this.bWizard)
                {
                    this.coordinatesStoredList.Add(currentVector);

                    this.GoToMultipleLinesForm();
                    this.DisposeAndClose();
                }
            }
            else
            {
                GeneralErrorForm generalError = new GeneralErrorForm(this, ErrorState.CoordinateCanNotBeTheSame);
                generalError.Visible = true;
                generalError.Activate();
            }
        }

        /// <summary>
        /// Passes the current Count as the new index, so the new screen addresses the next free
        /// slot. It does not close this form, so callers follow it with DisposeAndClose.
        /// </summary>
        private void GoToMultipleLinesForm()
        {
            ImplementMultipleLinesForm multipleLinesForm = new ImplementMultipleLinesForm(this.mainMenuForm, this.zalriViaProjectsValues, this.coordinatesStoredList, this.forward, this.bWizard, this.coordinatesStoredList.Count);
            multipleLinesForm.Visible = true;
            multipleLinesForm.Activate();
        }

        /// <summary>
        /// Example: with two points stored, Back removes the second, Count becomes 1, and a blank
        /// screen for coordinate 2 opens. With no points stored, or outside the wizard, it returns
        /// to ProjectNameForm.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            if (this.bWizard)
            {
                if (this.coordinatesStoredList.Count > 0)
                {
                    this.coordinatesStoredList.RemoveAt(this.coordinatesStoredList.Count - 1);
                    this.GoToMultipleLinesForm();
                    this.DisposeAndClose();
                }
                else
                {
                    this.GoToChooseTypeOfZalriViaWorkForm();
                    this.DisposeAndClose();
                }
            }
            else
            {
                this.GoToChooseTypeOfZalriViaWorkForm();
                this.DisposeAndClose();
            }
        }

        private void GoToChooseTypeOfZalriViaWorkForm()
        {
            HelpClasses.ZalriViaProjectsValues zalriViaProjectValues = this.zalriViaProjectsValues;
            ProjectNameForm projectNameForm = new ProjectNameForm(zalriViaProjectValues);
            projectNameForm.Visible = true;
            projectNameForm.Activate();
            this.DisposeAndClose();
        }

        /// <summary>
        /// Each button's Pressed handler is unhooked and the button disposed. ToDispose from the
        /// base form runs before the final close.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.BackButton != null)
                this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);

            if (this.NextButton != null)
                this.NextButton.Pressed -= new System.EventHandler(this.NextButton_Pressed);

            if (this.BackButton != null)
                this.BackButton.Dispose();

            if (this.NextButton != null)
                this.NextButton.Dispose();

            if (this.SaveButton != null)
                this.SaveButton.Pressed -= new System.EventHandler(this.SaveButton_Pressed);

            if (this.SaveButton != null)
                this.SaveButton.Dispose();

            if (this.getBucketAngle != null)
                this.getBucketAngle.Pressed -= new System.EventHandler(this.getBucketAngle_Pressed);

            if (this.getBucketAngle != null)
                this.getBucketAngle.Dispose();

            this.ToDispose();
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
    }
}
