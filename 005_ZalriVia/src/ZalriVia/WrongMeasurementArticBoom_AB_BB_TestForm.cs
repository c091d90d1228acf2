/*
 * Asks the user to choose what to check after a wrong articulated-boom measurement, using a
 * two-item list whose starting selection the caller supplies. The constructor stores the main menu
 * form and that index, then builds the screen: standard window settings, then the Next and Select
 * buttons, then the mode text, then the list. Select opens the editor for the chosen item: index 0
 * opens the boom-length form, and index 1 opens the boom sensor calibration form. Next opens
 * TellWhatToDoWhenWrongTestTwo with the current selection. Both buttons disable or leave this form
 * and end in DisposeAndClose, which releases the controls and closes the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ZalriVia
{
    namespace MainMenu
    {
        namespace SharedFormsDiggingWindows
        {
            namespace VerifyWindows
            {
                namespace TroubleShoot
                {
                    namespace ArticBoom_AB_BB_TestWizard
                    {
                                /// <summary>
                                /// This is the form that wants the user to select the correct value
                                /// of the listbox before moving on to the next form.
                                /// </summary>
                        internal class WrongMeasurementArticBoom_AB_BB_TestForm : GraphicClasses.ZalriViaForm
                        {
                            /// <summary>
                            /// Designer container released in Dispose; InitializeComponent here
                            /// never assigns it.
                            /// </summary>
                            private System.ComponentModel.IContainer components = null;
                            /// <summary>
                            /// Created in ButtonSettings; its handler forwards the list selection
                            /// to the next form.
                            /// </summary>
                            private GraphicClasses.PictureBoxButton NextButton;
                            /// <summary>
                            /// Created in ButtonSettings; its handler picks which editor to open
                            /// from the list selection.
                            /// </summary>
                            private GraphicClasses.PictureBoxButton SelectButton;
                            /// <summary>
                            /// Applied as the list's SelectedIndex in ListBoxSettings; only 0 and 1
                            /// have items.
                            /// </summary>
                            private int iListBoxNumberToSelect;
                            /// <summary>
                            /// Created in ListBoxSettings, the last setup step; both button
                            /// handlers read its SelectedIndex when pressed.
                            /// </summary>
                            private GraphicClasses.OneColumnListBox ValuesToCheckListBox;

                                #region Methods
                        
                                    ///  <summary>
                                    ///  Used for disposal
                                    ///  </summary>
                            protected override void Dispose(bool disposing)
                            {
                                // Releases the container only during an explicit dispose and only
                                // when one exists.
                                if (disposing && (components != null))
                                {
                                    components.Dispose();
                                }
                                // Always runs, so the base form releases its own resources even
                                // without a container.
                                base.Dispose(disposing);
                            }

                            #region InitializeComponent
                            /// <summary>
                            /// Sets 96 DPI autoscaling and a 638x455 client area, batched between
                            /// SuspendLayout and ResumeLayout(false).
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

                                    /// <summary>
                                    /// The constructor. 
                                    /// Holds the mainMenuForm, the list box index to select and the AddControlsAndCreateObjects method.
                                    /// </summary>
                            internal WrongMeasurementArticBoom_AB_BB_TestForm(ZalriVia.MainMenu.MainMenuForm mainMenuFormIncoming, 
                                int iListBoxNumberToSelctIncoming)
                            {
                                // Designer defaults are set first, so the later window settings
                                // are applied on top of them.
                                InitializeComponent();
                                // mainMenuForm comes from the ZalriViaForm base and must be set
                                // before AddControlsAndCreateObjects dereferences it.
                                this.mainMenuForm = mainMenuFormIncoming;
                                // Stored before setup because ListBoxSettings reads it to
                                // preselect a row.
                                this.iListBoxNumberToSelect = iListBoxNumberToSelctIncoming;
                                // Called last, once both fields hold the constructor arguments.
                                AddControlsAndCreateObjects();
                            }

                                    /// <summary>
                                    /// AddControlsAndCreateObjects for the Form.
                                    /// Holds the ButtonSettings and LabelSettings and ListBoxSettings methods.
                                    /// </summary>
                            internal override void AddControlsAndCreateObjects()
                            {
                                    // Only OutOfMemoryException is caught; other exceptions
                                    // propagate out of the constructor.
                                    try
                                    {
                                        // Applied before any control is added; a retry restarts
                                        // from here.
                                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this); //Start and set basics for form

                                        ButtonSettings();   //Adds all the buttons to the form.

                                        LabelSettings();

                                        // The list is built after the buttons, so it exists by the
                                        // time any button is pressed.
                                        ListBoxSettings();
                                    }
                                    catch (System.OutOfMemoryException outMem)
                                    {
                                        // Recovery path: it shows two message boxes, forces a full
                                        // collection, waits for finalizers and calls the method
                                        // again. Unlike the success form, nothing is disposed
                                        // before the retry.
                                        MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                                        MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                                        GC.Collect();
                                        GC.WaitForPendingFinalizers();
                                        outMem.ToString(); //a little trick just to get anything out in the outMem variable
                                        //Restart this method
                                        AddControlsAndCreateObjects();
                                    }
                            }

                                    /// <summary>
                                    /// LabelSettings for the Form.
                                    /// </summary>
                            private void LabelSettings()
                            {
                                //------------------Label Text for the current machine Mode---------------
                                Graphics_ZalriViaForm.DrawString(
                                    mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            }

                                /// <summary>
                                /// Clean the Form.
                                /// </summary>
                            internal override void DisposeAndClose()
                            {
                                // Every step is null-checked. The order is: dispose both buttons,
                                // the picture box and the list, detach both Pressed handlers,
                                // dispose the same four objects again, then close the form.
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
                                    // Removing a newly built EventHandler works because delegates
                                    // with the same target and method compare equal.
                                    NextButton.Pressed -= new EventHandler(NextButton_Pressed);
                                }
                                if (SelectButton != null)
                                {
                                    SelectButton.Pressed -= new EventHandler(SelectButton_Pressed);
                                }
                                // The second pass repeats the same four null-checked disposals
                                // that opened the method.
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
                                // Runs last, after all controls and handlers have been dealt with.
                                UseFulDisposeMethods.CloseAndDispose(this);
                            }

                                    //
                                    // ButtonSettings: 
                                    // Initializes the NextButton and SelectButton and adds event handler's to them with +=.
                                    //
                            private void ButtonSettings()
                            {
                                //--------------------NEXT--------------------
                                NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                                // Detached again in DisposeAndClose.
                                NextButton.Pressed += new EventHandler(NextButton_Pressed);


                                //--------------------EDIT--------------------
                                SelectButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
                                // Detached again in DisposeAndClose.
                                SelectButton.Pressed += new EventHandler(SelectButton_Pressed);
                                // Puts SelectButton on top of the sibling controls present at this
                                // point; the list box is added later in ListBoxSettings.
                                SelectButton.BringToFront();
                            }

                                    //
                                    // NextButton_Pressed
                                    // Btn next is pressed, disable this Form, open the next Form with the selected index,
                                    // show it and then call DisposeAndClose to get rid of this Form.
                                    //
                            void NextButton_Pressed(object sender, EventArgs e)
                            {
                                // Disabling first keeps this form from reacting while the next
                                // form is built.
                                Enabled = false;
                                // The current selection is passed on, so the next form learns
                                // which item the user left highlighted.
                                new TellWhatToDoWhenWrongTestTwo(mainMenuForm,
                                    ValuesToCheckListBox.SelectedIndex)
                                { Visible = true }.Activate();

                                // This form closes only after the next form is visible and
                                // activated.
                                DisposeAndClose();

                            }

                                    //
                                    // SelectButton_Pressed
                                    // The select button opens another Form when pressed, depending on the selected value,
                                    // show it and then call DisposeAndClose to get rid of this Form.
                                    //
                            void SelectButton_Pressed(object sender, EventArgs e)
                            {
                                // The branch follows the item order set in ListBoxSettings. For
                                // example, with the second row (index 1) selected, the calibration
                                // form opens for enumTypeOfSensor.BoomSensor with false and 5 as
                                // its remaining arguments.
                                switch (ValuesToCheckListBox.SelectedIndex)
                                {
                                    // Index 0 is the boom-length item; its form also receives the
                                    // current excavator name.
                                    case (0): // Artic boom length
                                        new Settings.MachineSettings.NewMachine.NewMachineWizard_Step3a_TypeBoomLengthForm
                                        (mainMenuForm, ValuesToCheckListBox.SelectedIndex,
                                          mainMenuForm.ex.GetCurrentExcavatorName)
                                        { Visible = true }.Activate();
                                        break;
                                    // Index 1 is the boom-calibration item added second in
                                    // ListBoxSettings.
                                    case (1):
                                        new Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm
                                        (mainMenuForm, ValuesToCheckListBox.SelectedIndex, Sensor.SerialPortIO.enumTypeOfSensor.BoomSensor, false, 5)
                                        { Visible = true }.Activate();
                                        break;
                                    // Any other index opens nothing, yet the form still closes
                                    // below.
                                    default:
                                        break;
                                }
                                // Runs in every case, including default, so a selection outside
                                // 0–1 closes this form without opening another.
                                DisposeAndClose();
                            }

                                    // LIST
                                    //
                                    // ListBoxSettings: 
                                    // Initializes the ValuesToCheckListBox, adds its items and selects the given index.
                                    //
                            private void ListBoxSettings()
                            {
                                // The list gets TroubleShoot_ValuesToCheck as its first text
                                // argument and an empty string as its second.
                                ValuesToCheckListBox = new ZalriVia.GraphicClasses.OneColumnListBox(this, mainMenuForm.allTextStrings.TroubleShoot_ValuesToCheck, "", mainMenuForm);
                                // Added first, so boom length is index 0, matching case 0 in
                                // SelectButton_Pressed.
                                ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoom);
                                // Added second, so boom calibration is index 1, matching case 1.
                                ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_BoomCalibration);
                                // Set after both items exist, so the given index points at a real
                                // row when it is 0 or 1.
                                ValuesToCheckListBox.SelectedIndex = this.iListBoxNumberToSelect;
                            }
                                #endregion

                        }
                    }
                }
            }

        }
    }
}
