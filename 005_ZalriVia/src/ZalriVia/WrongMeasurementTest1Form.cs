/*
 * A troubleshooting wizard step that lists five values to check after a wrong test result, with
 * the entry chosen by the caller preselected. Next opens TellWhatToDoWhenWrongTestOne with the
 * selected index. Select opens the editing form that matches the selected index. Both handlers end
 * with DisposeAndClose, which releases the buttons, drawing surface and list box, detaches the
 * handlers and closes the form. The item order in ListBoxSettings and the switch cases in
 * SelectButton_Pressed must stay aligned.
 */
using System;
using System.Drawing;

namespace ZalriVia
{
    namespace MainMenu
    {
        namespace SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ExcavatorTest2Wizard
        {
            internal class WrongMeasurementTest1Form :GraphicClasses.ZalriViaForm
            {


                GraphicClasses.PictureBoxButton NextButton;
                GraphicClasses.PictureBoxButton SelectButton;

                GraphicClasses.OneColumnListBox ValuesToCheckListBox;

                /// <summary>
                /// Caller-supplied index applied as the initial list selection in ListBoxSettings;
                /// for example, 4 preselects the Digging_BucketSensorPlacement entry.
                /// </summary>
                int iListBoxNumberToSelect;

                System.ComponentModel.IContainer components;

                /// <summary>
                /// Stores the main menu form and the index before AddControlsAndCreateObjects,
                /// which needs both to build the list.
                /// </summary>
                internal WrongMeasurementTest1Form(MainMenuForm mainMenuFormIncoming, int iListBoxNumberToSelctIncoming)
                {

                    InitializeComponent();

                    mainMenuForm = mainMenuFormIncoming;

                    iListBoxNumberToSelect = iListBoxNumberToSelctIncoming;

                    AddControlsAndCreateObjects();
                }

                internal override void AddControlsAndCreateObjects()
                {
                    try
                    {
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
        

                        ButtonSettings();

                        LabelSettings();

                        ListBoxSettings();

                    }
                    catch (System.OutOfMemoryException ex)
                    {
                        // Nothing is disposed before the forced collection here. The recursive
                        // call rebuilds the buttons, label and list box, and each further failure
                        // starts another attempt.
                        System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                        System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());

                        GC.Collect();  // Garbage collect everything even if marked to be kept

                        GC.WaitForPendingFinalizers();  // Wait till Finalize's have been executed.
                                                        // All Finalize's execution take quite some time and is perfomed in a sepearate thread
                                                        // so we wait here till all have been done.

                        ex.ToString();

                        AddControlsAndCreateObjects();
                    }
                }


                /// <summary>
                /// Draws the current machine mode text onto the form's graphics at the form's
                /// location plus the side and top offsets from graphicParameters.
                /// </summary>
                private void LabelSettings()
                {
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                }


                /// <summary>
                /// Releases the buttons, drawing surface and list box, detaches the Pressed
                /// handlers and then closes the form. Both button handlers call it as their last
                /// step, after any reading of the list box selection.
                /// </summary>
                internal override void DisposeAndClose()
                {
                    if (NextButton != null) { NextButton.Dispose(); }
                    if (SelectButton != null) { SelectButton.Dispose(); }
                   
                    if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
                    if (ValuesToCheckListBox != null) { ValuesToCheckListBox.Dispose(); }

                    if (NextButton != null) { NextButton.Pressed -= new EventHandler(NextButton_Pressed); }
                    if (SelectButton != null) { SelectButton.Pressed -= new EventHandler(SelectButton_Pressed); }

                    if (NextButton != null) { NextButton.Dispose(); }
                    if (SelectButton != null) { SelectButton.Dispose(); }

                    if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose();   }
                    if (ValuesToCheckListBox != null) { ValuesToCheckListBox.Dispose(); }


                    UseFulDisposeMethods.CloseAndDispose(this);

                }

                private void ButtonSettings()
                {

                    

                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);

                    NextButton.Pressed += new EventHandler(NextButton_Pressed);

                    SelectButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);

                    SelectButton.Pressed += new EventHandler(SelectButton_Pressed);

