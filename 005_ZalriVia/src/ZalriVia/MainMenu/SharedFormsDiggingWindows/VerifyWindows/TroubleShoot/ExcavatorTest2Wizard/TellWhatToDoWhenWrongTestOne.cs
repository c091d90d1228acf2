/*
 * A troubleshooting wizard page that draws a machine-mode line and an instruction text onto the
 * form's drawing surface and offers Back and OK buttons. The constructor stores the main menu form
 * and a list index, then calls AddControlsAndCreateObjects to apply the standard window settings,
 * create the buttons and draw the text. Back reopens WrongMeasurementTest1Form with the same
 * index. OK stores a true flag under the path returned for WrongResultsWithLSR_TestOne and opens
 * MainTroubleshoot_form. Both handlers disable this form first and end with DisposeAndClose.
 */
using System;
using System.Windows.Forms;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ExcavatorTest2Wizard;
using ZalriVia.GraphicClasses;
using System.Drawing;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Troubleshooting;
using TorlaLin.Forms.Troubleshooting.SecondExcavatorTestWizard;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ExcavatorTest2Wizard
{
    class TellWhatToDoWhenWrongTestOne : TorlaLin.Forms.ZalriViaForm
    {
        private System.ComponentModel.IContainer components;

        #region Instances
        private PictureBoxButton BackButton;
        private PictureBoxButton OKButton;
        #endregion

        #region vars
        /// <summary>
        /// Not used here. It is passed unchanged to the WrongMeasurementTest1Form constructor when
        /// Back is pressed.
        /// </summary>
        private int iSelectedInListBox;
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TellWhatToDoWhenWrongTestOne
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "TellWhatToDoWhenWrongTestOne";
            this.Text = "TellWhatToDoWhenWrongTestOne";
            this.ResumeLayout(false);
        }

        internal TellWhatToDoWhenWrongTestOne(MainMenuForm mainMenuFormIncoming, int iListBoxToSelectIncoming)
        {
            InitializeComponent();
            // Must be set before AddControlsAndCreateObjects runs, because all of the setup
            // reaches gmc, graphicParameters and allTextStrings through this field.
            mainMenuForm = mainMenuFormIncoming;
            this.iSelectedInListBox = iListBoxToSelectIncoming;

            AddControlsAndCreateObjects();
        }

        #region Functions that need to be spessifically created...
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                #region Setup basic window
                // Runs before ButtonSettings and LabelSettings, which add buttons to this form and
                // draw on its graphics.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
                #endregion
            }
            catch (OutOfMemoryException ooe)
            {
                // On OutOfMemoryException it shows two message boxes, the second reporting
                // GC.GetTotalMemory, disposes the form's picture box and forces a collection and
                // the pending finalizers. It then calls this method again, so each further failure
                // repeats the cycle one call deeper.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());

                PictureBox_ZalriViaForm.Dispose();

                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();

                ooe.ToString();

                //recursive start
                AddControlsAndCreateObjects();
            }
        }

        private void LabelSettings()
        {
            // The mode line uses a 10 pt font and is placed at the form's own Location plus the
            // configured side and top distances.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                             new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                             this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            // The instruction rectangle starts below the tracking label. With a label height of
            // 20, a top distance of 10 and a gap of 15, its top is 45 before the whole rectangle
            // is screen-adjusted.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_TellWhatToDoWhenWrongExcavatorTestTwo, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), 
                                             new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                             SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                             mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop +
                                             mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth,
                                             mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));
        }

        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            // The handlers attached here are detached again in DisposeAndClose.
            BackButton.Pressed +=new EventHandler(BackButton_Pressed);

            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new EventHandler(OKButton_Pressed);
        }

        /// <summary>
        /// Disposes the picture box and both buttons, detaches the Pressed handlers, disposes the
        /// same objects a second time, and then closes the form through CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (OKButton != null)
            {
                OKButton.Dispose();
            }


            if (this.BackButton != null)
            {
                // Removing a freshly created EventHandler works because delegate equality compares
                // the target object and the method.
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (OKButton != null)
            {
                OKButton.Pressed -= new EventHandler(OKButton_Pressed);
            }


            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (OKButton != null)
            {
                OKButton.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

        #region button pressed
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form first means it accepts no further input while the next form opens
            // and this one is torn down.
            this.Enabled = false;

            WrongMeasurementTest1Form wrongMeasurementTest1Form = new WrongMeasurementTest1Form(mainMenuForm, iSelectedInListBox);
            wrongMeasurementTest1Form.Visible = true;
            wrongMeasurementTest1Form.Activate();
            DisposeAndClose();
        }

        private void OKButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;   

            // Returns the storage key for this troubleshooting path. The two out arguments write
            // into fields on mainMenuForm.ex.
            string b_Loc = mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot((int)PathToGetHere_VerifyAndTroubleShoot.WrongResultsWithLSR_TestOne, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement);
            // Stores true under that key before the next form is opened.
            mainMenuForm.ex.DigSet_StoreBoolValue(b_Loc, true, true);

            MainTroubleshoot_form mainTroubleshootForm = new MainTroubleshoot_form(mainMenuForm);

            // The new form is made visible and activated before this form disposes itself.
            mainTroubleshootForm.Visible = true;
            mainTroubleshootForm.Activate();
            DisposeAndClose();
        }
        #endregion
    }
}
