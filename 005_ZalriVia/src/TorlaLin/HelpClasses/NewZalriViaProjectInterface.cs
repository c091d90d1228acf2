/*
 * These types drive a step-by-step project setup wizard whose forms call back into a project-type
 * object. The abstract base fixes that contract, and PlaneValues fills it for a horizontal plane
 * project. PlaneValues keeps a working PlaneStruct and a current-step value. GoToRightForm moves
 * the step through a forward or backward table, builds the matching form and switches to it. The
 * text, picture, calculator and value-setting methods all switch on that step, so they act on
 * whatever step the last GoToRightForm call set. StoreValuesToDisk writes the project only from
 * the Summary step; the parameterless overload rewrites an existing project's plane struct.
 */
using System;
using System.Drawing;

using Microsoft.DirectX.Direct3D;

using ZalriVia.Business.Entities;
using ZalriVia.Business.Kinematics;
using ZalriVia.Common.Logging;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms;
using TorlaLin.Forms.Calculators;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Structs;
using ZalriVia;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.VariousForms;
using TorlaLin.Forms.Settings.Hardware.GPS.NewPositionSystem;
using ZalriVia.MainMenu;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;


namespace TorlaLin.HelpClasses
{
    /// <summary>
    /// Members the setup forms call to get per-step navigation, calculator, text, picture, summary
    /// lists, staged values and saving, without knowing the project type.
    /// </summary>
    public abstract class NewZalriViaProjectInterface
    {

        public abstract void GoToRightForm(ZalriViaForm zalriViaGPSSetupFormIncoming, bool bForward, bool bSendThingsChosen, string sChosenText);
        public abstract void GoToRightForm(int iSelectedIndexIncming, ProjectSetupForm zalriViaGPSSetupFormIncoming);
        public abstract Calculator GetRightCalculator(ZalriViaForm zalriViaFormIncoming);
        public abstract ErrorState IsValueOk(string sCalculatorText);
        public abstract void GetRightSummaryListBox(out TwoColumnListBox summaryListBoxToReturn, ZalriViaForm zalriViaFormIncoming);
        public abstract void GetRightEnterZalriViaSettingListBox(out TwoColumnListBox summaryListBoxToReturn, ZalriViaForm zalriViaFormIncoming);
        public abstract void DrawRightPicture(Graphics gIncoming, bool bPluss, ZalriViaProjectsValues proval);
        public abstract string GetRightText();
        public abstract void GoToRightCalculator(ZalriViaForm zalriViaFormIncoming, Calculator calculatorIncoming);
        public abstract string GetRightTracking();
        public abstract void TemporarySetRightValue(double ValueIncoming);
        public abstract void TemporarySetRightValue(WayToChoosePoint ValueIncoming);
        public abstract void TemporarySetRightValue(TypeOfVectorSetup ValueIncoming);
        public abstract bool StoreValuesToDisk(ZalriViaForm zalriViaFormIncoming);

    }

    public class PlaneValues : NewZalriViaProjectInterface
    {
        /// <summary>
        /// Working copy of the plane settings. The TemporarySetRightValue overloads edit it in
        /// place, and it reaches disk only through StoreValuesToDisk.
        /// </summary>
        private PlaneStruct planeStruct;
        ZalriViaProjectsValues zalriViaProjectValues;
        MainMenuForm mainMenuForm;
        /// <summary>
        /// Current wizard step. Every step-dependent method below switches on it, so it must be
        /// advanced by GoToRightForm before those methods are used for the new form.
        /// </summary>
        PossibleForms formToGoToEnum;
        /// <summary>
        /// Row last chosen for editing, set by the index overload of GoToRightForm and reselected
        /// whenever a summary list box is rebuilt; it is 0 until then.
        /// </summary>
        int iLastWindowGoneTO;
        /// <summary>
        /// True when an existing project is being edited; it turns the Summary step into a return
        /// to the project's enter form.
        /// </summary>
        bool bFromEnterProject;

        enum PossibleForms
        {
            ChooseHowToGetCoordinate_1,
            Use_BucketForm_1,
            CoordinateForm_1,
            ChooseTypeOfWork,
            EnterCoordinateForm_1_Z,
            Summary,
            Name,
            EnterProject,
            DiggingHeightForm_1


        }