                    // Moved to the top of the z-order so it is not hidden behind another control
                    // placed at the same spot.
                    SelectButton.BringToFront();
                }

                /// <summary>
                /// The selected index is read and handed to the next form before DisposeAndClose
                /// disposes the list box; reading it afterwards would use a disposed control.
                /// </summary>
                void NextButton_Pressed(object sender, EventArgs e)
                {

                    this.Enabled = false;
                    TellWhatToDoWhenWrongTestOne newForm = new TellWhatToDoWhenWrongTestOne(mainMenuForm, ValuesToCheckListBox.SelectedIndex);
                    newForm.Visible = true;
                    newForm.Activate();

                    DisposeAndClose();
                }

                void SelectButton_Pressed(object sender, EventArgs e)
                {

                    // Each case matches the item added at the same position in ListBoxSettings: 0
                    // Machine_LengthCtrl, 1 Machine_LengthLowerArmBoltToCtrlArm, 2
                    // Machine_LengthUpperArmBoltToCtrlArm, 3 TroubleShoot_ControlArmCalibration, 4
                    // Digging_BucketSensorPlacement. An index outside 0 to 4 opens no form, but
                    // this form is still closed below.
                    switch (ValuesToCheckListBox.SelectedIndex)
                    {
                        case 0:
                            // Passes the current excavator name and then the selected index, the
                            // reverse of the argument order used in cases 1 and 2.
                            ZalriVia.MainMenu.Settings.MachineSettings.NewMachine.
                                NewMachineWizard_Step5_TypeCtrlLengthForm newForm0 = new ZalriVia.MainMenu.Settings.MachineSettings.NewMachine.
                                    NewMachineWizard_Step5_TypeCtrlLengthForm(mainMenuForm,
                                   mainMenuForm.ex.GetCurrentExcavatorName,ValuesToCheckListBox.SelectedIndex);
                            newForm0.Visible = true;
                            newForm0.Activate();

                            break;


                        case 1:
                            ZalriVia.MainMenu.Settings.MachineSettings.NewMachine.
                                NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm newForm1 = new ZalriVia.MainMenu.Settings.MachineSettings.NewMachine.
                                    NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex,
                                    mainMenuForm.ex.GetCurrentExcavatorName);

                            newForm1.Visible = true;
                            newForm1.Activate();

                            break;

                        case 2:

                            ZalriVia.MainMenu.Settings.MachineSettings.NewMachine.
                                NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm newForm2 = new ZalriVia.MainMenu.Settings.MachineSettings.NewMachine.
                                    NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex,
                                    mainMenuForm.ex.GetCurrentExcavatorName);

                            newForm2.Visible = true;
                            newForm2.Activate();

                            break;

                        case 3:

                            // The calibration form gets fixed arguments rather than the selected
                            // index; the 3 passed here equals the case value.
                            Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newForm3 =
                                new Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm
                                (mainMenuForm, 3, Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor, false, 1);
                            newForm3.Visible = true;
                            newForm3.Activate();
                            break;


                        case 4:

                            Settings.MachineSettings.NewMachine.
                                BucketSensorDireclyOnBucketForm newForm4 = new Settings.MachineSettings.NewMachine.
                                    BucketSensorDireclyOnBucketForm(mainMenuForm,
                                   mainMenuForm.ex.GetCurrentExcavatorName, ValuesToCheckListBox.SelectedIndex,
                                   Settings.MachineSettings.NewMachine.BucketSensorDireclyOnBucketForm.enumClassCreatedBy.Constructor6_FromTroubleShootDirectlyOnBucketExcavatorTest2);

                            newForm4.Visible = true;
                            newForm4.Activate();



                            break;
                    }


                    // Runs after the switch for every index, including one that matched no case.
                    DisposeAndClose();
                }

                private void ListBoxSettings()
                {
                    ValuesToCheckListBox = new GraphicClasses.OneColumnListBox(this, mainMenuForm.allTextStrings.TroubleShoot_ValuesToCheck, "", mainMenuForm);


                    // Item positions are the indices that the switch in SelectButton_Pressed and
                    // the next form rely on. Inserting or reordering entries shifts every later
                    // index; for example, a new first item would make index 0 open the wrong form.
                    ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthCtrl);

                    ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthLowerArmBoltToCtrlArm);

                    ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthUpperArmBoltToCtrlArm);

                    ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_ControlArmCalibration);

                    ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Digging_BucketSensorPlacement);

                    // Set after all five items are added, so indices 0 to 4 refer to existing
                    // entries.
                    ValuesToCheckListBox.SelectedIndex = iListBoxNumberToSelect;
                }

                /// <summary>
                /// Designer disposal: releases the component container when one exists, then the
                /// base form.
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
                    // WrongMeasurementTest1Form
                    // 
                    this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
                    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
                    this.AutoScroll = true;
                    this.ClientSize = new System.Drawing.Size(638, 455);
                    this.Name = "WrongMeasurementTest1Form";
                    this.Text = "WrongMeasurementTest1Form";
                    this.ResumeLayout(false);

                }

                #endregion

            }
        }
    }
}
