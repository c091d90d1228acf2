using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Forms.MainMenu;

namespace TorlaLin.Forms.Troubleshooting.FirstBucketTestWizard
{
    /// <summary>
    /// Gives an error message and instruction as what to do when the wrong result is given in the ball test of the first bucket
    /// </summary>
    public class TellWhatToDoWhenWrongTestThree : ZalriViaForm
    {
        PictureBoxButton BackButton;
        PictureBoxButton OKButton;
        /// <summary>
        /// Gets the number that is sent in as argument from the previous window, to select the right window to go back to (back button).
        /// </summary>
        int iSelectedInListBox;

        /// <summary>
        /// Simple constructor that hooks the form onto the mainMenuform
        /// </summary>
        /// <param name="mainMenuFormIncoming"></param>
        /// <param name="iListBoxToSelectIncoming">To select which window it will need to go back to by use of the back button</param>
        public TellWhatToDoWhenWrongTestThree(MainMenuForm mainMenuFormIncoming, int iListBoxToSelectIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            // Kept only to hand back to WrongMeasurementTest3Form when Back is pressed, so that
            // form can reopen the right entry.
            this.iSelectedInListBox = iListBoxToSelectIncoming;

            //creates all controls for the form
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Adds all the control to the form, including buttons and labels
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            // If an OutOfMemoryException occurs, the form's picture box is released and a full
            // collection runs. The whole setup is then repeated from the start.
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                //--------------------------BUTTON------------------------------
                //adds the buttons with symbols and functions to the form
                this.ButtonSettings();
                LabelSettings();
            }
            catch (OutOfMemoryException err)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                #region We dispose the current picture boxes, to be reclaimed in the coming garbage collection
                // Disposed before the collection so its memory can be reclaimed by the GC.Collect
                // below.
                PictureBox_ZalriViaForm.Dispose();
                #endregion
                GC.Collect();

                // Waits for finalizers so the resources they release are free before the setup is
                // repeated.
                GC.WaitForPendingFinalizers();

                err.ToString();

                this.AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Labels the windows and draw
        /// </summary>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm)
                          , SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor)
                          , this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            // The text's top is the tracking label height plus its top offset plus the gap to the
            // instruction, which places it below the mode label. For example, 20 + 10 + 15 gives a
            // top of 45 before screen adjustment.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_TellWhatToDoWhenWrongBucketTestOne, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));
        }



        /// <summary>
        /// The buttons that are in used at this event handler is BackButton and OKButton. Used to navigate menu
        /// </summary>
        private void ButtonSettings()
        {
            #region Rectangles with location and size on screen
            Rectangle rectText = new Rectangle(Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);
            #endregion
            #region Creates the button as PictureBoxButton instance
            // Back always uses the wizard back button, because this form is only reached from
            // within the wizard.
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            //OK button
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new EventHandler(OKButton_Pressed);
            #endregion

        }
        /// <summary>
        /// This method cleans up all specific objects and removes the instances from the system
        /// </summary>
        public override void DisposeAndClose()
        {
            #region disposes all objects used in this instance, except the form itself.
            if (this.PictureBox_ZalriViaForm != null) { this.PictureBox_ZalriViaForm.Dispose(); }
            
            if (BackButton != null) { BackButton.Dispose(); }
            if (OKButton != null) { OKButton.Dispose(); }

            // Handlers are detached so the buttons keep no reference back to this form.
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (OKButton != null) { OKButton.Pressed -= new EventHandler(OKButton_Pressed); }
            

            if (this.PictureBox_ZalriViaForm != null) { this.PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (OKButton != null) { OKButton.Dispose(); }
            #endregion
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Goes to WrongMeasurementTest3Form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabled first so that a second press cannot open another form while this one is
            // being closed.
            this.Enabled = false;
            WrongMeasurementTest3Form wrongMeasurementTest3Form = new WrongMeasurementTest3Form(mainMenuForm, this.iSelectedInListBox);
            wrongMeasurementTest3Form.Visible = true;
            wrongMeasurementTest3Form.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Goes to MainTroubleshoot_form after turning the verification state into true
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OKButton_Pressed(object sender, EventArgs e)
        {
            // The verification flag is stored before MainTroubleshoot_form is created, so that
            // form is built after the test is marked verified.
            this.Enabled = false;
            //Turns on the Verification state of the ball test in troubleshoot window of bucket 1
            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
            MainTroubleshoot_form mainTroubleshootForm = new MainTroubleshoot_form(this.mainMenuForm);
            mainTroubleshootForm.Visible = true;
            mainTroubleshootForm.Activate();
            DisposeAndClose();
        }


        //------------------------------------------WINDOWS DESIGNER CODE-----------------------------------------

        #region WINDOWS DESIGNER CODE
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            // ZalriViaForm1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "TellWhatToDoWhenWrongTestThree";
            this.Text = "TellWhatToDoWhenWrongTestThree";
            this.ResumeLayout(false);

        }

        private IContainer components = null;
    }

    #endregion

    #endregion
}