        public PlaneValues(ZalriViaProjectsValues zalriViaProjectValuesIncoming, bool bFromEnterProjectIncoming)
        {
            bFromEnterProject = bFromEnterProjectIncoming;
            zalriViaProjectValues = zalriViaProjectValuesIncoming;
            mainMenuForm = zalriViaProjectValues.mainMenuForm;
            // Starting at ChooseTypeOfWork means the first forward move lands on Name.
            formToGoToEnum = PossibleForms.ChooseTypeOfWork;


            // When entering an existing project the struct is loaded from its stored settings, so
            // edits start from the saved plane height.
            if (bFromEnterProjectIncoming)
            {
                planeStruct = mainMenuForm.zalriViaProjectSettingsIO.ReadPlaneStruct(zalriViaProjectValues.sProjectName);
            }
            else
            {
                planeStruct = new PlaneStruct(); ;
            }
        }

        public override void GoToRightForm(ZalriViaForm zalriViaGPSSetupFormIncoming, bool bForward, bool bSendThingsChosen, string sChosenText)
        {
            SetRightWindowToGoToEnum(bForward);

            // When editing an existing project no summary is shown; the wizard returns to the
            // project's enter form instead, which saves on a forward move.
            if ((bFromEnterProject) && (formToGoToEnum == PossibleForms.Summary))
            {
                formToGoToEnum = PossibleForms.EnterProject;
            }
            InitializeWindowToGoTo(zalriViaGPSSetupFormIncoming, bForward, bSendThingsChosen, sChosenText);
        }
        /// <summary>
        /// Used from a settings list: it remembers the chosen row and always jumps to editing only
        /// the Z of the first coordinate, whatever row was picked.
        /// </summary>
        public override void GoToRightForm(int iSelectedIndexIncming, ProjectSetupForm zalriViaGPSSetupFormIncoming)
        {
            iLastWindowGoneTO = iSelectedIndexIncming;
            ProjectSetupForm zalriViaGPSSetupFormToOpen = new ProjectSetupForm();


            formToGoToEnum = PossibleForms.EnterCoordinateForm_1_Z;

            // Passing bForward false means nothing is saved here, and the switch happens without
            // the confirmation form.
            InitializeWindowToGoTo(zalriViaGPSSetupFormIncoming, false, false, "");
        }

        /// <summary>
        /// Returns false only on the digging-height step, true on every other step.
        /// </summary>
        public bool UpdateValuesCalculator()
        {

            if (formToGoToEnum == PossibleForms.DiggingHeightForm_1)
            {
                return false;
            }

            return true;
        }

        public override Calculator GetRightCalculator(ZalriViaForm zalriViaFormIncoming)
        {
            return mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(zalriViaFormIncoming);

        }


        /// <summary>
        /// Plane projects accept every entered value; no range check is made.
        /// </summary>
        public override ErrorState IsValueOk(string sCalculatorText)
        {
            return ErrorState.OK;
        }

