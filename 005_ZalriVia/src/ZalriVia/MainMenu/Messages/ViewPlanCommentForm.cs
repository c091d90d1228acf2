/*
 * Displays a plan's comment read-only. The constructor stores the main menu form and the plan,
 * then AddControlsAndCreateObjects applies the standard window settings, creates the Next button,
 * draws the tracking text, and builds two read-only text controls for the comment's subject and
 * body. The body's height is derived from the Next button's position, so the button must exist
 * before the text controls are laid out. Pressing Next sets DialogResult to OK. DisposeAndClose
 * releases the button, the text controls and the form picture box, then closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ClassDefinitions;
using ZalriVia.DataBaseOperationsCE;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.Controls;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.Helpers;
using ZalriVia.Localisation;
using ZalriVia.PropertyChanged_EventArgs;

namespace ZalriVia.MainMenu.Messages
{
    /// <summary> 
    ///   Shows the subject and body of the comment attached to a plan.
    /// </summary> 
    internal class ViewPlanCommentForm : ZalriViaForm
    {
        #region Variables

        private IContainer components;

        #region PictureBoxButtons

        private PictureBoxButton NextButton;

        #endregion

        #region LabelDPTexts

        private LabelDPText labelDPBody;
        private LabelDPText labelDPSubject;

        #endregion

        /// <summary>
        /// Plan whose Comment supplies the subject and body text. It is set by the constructor
        /// before AddControlsAndCreateObjects reads it.
        /// </summary>
        private PlanClass planClass;
        /// <summary>
        /// True only while the single retry inside the OutOfMemoryException handler is running. A
        /// second OutOfMemoryException raised during the retry is rethrown instead of retried, and
        /// the finally block clears the flag however the retry ends.
        /// </summary>
        private bool retryingAfterOutOfMemory;

        #endregion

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
        ///   Required method for Designer support - do not modify 
        ///   the contents of this method with the code editor. 
        /// </summary> 
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // MessageForm
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;
            ClientSize = new Size(638, 455);
            Name = "MessageForm";

            Text = "MessageForm";
            ResumeLayout(false);
        }

        #endregion

        #region Constructors & co

        internal ViewPlanCommentForm(MainMenuForm mainMenuFormIncoming, PlanClass planClassIncoming)
        {
            InitializeComponent();
            // Both fields must be assigned before AddControlsAndCreateObjects runs, because it
            // dereferences mainMenuForm and planClass.Comment.
            mainMenuForm = mainMenuFormIncoming;
            planClass = planClassIncoming;
            AddControlsAndCreateObjects();
        }

        #endregion

        #region Methods

        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                // ButtonSettings must run before the text controls are built, because the body
                // height below uses NextButton.Location.Y.
                ButtonSettings();
                LabelSettings();

                labelDPSubject = new LabelDPText(this);
                labelDPSubject.Text = planClass.Comment.Subject;
                labelDPSubject.Font = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_26f);

                // Places the subject 10 px from the left and 40 px from the top, both scaled. Its
                // width is the form width minus 20, which leaves a 10 px margin on each side.
                labelDPSubject.Location = new Point(SizeAndLocationClass.AdjustToScreenSize(10),
                                                    SizeAndLocationClass.AdjustToScreenSize(40));
                labelDPSubject.Size = new Size(Width - SizeAndLocationClass.AdjustToScreenSize(20),
                                               SizeAndLocationClass.AdjustToScreenSize(40));

                labelDPSubject.ScrollBars = ScrollBars.None;
                labelDPSubject.ReadOnly = true;
                labelDPSubject.BringToFront();
                labelDPSubject.SelectionStart = 0;
                labelDPSubject.SelectionLength = 0;

                labelDPBody = new LabelDPText(this);
                labelDPBody.Text = planClass.Comment.Body;
                labelDPBody.Font = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f);

                // The body starts 5 px below the subject. With unscaled values the subject spans
                // 40 to 80, so the body's Y is 40 + 40 + 5 = 85.
                labelDPBody.Location = new Point(SizeAndLocationClass.AdjustToScreenSize(10),
                                                 labelDPSubject.Location.Y + labelDPSubject.Height +
                                                 SizeAndLocationClass.AdjustToScreenSize(5));
                // The body height follows the Next button. For example, if the button sits at Y =
                // 400 and the scaled offset is 120, the body is 280 px tall.
                labelDPBody.Size = new Size(Width - SizeAndLocationClass.AdjustToScreenSize(20),
                                            NextButton.Location.Y - SizeAndLocationClass.AdjustToScreenSize(120));

                // Scroll bars are chosen from the body control only after its text, font and size
                // are set, so this call must stay after those assignments.
                labelDPBody.ScrollBars = SizeAndLocationClass.GetVerticalScrollBarsIfNeeded(labelDPBody);
                labelDPBody.ReadOnly = true;
                labelDPBody.BringToFront();
                labelDPBody.SelectionStart = 0;
                labelDPBody.SelectionLength = 0;
            }

            #region OutOfMemoryException handling

            catch (OutOfMemoryException ex)
            {
                // A bare throw rethrows the original exception with its stack trace intact.
                if (retryingAfterOutOfMemory) { throw; }
                MessageBox.Show(
                    "OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                // GetTotalMemory(false) reports the current heap size without forcing a collection
                // first.
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));

                // Controls already created are released before the retry, which recreates them;
                // a failure in the retry is passed on rather than retried again.
                PictureBox_ZalriViaForm.Dispose();
                if (NextButton != null)
                {
                    NextButton.Dispose();
                }
                // WaitForPendingFinalizers lets finalizers of the released objects finish before
                // the retry starts allocating again.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                retryingAfterOutOfMemory = true;
                // The retry rebuilds every control, including a new NextButton with its own
                // Pressed subscription.
                try { AddControlsAndCreateObjects(); }
                finally { retryingAfterOutOfMemory = false; }
            }

            #endregion
        }

        internal override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            // The form itself is closed only after its child controls have been released.
            UseFulDisposeMethods.Dispose(labelDPBody);
            UseFulDisposeMethods.Dispose(labelDPSubject);
            if (NextButton != null)
            {
                NextButton.Dispose();
            }

            if (NextButton != null)
            {
                NextButton.Pressed -= NextButton_Pressed;
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #endregion

        #region Properties

        #region Labels

        private void LabelSettings()
        {
            // Draws the current machine's mode text directly onto the form's Graphics rather than
            // creating a label. The position is the form's Location plus the side and top
            // distances taken from graphicParameters.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                             SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                             new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                             Location.X +
                                             mainMenuForm.graphicParameters.
                                                 FormTrackingLabelDistanceFromSide,
                                             Location.Y + mainMenuForm.graphicParameters.
                                                              FormTrackingLabelDistanceFromTop);
        }

        #region Buttons

        private void ButtonSettings()
        {
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
            NextButton.Pressed += NextButton_Pressed;
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // When the form is shown modally, setting DialogResult closes it. No other work
            // happens on Next.
            DialogResult = DialogResult.OK;
        }

        #endregion

        #endregion

        #endregion
    }
}
