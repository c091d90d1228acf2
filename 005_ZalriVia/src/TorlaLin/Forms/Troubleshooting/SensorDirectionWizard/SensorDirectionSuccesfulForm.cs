/*
 * Final screen of the sensor direction wizard. On creation it stores a pass for troubleshooting
 * entry 1, which MainTroubleshoot_form reads to mark the sensor direction test OK and to list the
 * first excavator test. It then applies standard window settings, creates the back and OK buttons,
 * and draws the mode label, a step counter and the success message. OK returns to a freshly built
 * troubleshooting menu and Back reopens the sensor direction wizard; either way this form is
 * disposed afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using ZalriVia;

namespace TorlaLin.Forms.Troubleshooting.SensorDirectionWizard
{
    public class SensorDirectionSuccesfulForm : ZalriViaForm
    {
        private PictureBoxButton BackButton, OKButton;
        private System.ComponentModel.IContainer components;

        public SensorDirectionSuccesfulForm(MainMenuForm mainMenuFormIncoming)
        {

            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            // The pass is stored in the constructor, before any control exists, so it stays stored
            // even if the user then presses Back. The path lookup fills bLengthMeasurement through
            // its out parameter before the store call reads its arguments.
            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(1,
                out mainMenuForm.ex.sStringThatHasNoUse,
                out mainMenuForm.ex.bLengthMeasurement), true, true);

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Window settings are applied here rather than in the constructor, so a retry after
        /// OutOfMemoryException reapplies them too.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                //Set ZalriVia general window properties
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                //Set settings for the buttons
                ButtonSettings();

                LabelSettings();

            }
            catch (OutOfMemoryException outOfMemoryException)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                // Unlike the menu form, this also disposes the drawing surface before collecting,
                // then restarts setup in full.
                PictureBox_ZalriViaForm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                outOfMemoryException.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Draws the mode label first, then a step counter near the right edge. Its x is the screen
        /// width minus the scaled sum of side distance and label width; a 1920-wide screen and a
        /// scaled sum of 200 give x = 1720.
        /// </summary>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            // The wizard has five steps when the current excavator has an ArticBoom and four
            // otherwise, so this last screen shows 5/5 or 4/4.
            if (mainMenuForm.ex.GetCurrentExcavatorArticBoomBool(mainMenuForm))
            {
                Graphics_ZalriViaForm.DrawString("5/5",
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                    mainMenuForm.ComputerScreenResolution.Width -
                    SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
                    mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                    mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
            }
            else
            {
                Graphics_ZalriViaForm.DrawString("4/4",
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                    mainMenuForm.ComputerScreenResolution.Width -
                    SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
                    mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                    mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
            }
            //Misuse of an instruction label
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_SensorDirectionTestSuccesful,
                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                  new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                  SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
                  mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                  mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                  mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                  mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
        }

        ////Buttons
        private void ButtonSettings()
        {
            // The OK button is labelled with the shared Navigation_OK text; both buttons come from
            // the shared button helper.
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;

            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += OKButton_Pressed;
        }
        /// <summary>
        /// Disposes the drawing surface and both buttons, detaches both handlers and repeats the
        /// null-checked disposals before handing the form to UseFulDisposeMethods.CloseAndDispose.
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

            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }

            if (OKButton != null)
            {
                OKButton.Pressed -= OKButton_Pressed;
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

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            
            // Reopens the sensor direction wizard with 0; the pass stored by the constructor is
            // kept.
            new SensorDirectionWizardForm(mainMenuForm, 0)
            {
                Visible = true
            }.Activate();

            DisposeAndClose();
        }

        private void OKButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            // A new menu form rebuilds its list in its constructor, so it picks up the pass stored
            // here and lists the first excavator test.
            new MainTroubleshoot_form(mainMenuForm)
            {
                Visible = true
            }.Activate();
            DisposeAndClose();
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
            this.Name = "SensorDirectionSuccesfulForm";
            this.Text = "SensorDirectionSuccesfulForm";
            this.ResumeLayout(false);
        }
    }
}
