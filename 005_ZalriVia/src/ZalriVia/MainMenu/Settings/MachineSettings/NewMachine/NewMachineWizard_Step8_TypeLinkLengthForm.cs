/*
 * Collects one length measurement for a machine through an on-screen calculator, shows a picture
 * and a prompt that depend on the machine mode (harvester, dredger or other), and passes the value
 * on. Which constructor built the form is kept in ClassCreatedBy, and every later switch reads it
 * to choose the starting value, the step counter, the button pair, the form that Back and Next
 * open, and whether the value goes into the wizard's temporary store or is written through
 * mainMenuForm.ex. The usual order is constructor, AddControlsAndCreateObjects (which calls
 * NavigationButtonSettings and then LabelSettings), a button press, and then GoBack or
 * NextButton_Pressed → GoForward → StoreValuesToBeStored, each ending in DisposeAndClose. In the
 * two wizard entry points, a bucket sensor placed directly on the bucket on a non-dredger skips
 * the whole step through GoForwardFromStart, so no controls are ever built.
 */
using ZalriVia;
using ZalriVia.GraphicClasses;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalriVia.MainMenu.Settings.MachineSettings.NewMachine
{
	/// <summary>
	/// Summary description for NewMachineWizard_Step8_TypeLinkLengthForm.
	/// </summary>
	//-------------------------------------------------------------
	internal class NewMachineWizard_Step8_TypeLinkLengthForm : ZalriViaForm
	{
		#region WindowConstructorsAndDispose
		//Select Machine EarthTools Link Length
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Records which entry point created the form. Constructors 1, 2, 22 and 4 work on a
		/// NewMachineWizard_TemporaryStore. Constructors 3, 5 and 6 have no store and read or write
		/// the value for a machine name instead, so newMachineWizard_TemporaryStore stays null for
		/// them.
		/// </summary>
		private enum enumClassCreatedBy
		{			
			Constructor1_Default,
			Constructor2_AccessedFromNewMachineWizard_Summary,
			Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm,
			/// <summary>
			/// Constructor3 and Constructor6 share the same start value and the same write in
			/// StoreValuesToBeStored. They differ only in the form that Back and Next open.
			/// </summary>
			Constructor3_AccessedFromEnterMachineForm,
			Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing,
			Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing,
			Constructor6_fromTroubleShootWizard,
		}

		//--------------------------------------			
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is released here. The buttons, picture box and
			// calculator are released separately in DisposeAndClose.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


        //-------------------------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // NewMachineWizard_Step8_TypeLinkLengthForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NewMachineWizard_Step8_TypeLinkLengthForm";
            this.Text = "NewMachineWizard_Step8_TypeLinkLengthForm";
            this.ResumeLayout(false);

        }
		#endregion
		private PictureBoxButton CalculatorButton;
		/// <summary>
		/// Built by GoForward for the current ClassCreatedBy, then shown by NextButton_Pressed or
		/// GoForwardFromStart. It is null until GoForward has run.
		/// </summary>
		private ZalriViaForm NextForm;
		/// <summary>
		/// Lower warning limit. It starts at 0 and is passed through Return_Right_MeasUnit in
		/// AddControlsAndCreateObjects.
		/// </summary>
		private double dMinValueBeforeWarning;
		/// <summary>
		/// Upper warning limit. It starts at 1 and is converted the same way as the lower limit,
		/// except in dredger mode, where it is then set to 10 regardless of the conversion.
		/// </summary>
		private double dMaxValueBeforeWarning = 1;
		private PictureBoxButton DetailsButton;
		/// <summary>
		/// Shared wizard state passed from step to step. It is null when the form came from
		/// constructor 3, 5 or 6, which is why GoForward and BackButton_Pressed null-check it
		/// before touching bGoingBack.
		/// </summary>
		private NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStore;

		/// <summary>
		/// Set by constructors 3 and 6. For constructor 5 it is filled from GetCurrentExcavatorName
		/// during AddControlsAndCreateObjects.
		/// </summary>
		private string sCurrentExcavatorName; //needed if user enters (reenters) settings via EnterMachineForm:
		/// <summary>
		/// Only kept so that GoBack and GoForward can hand it back to WrongMeasurementTest3Form for
		/// the constructor 6 path.
		/// </summary>
		private int iSelectedIndexFromTroubleShoot;
		private enumClassCreatedBy ClassCreatedBy;
		private ZalriVia.GraphicClasses.Calculator calculator;
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
		/// <summary>
		/// Carried through unchanged and handed to the Summary, Step7, Step9A or
		/// DiggingWarningsForm that this form opens next, for constructors 22, 4 and 5.
		/// </summary>
		private string sDiggingWindowToEnter;

        //-------------------------------------------------------------------------------------
        private void CalculatorButton_Pressed(object sender, System.EventArgs e)
		{
			// Input to this form is switched off before the form and its calculator are handed to
			// StartCentimterCalculator.
			Enabled = false;
			mainMenuForm.StartCentimterCalculator(this, calculator);
		}

		#region Constructors
		internal NewMachineWizard_Step8_TypeLinkLengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming)
		{	
			// ClassCreatedBy must be set before AddControlsAndCreateObjects or GoForwardFromStart
			// runs, because every switch below reads it.
			ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			newMachineWizard_TemporaryStore=newMachineWizard_TemporaryStoreIncoming;	
			
			// With the bucket sensor directly on the bucket, and the machine not a dredger, this
			// step is skipped. The form then moves straight on (or back) without building any
			// controls.
			if(newMachineWizard_TemporaryStore.BucketSensorPlaceMent==mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket && !UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
			{
				GoForwardFromStart();	
			}
			else
			{
				AddControlsAndCreateObjects();
			}		
		}

		/// <summary>
		/// The bool only selects this overload; its value is never read. It is the entry from the
		/// wizard Summary, so the Back and Next buttons become Cancel and Save.
		/// </summary>
		internal NewMachineWizard_Step8_TypeLinkLengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors)
		{					
			ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary;
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			newMachineWizard_TemporaryStore=newMachineWizard_TemporaryStoreIncoming;	
			
			AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Same signature types as another overload but in a different order. It adds the digging
		/// window name that is passed back to the Summary form.
		/// </summary>
		internal NewMachineWizard_Step8_TypeLinkLengthForm(NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, string sDiggingWindowToEnterIncoming, MainMenuForm mainMenuFormIncoming)
		{					
			
			ClassCreatedBy = enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm;
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
			newMachineWizard_TemporaryStore=newMachineWizard_TemporaryStoreIncoming;	

			AddControlsAndCreateObjects();
		}
		
		/// <summary>
		/// No temporary store is passed. The start value is read from ReadLinkLength for this
		/// machine name, and Save writes it back with WriteLinkLength.
		/// </summary>
		internal NewMachineWizard_Step8_TypeLinkLengthForm(MainMenuForm mainMenuFormIncoming, string sCurrentExcavatorNameIncoming)
		{			
			ClassCreatedBy = enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm;
			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;
			sCurrentExcavatorName = sCurrentExcavatorNameIncoming;
	
			AddControlsAndCreateObjects();			
		}

		/// <summary>
		/// Wizard entry reached from the digging warnings. It uses the same skip test as
		/// constructor 1 but keeps sDiggingWindowToEnter to pass along to the forms that follow.
		/// </summary>
		internal NewMachineWizard_Step8_TypeLinkLengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming2)
		{				
			
			ClassCreatedBy = enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing;
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			sDiggingWindowToEnter=sDiggingWindowToEnterIncoming2;
			
			newMachineWizard_TemporaryStore=newMachineWizard_TemporaryStoreIncoming;	
			

			if(newMachineWizard_TemporaryStore.BucketSensorPlaceMent==mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket && !UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
			{
				GoForwardFromStart();	
			}
			else
			{
				AddControlsAndCreateObjects();
			}			
		}
		
		
		//Constructor5--------------------------------
		
		internal NewMachineWizard_Step8_TypeLinkLengthForm(MainMenuForm mainMenuFormIncoming, bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)
		{			
			
			// Entry used when only this single value is missing. Setup reads the current machine
			// name, starts with a blank calculator, and Save writes under that name before
			// reopening DiggingWarningsForm.
			ClassCreatedBy = enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing;
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			sDiggingWindowToEnter=sDiggingWindowToEnterIncoming;
		
			AddControlsAndCreateObjects();			
		}

		//Constructor6--------------------------------
		internal NewMachineWizard_Step8_TypeLinkLengthForm(MainMenuForm mainMenuFormIncoming, int iSelectedIndexTroubleIncoming, string sCurrentExcavatorNameIncoming)
		{			
		
			// Entry from the troubleshooting wizard. The selected index is kept only to reopen
			// WrongMeasurementTest3Form on Back or after Save.
			ClassCreatedBy = enumClassCreatedBy.Constructor6_fromTroubleShootWizard;
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			iSelectedIndexFromTroubleShoot = iSelectedIndexTroubleIncoming;			
			sCurrentExcavatorName = sCurrentExcavatorNameIncoming;
		
			AddControlsAndCreateObjects();			
		}
		#endregion Constructors

		#region DisposeMethods

		#region AddControlsAndCreateObjects
        //-------------------------------------------------------------------------------------
        internal override void AddControlsAndCreateObjects()
		{
			// Builds the calculator, warning limits, start text, buttons, picture and labels, in
			// that order. NavigationButtonSettings runs before LabelSettings, and both read
			// ClassCreatedBy.
			try
			{
			
				// Harvesters get the shared meter calculator from calculatorMet. Every other mode
				// gets a new Calculator that uses the configured number of digits after the
				// decimal separator for machine measurements.
				if(UsefulBoolMethods.IsHarvester(mainMenuForm.gpsOrRegularModeEnum))
				{
				calculator = mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(this);

				}
				else
				{
				calculator = new ZalriVia.GraphicClasses.Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
				}

				// Both limits go through Return_Right_MeasUnit with a float cast, so the stored
				// defaults of 0 and 1 become the limits in whatever unit that method returns.
				dMaxValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMaxValueBeforeWarning);
				dMinValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMinValueBeforeWarning);

				// Dredgers replace the converted upper limit with a fixed 10. This runs after the
				// conversion, so the value 10 is not converted.
				if(UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
				{
					dMaxValueBeforeWarning = 10;
				}

				// Wizard entry points (1, 2, 22, 4) prefill the calculator from the temporary
				// store's LengthLink.
				switch(ClassCreatedBy)
				{
					case enumClassCreatedBy.Constructor1_Default:
				
						calculator.Text = newMachineWizard_TemporaryStore.LengthLink;
						break;

					case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
						calculator.Text = newMachineWizard_TemporaryStore.LengthLink;
						break;

					case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
						calculator.Text = newMachineWizard_TemporaryStore.LengthLink;
	
						break;

					case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
					case enumClassCreatedBy.Constructor6_fromTroubleShootWizard:								

						// The stored length is read twice. A value above 0 is shown as text, and 0
						// or a negative value leaves the field blank.
						if(mainMenuForm.ex.ReadLinkLength(sCurrentExcavatorName)>0)
						{
							calculator.Text = mainMenuForm.ex.ReadLinkLength(sCurrentExcavatorName).ToString();
						}
						else
						{
							calculator.Text="";
						}

						break;
			
					case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:

						calculator.Text = newMachineWizard_TemporaryStore.LengthLink;

						break;

					case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
						
						// sCurrentExcavatorName is filled here rather than in constructor 5, and
						// StoreValuesToBeStored for this case reads GetCurrentExcavatorName again
						// when saving.
						sCurrentExcavatorName = mainMenuForm.ex.GetCurrentExcavatorName;
					
						calculator.Text="";		break;

				}

				// Standard window settings are applied before the buttons are created by
				// NavigationButtonSettings.
				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);			



				NavigationButtonSettings();
				

				Bitmap PictureIDrivingInstead;
				Graphics GraphicsToDrawIn;
				Point YellowEndPoint;
				Point YellowStartPoint;

				// For harvesters the picture is annotated before it is drawn. A red arrow runs
				// from (155,135) up to (155,90), and two red 2-pixel lines span x = 105 to 305 at
				// y = 90 and y = 135, marking the distance to be measured.
				if(UsefulBoolMethods.IsHarvester(mainMenuForm.gpsOrRegularModeEnum))
				{
					PictureIDrivingInstead = CalriLio.PNGImageNamed.HarvesterFirstBodyPart();
					GraphicsToDrawIn = Graphics.FromImage(PictureIDrivingInstead);
					YellowEndPoint = new Point((int) (155 ), (int) ( 90));
					YellowStartPoint = new Point((int) (155 ), (int) (135));

					mainMenuForm.gmc.graphBitmapMet.DrawRedArrow(YellowStartPoint, YellowEndPoint, GraphicsToDrawIn);
					GraphicsToDrawIn.DrawLine(new Pen(Color.Red, 2), YellowEndPoint.X - 50,  YellowEndPoint.Y, YellowEndPoint.X + 150 , YellowEndPoint.Y);
					GraphicsToDrawIn.DrawLine(new Pen(Color.Red, 2), YellowEndPoint.X - 50, YellowStartPoint.Y, YellowEndPoint.X + 150 , YellowStartPoint.Y);
						
					mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(PictureIDrivingInstead, Graphics_ZalriViaForm);

					// The annotated bitmap and its Graphics are released once the picture has been
					// copied onto the form.
					PictureIDrivingInstead.Dispose();
					GraphicsToDrawIn.Dispose();

				}
				else if(UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
				{
					// Dredger and other modes draw a stock picture directly, with no annotation.
					mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(CalriLio.PNGImageNamed.Dredger_Height(), Graphics_ZalriViaForm);
				
				}
				else
				{
					mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(CalriLio.PNGImageNamed.LinkArmLength_Illustration_263x270(), Graphics_ZalriViaForm);
				}
				// Labels are drawn last, onto the same Graphics_ZalriViaForm surface used for the
				// picture.
				LabelSettings();
			}
			catch(System.OutOfMemoryException e)
			{
                // On OutOfMemoryException the user is shown two message boxes, the second with
                // GC.GetTotalMemory(false) in bytes.
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());


				// The picture box and any buttons already created are released before the retry,
				// so the next call can create new ones.
				this.PictureBox_ZalriViaForm.Dispose();

				if(BackButton != null)
				{
					BackButton.Dispose();
				}

				if(NextButton != null)
				{
					NextButton.Dispose();
				}

				// A full collection runs and pending finalizers are awaited before the whole setup
				// is run again from the start.
				System.GC.Collect();
				System.GC.WaitForPendingFinalizers();
				e.ToString();
				// The retry is a plain recursive call to this same method.
				AddControlsAndCreateObjects();
	
			}		
		}
		#endregion AddControlsAndCreateObjects
		#region DisposeAndClose


        //-------------------------------------------------------------------------------------
        internal override void DisposeAndClose()
		{

			// Each control is null-checked because a form that skipped the step through
			// GoForwardFromStart never created its buttons or picture box.
			if(DetailsButton != null){DetailsButton.Dispose();}
			if(PictureBox_ZalriViaForm != null){PictureBox_ZalriViaForm.Dispose();}
			if(calculator != null){calculator.Dispose();}
			if(BackButton != null){BackButton.Dispose();}
			if(NextButton != null){NextButton.Dispose();}

			// The Pressed handlers are removed so the button objects no longer hold references to
			// this form.
			if(CalculatorButton!=null){CalculatorButton.Pressed-=new System.EventHandler(this.CalculatorButton_Pressed);}
			if(BackButton!=null){BackButton.Pressed-=new System.EventHandler(this.BackButton_Pressed);}
			if(NextButton!=null){NextButton.Pressed-=new System.EventHandler(this.NextButton_Pressed);}
			if(BackButton!=null){BackButton.Pressed-=new System.EventHandler(this.BackButton_Pressed);}
			if(NextButton!=null){NextButton.Pressed-=new System.EventHandler(this.NextButton_Pressed);}
			if(DetailsButton!=null){DetailsButton.Pressed-=new System.EventHandler(this.DetailsButton_Pressed);}
			if(CalculatorButton!=null){CalculatorButton.Dispose();}
			if(PictureBox_ZalriViaForm!=null){PictureBox_ZalriViaForm.Dispose();}
			if(DetailsButton!=null){DetailsButton.Dispose();}
			if(calculator!=null){calculator.Dispose();}
			if(BackButton!=null){BackButton.Dispose();}
			if(NextButton!=null){NextButton.Dispose();}


			// The form itself is closed and disposed last, after its child controls and the
			// calculator.
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		#endregion DisposeAndClose
		#endregion DisposeMethods

		#region SettingsMethods
		#region LabelSettings
		//------------------------------------------
		private void LabelSettings()
		{
			// Every case draws the machine-mode string at the top left, offset from the form's
			// Location. Constructors 1 and 4 also draw a step counter.
			switch(ClassCreatedBy)
					{
						case enumClassCreatedBy.Constructor1_Default:


							//first form for adding new machine:
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), 
								SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), 
								new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 
								Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, 
								Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

							// The step counter depends on the articulated parts. With neither an
							// articulated boom nor an articulated arm it reads 8/11; with exactly
							// one of them it reads 9/12; with both it reads 10/13. The four
							// branches cover all four combinations.
							if(!newMachineWizard_TemporaryStore.MachineHasArticBoom && !newMachineWizard_TemporaryStore.MachineHasArticArm)
							{
								// The counter is right-aligned: its x is the screen width minus
								// the scaled sum of the label's side distance and width.
								Graphics_ZalriViaForm.DrawString("8/11", 
									SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), 
									new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 
									mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),  
									mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							}
							else if(newMachineWizard_TemporaryStore.MachineHasArticBoom && !newMachineWizard_TemporaryStore.MachineHasArticArm)
							{
								Graphics_ZalriViaForm.DrawString("9/12", 
									SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), 
									new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 
									mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),  
									mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							}
							else if(!newMachineWizard_TemporaryStore.MachineHasArticBoom && newMachineWizard_TemporaryStore.MachineHasArticArm)
							{
								Graphics_ZalriViaForm.DrawString("9/12", 
									SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), 
									new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 
									mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),  
									mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							
							}
							else if(newMachineWizard_TemporaryStore.MachineHasArticBoom && newMachineWizard_TemporaryStore.MachineHasArticArm)
							{
								Graphics_ZalriViaForm.DrawString("10/13", 
									SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), 
									new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 
									mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),  
									mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							}
				
							break;

						case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:

							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), 
								SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), 
								new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 
								Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, 
								Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

							break;



							
						case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
		
													
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), 
								SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), 
								new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 
								Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, 
								Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

							break;


						case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
												
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), 
								SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), 
								new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 
								Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, 
								Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

							break;

							
						case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
							
							//first form for adding new machine:
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), 
								SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), 
								new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 
								Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, 
								Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

							if(!newMachineWizard_TemporaryStore.MachineHasArticBoom && !newMachineWizard_TemporaryStore.MachineHasArticArm)
							{
								Graphics_ZalriViaForm.DrawString("8/11", 
									SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), 
									new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 
									mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),  
									mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							}
							else if(newMachineWizard_TemporaryStore.MachineHasArticBoom && !newMachineWizard_TemporaryStore.MachineHasArticArm)
							{
								Graphics_ZalriViaForm.DrawString("9/12", 
									SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), 
									new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 
									mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),  
									mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							}
							else if(!newMachineWizard_TemporaryStore.MachineHasArticBoom && newMachineWizard_TemporaryStore.MachineHasArticArm)
							{Graphics_ZalriViaForm.DrawString("9/12", 
									SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), 
									new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 
									mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),  
									mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							
							}
							else if(newMachineWizard_TemporaryStore.MachineHasArticBoom && newMachineWizard_TemporaryStore.MachineHasArticArm)
							{
								Graphics_ZalriViaForm.DrawString("10/13", 
									SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), 
									new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 
									mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),  
									mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
							}

							break;

						case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
						
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), 
								SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), 
								new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 
								Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, 
								Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

							break;

						case enumClassCreatedBy.Constructor6_fromTroubleShootWizard:
												
							Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), 
								SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), 
								new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 
								Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, 
								Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

							break;
					}

					// The prompt text depends on the mode: Machine_LengthBoomOff_Y for harvesters,
					// Machine_HeightDredger for dredgers, and Machine_LengthLink otherwise. It is
					// drawn inside a scaled rectangle whose top is FormTrackingLabelHeight +
					// FormTrackingLabelDistanceFromTop +
					// TellWhatToDoLabelDistanceFromFormTrackingLabel, which keeps it below the
					// tracking label.
					if(UsefulBoolMethods.IsHarvester(mainMenuForm.gpsOrRegularModeEnum))
					{
						Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y, 
							SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), 
							new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), 
							SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 
							(int)mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
							mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
					
					}
					else if(UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
					{
						Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_HeightDredger, 
							SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), 
							new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), 
							SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 
							(int)mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
							mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
					
					}
					else
					{
						Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_LengthLink, 
							SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), 
							new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), 
							SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 
							(int)mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
							mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));

					}

		}			
		#endregion LabelSettings

		#region NavigationButtonSettings
		//------------------------------------------
		private void NavigationButtonSettings()
		{
			//left
			Rectangle LeftButtonRectangle = new Rectangle(mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide + Location.X, this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);
			//middle
			Rectangle MiddleButtonRectangle = new Rectangle(LeftButtonRectangle.X + LeftButtonRectangle.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, LeftButtonRectangle.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
			//right
			Rectangle RightButtonRectangle = new Rectangle(MiddleButtonRectangle.X + MiddleButtonRectangle.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, MiddleButtonRectangle.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
			//extreme right
			Rectangle ExtremeRightButton = new Rectangle(RightButtonRectangle.X + RightButtonRectangle.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, RightButtonRectangle.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);

			// The calculator button is created for every entry point.
			CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
			CalculatorButton.Pressed += new System.EventHandler(CalculatorButton_Pressed);
				
			// Wizard entry points 1 and 4 get wizard Back and Next buttons. All other entry points
			// get Cancel and Save.
			switch(ClassCreatedBy)
					{

						case enumClassCreatedBy.Constructor1_Default:
							case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:


							BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
						BackButton.Pressed += new System.EventHandler(BackButton_Pressed);


						NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
						NextButton.Pressed += new System.EventHandler(NextButton_Pressed);
							break;
							case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
						case enumClassCreatedBy.Constructor6_fromTroubleShootWizard:
							case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
						case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
					case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:

						// The Cancel and Save buttons are stored in BackButton and NextButton and
						// wired to the same handlers. Cancel therefore runs BackButton_Pressed,
						// and Save runs NextButton_Pressed.
						BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
						BackButton.Pressed += new System.EventHandler(BackButton_Pressed);


						NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
						NextButton.Pressed += new System.EventHandler(NextButton_Pressed);
							break;
					}
				
					// The Details button is created for every entry point and opens
					// LinkLength_DetailsForm.
					DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
					DetailsButton.Pressed += new System.EventHandler(DetailsButton_Pressed);
		}			

		#endregion NavigationButtonSettings
		#region GoForwardAndBackMethods	
        //-------------------------------------------------------------------------------------
        private void GoForwardFromStart()
		{			
			// Runs only for a skipped step. If the wizard is moving backwards (bGoingBack set by a
			// Back press on a later step), it continues backwards. Otherwise it continues
			// forwards.
			if(newMachineWizard_TemporaryStore.bGoingBack)
			{
				GoBack();
			}
			else
			{
			// A calculator with blank text is still needed because GoForward copies
			// calculator.Text into LengthLink. A skipped step therefore stores an empty string.
			calculator = mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(this);
			calculator.Text="";
		
			GoForward();
		
			try
			{
				// The next form is shown without any range check or call to StoreValuesToBeStored.
				NextForm.Visible=true;					
				NextForm.Activate();				
			}
			catch(ObjectDisposedException e) {e.ToString();}//just precaution.

			// The skipped form closes itself at once, so the user never sees it.
			DisposeAndClose();			
			}
		}

        //-------------------------------------------------------------------------------------
        //
	    // Go Back:
        //
        //-------------------------------------------------------------------------------------
        private void BackButton_Pressed(object sender, System.EventArgs e)
		{
			// bGoingBack is set so that a step that skips itself, when reached next, keeps moving
			// backwards instead of forwards.
			if(newMachineWizard_TemporaryStore!=null){newMachineWizard_TemporaryStore.bGoingBack=true;}
			GoBack();			
		}

        //-------------------------------------------------------------------------------------
        private void GoBack()
		{
			// Opens the previous form for the current entry point and then closes this one.
			// Nothing typed into the calculator is saved on this path.
			switch(ClassCreatedBy)
			{
				case enumClassCreatedBy.Constructor1_Default:

					// In the wizard, dredgers go back to the articulated-boom length step if the
					// machine has one, otherwise to the boom length step. Other machines go back
					// to Step7.
					if(UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
					{
						if(newMachineWizard_TemporaryStore.MachineHasArticBoom)
						{
							new NewMachineWizard_Step3b_TypeArticBoomLengthForm(mainMenuForm, newMachineWizard_TemporaryStore){Visible=true}.Activate();
						}
						else
						{
							new NewMachineWizard_Step3a_TypeBoomLengthForm(mainMenuForm, newMachineWizard_TemporaryStore){Visible=true}.Activate();
					
						}
					}
					else
					{
					new NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm(mainMenuForm, newMachineWizard_TemporaryStore){Visible=true}.Activate();
					}

					break;

				case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:

					// The same Summary constructor that GoForward uses, so Cancel and Save return
					// to the same place. Only Save copies the value into the store.
					new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, 10){Visible=true}.Activate();

					break;

				case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:

					new NewMachineWizard_Summary(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, 10, mainMenuForm){Visible=true}.Activate();
					break;

				case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
					new ZalriVia.MainMenu.Settings.MachineSettings.EnterMachine.EnterMachineForm(mainMenuForm, sCurrentExcavatorName, 10, true){Visible=true}.Activate();
					break;

				case enumClassCreatedBy.Constructor6_fromTroubleShootWizard:
					new ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.Test3Wizard.WrongMeasurementTest3Form(mainMenuForm, iSelectedIndexFromTroubleShoot){Visible=true}.Activate();
					break;

				case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:

					if(UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
					{
						if(newMachineWizard_TemporaryStore.MachineHasArticBoom)
						{
							// Same back targets as constructor 1, but using the overloads that
							// take the extra bool and string arguments, so the earlier steps stay
							// on the digging-warnings path. Step7 also receives
							// sDiggingWindowToEnter.
							new NewMachineWizard_Step3b_TypeArticBoomLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false, ""){Visible=true}.Activate();
						}
						else
						{
							new NewMachineWizard_Step3a_TypeBoomLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false, ""){Visible=true}.Activate();
					
						}
					}
					else
					{
					new NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false,  sDiggingWindowToEnter){Visible=true}.Activate();
					}
					break;

				case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:

					// The warnings form is given a fresh result from
					// CheckExcavatorSettingsOKBeforeDigging, so it reflects the settings as they
					// are now. Any exception while showing it is swallowed.
					ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm DiggingWarningsFormLocalVariable = new ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
				
					try
					{
						DiggingWarningsFormLocalVariable.Visible = true;
						DiggingWarningsFormLocalVariable.Activate();
			
					}
					catch
					{
					}
			
					break;
			}
			// Every branch ends here, so this form is closed and disposed even when the case has
			// no previous form.
			DisposeAndClose();
		}

        //-------------------------------------------------------------------------------------
        //
	    // Details Form:
        //
        //-------------------------------------------------------------------------------------
        private void DetailsButton_Pressed(object sender, System.EventArgs e)
		{
			// Input to this form is switched off before the details form is opened with this form
			// as its owner.
			Enabled = false;
			new ZalriVia.MainMenu.Settings.MachineSettings.NewMachineDetails.LinkLength_DetailsForm(mainMenuForm, this, ""){Visible=true}.Activate();
		}

        //-------------------------------------------------------------------------------------
        //
	    // Go Forward:
        //
        //-------------------------------------------------------------------------------------
        private void NextButton_Pressed(object sender, System.EventArgs e)
		{
			// A zero entry never reaches GoForward. Instead the form is disabled and
			// ValueCanNotBeZeroForm is shown.
			if(!calculator.EnteredNumberIsZero)
			{

				// The calculator text is converted to a double before the range check. GoForward
				// also copies the raw text into the temporary store in the wizard cases.
				double dArmLength = ZalriVia_ConvertClass.ToDouble(calculator.Text);
				// GoForward runs before the range check. In the wizard cases, LengthLink already
				// holds the new text and NextForm already exists even when the value is then
				// queried as out of range.
				GoForward();

			
			// Both the limits and the value are compared by absolute value. For example, with
			// limits 0 and 1, an entry of 0.8 or -0.8 passes, while 1.5 fails. In dredger mode the
			// upper limit is 10, so 9.5 passes.
			if((Math.Abs(dArmLength) <= Math.Abs(dMaxValueBeforeWarning)) && (Math.Abs(dMinValueBeforeWarning) <= Math.Abs(dArmLength)))//if the entered length value is within reasonable limits, then save it
			{
				// The value is written first, then NextForm.UpdateValues is called so the next
				// form reflects it before it is shown.
				StoreValuesToBeStored();	
				NextForm.UpdateValues();
				NextForm.Visible = true;				
				NextForm.Activate();

				DisposeAndClose();
			}
			else
			{
				// NextForm stays hidden. ValueCorrectYesNoForm receives this form, NextForm and
				// whether the value is above the upper limit (true for 1.5 with a limit of 1,
				// false for a value below the lower limit).
				NextForm.Visible = false;
		
				new ValueCorrectYesNoForm(this, NextForm, (dArmLength > dMaxValueBeforeWarning), mainMenuForm){Visible=true}.Activate();
			}
		}
			else
			{
				// Input is disabled while ValueCanNotBeZeroForm is open, and that form is handed
				// this form.
				Enabled = false;
				new ValueCanNotBeZeroForm(this, mainMenuForm){Visible=true}.Activate();
				
			
			}
	}

        //-------------------------------------------------------------------------------------
        private void GoForward()
		{
			// Clears bGoingBack so that a skipping step reached next moves forwards. The null
			// check covers entry points 3, 5 and 6, which have no store.
			if(newMachineWizard_TemporaryStore!=null){newMachineWizard_TemporaryStore.bGoingBack=false;}
			// Builds NextForm for the current entry point. Wizard entry points (1, 2, 22, 4) also
			// copy the calculator text into LengthLink here, since StoreValuesToBeStored does not
			// write for them.
			switch(ClassCreatedBy)
			{
				case enumClassCreatedBy.Constructor1_Default:
					
					newMachineWizard_TemporaryStore.LengthLink=calculator.Text;
					// From the first wizard entry, the next step is Step9A.
					NextForm = new NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm(mainMenuForm, newMachineWizard_TemporaryStore);
					break;

				case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:

					newMachineWizard_TemporaryStore.LengthLink=calculator.Text;
					NextForm= new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, 10);
					break;

				case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:

					newMachineWizard_TemporaryStore.LengthLink=calculator.Text;
					NextForm = new NewMachineWizard_Summary(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, 10, mainMenuForm);
					break;

				case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:

					//this value will be stored in "StoreValuesToBeStored":					
					NextForm = new ZalriVia.MainMenu.Settings.MachineSettings.EnterMachine.EnterMachineForm(mainMenuForm, sCurrentExcavatorName, 10, true); 
					break;

				case enumClassCreatedBy.Constructor6_fromTroubleShootWizard:

					// No value is stored here. StoreValuesToBeStored writes it for this entry
					// point.
					NextForm = new ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.Test3Wizard.WrongMeasurementTest3Form(mainMenuForm, iSelectedIndexFromTroubleShoot); 
					break;

				case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
				newMachineWizard_TemporaryStore.LengthLink=calculator.Text;
					// The wizard continues to Step9A through its digging-warnings overload,
					// carrying sDiggingWindowToEnter.
					NextForm = new NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false, sDiggingWindowToEnter);
					break;

				case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
					
					// The warnings form is built before StoreValuesToBeStored writes the new
					// value, so CheckExcavatorSettingsOKBeforeDigging runs on the settings as they
					// were before this save.
					NextForm = new ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);				

					break;

			}
		}
		#endregion GoForwardAndBackMethods

        //-------------------------------------------------------------------------------------
        //
        // Store Values To Storage:
        //
        //-------------------------------------------------------------------------------------
        internal override void StoreValuesToBeStored()
		{
			// Writes straight through WriteLinkLength only for entry points 3, 6 and 5. Entry
			// points 1, 2, 22 and 4 hit no write here, because GoForward already put the text into
			// the temporary store.
			switch(ClassCreatedBy)
			{
				
				case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:

				mainMenuForm.ex.WriteLinkLength(sCurrentExcavatorName, calculator.Text);
					break;

				case enumClassCreatedBy.Constructor6_fromTroubleShootWizard:

					mainMenuForm.ex.WriteLinkLength(sCurrentExcavatorName, calculator.Text);
					break;

				case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
				// The machine name is read from GetCurrentExcavatorName at save time rather than
				// taken from sCurrentExcavatorName.
				mainMenuForm.ex.WriteLinkLength(mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);
					break;

				case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
					break;


			}
		}
		#endregion SettingsMethods
	}
}
