/*
 * Lets the user enter one height-alarm length, chosen by the text in sWhichPartToFix, which is
 * compared against four strings in mainMenuForm.allTextStrings. AddControlsAndCreateObjects reads
 * the stored value for that part into a Calculator, then draws the mode text, the title and a
 * matching picture. Save checks the number against a min/max band. Inside the band, the calculator
 * text is written through mainMenuForm.ex and the form chosen by previousFormEnum is shown.
 * Outside the band, or when the entry is zero, a confirmation or error form takes over. Each
 * constructor fixes previousFormEnum, which decides where both Save and Back go.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Settings.MachineSettings.NewMachine;
using TorlaLin.Forms.MainMenu;
using ZalriVia;
using GraphicClasses = TorlaLin.DrawingClasses.GraphicClasses;
using ZalriVia.GraphicClasses;

namespace TorlaLin.Forms.Digging.DiggingSettings.HeightAlarm
{
    public class HeightAlarmLengthForm : ZalriViaForm
    {
        /// <summary>
        /// Gates the console trace lines; nothing in this class assigns it, so it keeps the default
        /// false.
        /// </summary>
        private bool bDEBUG;

        /// <summary>
        /// Picture for the current part, loaded in DrawPicture and kept here so DisposeAndClose can
        /// release it.
        /// </summary>
        private Bitmap MessageBitmap  = null;

        /// <summary>
        /// Form to show after Save or Back; it is rebuilt on each press from previousFormEnum.
        /// </summary>
        private ZalriViaForm NextForm;


            /// <summary>
            /// Which screen opened this form; Save and Back build a fresh instance of that screen
            /// to return to.
            /// </summary>
            public enum PreviousForm
            {
                TellWhatToDoForm,
                HeightAlarmForm,
                DiggingWarning
            }

        private PreviousForm previousFormEnum;

        private string sWhichPartToFix;

        /// <summary>
        /// Upper bound of the no-warning band, converted once by Return_Right_MeasUnit in
        /// AddControlsAndCreateObjects before NextButton_Pressed compares against it.
        /// </summary>
        private double dMaxValueBeforeWarning = 10;

        /// <summary>
        /// Lower bound of the band; starts at 0 and goes through the same conversion as the
        /// maximum.
        /// </summary>
        private double dMinValueBeforeWarning;

        /// <summary>
        /// Only passed back to HeightAlarmForm. The DiggingWarning constructor leaves it 0, and
        /// that path never builds HeightAlarmForm.
        /// </summary>
        private int iFirstSelectedIndexDiggSett;

        private Calculator calculator;

        private PictureBoxButton BackButton;

        private PictureBoxButton NextButton;

        private Size PictureSize = new Size(260, 220);

        private Point pPictureLocation = new Point(10, 130);

        private System.ComponentModel.IContainer components = null;

        
        /// <summary>
        /// Entry from HeightAlarmForm: Save and Back both return there with the given list index.
        /// InitializeComponent and SetStandardWindowSettings run before
        /// AddControlsAndCreateObjects, which needs mainMenuForm already set.
        /// </summary>
        public HeightAlarmLengthForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSettIncoming, string sPartToFixIncoming, string sDummyString)  //Use this when called from HeightAlarmForm
        {
            if (bDEBUG) { System.Console.WriteLine("\nHeightAlarmLengthForm: Constructor#1.  For HeightAlarmForm"); }
            InitializeComponent();
            sWhichPartToFix = sPartToFixIncoming;
            mainMenuForm = mainMenuFormIncoming;
            previousFormEnum = PreviousForm.HeightAlarmForm;
            iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Entry from TellWharToDoWhenValuesNotSetHeightAlarmForm. It takes the HeightAlarmForm
        /// overload's arguments minus the last string, and that difference alone picks which screen
        /// Save and Back reopen.
        /// </summary>
        public HeightAlarmLengthForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSettIncoming, string sPartToFixIncoming)  //Use this when called from ForWhatToDoForm
        {
            if (bDEBUG) { System.Console.WriteLine("\nHeightAlarmLengthForm: Constructor#2. ForWhatToDoForm"); }
            InitializeComponent();
            sWhichPartToFix = sPartToFixIncoming;
            mainMenuForm = mainMenuFormIncoming;
            previousFormEnum = PreviousForm.TellWhatToDoForm;
            iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Entry from DiggingWarningsForm; no list index is kept, because the return target is
        /// rebuilt from CheckExcavatorSettingsOKBeforeDigging.
        /// </summary>
        public HeightAlarmLengthForm(MainMenuForm mainMenuFormIncoming, string sPartToFixIncoming)  //Use this when called from DiggingWarningsForm
        {
            if (bDEBUG) { System.Console.WriteLine("\nHeightAlarmLengthForm: Constructor#3."); }
            InitializeComponent();
            sWhichPartToFix = sPartToFixIncoming;
            mainMenuForm = mainMenuFormIncoming;
            previousFormEnum = PreviousForm.DiggingWarning;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Releases the bitmap, picture box, calculator and both buttons, detaches the two button
        /// handlers, and then closes the form through UseFulDisposeMethods.CloseAndDispose. Each
        /// release sits behind a null check, so it also runs if setup stopped before some objects
        /// were created.
        /// </summary>
        public override void DisposeAndClose()
        {
            if(MessageBitmap     != null) { MessageBitmap.Dispose();     }
            if(PictureBox_ZalriViaForm!= null) { PictureBox_ZalriViaForm.Dispose(); }
            if(calculator        != null) { calculator.Dispose();        }
            if(BackButton        != null) { BackButton.Dispose();        }
            if(NextButton        != null) { NextButton.Dispose();        }

            if(NextButton        != null) { NextButton.Pressed        -= NextButton_Pressed;        }
            if(BackButton        != null) { BackButton.Pressed        -= BackButton_Pressed;        }

            if(MessageBitmap     != null) { MessageBitmap.Dispose();     }
            if(PictureBox_ZalriViaForm!= null) { PictureBox_ZalriViaForm.Dispose(); }
            if(calculator        != null) { calculator.Dispose();        }
            if(BackButton        != null) { BackButton.Dispose();        }
            if(NextButton        != null) { NextButton.Dispose();        }

            UseFulDisposeMethods.CloseAndDispose(this);
        }
    

        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // Both bounds go through Return_Right_MeasUnit as floats before NextButton_Pressed
                // compares them with the typed value.
                dMaxValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMaxValueBeforeWarning);
                dMinValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMinValueBeforeWarning);

                float fTemp = 0.0f;


                // Created before the fetch below writes its Text and before ButtonSettings, which
                // reads calculator.Location.
                calculator = new Calculator(this,
                                            false,
                                            false,
                                            3,
                                            mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsLengths,
                                            mainMenuForm);



                //Start - Fetch from storage

                if(sWhichPartToFix == mainMenuForm.allTextStrings.Digging_HeightHeightAlarm)  //Height
                {
                    // Height, arm and ArticBoom values are keyed by the current excavator name.
                    // Each read fills fTemp through an out parameter, and the result is shown with
                    // two decimals.
                    mainMenuForm.ex.HeightAlarmReadHeightAlarmHeightLength(mainMenuForm.ex.GetCurrentExcavatorName, out fTemp);
                    calculator.Text = UsefulStringMethods.ReturnStringWithTwoDecimals(fTemp.ToString());
                }
                else if(sWhichPartToFix == mainMenuForm.allTextStrings.Machine_HeightFromArmHeightAlarm)  //Height from arm
                {
                    mainMenuForm.ex.HeightAlarmReadHeightFromArmHeightAlarmLength(mainMenuForm.ex.GetCurrentExcavatorName, out fTemp);
                    calculator.Text = UsefulStringMethods.ReturnStringWithTwoDecimals(fTemp.ToString());
                }
                else if(sWhichPartToFix == mainMenuForm.allTextStrings.Machine_HeightFromArticBoomHeightAlarm)  //Height from arctic boom
                {
                    mainMenuForm.ex.HeightAlarmReadHeightFromArticBoomHeightAlarmLength(mainMenuForm.ex.GetCurrentExcavatorName, out fTemp);
                    calculator.Text = UsefulStringMethods.ReturnStringWithTwoDecimals(fTemp.ToString());
                }
                else if(sWhichPartToFix == mainMenuForm.allTextStrings.Machine_HeightDistanceFromBucketHeightAlarm)  //distance from bucket
                {
                    // The bucket distance is keyed by the current bucket instead of the excavator.
                    mainMenuForm.ex.ReadDistanceFromBucketHeightAlarmLength(mainMenuForm.ex.ReadCurrentBucket(), out fTemp);
                    calculator.Text = UsefulStringMethods.ReturnStringWithTwoDecimals(fTemp.ToString());
                }
                else
                {
                    // An unrecognised part leaves the calculator empty.
                    calculator.Text = "";
                }

            
                //End - Fetch from storage


                PictureSize   = new Size(260, 220);
                pPictureLocation = new Point(10, 130);


                ButtonSettings();
                LabelSettings();
                DrawPicture();
            }
            catch (OutOfMemoryException memControlObjectsException)
            {
                // On OutOfMemoryException the user sees the current heap size, a full collection
                // runs with finalizers drained, and the whole setup is called again.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));

                GC.Collect();
                GC.WaitForPendingFinalizers();

                memControlObjectsException.ToString();

                AddControlsAndCreateObjects();
            }
        }
    


        /// <summary>
        /// Every known part draws the same mode text from GetModeCurrentMachine at the
        /// tracking-label position; an unknown part draws none and clears the calculator instead.
        /// The part name itself is then drawn as the title, in a screen-scaled rectangle below that
        /// label.
        /// </summary>
        private void LabelSettings() 
        {
            if     (sWhichPartToFix == mainMenuForm.allTextStrings.Digging_HeightHeightAlarm)
            {Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                              ZalriVia.SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop); }
            else if(sWhichPartToFix == mainMenuForm.allTextStrings.Machine_HeightFromArmHeightAlarm)
            {Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                              ZalriVia.SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop); }
            else if(sWhichPartToFix == mainMenuForm.allTextStrings.Machine_HeightFromArticBoomHeightAlarm)
            {Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                              ZalriVia.SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop); }
            else if(sWhichPartToFix == mainMenuForm.allTextStrings.Machine_HeightDistanceFromBucketHeightAlarm)
            {Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                              ZalriVia.SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop); }
            else { calculator.Text = ""; }

            Graphics_ZalriViaForm.DrawString(sWhichPartToFix,
                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(
                                             new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                            mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                                                            mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                                                            mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
        }


        /// <summary>
        /// Builds the calculator-style Save button and the Back button from the shared button
        /// helpers and hooks their Pressed events; DisposeAndClose unhooks the same two handlers.
        /// </summary>
        private void ButtonSettings()
        {
            Rectangle Buttons_GroupeBox = new Rectangle(
                Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                mainMenuForm.graphicParameters.MenuBackButtonWidth,
                mainMenuForm.graphicParameters.MenuBackButtonHeight);

            // Positioned relative to calculator.Location, so calculator must exist before this
            // runs.
            Rectangle Select_Button = new Rectangle(
                calculator.Location.X - mainMenuForm.graphicParameters.SelectButtonWidth - mainMenuForm.graphicParameters.SelectButtonDistanceFromCalculator,
                Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.SelectButtonHeight - mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom,
                mainMenuForm.graphicParameters.SelectButtonWidth,
                mainMenuForm.graphicParameters.SelectButtonHeight);

            NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this,
                TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
            NextButton.Pressed += NextButton_Pressed;

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
        }

        private void DetailsButton_Pressed(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Save handler: the form is disabled first. A zero entry opens ValueCanNotBeZeroForm and
        /// stores nothing. Otherwise the return form is built before the range test, so both
        /// outcomes can use it.
        /// </summary>
        private void NextButton_Pressed(object sender, System.EventArgs e)
        {


	    this.Enabled = false;

            if (calculator.EnteredNumberIsZero == false)
            {
                // Parsed from the calculator text; StoreValuesToBeStored writes that same text,
                // not this double.
                double dValueToCheck = ZalriVia.ZalriVia_ConvertClass.ToDouble(calculator.Text);


                switch(previousFormEnum)
                {
                    case PreviousForm.HeightAlarmForm       :  NextForm = new HeightAlarmForm(                      mainMenuForm, iFirstSelectedIndexDiggSett          );  break;
                    case PreviousForm.TellWhatToDoForm      :  NextForm = new TellWharToDoWhenValuesNotSetHeightAlarmForm(mainMenuForm);                                break;
                    case PreviousForm.DiggingWarning        :  NextForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");  break;  
                }



                // Compares magnitudes, so the sign of the entry is ignored. With bounds of 10 and
                // 0 after conversion, 7.5 and -7.5 both pass. 12 fails and opens the confirmation
                // form with the above-max flag true. -12 also fails, but that flag is false
                // because it uses the signed value.
                if ((Math.Abs(dValueToCheck) <= Math.Abs(dMaxValueBeforeWarning)) && (Math.Abs(dMinValueBeforeWarning) <= Math.Abs(dValueToCheck)))
                {
                    StoreValuesToBeStored();

                    try
                    {
                        // UpdateValues runs after the value has been written. Errors while showing
                        // the next form are swallowed, so this form still closes.
                        NextForm.UpdateValues();
                        NextForm.Visible = true;
                        NextForm.Activate();
                    }
                    catch { };

                    this.DisposeAndClose();
                }
                else
                {
                    try
                    {
                        // The next form is hidden and passed, together with this form, to
                        // ValueCorrectYesNoForm; nothing is stored in this branch.
                        NextForm.Visible = false;
                    }
                    catch { };


                    ValueCorrectYesNoForm valueCorrectForm = new ValueCorrectYesNoForm(this, NextForm, dValueToCheck > dMaxValueBeforeWarning, mainMenuForm);
                    valueCorrectForm.Visible = true;
                    valueCorrectForm.Activate();
                }
            }
            else
            {
                // Nothing is stored, and this form stays open behind the error form, which
                // receives a reference to it.
                ValueCanNotBeZeroForm valueCanNotBeZeroForm = new ValueCanNotBeZeroForm(this, mainMenuForm);
                valueCanNotBeZeroForm.Visible = true;
                valueCanNotBeZeroForm.Activate();
            }

        }

        /// <summary>
        /// Writes calculator.Text as typed, with no reformatting. An unrecognised part writes
        /// nothing. Overridden so it can be called through ZalriViaForm.
        /// </summary>
        public override void StoreValuesToBeStored()
        {
            if(sWhichPartToFix == mainMenuForm.allTextStrings.Digging_HeightHeightAlarm)
            {
                // Writes use the same keys as the reads in AddControlsAndCreateObjects, so a saved
                // value reloads into the same part.
                mainMenuForm.ex.HeightAlarmWriteHeightAlarmHeightLength(mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);
            }
            else if (sWhichPartToFix == mainMenuForm.allTextStrings.Machine_HeightFromArmHeightAlarm)
            {
                mainMenuForm.ex.HeightAlarmWriteHeightFromArmHeightAlarmLength(mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);
            }
            else if (sWhichPartToFix == mainMenuForm.allTextStrings.Machine_HeightFromArticBoomHeightAlarm)
            {
                mainMenuForm.ex.HeightAlarmWriteHeightFromArticBoomHeightAlarmLength(mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);
            }
            else if (sWhichPartToFix == mainMenuForm.allTextStrings.Machine_HeightDistanceFromBucketHeightAlarm)
            {
                mainMenuForm.ex.WriteDistanceFromBucketHeightAlarmLength(mainMenuForm.ex.ReadCurrentBucket(), calculator.Text);
            }
        }

        /// <summary>
        /// Back handler: rebuilds the screen chosen by previousFormEnum without storing anything,
        /// shows it with display errors swallowed, then disposes this form.
        /// </summary>
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            this.Enabled = false;

            switch(previousFormEnum)
            {
                case PreviousForm.HeightAlarmForm       :  NextForm = new HeightAlarmForm(                      mainMenuForm, iFirstSelectedIndexDiggSett          );  break;
                case PreviousForm.TellWhatToDoForm      :  NextForm = new TellWharToDoWhenValuesNotSetHeightAlarmForm(mainMenuForm);                                break;
                case PreviousForm.DiggingWarning        :  NextForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");  break;  
            }

            try
            {
                NextForm.Visible = true;

                NextForm.Activate();
            }
            catch { };

            DisposeAndClose();
        }

        /// <summary>
        /// Loads the picture for the current part and draws it through DrawCalculatorPicture. An
        /// unrecognised part gets the bucket-backside picture, the same one as the
        /// distance-from-bucket case. Refresh then repaints the picture box.
        /// </summary>
        private void DrawPicture()
        {
            if (bDEBUG) { System.Console.WriteLine("\nHeightAlarmLengthForm.DrawPicture(): sWhichPartToFix = " + sWhichPartToFix); }

            if(sWhichPartToFix == mainMenuForm.allTextStrings.Digging_HeightHeightAlarm)
            {
                if (bDEBUG) { System.Console.WriteLine("\nHeightAlarmLengthForm.DrawPicture(): case#1"); }
 
                MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.HeightAlarm_Height_540x395();
            }
            else if(sWhichPartToFix == mainMenuForm.allTextStrings.Machine_HeightFromArmHeightAlarm)
            {
                if (bDEBUG) { System.Console.WriteLine("\nHeightAlarmLengthForm.DrawPicture(): case#2"); }

                MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.HeightArm_Close_540x395();
            }
            else if(sWhichPartToFix == mainMenuForm.allTextStrings.Machine_HeightFromArticBoomHeightAlarm)
            {
                if (bDEBUG) { System.Console.WriteLine("\nHeightAlarmLengthForm.DrawPicture(): case#3"); }

                MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.HeightFromArticBoom_540x395();
            }
            else if(sWhichPartToFix == mainMenuForm.allTextStrings.Machine_HeightDistanceFromBucketHeightAlarm)
            {
                if (bDEBUG) { System.Console.WriteLine("\nHeightAlarmLengthForm.DrawPicture(): case#4"); }

                MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.HeightAlarm_BucketBackside_540x395();
            }
            else
            {
                if (bDEBUG) { System.Console.WriteLine("\nHeightAlarmLengthForm.DrawPicture(): case#5"); }

                MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.HeightAlarm_BucketBackside_540x395();
            }

            mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(MessageBitmap, Graphics_ZalriViaForm);

            PictureBox_ZalriViaForm.Refresh();
        }

        /// <summary>
        /// Designer pattern: components is released only on an explicit dispose, then the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fixed 638x455 client size with DPI scaling; SetStandardWindowSettings runs after this in
        /// every constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "HeightAlarmLengthForm";
            this.Text = "HeightAlarmLengthForm";
            this.ResumeLayout(false);
        }
    }
}
