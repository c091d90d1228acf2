/*
 * Lets the user enter a grade tolerance on an on-screen calculator that starts with the stored
 * value, and shows a mode label, an instruction and an illustration. AddControlsAndCreateObjects
 * first converts the warning bounds and builds the calculator, then adds the buttons, labels and
 * picture. Pressing save refuses a zero entry. Otherwise it compares the entry with the bounds: an
 * entry inside them is stored at once, and one outside them goes to a confirmation form first.
 * Back opens MeasureSettingsForm without storing anything. Both paths end in DisposeAndClose,
 * which releases the bitmap, picture box, calculator and buttons before closing the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TorlaLin.interfaces;
using TorlaLin.Forms.MainMenu;
using ZalriVia;
using TorlaLin.Dynamic;
using TorlaLin.MyClasses;
using TorlaLin.Forms.Digging;
using TorlaLin.Controls;
using TorlaLin.Forms.Settings.MachineSettings.NewMachine;
using TorlaLin.Forms.Settings.MachineSettings.ChangeMachine;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Settings.SystemSettings.Desktop;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace TorlaLin.Forms.Digging.DiggingSettings
{
    public partial class GradeToleranceForm : ZalriViaForm
    {
        /// <summary>
        /// Illustration loaded in DrawPicture and kept in a field so DisposeAndClose can dispose
        /// it.
        /// </summary>
        private Bitmap MessageBitmap;
        /// <summary>
        /// Created on each save press before the range check, so it can be shown directly or handed
        /// to the confirmation form while still hidden.
        /// </summary>
        private ZalriViaForm NextForm;

        /// <summary>
        /// Upper warning bound, compared by absolute value; it becomes usable only after
        /// AddControlsAndCreateObjects converts it with Return_Right_MeasUnit.
        /// </summary>
        private double dMaxValueBeforeWarning = 20;
        /// <summary>
        /// Lower warning bound, also compared by absolute value and converted in
        /// AddControlsAndCreateObjects.
        /// </summary>
        private double dMinValueBeforeWarning = 0;

        private Size PictureSize = new Size(260, 220);
        private Point pPictureLocation = new Point(10, 130);

        int iFirstSelectedIndexDiggSett;
        /// <summary>
        /// Holds the entered text that is read on save; ButtonSettings reads its Location, so it
        /// must be created before ButtonSettings runs.
        /// </summary>
        private TorlaLin.DrawingClasses.GraphicClasses.Calculator calculator;

        private TorlaLin.Controls.PictureBoxButton BackButton;
        private TorlaLin.Controls.PictureBoxButton NextButton;

        /// <summary>
        /// mainMenuForm must be assigned before SetStandardWindowSettings and
        /// AddControlsAndCreateObjects, because both read from it.
        /// </summary>
        public GradeToleranceForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSettIncoming)
        {
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;
            this.iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;

            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();
        }


        /// <summary>
        /// Disposes the owned graphics and controls, detaches both Pressed handlers and then closes
        /// the form through CloseAndDispose.
        /// </summary>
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

            if (NextButton != null) { NextButton.Pressed -= new EventHandler(NextButton_Pressed); }
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }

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
            
            UseFulDisposeMethods.CloseAndDispose(this);
        }


        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // The double is cast to float for the conversion, so the bound keeps only float
                // precision.
                dMaxValueBeforeWarning = this.mainMenuForm.ex.Return_Right_MeasUnit((float)dMaxValueBeforeWarning);
                dMinValueBeforeWarning = this.mainMenuForm.ex.Return_Right_MeasUnit((float)dMinValueBeforeWarning);

                // The calculator is built here, ahead of ButtonSettings, because the select
                // rectangle there is positioned from calculator.Location.
                calculator = new Calculator(this, 4, this.mainMenuForm.graphicParameters.CalculatorTextBox_MaxNumberOfItemsBeforeComma_BoomOffset, this.mainMenuForm);
                // Arguments are evaluated left to right, so ReturnPath_LevelDigging sets
                // bLengthMeasurement through its out parameter before that field is passed as the
                // next argument. Index 7 matches the one used in StoreValuesToBeStored, so this
                // call reads the same setting that save writes.
                calculator.Text =
                    UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString());

                PictureSize = new Size(260, 220);
                pPictureLocation = new Point(10, 130);

                // Buttons are built first, then the text is drawn onto the form graphics, and the
                // picture is drawn last.
                ButtonSettings();
                LabelSettings();
                DrawPicture();
            }
            catch (OutOfMemoryException except)
            {
                // On OutOfMemoryException the handler reports memory use, forces a collection,
                // waits for finalizers and then reruns the whole setup recursively.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                except.ToString();
                AddControlsAndCreateObjects(); // and retry the original instructions
            }
        }


        /// <summary>
        /// Draws text straight onto Graphics_ZalriViaForm instead of adding label controls. The
        /// mode text is placed relative to the form location, and the instruction is drawn at the
        /// fixed point (10, 40).
        /// </summary>
        private void LabelSettings()
        {
            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                          SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                          new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                         this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                         this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.Digging_EnterDiggingGradeTolerance, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), 10, 40);
        }


        private void ButtonSettings()
        {
            Rectangle rectangleBack = new Rectangle(this.Location.X + this.mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                                        this.Location.Y + this.mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - this.mainMenuForm.graphicParameters.MenuBackButtonHeight - this.mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                                        this.mainMenuForm.graphicParameters.MenuBackButtonWidth,
                                        this.mainMenuForm.graphicParameters.MenuBackButtonHeight);

            Rectangle rectangleSelect = new Rectangle(this.calculator.Location.X - this.mainMenuForm.graphicParameters.SelectButtonWidth - this.mainMenuForm.graphicParameters.SelectButtonDistanceFromCalculator,
                                        this.Location.Y + this.mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - this.mainMenuForm.graphicParameters.SelectButtonHeight - this.mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom,
                                        this.mainMenuForm.graphicParameters.SelectButtonWidth,
                                        this.mainMenuForm.graphicParameters.SelectButtonHeight);

            // Uses the calculator-style save button as Next; the handlers attached here are
            // detached again in DisposeAndClose.
            this.NextButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
            this.NextButton.Pressed +=new EventHandler(NextButton_Pressed);
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(BackButton_Pressed);                     
        }


        private void DetailsButton_Pressed(object sender, EventArgs e)
        {


        }


        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // The form is disabled first so that repeated presses cannot open more forms.
            this.Enabled = false;           

            if (!calculator.EnteredNumberIsZero)
            {
                double temp;
                temp = ZalriVia_ConvertClass.ToDouble(this.calculator.Text);

                // NextForm is created in both branches below, but it is made visible only in the
                // in-range branch.
                NextForm = new MeasureSettingsForm(this.mainMenuForm);

                // Both sides are compared by absolute value. If the converted bounds were 20 and
                // 0, then -15 gives 15, which is in range and is saved directly. Both 25 and -25
                // go to confirmation, but the signed test temp > max passed below is true only for
                // 25.
                if ((Math.Abs(temp) <= Math.Abs(dMaxValueBeforeWarning)) && (Math.Abs(dMinValueBeforeWarning) <= Math.Abs(temp)))
                {
                    // Stores the value, refreshes and shows NextForm, and closes this form last,
                    // because DisposeAndClose disposes the calculator whose text has just been
                    // stored.
                    StoreValuesToBeStored();
                    NextForm.UpdateValues();
                    NextForm.Visible = true;
                    NextForm.Activate();
                    DisposeAndClose();
                }
                else
                {
                    // The value is not stored here. NextForm stays hidden and is passed to the
                    // confirmation form together with this form, which stays open and disabled.
                    NextForm.Visible = false;
                    ValueCorrectYesNoForm temp2 = new ValueCorrectYesNoForm(this, NextForm, temp > dMaxValueBeforeWarning, this.mainMenuForm);
                    temp2.Visible = true;
                    temp2.Activate();
                }
            }
            else
            {
                ValueCanNotBeZeroForm temp = new ValueCanNotBeZeroForm(this, this.mainMenuForm);
                temp.Visible = true;
                temp.Activate();
            }
        }


        /// <summary>
        /// Writes the calculator text as a string under the same index-7 path that
        /// AddControlsAndCreateObjects reads from.
        /// </summary>
        public override void StoreValuesToBeStored()
        {
            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, calculator.Text);
        }


        /// <summary>
        /// Discards the entry and opens a new MeasureSettingsForm before closing this form.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            
            MeasureSettingsForm temp;
            temp = new MeasureSettingsForm(this.mainMenuForm);

            temp.Visible = true;
            temp.Activate();

            DisposeAndClose();
        }


        /// <summary>
        /// Loads the bitmap, draws it onto the form graphics and refreshes the picture box so the
        /// drawing appears.
        /// </summary>
        private void DrawPicture()
        {
            MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Illustrate_AngleDiff_312x480();
            this.mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(MessageBitmap, this.Graphics_ZalriViaForm);
            this.PictureBox_ZalriViaForm.Refresh();
        }
    }
}
