/*
 * Shows the troubleshooting menu: a two-column list of tests whose second column reads OK or "-",
 * plus buttons to open the selected test or return to the verification menu. During setup it reads
 * the excavator's ArticBoom flag, which decides both the rows listed and which wizard each row
 * index opens. Rows are added in a fixed order, and each next row appears only when the previous
 * test's stored result reads true. The list therefore stops at the first test that is not OK, and
 * its last row is preselected. Select or Back shows the next window, and then DisposeAndClose
 * releases the controls and closes this one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot
{
    internal class MainTroubleshoot_form : ZalriViaForm
    {
        private System.ComponentModel.IContainer components;
        private PictureBoxButton BackButton;
        private TwoColumnListBox testListBox;
        /// <summary>
        /// This flag is read once in AddControlsAndCreateObjects. When true, the list gains a third
        /// excavator test row, which shifts the later row indices, so SelectButton_Pressed must
        /// branch on the same flag to open the matching wizard.
        /// </summary>
        private bool bExcavatorHasArticBoom;
        private PictureBoxButton SelectButton;
        /// <summary>
        /// This follows the designer pattern: the component container is disposed only when
        /// disposing is true, and then the base form releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "MainTroubleshoot_form";
            this.Text = "MainTroubleshoot_form";
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// The standard window settings are applied once here, outside AddControlsAndCreateObjects,
        /// so its OutOfMemoryException retry does not repeat them.
        /// </summary>
        internal MainTroubleshoot_form(MainMenuForm mainMenuFormIncoming)
        {
            this.InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }
        private void LabelSettings()
        {
            this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
        }
        /// <summary>
        /// On OutOfMemoryException this shows two message boxes, forces a collection, waits for
        /// finalizers and calls itself again. There is no retry count, so it repeats until all
        /// setup steps complete.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // The flag must be read before ListBoxSettings runs, because the list contents
                // branch on it.
                bExcavatorHasArticBoom = mainMenuForm.ex.GetCurrentExcavatorArticBoomBool(mainMenuForm);
                ButtonSettings();
                LabelSettings();
                // The list is built after the buttons and the mode label, as the last setup step.
                ListBoxSettings();
            }


            catch (OutOfMemoryException Exc)
            {
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                GC.Collect();
                GC.WaitForPendingFinalizers();
                Exc.ToString();

                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Each check calls ReturnPath_Verification_And_TroubleShoot with a test key, and that call
        /// writes its out values into shared fields on mainMenuForm.ex. C# evaluates arguments left
        /// to right, so the bLengthMeasurement passed to DigSet_ReturnBoolValue is the value that
        /// call has just written. With the flag set the keys are checked in the order 1, 2, 0, 6,
        /// 4, 5; without it, 1, 2, 0, 4, 5.
        /// </summary>
        private void ListBoxSettings()
        {
            //Create Listbox
            testListBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.TroubleShoot_Test, String.Empty, mainMenuForm);
            // With the flag set, the row order is: sensor direction, first, second and third
            // excavator test, then first and second bucket test. The key 6 check and the third
            // excavator row exist only in this branch.
            if (bExcavatorHasArticBoom)
            {
                this.testListBox.AddItem(mainMenuForm.allTextStrings.Troubleshoot_SensorDirectionTest);
                // Example: if key 1 reads true and key 2 reads false, the list holds the sensor
                // row marked OK and the first excavator row marked "-", and no later checks run.
                if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(1, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                {
                    this.testListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_OK);
                    this.testListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_FirstExcavatorTest);
                    if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                    {
                        this.testListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_OK);
                        this.testListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_SecondExcavatorTest);
                        if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            this.testListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_OK);
                            this.testListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_ThirdExcavatorTest);
                            if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                            {
                                this.testListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_OK);
                                this.testListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_FirstBucketTest);
                                if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                                {
                                    this.testListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_SecondBucketTest);
                                    this.testListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_OK);
                                    if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                                    {
                                        this.testListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_OK);
                                    }
                                    else
                                    {
                                        this.testListBox.AddItemSecondColum("-");
                                    }
                                }
                                else
                                {
                                    this.testListBox.AddItemSecondColum("-");
                                }
                            }
                            else
                            {
                                this.testListBox.AddItemSecondColum("-");
                            }
                        }
                        else
                        {
                            this.testListBox.AddItemSecondColum("-");
                        }
                    }
                    else
                    {
                        this.testListBox.AddItemSecondColum("-");
                    }
                }
                else
                {
                    this.testListBox.AddItemSecondColum("-");
                }
            }
            else
            {
                // Without the flag, the same chain runs without the third excavator test. It gives
                // at most five rows: sensor direction, first and second excavator test, then first
                // and second bucket test.
                this.testListBox.AddItem(mainMenuForm.allTextStrings.Troubleshoot_SensorDirectionTest);
                if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(1, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                {
                    this.testListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_OK);
                    this.testListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_FirstExcavatorTest);
                    if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                    {
                        this.testListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_OK);
                        this.testListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_SecondExcavatorTest);
                        if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            this.testListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_OK);
                            this.testListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_FirstBucketTest);
                            if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                            {
                                this.testListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_OK);
                                this.testListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_SecondBucketTest);
                                if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                                {
                                    this.testListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_OK);
                                }
                                else
                                {
                                    this.testListBox.AddItemSecondColum("-");
                                }
                            }
                            else
                            {
                                this.testListBox.AddItemSecondColum("-");
                            }
                        }
                        else
                        {
                            this.testListBox.AddItemSecondColum("-");
                        }
                    }
                    else
                    {
                        this.testListBox.AddItemSecondColum("-");
                    }
                }
                else
                {
                    this.testListBox.AddItemSecondColum("-");
                }
            }
            //Marks SelectedIndex which marks the last notOK test. If all tests are OK, the last line is chosen
            if (testListBox.NumberOfItems - 1 >= 0)
            {
                // Example: three rows give NumberOfItems - 1 = 2, selecting the third row. The
                // else branch only handles a list that reports no items.
                this.testListBox.SelectedIndex = testListBox.NumberOfItems - 1;

            }
            else
            {
                this.testListBox.SelectedIndex = 0;
            }
            
        }
        private void ButtonSettings()
        {
            // The back button is wired to the verification menu. Its handler is detached again in
            // DisposeAndClose.
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            //Select button
            SelectButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this);
            SelectButton.Pressed += new EventHandler(SelectButton_Pressed);
            // BringToFront keeps the view button above other controls that may overlap it on this
            // form.
            SelectButton.BringToFront();
        }
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // The form is disabled first so further presses are ignored while the verification
            // window is created.
            this.Enabled = false;

            // Back returns to the main verification window, which is shown before this form
            // closes.
            VerificationWindows.MainVerificationWindow MVW = new ZalriVia.MainMenu.VerificationWindows.MainVerificationWindow(mainMenuForm);
            MVW.Visible = true;
            MVW.Activate();
            //Dispose of all used resoursec and close the form
            this.DisposeAndClose();
        }
        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            // Row indices map to wizards differently per flag. With it set: 1 opens the BB_ABB
            // movement form, 2 ExcavatorTest2, 3 the AB_BB movement form, 4 Test3 and 5
            // BucketTestTwo. Without it: 1 opens TestOne, 2 ExcavatorTest2, 3 Test3 and 4
            // BucketTestTwo. Every wizard here starts at FirstPart with 0 as its third argument.
            switch (testListBox.SelectedIndex)
            {
                case 0:
                    //Sensor Direction Test
                    ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.SensorDirectionWizard.SensorDirectionWizardForm SDWF = new
                        ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.SensorDirectionWizard.SensorDirectionWizardForm(mainMenuForm, false, false);
                    // Index 0 opens the sensor direction wizard with both of its boolean arguments
                    // false, whatever the flag.
                    SDWF.Visible = true;
                    SDWF.Activate();
                    break;
                case 1:
                    //MoveExcavatorFirstTime
                    if (bExcavatorHasArticBoom)
                    {
                        ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ArticBoom_BB_ABB_TestWizard.MoveExcavatorArticBoom_BB_ABB_TestForm MEMAF = new
                        ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ArticBoom_BB_ABB_TestWizard.MoveExcavatorArticBoom_BB_ABB_TestForm(mainMenuForm, PointInSequenceTroubleShootWizard.FirstPart, 0);
                        MEMAF.Visible = true;
                        MEMAF.Activate();
                    }
                    else
                    {
                        ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.TestOneWizard.MoveExcavatorTestOneForm MEMAF = new
                        ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.TestOneWizard.MoveExcavatorTestOneForm(mainMenuForm, PointInSequenceTroubleShootWizard.FirstPart, 0);
                        MEMAF.Visible = true;
                        MEMAF.Activate();
                    }
                    break;
                case 2:
                    //MoveExcavatorFirstTime
                    ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ExcavatorTest2Wizard.MoveExcavatorTest1Form MEMAF2 = new
                        ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ExcavatorTest2Wizard.MoveExcavatorTest1Form(mainMenuForm, PointInSequenceTroubleShootWizard.FirstPart, 0);
                    MEMAF2.Visible = true;
                    MEMAF2.Activate();
                    break;
                case 3:
                    //MoveExcavatorFirstTime
                    if (bExcavatorHasArticBoom)
                    {
                        ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ArticBoom_AB_BB_TestWizard.MoveExcavatorArticBoom_AB_BB_TestForm MEMAF = new
                        ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ArticBoom_AB_BB_TestWizard.MoveExcavatorArticBoom_AB_BB_TestForm(mainMenuForm, PointInSequenceTroubleShootWizard.FirstPart, 0);
                        MEMAF.Visible = true;
                        MEMAF.Activate();
                    }
                    else
                    {
                        ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.Test3Wizard.MoveExcavatorTest3Form MEMAF = new
                        ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.Test3Wizard.MoveExcavatorTest3Form(mainMenuForm, PointInSequenceTroubleShootWizard.FirstPart, 0);
                        MEMAF.Visible = true;
                        MEMAF.Activate();
                    }
                    break;
                case 4:
                    // Index 4 is the first bucket test with the flag set, but the second bucket
                    // test without it. That is why the two branches open different wizards.
                    if (bExcavatorHasArticBoom)
                    {
                        //MoveExcavatorFirstTime
                        ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.Test3Wizard.MoveExcavatorTest3Form MEMAF2 = new
                            ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.Test3Wizard.MoveExcavatorTest3Form(mainMenuForm, PointInSequenceTroubleShootWizard.FirstPart, 0);
                        MEMAF2.Visible = true;
                        MEMAF2.Activate();
                    }
                    else
                    {
                        //MoveExcavatorFirstTime
                        ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.BucketTestTwoWizard.MoveExcavatorBucketTestTwoForm MEMAF2 = new
                            ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.BucketTestTwoWizard.MoveExcavatorBucketTestTwoForm(mainMenuForm, PointInSequenceTroubleShootWizard.FirstPart, 0);
                        MEMAF2.Visible = true;
                        MEMAF2.Activate();
                    }
                    break;
                case 5:
                    // Both branches for index 5 open the same BucketTestTwo form.
                    if (bExcavatorHasArticBoom)
                    {
                        //MoveExcavatorFirstTime
                        ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.BucketTestTwoWizard.MoveExcavatorBucketTestTwoForm MEMAF2 = new
                            ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.BucketTestTwoWizard.MoveExcavatorBucketTestTwoForm(mainMenuForm, PointInSequenceTroubleShootWizard.FirstPart, 0);
                        MEMAF2.Visible = true;
                        MEMAF2.Activate();
                    }
                    else
                    {
                        //MoveExcavatorFirstTime
                        ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.BucketTestTwoWizard.MoveExcavatorBucketTestTwoForm MEMAF2 = new
                            ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.BucketTestTwoWizard.MoveExcavatorBucketTestTwoForm(mainMenuForm, PointInSequenceTroubleShootWizard.FirstPart, 0);
                        MEMAF2.Visible = true;
                        MEMAF2.Activate();
                    }
                    break;
                // An index with no matching case opens nothing, but the form still closes below.
                default:
                    break;
            }

            // This runs after the switch, so the chosen wizard is already visible when this menu
            // closes.
            this.DisposeAndClose();
        }
        /// <summary>
        /// Every member is null-checked, so this can run even when setup did not create every
        /// control. The list box is released along with both buttons and the picture box, and the
        /// handlers are detached, before CloseAndDispose closes the form.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (testListBox != null)
            {
                testListBox.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (SelectButton != null)
            {
                SelectButton.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (SelectButton != null)
            {
                SelectButton.Pressed -= new EventHandler(SelectButton_Pressed);
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (testListBox != null)
            {
                testListBox.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (SelectButton != null)
            {
                SelectButton.Dispose();
            }
          
         
            UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
