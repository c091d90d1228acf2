/*
 * Drives the setup wizard for the plane digging mode as a small state machine: formToGoToEnum
 * names the current step, the forward and backward tables move it, and InitializeWindowToGoTo
 * builds the form for the new step before GoToRightWindow shows it. Values the user enters reach
 * planeStruct through the TemporarySetRightValue overloads, each of which writes only when the
 * current step matches. At the summary step StoreValuesToDisk creates the project and writes the
 * plane. When the object is built for an existing project, the summary is replaced by a return to
 * that project's form, which saves the plane instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using IxraVo.Vector;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects
{
    namespace NewProjects
    {
        ///////////////////////////////////////////
        //
        //		Internal class that holds the specific settings for one type of Digging mode together with the methods used by ProjectSetupManager
        //
        ///////////////////////////////////////////
        internal class PlaneValues : NewZalriViaProjectInterface
        {
            #region Variables
            
            /// <summary>
            /// The current wizard step; every method here switches on it, so it must be moved by
            /// the forward or backward tables before a new form is built.
            /// </summary>
            private PlaneValues.PossibleForms formToGoToEnum;
			private ZalriViaProjectsValues zalriViaProjectValues;
			private MainMenuForm mainMenuForm;
			/// <summary>
			/// Holds the choice of how the first point is got and the first coordinate, whose Z is
			/// the plane height.
			/// </summary>
			private PlaneStruct planeStruct;
			/// <summary>
			/// Row of the settings list last opened, so the list boxes can select it again.
			/// </summary>
			private int iLastWindowGoneTO;
			/// <summary>
			/// True when editing an existing project instead of creating one; it changes where the
			/// summary step leads.
			/// </summary>
			private bool bFromEnterProject;
			#endregion
            
            #region Initial

			/// <summary>
			/// Starts at ChooseTypeOfWork so the first forward move lands on Name; an existing
			/// project loads its plane from disk, a new one starts from a default PlaneStruct.
			/// </summary>
			internal PlaneValues(ZalriViaProjectsValues zalriViaProjectValuesIncoming, bool bFromEnterProjectIncoming)
			{
				bFromEnterProject = bFromEnterProjectIncoming;
				
				zalriViaProjectValues = zalriViaProjectValuesIncoming;
				
                mainMenuForm = zalriViaProjectValues.mainMenuForm;
                formToGoToEnum = PossibleForms.ChooseTypeOfWork;

                if (bFromEnterProjectIncoming)
				{
					planeStruct = mainMenuForm.zalriViaProjectSettingsIO.ReadPlaneStruct(zalriViaProjectValues.sProjectName);
				}
				else
				{
					planeStruct = new PlaneStruct();
				}
            }

            #endregion
            /// <summary>
            /// Selects and initializes the right window to go to
            /// </summary>
            /// <param name="zalriViaGPSSetupFormIncoming"></param>
            /// <param name="bForward"></param>
            /// <param name="bSendThingsChosen"></param>
            /// <param name="sChosenText"></param>
            internal override void GoToRightForm(GraphicClasses.ZalriViaForm zalriViaGPSSetupFormIncoming, bool bForward, bool bSendThingsChosen, string sChosenText)
			{
				// Moves the step first, then swaps Summary for EnterProject when editing, so an
				// existing project never reaches the creation summary.
				SetRightWindowToGoToEnum(bForward);

				if(bFromEnterProject && formToGoToEnum == PossibleForms.Summary)
				{
					formToGoToEnum = PossibleForms.EnterProject;
				}

				InitializeWindowToGoTo(zalriViaGPSSetupFormIncoming, bForward, bSendThingsChosen, sChosenText);
			}

			/// <summary>
			/// General window to go to, from the EnterZalriViaSettingsForm, that initializes form and sets the right value for index to go to
			/// </summary>
			/// <param name="iSelectedIndexIncming"></param>
			/// <param name="zalriViaGPSSetupFormIncoming"></param>
			internal override void GoToRightForm(int iSelectedIndexIncming, ProjectSetupForm zalriViaGPSSetupFormIncoming)
			{
				iLastWindowGoneTO = iSelectedIndexIncming;

				ProjectSetupForm projectSetupForm = new ProjectSetupForm();

				formToGoToEnum = PossibleForms.EnterCoordinateForm_1_Z;
					
				InitializeWindowToGoTo(zalriViaGPSSetupFormIncoming, false, false, "");
			}

            #region Get method true or false
            ///////////////////////////////////////////////////////
			//
			//		GetPointsToGoTo and other get method true or false
			//
			///////////////////////////////////////////////////////
			internal bool UpdateValuesCalculator()
			{
				switch(formToGoToEnum)
				{
                    case PossibleForms.DiggingHeightForm_1:
						return false;
						break;
					default:
						return true;
						break;
				}
			}

            internal override Calculator GetRightCalculator(ZalriViaForm zalriViaFormIncoming)
            {
                return mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(zalriViaFormIncoming);
            }
            #endregion

            #region Settings limits and ability
			///////////////////////////////////////////////////////
			//
			//		General method that check for illegal values in order to class
			//
			///////////////////////////////////////////////////////
			internal override ErrorState IsValueOk(string sCalculatorText)
			{
				return ErrorState.OK;
			}
            #endregion
            #region Navigate with ***ToGoTo
            #region InitializeWindowToGoTo

            /// <summary>
            /// Method that initializes the right form
            /// </summary>
            private void InitializeWindowToGoTo(ZalriViaForm zalriViaGPSSetupFormIncoming, bool bForward, bool bSendThingsChosen, string sChosenText)
            {
                ProjectSetupForm projectSetupForm = new ProjectSetupForm();

                switch (formToGoToEnum)
                {
					case PossibleForms.Name:
						projectSetupForm = new ProjectNameForm(zalriViaProjectValues);
						break;
					case PossibleForms.ChooseHowToGetCoordinate_1:
                        projectSetupForm = new ChooseHowToGetCoordinateForm(zalriViaProjectValues);
                        break;
					case PossibleForms.DiggingHeightForm_1:
						projectSetupForm = new AnyTypeOfCalculatorForm(zalriViaProjectValues, false);
						break;
                    case PossibleForms.ChooseTypeOfWork:
                        projectSetupForm = new ChooseTypeOfZalriViaWorkForm(zalriViaProjectValues);
                        break;
					// Both coordinate steps open the form in Z-only mode from the stored first
					// coordinate; this one uses Convert.ToString, and EnterCoordinateForm_1_Z also
					// puts focus on the Z box.
					case PossibleForms.CoordinateForm_1:
						projectSetupForm = 
							new CoordinateForm(mainMenuForm, zalriViaProjectValues, 
							Convert.ToString(planeStruct.FirstCoordinate.X),
							Convert.ToString(planeStruct.FirstCoordinate.Y),
							Convert.ToString(planeStruct.FirstCoordinate.Z),
							CoordinateCalculatorForm.CoordinateCalcFormMode.OnlyZ);
                        break;
					case PossibleForms.Use_BucketForm_1:
						projectSetupForm = new UseBucketForm(zalriViaProjectValues);
                        break;
					case PossibleForms.Summary:
						projectSetupForm = new SummaryForm(zalriViaProjectValues);
						break;
					case PossibleForms.EnterCoordinateForm_1_Z:
						projectSetupForm = 
							new CoordinateForm(mainMenuForm, zalriViaProjectValues, 
							planeStruct.FirstCoordinate.X.ToString(),
							planeStruct.FirstCoordinate.Y.ToString(),
							planeStruct.FirstCoordinate.Z.ToString(),
							CoordinateCalculatorForm.TextBoxFocus.ZTextBox,
							CoordinateCalculatorForm.CoordinateCalcFormMode.OnlyZ);
						break;
					// Forward arrival here saves the plane to the existing project before its form
					// opens; going backward opens it without writing.
					case PossibleForms.EnterProject:
						
						if(bForward)
						{
							StoreValuesToDisk();
						}

							
						projectSetupForm = new EnterMadeInZalriViaProjectsForm
							(mainMenuForm, 
							zalriViaProjectValues.toGoToWhenBackPushed, 
							zalriViaProjectValues.sProjectName,
							zalriViaProjectValues.toReturnTo);
						break;
				}

				GoToRightWindow(zalriViaGPSSetupFormIncoming, bSendThingsChosen, sChosenText, projectSetupForm);
			}
			#endregion
            #region Get List with selected controls

            /// <summary>
            /// Builds a one-row summary with the plane height label, the Z axis name and the height
            /// as a converted length with its unit.
            /// </summary>
            internal override void GetRightSummaryListBox(out TwoColumnListBox summaryListBoxToReturn, ZalriViaForm zalriViaFormIncoming)
			{
				string sSummaryHeding = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeLevel;

				summaryListBoxToReturn = new TwoColumnListBox(zalriViaFormIncoming, sSummaryHeding, "", mainMenuForm);

				summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_HeightPlane + " " + mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
				summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(planeStruct.FirstCoordinate.Z) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
				
				summaryListBoxToReturn.SelectedIndex = iLastWindowGoneTO;
			}

			/// <summary>
			/// Same single row as the summary, but headed with the mode and project name for the
			/// settings list of an existing project.
			/// </summary>
			internal override void GetRightEnterZalriViaSettingListBox(out TwoColumnListBox summaryListBoxToReturn, ZalriViaForm zalriViaFormIncoming)
			{
				string sSummaryHeding = mainMenuForm.allTextStrings.Digging_ModeLevel + " " + zalriViaProjectValues.sProjectName;

				summaryListBoxToReturn = new TwoColumnListBox(zalriViaFormIncoming, sSummaryHeding, "", mainMenuForm);

				summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_HeightPlane + " " + mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
				summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(planeStruct.FirstCoordinate.Z) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

				summaryListBoxToReturn.SelectedIndex = iLastWindowGoneTO;
			}
			#endregion
            #region GoToRightWindow

            /// <summary>
            /// Method that opens the new window either in tellthingsshosen or directly
            /// </summary>
            /// <param name="zalriViaGPSSetupFormToClose"></param>
            /// <param name="bSendThingsChosen"></param>
            /// <param name="sChosenText"></param>
            /// <param name="zalriViaGPSSetupFormToOpen"></param>
            private static void GoToRightWindow(ZalriViaForm zalriViaGPSSetupFormToClose, bool bSendThingsChosen, string sChosenText, ProjectSetupForm zalriViaGPSSetupFormToOpen)
            {
                if (bSendThingsChosen)
                {
                    TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(
                        zalriViaGPSSetupFormToClose,
                        zalriViaGPSSetupFormToOpen,
                        zalriViaGPSSetupFormToClose.mainMenuForm,
                        sChosenText,
                        zalriViaGPSSetupFormToClose.mainMenuForm.allTextStrings.Navigation_Choose);

                    tellThingsHaveBeenChosenForm.Visible = true;
                    tellThingsHaveBeenChosenForm.Activate();
                }
                else
                {
                    zalriViaGPSSetupFormToOpen.Visible = true;
                    zalriViaGPSSetupFormToOpen.Activate();

                    zalriViaGPSSetupFormToClose.DisposeAndClose();
                }
            }
            #endregion
            #region Set window to go to
            /// <summary>
            /// Method that selectes the right procedure based on if its backward or forward that's intended.
            /// </summary>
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
            /// Method that uses the specific forms to determine the next window to be shown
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
						switch(planeStruct.wayToChooseFirstPoint)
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
                    // Any other step, including Summary and EnterCoordinateForm_1_Z, goes to
                    // Summary.
                    default:
						formToGoToEnum = PossibleForms.Summary;
                        break;
                }
            }
            #endregion
            #endregion
            
            #region Draw Picture
            ///////////////////////////////////////////
			//
			//		General methods for drawing pictures in ListBoxDP
			//
			///////////////////////////////////////////
			/// <summary>
			/// Method that draws a specific picture based on mode.
			/// </summary>
			/// <param name="gIncoming"></param>
			/// <param name="proval"></param>
			internal override void DrawRightPicture(System.Drawing.Graphics gIncoming, bool bPluss, ZalriViaProjectsValues proval)
			{
				switch(formToGoToEnum)
				{
					case PossibleForms.DiggingHeightForm_1:
						if(bPluss)
						{
							mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(
							CalriLio.PNGImageNamed.HorizontalPlane_DepthBucketTip_Illustration_280x250(), 
							gIncoming);
                            
						}
						else
						{
                            mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(
							CalriLio.PNGImageNamed.HorizontalPlane_HeightBucket_Illustration_280x250(), 
							gIncoming);
						}
						break;
				}
			}

            #endregion
            #region Get Right Text

			/// <summary>
			/// Method for getting the right text to show in the current form
			/// </summary>
			/// <returns></returns>
            internal override string GetRightText()
            {
				// Gives the prompt for the current step, and an empty string on steps without one.
				switch (formToGoToEnum)
				{
					case PossibleForms.ChooseHowToGetCoordinate_1:
						return mainMenuForm.allTextStrings.Project_GetFirstcoordinateBy;
					case PossibleForms.CoordinateForm_1:
						return mainMenuForm.allTextStrings.Project_HeightPlane;
					case PossibleForms.EnterCoordinateForm_1_Z:
						return mainMenuForm.allTextStrings.Project_HeightPlane;
					case PossibleForms.Use_BucketForm_1:
						return mainMenuForm.allTextStrings.Digging_TellToReferenceWithBucket;
					case PossibleForms.DiggingHeightForm_1:
						return mainMenuForm.allTextStrings.Digging_Height;
					default:
						return "";
				}
            }
            #endregion
            #region GoToRightCalculator
			/// <summary>
			/// Method that determines windows to direct to if appropriate
			/// </summary>
			/// <param name="zalriViaFormIncoming"></param>
			/// <param name="calculatorIncoming"></param>
			internal override void GoToRightCalculator(ZalriViaForm zalriViaFormIncoming, Calculator calculatorIncoming)
			{
				switch(formToGoToEnum)
				{
					case PossibleForms.DiggingHeightForm_1:
						PlussMinusCalculatorForm plussMinusCalculatorForm = new PlussMinusCalculatorForm(
							mainMenuForm, 
							zalriViaFormIncoming, 
							calculatorIncoming,
							true,
							PlussMinusCalculatorForm.TypeOfValue.DitchWidth);
						plussMinusCalculatorForm.Visible = true;
						plussMinusCalculatorForm.Activate();
						break;
				}
			}
            #endregion
            #region GetRightTracking
			/// <summary>
			/// Method for providing the right section of the table of tracking.
			/// </summary>
			/// <returns></returns>
			internal override string GetRightTracking()
			{
				return mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm);
			}
            #endregion

            ///////////////////////////////////////////
            //
            //		Private Methods That deals with the logic
            //
            ///////////////////////////////////////////
            #region SetUpBackWardWindowToGoTO
            /// <summary>
            /// Method that selects the correct form to show based on the backward direction of user
            /// </summary>
            void SetUpBackWardWindowToGoTO()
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
						switch(planeStruct.wayToChooseFirstPoint)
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

					// Any other step, Summary included, maps to Summary.
					default:
						formToGoToEnum = PossibleForms.Summary;
						break;
                }
            }
            #endregion

            #region TemporarySetRightValues
			/// <summary>
			/// Method that temporarily sets the right values from the calculator to the variable structure for this mode
			/// </summary>
			/// <param name="ValueIncoming"></param>
			internal override void TemporarySetRightValue(double ValueIncoming)
			{
				float fValue = Convert.ToSingle(ValueIncoming);
				switch(formToGoToEnum)
				{
					case PossibleForms.DiggingHeightForm_1:
						planeStruct.FirstCoordinate.Z = (planeStruct.FirstCoordinate.Z - ValueIncoming);
						break;
				}
			}
            /// <summary>
            /// Stores how the first point will be got, which the forward and backward tables read
            /// when leaving the choice step or the coordinate form.
            /// </summary>
            internal override void TemporarySetRightValue(WayToChoosePoint ValueIncoming)	 
			{
				switch(formToGoToEnum)
				{
					case PossibleForms.ChooseHowToGetCoordinate_1:
						planeStruct.wayToChooseFirstPoint = ValueIncoming;
						break;
				}
			}

			/// <summary>
			/// On the listed steps and on every other step this overload leaves planeStruct
			/// unchanged.
			/// </summary>
			internal override void TemporarySetRightValue(TypeOfVectorSetup ValueIncoming)
			{
				switch(formToGoToEnum)
				{
                    case PossibleForms.CoordinateForm_1:
					case PossibleForms.ChooseTypeOfWork:
					case PossibleForms.EnterCoordinateForm_1_Z:
                        break;
				}
			}

			/// <summary>
			/// Replaces the whole first coordinate on the bucket and coordinate steps; on the
			/// bucket path this sets the Z that the height step then lowers.
			/// </summary>
			internal void TemporarySetRightValue(dVector3 ValueIncoming)
			{
				switch(formToGoToEnum)
				{
					case PossibleForms.Use_BucketForm_1:
					case PossibleForms.CoordinateForm_1:
					case PossibleForms.EnterCoordinateForm_1_Z:
						planeStruct.FirstCoordinate = ValueIncoming;
						break;
				}
			}
			#endregion

			#region StoreValuesToDisk
			/// <summary>
			/// Stores the values to disk after conversion of units, and correct storage in a new project.
			/// </summary>
			/// <param name="zalriViaFormIncoming"></param>
			/// <returns></returns>
			internal override bool StoreValuesToDisk(ZalriViaForm zalriViaFormIncoming)
			{
				switch(formToGoToEnum)
				{
					case PossibleForms.Summary:
					
						if(mainMenuForm.zalriViaProjectSettingsIO.DoesProjectAlreadyExist(zalriViaProjectValues.sProjectName))
						{
							GeneralErrorForm generalErrorForm = new GeneralErrorForm(zalriViaFormIncoming, ErrorState.ProjectNameAlreadyExists);
							generalErrorForm.Visible = true;
							generalErrorForm.Activate();
							return false;
						}
						else
						{
							mainMenuForm.zalriViaProjectSettingsIO.CreateNewProject(
								zalriViaProjectValues.sProjectName, 
								zalriViaProjectValues.diggingModes_ZalriViaGPS,
								planeStruct.FirstCoordinate, 
								mainMenuForm, 
								false,
								SourceOfProjectFile.MadeInZalriVia,
								0,
								DateTime.Now);

							mainMenuForm.zalriViaProjectSettingsIO.WriteDiggingModeZalriViaGPS(
								zalriViaProjectValues.sProjectName,
								DiggingModes_ZalriViaGPS.Plane);

							

							mainMenuForm.zalriViaProjectSettingsIO.WritePlaneStruct(zalriViaProjectValues.sProjectName, planeStruct, mainMenuForm);

						}

						return true;
						break;
					default:
						return false;
						break;
				}
			}

			/// <summary>
			/// Saves only the plane struct under the current project name and returns the writer's
			/// result; the project itself must already exist.
			/// </summary>
			internal bool StoreValuesToDisk()
			{
				return mainMenuForm.zalriViaProjectSettingsIO.WritePlaneStruct(zalriViaProjectValues.sProjectName, planeStruct, mainMenuForm);		
			}
			#endregion

			#region Enums
			/// <summary>
			/// The numbers don't give the wizard order; that comes only from the forward and
			/// backward tables.
			/// </summary>
			private enum PossibleForms
			{
				ChooseHowToGetCoordinate_1 = 0,
				Use_BucketForm_1 = 1,
				CoordinateForm_1 = 2,
				ChooseTypeOfWork = 3,
				EnterCoordinateForm_1_Z = 4,
				Summary = 5,
				Name = 6,
				EnterProject = 7,
				DiggingHeightForm_1 = 8
			}
			#endregion
		}
	}    
}
