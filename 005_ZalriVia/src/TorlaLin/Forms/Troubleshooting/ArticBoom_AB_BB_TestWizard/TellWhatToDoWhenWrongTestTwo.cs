/*
 * A wizard step that draws the current machine mode and an instruction text onto the form's
 * graphics and offers Back and OK buttons. Back reopens WrongMeasurementArticBoom_AB_BB_TestForm
 * with the list index this form was given, so the row chosen there is selected again. OK stores
 * true for the path returned for the Artic_TroubleShoot_TestArticBoom test and then opens
 * MainTroubleshoot_form. Both handlers disable this form, show and activate the next form, and
 * only then close this one through DisposeAndClose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Parameters.EnumParameters;

namespace TorlaLin.Forms.Troubleshooting.ArticBoom_AB_BB_TestWizard
{
    public class TellWhatToDoWhenWrongTestTwo : ZalriViaForm
    {
        #region Private Fields
        private PictureBoxButton BackButton;
        private PictureBoxButton OKButton;
        /// <summary>
        /// Not used for display here; kept so BackButton_Pressed can hand the index back to the
        /// list form.
        /// </summary>
        private int iSelectedInListBox;
        private IContainer components;
        #endregion Private Fields

        #region Constructors
        /// <summary>
        /// mainMenuForm must be assigned before AddControlsAndCreateObjects, because window
        /// settings, buttons and text drawing all read from it.
        /// </summary>
        public TellWhatToDoWhenWrongTestTwo(MainMenu.MainMenuForm mainMenuFormIncoming, Int32 iListBoxToSelectIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            iSelectedInListBox = iListBoxToSelectIncoming;
            AddControlsAndCreateObjects();
        }
        #endregion Constructors

        #region Public Methods
        /// <summary>
        /// If setup throws OutOfMemoryException, the handler shows two message boxes (the second
        /// with GC.GetTotalMemory before collecting), disposes the form picture box, runs a full
        /// collection and waits for finalizers, then calls this whole method again from the start.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
            }
            catch (OutOfMemoryException OutMemoryEx)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));

                PictureBox_ZalriViaForm.Dispose();

                GC.Collect();
                GC.WaitForPendingFinalizers();

                OutMemoryEx.ToString();

                AddControlsAndCreateObjects();
            }
        }
        /// <summary>
        /// The text is drawn on Graphics_ZalriViaForm rather than placed in Label controls. The
        /// mode line is offset from the form Location. The instruction text goes into a rectangle
        /// whose top is the tracking label height plus its top distance plus the gap between the
        /// two labels, and the rectangle is scaled with AdjustToScreenSize.
        /// </summary>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_TellWhatToDoWhenWrongExcavatorTestThree, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                                                                                                               mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));
        }
        /// <summary>
        /// Both buttons come from shared factory methods that take this form as parent. The Pressed
        /// handlers attached here are detached in DisposeAndClose.
        /// </summary>
        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new EventHandler(OKButton_Pressed);
        }
        /// <summary>
        /// Null checks cover controls that setup never got to create. The buttons, the picture box
        /// and the handler links are released before the form itself is handed to CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null)
                BackButton.Dispose();
            if (OKButton != null)
                OKButton.Dispose();
            if (BackButton != null)
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            if (OKButton != null)
                OKButton.Pressed -= new EventHandler(OKButton_Pressed);

            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null)
                BackButton.Dispose();
            if (OKButton != null)
                OKButton.Dispose();

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        #endregion Public Methods

        #region Private Methods
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form stops its controls from taking more input while the next form
            // opens and this one closes.
            Enabled = false;

            new WrongMeasurementArticBoom_AB_BB_TestForm(mainMenuForm, iSelectedInListBox)
            {
                Visible = true
            }.Activate();

            DisposeAndClose();
        }
        private void OKButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;

            // The two out values from ReturnPath_Verification_And_TroubleShoot go into fields on
            // ex and are not read here. Only the returned path is passed to DigSet_StoreBoolValue.
            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot((int)enumGoStartButtonsClicked.Artic_TroubleShoot_TestArticBoom, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);

            new MainTroubleshoot_form(mainMenuForm)
            {
                Visible = true
            }.Activate();

            DisposeAndClose();
        }
        #endregion

        #region Designer
        /// <summary>
        /// Only the designer components container is released here; buttons and the picture box are
        /// released in DisposeAndClose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "TellWhatToDoWhenWrongTestTwo";
            this.Text = "TellWhatToDoWhenWrongTestTwo";
            this.ResumeLayout(false);
        }
        #endregion Designer
    }
}
