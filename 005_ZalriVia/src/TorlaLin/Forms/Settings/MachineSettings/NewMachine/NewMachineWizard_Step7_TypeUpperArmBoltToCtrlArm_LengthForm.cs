/*
 * Shows one step of a machine-setup flow in which the user enters a single length on a plus/minus
 * calculator. The value goes either into a shared temporary wizard store or straight into the
 * machine settings, depending on which of the seven constructors opened the form. Each constructor
 * records its entry path in ClassCreatedBy. The setup, label, button, back, forward and store
 * methods all switch on that value to choose the starting text, the buttons, the step label and
 * the form shown next. Pressing plus or minus swaps the explanatory picture. When the bucket
 * sensor sits directly on the bucket, the wizard-path constructors skip the step entirely through
 * GoForwardFromStart.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZalriVia;
using ZalriVia.Common.Logging;
using TorlaLin.Forms.MainMenu;

namespace TorlaLin.Forms.Settings.MachineSettings.NewMachine
{
	/// <summary>
	/// Relies on members of ZalriViaForm that are not declared here: mainMenuForm,
	/// Graphics_ZalriViaForm and PictureBox_ZalriViaForm. Overrides its
	/// AddControlsAndCreateObjects, StoreValuesToBeStored and DisposeAndClose hooks.
	/// </summary>
	public class NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm : ZalriViaForm
	{
		/// <summary>
		/// The form to show after this one. GoForward builds it before the range check. It is then
		/// shown directly, shown by GoForwardFromStart, or passed to ValueCorrectYesNoForm while
		/// the user confirms an out-of-range value.
		/// </summary>
		private ZalriViaForm NextForm;

		/// <summary>
		/// Warning bounds for the entered length. AddControlsAndCreateObjects converts them into
		/// the GUI unit. GoForward compares them by absolute value, so a negative entry is judged
		/// by its size.
		/// </summary>
		private double dMinValueBeforeWarning = 0;            
		private double dMaxValueBeforeWarning = 1;

		/// <summary>
		/// Created in NavigationButtonSettings. It stays null when the form skips itself through
		/// GoForwardFromStart, which is why every dispose step checks for null.
		/// </summary>
		private TorlaLin.Controls.PictureBoxButton CalculatorButton;

		/// <summary>
		/// Shared wizard state that carries LengthControlX and the navigation direction between
		/// steps. Only the constructors for the default, summary and entire-machine-missing paths
		/// set it, so it is null on the enter-machine, single-value and troubleshoot paths.
		/// </summary>
		private NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStore;
		/// <summary>
		/// One value per constructor. Every branching method in the form switches on it, so a new
		/// entry path needs a case in each of those switches.
		/// </summary>
		private enum enumClassCreatedBy
		{
			Constructor1_Default,
			Constructor2_AccessedFromNewMachineWizard_Summary,
			Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm,
			Constructor3_AccessedFromEnterMachineForm,
			Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing,
			Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing,
			Constructor6_AccesedFromTroubleShootWizard
		}
		/// <summary>
		/// Names the machine whose stored Control_X value is read and written. The enter-machine
		/// and troubleshoot constructors set it; on the single-value path
		/// AddControlsAndCreateObjects fills it from the current machine.
		/// </summary>
		private string sCurrentExcavatorName;
		private enumClassCreatedBy ClassCreatedBy;

		private ZalriVia.GraphicClasses.Calculator calculator;

		private TorlaLin.Controls.PictureBoxButton BackButton;
		private TorlaLin.Controls.PictureBoxButton NextButton;
		private TorlaLin.Controls.PictureBoxButton DetailsButton;

		/// <summary>
		/// Passed unchanged to the digging-related forms (summary, step 6, step 8 and
		/// DiggingWarningsForm), so those forms know where to return.
		/// </summary>
		private string sDiggingWindowToEnter;
        /// <summary>
        /// Handed back to WrongMeasurementTest1Form both when going back and when saving from the
        /// troubleshoot path.
        /// </summary>
        private int iSelectedIndexFromTroubleShoot;

		/// <summary>
		/// Tracks the last calculator sign button pressed: true after plus, false after minus.
		/// DetailsButton_Pressed passes it to the details form.
		/// </summary>
		bool bPositive = true;

		/// <summary>
		/// The picture that DrawPicture paints beside the calculator. It is replaced on every
		/// plus/minus press and on setup, and is null when the form skipped itself.
		/// </summary>
		private Bitmap MessageBitmap;

		/// <summary>
		/// Set only by GoForwardFromStart. While it is true, GoForward stores an empty length,
		/// skips the range check and does not show NextForm itself.
		/// </summary>
		private bool bGoForwardFromStart;

		private IContainer components = null;

		/// <summary>
		/// Disables this form before opening the centimetre calculator on the same calculator
		/// control, so the form takes no input meanwhile. Nothing in this file sets Enabled back to
		/// true.
		/// </summary>
		private void CalculatorButton_Pressed(object sender, System.EventArgs e)
		{
			Enabled = false;
			mainMenuForm.StartCentimterCalculator(this, calculator);
		}


		/// <summary>
		/// Default wizard entry. If the stored bucket sensor placement equals the direct-on-bucket
		/// value, this step is skipped through GoForwardFromStart and no controls are built.
		/// Otherwise the form is set up normally.
		/// </summary>
		public NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming)
		{
			ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;
			
			InitializeComponent();

			this.mainMenuForm = mainMenuFormIncoming;
			this.newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

			// InitializeComponent and the two field assignments must run before this check,
			// because GoForwardFromStart uses both mainMenuForm and the temporary store.
			if(newMachineWizard_TemporaryStore.BucketSensorPlaceMent == this.mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
			{
				GoForwardFromStart();
			}
			else
			{
				AddControlsAndCreateObjects();
			}
		}

		/// <summary>
		/// Entry from the wizard summary. The bool only distinguishes this overload from the
		/// default one and is not read. The step is never skipped here, so an existing value can be
		/// edited.
		/// </summary>
		public NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors)
		{
			ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary; // Hit from NewMachineWizard_Summary
			
			InitializeComponent();

			this.mainMenuForm = mainMenuFormIncoming;
			this.newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

			AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Summary entry reached through the digging warnings flow. It also keeps the digging
		/// window name, so the summary can be rebuilt with it on both back and save.
		/// </summary>
		public NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm(NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, string sDiggingWindowToEnterIncoming, MainMenuForm mainMenuFormIncoming)
		{
			ClassCreatedBy = enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm; // Hit from NewMachineWizard_Summary
			
			InitializeComponent();

			this.mainMenuForm = mainMenuFormIncoming;
			this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

			this.newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

			AddControlsAndCreateObjects();
		}


		/// <summary>
		/// Edits the stored length of an existing machine by name. There is no temporary store on
		/// this path, so the value is read from and written to the machine settings directly.
		/// </summary>
		public NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm(MainMenuForm mainMenuFormIncoming, string sCurrentExcavatorNameIncoming)
		{
			ClassCreatedBy = enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm; // Hit from EnterMachineForm
			
			InitializeComponent();

			this.mainMenuForm = mainMenuFormIncoming;
			this.sCurrentExcavatorName = sCurrentExcavatorNameIncoming;

			AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Runs the wizard when a whole machine is missing before digging. Like the default
		/// constructor, it skips the step when the bucket sensor sits directly on the bucket, and
		/// the bool is only an overload separator.
		/// </summary>
		public NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)
		{
			ClassCreatedBy = enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing;
			
			InitializeComponent();

			this.mainMenuForm = mainMenuFormIncoming;
			this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
			this.newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

			if(newMachineWizard_TemporaryStore.BucketSensorPlaceMent == this.mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
			{
				GoForwardFromStart();
			}
			else
			{
				AddControlsAndCreateObjects();
			}
		}

		/// <summary>
		/// Entry for a single missing value before digging. Neither a store nor a machine name is
		/// passed; AddControlsAndCreateObjects later fills the name from the current machine.
		/// </summary>
		public NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm(MainMenuForm mainMenuFormIncoming, bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)
		{
			ClassCreatedBy = enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing;
			
			InitializeComponent();

			this.mainMenuForm = mainMenuFormIncoming;
			this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

			AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Entry from the troubleshooting wizard. It keeps the selected test index and machine
		/// name, so it can return to WrongMeasurementTest1Form with the same index.
		/// </summary>
		public NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, int iSelectedIndexIncoming, string sCurrentExcavatorNameIncoming)
		{
			ClassCreatedBy = enumClassCreatedBy.Constructor6_AccesedFromTroubleShootWizard;
			InitializeComponent();

			this.mainMenuForm = mainMenuFormIncoming;
            this.iSelectedIndexFromTroubleShoot  = iSelectedIndexIncoming;
            this.sCurrentExcavatorName = sCurrentExcavatorNameIncoming;
			
			AddControlsAndCreateObjects();
		}


		/// <summary>
		/// Builds the calculator, converts the warning bounds, then sets the starting text and
		/// buttons according to ClassCreatedBy. After that it draws the labels, hooks the
		/// plus/minus events and paints the first picture. The calculator must exist before the
		/// switch, because every branch except the single-value one writes its Text.
		/// </summary>
		public override void AddControlsAndCreateObjects()
		{
			try
			{
                // Harvester mode takes a ready-made meter plus/minus calculator from the shared
                // graphic methods. Other modes build a new calculator using the
                // machine-measurement decimal count.
                if (ZalriVia.UsefulBoolMethods.IsHarvester(mainMenuForm.SelectedMode))
                {
                    calculator = mainMenuForm.gmc.calculatorMet.GetMeterPlussMinusCalculator(this);
                }
                else
                {
                    calculator = new ZalriVia.GraphicClasses.Calculator(this, true, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                }

				// GUI measuring unit isn't always the same as the one we work in, e.g. fISeal number are always heeded in centimeter...
				dMaxValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMaxValueBeforeWarning);
				// The min bound goes through the same unit conversion as the max. GoForward
				// compares against these converted numbers, not the field initialisers.
				dMinValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMinValueBeforeWarning);

				// The wizard and summary paths start from the text kept in the temporary store.
				// The enter-machine and troubleshoot paths read the machine's saved value,
				// formatted to three decimals. The single-value path only resolves the machine
				// name and leaves the calculator text unset.
				switch(ClassCreatedBy)
				{
					case enumClassCreatedBy.Constructor1_Default:
					{
						calculator.Text = this.newMachineWizard_TemporaryStore.LengthControlX;
						mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
						NavigationButtonSettings();
						break;
					}

					case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
					{
						calculator.Text = this.newMachineWizard_TemporaryStore.LengthControlX;
						mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
						NavigationButtonSettings();
						break;
					}

                    case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                    {
                        calculator.Text = this.newMachineWizard_TemporaryStore.LengthControlX;
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        break;
                    }

                    case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    {
                        calculator.Text = UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadControl_X(sCurrentExcavatorName).ToString());
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        break;
                    }

                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                    {
                        calculator.Text = this.newMachineWizard_TemporaryStore.LengthControlX;
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        break;
                    }

                    // Sets the name here because the single-value constructor receives none.
                    // StoreValuesToBeStored reads the current machine name again itself, without
                    // using this field.
                    case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    {
                        sCurrentExcavatorName = mainMenuForm.ex.GetCurrentExcavatorName;
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        break;
                    }

                    case enumClassCreatedBy.Constructor6_AccesedFromTroubleShootWizard:
                    {
                        calculator.Text = UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadControl_X(sCurrentExcavatorName).ToString());
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        break;
                    }
                    
				}

				// The event handlers are attached only after the first picture state is chosen
				// below, so presses before setup ends change nothing.
				LabelSettings();
				calculator.MinusButtonPressed += new ZalriVia.GraphicClasses.Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed);
				calculator.PlussButtonPressed += new ZalriVia.GraphicClasses.Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed);

				// Harvesters start with the positive arrow drawing. Other machines start with the
				// plus picture, so the initial image matches bPositive being true.
				if(ZalriVia.UsefulBoolMethods.IsHarvester(this.mainMenuForm.SelectedMode))
				{
					this.DrawPositive();
				}
				else
				{
					this.MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.CTRL_X_Pluss_ZoomIn_398x400();
				}
				
				DrawPicture();
			}
			catch (OutOfMemoryException osX)
			{
				// On an out-of-memory error, the picture box and navigation buttons are disposed
				// and a full collection with finalizers is forced. The whole setup is then run
				// again. Two message boxes report the error and the managed memory total before
				// the collection.
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false));
				PictureBox_ZalriViaForm.Dispose();
				if (BackButton != null)
					BackButton.Dispose();
				if (NextButton != null)
					NextButton.Dispose();
				GC.Collect();
				GC.WaitForPendingFinalizers();
				osX.ToString();
				// A retry that runs out of memory again lands in this handler once more and
				// repeats the same steps.
				AddControlsAndCreateObjects();
			}
		
		}

        /// <summary>
        /// For harvesters, redraws the message bitmap as the top-view image on a grey background,
        /// with a red arrow and two red marker lines. For other modes it leaves MessageBitmap
        /// unchanged.
        /// </summary>
        void DrawPositive()
        {

            if(ZalriVia.UsefulBoolMethods.IsHarvester(this.mainMenuForm.SelectedMode))
            {
                this.MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.HarvesterOffsetFromRotatingBoom();

                // The Graphics object draws straight into MessageBitmap, so DrawPicture shows the
                // result without any copy step.
                System.Drawing.Graphics Graphics_GraphPictureBox = System.Drawing.Graphics.FromImage(this.MessageBitmap);
                Graphics_GraphPictureBox.Clear(Color.Gray);


                Graphics_GraphPictureBox.DrawImage(ZalriVia.Presentation.Components.ImageFileRetriever.HarvesterFromTop(), 0, 0);

                // Positive direction: the arrow call gets point2 (225,120) and then point1
                // (225,150), so the second point lies 30 px lower. Each marker line runs 50 px
                // either side of its point, from x 175 to x 275.
                System.Drawing.Point point1 = new System.Drawing.Point(225, 150);
                System.Drawing.Point point2 = new System.Drawing.Point(225, 120);

                this.mainMenuForm.gmc.graphBitmapMet.DrawRedArrow(point2, point1, Graphics_GraphPictureBox);

                Graphics_GraphPictureBox.DrawLine(new Pen(Color.Red, 2f), point1.X - 50, point1.Y, point1.X + 50, point1.Y);
                Graphics_GraphPictureBox.DrawLine(new Pen(Color.Red, 2f), point2.X - 50, point2.Y, point2.X + 50, point2.Y);
                Graphics_GraphPictureBox.Dispose();

            }
           
        }

        /// <summary>
        /// Mirror of DrawPositive. The only difference is that the second point lies 30 px above
        /// the shared start point (225,120) instead of below it.
        /// </summary>
        void DrawNegative()
        {
            if(ZalriVia.UsefulBoolMethods.IsHarvester(this.mainMenuForm.SelectedMode))
            {
                this.MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.HarvesterOffsetFromRotatingBoom();

                System.Drawing.Graphics Graphics_GraphPictureBox = System.Drawing.Graphics.FromImage(this.MessageBitmap);
                Graphics_GraphPictureBox.Clear(Color.Gray);


                Graphics_GraphPictureBox.DrawImage(ZalriVia.Presentation.Components.ImageFileRetriever.HarvesterFromTop(), 0, 0);

                // Negative direction: the arrow call gets point2 (225,120) and then point1
                // (225,90), so it points upward, with the same 100 px wide marker lines at both
                // heights.
                System.Drawing.Point point1 = new System.Drawing.Point(225, 90);
                System.Drawing.Point point2 = new System.Drawing.Point(225, 120);

                this.mainMenuForm.gmc.graphBitmapMet.DrawRedArrow(point2, point1, Graphics_GraphPictureBox);

                Graphics_GraphPictureBox.DrawLine(new Pen(Color.Red, 2f), point1.X - 50, point1.Y, point1.X + 50, point1.Y);
                Graphics_GraphPictureBox.DrawLine(new Pen(Color.Red, 2f), point2.X - 50, point2.Y, point2.X + 50, point2.Y);
                Graphics_GraphPictureBox.Dispose();

            }
            
        }


        /// <summary>
        /// Records the positive sign and shows the matching picture: the arrow drawing for
        /// harvesters, otherwise the plus picture. DrawPicture then repaints the labels and the
        /// image.
        /// </summary>
        private void calculator_PlussButtonPressed(object sender, System.EventArgs e)
        {
            bPositive = true;
            if(ZalriVia.UsefulBoolMethods.IsHarvester(this.mainMenuForm.SelectedMode))
            {
                DrawPositive();
            }
            else
            {
                this.MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.CTRL_X_Pluss_ZoomIn_398x400();
            }

             
            DrawPicture();
        }

        /// <summary>
        /// Same as the plus handler but for the negative sign, using DrawNegative or the minus
        /// picture.
        /// </summary>
        private void calculator_MinusButtonPressed(object sender, System.EventArgs e)
        {
            bPositive = false;
            if (ZalriVia.UsefulBoolMethods.IsHarvester(this.mainMenuForm.SelectedMode))
            {
                DrawNegative();
            }
            else
            {
                this.MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.CTRL_X_Minus_ZoomIn_400x400();
            }

            
            
            DrawPicture();
        }



		/// <summary>
		/// Releases the bitmap, picture box, calculator and buttons, and detaches every handler the
		/// form attached, then closes the form through the shared helper. Each step checks for
		/// null, because a form that skipped itself through GoForwardFromStart never built the
		/// buttons or the picture. Disposing something a second time takes the same path as the
		/// first call.
		/// </summary>
		public override void DisposeAndClose() // Denne function disponerer hele mit page-2 bl.a. med controls...
		{
			if(this.MessageBitmap != null)
			{
				this.MessageBitmap.Dispose();
			}
			if(this.PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			if(calculator != null)
			{
				calculator.Dispose();
			}
			if(BackButton != null)
			{
				BackButton.Dispose();
			}
			if(NextButton != null)
			{
				NextButton.Dispose();
			}
			if(DetailsButton != null)
			{
				DetailsButton.Dispose();
			}
			if(calculator != null)
			{
				calculator.MinusButtonPressed -= new ZalriVia.GraphicClasses.Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed);
			}
			if(calculator != null)
			{
				calculator.PlussButtonPressed -= new ZalriVia.GraphicClasses.Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed);
			}
			if(this.CalculatorButton != null)
			{
				CalculatorButton.Pressed -= new EventHandler(CalculatorButton_Pressed);
			}
			if(BackButton != null)
			{
				BackButton.Pressed -= new EventHandler(BackButton_Pressed);
			}
			if(NextButton != null)
			{
				NextButton.Pressed -= new EventHandler(NextButton_Pressed);
			}
			if(DetailsButton != null)
			{
				DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed);
			}
			if(this.BackButton != null)
			{
				BackButton.Pressed -= new EventHandler(BackButton_Pressed);
			}
			if(NextButton != null)
			{
				NextButton.Pressed -= new EventHandler(NextButton_Pressed);
			}
			if(DetailsButton != null)
			{
				DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed);
			}
			if(this.CalculatorButton != null)
			{
				CalculatorButton.Dispose();
			}
			if(this.PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			if(calculator != null)
			{
				calculator.Dispose();
			}
			if(BackButton != null)
			{
				BackButton.Dispose();
			}
			if(NextButton != null)
			{
				NextButton.Dispose();
			}
			if(DetailsButton != null)
			{
				DetailsButton.Dispose();
			}
			if(MessageBitmap != null)
				MessageBitmap.Dispose();

			// Closing comes last, after all owned resources and subscriptions have been dealt
			// with.
			UseFulDisposeMethods.CloseAndDispose(this);
		}



		/// <summary>
		/// Draws the mode string for the current machine at the tracking-label position for every
		/// entry path. Only the wizard paths (default and entire-machine-missing) also draw a step
		/// counter in the top-right corner. The instruction text below depends on harvester mode.
		/// </summary>
		private void LabelSettings()
		{
			switch(ClassCreatedBy)
			{
				case enumClassCreatedBy.Constructor1_Default:
				{
					Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

					// The counter text depends on the two flags in the temporary store. With
					// neither flag set it is "7/11", with exactly one set it is "8/12", and with
					// both set it is "9/13". The x position is the screen width minus the scaled
					// side distance plus label width.
					if(!newMachineWizard_TemporaryStore.MachineHasArticBoom && !newMachineWizard_TemporaryStore.MachineHasArticArm)
					{
						Graphics_ZalriViaForm.DrawString("7/11", ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.mainMenuForm.ComputerScreenResolution.Width - ZalriVia.SizeAndLocationClass.AdjustToScreenSize((mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
					}
					else if(newMachineWizard_TemporaryStore.MachineHasArticBoom && !newMachineWizard_TemporaryStore.MachineHasArticArm)
					{
						Graphics_ZalriViaForm.DrawString("8/12", ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.mainMenuForm.ComputerScreenResolution.Width - ZalriVia.SizeAndLocationClass.AdjustToScreenSize((mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
					}
					else if(!newMachineWizard_TemporaryStore.MachineHasArticBoom && newMachineWizard_TemporaryStore.MachineHasArticArm)
					{
						Graphics_ZalriViaForm.DrawString("8/12", ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.mainMenuForm.ComputerScreenResolution.Width - ZalriVia.SizeAndLocationClass.AdjustToScreenSize((mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
					}
					else if(newMachineWizard_TemporaryStore.MachineHasArticBoom && newMachineWizard_TemporaryStore.MachineHasArticArm)
					{
						Graphics_ZalriViaForm.DrawString("9/13", ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.mainMenuForm.ComputerScreenResolution.Width - ZalriVia.SizeAndLocationClass.AdjustToScreenSize((mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
					}

					break;
				}

				case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
				{
					Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
					break;
				}

				case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
				{
					Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
					break;
				}

				case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
				{
					Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
					break;
				}

				case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
				{
					Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

					if(!newMachineWizard_TemporaryStore.MachineHasArticBoom && !newMachineWizard_TemporaryStore.MachineHasArticArm)
					{
						Graphics_ZalriViaForm.DrawString("7/11", ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.mainMenuForm.ComputerScreenResolution.Width - ZalriVia.SizeAndLocationClass.AdjustToScreenSize((mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
					}
					else if(newMachineWizard_TemporaryStore.MachineHasArticBoom && !newMachineWizard_TemporaryStore.MachineHasArticArm)
					{
						Graphics_ZalriViaForm.DrawString("8/12", ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.mainMenuForm.ComputerScreenResolution.Width - ZalriVia.SizeAndLocationClass.AdjustToScreenSize((mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
					}
					else if(!newMachineWizard_TemporaryStore.MachineHasArticBoom && newMachineWizard_TemporaryStore.MachineHasArticArm)
					{
						Graphics_ZalriViaForm.DrawString("8/12", ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.mainMenuForm.ComputerScreenResolution.Width - ZalriVia.SizeAndLocationClass.AdjustToScreenSize((mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
					}
					else if(newMachineWizard_TemporaryStore.MachineHasArticBoom && newMachineWizard_TemporaryStore.MachineHasArticArm)
					{
						Graphics_ZalriViaForm.DrawString("9/13", ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.mainMenuForm.ComputerScreenResolution.Width - ZalriVia.SizeAndLocationClass.AdjustToScreenSize((mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
					}
					break;
				}

				case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
				{
					Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
					break;
				}
                case enumClassCreatedBy.Constructor6_AccesedFromTroubleShootWizard:
                {
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                }

			}

            // The instruction sits in a rectangle whose top is the tracking label height plus its
            // top distance plus the gap to the instruction label. For example, values of 20, 10
            // and 15 put it 45 units down before screen scaling.
            if (ZalriVia.UsefulBoolMethods.IsHarvester(this.mainMenuForm.SelectedMode))
            {
                // Harvester mode shows the boom offset text instead of the upper-arm-bolt text.
                // The layout is the same, only the string differs.
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_LengthBoomOff_X, ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, (float)mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                }
            else
            {
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_LengthUpperArmBoltToCtrlArm, ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
            }
           
		}




		/// <summary>
		/// Creates the calculator button for every path, then chooses the back and next buttons by
		/// entry path. The wizard paths (default and entire-machine-missing) get wizard back and
		/// next buttons. Every other path gets cancel and a calculator-style save button. All paths
		/// get the details button.
		/// </summary>
		private void NavigationButtonSettings()
		{
			Rectangle BackButtonLocation = new Rectangle(this.Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);
			Rectangle NextButtonLocation = new Rectangle(BackButtonLocation.X + BackButtonLocation.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, BackButtonLocation.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
			Rectangle CalculatorButtonLocation = new Rectangle(NextButtonLocation.X + NextButtonLocation.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, NextButtonLocation.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
			Rectangle DetailsButtonLocation = new Rectangle(CalculatorButtonLocation.X + CalculatorButtonLocation.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, CalculatorButtonLocation.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);

			// The calculator button is created and hooked before the switch, so it exists on every
			// entry path, including ones the switch does not list.
			this.CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
			CalculatorButton.Pressed +=new EventHandler(CalculatorButton_Pressed);

			switch(this.ClassCreatedBy)
			{
				case enumClassCreatedBy.Constructor1_Default:
				{
					BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
					BackButton.Pressed +=new EventHandler(BackButton_Pressed);

					NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);
					NextButton.Pressed +=new EventHandler(NextButton_Pressed);

					DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(this.mainMenuForm, this);
					DetailsButton.Pressed +=new EventHandler(DetailsButton_Pressed);
					break;
				}

				case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
				{
					BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(this.mainMenuForm, this);
					BackButton.Pressed +=new EventHandler(BackButton_Pressed);

					NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
					NextButton.Pressed +=new EventHandler(NextButton_Pressed);

					DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(this.mainMenuForm, this);
					DetailsButton.Pressed +=new EventHandler(DetailsButton_Pressed);
					break;
				}

                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                {
                    BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(this.mainMenuForm, this);
                    BackButton.Pressed +=new EventHandler(BackButton_Pressed);

                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
                    NextButton.Pressed +=new EventHandler(NextButton_Pressed);

                    DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(this.mainMenuForm, this);
                    DetailsButton.Pressed +=new EventHandler(DetailsButton_Pressed);
                    break;
                }

				case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
				{
					BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(this.mainMenuForm, this);
					BackButton.Pressed +=new EventHandler(BackButton_Pressed);

					NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
					NextButton.Pressed +=new EventHandler(NextButton_Pressed);

					DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(this.mainMenuForm, this);
					DetailsButton.Pressed +=new EventHandler(DetailsButton_Pressed);
					break;
				}

				case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
				{
					BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
					BackButton.Pressed +=new EventHandler(BackButton_Pressed);

					NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);
					NextButton.Pressed +=new EventHandler(NextButton_Pressed);

					DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(this.mainMenuForm, this);
					DetailsButton.Pressed +=new EventHandler(DetailsButton_Pressed);
					break;
				}

				case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
				{
					BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(this.mainMenuForm, this);
					BackButton.Pressed +=new EventHandler(BackButton_Pressed);

					NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
					NextButton.Pressed +=new EventHandler(NextButton_Pressed);

					DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(this.mainMenuForm, this);
					DetailsButton.Pressed +=new EventHandler(DetailsButton_Pressed);
					break;
				}

                case enumClassCreatedBy.Constructor6_AccesedFromTroubleShootWizard:
                {
                    BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
                    BackButton.Pressed += new System.EventHandler(BackButton_Pressed);
                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
                    NextButton.Pressed += new System.EventHandler(NextButton_Pressed);
                    DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
                    DetailsButton.Pressed += new System.EventHandler(DetailsButton_Pressed);
                    break;
                }

			}
		}

		/// <summary>
		/// Skips this step without showing it. A bare calculator is created so GoForward has
		/// something to read, and navigation follows the direction stored in the temporary wizard
		/// store. The target form is then shown here, and this form is disposed.
		/// </summary>
		private void GoForwardFromStart()
		{
			this.bGoForwardFromStart = true;
			// This calculator is built without the harvester branch and without any starting text,
			// so GoForward parses whatever text the new calculator holds before blanking it.
			calculator = new ZalriVia.GraphicClasses.Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
			// When moving backwards through the wizard, the skipped step passes the user on to the
			// previous step. GoBack disposes this form itself, hence the early return.
			if(newMachineWizard_TemporaryStore.bGoingBack)
			{
				GoBack();
				return;
			}
			else
			{
				GoForward();
			}

			try
			{
				// GoForward does not show NextForm while bGoForwardFromStart is set, so it is
				// shown here. A form that is already disposed is not shown.
				NextForm.Visible=true;
				NextForm.Activate();
			}
			catch(ObjectDisposedException ex)
			{
				ExceptionLogger.LogToFile(ex);
			}
			// Closes the invisible form whether or not NextForm could be shown.
			DisposeAndClose();
		}


		/// <summary>
		/// Marks the store as moving backwards before leaving, so a neighbouring step that skips
		/// itself keeps going in the same direction. The store is null on the enter-machine,
		/// single-value and troubleshoot paths.
		/// </summary>
		private void BackButton_Pressed(object sender, System.EventArgs e)
		{
			if(this.newMachineWizard_TemporaryStore != null)
			{
				this.newMachineWizard_TemporaryStore.bGoingBack = true;
			}
			GoBack();
		}

		/// <summary>
		/// Opens the form this path came from, without storing the entered value, then disposes
		/// this form. The default and entire-machine-missing paths return to step 6 in their
		/// matching variants. The summary, enter-machine and troubleshoot paths reopen those forms
		/// with the stored store, name or index. The single-value path rebuilds DiggingWarningsForm
		/// with a fresh settings check.
		/// </summary>
		private void GoBack()
		{
			switch(ClassCreatedBy)
			{
				case enumClassCreatedBy.Constructor1_Default:
				{
					// Step 6 comes before this step with or without an articulated arm.
					NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm frm = new NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm(mainMenuForm, newMachineWizard_TemporaryStore);
					frm.Visible=true;
					frm.Activate();
					break;
				}

				// Both summary paths rebuild the summary with the same store, so edits made on
				// earlier steps stay in place.
				case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
				{
					NewMachineWizard_Summary frm = new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, 9);
					frm.Visible=true;
					frm.Activate();
					break;
				}

                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                {
                    NewMachineWizard_Summary frm = new NewMachineWizard_Summary(newMachineWizard_TemporaryStore, this.sDiggingWindowToEnter, 9, mainMenuForm);
                    frm.Visible=true;
                    frm.Activate();
                    break;
                }

				case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
				{
					TorlaLin.Forms.Settings.MachineSettings.EnterMachine.EnterMachineForm frm = new TorlaLin.Forms.Settings.MachineSettings.EnterMachine.EnterMachineForm(mainMenuForm, sCurrentExcavatorName, 9, true);
					frm.Visible=true;
					frm.Activate();
					break;
				}

                case enumClassCreatedBy.Constructor6_AccesedFromTroubleShootWizard:
                {
                    TorlaLin.Forms.Troubleshooting.SecondExcavatorTestWizard.WrongMeasurementTest1Form frm = new TorlaLin.Forms.Troubleshooting.SecondExcavatorTestWizard.WrongMeasurementTest1Form(mainMenuForm, this.iSelectedIndexFromTroubleShoot);
                    frm.Visible = true;
                    frm.Activate();
                    break;
                }

				case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
				{
					NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm frm = new NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm(this.mainMenuForm, this.newMachineWizard_TemporaryStore, false, this.sDiggingWindowToEnter);
					frm.Visible=true;
					frm.Activate();
					break;
				}

				case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
				{
					// The settings check runs again at this point, so the warnings list shows what
					// is still missing. Errors while showing the form are swallowed, and this form
					// is disposed either way.
					TorlaLin.Forms.Digging.DiggingWarningsForm diggingWarningsForm = new TorlaLin.Forms.Digging.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
					try
					{
						diggingWarningsForm.Visible = true;
						diggingWarningsForm.Activate();
					}
					catch
					{
					}
					break;
				}

			}
			DisposeAndClose();
		}

		private void NextButton_Pressed(object sender, System.EventArgs e)
		{
			GoForward();
		}

		/// <summary>
		/// Reads and parses the calculator value, chooses and builds the next form for the entry
		/// path, then either moves on or asks for confirmation. An in-range value is stored and the
		/// next form is shown; otherwise the next form is hidden and ValueCorrectYesNoForm decides.
		/// When called from GoForwardFromStart, only the first part runs.
		/// </summary>
		private void GoForward()
		{
			// Marks forward movement in the shared store for the next step; this is skipped on
			// paths that have no store.
			if(this.newMachineWizard_TemporaryStore != null)
			{
				this.newMachineWizard_TemporaryStore.bGoingBack = false;
			}

			// Turns a calculator zero entry into the literal "0", so both the parse and any stored
			// text get that value.
			if(calculator.EnteredNumberIsZero)
			{
				calculator.Text = "0";
			}

			// The value is parsed before the blanking below, so dValueEnteredInForm still holds
			// whatever the calculator text was, even on a skipped step.
			double dValueEnteredInForm = ZalriVia_ConvertClass.ToDouble(this.calculator.Text);

			// A skipped step stores an empty length in the temporary store instead of a number.
			if(this.bGoForwardFromStart)
			{
				calculator.Text = "";
			}

			// The two outer groups run the same code: the wizard paths, and the summary,
			// enter-machine, single-value and troubleshoot paths. The inner switch picks the
			// concrete next form in each group.
			switch(ClassCreatedBy)
			{
				case enumClassCreatedBy.Constructor1_Default:
				case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
				{
					// The default path moves on to step 8. The entire-machine-missing path moves
					// to the step 8 variant that carries the digging window. Both write the
					// calculator text into LengthControlX first.
					switch(ClassCreatedBy)
					{
						case enumClassCreatedBy.Constructor1_Default:
						{
							newMachineWizard_TemporaryStore.LengthControlX = calculator.Text;
							NextForm = new NewMachineWizard_Step8_TypeLinkLengthForm(mainMenuForm, newMachineWizard_TemporaryStore);
							break;
						}

						case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
						{
							newMachineWizard_TemporaryStore.LengthControlX = calculator.Text;
							NextForm = new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, 9);
							break;
						}

                        case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                        {
                            newMachineWizard_TemporaryStore.LengthControlX = calculator.Text;
                            NextForm = new NewMachineWizard_Summary(newMachineWizard_TemporaryStore, this.sDiggingWindowToEnter, 9, mainMenuForm);
                            break;
                        }

						case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
						{
							NextForm = new TorlaLin.Forms.Settings.MachineSettings.EnterMachine.EnterMachineForm(mainMenuForm, sCurrentExcavatorName, 9, true);
							break;
						}

                        case enumClassCreatedBy.Constructor6_AccesedFromTroubleShootWizard:
                        {
                            NextForm = new TorlaLin.Forms.Troubleshooting.SecondExcavatorTestWizard.WrongMeasurementTest1Form(mainMenuForm, this.iSelectedIndexFromTroubleShoot);
                            break;
                        }

						case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
						{
							newMachineWizard_TemporaryStore.LengthControlX = calculator.Text;
							NextForm = new NewMachineWizard_Step8_TypeLinkLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false, sDiggingWindowToEnter);
							break;
						}

						case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
						{
							NextForm = new TorlaLin.Forms.Digging.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), this.sDiggingWindowToEnter);
							break;
						}

					}

					// The range check uses absolute values. For example, with bounds 0 and 1, an
					// entry of -0.5 passes because its size is 0.5, while 1.2 and -1.2 both go to
					// the confirmation form.
					if(!this.bGoForwardFromStart)
					{
						// If number entered in calculator within boundaries, then all's right, and we can go onward...
						if((Math.Abs(dValueEnteredInForm) <= Math.Abs(dMaxValueBeforeWarning)) && (Math.Abs(dMinValueBeforeWarning) <= Math.Abs(dValueEnteredInForm)))
						{
							// The value is stored before UpdateValues runs on the next form, so
							// that call runs after the write. Any error while showing the next
							// form is swallowed, and this form closes in both cases.
							StoreValuesToBeStored();
							try
							{
								NextForm.UpdateValues();
								NextForm.Visible=true;
								NextForm.Activate();
							}
							catch
							{
							}
							DisposeAndClose();
						}
						// .. else do NOT close, and go forward...
						else if(!((Math.Abs(dValueEnteredInForm) <= Math.Abs(dMaxValueBeforeWarning)) && (Math.Abs(dMinValueBeforeWarning) <= Math.Abs(dValueEnteredInForm))))
						{
							try
							{
								NextForm.Visible = false;
							}
							catch
							{
							}

							// The flag passed is true only when the signed value is above the max.
							// A large negative value passes false even though it failed the range
							// check. This form stays open and hands NextForm to the confirmation
							// form.
							ValueCorrectYesNoForm valueCorrectYesNoForm = new ValueCorrectYesNoForm(this, this.NextForm, (dValueEnteredInForm > dMaxValueBeforeWarning), mainMenuForm);
							valueCorrectYesNoForm.Visible=true;
							valueCorrectYesNoForm.Activate();
						}
					}
					break;
				}

				// On these paths the value is not written to LengthControlX for enter-machine,
				// single-value or troubleshoot. Those three save it to the machine settings
				// through StoreValuesToBeStored. The two summary paths write it to the store and
				// rebuild the summary.
				case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
				case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
				case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                case enumClassCreatedBy.Constructor6_AccesedFromTroubleShootWizard:
				{
					switch(ClassCreatedBy)
					{
						case enumClassCreatedBy.Constructor1_Default:
						{
							newMachineWizard_TemporaryStore.LengthControlX = calculator.Text;
							NextForm = new NewMachineWizard_Step8_TypeLinkLengthForm(mainMenuForm, newMachineWizard_TemporaryStore);
							break;
						}

						case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
						{
							newMachineWizard_TemporaryStore.LengthControlX = calculator.Text;
							NextForm = new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, 9);
							break;
						}

                        case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                        {
                            newMachineWizard_TemporaryStore.LengthControlX = calculator.Text;
                            NextForm = new NewMachineWizard_Summary(newMachineWizard_TemporaryStore, this.sDiggingWindowToEnter, 9, mainMenuForm);
                            break;
                        }


						case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
						{
							NextForm = new TorlaLin.Forms.Settings.MachineSettings.EnterMachine.EnterMachineForm(mainMenuForm, sCurrentExcavatorName, 9, true);
							break;
						}

                        case enumClassCreatedBy.Constructor6_AccesedFromTroubleShootWizard:
                        {
                            NextForm = new TorlaLin.Forms.Troubleshooting.SecondExcavatorTestWizard.WrongMeasurementTest1Form(mainMenuForm, this.iSelectedIndexFromTroubleShoot);
                            break;
                        }

						case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
						{
							newMachineWizard_TemporaryStore.LengthControlX = calculator.Text;
							NextForm = new NewMachineWizard_Step8_TypeLinkLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false, sDiggingWindowToEnter);
							break;
						}

						case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
						{
							NextForm = new TorlaLin.Forms.Digging.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), this.sDiggingWindowToEnter);
							break;
						}


					}

					if(!this.bGoForwardFromStart)
					{
						// If number entered in calculator within boundaries, then all's right, and we can go onward...
						if((Math.Abs(dValueEnteredInForm) <= Math.Abs(dMaxValueBeforeWarning)) && (Math.Abs(dMinValueBeforeWarning) <= Math.Abs(dValueEnteredInForm)))
						{
							StoreValuesToBeStored();
							try
							{
								NextForm.UpdateValues();
								NextForm.Visible=true;
								NextForm.Activate();
							}
							catch
							{
							}
							DisposeAndClose();
						}
						// .. else do NOT close, and go forward...
						else if(!((Math.Abs(dValueEnteredInForm) <= Math.Abs(dMaxValueBeforeWarning)) && (Math.Abs(dMinValueBeforeWarning) <= Math.Abs(dValueEnteredInForm))))
						{
							try
							{
								NextForm.Visible = false;
							}
							catch
							{
							}

							// Same confirmation hand-off as in the wizard group. The next form was
							// built before the check and is kept hidden until the confirmation
							// form acts.
							ValueCorrectYesNoForm valueCorrectYesNoForm = new ValueCorrectYesNoForm(this, this.NextForm, (dValueEnteredInForm > dMaxValueBeforeWarning),mainMenuForm);
							valueCorrectYesNoForm.Visible=true;
							valueCorrectYesNoForm.Activate();
						}
					}
					break;
				}

			}
		}



		/// <summary>
		/// Disables this form and opens the details view for this measurement, passing the current
		/// sign so it can match the picture shown. Nothing in this file enables the form again.
		/// </summary>
		private void DetailsButton_Pressed(object sender, System.EventArgs e)
		{
			this.Enabled = false;
            ZalriVia.MainMenu.Settings.MachineSettings.NewMachineDetails.UpperArmBoltToCtrlArm_DetailsForm newMachineWizard_Details = new ZalriVia.MainMenu.Settings.MachineSettings.NewMachineDetails.UpperArmBoltToCtrlArm_DetailsForm(mainMenuForm, this, "",this.bPositive);
			newMachineWizard_Details.Visible=true;
			newMachineWizard_Details.Activate();
		}

		/// <summary>
		/// Writes the length to the machine settings only on the enter-machine, troubleshoot and
		/// single-value paths. On the other paths the value goes into the temporary store instead.
		/// The single-value path targets the current machine rather than sCurrentExcavatorName.
		/// </summary>
		public override void StoreValuesToBeStored()
		{
			switch(ClassCreatedBy)
			{
				case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
				{
					mainMenuForm.ex.WriteControl_X(sCurrentExcavatorName, calculator.Text);
					break;
				}

				case enumClassCreatedBy.Constructor6_AccesedFromTroubleShootWizard:
                {
                    mainMenuForm.ex.WriteControl_X(sCurrentExcavatorName, calculator.Text);
                    break;
                }

				case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
				{
					mainMenuForm.ex.WriteControl_X(mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);
					break;
				}

			}

			// The value is written in the switch above before this one marks Control_X as set.
			// Both switches name the same three paths and the same machine for each path.
			switch(ClassCreatedBy)
			{
				case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
				{
					mainMenuForm.ex.WriteControl_X_Set(sCurrentExcavatorName, true);
					break;
				}

				case enumClassCreatedBy.Constructor6_AccesedFromTroubleShootWizard:
				{
					mainMenuForm.ex.WriteControl_X_Set(sCurrentExcavatorName, true);
					break;
				}

				case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
				{
					mainMenuForm.ex.WriteControl_X_Set(mainMenuForm.ex.GetCurrentExcavatorName, true);
					break;
				}
			}
		}




		/// <summary>
		/// Repaints the labels and then the current MessageBitmap onto the form surface, then
		/// refreshes the picture box. This order makes every image change also redraw the
		/// instruction text and step counter.
		/// </summary>
		private void DrawPicture()
		{
			this.LabelSettings();
			mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(this.MessageBitmap, Graphics_ZalriViaForm);
			PictureBox_ZalriViaForm.Refresh();
		}


		/// <summary>
		/// Disposes designer components only on an explicit dispose, then hands the rest to the
		/// base form. The controls created at runtime are released in DisposeAndClose instead.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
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
			// NewMachineWizard_Step7_TypeLowerArmBoltToCtrlArm_LengthForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "NewMachineWizard_Step7_TypeLowerArmBoltToCtrlArm_LengthForm";
			this.Text = "NewMachineWizard_Step7_TypeLowerArmBoltToCtrlArm_LengthForm";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
