/*
 * Error screen that shows a message and a stack trace and then hands control back to the main
 * menu. It derives from ProjectSetupForm and overrides the public setup and teardown methods. The
 * constructor stores both strings, and the setup draws them as one text block joined by a newline,
 * below the form tracking line. The single OK button makes the main menu visible, enabled and
 * active again, and then closes this form through DisposeAndClose.
 */
using System;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.VariousForms;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;


namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects
{
    /// <summary>
    /// Form showing an error message and its stack trace
    /// </summary>
    internal class TerribleErrorForm : ProjectSetupForm
    {

        #region VARIOUS OBJECTS AND VARIABLES FOR FINAL TABEL

        //for the cancel/backbutton
        private PictureBoxButton OKButton;

        /// <summary>
        /// Drawn first, followed by a newline and the stack trace.
        /// </summary>
        private string sMessage;
        private string sStackTrace;

        private System.ComponentModel.IContainer components;

        #endregion

        /// <summary>
        /// dispose and name
        /// </summary>
        #region CONSTRUCTOR AND ADDCONTROLS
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
            // TempForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "FirstPointTrenchBottomForm";
            this.Text = "FirstPointTrenchBottomForm";
            this.ResumeLayout(false);
        }
        /// <summary>
        /// standard constructor
        /// </summary>
        /// <param name="zalriViaFormIncoming">calling zalriviaForm</param>
        internal TerribleErrorForm(MainMenuForm zalriViaFormIncoming, string sMessageIncoming, string sStackTraceIncoming)
        {
            InitializeComponent();

            this.sMessage = sMessageIncoming;
            this.sStackTrace = sStackTraceIncoming;

            // Despite the parameter name, the argument is the main menu form, and the OK handler
            // restores it.
            this.mainMenuForm = zalriViaFormIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// text drawing stuff
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(
                this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                this.Graphics_ZalriViaForm, mainMenuForm);

            // If either string is null, concatenation treats it as empty, so the other part and
            // the newline are still drawn.
            this.mainMenuForm.gmc.drawStringMet.ErrorWindowText(sMessage +"\n" + this.sStackTrace, 
                this.Graphics_ZalriViaForm,
                this.mainMenuForm);

            OKButton = this.mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            // The OK button's handler is the method named BackButton_Pressed, and it is
            // unregistered under that same name in DisposeAndClose.
            this.OKButton.Pressed += new EventHandler(BackButton_Pressed);

        }
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // The main menu is made visible, enabled and active before this form is torn down, so
            // there is always a form for the user to work with.
            this.mainMenuForm.Visible = true;
            this.mainMenuForm.Enabled = true;
            this.mainMenuForm.Activate();

            DisposeAndClose();
        }

        #endregion

        #region disposal of variart GPSDig form objects

        /// <summary>
        /// The handler is removed before the button is disposed, and the picture box is released
        /// before the shared helper closes the form.
        /// </summary>
        public override void DisposeAndClose()
        {
            //delegate unregistration


            if (this.OKButton != null)
            {
                this.OKButton.Pressed -= new EventHandler(BackButton_Pressed);
            }



            //disposal
            if (this.OKButton != null)
            {
                this.OKButton.Dispose();
            }




            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }


            UseFulDisposeMethods.CloseAndDispose(this);



        }
        #endregion
    }
}
