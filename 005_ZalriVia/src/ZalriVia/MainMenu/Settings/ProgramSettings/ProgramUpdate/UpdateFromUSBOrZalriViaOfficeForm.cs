/*
 * Shows a dialog that prints the USB version and the ZalriViaOffice version, then asks the
 * operator whether to replace the software with the office version. The constructor stores both
 * versions and then calls AddControlsAndCreateObjects, which draws the text and wires the Back,
 * Yes and No buttons. Yes and No set DialogResult to Yes or No and then close the form. Back does
 * not set DialogResult; it opens the program settings form and then closes this one. Every closing
 * path goes through DisposeAndClose, which unhooks the button handlers before disposing the
 * buttons.
 */
using System.Windows.Forms;
using System;
using System.Drawing;
using ZalriVia.LanguageTextStrings;
using ZalriVia.GraphicClasses;
using ZalriVia.GnssPositioning.GPSPositioing;
using ZalriVia.GnssPositioning.RTCM;
using Microsoft.WindowsCE.Forms;

namespace ZalriVia.MainMenu.Settings.ProgramSettings.ProgramUpdate
{
    #region Software update dialog form
    /// <summary>
    /// Software update dialog form
    /// </summary>
	internal class UpdateFromUSBOrZalriViaOfficeForm : ZalriViaForm
    {
        #region Member variables
        /// <summary>
        /// Created by AddControlsAndCreateObjects, so they stay null if the form closes before that
        /// call finishes; DisposeAndClose checks each one for null.
        /// </summary>
        private PictureBoxButton BackButton, YesButton, NoButton;
        /// <summary>
        /// Used only in the heading text; both must be non-null, because ToString() is called on
        /// them while the screen is built.
        /// </summary>
        private System.Version versionZalriViaOffice, versionUSB;
        private System.ComponentModel.IContainer components;
        #endregion Member variables

        #region Constructor
        /// <summary>
        /// Generates the software update dialog
        /// </summary>
        internal UpdateFromUSBOrZalriViaOfficeForm(MainMenuForm mainMenuFormIncoming, System.Version versionZalriViaOffice, System.Version versionUSB)
        {
            InitializeComponent();

            // mainMenuForm and both versions must be assigned before AddControlsAndCreateObjects
            // runs, because it reads all three and would throw a NullReferenceException otherwise.
            this.mainMenuForm = mainMenuFormIncoming;
            this.versionZalriViaOffice = versionZalriViaOffice;
            this.versionUSB = versionUSB;
            //The screen intialization methods
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Sets the main and sub titles, data options of this feature and the buttons
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            //Using standard window parameters
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            // Draws the tracking label with the current machine mode onto the form graphics,
            // before the instruction text.
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
            //To tell the operator what to do

            this.Graphics_ZalriViaForm.
                DrawString("USB " + versionUSB.ToString() + "   -   " + AllTextStrings_NotNeedingTranslation.ZalriViaOffice + " " + versionZalriViaOffice.ToString(),
                             SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                             new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                             SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40, mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, mainMenuForm.graphicParameters.PrepareUpdateLabelHeight))
                             );

            // Removes every "?" from the translated question, then appends a space, the office
            // name and one "?". For example, "Replace with new version?" becomes "Replace with new
            // version" + " " + office name + "?", so the question always ends on the office name.
            this.Graphics_ZalriViaForm.
              DrawString(this.mainMenuForm.allTextStrings.ProgramSettings_ReplaceWithNewVersionText.Replace("?",string.Empty) + " " + AllTextStrings_NotNeedingTranslation.ZalriViaOffice + "?",
              SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                           new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                           SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,80, mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, mainMenuForm.graphicParameters.PrepareUpdateLabelHeight))
               );


            //Back buttom
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);

            // Each handler is attached right after its button is created, so the handler list
            // matches the buttons that DisposeAndClose unhooks.
            BackButton.Pressed += new System.EventHandler(BackButton_Pressed);

             //Yes buttom
            YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(this.mainMenuForm, this);
            YesButton.Pressed += new System.EventHandler(YesButton_Pressed);

             //No buttom
           NoButton = mainMenuForm.gmc.buttonMet.GetNoButton(this.mainMenuForm, this, "USB");
           NoButton.Pressed += new System.EventHandler(NoButton_Pressed);
        }

        /// <summary>
        /// No button has been pressed
        /// </summary>
        private void NoButton_Pressed(object sender, System.EventArgs e)
        {
            // The caller tells the choices apart by DialogResult: No here and Yes in
            // YesButton_Pressed.
            this.DialogResult = DialogResult.No;
            this.DisposeAndClose();
        }

        /// <summary>
        /// Yes button has been pressed
        /// </summary>
        private void YesButton_Pressed(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
            this.DisposeAndClose();
        }

        /// <summary>
        /// Back button activation method
        /// </summary>
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            // Returns to program settings instead of answering the question; the new form is shown
            // and activated before this one is disposed.
            ProgramSettingsForm formProgramSettings = new ProgramSettingsForm(this.mainMenuForm);
            formProgramSettings.Visible = true;
            formProgramSettings.Activate();
            this.DisposeAndClose();
        }

        /// <summary>
        /// Disposes of all resources explicitly and hides window
        /// </summary>
        internal override void DisposeAndClose()
        {
            // Removing with a new EventHandler instance works because delegates compare equal when
            // they have the same target and method.
            if (BackButton != null)
                BackButton.Pressed -= new System.EventHandler(BackButton_Pressed);

            if (YesButton != null)
                YesButton.Pressed -= new System.EventHandler(YesButton_Pressed);

            if (NoButton != null)
                NoButton.Pressed -= new System.EventHandler(NoButton_Pressed);

            //Disposing of resources
            if (this.PictureBox_ZalriViaForm != null)
                this.PictureBox_ZalriViaForm.Dispose();

            // The buttons are disposed only after their handlers are removed, and the picture box
            // is disposed before them.
            if (BackButton != null)
                BackButton.Dispose();

            if (YesButton != null)
                YesButton.Dispose();
            if (NoButton != null)
                NoButton.Dispose();

            // Runs last, after every owned resource has been released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose; the base class is
            // called in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        #endregion Constructor

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UpdateFromUSBOrZalriViaOfficeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = " UpdateFromUSBOrZalriViaOfficeForm";
            this.Text = " UpdateFromUSBOrZalriViaOfficeForm";
            this.ResumeLayout(false);
        }
        #endregion
    }
    #endregion Software update dialog form
}
