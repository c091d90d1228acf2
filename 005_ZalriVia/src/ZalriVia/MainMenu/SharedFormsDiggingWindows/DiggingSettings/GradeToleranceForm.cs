/*
 * Lets the user enter the digging grade tolerance on a calculator keypad and saves it under the
 * level-digging setting DigSet_DistanceFromTheoreticalHeight. The constructor assigns mainMenuForm
 * and then calls AddControlsAndCreateObjects. That method converts the two warning limits, fills
 * the calculator with the stored value, wires the Save and Back buttons, and draws the labels and
 * a picture. NextButton_Pressed rejects zero. A value inside the limits is written before the form
 * moves on to MeasureSettingsForm. A value outside them goes to ValueCorrectYesNoForm along with
 * the hidden next form. BackButton_Pressed returns to MeasureSettingsForm without saving, and both
 * paths end in DisposeAndClose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.MainMenu.Settings.MachineSettings.NewMachine;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow;

using ZalriVia.GraphicClasses;
using CalriLio;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.MachineSettings.NewMachine;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using static ZalriVia.GPSZalriViaConfig;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingSettings
{
    class GradeToleranceForm : ZalriViaForm
    {
        ///<summary>
        ///Required designer variable.
        ///</summary>
        private System.ComponentModel.IContainer components;

        
        //message text
        private Bitmap MessageBitmap;



        ///<summary>
        ///Clean up any resources being used.
        ///</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            // DigginToleranceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DigginToleranceForm";
            this.Text = "DigginToleranceForm";
            this.ResumeLayout(false);
        }
        #endregion


        //--------------------------------------
        // Form/object constructor
        //----------------------------------------------------------------------


       readonly int iFirstSelectedIndexDiggSett;
        
        /// <summary>
        /// mainMenuForm must be assigned before SetStandardWindowSettings and
        /// AddControlsAndCreateObjects run, because both reach the window helpers and the stored
        /// settings through it.
        /// </summary>
        internal GradeToleranceForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSettIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
            
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }
        //--------------------------------------
        // This form has explicitly managed resources that need to be released before 
        // the form is closed
        //----------------------------------------------------------------------
      
        public override void DisposeAndClose()
        {
            if (MessageBitmap != null)
            {
                MessageBitmap.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (calculator != null)
            {
                calculator.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (NextButton != null)
            {
                NextButton.Dispose();
            }

            if (NextButton != null)
            {
                NextButton.Pressed -= new System.EventHandler(NextButton_Pressed);
            }
            if (BackButton != null)
            {
                BackButton.Pressed -= new System.EventHandler(BackButton_Pressed);
            }
            
            if (MessageBitmap != null)
            {
                MessageBitmap.Dispose();
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (calculator != null)
            {
                calculator.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();

            }
            if (NextButton != null)
            {
                NextButton.Dispose();

            }
            // The form itself is closed and released last, after the bitmap, picture box,
            // calculator and both buttons.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        PictureBoxButton BackButton;
        PictureBoxButton NextButton;

        ZalriViaForm NextForm;

        /// <summary>
        /// The upper warning limit starts at 20 and is replaced by its converted value during
        /// setup. dMinValueBeforeWarning starts at the default 0 and goes through the same
        /// conversion.
        /// </summary>
        double dMaxValueBeforeWarning = 20;

        double dMinValueBeforeWarning;


        Calculator calculator;
        Size PictureSize = new Size(260, 220);
        Point pPictureLocation = new Point(10, 130);
        
        
        //--------------------------------------
        //the initialization method
        //----------------------------------------------------------------------
        public override void AddControlsAndCreateObjects()
        {
            try
            {

                // Each limit is passed to Return_Right_MeasUnit as a float and the result
                // overwrites the field, so NextButton_Pressed compares the entry against the
                // converted values.
                dMaxValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMaxValueBeforeWarning);
                dMinValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMinValueBeforeWarning);

                calculator =
                    new Calculator(this, 4,
                                   mainMenuForm.graphicParameters.
                                           CalculatorTextBox_MaxNumberOfItemsBeforeComma_BoomOffset,
                                   mainMenuForm);

                // Reads the stored tolerance. ReturnPath_LevelDigging fills ex.sStringThatHasNoUse
                // and ex.bLengthMeasurement through its out parameters. C# evaluates arguments
                // left to right, so DigSet_ReturnFloatValue receives the freshly set
                // bLengthMeasurement.
                string strangessss = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_LevelDigging((int)SettingsIndexes.DigSet_DistanceFromTheoreticalHeight, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                // The float's text is reformatted by ReturnStringWithTwoDecimals before it becomes
                // the calculator's starting entry.
                calculator.Text =UsefulStringMethods.ReturnStringWithTwoDecimals(strangessss);

                PictureSize = new Size(260, 220);
                pPictureLocation = new Point(10, 130);

                ButtonSettings();
                
                LabelSettings();
                DrawPicture();
            }
            catch (OutOfMemoryException err)
            {

                // On out-of-memory the user sees two message boxes, the second giving
                // GC.GetTotalMemory without forcing a collection. A full collection and a
                // finalizer wait then run before setup is called again from the top.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                err.ToString();
                AddControlsAndCreateObjects();
            }
        }

        //--------------------------------------
        // Labels
        //----------------------------------------------------------------------
        void LabelSettings()
        {
            // The machine-mode text is placed at the form's Location plus the tracking-label
            // offsets, while the instruction text sits at the fixed point 10,40 in the larger
            // font.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_EnterDiggingGradeTolerance, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), 10, 40);
        }


        //--------------------------------------
        // Button Settings
        //----------------------------------------------------------------------
        void ButtonSettings()
        {
            // NextButton is the calculator-style save button, and its Pressed handler is where
            // this form calls StoreValuesToBeStored.
            NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);
            
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }



        //--------------------------------------
        void DetailsButton_Pressed(object sender, EventArgs e)
        {
        }



        //--------------------------------------
        void NextButton_Pressed(object sender, EventArgs e)
        {
            // The form is disabled at once, so further presses are not taken while the next window
            // is being built.
            this.Enabled = false;
            // A zero entry never reaches the range check and opens ValueCanNotBeZeroForm instead.
            if (!calculator.EnteredNumberIsZero)
            {
               double dInputtetNumber = ZalriVia_ConvertClass.ToDouble(calculator.Text);
                // The next form is built before the range check, so the same instance is either
                // shown directly or passed, hidden, to the confirmation form.
                NextForm =
                    new ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow.MeasureSettingsForm(
                        mainMenuForm);
                // Both limits compare absolute values, so the sign of the entry does not decide
                // the outcome. With converted limits of 20 and 0, an entry of 0.05 passes and 25
                // fails on the upper limit. An entry of -25 also fails, because its absolute value
                // is 25.
                if (Math.Abs(dInputtetNumber) <= Math.Abs(dMaxValueBeforeWarning) &&
                    Math.Abs(dMinValueBeforeWarning) <= Math.Abs(dInputtetNumber))
                {
                    // Storing comes before NextForm.UpdateValues, so that call runs after the new
                    // tolerance has been written.
                    StoreValuesToBeStored();
                    NextForm.UpdateValues();
                    NextForm.Visible = true;
                    NextForm.Activate();

                    //Closes This window
                    DisposeAndClose();
                }
                else
                {

                    NextForm.Visible = false;
                    // The third argument is true only when the signed entry exceeds the upper
                    // limit. An entry of 25 gives true, while -25 gives false: it was rejected by
                    // its absolute value, but -25 is not greater than 20.
                    new ValueCorrectYesNoForm(this, NextForm,
                                              dInputtetNumber > dMaxValueBeforeWarning, mainMenuForm) { Visible = true }.Activate();

                }

            }
            else
            {
                new ValueCanNotBeZeroForm(this, mainMenuForm) { Visible = true }.Activate();

            }
        }

        public override void StoreValuesToBeStored()
        {
            // Writes calculator.Text as a string under the same level-digging path that setup read
            // from, with bLengthMeasurement set by the out parameter before it is passed on.
            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_LevelDigging((int)SettingsIndexes.DigSet_DistanceFromTheoreticalHeight, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
        }

        //--------------------------------------
        // Back Buttons
        //----------------------------------------------------------------------
        void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            // Back opens a fresh MeasureSettingsForm and closes this one without calling
            // StoreValuesToBeStored, so the typed value is dropped.
            new MeasureSettingsForm(mainMenuForm) { Visible = true }.Activate();
            
            DisposeAndClose();
        }

        //--------------------------------------
        // drawing picture
        //----------------------------------------------------------------------
        void DrawPicture()
        {
            // The bitmap is kept in MessageBitmap so that DisposeAndClose can release it. It is
            // drawn onto the form graphics, and the picture box is then refreshed to show it.
            MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Illustrate_AngleDiff_312x480();
            mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture( MessageBitmap, Graphics_ZalriViaForm);
            PictureBox_ZalriViaForm.Refresh();
        }
    }
}
