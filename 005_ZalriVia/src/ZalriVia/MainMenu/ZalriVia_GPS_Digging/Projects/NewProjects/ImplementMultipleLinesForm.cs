/*
 * A wizard page that takes one point of a typed-in line project per instance, with the X, Y and Z
 * text fields held by the CoordinateCalculatorForm base. The caller passes a shared list of stored
 * points and the index of the point being entered. Next adds the typed point to that same list and
 * opens a new instance for the following index, and Back removes the last point and reopens, so
 * the list is the only state carried between pages. Save adds the final point, writes a new
 * project with its background map, line and reference point, and opens the projects list. A bucket
 * button, shown only with a double GPS setup, fills the calculator fields from the excavator's
 * computed bucket position.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.DrawingClasses;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.GraphicClasses.WizardClasses;
using IxraVo.Vector;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using System.ComponentModel;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects
{
	internal class ImplementMultipleLinesForm : CoordinateCalculatorForm
	{
		#region Variables

		/// <summary>
		/// Designer container; Dispose releases it only when a managed dispose is requested and it
		/// was created.
		/// </summary>
		private IContainer components;
		private PictureBoxButton BackButton;
		private PictureBoxButton NextButton;
		private PictureBoxButton SaveButton;
		/// <summary>
		/// Only stored here and handed unchanged to the next instance in GoToMultipleLinesForm.
		/// </summary>
		bool forward;
		bool bWizard;
		/// <summary>
		/// Zero-based index of the point this page edits; the heading shows it plus one, so index 2
		/// reads as coordinate 3.
		/// </summary>
		int currentCoordinate;
		/// <summary>
		/// Owned by the whole wizard run: every page gets the same list object, so adds and removes
		/// here are seen by the next page.
		/// </summary>
		List<dVector3> coordinatesStoredList;
		PictureBoxButton getBucketAngle;
		/// <summary>
		/// Built in reference-bucket mode so its excavator model can work out the bucket position
		/// when getBucketAngle is pressed.
		/// </summary>
		DrawImageClass drawImageClass;
		
        #endregion

		#region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            // AutoScaleDimensions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            // 
            // FirstPointTrenchBottomForm
            // 
            ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "FirstPointTrenchBottomForm";
            this.Text = "FirstPointTrenchBottomForm";
            this.ResumeLayout(false);

        }
        #endregion
		#endregion

		#region Initial

		/// <summary>
		/// Sets the base form's mode and shared values, fills the three fields, then builds the
		/// controls; InitializeComponent must run first so the form exists before controls are
		/// added to it.
		/// </summary>
		internal ImplementMultipleLinesForm(MainMenuForm mainMenuFormIncoming, 
			ZalriViaProjectsValues zalriViaProjectValuesIncoming, List<dVector3> coordinatesStoredList, bool forward, bool wizard, int currentCoordinate)
		{
            // Required for Windows Form Designer support
            InitializeComponent();
            
            coordinateCalcMode = CoordinateCalcFormMode.RegCoordinate;
			mainMenuForm = mainMenuFormIncoming;
			zalriViaProjectsValues = zalriViaProjectValuesIncoming;
			this.forward = forward;
			this.bWizard = wizard;
			this.currentCoordinate = currentCoordinate;
			this.coordinatesStoredList = coordinatesStoredList;
			this.zalriViaProjectsValues = zalriViaProjectsValues;

			// Outside wizard mode the fields show the stored point at currentCoordinate, rounded
			// to three decimals, so the index must be inside the list; in wizard mode every page
			// starts with empty fields.
			if(!wizard)
			{
				sText_X = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(coordinatesStoredList[currentCoordinate].X.ToString(), 3);
				sText_Y = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(coordinatesStoredList[currentCoordinate].Y.ToString(), 3);
				sText_Z = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(coordinatesStoredList[currentCoordinate].Z.ToString(), 3);
			}
			else
			{
				sText_X = "";
				sText_Y = "";
				sText_Z = "";
			}
			AddControlsAndCreateObjects();    
		}

        internal override void AddControlsAndCreateObjects()
		{
		drawImageClass = new DrawImageClass(new Size(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), mainMenuForm, enumReferenceMode.RefBucket);	
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
			// The wizard and non-wizard paths use different Back and Next buttons; outside the
			// wizard the Next slot holds a calculator Save button wired to the same
			// NextButton_Pressed handler.
			if(bWizard == true)
			{
                BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            }
			else
			{
				BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			}
			BackButton.Pressed +=BackButton_Pressed;

			if(bWizard == true)
			{
				NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);	
			}
			else
			{
                NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);	
			}
			NextButton.Pressed += NextButton_Pressed;

			SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.CalculatorNextToNext);
			SaveButton.Pressed += SaveButton_Pressed;

			sHeading = mainMenuForm.allTextStrings.Project_Coordinate + " " + Convert.ToString(currentCoordinate + 1);

			SetSettingsCalculatorButtons();
            SetSettingsTextBoxes();
            textPanelModeEnum = TextPanelMode.InFocus;
            DrawTextBoxes();

			// The extra Save button finishes the project, so it is only offered in the wizard and
			// only after at least one point has been stored; SaveButton_Pressed relies on this
			// because it reads the first stored point.
			if(!bWizard)
			{
				SaveButton.Visible = false;
			}
			if(coordinatesStoredList.Count < 1)
			{
				SaveButton.Visible = false;
			}
            CalculatorButton.Visible = false;

			// The bucket button sits in the bottom-left regular button slot and shows a scaled
			// bucket image with the sensor text.
			getBucketAngle = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 2, 1), 
				mainMenuForm.gmc.graphBitmapMet.DrawImageSizeAndPlace(CalriLio.PNGImageNamed.Digging_Bucket_167x128(),
				new Rectangle(0, 0, 128, 128), 0, 0), 
				mainMenuForm.allTextStrings.Sensor_Bucket);
			getBucketAngle.Pressed += getBucketAngle_Pressed;
			// The bucket position can only be computed with the double GPS position system, so the
			// button is hidden for every other type.
			if(mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem == TypeOfPositionSystem.Double_GPS)
			{
				getBucketAngle.Visible = true;
			}
			else
			{
				getBucketAngle.Visible = false;
			}

		}

		#endregion

		/// <summary>
		/// Updates the excavator model first, because GetRealBucketCoordinate works from that state
		/// and the current GPS position; the result goes into the calculator text fields at three
		/// decimals and is not stored until Next or Save.
		/// </summary>
		void getBucketAngle_Pressed(object sender, EventArgs e)	
		{
			// Starting values for the ref parameters that EquateExcavator fills in; they are not
			// read afterwards.
			float machineHeight = 0;
			HeightOfBucket heightOfBucket = HeightOfBucket.BelowTarget;

			drawImageClass.updateExcavator.EquateExcavator(ref machineHeight, ref heightOfBucket, true);

			dVector3 bucketPositionVector3 = 
				drawImageClass.updateExcavator.GetRealBucketCoordinate(mainMenuForm.gpsInformation.GPS_Position_Vector3, 5);
			CalculatorText_X = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(bucketPositionVector3.X.ToString(), 3);
			CalculatorText_Y = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(bucketPositionVector3.Y.ToString(), 3);
			CalculatorText_Z = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(bucketPositionVector3.Z.ToString(), 3);
		}

		/// <summary>
		/// Finishes the project from the points collected so far plus the one now typed in, and
		/// does nothing outside wizard mode.
		/// </summary>
		void SaveButton_Pressed(object sender, EventArgs e)
		{
			if(bWizard)
			{
				// Read before the new point is added, so the project origin is always the first
				// point entered.
				dVector3 first_dVector3 = coordinatesStoredList[0];

				ZalriViaBackGroundMapStruct zalriViaBackGroundMapStruct = 
					new ZalriViaBackGroundMapStruct(zalriViaProjectsValues.sProjectName, ZalriViaBackGroundMapStruct.TypeOfBackGround.LinesReadFromXMLFile);
                
				double dNewX = Con_W_tryca_ret0.ToDouble(sText_X);
				double dNewY = Con_W_tryca_ret0.ToDouble(sText_Y);
				double dNewZ = Con_W_tryca_ret0.ToDouble(sText_Z);
				dVector3 new_dVector3 = new dVector3(dNewX, dNewY, dNewZ);

				// A point equal to the last stored one is refused with an error and nothing is
				// written; with an empty list there is nothing to compare, so any point is
				// accepted.
				bool bEquals = false;
				if(coordinatesStoredList.Count > 0)
				{
					bEquals = UsefulBoolMethods.VectorIsEqual(new_dVector3, coordinatesStoredList[coordinatesStoredList.Count - 1]);
				}
				
				if(!bEquals)
				{
					mainMenuForm.zalriViaProjectSettingsIO.CreateNewProject(zalriViaProjectsValues.sProjectName, 
						DiggingModes_ZalriViaGPS.TypedInLineAndPoints, first_dVector3, mainMenuForm, 
						true,
						SourceOfProjectFile.MadeInZalriVia, 0, DateTime.Now);
					coordinatesStoredList.Add(new_dVector3);
					MessageBoxDP messageBoxDP = new MessageBoxDP(mainMenuForm, mainMenuForm.allTextStrings.Digging_DoYouWantALineFromFirstToLastPoint,
						MessageBoxDP.Buttons.YesAndNo);
					DialogResult dialogResult = messageBoxDP.ShowDialog();
					// Choosing Yes closes the shape by adding the first point again, e.g. points
					// A, B, C become A, B, C, A.
					if(dialogResult == DialogResult.Yes)
					{
						coordinatesStoredList.Add(coordinatesStoredList[0]);
					}
				
					// The map keeps its own array copy of the list, so later changes to the list
					// don't touch the written map.
					zalriViaBackGroundMapStruct.dVectorArray = coordinatesStoredList.ToArray();

					//If there are more than 1 points, make sure there's atleast 1 line
					if(zalriViaBackGroundMapStruct.dVectorArray.Length > 1)
					{
						//Hvis det ikke er noen allerede, lag en linje
						if(zalriViaBackGroundMapStruct.iStart_StopLinesArray.Length == 0)
						{
							// Lines are stored as two parallel arrays, starts in row 0 and stops
							// in row 1; one line is made from index 0 to the last index, e.g. 4
							// points give start 0, stop 3.
							zalriViaBackGroundMapStruct.iStart_StopLinesArray = new int[2][];
							zalriViaBackGroundMapStruct.iStart_StopLinesArray[0] = new int[1];
							zalriViaBackGroundMapStruct.iStart_StopLinesArray[1] = new int[1];
							zalriViaBackGroundMapStruct.iStart_StopLinesArray[0][0] = 0;
							zalriViaBackGroundMapStruct.iStart_StopLinesArray[1][0] = zalriViaBackGroundMapStruct.dVectorArray.Length - 1;
							zalriViaBackGroundMapStruct.WithLines = true;
						}
					}
					else
					{
						zalriViaBackGroundMapStruct.WithLines = false;
					}
					
					// The map is written before the reference point and line index, and every
					// write uses the same project name created above.
					mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(zalriViaProjectsValues.sProjectName, zalriViaBackGroundMapStruct, true, true, mainMenuForm);

					if(zalriViaBackGroundMapStruct.dVectorArray.Length > 0)
					{
						mainMenuForm.zalriViaProjectSettingsIO.WriteValueToSubtractEverything(
							zalriViaProjectsValues.sProjectName, zalriViaBackGroundMapStruct.dVectorArray[0], mainMenuForm);
						mainMenuForm.zalriViaProjectSettingsIO.WriteCurrentLinePointsAndLine(zalriViaProjectsValues.sProjectName, 0);
				
					}
					
					// Flags the background map as changed and reloads the map info so the main
					// menu picks up the new project before the projects list opens.
					mainMenuForm.bChangesMadeToBackGroundMap = true;
					mainMenuForm.SetXMLMapInfo();
					ProjectsForm projectsForm = new ProjectsForm(mainMenuForm, ZalriViaProjectsValues.ToReturnTo.ProjectsForm);
					projectsForm.Visible = true;
					projectsForm.Activate();
					DisposeAndClose();
				}
				else
				{
					GeneralErrorForm generalErrorForm = new GeneralErrorForm(this, ErrorState.CoordinateCanNotBeTheSame);
					generalErrorForm.Visible = true;
					generalErrorForm.Activate();
				}
			}
		}

        /// <summary>
        /// Parses the fields, refuses a duplicate of the last stored point, and in wizard mode
        /// stores the point and moves to the next page; outside the wizard an accepted point leaves
        /// the page as it is.
        /// </summary>
        void NextButton_Pressed(object sender, EventArgs e)
		{
			double dNewX = Con_W_tryca_ret0.ToDouble(sText_X);
			double dNewY = Con_W_tryca_ret0.ToDouble(sText_Y);
			double dNewZ = Con_W_tryca_ret0.ToDouble(sText_Z);
			dVector3 new_dVector3 = new dVector3(dNewX, dNewY, dNewZ);

			bool bEquals = false;
			if(coordinatesStoredList.Count > 0)
			{
				bEquals = UsefulBoolMethods.VectorIsEqual(new_dVector3, coordinatesStoredList[coordinatesStoredList.Count - 1]);
			}
			if(!bEquals)
			{
			
				if(bWizard)
				{
					coordinatesStoredList.Add(new_dVector3);
					GoToMultipleLinesForm();
					DisposeAndClose();
				}
			}
			else
			{
				GeneralErrorForm generalErrorForm = new GeneralErrorForm(this, ErrorState.CoordinateCanNotBeTheSame);
				generalErrorForm.Visible = true;
				generalErrorForm.Activate();
			}
		}

		/// <summary>
		/// Opens a new page whose index is the current list count, which is the slot right after
		/// the last stored point.
		/// </summary>
		void GoToMultipleLinesForm()
		{	
			ImplementMultipleLinesForm implementMultipleLinesForm = new ImplementMultipleLinesForm(mainMenuForm, zalriViaProjectsValues, coordinatesStoredList, forward, bWizard, coordinatesStoredList.Count); 
			implementMultipleLinesForm.Visible = true;
			implementMultipleLinesForm.Activate();
		}

        /// <summary>
        /// In the wizard, Back drops the last stored point and reopens at the new count, e.g. with
        /// 3 points stored it removes the third and opens the page for index 2, which shows empty
        /// fields; with no points stored, or outside the wizard, it goes to the project name form.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
		{
			if(bWizard == true)
			{
				if(coordinatesStoredList.Count > 0)
				{
					coordinatesStoredList.RemoveAt(coordinatesStoredList.Count - 1);
					GoToMultipleLinesForm();
					DisposeAndClose();
				}
				else
				{
					GoToChooseTypeOfZalriViaWorkForm();
					DisposeAndClose();
				}
			}
			else
			{
				GoToChooseTypeOfZalriViaWorkForm();
				DisposeAndClose();
			}
		}

		/// <summary>
		/// Opens ProjectNameForm with the shared project values and closes this page.
		/// </summary>
		void GoToChooseTypeOfZalriViaWorkForm()
		{
			ProjectNameForm projectNameForm = new ProjectNameForm(zalriViaProjectsValues);
			projectNameForm.Visible = true;
			projectNameForm.Activate();
			DisposeAndClose();
		}
        
        /// <summary>
        /// Unhooks each button's handler before disposing it, with null checks so it can run even
        /// if AddControlsAndCreateObjects did not create every button; ToDispose runs before the
        /// form itself is closed and disposed.
        /// </summary>
        internal override void DisposeAndClose()
		{
			if(BackButton != null){BackButton.Pressed -= BackButton_Pressed;}
			if(NextButton != null){NextButton.Pressed -= NextButton_Pressed;}
			if(BackButton != null){BackButton.Dispose();}
			if(NextButton != null){NextButton.Dispose();}
			if(SaveButton != null){SaveButton.Pressed -= SaveButton_Pressed;}
			if(SaveButton != null){SaveButton.Dispose();}
			if(getBucketAngle != null){getBucketAngle.Pressed -= getBucketAngle_Pressed;}
			if(getBucketAngle != null){getBucketAngle.Dispose();}
            ToDispose();
			UseFulDisposeMethods.CloseAndDispose(this);
		}
	}
}