        /// <summary>
        /// Builds the form matching the current step and hands it to GoToRightWindow, which decides
        /// whether a confirmation form sits between the old and new forms.
        /// </summary>
        private void InitializeWindowToGoTo(ZalriViaForm zalriViaGPSSetupFormIncoming, bool bForward, bool bSendThingsChosen,
            string sChosenText)
        {
            ProjectSetupForm zalriViaGPSSetupFormToOpen = new ProjectSetupForm();
            switch (formToGoToEnum)
            {
                case PossibleForms.Name:
                    zalriViaGPSSetupFormToOpen = new ProjectNameForm(zalriViaProjectValues);
                    break;
                case PossibleForms.ChooseHowToGetCoordinate_1:
                    zalriViaGPSSetupFormToOpen = new ChooseHowToGetCoordinateForm(zalriViaProjectValues);
                    break;
                case PossibleForms.DiggingHeightForm_1:
                    zalriViaGPSSetupFormToOpen = new AnyTypeOfCalculatorForm(zalriViaProjectValues, false);
                    break;
                case PossibleForms.ChooseTypeOfWork:
                    zalriViaGPSSetupFormToOpen = new ChooseTypeOfZalriViaWorkForm(zalriViaProjectValues);
                    break;
                case PossibleForms.CoordinateForm_1:
                    // Opens the coordinate form in Z-only mode, prefilled with the current first
                    // coordinate.
                    zalriViaGPSSetupFormToOpen = new CoordinateForm(mainMenuForm, zalriViaProjectValues,
                        Convert.ToString(planeStruct.FirstCoordinate.X), Convert.ToString(planeStruct.FirstCoordinate.Y),
                        Convert.ToString(planeStruct.FirstCoordinate.Z), CoordinateCalculatorForm.CoordinateCalcFormMode.OnlyZ);
                    break;
                case PossibleForms.Use_BucketForm_1:
                    zalriViaGPSSetupFormToOpen = new UseBucketForm(zalriViaProjectValues);
                    break;
                case PossibleForms.Summary:
                    zalriViaGPSSetupFormToOpen = new TorlaLin.Forms.Digging.Projects.SummaryForm(zalriViaProjectValues);
                    break;
                // Same Z-only coordinate form as the typed step, but with focus placed in the Z
                // box for editing an existing project.
                case PossibleForms.EnterCoordinateForm_1_Z:
                    zalriViaGPSSetupFormToOpen = new CoordinateForm(mainMenuForm, zalriViaProjectValues,
                        planeStruct.FirstCoordinate.X.ToString(), planeStruct.FirstCoordinate.Y.ToString(),
                        planeStruct.FirstCoordinate.Z.ToString(), CoordinateCalculatorForm.TextBoxFocus.ZTextBox,
                        (CoordinateCalculatorForm.CoordinateCalcFormMode.OnlyZ));
                    break;
                case PossibleForms.EnterProject:
                    // Only a forward move saves the plane struct. Backward moves can also end
                    // here, since the backward table sends unknown steps to Summary, which becomes
                    // EnterProject when editing; those moves write nothing.
                    if (bForward)
                    {
                        StoreValuesToDisk();
                    }
                    zalriViaGPSSetupFormToOpen = new EnterMadeInZalriViaProjectsForm(mainMenuForm, zalriViaProjectValues.toGoToWhenBackPushed, zalriViaProjectValues.sProjectName,
                         zalriViaProjectValues.toReturnTo);
                    break;

            }

            GoToRightWindow(zalriViaGPSSetupFormIncoming, bSendThingsChosen, sChosenText, zalriViaGPSSetupFormToOpen);

        }
        /// <summary>
        /// Builds one row: the plane height label with the Z-axis name, and in the second column
        /// the first coordinate's Z as a length string followed by the unit. The row last edited is
        /// reselected.
        /// </summary>
        public override void GetRightSummaryListBox(out TwoColumnListBox summaryListBoxToReturn, ZalriViaForm zalriViaFormIncoming)
        {
            string summaryTextFirstPart = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeLevel;
            summaryListBoxToReturn = new TwoColumnListBox(zalriViaFormIncoming, summaryTextFirstPart, "", mainMenuForm);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_HeightPlane + " " +
                                           mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(planeStruct.FirstCoordinate.Z) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);


            summaryListBoxToReturn.SelectedIndex = iLastWindowGoneTO;

        }

