/*
 * Builds the troubleshooting menu: a two-column list of the machine's tests, each with a pass
 * mark. A test is listed only once every test before it has a stored pass. The constructor applies
 * standard window settings, reads whether the current excavator has an ArticBoom, creates the back
 * and view buttons, draws the mode label and fills the list. The ArticBoom flag is shared by the
 * list builder and the view handler, because it changes both how many rows exist and which wizard
 * form a row index opens. Pressing either button opens the next window and then disposes this one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Troubleshooting.ArticBoom_AB_BB_TestWizard;
using TorlaLin.Forms.Troubleshooting.ArticBoom_BB_ABB_TestWizard;
using TorlaLin.Forms.Troubleshooting.FirstBucketTestWizard;
using TorlaLin.Forms.Troubleshooting.FirstExcavatorTestWizard;
using TorlaLin.Forms.Troubleshooting.SecondBucketTestWizard;
using TorlaLin.Forms.Troubleshooting.SecondExcavatorTestWizard;
using TorlaLin.Forms.Troubleshooting.SensorDirectionWizard;
using TorlaLin.Forms.Verification;
using ZalriVia;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ExcavatorTest2Wizard;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot;

namespace TorlaLin.Forms.Troubleshooting
{
    public class MainTroubleshoot_form : ZalriViaForm
    {
        PictureBoxButton BackButton;
        /// <summary>
        /// Rows are added in run order, so a row's SelectedIndex is the case number
        /// SelectButton_Pressed switches on. There can be up to six rows with ArticBoom and up to
        /// five without it.
        /// </summary>
        TwoColumnListBox testListBox;
        /// <summary>
        /// Set once in AddControlsAndCreateObjects before the list is filled. ListBoxSettings and
        /// SelectButton_Pressed both read it, so the row layout and the index-to-wizard mapping
        /// always agree.
        /// </summary>
        bool bExcavatorHasArticBoom;
        PictureBoxButton SelectButton;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// mainMenuForm is assigned before AddControlsAndCreateObjects because every helper called
        /// from there reads settings, strings and machine data through it.
        /// </summary>
        public MainTroubleshoot_form(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            //Set ZalriVia general window properties
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Draws the current machine mode text straight onto the form's graphics, offset from the
        /// form's Location by the tracking-label distances.
        /// </summary>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        /// <summary>
        /// Order matters: the ArticBoom flag must be read before ListBoxSettings, which picks its
        /// row layout from it.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                bExcavatorHasArticBoom = mainMenuForm.ex.GetCurrentExcavatorArticBoomBool(mainMenuForm);

                //Set settings for the buttons (including labels)
                ButtonSettings();

                LabelSettings();

                //Reset settings for the list box
                ListBoxSettings();

            }
            catch (OutOfMemoryException outOfMemoryException)
            {
                // On OutOfMemoryException this reports memory use, forces a full collection and
                // waits for finalizers. It then runs the whole setup again from the start,
                // rereading the flag and creating the buttons, label and list anew.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false)); ;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                outOfMemoryException.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Each test row is added only inside the branch where the previous test's stored bool is
        /// true. The first test without a pass gets "-" in its second column, and nothing after it
        /// is listed, so the list ends at the next test to run. Example: the sensor direction test
        /// passed but the first excavator test has not, so the list holds two rows marked OK and
        /// "-".
        /// </summary>
        private void ListBoxSettings()
        {
            testListBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.TroubleShoot_Test, "", mainMenuForm);

            if (bExcavatorHasArticBoom)
            {
                testListBox.AddItem(mainMenuForm.allTextStrings.Troubleshoot_SensorDirectionTest);
                // ReturnPath_Verification_And_TroubleShoot writes bLengthMeasurement through its
                // out parameter while the first argument is evaluated. C# evaluates arguments left
                // to right, so DigSet_ReturnBoolValue receives that fresh value. Entry 1 is the
                // one SensorDirectionSuccesfulForm stores true.
                if (mainMenuForm.ex.DigSet_ReturnBoolValue
                    (mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(1,
                    out mainMenuForm.ex.sStringThatHasNoUse,
                    out mainMenuForm.ex.bLengthMeasurement),
                    mainMenuForm.ex.bLengthMeasurement))
                {
                    testListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_OK);
                    testListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_FirstExcavatorTest);
                    if (mainMenuForm.ex.DigSet_ReturnBoolValue
                        (mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(2,
                        out mainMenuForm.ex.sStringThatHasNoUse,
                        out mainMenuForm.ex.bLengthMeasurement),
                        mainMenuForm.ex.bLengthMeasurement))
                    {
                        testListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_OK);
                        testListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_SecondExcavatorTest);
                        if (mainMenuForm.ex.DigSet_ReturnBoolValue
                            (mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(0,
                            out mainMenuForm.ex.sStringThatHasNoUse,
                            out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement))
                        {
                            testListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_OK);
                            testListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_ThirdExcavatorTest);
                            // Entry 6 is checked only in the ArticBoom layout and gates the extra
                            // third excavator test row; the layout without ArticBoom goes from
                            // entry 0 straight to entry 4.
                            if (mainMenuForm.ex.DigSet_ReturnBoolValue
                                (mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(6,
                                out mainMenuForm.ex.sStringThatHasNoUse,
                                out mainMenuForm.ex.bLengthMeasurement),
                                mainMenuForm.ex.bLengthMeasurement))
                            {
                                testListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_OK);
                                testListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_FirstBucketTest);
                                if (mainMenuForm.ex.DigSet_ReturnBoolValue
                                    (mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(4,
                                    out mainMenuForm.ex.sStringThatHasNoUse,
                                    out mainMenuForm.ex.bLengthMeasurement),
                                    mainMenuForm.ex.bLengthMeasurement))
                                {
                                    testListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_SecondBucketTest);
                                    testListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_OK);
                                    if (mainMenuForm.ex.DigSet_ReturnBoolValue
                                        (mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(5,
                                        out mainMenuForm.ex.sStringThatHasNoUse,
                                        out mainMenuForm.ex.bLengthMeasurement),
                                        mainMenuForm.ex.bLengthMeasurement))
                                    {
                                        testListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_OK);
                                    }
                                    else
                                    {
                                        testListBox.AddItemSecondColum("-");
                                    }
                                }
                                else
                                {
                                    testListBox.AddItemSecondColum("-");
                                }
                            }
                            else
                            {
                                testListBox.AddItemSecondColum("-");
                            }
                        }
                        else
                        {
                            testListBox.AddItemSecondColum("-");
                        }
                    }
                    else
                    {
                        testListBox.AddItemSecondColum("-");
                    }
                }
                else
                {
                    testListBox.AddItemSecondColum("-");
                }

            }
            else
            {
                // Same chain as above without the third excavator test. Entries 1, 2, 0, 4 and 5
                // gate the sensor direction, first and second excavator, and first and second
                // bucket rows in turn.
                testListBox.AddItem(mainMenuForm.allTextStrings.Troubleshoot_SensorDirectionTest);
                if (mainMenuForm.ex.DigSet_ReturnBoolValue
                    (mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(1,
                    out mainMenuForm.ex.sStringThatHasNoUse,
                    out mainMenuForm.ex.bLengthMeasurement),
                    mainMenuForm.ex.bLengthMeasurement))
                {
                    testListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_OK);
                    testListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_FirstExcavatorTest);
                    if (mainMenuForm.ex.DigSet_ReturnBoolValue
                        (mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(2,
                        out mainMenuForm.ex.sStringThatHasNoUse,
                        out mainMenuForm.ex.bLengthMeasurement),
                        mainMenuForm.ex.bLengthMeasurement))
                    {
                        testListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_OK);
                        testListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_SecondExcavatorTest);
                        if (mainMenuForm.ex.DigSet_ReturnBoolValue
                            (mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(0,
                            out mainMenuForm.ex.sStringThatHasNoUse,
                            out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement))
                        {
                            testListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_OK);
                            testListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_FirstBucketTest);
                            if (mainMenuForm.ex.DigSet_ReturnBoolValue
                                (mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(4,
                                out mainMenuForm.ex.sStringThatHasNoUse,
                                out mainMenuForm.ex.bLengthMeasurement),
                                mainMenuForm.ex.bLengthMeasurement))
                            {
                                testListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_OK);
                                testListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_SecondBucketTest);
                                if (mainMenuForm.ex.DigSet_ReturnBoolValue
                                    (mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(5,
                                    out mainMenuForm.ex.sStringThatHasNoUse,
                                    out mainMenuForm.ex.bLengthMeasurement),
                                    mainMenuForm.ex.bLengthMeasurement))
                                {
                                    testListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_OK);
                                }
                                else
                                {
                                    testListBox.AddItemSecondColum("-");
                                }
                            }
                            else
                            {
                                testListBox.AddItemSecondColum("-");
                            }
                        }
                        else
                        {
                            testListBox.AddItemSecondColum("-");
                        }
                    }
                    else
                    {
                        testListBox.AddItemSecondColum("-");
                    }
                }
                else
                {
                    testListBox.AddItemSecondColum("-");
                }
            }

            // Selects the last row, which is the first test still without a pass, or the final
            // test when all have passed. Example: two rows give SelectedIndex 1. The else branch
            // sets 0 only for an empty list.
            if (testListBox.NumberOfItems - 1 >= 0)
            {
                testListBox.SelectedIndex = testListBox.NumberOfItems - 1;
            }
            else
            {
                testListBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Both buttons come prebuilt from the shared button helper; this form only wires their
        /// Pressed events. BringToFront moves the view button to the top of the z-order.
        /// </summary>
        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;

            SelectButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this);
            SelectButton.Pressed += SelectButton_Pressed;
            SelectButton.BringToFront();
        }

        /// <summary>
        /// Disabling the form first blocks further presses while the verification window opens.
        /// This form is then disposed, leaving the verification window as the active screen.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;

            new MainVerificationWindow(mainMenuForm)
            {
                Visible = true
            }.Activate();

            DisposeAndClose();
        }

        /// <summary>
        /// Maps the selected row to its wizard, each started at
        /// PointInSequenceTroubleShootWizard.FirstPart with 0, and then closes this menu.
        /// </summary>
        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            switch (testListBox.SelectedIndex)
            {
                case 0:
                    new SensorDirectionWizardForm(mainMenuForm, false, false)
                    {
                        Visible = true
                    }.Activate();
                    break;

                case 1:
                    // Row 1 is the first excavator test in both layouts, but an ArticBoom machine
                    // uses the BB/ABB wizard.
                    if (bExcavatorHasArticBoom)
                    {
                        new MoveExcavatorArticBoom_BB_ABB_TestForm(mainMenuForm, PointInSequenceTroubleShootWizard.FirstPart, 0)
                        {
                            Visible = true
                        }.Activate();
                    }
                    else
                    {
                        new MoveExcavatorTestOneForm(mainMenuForm, PointInSequenceTroubleShootWizard.FirstPart, 0)
                        {
                            Visible = true
                        }.Activate();
                    }
                    break;

                case 2:                    
                    // Row 2 is the second excavator test in both layouts, so no flag check is
                    // needed.
                    new MoveExcavatorTest1Form(mainMenuForm, PointInSequenceTroubleShootWizard.FirstPart, 0)
                    {
                        Visible = true
                    }.Activate();

                    break;

                case 3:
                    // Row 3 is the third excavator test with ArticBoom (AB/BB wizard) and the
                    // first bucket test without it.
                    if (bExcavatorHasArticBoom)
                    {
                        new MoveExcavatorArticBoom_AB_BB_TestForm(mainMenuForm, PointInSequenceTroubleShootWizard.FirstPart, 0)
                        {
                            Visible = true
                        }.Activate();
                    }
                    else
                    {
                        new MoveExcavatorTest3Form(mainMenuForm, PointInSequenceTroubleShootWizard.FirstPart, 0)
                        {
                            Visible = true
                        }.Activate();

                    }
                    break;

                case 4:
                    // With ArticBoom, row 4 is the first bucket test, so it opens the form that
                    // row 3 opens without ArticBoom. Without ArticBoom, row 4 is the second bucket
                    // test.
                    if (bExcavatorHasArticBoom)
                    {
                        new MoveExcavatorTest3Form(mainMenuForm, PointInSequenceTroubleShootWizard.FirstPart, 0)
                        {
                            Visible = true
                        }.Activate();
                    }
                    else
                    {
                        new MoveExcavatorBucketTestTwoForm(mainMenuForm, PointInSequenceTroubleShootWizard.FirstPart, 0)
                        {
                            Visible = true
                        }.Activate();
                    }
                    break;

                case 5:
                    // Row 5 exists only in the six-row ArticBoom layout and is its second bucket
                    // test.
                    new MoveExcavatorBucketTestTwoForm(mainMenuForm, PointInSequenceTroubleShootWizard.FirstPart, 0)
                    {
                        Visible = true
                    }.Activate();

                    break;
               
            }
            // Runs after the switch, so the menu closes once the chosen wizard is showing.
            DisposeAndClose();
        }

        /// <summary>
        /// Disposes the buttons, list and drawing surface, detaches both Pressed handlers and runs
        /// the same null-checked disposals a second time. It then hands the form to
        /// UseFulDisposeMethods.CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()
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
                BackButton.Pressed -= BackButton_Pressed;
            }

            if (SelectButton != null)
            {
                SelectButton.Pressed -= SelectButton_Pressed;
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

        /// <summary>
        /// Standard designer disposal: releases the components container only when disposing is
        /// true, then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: DPI autoscaling against 96 dpi, with scrolling enabled and a 638×455
        /// client area.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "MainTroubleshoot_form";
            this.Text = "MainTroubleshoot_form";
            this.ResumeLayout(false);
        }
    }
}
