/*
 * A confirmation step in the excavator troubleshooting wizard. It draws the measured distance and
 * a question about accuracy, and its Yes, No and Back buttons open the next form. All drawing
 * happens once, from the constructor, onto the form's graphics, and nothing is redrawn later. Yes
 * follows pointInSequenceEnum: FirstPart and SecondPart go on to a MoveExcavatorTest1Form at the
 * next part, and ThirdPart goes to Test1SuccesfulForm. No opens WrongMeasurementTest1Form, and
 * Back reopens the move form at the same part. Every exit builds and shows the next form first and
 * only then calls DisposeAndClose on this one.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.DrawingClasses;
using ZalriVia.GraphicClasses;
using CalriLio;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Troubleshooting.SecondExcavatorTestWizard;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

#endregion

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.
    ExcavatorTest2Wizard
{
    internal class IsMeasurementTest1 : ZalriViaForm
    {
        #region locals

        /// <summary>
        /// Lower bound of a band of plus or minus fErrorAllowed around the measured distance,
        /// filled in by the constructor; with a measurement of 2.500 the band runs from 2.499 to
        /// 2.501.
        /// </summary>
        private float fDownWardValue;
        private float fUpWardValue;
        /// <summary>
        /// Half-width of that band; it must already hold its value when the constructor computes
        /// the two bounds, which its field initializer guarantees.
        /// </summary>
        private float fErrorAllowed = 0.001f;

        /// <summary>
        /// The three buttons are created in ButtonSettings, and DisposeAndClose null-checks each
        /// one, so it still works if ButtonSettings never ran or stopped partway.
        /// </summary>
        private PictureBoxButton YesButton;
        private PictureBoxButton NoButton;
        private PictureBoxButton BackButton;


        /// <summary>
        /// Comes in from the move form and is handed on unchanged to whichever form a button opens
        /// next.
        /// </summary>
        private float fMeasuredDistance;
        /// <summary>
        /// Picks both the step number drawn in LabelSettings and the form that Yes opens.
        /// </summary>
        private PointInSequenceTroubleShootWizard pointInSequenceEnum;

        #endregion

        #region Designer required

        /// <summary>
        /// Designer container; Dispose(bool) releases it only while disposing and only when it is
        /// non-null.
        /// </summary>
        private IContainer components;

        #endregion

        #region Constructors etc.

        internal IsMeasurementTest1 (MainMenuForm mainMenuFormIncoming, 
            float fMeasuredDistanceIncoming, 
            PointInSequenceTroubleShootWizard pointInSequenceEnumIncoming)
        {
            //
            // Required for Windows Forms Designer
            //
            InitializeComponent();

            // mainMenuForm has to be set before AddControlsAndCreateObjects, because every helper
            // it calls reaches the window, button, string and graphic settings through
            // mainMenuForm.
            mainMenuForm = mainMenuFormIncoming;
            fMeasuredDistance = fMeasuredDistanceIncoming;
            // Both bounds come from fMeasuredDistance, so it is assigned on the line before them.
            fDownWardValue = fMeasuredDistance - fErrorAllowed;
            fUpWardValue = fMeasuredDistance + fErrorAllowed;
            // Assigned before AddControlsAndCreateObjects because LabelSettings switches on it
            // while drawing.
            pointInSequenceEnum = pointInSequenceEnumIncoming;
            AddControlsAndCreateObjects();
        }

        #endregion

        /// <summary>
        ///   Fires from constructor!
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            // Standard window settings are applied first, then buttons are created, then text is
            // drawn; an OutOfMemoryException anywhere in these steps goes to the recovery path
            // below.
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings (
                    this);

                ButtonSettings();

                LabelSettings();
            }
            catch (OutOfMemoryException)
            {
                // On OutOfMemoryException the user sees two message boxes, the second with
                // GC.GetTotalMemory(false), a figure taken without forcing a collection. The
                // form's picture box is then disposed, a full collection runs, pending finalizers
                // finish, and the whole setup is called again. If the retry fails the same way,
                // the nested call handles it with this same block.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                AddControlsAndCreateObjects();
            }
        }

        #region locals methods

        private void LabelSettings()
        {
            // The machine mode text goes in small type at the form's location, offset by the
            // tracking-label side and top distances.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.
                                                 GetModeCurrentMachine(mainMenuForm),
                                             SizeAndLocationClass.AdjustToScreenSize(
                                                 FontClass.Font_Regular_10f), new SolidBrush(
                                                     mainMenuForm.graphicParameters.
                                                         FormTrackingLabelForeColor),
                                             Location.X +
                                             mainMenuForm.graphicParameters.
                                                 FormTrackingLabelDistanceFromSide,
                                             Location.Y +
                                             mainMenuForm.graphicParameters.
                                                 FormTrackingLabelDistanceFromTop);

            // Only the three known parts draw a step number (2/7, 4/7, 6/7), which fall between
            // the move form's 1/7, 3/7 and 5/7; any other value draws none.
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    // The x position right-aligns the number against the screen: screen width
                    // minus the scaled sum of side distance and label width. For example, a width
                    // of 800 and a scaled sum of 100 put it at 700. The y position is the top
                    // distance, not scaled.
                    Graphics_ZalriViaForm.DrawString("2/7",
                                                     SizeAndLocationClass.
                                                         AdjustToScreenSize(
                                                             FontClass.Font_Regular_16f),
                                                     new SolidBrush(
                                                         mainMenuForm.
                                                             graphicParameters.
                                                             FormTrackingLabelForeColor),
                                                     (mainMenuForm.ComputerScreenResolution
                                                          .Width -
                                                      (SizeAndLocationClass
                                                           .AdjustToScreenSize(
                                                               mainMenuForm.
                                                                   graphicParameters.
                                                                   WizardWindowNumberLabelDistanceFromSide +
                                                               mainMenuForm.
                                                                   graphicParameters.
                                                                   WizardWindowNumberLabelWidth,
                                                               false)))
                                                     ,
                                                     mainMenuForm.
                                                                 graphicParameters.
                                                                 WizardWindowNumberLabelDistanceFromTop);
                    break;
                case PointInSequenceTroubleShootWizard.SecondPart:
                    Graphics_ZalriViaForm.DrawString("4/7",
                                                     SizeAndLocationClass.
                                                         AdjustToScreenSize(
                                                             FontClass.Font_Regular_16f),
                                                     new SolidBrush(
                                                         mainMenuForm.
                                                             graphicParameters.
                                                             FormTrackingLabelForeColor),
                                                     (mainMenuForm.ComputerScreenResolution
                                                          .Width -
                                                      (SizeAndLocationClass
                                                           .AdjustToScreenSize(
                                                               mainMenuForm.
                                                                   graphicParameters.
                                                                   WizardWindowNumberLabelDistanceFromSide +
                                                               mainMenuForm.
                                                                   graphicParameters.
                                                                   WizardWindowNumberLabelWidth,
                                                               false)))
                                                     ,
                                                     mainMenuForm.
                                                                 graphicParameters.
                                                                 WizardWindowNumberLabelDistanceFromTop);
                    break;
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    Graphics_ZalriViaForm.DrawString("6/7",
                                                     SizeAndLocationClass.
                                                         AdjustToScreenSize(
                                                             FontClass.Font_Regular_16f),
                                                     new SolidBrush(
                                                         mainMenuForm.
                                                             graphicParameters.
                                                             FormTrackingLabelForeColor),
                                                     (mainMenuForm.ComputerScreenResolution
                                                          .Width -
                                                      (SizeAndLocationClass
                                                           .AdjustToScreenSize(
                                                               mainMenuForm.
                                                                   graphicParameters.
                                                                   WizardWindowNumberLabelDistanceFromSide +
                                                               mainMenuForm.
                                                                   graphicParameters.
                                                                   WizardWindowNumberLabelWidth,
                                                               false)))
                                                     ,
                                                     mainMenuForm.
                                                                 graphicParameters.
                                                                 WizardWindowNumberLabelDistanceFromTop);
                    break;
            }

            // The sentence is built from the localized prefix, the distance, the length unit and
            // the accuracy question. The distance goes to ReturnStringWithTwoDecimals as the
            // float's default string form, not as a number.
            string SentenceString = mainMenuForm.allTextStrings.
                                        Verify_MeasurementCorrect +
                                    UsefulStringMethods.ReturnStringWithTwoDecimals(
                                        fMeasuredDistance.ToString()) +
                                    mainMenuForm.allTextStrings.
                                        Digging_Short_For_Length_MeasuringUnit +
                                    mainMenuForm.allTextStrings.
                                        Verify_AreYouHappyWithAccuracy;

            // The sentence is drawn into a RectangleF, so GDI+ wraps it to the full-screen label
            // width. The rectangle's top is the sum of the tracking-label height, its top
            // distance, a fixed 60 and the gap below the tracking label, and the whole rectangle
            // is then scaled to the screen.
            Graphics_ZalriViaForm.DrawString(SentenceString,
                                             SizeAndLocationClass.AdjustToScreenSize(
                                                 FontClass.Font_Regular_20f), new SolidBrush
                                                     (mainMenuForm.graphicParameters.
                                                          TellWhatToDoLabelForeColor),
                                             SizeAndLocationClass.AdjustToScreenSize(
                                                 new RectangleF(mainMenuForm.
                                                                            graphicParameters
                                                                                .
                                                                                TellWhatToDoLabelDistanceFromSide,
                                                                (mainMenuForm.
                                                                             graphicParameters
                                                                                 .
                                                                                 FormTrackingLabelHeight +
                                                                         mainMenuForm.
                                                                             graphicParameters
                                                                                 .
                                                                                 FormTrackingLabelDistanceFromTop +
                                                                         60 +
                                                                         mainMenuForm.
                                                                             graphicParameters
                                                                                 .
                                                                                 TellWhatToDoLabelDistanceFromFormTrackingLabel
                                                                            ),
                                                                mainMenuForm.
                                                                    graphicParameters.
                                                                    EntireScreenLabelWidth,
                                                                mainMenuForm.
                                                                    graphicParameters.
                                                                    EntireScreenLabelHeight
                                                                )));
        }


        /// <summary>
        /// Each button comes from buttonMet with this form as its parent argument, and each Pressed
        /// subscription made here is removed again in DisposeAndClose.
        /// </summary>
        private void ButtonSettings()
        {
            YesButton =
                mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);

            YesButton.Pressed +=YesButton_Pressed;

            NoButton =
                mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this);

            NoButton.
                Pressed += NoButton_Pressed;

            BackButton =
                mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm,
                                                               this);

            BackButton.
                Pressed += BackButton_Pressed;
        }

        /// <summary>
        /// Teardown runs in this order: dispose the picture box and buttons, detach the three
        /// Pressed handlers, dispose the same objects again, then close the form through
        /// CloseAndDispose. Every step is null-guarded.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
            if (YesButton != null)
                YesButton.Dispose();
            if (NoButton != null)
                NoButton.Dispose();
            if (BackButton != null)
                BackButton.Dispose();

            // Handlers are removed so that a disposed button holds no delegate back into this form
            // once it is closed.
            if (YesButton != null)
                YesButton.Pressed -= YesButton_Pressed;
            if (NoButton != null)
                NoButton.Pressed -= NoButton_Pressed;
            if (BackButton != null)
                BackButton.Pressed -= BackButton_Pressed;


            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
            if (YesButton != null)
                YesButton.Dispose();
            if (NoButton != null)
                NoButton.Dispose();
            if (BackButton != null)
                BackButton.Dispose();

            // Closing and disposing the form itself comes last, after its child objects are
            // released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// The next form is created with Visible set in its initializer and then activated, before
        /// this form closes. The switch has no default, so an unexpected part opens nothing, yet
        /// this form still closes.
        /// </summary>
        private void YesButton_Pressed(object sender, EventArgs e)
        {
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:

                    // FirstPart leads to the second bucket position, and the same measured
                    // distance is carried forward.
                    var firstMove = new MoveExcavatorTest1Form
                        (mainMenuForm, PointInSequenceTroubleShootWizard.SecondPart,
                        fMeasuredDistance)
                                    {
                                        Visible = true
                                    };
                    firstMove.Activate();
                    break;

                case PointInSequenceTroubleShootWizard.SecondPart:
                    var secondMove = new MoveExcavatorTest1Form
                        (mainMenuForm, PointInSequenceTroubleShootWizard.ThirdPart,
                        fMeasuredDistance)
                                     {
                                         Visible = true
                                     };
                    secondMove.Activate();
                    break;


                case PointInSequenceTroubleShootWizard.ThirdPart:
                    // After the third position the success form gets the distance and the current
                    // part, which is ThirdPart here.
                    var test2Successful = new Test1SuccesfulForm
                        (mainMenuForm, fMeasuredDistance, pointInSequenceEnum)
                                          {
                                              Visible = true
                                          };
                    test2Successful.Activate();
                    break;
            }

            DisposeAndClose();
        }

        private void NoButton_Pressed(object sender, EventArgs e)
        {
            // Unlike the Yes path, this one activates the new form before making it visible; the 0
            // is passed as it stands.
            var wrongMeasure1 = new WrongMeasurementTest1Form(mainMenuForm, 0);
            wrongMeasure1.Activate();
            wrongMeasure1.Visible = true;

            DisposeAndClose();
        }


        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // The form is disabled first so a second press cannot open another move form while
            // this one is still being built.
            Enabled = false;

            // Reopens positioning at the same part. The move form starts from this distance, and
            // the first sensor update replaces it.
            var moveAgain = new MoveExcavatorTest1Form
                (mainMenuForm, pointInSequenceEnum, fMeasuredDistance);

            moveAgain.Activate();
            moveAgain.Visible = true;

            DisposeAndClose();
        }

        #endregion


        /// <summary>
        /// Only the designer container is released here; buttons and the picture box are released
        /// in DisposeAndClose.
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
        ///   Required method for Designer support - do not modify
        ///   the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // IsMeasurementTest1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "IsMeasurementTest1";
            this.Text = "IsMeasurementTest1";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