        /// <summary>
        /// Same single row as the summary list, but titled with the mode and the project name for
        /// the enter-project screen.
        /// </summary>
        public override void GetRightEnterZalriViaSettingListBox(out TwoColumnListBox summaryListBoxToReturn,
            ZalriViaForm zalriViaFormIncoming)
        {
             string summaryText = mainMenuForm.allTextStrings.Digging_ModeLevel + " " + zalriViaProjectValues.sProjectName; 

            summaryListBoxToReturn = new TwoColumnListBox(zalriViaFormIncoming, summaryText, "", mainMenuForm);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_HeightPlane + " " +
                                           mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(planeStruct.FirstCoordinate.Z) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            
              summaryListBoxToReturn.SelectedIndex = iLastWindowGoneTO;
            
        }
        /// <summary>
        /// With bSendThingsChosen, both forms go to a confirmation form showing sChosenText, and
        /// that form does the switch. Otherwise the new form is shown and activated before the old
        /// one is disposed.
        /// </summary>
        private static void GoToRightWindow(ZalriViaForm zalriViaGPSSetupFormToClose, bool bSendThingsChosen, string sChosenText,
            ProjectSetupForm zalriViaGPSSetupFormToOpen)
        {
            if (bSendThingsChosen)
            {
                new TellThingsHaveBeenChosenForm(zalriViaGPSSetupFormToClose, zalriViaGPSSetupFormToOpen,
                    zalriViaGPSSetupFormToClose.mainMenuForm, sChosenText, zalriViaGPSSetupFormToClose.mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
            }
            else
            {
                zalriViaGPSSetupFormToOpen.Visible = true;
                zalriViaGPSSetupFormToOpen.Activate();
                zalriViaGPSSetupFormToClose.DisposeAndClose();
            }
        }

        private void SetRightWindowToGoToEnum(bool bForward)
        {
            if (bForward)
            {
                SetUpForwardWindowToGoTO();
            }
            else
            {
                SetUpBackWardWindowToGoTO();
            }
        }

        /// <summary>
        /// Forward order runs ChooseTypeOfWork → Name → ChooseHowToGetCoordinate_1. From there the
        /// typed way goes to CoordinateForm_1 → Summary, and the bucket way goes to
        /// Use_BucketForm_1 → DiggingHeightForm_1 → Summary. Any other step, including Summary and
        /// EnterCoordinateForm_1_Z, goes to Summary.
        /// </summary>
        private void SetUpForwardWindowToGoTO()
        {

            switch (formToGoToEnum)
            {
                case PossibleForms.Name:
                    formToGoToEnum = PossibleForms.ChooseHowToGetCoordinate_1;
                    break;
                case PossibleForms.ChooseTypeOfWork:
                    formToGoToEnum = PossibleForms.Name;

                    break;
                case PossibleForms.ChooseHowToGetCoordinate_1:
                    // File leaves the step unchanged, so the same choice form opens again.
                    switch (planeStruct.wayToChooseFirstPoint)
                    {
                        case WayToChoosePoint.File:
                            break;

                        case WayToChoosePoint.Type:
                            formToGoToEnum = PossibleForms.CoordinateForm_1;
                            break;
                        case WayToChoosePoint.Bucket:
                            formToGoToEnum = PossibleForms.Use_BucketForm_1;
                            break;
                    }
                    break;
                case PossibleForms.Use_BucketForm_1:
                    formToGoToEnum = PossibleForms.DiggingHeightForm_1;
                    break;
                case PossibleForms.CoordinateForm_1:
                    formToGoToEnum = PossibleForms.Summary;
                    break;
                case PossibleForms.DiggingHeightForm_1:
                    formToGoToEnum = PossibleForms.Summary;
                    break;
                default:
                    formToGoToEnum = PossibleForms.Summary;
                    break;
            }
        }
        /// <summary>
        /// Draws only on the digging-height step. bPluss picks the depth-below-bucket-tip
        /// illustration; otherwise the bucket height illustration is drawn.
        /// </summary>
        public override void DrawRightPicture(Graphics gIncoming, bool bPluss, ZalriViaProjectsValues proval)
        {
            if (formToGoToEnum == PossibleForms.DiggingHeightForm_1)
            {
                if (bPluss)
                {
                   
                    mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ZalriVia.Presentation.Components.ImageFileRetriever.HorizontalPlane_DepthBucketTip_Illustration_280x250(), gIncoming);
                }
                else
                {
                  
                    mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ZalriVia.Presentation.Components.ImageFileRetriever.HorizontalPlane_HeightBucket_Illustration_280x250(), gIncoming);

                }
            }
        }

        /// <summary>
        /// Heading text for the current step; steps without a heading get an empty string.
        /// </summary>
        public override string GetRightText()
        {

            switch (formToGoToEnum)
            {
                case PossibleForms.ChooseHowToGetCoordinate_1:
                    return mainMenuForm.allTextStrings.Project_GetFirstcoordinateBy;
                case PossibleForms.CoordinateForm_1:
                    return mainMenuForm.allTextStrings.Project_HeightPlane;
                case PossibleForms.Use_BucketForm_1:
                    return mainMenuForm.allTextStrings.Digging_TellToReferenceWithBucket;
                case PossibleForms.DiggingHeightForm_1:
                    return mainMenuForm.allTextStrings.Digging_Height;
                case PossibleForms.EnterCoordinateForm_1_Z:
                    return mainMenuForm.allTextStrings.Project_HeightPlane;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Only the digging-height step opens the plus/minus calculator; on other steps nothing is
        /// opened here.
        /// </summary>
        public override void GoToRightCalculator(ZalriViaForm zalriViaFormIncoming, Calculator calculatorIncoming)
        {
            if (formToGoToEnum == PossibleForms.DiggingHeightForm_1)
            {
                new PlussMinusCalculatorForm(mainMenuForm, zalriViaFormIncoming,
                    calculatorIncoming, true, PlussMinusCalculatorForm.TypeOfValue.DitchWidth) { Visible = true }.Activate();
            }
        }
        public override string GetRightTracking()
        {
            return mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm);
        }

        /// <summary>
        /// Backward order: Name → ChooseTypeOfWork, ChooseHowToGetCoordinate_1 → Name,
        /// Use_BucketForm_1 → ChooseHowToGetCoordinate_1, DiggingHeightForm_1 → Use_BucketForm_1.
        /// CoordinateForm_1 goes back according to the chosen way. Any other step, such as
        /// ChooseTypeOfWork or Summary, goes to Summary.
        /// </summary>
        private void SetUpBackWardWindowToGoTO()
        {


            switch (formToGoToEnum)
            {
                case PossibleForms.Name:
                    formToGoToEnum = PossibleForms.ChooseTypeOfWork;
                    break;
                case PossibleForms.ChooseHowToGetCoordinate_1:
                    formToGoToEnum = PossibleForms.Name;
                    break;
                case PossibleForms.Use_BucketForm_1:
                    formToGoToEnum = PossibleForms.ChooseHowToGetCoordinate_1;
                    break;
                case PossibleForms.CoordinateForm_1:
                    // File leaves the step on CoordinateForm_1.
                    switch (planeStruct.wayToChooseFirstPoint)
                    {
                        case WayToChoosePoint.File:
                            break;

                        case WayToChoosePoint.Bucket:
                            formToGoToEnum = PossibleForms.Use_BucketForm_1;
                            break;
                        case WayToChoosePoint.Type:
                            formToGoToEnum = PossibleForms.ChooseHowToGetCoordinate_1;
                            break;
                    }
                    break;
                case PossibleForms.DiggingHeightForm_1:
                    formToGoToEnum = PossibleForms.Use_BucketForm_1;
                    break;

                default:
                    formToGoToEnum = PossibleForms.Summary;
                    break;
            }
        }

        /// <summary>
        /// On the digging-height step the entered value is subtracted from the stored Z. For
        /// example, a bucket reference Z of 12.50 and an entry of 0.80 give a plane at 11.70. Since
        /// it subtracts from the current Z, a second call subtracts again.
        /// </summary>
        public override void TemporarySetRightValue(double ValueIncoming)
        {
            switch (formToGoToEnum)
            {
                case PossibleForms.DiggingHeightForm_1:
                    planeStruct.FirstCoordinate.Z = planeStruct.FirstCoordinate.Z - ValueIncoming;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Records how the first point is chosen, but only while on the choose-how step, so the
        /// forward table can branch on it.
        /// </summary>
        public override void TemporarySetRightValue(WayToChoosePoint ValueIncoming)
        {
            switch (formToGoToEnum)
            {
                case PossibleForms.ChooseHowToGetCoordinate_1:
                    planeStruct.wayToChooseFirstPoint = ValueIncoming;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Plane projects have no vector setup, so this overload does nothing with its value.
        /// </summary>
        public override void TemporarySetRightValue(TypeOfVectorSetup ValueIncoming)
        {
        }

        /// <summary>
        /// Replaces the whole first coordinate on the typed, bucket and edit-Z steps; on other
        /// steps the value is dropped.
        /// </summary>
        public void TemporarySetRightValue(dVector3 ValueIncoming)
        {
            switch (formToGoToEnum)
            {
                case PossibleForms.CoordinateForm_1:
                case PossibleForms.Use_BucketForm_1:
                case PossibleForms.EnterCoordinateForm_1_Z:
                    planeStruct.FirstCoordinate = ValueIncoming;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Writes only on the Summary step. An existing project name shows an error form and
        /// returns false. Otherwise it creates the project with the first coordinate and the
        /// current time, sets its mode to Plane and writes the plane struct. Other steps return
        /// false without writing.
        /// </summary>
        public override bool StoreValuesToDisk(ZalriViaForm zalriViaFormIncoming)
        {
            switch (formToGoToEnum)
            {
                case PossibleForms.Summary:
                    if (mainMenuForm.zalriViaProjectSettingsIO.DoesProjectAlreadyExist(zalriViaProjectValues.sProjectName))
                    {
                        new GeneralErrorForm(zalriViaFormIncoming, ZalriVia.ErrorState.ProjectNameAlreadyExists) { Visible = true }.Activate();
                        return false;
                    }

                  
                    mainMenuForm.zalriViaProjectSettingsIO.CreateNewProject(zalriViaProjectValues.sProjectName,
                        zalriViaProjectValues.diggingModes_ZalriViaGPS, planeStruct.FirstCoordinate,
                        mainMenuForm, false, SourceOfProjectFile.MadeInZalriVia, 0, DateTime.Now);
                    mainMenuForm.zalriViaProjectSettingsIO.WriteDiggingModeZalriViaGPS(zalriViaProjectValues.sProjectName,
                       DiggingModes_ZalriViaGPS.Plane);
                    mainMenuForm.zalriViaProjectSettingsIO.WritePlaneStruct(zalriViaProjectValues.sProjectName, planeStruct, mainMenuForm);
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Rewrites only the plane struct of the already named project and returns the writer's
        /// result. It is called when leaving an edited existing project with a forward move.
        /// </summary>
        public bool StoreValuesToDisk()
        {

            return mainMenuForm.zalriViaProjectSettingsIO.WritePlaneStruct(zalriViaProjectValues.sProjectName, planeStruct, mainMenuForm);


        }




    }
}
