/*
 * Lets the user enter one height-alarm length for the current machine with a calculator. The
 * length is picked by matching sWhichPartToFix exactly against four text strings, and that same
 * match decides which stored value is loaded, which picture is shown and where the value is
 * written back. Each constructor records in previousFormEnum which window to return to, then calls
 * AddControlsAndCreateObjects, which fills the calculator before the buttons, labels and picture
 * are set up. The save button rejects zero, stores a value inside the warning range and opens the
 * return window. The back button opens that window without storing anything.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using System.Data.SqlClient;


using ZalriVia.BaseClasses;
using ZalriVia.Heightalarm;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.CloseForm;
using ZalriVia.TextStrings;

using ZalriViaIOMethodsCE;

using CalriLio;

using ZalriVia.DatabaseComunication;

using ZalriVia.MainMenu.SharedFormsDiggingWindows.Warnings;

using ZalriVia.MainMenu.Settings.MachineSettings.ExcavatorType;
using ZalriVia.MainMenu.Settings.MachineSettings.NewMachine;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingSettings {
    partial class HeightAlarmLengthForm : ZalriViaForm {
        /// <summary>
        /// When true, the constructors and DrawPicture write trace lines to the console; as set
        /// here those branches do not run.
        /// </summary>
        private bool bDEBUG = false;
        /// <summary>
        /// Picture chosen by DrawPicture for the selected length; it is kept in a field so
        /// DisposeAndClose can release it.
        /// </summary>
        private Bitmap MessageBitmap = null;

        /// <summary>
        /// Window to go to after this one. Each press of save or back creates it anew from
        /// previousFormEnum. When the value is out of range it is also handed to
        /// ValueCorrectYesNoForm.
        /// </summary>
        private ZalriViaForm NextForm = null;

        /// <summary>
        /// Warning bounds, 0 and 10 as written. AddControlsAndCreateObjects converts them to the
        /// machine's unit in place, and NextButton_Pressed compares absolute values against them.
        /// </summary>
        private double dMinValueBeforeWarning = 0;
        private double dMaxValueBeforeWarning = 10;

        /// <summary>
        /// Passed unchanged to the HeightAlarmForm constructor when returning there; only the first
        /// two constructors set it.
        /// </summary>
        int iFirstSelectedIndexDiggSett;

        /// <summary>
        /// Number entry control; its Text holds the loaded value, the value checked on save and the
        /// string written back.
        /// </summary>
        Calculator calculator;

        PictureBoxButton BackButton;
        PictureBoxButton NextButton;

        /// <summary>
        /// Default layout values; AddControlsAndCreateObjects assigns the same values again.
        /// </summary>
        Size PictureSize = new Size(260, 220);
        Point pPictureLocation = new Point(10, 130);

        /// <summary>
        /// Set only by the constructor that was used; both button handlers read it to choose the
        /// next window.
        /// </summary>
        PreviousForm previousFormEnum;

        enum PreviousForm {
            TellWhatToDoForm,
            HeightAlarmForm,
            DiggingWarning
        }

        /// <summary>
        /// Caption that selects the length. It is compared by string equality with
        /// mainMenuForm.allTextStrings entries, so a read, write or picture branch applies only if
        /// it is one of those exact strings. It is also drawn as the large label.
        /// </summary>
        string sWhichPartToFix;

        /// <summary>
        /// Constructor. HeightAlarmForm
        /// </summary>
        internal HeightAlarmLengthForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSettIncoming, string sPartToFixIncoming, string sDummyString) {

            if (bDEBUG) {
                Console.WriteLine("\nHeightAlarmLengthForm: Constructor#1.  For HeightAlarmForm");
            }

            // The extra string argument is not read; it only sets this overload apart from the
            // next one, which has the same first three parameters, and it leads back to
            // HeightAlarmForm.
            InitializeComponent();

            sWhichPartToFix = sPartToFixIncoming;

            mainMenuForm = mainMenuFormIncoming;

            previousFormEnum = PreviousForm.HeightAlarmForm;

            iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;

            // Runs before AddControlsAndCreateObjects, whose layout code reads this.Location.
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Constructor. ForWhatToDoForm
        /// </summary>
        internal HeightAlarmLengthForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSettIncoming, string sPartToFixIncoming) {

            if (bDEBUG) {
                Console.WriteLine("\nHeightAlarmLengthForm: Constructor#2. ForWhatToDoForm");
            }

            InitializeComponent();

            sWhichPartToFix = sPartToFixIncoming;

            mainMenuForm = mainMenuFormIncoming;

            // Same setup as the first constructor, but saving or going back leads to
            // TellWharToDoWhenValuesNotSetHeightAlarmForm.
            previousFormEnum = PreviousForm.TellWhatToDoForm;

            iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Constructor. ForDiggingWarning
        /// </summary>
        internal HeightAlarmLengthForm(MainMenuForm mainMenuFormIncoming, string sPartToFixIncoming) {

            if (bDEBUG) {
                Console.WriteLine("\nHeightAlarmLengthForm: Constructor#3.");
            }

            InitializeComponent();

            sWhichPartToFix = sPartToFixIncoming;

            mainMenuForm = mainMenuFormIncoming;

            // No index is taken here, because DiggingWarningsForm is built without one.
            previousFormEnum = PreviousForm.DiggingWarning;

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();
        }

        internal override void DisposeAndClose() {


            // Each member is null-checked, so this can run even if setup did not create every
            // member.
            if (MessageBitmap != null) {
                MessageBitmap.Dispose();
            }

            if (PictureBox_ZalriViaForm != null) {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (calculator != null) {
                calculator.Dispose();
            }

            if (BackButton != null) {
                BackButton.Dispose();
            }

            if (NextButton != null) {
                NextButton.Dispose();
            }

            // Handlers are detached from the buttons so that nothing left pointing at them keeps
            // this form reachable.
            if (NextButton != null) {
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }

            if (BackButton != null) {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }




            if (MessageBitmap != null) {
                MessageBitmap.Dispose();
            }

            if (PictureBox_ZalriViaForm != null) {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (calculator != null) {
                calculator.Dispose();
            }

            if (BackButton != null) {
                BackButton.Dispose();
            }

            if (NextButton != null) {
                NextButton.Dispose();
            }

            // The form itself is closed and disposed last, after its own members.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        internal override void AddControlsAndCreateObjects() {

            try {
                // Converts both warning bounds in place through float into the unit the machine
                // uses; this must happen before any comparison in NextButton_Pressed.
                dMaxValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMaxValueBeforeWarning);
                dMinValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMinValueBeforeWarning);


                // Receives the stored length from whichever read call matches.
                float a = 0;

                // The calculator is created before the caption test because every branch writes
                // its Text. The number of digits after the comma comes from graphicParameters.
                calculator = new Calculator(this, false, false, 3, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsLengths, mainMenuForm);

                // Three of the four lengths are read by the current excavator name; the bucket
                // distance is read by the current bucket. For example, a caption equal to
                // Machine_HeightFromArmHeightAlarm reads the arm length into a, and the calculator
                // shows it formatted by ReturnStringWithTwoDecimals.
                if (sWhichPartToFix == mainMenuForm.allTextStrings.Digging_HeightHeightAlarm) {

                    mainMenuForm.ex.HeightAlarmReadHeightAlarmHeightLength(mainMenuForm.ex.GetCurrentExcavatorName, out a);
                    calculator.Text = UsefulStringMethods.ReturnStringWithTwoDecimals(a.ToString());

                } else if (sWhichPartToFix == mainMenuForm.allTextStrings.Machine_HeightFromArmHeightAlarm) {

                    mainMenuForm.ex.HeightAlarmReadHeightFromArmHeightAlarmLength(mainMenuForm.ex.GetCurrentExcavatorName, out a);
                    calculator.Text = UsefulStringMethods.ReturnStringWithTwoDecimals(a.ToString());

                } else if (sWhichPartToFix == mainMenuForm.allTextStrings.Machine_HeightFromArticBoomHeightAlarm) {

                    mainMenuForm.ex.HeightAlarmReadHeightFromArticBoomHeightAlarmLength(mainMenuForm.ex.GetCurrentExcavatorName, out a);
                    calculator.Text = UsefulStringMethods.ReturnStringWithTwoDecimals(a.ToString());

                } else if (sWhichPartToFix == mainMenuForm.allTextStrings.Machine_HeightDistanceFromBucketHeightAlarm) {

                    mainMenuForm.ex.ReadDistanceFromBucketHeightAlarmLength(mainMenuForm.ex.ReadCurrentBucket(), out a);
                    calculator.Text = UsefulStringMethods.ReturnStringWithTwoDecimals(a.ToString());

                } else {
                    // An unrecognised caption leaves the calculator empty, and
                    // StoreValuesToBeStored then writes nothing.
                    calculator.Text = "";
                } //end if



                PictureSize = new Size(260, 220);
                pPictureLocation = new Point(10, 130);

                // Order matters: ButtonSettings reads calculator.Location, so the calculator must
                // exist first. DrawPicture ends by refreshing the picture box, after the labels
                // have been drawn onto the same graphics.
                ButtonSettings();
                LabelSettings();
                DrawPicture();

            } catch (OutOfMemoryException exception) {
                // On OutOfMemoryException the user sees the memory use, a full collection and
                // finalizer wait run, and the whole setup is called again from the start.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                GC.Collect();
                GC.WaitForPendingFinalizers();

                exception.ToString();
                AddControlsAndCreateObjects();
            }
        }

        void LabelSettings() {

            // All four recognised captions draw the same small label, the current machine's mode,
            // offset from the form's location. An unrecognised caption draws no label and clears
            // the calculator instead.
            if (sWhichPartToFix == mainMenuForm.allTextStrings.Digging_HeightHeightAlarm) {

                Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));

            } else if (sWhichPartToFix == mainMenuForm.allTextStrings.Machine_HeightFromArmHeightAlarm) {

                Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));

            } else if (sWhichPartToFix == mainMenuForm.allTextStrings.Machine_HeightFromArticBoomHeightAlarm) {

                Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));

            } else if (sWhichPartToFix == mainMenuForm.allTextStrings.Machine_HeightDistanceFromBucketHeightAlarm) {

                Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));

            } else {
                calculator.Text = "";
            }

            // The caption is drawn in the large font inside a screen-scaled rectangle. Its top is
            // FormTrackingLabelHeight + FormTrackingLabelDistanceFromTop +
            // TellWhatToDoLabelDistanceFromFormTrackingLabel, so it sits below the small label.
            Graphics_ZalriViaForm.DrawString(sWhichPartToFix, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                            SizeAndLocationClass.AdjustToScreenSize(new RectangleF((float)mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 
                                                                                                                                              (float)(mainMenuForm.graphicParameters.FormTrackingLabelHeight +
                                                                                                                                                mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop +
                                                                                                                                                mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel),
                                                                                                                                              mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, 
                                                                                                                                              mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
        }

        void ButtonSettings() {
            Point pr1 = this.Location;
            Rectangle rBackButton = new Rectangle(pr1.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                                                                               this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight -
                                                                               mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, 
                                                                               mainMenuForm.graphicParameters.MenuBackButtonWidth, 
                                                                               mainMenuForm.graphicParameters.MenuBackButtonHeight);

            Point pr2 = calculator.Location;
            Rectangle rNextButton = new Rectangle(pr2.X - mainMenuForm.graphicParameters.SelectButtonWidth - mainMenuForm.graphicParameters.SelectButtonDistanceFromCalculator,
                                                                               this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.SelectButtonHeight -
                                                                               mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom, 
                                                                               mainMenuForm.graphicParameters.SelectButtonWidth, 
                                                                               mainMenuForm.graphicParameters.SelectButtonHeight);


            // Save button made for the calculator layout; pressing it runs NextButton_Pressed.
            NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
        } //end method

        void DetailsButton_Pressed(object sender, EventArgs e) {

        }

        private void NextButton_Pressed(object sender, EventArgs e) {
            // Disabled at once, so further presses do nothing while the next window is built.
            this.Enabled = false;

            // A zero entry is turned away with ValueCanNotBeZeroForm before any conversion or
            // storing.
            if (!calculator.EnteredNumberIsZero) {
                double dEnteredAngle = ZalriVia_ConvertClass.ToDouble(calculator.Text);

                // The return window is built before the range test because both outcomes need it:
                // it is either shown after storing, or passed hidden to ValueCorrectYesNoForm.
                if (previousFormEnum == PreviousForm.HeightAlarmForm) {
                    NextForm = new HeightAlarmForm(mainMenuForm, iFirstSelectedIndexDiggSett);
                } else if (previousFormEnum == PreviousForm.TellWhatToDoForm) {
                    NextForm = new TellWharToDoWhenValuesNotSetHeightAlarmForm(mainMenuForm);
                } else if (previousFormEnum == PreviousForm.DiggingWarning) {
                    NextForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
                } //end if

                // The test is |min| <= |value| <= |max|. With the unconverted bounds 0 and 10, an
                // entry of -3 gives 3, which is in range and is stored. An entry of 12 is out of
                // range with the over-maximum flag true. An entry of -12 is also out of range, but
                // -12 > 10 is false, so the flag passed is false.
                if ((Math.Abs(dEnteredAngle) <= Math.Abs(dMaxValueBeforeWarning)) &&
                     (Math.Abs(dMinValueBeforeWarning) <= Math.Abs(dEnteredAngle))) {

                    // Written before NextForm.UpdateValues runs, so that call can read the new
                    // value.
                    StoreValuesToBeStored();

                    // Any exception while showing the next window is ignored, so this form still
                    // closes.
                    try {
                        NextForm.UpdateValues();
                        NextForm.Visible = true;
                        NextForm.Activate();
                    } catch { }

                    DisposeAndClose();

                } else {
                    try {
                        // Out of range: the next window stays hidden, and this form stays open but
                        // disabled while ValueCorrectYesNoForm is shown with both forms and the
                        // over-maximum flag.
                        NextForm.Visible = false;
                    } catch { }

                    new ValueCorrectYesNoForm(this, NextForm, (dEnteredAngle > dMaxValueBeforeWarning), mainMenuForm) { Visible = true }.Activate();
                }

            } else {
                new ValueCanNotBeZeroForm(this, mainMenuForm) { Visible = true }.Activate();
            } //end if
        } //end method

        /// <summary>
        /// Store Value
        /// </summary>
        internal override void StoreValuesToBeStored() {
            // Each branch writes calculator.Text as a string to the same place the matching read
            // in AddControlsAndCreateObjects loaded from. The bucket distance is keyed by the
            // current bucket, and an unrecognised caption writes nothing.
            if (sWhichPartToFix == mainMenuForm.allTextStrings.Digging_HeightHeightAlarm) {

                mainMenuForm.ex.HeightAlarmWriteHeightAlarmHeightLength(mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);

            } else if (sWhichPartToFix == mainMenuForm.allTextStrings.Machine_HeightFromArmHeightAlarm) {

                mainMenuForm.ex.HeightAlarmWriteHeightFromArmHeightAlarmLength(mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);

            } else if (sWhichPartToFix == mainMenuForm.allTextStrings.Machine_HeightFromArticBoomHeightAlarm) {

                mainMenuForm.ex.HeightAlarmWriteHeightFromArticBoomHeightAlarmLength(mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);

            } else if (sWhichPartToFix == mainMenuForm.allTextStrings.Machine_HeightDistanceFromBucketHeightAlarm) {

                mainMenuForm.ex.WriteDistanceFromBucketHeightAlarmLength(mainMenuForm.ex.ReadCurrentBucket(), calculator.Text);

            } //end if
        } //end method

        /// <summary>
        /// Chooses the same return window as saving, but with no zero check, range test or store,
        /// so the entered value is dropped.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e) {
            this.Enabled = false;

            if (previousFormEnum == PreviousForm.HeightAlarmForm) {
                NextForm = new HeightAlarmForm(mainMenuForm, iFirstSelectedIndexDiggSett);
            } else if (previousFormEnum == PreviousForm.TellWhatToDoForm) {
                NextForm = new TellWharToDoWhenValuesNotSetHeightAlarmForm(mainMenuForm);
            } else if (previousFormEnum == PreviousForm.DiggingWarning) {
                NextForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
            } //end if

            try {
                NextForm.Visible = true;
                NextForm.Activate();
            } catch { }

            DisposeAndClose();
        } //end method

        /// <summary>
        /// Draws the Picture.
        /// </summary>
        void DrawPicture() {

            if (bDEBUG) {
                Console.WriteLine("\nHeightAlarmLengthForm.DrawPicture(): sWhichPartToFix = " + sWhichPartToFix);
            }

            // One of four pictures is chosen by the same caption match; an unrecognised caption
            // falls back to the bucket-backside picture also used for the bucket distance.
            if (sWhichPartToFix == mainMenuForm.allTextStrings.Digging_HeightHeightAlarm) {

                if (bDEBUG) {
                    Console.WriteLine("\nHeightAlarmLengthForm.DrawPicture(): case#1");
                }

                MessageBitmap = PNGImageNamed.HeightAlarm_Height_540x395();

            } else if (sWhichPartToFix == mainMenuForm.allTextStrings.Machine_HeightFromArmHeightAlarm) {

                if (bDEBUG) {
                    Console.WriteLine("\nHeightAlarmLengthForm.DrawPicture(): case#2");
                }

                MessageBitmap = PNGImageNamed.HeightArm_Close_540x395();

            } else if (sWhichPartToFix == mainMenuForm.allTextStrings.Machine_HeightFromArticBoomHeightAlarm) {

                if (bDEBUG) {
                    Console.WriteLine("\nHeightAlarmLengthForm.DrawPicture(): case#3");
                }

                MessageBitmap = PNGImageNamed.HeightFromArticBoom_540x395();

            } else if (sWhichPartToFix == mainMenuForm.allTextStrings.Machine_HeightDistanceFromBucketHeightAlarm) {

                if (bDEBUG) {
                    Console.WriteLine("\nHeightAlarmLengthForm.DrawPicture(): case#4");
                }

                MessageBitmap = PNGImageNamed.HeightAlarm_BucketBackside_540x395();

            } else {

                if (bDEBUG) {
                    Console.WriteLine("\nHeightAlarmLengthForm.DrawPicture(): case#5");
                }

                MessageBitmap = PNGImageNamed.HeightAlarm_BucketBackside_540x395();
            }//end if

            
            // The chosen picture is drawn onto the form's graphics, and refreshing the picture box
            // makes it appear.
            mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(MessageBitmap, Graphics_ZalriViaForm);

            PictureBox_ZalriViaForm.Refresh();
        } //end method
    }
}
