/*
 * A verify-wizard screen that lists machine lengths, sensor calibrations and the bucket sensor
 * placement, and sends the user to the settings form for the chosen entry. ListBoxSettings builds
 * one of two lists depending on ReadArticBoomBool for the current excavator, and
 * SelectButton_Pressed reads the same flag again to map the selected index to a form, so the item
 * order in both methods must stay in step. Next skips the list and opens
 * ExplainWhatToDoWhenWrongMeasurement. Each form opened by Select receives the selected list
 * index, and both button handlers finish by disposing and closing this form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using System.Drawing.Imaging;

using ZalriVia.Sensor;
using ZalriVia.MainMenu.Settings.MachineSettings.NewMachine;
using ZalriVia.MainMenu.Settings.BucketSettings.NewBucket;
using ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.Verify_Wizard
{
    class ShowWhereToGoWhenDirectlyOnBucket : ZalriViaForm
    {

        #region sub classes

        PictureBoxButton NextButton;
        PictureBoxButton SelectButton;
        /// <summary>
        /// Filled by ListBoxSettings with nine entries when ReadArticBoomBool is true and seven
        /// otherwise; its SelectedIndex drives SelectButton_Pressed.
        /// </summary>
        OneColumnListBox ValuesToCheckListBox;
        /// <summary>
        /// Index to preselect in the list, given by the caller; it must fit the layout that
        /// ListBoxSettings picks for the current excavator.
        /// </summary>
        private int iListBoxNumberToSelect;


        #endregion   
        /// <summary>
        /// Stores the main menu form and the preselect index before AddControlsAndCreateObjects,
        /// which reads both.
        /// </summary>
        internal ShowWhereToGoWhenDirectlyOnBucket(MainMenuForm mainMenuFormIncoming, int iListBoxNumberToSelctIncoming)
		{
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.iListBoxNumberToSelect = iListBoxNumberToSelctIncoming;

			this.AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Buttons are created before the list box, and the list box before anything reads its
		/// SelectedIndex; on OutOfMemoryException the method reports memory use, forces a
		/// collection and restarts itself.
		/// </summary>
		internal override void AddControlsAndCreateObjects()
		{
			try
			{
				mainMenuForm.gmc.windowMet.SetStandardWindowSettings((ZalriViaForm)this);

                this.ButtonSettings();
				this.LabelSettings();
                this.ListBoxSettings();
                
			}
			catch (OutOfMemoryException obvious)
			{
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());
				System.GC.Collect();
				System.GC.WaitForPendingFinalizers();
				obvious.ToString();
				this.AddControlsAndCreateObjects();
				
			}

		}
		/// <summary>
		/// Draws only the machine mode line, at the form's location plus the tracking-label
		/// offsets, with the font scaled by AdjustToScreenSize.
		/// </summary>
		private void LabelSettings()
		{
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                   new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

		}

        /// <summary>
        /// Disposes the buttons, picture box and list box and unhooks both Pressed handlers, each
        /// step guarded by a null check so a partly built form can still be closed; CloseAndDispose
        /// is the final step.
        /// </summary>
        internal override void DisposeAndClose()
        {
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
            if (NextButton != null)
            {
                NextButton.Pressed -= this.NextButton_Pressed;
            }
            if (SelectButton != null)
            {
                SelectButton.Pressed -= this.SelectButton_Pressed;
            }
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
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Next comes from GetWizardNextButtonCalculator and Select from GetEditButton;
        /// SelectButton is raised in the z-order with BringToFront right after it is created.
        /// </summary>
        private void ButtonSettings()
        {
            this.NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            // Handlers attached here are detached again in DisposeAndClose.
            NextButton.Pressed += new EventHandler(NextButton_Pressed);

            SelectButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            SelectButton.Pressed += new EventHandler(SelectButton_Pressed);

            SelectButton.BringToFront();
            
        }

        /// <summary>
        /// Uses the two-argument constructor, which makes the next screen draw the
        /// TroubleShoot_GoToTheVerifyMenu text; the false argument has no effect on that.
        /// </summary>
        void NextButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            ExplainWhatToDoWhenWrongMeasurement explainWhatToDoWhenWrongMeasurement = new ExplainWhatToDoWhenWrongMeasurement(this.mainMenuForm, false);
            explainWhatToDoWhenWrongMeasurement.Visible = true; explainWhatToDoWhenWrongMeasurement.Activate();
            this.DisposeAndClose();

        }

        /// <summary>
        /// Opens the form that edits or recalibrates the entry selected in the list, then closes
        /// this screen.
        /// </summary>
        void SelectButton_Pressed(object sender, EventArgs e)
        {
            // Re-reads ReadArticBoomBool to pick the index map that matches the list
            // ListBoxSettings built; with it true there are nine entries, 0 to 8.
            if (mainMenuForm.ex.ReadArticBoomBool(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm))
            {
                // Mapping with ArticBoom: 0 boom length, 1 ArticBoom length, 2 arm length, 3
                // bucket front length, 4 to 7 boom, ArticBoom, arm and bucket calibration, 8
                // bucket sensor placement. For example index 5 opens the calibrate form for
                // ArticBoomSensor.
                switch (this.ValuesToCheckListBox.SelectedIndex)
                {
                    case 0:
                        {
                            // Each wizard form is created with the main menu form, the selected
                            // index and the current excavator name, then made visible and
                            // activated before this form closes at the end of the handler.
                            NewMachineWizard_Step3a_TypeBoomLengthForm newMachineWizard_Step3_TypeBoomLengthForm = new NewMachineWizard_Step3a_TypeBoomLengthForm(this.mainMenuForm, this.ValuesToCheckListBox.SelectedIndex, this.mainMenuForm.ex.GetCurrentExcavatorName);

                            newMachineWizard_Step3_TypeBoomLengthForm.Visible = true; newMachineWizard_Step3_TypeBoomLengthForm.Activate();
                        } break;
                    case 1:
                        {
                            NewMachineWizard_Step3b_TypeArticBoomLengthForm newMachineWizard_Step3_TypeArticBoomLengthForm = new NewMachineWizard_Step3b_TypeArticBoomLengthForm(this.mainMenuForm, this.ValuesToCheckListBox.SelectedIndex, this.mainMenuForm.ex.GetCurrentExcavatorName);

                            newMachineWizard_Step3_TypeArticBoomLengthForm.Visible = true; newMachineWizard_Step3_TypeArticBoomLengthForm.Activate();
                        } break;
                    case 2:
                        {
                            NewMachineWizard_Step4a_TypeArmLengthForm newMachineWizard_Step4_TypeArmLengthForm = new NewMachineWizard_Step4a_TypeArmLengthForm(this.mainMenuForm, this.ValuesToCheckListBox.SelectedIndex, this.mainMenuForm.ex.GetCurrentExcavatorName);

                            newMachineWizard_Step4_TypeArmLengthForm.Visible = true; newMachineWizard_Step4_TypeArmLengthForm.Activate();
                        } break;
                    case 3:
                        {
                            // The bucket length form also receives the current bucket read by
                            // ReadCurrentBucket, after the excavator name.
                            NewBucketWizard_Step3_LengthFrontForm newBucketWizard_Step3_FrontLengthForm = new NewBucketWizard_Step3_LengthFrontForm(this.mainMenuForm, this.ValuesToCheckListBox.SelectedIndex, this.mainMenuForm.ex.GetCurrentExcavatorName, this.mainMenuForm.ex.ReadCurrentBucket());

                            newBucketWizard_Step3_FrontLengthForm.Visible = true; newBucketWizard_Step3_FrontLengthForm.Activate();
                        } break;
                    case 4:
                        {
                            // All calibrate forms get false and 11 as their last two arguments;
                            // only the sensor type differs between cases.
                            NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm = new NewSensorWizard_Step4_CalibrateForm(this.mainMenuForm, this.ValuesToCheckListBox.SelectedIndex, SerialPortIO.enumTypeOfSensor.BoomSensor, false, 11);

                            newSensorWizard_Step4_CalibrateForm.Visible = true; newSensorWizard_Step4_CalibrateForm.Activate();
                        } break;
                    case 5:
                        {
                            NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm = new NewSensorWizard_Step4_CalibrateForm(this.mainMenuForm, this.ValuesToCheckListBox.SelectedIndex, SerialPortIO.enumTypeOfSensor.ArticBoomSensor, false, 11);

                            newSensorWizard_Step4_CalibrateForm.Visible = true; newSensorWizard_Step4_CalibrateForm.Activate();
                        } break;
                    case 6:
                        {
                            // Arm calibration uses ArmLaserSensor when ReadLaserIncluded is true
                            // and ArmSensor otherwise.
                            if (mainMenuForm.ex.ReadLaserIncluded())
                            {
                                NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm = new NewSensorWizard_Step4_CalibrateForm(this.mainMenuForm, this.ValuesToCheckListBox.SelectedIndex, SerialPortIO.enumTypeOfSensor.ArmLaserSensor, false, 11);

                                newSensorWizard_Step4_CalibrateForm.Visible = true; newSensorWizard_Step4_CalibrateForm.Activate();
                            }
                            else
                            {
                                NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm = new NewSensorWizard_Step4_CalibrateForm(this.mainMenuForm, this.ValuesToCheckListBox.SelectedIndex, SerialPortIO.enumTypeOfSensor.ArmSensor, false, 11);

                                newSensorWizard_Step4_CalibrateForm.Visible = true; newSensorWizard_Step4_CalibrateForm.Activate();
                            }
                        } break;
                    case 7:
                        {
                            // Bucket calibration picks BucketSensor_WhenDirectlyOnBucket when the
                            // stored placement for the current excavator equals
                            // BucketSensorPlacementDirectlyOnBucket, else BucketSensor.
                            if (mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                            {
                                NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm = new NewSensorWizard_Step4_CalibrateForm(this.mainMenuForm, this.ValuesToCheckListBox.SelectedIndex, SerialPortIO.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, false, 11);

                                newSensorWizard_Step4_CalibrateForm.Visible = true; newSensorWizard_Step4_CalibrateForm.Activate();
                            }
                            else
                            {
                                NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm = new NewSensorWizard_Step4_CalibrateForm(this.mainMenuForm, this.ValuesToCheckListBox.SelectedIndex, SerialPortIO.enumTypeOfSensor.BucketSensor, false, 11);

                                newSensorWizard_Step4_CalibrateForm.Visible = true; newSensorWizard_Step4_CalibrateForm.Activate();
                            }
                        } break;
                    case 8:
                        {
                            // The placement form takes the excavator name before the list index,
                            // the reverse of the wizard forms above.
                            BucketSensorDireclyOnBucketForm bucketSensorDireclyOnBucketForm = new BucketSensorDireclyOnBucketForm(this.mainMenuForm, this.mainMenuForm.ex.GetCurrentExcavatorName, this.ValuesToCheckListBox.SelectedIndex);

                            bucketSensorDireclyOnBucketForm.Visible = true; bucketSensorDireclyOnBucketForm.Activate();
                        } break;

                }


            }
            else
            {
                // Mapping without ArticBoom, seven entries: 0 boom length, 1 arm length, 2 bucket
                // front length, 3 to 5 boom, arm and bucket calibration, 6 bucket sensor
                // placement. So index 2 opens NewBucketWizard_Step3_LengthFrontForm here but the
                // arm length form in the other branch.
                switch (this.ValuesToCheckListBox.SelectedIndex)
                {
                    case 0:
                        {
                            // Same as index 0 of the other branch; the arm length form moves to
                            // index 1 because the ArticBoom length entry is absent.
                            NewMachineWizard_Step3a_TypeBoomLengthForm newMachineWizard_Step3_TypeBoomLengthForm = new NewMachineWizard_Step3a_TypeBoomLengthForm(this.mainMenuForm, this.ValuesToCheckListBox.SelectedIndex, this.mainMenuForm.ex.GetCurrentExcavatorName);

                            newMachineWizard_Step3_TypeBoomLengthForm.Visible = true; newMachineWizard_Step3_TypeBoomLengthForm.Activate();
                        } break;
                    case 1:
                        {
                            NewMachineWizard_Step4a_TypeArmLengthForm newMachineWizard_Step4_TypeArmLengthForm = new NewMachineWizard_Step4a_TypeArmLengthForm(this.mainMenuForm, this.ValuesToCheckListBox.SelectedIndex, this.mainMenuForm.ex.GetCurrentExcavatorName);

                            newMachineWizard_Step4_TypeArmLengthForm.Visible = true; newMachineWizard_Step4_TypeArmLengthForm.Activate();
                        } break;
                    case 2:
                        {
                            NewBucketWizard_Step3_LengthFrontForm newBucketWizard_Step3_FrontLengthForm = new NewBucketWizard_Step3_LengthFrontForm(this.mainMenuForm, this.ValuesToCheckListBox.SelectedIndex, this.mainMenuForm.ex.GetCurrentExcavatorName, this.mainMenuForm.ex.ReadCurrentBucket());

                            newBucketWizard_Step3_FrontLengthForm.Visible = true; newBucketWizard_Step3_FrontLengthForm.Activate();
                        } break;
                    // Index 3 is boom calibration here, while with ArticBoom it is bucket front
                    // length.
                    case 3:
                        {
                            NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm = new NewSensorWizard_Step4_CalibrateForm(this.mainMenuForm, this.ValuesToCheckListBox.SelectedIndex, SerialPortIO.enumTypeOfSensor.BoomSensor, false, 11);

                            newSensorWizard_Step4_CalibrateForm.Visible = true; newSensorWizard_Step4_CalibrateForm.Activate();
                        } break;
                    case 4:
                        {
                            // Same laser check as the ArticBoom branch, only at index 4.
                            if (mainMenuForm.ex.ReadLaserIncluded())
                            {
                                NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm = new NewSensorWizard_Step4_CalibrateForm(this.mainMenuForm, this.ValuesToCheckListBox.SelectedIndex, SerialPortIO.enumTypeOfSensor.ArmLaserSensor, false, 11);

                                newSensorWizard_Step4_CalibrateForm.Visible = true; newSensorWizard_Step4_CalibrateForm.Activate();
                            }
                            else
                            {
                                NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm = new NewSensorWizard_Step4_CalibrateForm(this.mainMenuForm, this.ValuesToCheckListBox.SelectedIndex, SerialPortIO.enumTypeOfSensor.ArmSensor, false, 11);

                                newSensorWizard_Step4_CalibrateForm.Visible = true; newSensorWizard_Step4_CalibrateForm.Activate();
                            }
                        } break;
                    case 5:
                        {
                            // Same placement check as the ArticBoom branch, at index 5.
                            if (mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                            {
                                NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm = new NewSensorWizard_Step4_CalibrateForm(this.mainMenuForm, this.ValuesToCheckListBox.SelectedIndex, SerialPortIO.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, false, 11);

                                newSensorWizard_Step4_CalibrateForm.Visible = true; newSensorWizard_Step4_CalibrateForm.Activate();
                            }
                            else
                            {
                                NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm = new NewSensorWizard_Step4_CalibrateForm(this.mainMenuForm, this.ValuesToCheckListBox.SelectedIndex, SerialPortIO.enumTypeOfSensor.BucketSensor, false, 11);

                                newSensorWizard_Step4_CalibrateForm.Visible = true; newSensorWizard_Step4_CalibrateForm.Activate();
                            }
                        } break;
                    // The last entry, 6 here and 8 in the other branch, opens the bucket sensor
                    // placement form in both cases.
                    case 6:
                        {
                            BucketSensorDireclyOnBucketForm bucketSensorDireclyOnBucketForm = new BucketSensorDireclyOnBucketForm(this.mainMenuForm, this.mainMenuForm.ex.GetCurrentExcavatorName, this.ValuesToCheckListBox.SelectedIndex);

                            bucketSensorDireclyOnBucketForm.Visible = true; bucketSensorDireclyOnBucketForm.Activate();
                        } break;

                }
            }

            // Runs whatever the index was; when SelectedIndex matches no case, no form is opened
            // and this screen still closes.
            this.DisposeAndClose();

        }

        /// <summary>
        /// Builds the list in the order SelectButton_Pressed maps: lengths first, then
        /// calibrations, then bucket sensor placement; the ArticBoom entries are added only when
        /// ReadArticBoomBool is true.
        /// </summary>
        private void ListBoxSettings()
        {
            // Created with this form, TroubleShoot_ValuesToCheck, an empty string and the main
            // menu form; items are appended one by one below.
            ValuesToCheckListBox = new ZalriVia.GraphicClasses.OneColumnListBox((ZalriViaForm)this, mainMenuForm.allTextStrings.TroubleShoot_ValuesToCheck, "", mainMenuForm);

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

				// The placement entry is last in both layouts, index 8 here.
				ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Digging_BucketSensorPlacement);

            }
            else
            {
                // Same order without the ArticBoom length and ArticBoom calibration entries,
                // giving seven items.
                ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoom);
                ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthArm);

                ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthFront);

                ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_BoomCalibration);

                ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_ArmCalibration);
                ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_BucketCalibration);

				ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Digging_BucketSensorPlacement);
            }


			// Preselects the index given to the constructor; with ReadArticBoomBool false only 0
			// to 6 have items, with it true 0 to 8.
			ValuesToCheckListBox.SelectedIndex = this.iListBoxNumberToSelect;
        }
        /// <summary>
        /// Disposes the designer container when disposing, then lets the base form release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Designer layout: 638 by 455 client area, DPI scaling based on 96 dpi, and auto scroll
        /// on.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // ShowWhereToGoWhenDirectlyOnBucket
            //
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
