/*
 * Shows a list of machine, bucket and sensor values to check and opens the settings or calibration
 * form for the entry the user picks. The constructor stores the main menu form and a row index to
 * preselect, then builds the buttons, draws the mode text and fills the list. The list has nine
 * rows when ReadArticBoomBool is true for the current excavator and seven otherwise.
 * SelectButton_Pressed reads the same flag to map the selected row back to a target form, so the
 * two methods must change together. Both button handlers finish by calling DisposeAndClose, which
 * disposes the child controls and then the form itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Sensor.NewSensorWizard;
using TorlaLin.Forms.Settings.BucketSettings.NewBucket;
using TorlaLin.Forms.Settings.MachineSettings.NewMachine;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Sensor;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.Verify_Wizard;

namespace TorlaLin.Forms.Verification.Verify_Wizard
{
	public class ShowWhereToGoWhenDirectlyOnBucket : ZalriViaForm
	{
		private Controls.PictureBoxButton NextButton;
		private Controls.PictureBoxButton SelectButton;

		private TorlaLin.DrawingClasses.GraphicClasses.OneColumnListBox ValuesToCheckListBox;

		/// <summary>
		/// Row to preselect, used by ListBoxSettings as an index into whichever layout it builds.
		/// The same number can mean different rows: 2 is Machine_LengthArm with ArticBoom but
		/// Bucket_LengthFront without it.
		/// </summary>
		private int iListBoxNumberToSelect;
		
		private System.ComponentModel.IContainer components = null;

		public ShowWhereToGoWhenDirectlyOnBucket(MainMenuForm mainMenuFormIncoming, int iListBoxNumberToSelctIncoming)
		{
			InitializeComponent();

			// mainMenuForm and iListBoxNumberToSelect must both be set before
			// AddControlsAndCreateObjects runs. Every settings step dereferences mainMenuForm, and
			// ListBoxSettings reads the index as its last step.
			mainMenuForm = mainMenuFormIncoming;

            iListBoxNumberToSelect = iListBoxNumberToSelctIncoming;

            AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			try
			{
				// Standard window settings are applied before any control is added. The label is
				// then drawn relative to the form's Location.
				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

				// The buttons are created before the list box, and the label is drawn between
				// them.
				ButtonSettings();					
				LabelSettings();
				ListBoxSettings();
			}
			catch (OutOfMemoryException e)
			{
				// On OutOfMemoryException, the user sees two messages, the second giving the
				// managed heap size before collection. A full collection then runs and waits for
				// finalizers before the method calls itself to repeat all three setup steps from
				// the start.
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));

				GC.Collect();
				GC.WaitForPendingFinalizers();
				e.ToString();

				AddControlsAndCreateObjects();  
			}
		}
		
		private void LabelSettings()
		{
			// The current machine mode string is painted straight onto Graphics_ZalriViaForm
			// rather than placed in a label control. The font is scaled by AdjustToScreenSize, and
			// the position is the form's Location plus the side and top offsets from
			// graphicParameters.
			Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
				                                   GetModeCurrentMachine(mainMenuForm),
											SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
									 new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
											Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
											Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
		}

		/// <summary>
		/// Each step is null-checked, so the method still completes if setup never assigned some of
		/// the controls. The handlers are detached after the first Dispose calls, which works
		/// because the fields still hold the same references.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (this.NextButton != null)
			{
				this.NextButton.Dispose();
			}

			if (this.SelectButton != null)
			{
				this.SelectButton.Dispose();
			}

			if (this.PictureBox_ZalriViaForm != null)
			{
				this.PictureBox_ZalriViaForm.Dispose();
			}

			if (this.ValuesToCheckListBox != null)
			{
				this.ValuesToCheckListBox.Dispose();
			}

			if (NextButton != null)
			{
				NextButton.Pressed -= new EventHandler(this.NextButton_Pressed);
			}
			if (SelectButton != null)
			{
				SelectButton.Pressed -= new EventHandler(this.SelectButton_Pressed);
			}

			if (NextButton != null)
			{
				NextButton.Dispose();
			}

			if (SelectButton != null)
			{
				SelectButton.Dispose();
			}

			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}

			if (ValuesToCheckListBox != null)
			{
				ValuesToCheckListBox.Dispose();
			}

            // Last step: the form itself is closed and disposed, after all of its child controls
            // have been dealt with above.
            UseFulDisposeMethods.CloseAndDispose(this);
		}

		private void ButtonSettings()
		{
			// NextButton comes from the wizard next button factory, and SelectButton reuses the
			// edit button. Both take this form as their parent argument and respond through their
			// Pressed event.
			NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
			NextButton.Pressed += new EventHandler(this.NextButton_Pressed);

			SelectButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
			SelectButton.Pressed += new EventHandler(this.SelectButton_Pressed);
			// BringToFront puts SelectButton at the top of the z-order, so it sits over any
			// control that overlaps it.
			SelectButton.BringToFront();
		}

		private void NextButton_Pressed(object sender, EventArgs e)
		{
			// The form is disabled first, so it takes no more input while the next form opens and
			// before it is disposed.
			this.Enabled = false;

			// The follow-up form is created, shown and activated before this form is disposed, so
			// a window stays open throughout the switch.
			Form explainWhatToDoWhenWrongMeasurement = new ExplainWhatToDoWhenWrongMeasurement(mainMenuForm, false);
			explainWhatToDoWhenWrongMeasurement.Visible = true;
			explainWhatToDoWhenWrongMeasurement.Activate();

			this.DisposeAndClose();
		}

		private void SelectButton_Pressed(object sender, EventArgs e)
		{
			// This is the same flag ListBoxSettings used to choose the row layout. Boom sensor
			// calibration, for example, is row 4 with ArticBoom and row 3 without it.
			if (mainMenuForm.ex.ReadArticBoomBool(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm))
			{
				// Each target form receives the selected row index as an argument. Length forms
				// also get the current excavator name, and the bucket length form also gets the
				// current bucket.
				switch (ValuesToCheckListBox.SelectedIndex)
				{
					case 0: //Boom length  
                        TorlaLin.Forms.Settings.MachineSettings.NewMachine.NewMachineWizard_Step3a_TypeBoomLengthForm newMachineWizard_Step3a_TypeBoomLengthForm = new TorlaLin.Forms.Settings.MachineSettings.NewMachine.NewMachineWizard_Step3a_TypeBoomLengthForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex, mainMenuForm.ex.GetCurrentExcavatorName);
						newMachineWizard_Step3a_TypeBoomLengthForm.Visible = true;
						newMachineWizard_Step3a_TypeBoomLengthForm.Activate();
						break;
					case 1: //ArticBoom length
                        TorlaLin.Forms.Settings.MachineSettings.NewMachine.NewMachineWizard_Step3b_TypeArticBoomLengthForm newMachineWizard_Step3b_TypeArticBoomLengthForm = new TorlaLin.Forms.Settings.MachineSettings.NewMachine.NewMachineWizard_Step3b_TypeArticBoomLengthForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex, mainMenuForm.ex.GetCurrentExcavatorName);
						newMachineWizard_Step3b_TypeArticBoomLengthForm.Visible = true;
						newMachineWizard_Step3b_TypeArticBoomLengthForm.Activate();
						break;
					case 2: //Arm length  
                        TorlaLin.Forms.Settings.MachineSettings.NewMachine.NewMachineWizard_Step4a_TypeArmLengthForm newMachineWizard_Step4a_TypeArmLengthForm = new TorlaLin.Forms.Settings.MachineSettings.NewMachine.NewMachineWizard_Step4a_TypeArmLengthForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex, mainMenuForm.ex.GetCurrentExcavatorName);
						newMachineWizard_Step4a_TypeArmLengthForm.Visible = true;
						newMachineWizard_Step4a_TypeArmLengthForm.Activate();
						break;
					case 3: //Bucket front length  
                        TorlaLin.Forms.Settings.BucketSettings.NewBucket.NewBucketWizard_Step3_LengthFrontForm newBucketWizard_Step3_LengthFrontForm = new TorlaLin.Forms.Settings.BucketSettings.NewBucket.NewBucketWizard_Step3_LengthFrontForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex, mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ReadCurrentBucket());
						newBucketWizard_Step3_LengthFrontForm.Visible = true;
						newBucketWizard_Step3_LengthFrontForm.Activate();
						break;
					case 4: //Boom Sensor Calibration  
                        // All calibration rows open NewSensorWizard_Step4_CalibrateForm with the
                        // same trailing arguments, false and 11. Only the enumTypeOfSensor value
                        // changes from row to row.
                        TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm = new TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex, enumTypeOfSensor.BoomSensor, false, 11);
						newSensorWizard_Step4_CalibrateForm.Visible = true;
						newSensorWizard_Step4_CalibrateForm.Activate();
						break;	
					case 5: //ArticBoom Sensor Calibration  
                        TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm_Artic = new TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex, enumTypeOfSensor.ArticBoomSensor, false, 11);
						newSensorWizard_Step4_CalibrateForm_Artic.Visible = true;
						newSensorWizard_Step4_CalibrateForm_Artic.Activate();
						break;	
					case 6: //Arm Sensor Calibration
						// When ReadLaserIncluded is true, arm calibration uses ArmLaserSensor;
						// otherwise it uses ArmSensor.
						if (mainMenuForm.ex.ReadLaserIncluded())
						{
                            TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateFormB = new TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex, enumTypeOfSensor.ArmLaserSensor, false, 11);
							newSensorWizard_Step4_CalibrateFormB.Visible = true;
							newSensorWizard_Step4_CalibrateFormB.Activate();
						}
						else
						{
                            TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateFormC = new TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex, enumTypeOfSensor.ArmSensor, false, 11);
							newSensorWizard_Step4_CalibrateFormC.Visible = true;
							newSensorWizard_Step4_CalibrateFormC.Activate();
						}
						break;	
					case 7: //Bucket Sensor Calibration
						// The stored bucket sensor placement for the current excavator is compared
						// with BucketSensorPlacementDirectlyOnBucket. A match selects
						// BucketSensor_WhenDirectlyOnBucket, and any other placement selects
						// BucketSensor.
						if (mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
						{
                            TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateFormD = new TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex, enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, false, 11);
							newSensorWizard_Step4_CalibrateFormD.Visible = true;
							newSensorWizard_Step4_CalibrateFormD.Activate();
						}
						else
						{
                            TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateFormE = new TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex, enumTypeOfSensor.BucketSensor, false, 11);
							newSensorWizard_Step4_CalibrateFormE.Visible = true;
							newSensorWizard_Step4_CalibrateFormE.Activate();
						}
						break;	
					case 8: //Bucket Sensor placement	
                        // The placement row opens BucketSensorDireclyOnBucketForm. Its argument
                        // order differs from the other forms: excavator name first, then row
                        // index.
                        TorlaLin.Forms.Settings.BucketSettings.NewBucket.BucketSensorDireclyOnBucketForm bucketSensorDireclyOnBucketForm = new TorlaLin.Forms.Settings.BucketSettings.NewBucket.BucketSensorDireclyOnBucketForm(mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName, ValuesToCheckListBox.SelectedIndex);
						bucketSensorDireclyOnBucketForm.Visible = true;
						bucketSensorDireclyOnBucketForm.Activate();
						break;	
					// Any index outside 0 to 8 opens nothing. The form is still closed after the
					// switch.
					default:
						break;
				}
			}
			else
			{
				// This is the seven-row layout with no ArticBoom rows. The targets keep the same
				// order as above and shift down by one or two indices, so the arm length form is
				// row 1 here instead of row 2.
				switch (ValuesToCheckListBox.SelectedIndex)
				{
					case 0: //Boom length  
                        TorlaLin.Forms.Settings.MachineSettings.NewMachine.NewMachineWizard_Step3a_TypeBoomLengthForm newMachineWizard_Step3a_TypeBoomLengthForm = new TorlaLin.Forms.Settings.MachineSettings.NewMachine.NewMachineWizard_Step3a_TypeBoomLengthForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex, mainMenuForm.ex.GetCurrentExcavatorName);
						newMachineWizard_Step3a_TypeBoomLengthForm.Visible = true;
						newMachineWizard_Step3a_TypeBoomLengthForm.Activate();
						break;
					case 1: //Arm length  
                        TorlaLin.Forms.Settings.MachineSettings.NewMachine.NewMachineWizard_Step4a_TypeArmLengthForm newMachineWizard_Step4a_TypeArmLengthForm = new TorlaLin.Forms.Settings.MachineSettings.NewMachine.NewMachineWizard_Step4a_TypeArmLengthForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex, mainMenuForm.ex.GetCurrentExcavatorName);
						newMachineWizard_Step4a_TypeArmLengthForm.Visible = true;
						newMachineWizard_Step4a_TypeArmLengthForm.Activate();
						break;
					case 2: //Bucket front length  
                        TorlaLin.Forms.Settings.BucketSettings.NewBucket.NewBucketWizard_Step3_LengthFrontForm newBucketWizard_Step3_LengthFrontForm = new TorlaLin.Forms.Settings.BucketSettings.NewBucket.NewBucketWizard_Step3_LengthFrontForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex, mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ReadCurrentBucket());
						newBucketWizard_Step3_LengthFrontForm.Visible = true;
						newBucketWizard_Step3_LengthFrontForm.Activate();
						break;
					case 3: //Boom Sensor Calibration  
                        TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm = new TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex, enumTypeOfSensor.BoomSensor, false, 11);
						newSensorWizard_Step4_CalibrateForm.Visible = true;
						newSensorWizard_Step4_CalibrateForm.Activate();
						break;
					case 4: //Arm Sensor Calibration
						// This is the same laser check as in the ArticBoom layout, so both layouts
						// pick the same arm sensor type.
						if (mainMenuForm.ex.ReadLaserIncluded())
						{
                            TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateFormB = new TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex, enumTypeOfSensor.ArmLaserSensor, false, 11);
							newSensorWizard_Step4_CalibrateFormB.Visible = true;
							newSensorWizard_Step4_CalibrateFormB.Activate();
						}
						else
						{
                            TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateFormC = new TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex, enumTypeOfSensor.ArmSensor, false, 11);
							newSensorWizard_Step4_CalibrateFormC.Visible = true;
							newSensorWizard_Step4_CalibrateFormC.Activate();
						}
						break;	
					case 5: //Bucket Sensor Calibration
						// This is the same placement comparison as in the ArticBoom layout. The
						// calibration type depends only on the stored placement, not on the row
						// layout.
						if (mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
						{
                            TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateFormD = new TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex, enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, false, 11);
							newSensorWizard_Step4_CalibrateFormD.Visible = true;
							newSensorWizard_Step4_CalibrateFormD.Activate();
						}
						else
						{
                            TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateFormE = new TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex, enumTypeOfSensor.BucketSensor, false, 11);
							newSensorWizard_Step4_CalibrateFormE.Visible = true;
							newSensorWizard_Step4_CalibrateFormE.Activate();
						}
						break;	
					case 6: //Bucket Sensor placement	
                        TorlaLin.Forms.Settings.BucketSettings.NewBucket.BucketSensorDireclyOnBucketForm bucketSensorDireclyOnBucketForm = new TorlaLin.Forms.Settings.BucketSettings.NewBucket.BucketSensorDireclyOnBucketForm(mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName, ValuesToCheckListBox.SelectedIndex);
						bucketSensorDireclyOnBucketForm.Visible = true;
						bucketSensorDireclyOnBucketForm.Activate();
						break;	
					// Any index outside 0 to 6 opens nothing.
					default:
						break;
				}
			}
			// This runs after every branch, including default. Pressing Select always closes this
			// form, whether or not another form was opened.
			this.DisposeAndClose();
		}

        private void ListBoxSettings()
        {
            // The list is created with this form as parent, TroubleShoot_ValuesToCheck as its
            // first text argument and an empty string as its second.
            ValuesToCheckListBox = new TorlaLin.DrawingClasses.GraphicClasses.OneColumnListBox(this, mainMenuForm.allTextStrings.TroubleShoot_ValuesToCheck, "", mainMenuForm);

            // The AddItem order in each branch defines the row indices that SelectButton_Pressed
            // switches on. Inserting or reordering a row here means renumbering the matching cases
            // there.
            if (mainMenuForm.ex.ReadArticBoomBool(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm))
            {
                ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoom);
                ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthArticBoom);
                ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthArm);
                ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthFront);
                ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_BoomCalibration);
                ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_ArticBoomCalibration);
                ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_ArmCalibration);
                ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_BucketCalibration);
                ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Digging_BucketSensorPlacement);
            }
            else
            {
                // Without ArticBoom, the two ArticBoom rows are left out, which gives seven rows,
                // indexed 0 to 6.
                ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoom);
                ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthArm);
                ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthFront);
                ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_BoomCalibration);
                ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_ArmCalibration);
                ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_BucketCalibration);
                ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Digging_BucketSensorPlacement);
            }

            // The preselected row is set only after all items are added. The value comes from the
            // constructor unchanged and is not range-checked here.
            ValuesToCheckListBox.SelectedIndex = iListBoxNumberToSelect;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is disposed only on explicit disposal, not when finalizing.
			// Base cleanup runs in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout: autoscaling is by DPI against a 96 dpi base, autoscroll is on, and the
		/// client size is set to 638 by 455 before any controls are added at runtime.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "ShowWhereToGoWhenDirectlyOnBucket";
			this.Text = "ShowWhereToGoWhenDirectlyOnBucket";
			this.ResumeLayout(false);

		}
	}
}
